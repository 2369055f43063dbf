// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The command bar: rows of strips of items, shown as WinForms tool strips.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadCommandBarBaseItem : RadItem
    {
        public bool VisibleInOverflowMenu { get; set; } = true;
        public Control HostControl { get; internal set; }
        public Form FindForm() => HostControl?.FindForm();
        public RadElement HierarchyParent => Parent;
    }

    public class CommandBarButton : RadCommandBarBaseItem
    {
        public CommandBarButton() { }
    }

    public class CommandBarToggleButton : RadCommandBarBaseItem
    {
        private ToggleState _state;
        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get => _state;
            set
            {
                if (_state == value) return;
                var changing = new StateChangingEventArgs(false);
                ToggleStateChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                _state = value;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }

        public bool IsChecked => ToggleState == ToggleState.On;

        protected override void OnClick(EventArgs e)
        {
            ToggleState = ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }

    /// <summary>A bar button with a menu of items that opens when it is clicked.</summary>
    public class CommandBarDropDownButton : RadCommandBarBaseItem
    {
        public CommandBarDropDownButton()
        {
            DropDownMenu = new RadDropDownMenu(this);
            ArrowPart = new RadArrowButtonElement();
            Children.Add(ArrowPart);
        }
        public RadDropDownMenu DropDownMenu { get; }
        public RadArrowButtonElement ArrowPart { get; }
        public RadItemCollection Items => DropDownMenu.Items;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowDropDown();
        }

        public void ShowDropDown()
        {
            if (HostControl != null && HostControl.IsHandleCreated) DropDownMenu.Show(HostControl, HostControl.PointToClient(Cursor.Position));
            else DropDownMenu.Show(Cursor.Position);
        }
    }

    public class CommandBarSplitButton : CommandBarDropDownButton { }

    public class CommandBarLabel : RadCommandBarBaseItem { }

    public class CommandBarSeparator : RadCommandBarBaseItem { }

    public class CommandBarTextBox : RadCommandBarBaseItem
    {
        public CommandBarTextBox() { TextBoxElement = new RadTextBoxElement(); Children.Add(TextBoxElement); }
        public RadTextBoxElement TextBoxElement { get; }
    }

    public class RadTextBoxElement : RadItem
    {
        public RadTextBoxElement()
        {
            Fill = new FillPrimitive();
            Border = new BorderPrimitive();
            Children.Add(Fill);
            Children.Add(Border);
        }
        public FillPrimitive Fill { get; }
        public BorderPrimitive Border { get; }
    }

    /// <summary>A strip item showing a background image.</summary>
    public class CommandBarHostItem : RadCommandBarBaseItem
    {
        public Image BackgroundImage { get; set; }
    }

    public class CommandBarOverflowButton : RadItem { }

    public class CommandBarItemsLayout : RadElement
    {
        public bool AllowOverflow { get; set; } = true;
    }

    /// <summary>One tool strip: its items in order, and the menu that customizes it.</summary>
    public class CommandBarStripElement : RadElement
    {
        public CommandBarStripElement()
        {
            Items = new RadCommandBarBaseItemCollection(this);
            OverflowButton = new CommandBarOverflowButton();
            CustomizeContextMenu = new RadDropDownMenu(this);
            ElementTree = new ComponentThemableElementTree(new RootRadElement());
        }
        public RadCommandBarBaseItemCollection Items { get; }
        public CommandBarItemsLayout ItemsLayout { get; } = new CommandBarItemsLayout();
        public PointF DesiredLocation { get; set; }
        public CommandBarOverflowButton OverflowButton { get; }
        public RadDropDownMenu CustomizeContextMenu { get; }
        public ComponentThemableElementTree ElementTree { get; }
        public Rectangle ClientRectangle => new Rectangle(Point.Empty, Size);
        public event EventHandler GotFocus;
        public Point PointToClient(Point screenPoint) => new Point(screenPoint.X - Location.X, screenPoint.Y - Location.Y);
    }

    public class RadCommandBarBaseItemCollection : Collection<RadCommandBarBaseItem>
    {
        private readonly RadElement _owner;
        public RadCommandBarBaseItemCollection(RadElement owner) { _owner = owner; }
        protected override void InsertItem(int index, RadCommandBarBaseItem item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
        public void AddRange(params RadCommandBarBaseItem[] items)
        {
            foreach (RadCommandBarBaseItem item in items) Add(item);
        }
    }

    public class CommandBarRowElement : RadElement
    {
        public CommandBarRowElement() { Strips = new Collection<CommandBarStripElement>(); }
        public Collection<CommandBarStripElement> Strips { get; }
    }

    /// <summary>A control holding rows of strips.</summary>
    public class RadCommandBar : Control
    {
        public RadCommandBar()
        {
            Rows = new Collection<CommandBarRowElement>();
            CustomizeContextMenu = new RadDropDownMenu();
            RootElement = new RootRadElement();
        }
        public Collection<CommandBarRowElement> Rows { get; }
        public RadDropDownMenu CustomizeContextMenu { get; }
        public RootRadElement RootElement { get; }
        public string ThemeName { get; set; }
    }
}
