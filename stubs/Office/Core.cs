// Stand-in for Office's command bars (Microsoft.Office.Core): the right-click menus of
// the host, holding the buttons that an add-in adds to them.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1
    }

    public enum MsoButtonStyle
    {
        msoButtonWrapCaption = 14
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public interface _CommandBarButtonEvents_Event
    {
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    public class CommandBarButton : _CommandBarButtonEvents_Event
    {
        public string Tag { get; set; } = "";

        public string Caption { get; set; } = "";

        public MsoButtonStyle Style { get; set; }

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        /// <summary>Clicks the button, as the host does when the user picks it.</summary>
        public void Execute()
        {
            bool cancelDefault = false;
            this.Click?.Invoke(this, ref cancelDefault);
        }
    }

    public class CommandBarControls : IEnumerable
    {
        internal readonly List<CommandBarButton> buttons = new List<CommandBarButton>();

        /// <summary>Appends a button; the other arguments are Word's options and are not used.</summary>
        public CommandBarButton Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarButton button = new CommandBarButton();
            this.buttons.Add(button);
            return button;
        }

        /// <summary>Goes over a copy, so that the bar may be reset inside the loop.</summary>
        public IEnumerator GetEnumerator() => new List<CommandBarButton>(this.buttons).GetEnumerator();
    }

    public class CommandBar
    {
        public CommandBarControls Controls { get; } = new CommandBarControls();

        /// <summary>Removes the buttons that were added.</summary>
        public void Reset()
        {
            this.Controls.buttons.Clear();
        }
    }

    public class CommandBars
    {
        private readonly Dictionary<string, CommandBar> bars = new Dictionary<string, CommandBar> { { "Text", new CommandBar() } };

        /// <summary>"Text" is the right-click menu on text.</summary>
        public CommandBar this[object Index] => this.bars[(string)Index];

        /// <summary>The first button whose Tag is Tag, on any bar, or null.</summary>
        public CommandBarButton FindControl(object Type, object Id, object Tag, object Visible)
        {
            foreach (CommandBar bar in this.bars.Values)
            {
                CommandBarButton button = bar.Controls.buttons.Find(b => b.Tag == (string)Tag);
                if (button != null)
                    return button;
            }
            return null;
        }
    }
}
