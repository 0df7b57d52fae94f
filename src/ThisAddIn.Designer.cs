using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace elrefen
{
    partial class ThisAddIn
    {
        private static global::System.IntPtr hookId = global::System.IntPtr.Zero;
        private static ThisAddIn.HookProcedure procedure = new ThisAddIn.HookProcedure(ThisAddIn.HookCallback);

        private delegate global::System.IntPtr HookProcedure(int nCode, global::System.IntPtr wParam, global::System.IntPtr lParam);

        [global::System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern global::System.IntPtr GetModuleHandle(string lpModuleName);

        [global::System.Runtime.InteropServices.DllImport("user32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Bool)]
        private static extern bool UnhookWindowsHookEx(global::System.IntPtr hhk);

        [global::System.Runtime.InteropServices.DllImport("user32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern global::System.IntPtr SetWindowsHookEx(int idHook, ThisAddIn.HookProcedure lpfn, global::System.IntPtr hMod, uint dwThreadId);

        [global::System.Runtime.InteropServices.DllImport("user32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern global::System.IntPtr CallNextHookEx(global::System.IntPtr hhk, int nCode, global::System.IntPtr wParam, global::System.IntPtr lParam);

        private static global::System.IntPtr SetHook(ThisAddIn.HookProcedure procedure)
        {
            using (global::System.Diagnostics.Process currentProcess = global::System.Diagnostics.Process.GetCurrentProcess())
            {
                using (global::System.Diagnostics.ProcessModule mainModule = currentProcess.MainModule)
                    return ThisAddIn.SetWindowsHookEx(ThisAddIn.WH_KEYBOARD_LL, procedure, ThisAddIn.GetModuleHandle(mainModule.ModuleName), 0U);
            }
        }

        private static global::System.IntPtr HookCallback(int nCode, global::System.IntPtr wParam, global::System.IntPtr lParam)
        {
            if (nCode >= 0 && (long)wParam == ThisAddIn.WM_KEYDOWN)
            {
                int vkCode = global::System.Runtime.InteropServices.Marshal.ReadInt32(lParam);
                string pressedKey = ((global::System.Windows.Forms.Keys)vkCode).ToString();
                new global::System.Threading.Thread(() =>
                {
                    if (!(pressedKey == "Space"))
                        return;
                    // One check at a time walks the document. Word refuses a call while the
                    // document changes under the check; the next Space press checks again.
                    lock (ThisAddIn.checkLock)
                    {
                        try
                        {
                            Globals.ThisAddIn.checkingWord();
                        }
                        catch (global::System.Runtime.InteropServices.COMException)
                        {
                        }
                    }
                }).Start();
            }
            return ThisAddIn.CallNextHookEx(ThisAddIn.hookId, nCode, wParam, lParam);
        }

        private void App_WindowBeforeRightClick(
          global::Microsoft.Office.Interop.Word.Selection selection,
          ref bool cancel)
        {
            this.RemoveItem();
            if (selection.Range.Underline != global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy)
                return;
            string error_word = this.get_error_word(selection, " ", "0");
            int startchar = int.Parse(error_word.Trim().Split(',')[0]);
            this.startl = startchar;
            int endchar = int.Parse(error_word.Trim().Split(',')[1]);
            this.endl = endchar;
            this.selection1 = selection;
            object Start1 = (object)startchar;
            object End1 = (object)endchar;
            if (this.activeDoc.Range(ref Start1, ref End1).Text.Trim().ToString() != " " || !(this.activeDoc.Range(ref Start1, ref End1).Text.Trim().ToString() == (string)null))
            {
                object Start2 = (object)startchar;
                object End2 = (object)endchar;
                this.sug = this.spellcheck.getSuggestionList(this.activeDoc.Range(ref Start2, ref End2).Text.Trim().ToString());
            }
            this.AddItemFive(this.sug);
        }

        private string get_error_word(global::Microsoft.Office.Interop.Word.Selection selection, string d, string withText)
        {
            int start = selection.Start;
            int end = selection.Start + 1;
            int wordEnd = 0;
            int wordStart = 0;
            for (int index = 1; index <= this.activeDoc.Characters.Count; ++index)
            {
                if (start == this.activeDoc.Characters.Last.End)
                {
                    wordEnd = this.activeDoc.Characters.Last.End;
                    break;
                }
                object Start = start;
                object End = end;
                this.rng = this.activeDoc.Range(ref Start, ref End);
                if (this.rng.Text.Length == 1 && global::System.Array.IndexOf(ThisAddIn.delimiters, this.rng.Text[0]) >= 0)
                {
                    wordEnd = end;
                    break;
                }
                ++start;
                ++end;
            }
            int end1 = selection.Start;
            int start1 = selection.Start - 1;
            for (int index = 1; index <= this.activeDoc.Characters.Count; ++index)
            {
                if (end1 == 0)
                {
                    wordStart = 0;
                    break;
                }
                object Start = start1;
                object End = end1;
                this.rng = this.activeDoc.Range(ref Start, ref End);
                if (this.rng.Text.Length == 1 && global::System.Array.IndexOf(ThisAddIn.delimiters, this.rng.Text[0]) >= 0)
                {
                    wordStart = start1;
                    break;
                }
                --start1;
                --end1;
            }
            if (withText == "1")
            {
                object Start = wordStart;
                object End = wordEnd;
                return this.activeDoc.Range(ref Start, ref End).Text + "," + wordEnd;
            }
            return wordStart + "," + wordEnd;
        }

        public string replaceSuggestWord(string rWord)
        {
            object Start = (object)this.startl;
            object End = (object)this.endl;
            string text = this.activeDoc.Range(ref Start, ref End).Text;
            this.activeDoc.Range(ref Start, ref End).Text = text.Replace(text.Trim(ThisAddIn.delimiters), rWord);
            object Start1 = (object)this.startl;
            object End1 = (object)this.endl;
            this.activeDoc.Range(ref Start1, ref End1).Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
            return this.nextsentence();
        }

        public void allReplaceSuggestWord(string cWord, string rWord)
        {
            for (int index = 1; index <= this.activeDoc.Words.Count; ++index)
            {
                if (this.activeDoc.Words[index].Text.Trim().ToLower() == cWord.Trim().ToLower())
                {
                    this.activeDoc.Words[index].Text = string.Format(" {0} ", (object)rWord);
                    this.activeDoc.Words[index].Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
                }
            }
        }

        public string ignoreWord()
        {
            object Start = (object)this.startl;
            object End = (object)this.endl;
            this.activeDoc.Range(ref Start, ref End).Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
            return this.nextsentence();
        }

        public string firstErrorWordFirstSentences()
        {
            bool flag = false;
            Regex regex = new Regex("[а-яА-ЯӨөҮү]$");
            for (int index = 1; index <= this.activeDoc.Words.Count; ++index)
            {
                flag = false;
                if (regex.Match(this.activeDoc.Words[index].Text.Trim().ToLower().ToString()).Success && !this.spellcheck.checkValid(this.activeDoc.Words[index].Text.Trim().ToLower().ToString()))
                {
                    flag = true;
                    this.errorStart = this.activeDoc.Words[index].Start;
                    this.errorEnd = this.activeDoc.Words[index].End;
                    this.startl = this.errorStart;
                    this.endl = this.errorEnd;
                    break;
                }
            }
            for (int index = 1; index <= this.Application.ActiveDocument.Content.Sentences.Count; ++index)
            {
                int end = this.Application.ActiveDocument.Content.Sentences[index].End;
                int start = this.Application.ActiveDocument.Content.Sentences[index].Start;
                global::Microsoft.Office.Interop.Word.Range range;
                object Start = (object)start;
                object End = (object)end;
                range = this.Application.ActiveDocument.Range(ref Start, ref End);
                if (this.errorEnd <= end && this.errorEnd >= start)
                {
                    this.sentence = range.Text;
                    break;
                }
            }
            if (!flag)
                return "0";
            object Start1 = this.errorStart;
            object End1 = this.errorEnd;
            string text = this.activeDoc.Range(ref Start1, ref End1).Text;
            return string.Format("{0}|{1}", this.sentence, text);
        }

        public string nextsentence()
        {
            int startIndex = 1;
            Regex regex = new Regex("[а-яА-ЯӨөҮү]$");
            for (int index = 1; index <= this.activeDoc.Words.Count; ++index)
            {
                string text = this.activeDoc.Words[index].Text;
                object Start = (object)this.startl;
                object End = (object)this.endl;
                string str = this.activeDoc.Range(ref Start, ref End).Text;
                if (text == str && this.activeDoc.Words[index].Start == this.startl)
                {
                    startIndex = index + 1;
                    break;
                }
            }
            if (startIndex > this.activeDoc.Words.Count)
                startIndex = 1;
            bool wrapped = false;
            bool found = false;
            for (int index = startIndex; index <= this.activeDoc.Words.Count; ++index)
            {
                if (regex.Match(this.activeDoc.Words[index].Text.Trim().ToLower().ToString()).Success && !this.spellcheck.checkValid(this.activeDoc.Words[index].Text.Trim().ToLower().ToString()))
                {
                    found = true;
                    this.errorEnd = this.activeDoc.Words[index].End;
                    this.errorStart = this.activeDoc.Words[index].Start;
                    this.nextWord = this.activeDoc.Words[index].Text;
                    break;
                }
                if (index == this.activeDoc.Words.Count && !wrapped)
                {
                    index = 0;
                    wrapped = true;
                }
            }
            if (!found)
                return "0";
            for (int index = 1; index <= this.Application.ActiveDocument.Content.Sentences.Count; ++index)
            {
                int end = this.Application.ActiveDocument.Content.Sentences[index].End;
                int start = this.Application.ActiveDocument.Content.Sentences[index].Start;
                global::Microsoft.Office.Interop.Word.Range range;
                object Start = (object)start;
                object End = (object)end;
                range = this.Application.ActiveDocument.Range(ref Start, ref End);
                if (this.errorEnd <= end && this.errorEnd >= start)
                {
                    this.sentence = range.Text;
                    break;
                }
            }
            this.startl = this.errorStart;
            this.endl = this.errorEnd;
            return string.Format("{0}|{1}", this.sentence, this.nextWord);
        }

        public void allIgnoreWord(string fWord)
        {
            object Start = (object)this.startl;
            object End = (object)this.endl;
            if (string.IsNullOrWhiteSpace(fWord))
                fWord = this.activeDoc.Range(ref Start, ref End).Text.Trim(ThisAddIn.delimiters);
            foreach (global::Microsoft.Office.Interop.Word.Range range in this.activeDoc.Words)
            {
                if (range.Text.Trim().ToLower() == fWord.Trim().ToLower())
                    range.Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
            }
        }

        public void checkingWord()
        {
            global::Microsoft.Office.Interop.Word.Document activeDocument = this.Application.ActiveDocument;
            Regex regex = new Regex("[а-яА-ЯӨөҮү]$");
            foreach (global::Microsoft.Office.Interop.Word.Range range in activeDocument.Words)
            {
                if (regex.Match(range.Text.Trim().ToLower().ToString()).Success && (!range.Text.Trim().ToLower().ToString().Equals(".") || !range.Text.Trim().ToLower().ToString().Equals(",") || !range.Text.Trim().ToLower().ToString().Equals(";") || (!range.Text.Trim().ToLower().ToString().Equals("'") || !range.Text.Trim().ToLower().ToString().Equals("!")) || (!range.Text.Trim().ToLower().ToString().Equals("?") || !range.Text.Trim().ToLower().ToString().Equals(":"))))
                {
                    if (!this.spellcheck.checkValid(range.Text.Trim().ToLower().ToString()))
                    {
                        range.Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy;
                        range.Font.UnderlineColor = global::Microsoft.Office.Interop.Word.WdColor.wdColorRed;
                    }
                    else if (range.Underline == global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy)
                        range.Font.Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
                }
            }
            foreach (global::Microsoft.Office.Interop.Word.Shape shape in this.Application.ActiveDocument.Shapes)
            {
                // A picture or other shape holds no text, and Word refuses its text range.
                if (shape.TextFrame.HasText != 0 && regex.Match(shape.TextFrame.ContainingRange.Text.Trim().ToLower().ToString()).Success)
                {
                    if (!this.spellcheck.checkValid(shape.TextFrame.ContainingRange.Text.Trim().ToLower().ToString()))
                    {
                        shape.TextFrame.TextRange.Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy;
                        shape.TextFrame.TextRange.Font.UnderlineColor = global::Microsoft.Office.Interop.Word.WdColor.wdColorRed;
                    }
                    else if (shape.TextFrame.TextRange.Underline == global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineWavy)
                        shape.TextFrame.TextRange.Underline = global::Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineNone;
                }
            }
        }

        private void AddItemFive(List<string> sug)
        {
            this.sug = sug;
            int count = this.sug.Count;
            if (count >= 0)
            {
                this.allignore = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"allignore", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.ignore = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"ignore", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.errorcheck = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"errorcheck", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            }
            if (count == 0)
                this.empthy = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"empthy", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            else if (count == 1)
            {
                this.suggest1 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest1", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            }
            else if (count == 2)
            {
                this.suggest1 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest1", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest2 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest2", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            }
            else if (count == 3)
            {
                this.suggest1 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest1", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest2 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest2", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest3 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest3", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            }
            else if (count == 4)
            {
                this.suggest1 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest1", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest2 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest2", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest3 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest3", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest4 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest4", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            }
            else if (count >= 5)
            {
                this.suggest1 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest1", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest2 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest2", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest3 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest3", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest4 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest4", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
                this.suggest5 = this.applicationObject.CommandBars.FindControl(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, (object)"suggest5", this.missing) as global::Microsoft.Office.Core.CommandBarButton;
            }
            this.popupCommandBar = this.applicationObject.CommandBars["Text"];
            if (this.allignore != null)
            {
                new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.allignore, (global::System.Delegate)this.eventHandler);
            }
            else
            {
                bool flag = false;
                foreach (object control in this.popupCommandBar.Controls)
                {
                    global::Microsoft.Office.Core.CommandBarButton commandBarButton = control as global::Microsoft.Office.Core.CommandBarButton;
                    if (commandBarButton != null && (commandBarButton.Tag.Equals("allignore") || commandBarButton.Tag.Equals("ignore") || (commandBarButton.Tag.Equals("errorcheck") || commandBarButton.Tag.Equals("suggest1")) || (commandBarButton.Tag.Equals("suggest2") || commandBarButton.Tag.Equals("suggest3") || (commandBarButton.Tag.Equals("suggest4") || commandBarButton.Tag.Equals("suggest5")))))
                    {
                        flag = true;
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)commandBarButton, (global::System.Delegate)this.eventHandler);
                        break;
                    }
                }
                if (!flag)
                {
                    if (count >= 0)
                    {
                        this.allignore = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.allignore, (global::System.Delegate)this.eventHandler);
                        this.allignore.Tag = "allignore";
                        this.allignore.Caption = "Бүгдийг алгасах";
                        this.allignore.Style = global::Microsoft.Office.Core.MsoButtonStyle.msoButtonWrapCaption;
                        this.ignore = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.ignore, (global::System.Delegate)this.eventHandler);
                        this.ignore.Tag = "ignore";
                        this.ignore.Caption = "Алгасах";
                        this.errorcheck = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.errorcheck, (global::System.Delegate)this.eventHandler);
                        this.errorcheck.Tag = "errorcheck";
                        this.errorcheck.Caption = "Алдаа шалга";
                    }
                    if ((count == 1 || count == 2 || count == 3) || (count == 4 || count >= 5))
                    {
                        this.suggest1 = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.suggest1, (global::System.Delegate)this.eventHandler);
                        this.suggest1.Tag = "suggest1";
                        int index1 = 1;
                        foreach (string str in this.sug)
                        {
                            if (index1 == 1)
                            {
                                this.suggest1.Caption = str;
                                break;
                            }
                            ++index1;
                        }
                    }
                    if (count == 2 || count == 3 || (count == 4 || count >= 5))
                    {
                        this.suggest2 = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.suggest2, (global::System.Delegate)this.eventHandler);
                        this.suggest2.Tag = "suggest2";
                        int index1 = 1;
                        foreach (string str in this.sug)
                        {
                            if (index1 == 2)
                            {
                                this.suggest2.Caption = str;
                                break;
                            }
                            ++index1;
                        }
                    }
                    if (count == 3 || count == 4 || count >= 5)
                    {
                        this.suggest3 = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.suggest3, (global::System.Delegate)this.eventHandler);
                        this.suggest3.Tag = "suggest3";
                        int index1 = 1;
                        foreach (string str in this.sug)
                        {
                            if (index1 == 3)
                            {
                                this.suggest3.Caption = str;
                                break;
                            }
                            ++index1;
                        }
                    }
                    if (count == 4 || count >= 5)
                    {
                        this.suggest4 = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.suggest4, (global::System.Delegate)this.eventHandler);
                        this.suggest4.Tag = "suggest4";
                        int index1 = 1;
                        foreach (string str in this.sug)
                        {
                            if (index1 == 4)
                            {
                                this.suggest4.Caption = str;
                                break;
                            }
                            ++index1;
                        }
                    }
                    if (count >= 5)
                    {
                        this.suggest5 = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.suggest5, (global::System.Delegate)this.eventHandler);
                        this.suggest5.Tag = "suggest5";
                        int index1 = 1;
                        foreach (string str in this.sug)
                        {
                            if (index1 == 5)
                            {
                                this.suggest5.Caption = str;
                                break;
                            }
                            ++index1;
                        }
                    }
                    if (count == 0)
                    {
                        this.empthy = (global::Microsoft.Office.Core.CommandBarButton)this.popupCommandBar.Controls.Add(global::Microsoft.Office.Core.MsoControlType.msoControlButton, this.missing, this.missing, (object)1, (object)false);
                        new global::System.Runtime.InteropServices.ComAwareEventInfo(typeof(global::Microsoft.Office.Core._CommandBarButtonEvents_Event), "Click").AddEventHandler((object)this.empthy, (global::System.Delegate)this.eventHandler);
                        this.empthy.Tag = "empthy";
                        this.empthy.Caption = "Санал болгох үг алга байна";
                    }
                }
            }
        }

        private void RemoveItem()
        {
            this.popupCommandBar = this.applicationObject.CommandBars["Text"];
            foreach (object control in this.popupCommandBar.Controls)
                this.popupCommandBar.Reset();
        }

        private void ThisAddIn_Shutdown(object sender, global::System.EventArgs e) => this.RemoveItem();

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new global::System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new global::System.EventHandler(this.ThisAddIn_Shutdown);
        }
        #endregion
    }
}
