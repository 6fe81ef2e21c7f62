// Stand-in for Office's command bars and COM add-in object (Microsoft.Office.Core): Office is a host
// these machines lack. Toolbars and buttons are kept in memory; Execute() on a button raises its
// Click event as a user's click does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
        msoTriStateToggle = -3,
        msoTriStateMixed = -2
    }

    public enum MsoBarPosition
    {
        msoBarLeft = 0,
        msoBarTop = 1,
        msoBarRight = 2,
        msoBarBottom = 3,
        msoBarFloating = 4,
        msoBarPopup = 5,
        msoBarMenuBar = 6
    }

    public enum MsoControlType
    {
        msoControlCustom = 0,
        msoControlButton = 1
    }

    public enum MsoButtonStyle
    {
        msoButtonAutomatic = 0,
        msoButtonIcon = 1,
        msoButtonCaption = 2,
        msoButtonIconAndCaption = 3
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    /// <summary>The add-in as Excel's COM add-in list holds it; Object is what macros reach.</summary>
    public class COMAddIn
    {
        public object Object { get; set; }
    }

    public class CommandBars : IEnumerable
    {
        private readonly List<CommandBar> bars_ = new List<CommandBar>();

        /// <summary>The toolbar of that name; a missing one throws, as Excel does.</summary>
        public CommandBar this[object Index]
        {
            get
            {
                // Index is cast to string, so a numeric index throws InvalidCastException here,
                // while Office's CommandBars also accepts a position number.
                CommandBar bar = bars_.FirstOrDefault(b => b.Name == (string)Index);
                if (bar == null)
                    throw new ArgumentException("Value does not fall within the expected range.");
                return bar;
            }
        }

        public CommandBar Add(object Name = null, object Position = null, object MenuBar = null, object Temporary = null)
        {
            // MenuBar and Temporary are ignored here. In Office, MenuBar true replaces the active
            // menu bar and Temporary true deletes the bar when the application closes.
            CommandBar bar = new CommandBar(this, (string)Name, Position is MsoBarPosition ? (MsoBarPosition)Position : MsoBarPosition.msoBarFloating);
            bars_.Add(bar);
            return bar;
        }

        internal void Remove(CommandBar bar)
        {
            bars_.Remove(bar);
        }

        public IEnumerator GetEnumerator()
        {
            return bars_.GetEnumerator();
        }
    }

    public class CommandBar
    {
        private readonly CommandBars parent_;

        internal CommandBar(CommandBars parent, string name, MsoBarPosition position)
        {
            parent_ = parent;
            Name = name;
            Position = position;
            Controls = new CommandBarControls();
            // These sizes are fixed and do not follow the controls added, unlike Office, where a
            // toolbar's size follows its contents.
            Width = 200;
            Height = 26;
        }

        public string Name { get; private set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int RowIndex { get; set; }
        public MsoBarPosition Position { get; set; }
        public bool Visible { get; set; }
        public CommandBarControls Controls { get; private set; }

        public void Delete()
        {
            parent_.Remove(this);
        }
    }

    public class CommandBarControls : IEnumerable
    {
        private readonly List<CommandBarControl> controls_ = new List<CommandBarControl>();

        public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
        {
            // Type, Before and the other arguments are ignored: every control is a
            // CommandBarButton added last, whereas Office creates the type asked for at the
            // position given.
            CommandBarControl control = new CommandBarButton();
            controls_.Add(control);
            return control;
        }

        public IEnumerator GetEnumerator()
        {
            return controls_.GetEnumerator();
        }
    }

    public class CommandBarControl
    {
        public string Caption { get; set; }
        public string TooltipText { get; set; }
    }

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public MsoButtonStyle Style { get; set; }
        public int FaceId { get; set; }
        public stdole.IPictureDisp Picture { get; set; }
        public stdole.IPictureDisp Mask { get; set; }

        /// <summary>Raises Click as a user's click does.</summary>
        public void Execute()
        {
            bool cancelDefault = false;
            if (Click != null)
                Click(this, ref cancelDefault);
        }
    }
}
