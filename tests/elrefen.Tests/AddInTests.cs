using System.Diagnostics;
using System.Threading;
using Microsoft.Office.Interop.Word;
using WordHost;
using Xunit;

namespace elrefen.Tests
{
    /// <summary>
    /// The jobs, through the add-in as the stand-in host starts it. The add-in can be started
    /// only once in a process, so the tests share it and give the document its text in each.
    /// </summary>
    public class AddInTests
    {
        private const string Text = "Би монгол хэл сурч байна. Тэр монгл үгийг бчжээ гэж хэлсэн. Бас монгл гэж щщщщщщ хэлсэн. ";
        /// <summary>
        /// Each '~' pair wraps an unknown word with the space after it: монгл twice, бчжээ and
        /// щщщщщщ.
        /// </summary>
        private const string Checked = "Би монгол хэл сурч байна. Тэр ~монгл ~үгийг ~бчжээ ~гэж хэлсэн. Бас ~монгл ~гэж ~щщщщщщ ~хэлсэн. \n";
        /// <summary>
        /// Three fixed buttons come first and suggestions follow from 4. As the tests show, 1
        /// clears every occurrence, 2 clears only the clicked one, and 3 checks again.
        /// </summary>
        private const string Menu = "1. Бүгдийг алгасах\n2. Алгасах\n3. Алдаа шалга\n";

        private static readonly Host host = new Host("");

        private static ThisAddIn AddIn => (ThisAddIn)host.AddIn;

        private static void SetText(string text)
        {
            // Replacing the whole body leaves every character with no underline, and the story
            // puts the paragraph mark back, so "Би монгол хэл. " becomes "Би монгол хэл. \r".
            host.Application.ActiveDocument.Content.Text = text;
            host.Application.ActiveDocument.Shapes.Clear();
        }

        /// <summary>Gives the document its text and checks it, as a Space press does.</summary>
        private static void Open(string text)
        {
            SetText(text);
            AddIn.checkingWord();
        }

        [Fact]
        public void SpacePressUnderlinesUnknownWordsAndClearsKnownOnes()
        {
            SetText("Би монгол хэл. ");
            // Characters 3 to 10 are "монгол ", a known word. It is underlined first so that the
            // expected output shows the check clearing it.
            object start = 3;
            object end = 10;
            host.Application.ActiveDocument.Range(ref start, ref end).Underline = WdUnderline.wdUnderlineWavy;
            host.Run("textbox монгл");
            host.Run("type Тэр монгл");
            string expected = "Би монгол хэл. Тэр ~монгл ~\n[text box] ~монгл~\n";
            string shown = "";
            // Polls every 50 ms for up to ten seconds, since the check started by the typed Space
            // press does not run on this thread.
            for (Stopwatch watch = Stopwatch.StartNew(); shown != expected && watch.ElapsedMilliseconds < 10000; Thread.Sleep(50))
                shown = host.Run("show");
            Assert.Equal(expected, shown);
            // Lets the check's own thread end before another test changes the text.
            Thread.Sleep(300);
            host.Application.ActiveDocument.Shapes.Add(new Shape(null));
            AddIn.checkingWord();
        }

        [Fact]
        public void RightClickOnUnderlinedWordShowsSuggestionsAndMenu()
        {
            Open(Text);
            // монгл has one suggestion, shown as button 4. хэл is a known word, so right-clicking
            // it lists no buttons at all.
            Assert.Equal(Menu + "4. монгол\n", host.Run("rightclick монгл"));
            Assert.Equal(Menu + "4. өчжээ\n5. бичжээ\n6. бүчжээ\n7. ачжээ\n8. очжээ\n", host.Run("rightclick бчжээ"));
            Assert.Equal(Menu + "4. Санал болгох үг алга байна\n", host.Run("rightclick щщщщщщ"));
            Assert.Equal("(no buttons)\n", host.Run("rightclick хэл"));
        }

        [Fact]
        public void RightClickAtTheDocumentsEdgesReplacesTheWord()
        {
            // монгл starts the document and бчжээ ends the first paragraph just before its mark.
            // The second document is a single word before the final mark.
            Open("монгл хэл сурч бчжээ\rбас монгол хэл сурч байна");
            host.Run("rightclick монгл");
            host.Run("click 4");
            host.Run("rightclick бчжээ");
            host.Run("click 4");
            Assert.Equal("монгол хэл сурч өчжээ\nбас монгол хэл сурч байна\n", host.Run("show"));
            Open("монгголчууд");
            host.Run("rightclick монгголчууд");
            host.Run("click 4");
            Assert.Equal("монголчууд\n", host.Run("show"));
        }

        [Fact]
        public void ClickingSuggestionReplacesWord()
        {
            Open(Text);
            host.Run("rightclick монгл");
            host.Run("click 4");
            // Only the clicked монгл is replaced and loses its underline; the one after Бас stays
            // marked.
            Assert.Equal(Checked.Replace("Тэр ~монгл ~", "Тэр монгол "), host.Run("show"));
            Open("Тэр монгл, бчжээ.");
            host.Run("rightclick монгл");
            host.Run("click 4");
            host.Run("rightclick бчжээ");
            host.Run("click 4");
            Assert.Equal("Тэр монгол, өчжээ.\n", host.Run("show"));
        }

        [Fact]
        public void IgnoreClearsOneWordAndIgnoreAllEveryOccurrence()
        {
            Open(Text);
            host.Run("rightclick монгл");
            host.Run("click 2");
            // Button 2 clears only the first монгл, while button 1 below clears both.
            Assert.Equal(Checked.Replace("Тэр ~монгл ~", "Тэр монгл "), host.Run("show"));
            Open(Text);
            host.Run("rightclick монгл");
            host.Run("click 1");
            Assert.Equal(Checked.Replace("~монгл ~", "монгл "), host.Run("show"));
            Open("Тэр монгл, бчжээ. Бас монгл бчжээ.");
            host.Run("rightclick монгл");
            host.Run("click 1");
            AddIn.allIgnoreWord("бчжээ");
            Assert.Equal("Тэр монгл, бчжээ. Бас монгл бчжээ.\n", host.Run("show"));
        }

        [Fact]
        public void CheckErrorsChecksTheDocumentAgain()
        {
            Open(Text);
            host.Run("rightclick монгл");
            host.Run("click 1");
            host.Run("rightclick бчжээ");
            host.Run("click 3");
            // The new check marks монгл again even though it was ignored everywhere, so the output
            // equals Checked.
            Assert.Equal(Checked, host.Run("show"));
        }

        [Fact]
        public void PublicCallsFindAndReplaceUnknownWords()
        {
            Open(Text);
            // Each answer is the error's sentence, then '|', then the word with its trailing
            // space. nextsentence walks the errors in order and wraps from щщщщщщ back to the
            // first монгл.
            Assert.Equal("Тэр монгл үгийг бчжээ гэж хэлсэн. |монгл ", AddIn.firstErrorWordFirstSentences());
            Assert.Equal("Тэр монгл үгийг бчжээ гэж хэлсэн. |бчжээ ", AddIn.nextsentence());
            Assert.Equal("Бас монгл гэж щщщщщщ хэлсэн. |монгл ", AddIn.nextsentence());
            Assert.Equal("Бас монгл гэж щщщщщщ хэлсэн. |щщщщщщ ", AddIn.nextsentence());
            Assert.Equal("Тэр монгл үгийг бчжээ гэж хэлсэн. |монгл ", AddIn.nextsentence());
            AddIn.allReplaceSuggestWord("монгл", "монгол");
            Assert.Equal(Checked.Replace("~монгл ~", " монгол "), host.Run("show"));
            Open("Би монгл хэл сурч байна. ");
            Assert.Equal("Би монгл хэл сурч байна. |монгл ", AddIn.firstErrorWordFirstSentences());
            // Replacing the only error gives "0", and so does the first-error call once no error
            // is left.
            Assert.Equal("0", AddIn.replaceSuggestWord("монгол"));
            Assert.Equal("Би монгол хэл сурч байна. \n", host.Run("show"));
            Assert.Equal("0", AddIn.firstErrorWordFirstSentences());
        }

        [Fact]
        public void ClosingTheAddInRemovesItsButtons()
        {
            Open(Text);
            host.Run("rightclick монгл");
            host.Run("quit");
            // After quit runs the add-in's shutdown, the right-click bar on text holds no buttons.
            Assert.Empty(host.Application.CommandBars["Text"].Controls);
        }
    }
}
