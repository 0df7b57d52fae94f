// Stand-in for Word's object model (Microsoft.Office.Interop.Word): a document held in
// memory, its text and an underline and underline colour for each character. It keeps
// only the members that the add-in and the stand-in host call.
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineWavy = 11
    }

    public enum WdColor
    {
        wdColorRed = 255
    }

    public delegate void ApplicationEvents4_WindowBeforeRightClickEventHandler(Selection Sel, ref bool Cancel);

    public class Application
    {
        public Application(Document document)
        {
            this.ActiveDocument = document;
            this.CommandBars = new global::Microsoft.Office.Core.CommandBars();
        }

        public Document ActiveDocument { get; }

        public global::Microsoft.Office.Core.CommandBars CommandBars { get; }

        public event ApplicationEvents4_WindowBeforeRightClickEventHandler WindowBeforeRightClick;

        /// <summary>
        /// Called by the host when the user right-clicks at the selection.
        /// </summary>
        public void RaiseWindowBeforeRightClick(Selection Sel, ref bool Cancel)
        {
            this.WindowBeforeRightClick?.Invoke(Sel, ref Cancel);
        }
    }

    /// <summary>
    /// The text of a document's body or of a text box. The body always ends with the
    /// paragraph mark "\r".
    /// </summary>
    internal class Story
    {
        internal readonly StringBuilder text = new StringBuilder();
        internal readonly List<WdUnderline> underline = new List<WdUnderline>();
        internal readonly List<WdColor> color = new List<WdColor>();
        private readonly bool paragraphMark;

        internal Story(string text, bool paragraphMark)
        {
            this.paragraphMark = paragraphMark;
            this.Replace(0, 0, text);
        }

        internal void Replace(int start, int end, string value)
        {
            lock (this)
            {
                this.text.Remove(start, end - start).Insert(start, value);
                this.underline.RemoveRange(start, end - start);
                this.underline.InsertRange(start, new WdUnderline[value.Length]);
                this.color.RemoveRange(start, end - start);
                this.color.InsertRange(start, new WdColor[value.Length]);
                if (this.paragraphMark && (this.text.Length == 0 || this.text[this.text.Length - 1] != '\r'))
                    this.Replace(this.text.Length, this.text.Length, "\r");
            }
        }
    }

    public class Document
    {
        private readonly Story body;

        public Document(string text)
        {
            this.body = new Story(text, true);
            this.Shapes = new List<Shape>();
        }

        public Range Content => new Range(this.body, 0, this.body.text.Length);

        public Ranges Characters => this.Content.Characters;

        /// <summary>
        /// A word is a run of letters or digits, or one other character, with the spaces after it.
        /// </summary>
        public Ranges Words => new Ranges(this.Content, (text, i) => text[i] != ' ' && (!char.IsLetterOrDigit(text[i - 1]) || !char.IsLetterOrDigit(text[i])));

        public List<Shape> Shapes { get; }

        public Range Range(ref object Start, ref object End)
        {
            return new Range(this.body, (int)Start, (int)End);
        }
    }

    /// <summary>
    /// Words, sentences or characters of a range, computed anew on each read as Word does.
    /// </summary>
    public class Ranges : IEnumerable
    {
        private readonly List<Range> items = new List<Range>();

        /// <param name="boundary">Whether a new item starts at index i of the range's text.</param>
        internal Ranges(Range range, global::System.Func<string, int, bool> boundary)
        {
            string text = range.Text;
            int start = 0;
            for (int i = 1; i <= text.Length; ++i)
            {
                if (i == text.Length || boundary(text, i))
                {
                    this.items.Add(new Range(range.story, range.Start + start, range.Start + i));
                    start = i;
                }
            }
        }

        public int Count => this.items.Count;

        /// <summary>1-based, as in Word.</summary>
        public Range this[int Index] => this.items[Index - 1];

        public Range Last => this.items[this.items.Count - 1];

        public IEnumerator GetEnumerator() => this.items.GetEnumerator();
    }

    public class Range
    {
        internal readonly Story story;

        internal Range(Story story, int start, int end)
        {
            this.story = story;
            this.Start = global::System.Math.Max(0, global::System.Math.Min(start, story.text.Length));
            this.End = global::System.Math.Max(this.Start, global::System.Math.Min(end, story.text.Length));
        }

        public int Start { get; }

        public int End { get; private set; }

        public string Text
        {
            get
            {
                lock (this.story)
                {
                    int start = global::System.Math.Min(this.Start, this.story.text.Length);
                    return this.story.text.ToString(start, global::System.Math.Min(this.End, this.story.text.Length) - start);
                }
            }
            set
            {
                this.story.Replace(this.Start, this.End, value);
                this.End = this.Start + value.Length;
            }
        }

        /// <summary>
        /// The underline of the character at Start, also on an empty range.
        /// </summary>
        public WdUnderline Underline
        {
            get
            {
                lock (this.story)
                    return this.Start < this.story.underline.Count ? this.story.underline[this.Start] : WdUnderline.wdUnderlineNone;
            }
            set
            {
                this.Format(this.story.underline, value);
            }
        }

        public Font Font => new Font(this);

        public Ranges Characters => new Ranges(this, (text, i) => true);

        /// <summary>
        /// A sentence runs to ".", "!" or "?" and the spaces after it, or to the paragraph mark.
        /// </summary>
        public Ranges Sentences => new Ranges(this, (text, i) =>
        {
            int last = i - 1;
            while (last > 0 && text[last] == ' ')
                --last;
            return text[i] != ' ' && ".!?\r".IndexOf(text[last]) >= 0;
        });

        internal void Format<T>(List<T> formats, T value)
        {
            lock (this.story)
            {
                for (int i = this.Start; i < global::System.Math.Min(this.End, formats.Count); ++i)
                    formats[i] = value;
            }
        }
    }

    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public WdUnderline Underline
        {
            set { this.range.Underline = value; }
        }

        public WdColor UnderlineColor
        {
            set { this.range.Format(this.range.story.color, value); }
        }
    }

    public class Selection
    {
        public Selection(Document document, int start)
        {
            object at = (object)start;
            this.Range = document.Range(ref at, ref at);
        }

        public int Start => this.Range.Start;

        /// <summary>The insertion point: an empty range at Start.</summary>
        public Range Range { get; }
    }

    /// <summary>A text box, or with null text a shape such as a picture, which holds no text.</summary>
    public class Shape
    {
        public Shape(string text)
        {
            this.TextFrame = new TextFrame(text == null ? null : new Story(text, false));
        }

        public TextFrame TextFrame { get; }
    }

    public class TextFrame
    {
        private readonly Story story;

        internal TextFrame(Story story)
        {
            this.story = story;
        }

        /// <summary>-1 (true) when the shape holds text, else 0.</summary>
        public int HasText => this.story != null && this.story.text.Length > 0 ? -1 : 0;

        /// <summary>Refused, as in Word, on a shape that can hold no text.</summary>
        public Range TextRange => this.story != null ? new Range(this.story, 0, this.story.text.Length) : throw new global::System.Runtime.InteropServices.COMException("This object does not support attached text.");

        public Range ContainingRange => this.TextRange;
    }
}
