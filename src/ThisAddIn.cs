/*
 * Turns a Word add-in into a spelling checker and wires it to Word at startup. The constructor
 * stores the factory. Initialize fetches the Word Application and publishes this instance through
 * Globals. FinishInitialization then subscribes Startup, so ThisAddIn_Startup runs and keeps the
 * application and active document. It also creates the Spellchecking.Word checker and hooks the
 * right-click event and a low-level keyboard hook. Button_Click routes each right-click menu
 * button, by its Tag, to the replace, ignore, ignore-all or check methods, which share the offset
 * and button fields declared here.
 */
using Microsoft.Office.Tools.Word;
using Spellchecking;
using System;

namespace elrefen
{
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    public sealed partial class ThisAddIn : global::Microsoft.Office.Tools.AddInBase
    {
        /// <summary>
        /// Win32 id of the system-wide low-level keyboard hook that SetHook passes to
        /// SetWindowsHookEx.
        /// </summary>
        private const int WH_KEYBOARD_LL = 13;
        /// <summary>
        /// Win32 key-down message (0x100); HookCallback acts only on it, so one Space press starts
        /// one check, not a second one on key-up.
        /// </summary>
        private const int WM_KEYDOWN = 256;
        /// <summary>
        /// Held by the check that a Space press starts, so that one check walks the document at a time.
        /// </summary>
        private static readonly object checkLock = new object();
        /// <summary>
        /// The characters that end a word in get_error_word. Replace keeps them around the word,
        /// and ignore-all compares the word without them.
        /// </summary>
        private static readonly char[] delimiters = new char[] { ' ', ',', '?', '!', '.', '-', '\r' };
        /// <summary>
        /// Captured once in ThisAddIn_Startup; the range, word and replace methods work on this
        /// document, while checkingWord and the sentence lookups read Application.ActiveDocument
        /// each time.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document activeDoc;
        /// <summary>
        /// One delegate instance bound to Button_Click, attached by AddItemFive to every button it
        /// finds or adds.
        /// </summary>
        private global::Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler eventHandler;
        /// <summary>
        /// Starts empty in the constructor; App_WindowBeforeRightClick replaces it with the
        /// checker's suggestions, and AddItemFive shows at most the first five.
        /// </summary>
        private System.Collections.Generic.List<string> sug;
        /// <summary>
        /// Text of the sentence that contains errorEnd. It is returned before the '|' separator.
        /// </summary>
        private string sentence;
        /// <summary>
        /// Selection from the last wavy-underlined right-click; Button_Click hands its range text
        /// to allIgnoreWord for the ignore-all button.
        /// </summary>
        private Microsoft.Office.Interop.Word.Selection selection1;
        /// <summary>
        /// Start and end character offsets of the word that replace and ignore act on. They are
        /// first set from the right-click position or by firstErrorWordFirstSentences, then
        /// nextsentence moves them to the next unknown word it finds.
        /// </summary>
        private int startl;
        /// <summary>
        /// Example: text "аа бб вв" right-clicked at offset 4. The forward scan hits the space at
        /// offset 5 and gives end 6, and the backward scan hits the space at offset 2 and gives
        /// start 2. So startl=2, endl=6 span " бб ".
        /// </summary>
        private int endl;
        /// <summary>
        /// Scratch range reused by get_error_word for each one-character probe; after a scan it
        /// holds the last character tested.
        /// </summary>
        private Microsoft.Office.Interop.Word.Range rng;
        /// <summary>
        /// Together with errorStart, the offsets of the last unknown word found. The sentence
        /// lookup takes the first sentence whose Start..End holds errorEnd, both ends inclusive. A
        /// word ending exactly on a sentence boundary therefore matches the earlier sentence.
        /// </summary>
        private int errorEnd;
        private int errorStart;
        /// <summary>
        /// Raw word text as Word returns it, not trimmed, so it may carry a trailing space after
        /// the '|' separator.
        /// </summary>
        private string nextWord;
        /// <summary>
        /// Created in ThisAddIn_Startup; checkValid decides whether a lowercased word is known, and
        /// getSuggestionList supplies right-click suggestions.
        /// </summary>
        public global::Spellchecking.Word spellcheck;
        /// <summary>
        /// Same object as Application; AddItemFive and RemoveItem use it for CommandBars lookups.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application applicationObject;
        /// <summary>
        /// The button fields point at controls on the "Text" right-click bar. AddItemFive either
        /// finds them by Tag with FindControl or adds them and sets that Tag, which is what
        /// Button_Click switches on.
        /// </summary>
        private global::Microsoft.Office.Core.CommandBarButton allignore;
        private global::Microsoft.Office.Core.CommandBarButton ignore;
        private global::Microsoft.Office.Core.CommandBarButton errorcheck;
        /// <summary>
        /// suggest1 to suggest5 show the suggestions in list order; empthy is used only when the
        /// list is empty.
        /// </summary>
        private global::Microsoft.Office.Core.CommandBarButton suggest1;
        private global::Microsoft.Office.Core.CommandBarButton suggest2;
        private global::Microsoft.Office.Core.CommandBarButton suggest3;
        private global::Microsoft.Office.Core.CommandBarButton suggest4;
        private global::Microsoft.Office.Core.CommandBarButton suggest5;
        private global::Microsoft.Office.Core.CommandBarButton empthy;
        /// <summary>
        /// Re-read from CommandBars["Text"] by AddItemFive and RemoveItem; RemoveItem's Reset
        /// returns the built-in bar to its default controls, dropping the added buttons.
        /// </summary>
        private global::Microsoft.Office.Core.CommandBar popupCommandBar;
        /// <summary>
        /// Type.Missing, passed for the optional COM arguments of FindControl and Controls.Add so
        /// Word applies its defaults.
        /// </summary>
        private object missing;

        /// <summary>
        /// Created in InitializeControls and disposed in OnShutdown.
        /// </summary>
        internal global::Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;
        internal global::Microsoft.Office.Tools.SmartTagCollection VstoSmartTags;

        /// <summary>
        /// Filled by Initialize through GetHostItem; ThisAddIn_Startup reads it, so Initialize must
        /// run before Startup.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
        internal global::Microsoft.Office.Interop.Word.Application Application;

        /// <summary>
        /// Runs before Initialize. InitializeControls later reads Globals.Factory to build the task
        /// pane and smart tag collections, so the factory must be stored here.
        /// </summary>
        public ThisAddIn(ApplicationFactory factory, global::System.IServiceProvider serviceProvider)
            : base((Factory)factory, serviceProvider, "AddIn", "ThisAddIn")
        {
            this.sug = new System.Collections.Generic.List<string>();
            this.missing = global::System.Type.Missing;
            Globals.Factory = factory;
        }

        /// <summary>
        /// The click delegate is built before the right-click event is subscribed, so AddItemFive
        /// never attaches a null handler. The hook goes in last. The static procedure field keeps
        /// the delegate referenced while native code holds it, and hookId is kept for
        /// HookCallback's CallNextHookEx.
        /// </summary>
        private void ThisAddIn_Startup(object sender, global::System.EventArgs e)
        {
            this.applicationObject = this.Application;
            this.activeDoc = this.Application.ActiveDocument;
            this.spellcheck = new global::Spellchecking.Word();
            this.eventHandler = new global::Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler(this.Button_Click);
            this.Application.WindowBeforeRightClick += new global::Microsoft.Office.Interop.Word.ApplicationEvents4_WindowBeforeRightClickEventHandler(this.App_WindowBeforeRightClick);
            ThisAddIn.hookId = ThisAddIn.SetHook(ThisAddIn.procedure);
        }

        /// <summary>
        /// Click handler of every button on the "Text" right-click bar, told apart by its Tag.
        /// </summary>
        private void Button_Click(global::Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // Tags come from AddItemFive; "empthy" and any other tag match no case, so clicking
            // them does nothing.
            switch (Ctrl.Tag)
            {
                case "suggest1":
                case "suggest2":
                case "suggest3":
                case "suggest4":
                case "suggest5":
                    // The caption is the suggestion text itself; the "sentence|word" string
                    // replaceSuggestWord returns for the next unknown word is dropped here.
                    this.replaceSuggestWord(Ctrl.Caption);
                    break;
                case "ignore":
                    this.ignoreWord();
                    break;
                case "allignore":
                    // If this text is blank, allIgnoreWord falls back to the startl..endl range
                    // trimmed of delimiters.
                    this.allIgnoreWord(this.selection1.Range.Text);
                    break;
                case "errorcheck":
                    // Runs the same whole-document check a Space press starts, but directly on
                    // this thread rather than on a new one.
                    this.checkingWord();
                    break;
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        protected override void OnShutdown()
        {
            ((global::System.IDisposable)this.VstoSmartTags).Dispose();
            ((global::System.IDisposable)this.CustomTaskPanes).Dispose();
            // The two collections from InitializeControls are disposed first, then the base
            // shutdown runs.
            base.OnShutdown();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        protected override void Initialize()
        {
            base.Initialize();
            // Globals.ThisAddIn lets the keyboard-hook thread reach this instance's checkingWord.
            this.Application = this.GetHostItem<global::Microsoft.Office.Interop.Word.Application>(typeof(global::Microsoft.Office.Interop.Word.Application), "Application");
            Globals.ThisAddIn = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        protected override void FinishInitialization()
        {
            // Startup and Shutdown must be subscribed before OnStartup raises Startup, or
            // ThisAddIn_Startup would never run.
            this.InternalStartup();
            this.OnStartup();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        protected override void InitializeDataBindings()
        {
            // BindToData runs between BeginInit and EndInit on the add-in and both collections.
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void InitializeCachedData()
        {
            // Without a data host there is no cached data to restore.
            if (this.DataHost == null)
                return;
            ((global::Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).FillCachedData((object)this);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void InitializeData()
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void BindToData()
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerNonUserCode]
        private void StartCaching(string MemberName)
        {
            ((global::Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StartCaching((object)this, MemberName);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerNonUserCode]
        private void StopCaching(string MemberName)
        {
            ((global::Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StopCaching((object)this, MemberName);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerNonUserCode]
        private bool IsCached(string MemberName)
        {
            return ((global::Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCached((object)this, MemberName);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void BeginInitialization()
        {
            this.BeginInit();
            this.CustomTaskPanes.BeginInit();
            this.VstoSmartTags.BeginInit();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void EndInitialization()
        {
            // Ends in the reverse order of BeginInitialization.
            this.VstoSmartTags.EndInit();
            this.CustomTaskPanes.EndInit();
            this.EndInit();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void InitializeControls()
        {
            // Both collections get no service or host item provider and are owned by this add-in.
            this.CustomTaskPanes = ((global::Microsoft.Office.Tools.Factory)Globals.Factory).CreateCustomTaskPaneCollection((global::System.IServiceProvider)null, (global::Microsoft.Office.Tools.IHostItemProvider)null, "CustomTaskPanes", "CustomTaskPanes", (object)this);
            this.VstoSmartTags = ((global::Microsoft.Office.Tools.Factory)Globals.Factory).CreateSmartTagCollection((global::System.IServiceProvider)null, (global::Microsoft.Office.Tools.IHostItemProvider)null, "VstoSmartTags", "VstoSmartTags", (object)this);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponents()
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerNonUserCode]
        private bool NeedsFill(string MemberName)
        {
            return ((global::Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).NeedsFill((object)this, MemberName);
        }
    }
}
