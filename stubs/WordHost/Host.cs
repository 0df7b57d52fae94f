// Stand-in for Word, the program that loads the add-in: it opens a text file as the active
// document, loads the add-in as Word's VSTO runtime does, and reads commands, one a line,
// on standard input (see the README). It does no more than that.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace WordHost
{
    public class Host : Microsoft.Office.Tools.Word.ApplicationFactory, RibbonFactory, IServiceProvider
    {
        private const byte VK_SPACE = 0x20;
        private const uint KEYEVENTF_KEYUP = 0x2;

        private List<CommandBarButton> menu = new List<CommandBarButton>();

        /// <summary>
        /// Opens the text as the active document and loads the add-in, elrefen.dll beside the host.
        /// </summary>
        public Host(string text)
        {
            this.Application = new Microsoft.Office.Interop.Word.Application(new Document(text.Replace("\r\n", "\r").Replace('\n', '\r')));
            foreach (Type type in Assembly.Load("elrefen").GetTypes())
            {
                if (type.IsDefined(typeof(StartupObjectAttribute), false))
                    this.AddIn = (IEntryPoint)Activator.CreateInstance(type, this, this);
            }
            this.AddIn.Initialize();
            this.AddIn.InitializeDataBindings();
            this.AddIn.FinishInitialization();
        }

        public Microsoft.Office.Interop.Word.Application Application { get; }

        public IEntryPoint AddIn { get; }

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        public static void Main(string[] args)
        {
            Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
            Host host = new Host(File.ReadAllText(args[0]));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.Write(host.Run(line));
                if (line.Trim() == "quit")
                    break;
            }
        }

        /// <summary>Carries out one command and returns what it prints.</summary>
        public string Run(string line)
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, 2);
            string argument = parts.Length > 1 ? parts[1] : "";
            Document document = this.Application.ActiveDocument;
            switch (parts[0])
            {
                case "type":
                    object at = (object)(document.Content.End - 1);
                    document.Range(ref at, ref at).Text = argument + " ";
                    // Unlike typing in Word, the whole text and one trailing space go in at once,
                    // just before the last paragraph mark. The Space press below then goes to the
                    // system's input, not to this in-memory document, so it types nothing here.
                    keybd_event(VK_SPACE, 0, 0, UIntPtr.Zero);
                    keybd_event(VK_SPACE, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
                    return "";
                case "textbox":
                    document.Shapes.Add(new Shape(argument));
                    return "";
                case "rightclick":
                    // Word raises the right-click event where the user clicks. Here the selection
                    // is an empty range at the first exact match in the body only, text boxes are
                    // not searched, and a word that is not found raises nothing.
                    int start = document.Content.Text.IndexOf(argument, StringComparison.Ordinal);
                    if (start < 0)
                        return "not found: " + argument + "\n";
                    bool cancel = false;
                    this.Application.RaiseWindowBeforeRightClick(new Selection(document, start), ref cancel);
                    return this.ListMenu();
                case "click":
                    int number;
                    if (!int.TryParse(argument, out number) || number < 1 || number > this.menu.Count)
                        return "no button " + argument + "\n";
                    this.menu[number - 1].Execute();
                    return "";
                case "show":
                    StringBuilder shown = new StringBuilder(Show(document.Content)).Append('\n');
                    foreach (Shape shape in document.Shapes)
                        shown.Append("[text box] ").Append(Show(shape.TextFrame.TextRange)).Append('\n');
                    return shown.ToString();
                case "quit":
                    this.AddIn.OnShutdown();
                    return "";
                default:
                    return "commands: type TEXT, textbox TEXT, rightclick WORD, click N, show, quit\n";
            }
        }

        private string ListMenu()
        {
            this.menu = new List<CommandBarButton>();
            StringBuilder listed = new StringBuilder();
            foreach (CommandBarButton button in this.Application.CommandBars["Text"].Controls)
            {
                this.menu.Add(button);
                listed.Append(this.menu.Count).Append(". ").Append(button.Caption).Append('\n');
            }
            return this.menu.Count == 0 ? "(no buttons)\n" : listed.ToString();
        }

        /// <summary>The range's text, with wavy-underlined text between '~' and paragraph marks as line ends.</summary>
        private static string Show(Microsoft.Office.Interop.Word.Range range)
        {
            StringBuilder shown = new StringBuilder();
            bool wavy = false;
            foreach (Microsoft.Office.Interop.Word.Range character in range.Characters)
            {
                if (wavy != (character.Underline == WdUnderline.wdUnderlineWavy))
                {
                    wavy = !wavy;
                    shown.Append('~');
                }
                shown.Append(character.Text == "\r" ? "\n" : character.Text);
            }
            return (wavy ? shown.Append('~') : shown).ToString().TrimEnd('\n');
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent) => new CustomTaskPaneCollection();

        public SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent) => new SmartTagCollection();

        public RibbonFactory GetRibbonFactory() => this;

        /// <summary>Hands the add-in the Application; this host has no other service.</summary>
        public object GetService(Type serviceType) => serviceType == typeof(Microsoft.Office.Interop.Word.Application) ? this.Application : null;
    }
}
