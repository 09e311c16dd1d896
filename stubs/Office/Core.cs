// Stand-in for Microsoft.Office.Core (office.dll): the command bars that the add-in uses, kept in
// memory. The stand-in host draws them; Execute is how it clicks a button.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// FindControl ignores Type and Id in this stub, so only Tag and Visible narrow the search
    /// across every bar's controls, whereas Office also filters on the control type and id when
    /// they are given.
    /// </summary>
    public enum MsoControlType { msoControlButton = 1 }
    public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3, msoBarFloating = 4, msoBarPopup = 5 }
    public enum MsoButtonStyle { msoButtonAutomatic = 0, msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars : IEnumerable
    {
        internal readonly List<CommandBar> bars = new List<CommandBar>();

        public int Count { get { return bars.Count; } }

        public CommandBar this[object Index]
        {
            get { return Index is int ? bars[(int)Index - 1] : bars.First(b => b.Name == (string)Index); }
        }

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            // Position, MenuBar and Temporary are ignored here, so a new bar keeps the default
            // Position msoBarLeft, unlike Office, which places the bar as the Position argument
            // asks.
            CommandBar bar = new CommandBar(this) { Name = Given(Name) as string ?? "Custom " + (bars.Count + 1) };
            bars.Add(bar);
            return bar;
        }

        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
        {
            string tag = Given(Tag) as string;
            return bars.SelectMany(b => b.Controls.controls)
                .FirstOrDefault(c => (tag == null || c.Tag == tag) && (!(Given(Visible) is bool) || !(bool)Visible || c.Visible));
        }

        public IEnumerator GetEnumerator() { return bars.ToArray().GetEnumerator(); }

        internal static object Given(object value) { return value is Missing ? null : value; }
    }

    public class CommandBar
    {
        private readonly CommandBars owner;
        internal CommandBar(CommandBars owner) { this.owner = owner; Controls = new CommandBarControls(); }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public MsoBarPosition Position { get; set; }
        public CommandBarControls Controls { get; private set; }
        public void Delete() { owner.bars.Remove(this); }
    }

    public class CommandBarControls : IEnumerable
    {
        internal readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        public int Count { get { return controls.Count; } }
        public CommandBarControl this[object Index] { get { return controls[(int)Index - 1]; } }

        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarButton button = new CommandBarButton(this);
            object before = CommandBars.Given(Before);
            controls.Insert(before is int ? (int)before - 1 : controls.Count, button);
            return button;
        }

        public IEnumerator GetEnumerator() { return controls.ToArray().GetEnumerator(); }
    }

    public class CommandBarControl
    {
        private readonly CommandBarControls owner;
        internal CommandBarControl(CommandBarControls owner) { this.owner = owner; Visible = true; Enabled = true; }

        public string Caption { get; set; }
        public string Tag { get; set; }
        public string TooltipText { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public void Delete(object Temporary) { owner.controls.Remove(this); }
    }

    public class CommandBarButton : CommandBarControl
    {
        internal CommandBarButton(CommandBarControls owner) : base(owner) { }

        public MsoButtonStyle Style { get; set; }
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public void Execute()
        {
            bool cancel = false;
            if (Click != null) Click(this, ref cancel);
        }
    }
}
