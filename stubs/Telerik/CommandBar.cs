// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The command bar: rows of strips of items, shown as WinForms tool strips.
using System;
using System.Collections.ObjectModel;
using System.Linq;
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

        /// <summary>The toggle state as a check state.</summary>
        public CheckState CheckState
        {
            get => ToggleState == ToggleState.On ? CheckState.Checked : ToggleState == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
            set => ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate;
        }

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
            // The menu opens at the mouse pointer, not below the button as in Telerik.
            if (HostControl != null && HostControl.IsHandleCreated) DropDownMenu.Show(HostControl, HostControl.PointToClient(Cursor.Position));
            else DropDownMenu.Show(Cursor.Position);
        }
    }

    /// <summary>
    /// Any click opens the menu here, whereas Telerik's split button runs its action part without
    /// opening the menu and only its arrow opens it.
    /// </summary>
    public class CommandBarSplitButton : CommandBarDropDownButton { }

    public class CommandBarLabel : RadCommandBarBaseItem { }

    public class CommandBarSeparator : RadCommandBarBaseItem { }

    /// <summary>A text box on a strip; the key and focus events of the box it is shown in are its own.</summary>
    public class CommandBarTextBox : RadCommandBarBaseItem
    {
        public CommandBarTextBox() { TextBoxElement = new RadTextBoxElement(); Children.Add(TextBoxElement); }
        public RadTextBoxElement TextBoxElement { get; }
        public event EventHandler LostFocus;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        /// <summary>Takes the events of the WinForms text box that shows this item.</summary>
        internal void Attach(ToolStripTextBox box)
        {
            TextBoxElement.Box = box;
            box.LostFocus += (s, e) => LostFocus?.Invoke(this, e);
            box.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            box.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            box.MouseDown += (s, e) => TextBoxElement.OnMouseDown(e);
            box.MouseUp += (s, e) => TextBoxElement.OnMouseUp(e);
        }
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
        internal ToolStripTextBox Box { get; set; }

        /// <summary>Puts the keyboard focus in the text box that shows the element.</summary>
        public bool Focus()
        {
            if (Box == null || Box.IsDisposed) return false;
            Box.Focus();
            return Box.Focused;
        }
    }

    /// <summary>A strip item showing a background image.</summary>
    public class CommandBarHostItem : RadCommandBarBaseItem
    {
        /// <summary>
        /// Stored only: the item is shown as a plain tool strip button that never draws this image.
        /// </summary>
        public Image BackgroundImage { get; set; }
    }

    public class CommandBarOverflowButton : RadItem { }

    public class CommandBarItemsLayout : RadElement
    {
        /// <summary>
        /// Stored only; the shown WinForms tool strip moves items to its own overflow menu by its
        /// own rules.
        /// </summary>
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
            // Laid out as grip, items layout (holding the items) and overflow button.
            Children.Add(new RadItem());
            Children.Add(ItemsLayout);
            Children.Add(OverflowButton);
        }
        public RadCommandBarBaseItemCollection Items { get; }
        public CommandBarItemsLayout ItemsLayout { get; } = new CommandBarItemsLayout();
        public PointF DesiredLocation { get; set; }
        public CommandBarOverflowButton OverflowButton { get; }
        public RadDropDownMenu CustomizeContextMenu { get; }
        public ComponentThemableElementTree ElementTree { get; }
        internal CommandBarRowElement Row { get; set; }
        internal RadCommandBar Bar => Row?.Bar;
        public Rectangle ClientRectangle => new Rectangle(Point.Empty, Size);
        public event EventHandler GotFocus;
        public Point PointToClient(Point screenPoint) => new Point(screenPoint.X - Location.X, screenPoint.Y - Location.Y);
    }

    /// <summary>Items of a strip; a change rebuilds the bar that shows the strip.</summary>
    public class RadCommandBarBaseItemCollection : Collection<RadCommandBarBaseItem>
    {
        private readonly CommandBarStripElement _owner;
        public RadCommandBarBaseItemCollection(CommandBarStripElement owner) { _owner = owner; }
        protected override void InsertItem(int index, RadCommandBarBaseItem item)
        {
            _owner.ItemsLayout.Children.Insert(index, item);
            item.Parent = _owner;
            base.InsertItem(index, item);
            _owner.Bar?.Rebuild();
        }
        protected override void RemoveItem(int index)
        {
            _owner.ItemsLayout.Children.Remove(this[index]);
            base.RemoveItem(index);
            _owner.Bar?.Rebuild();
        }
        protected override void ClearItems()
        {
            _owner.ItemsLayout.Children.Clear();
            base.ClearItems();
            _owner.Bar?.Rebuild();
        }
        public void AddRange(params RadCommandBarBaseItem[] items)
        {
            foreach (RadCommandBarBaseItem item in items) Add(item);
        }
    }

    public class CommandBarStripCollection : Collection<CommandBarStripElement>
    {
        private readonly CommandBarRowElement _row;
        internal CommandBarStripCollection(CommandBarRowElement row) { _row = row; }
        protected override void InsertItem(int index, CommandBarStripElement item)
        {
            item.Row = _row;
            base.InsertItem(index, item);
            _row.Bar?.Rebuild();
        }
        protected override void RemoveItem(int index)
        {
            this[index].Row = null;
            base.RemoveItem(index);
            _row.Bar?.Rebuild();
        }
    }

    public class CommandBarRowElement : RadElement
    {
        public CommandBarRowElement() { Strips = new CommandBarStripCollection(this); }
        public CommandBarStripCollection Strips { get; }
        internal RadCommandBar Bar { get; set; }
    }

    public class CommandBarRowCollection : Collection<CommandBarRowElement>
    {
        private readonly RadCommandBar _bar;
        internal CommandBarRowCollection(RadCommandBar bar) { _bar = bar; }
        protected override void InsertItem(int index, CommandBarRowElement item)
        {
            item.Bar = _bar;
            base.InsertItem(index, item);
            _bar.Rebuild();
        }
        protected override void RemoveItem(int index)
        {
            this[index].Bar = null;
            base.RemoveItem(index);
            _bar.Rebuild();
        }
    }

    /// <summary>Rows of strips, each strip shown as a WinForms tool strip whose entries read
    /// their text, image and state from the items.</summary>
    public class RadCommandBar : Control
    {
        private int _suspend;

        public RadCommandBar()
        {
            Rows = new CommandBarRowCollection(this);
            CustomizeContextMenu = new RadDropDownMenu();
            RootElement = new RootRadElement();
        }
        public CommandBarRowCollection Rows { get; }
        public RadDropDownMenu CustomizeContextMenu { get; }
        public RootRadElement RootElement { get; }
        /// <summary>
        /// Stored only; no theme is applied, unlike Telerik.
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>Shows the strips again after the rows, strips or items changed.</summary>
        internal void Rebuild()
        {
            if (_suspend > 0) return;
            _suspend++;
            try
            {
                SuspendLayout();
                foreach (Control old in Controls.Cast<Control>().ToList()) { Controls.Remove(old); old.Dispose(); }
                // Docked strips stack from the last added one down, so they are added last first.
                foreach (CommandBarStripElement strip in Rows.SelectMany(r => r.Strips).Reverse())
                {
                    // Each strip becomes its own full-width docked tool strip, so the strips of
                    // one row stack instead of sitting side by side as in Telerik, and
                    // DesiredLocation is ignored.
                    var bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Text = strip.Text };
                    foreach (RadCommandBarBaseItem item in strip.Items)
                    {
                        item.HostControl = bar;
                        bar.Items.Add(ToToolStrip(item));
                    }
                    Controls.Add(bar);
                }
                ResumeLayout();
            }
            finally { _suspend--; }
        }

        private static ToolStripItem ToToolStrip(RadCommandBarBaseItem item)
        {
            // Drop-down, split, label and host items all become plain buttons here, with no arrow
            // or menu part shown.
            ToolStripItem entry;
            if (item is CommandBarSeparator) entry = new ToolStripSeparator();
            else if (item is CommandBarTextBox)
            {
                var box = new ToolStripTextBox { Text = item.Text };
                ((CommandBarTextBox)item).Attach(box);
                // One change at a time: the shown box may normalise the text it is given.
                bool syncing = false;
                box.TextChanged += (s, e) => { if (syncing) return; syncing = true; item.Text = box.Text; syncing = false; };
                item.TextChanged += (s, e) => { if (syncing || box.Text == item.Text) return; syncing = true; box.Text = item.Text; syncing = false; };
                entry = box;
            }
            else entry = new ItemEntry(item);
            // Hidden and Collapsed both hide the entry and free its space, whereas in Telerik a
            // Hidden item keeps its space.
            entry.Visible = item.Visibility == ElementVisibility.Visible;
            item.RadPropertyChanged += (s, e) => { if (e.Property == RadElement.VisibilityProperty) entry.Visible = item.Visibility == ElementVisibility.Visible; };
            return entry;
        }

        /// <summary>A tool strip entry that shows the item's current text, image and state and
        /// passes clicks and mouse moves on to it.</summary>
        private sealed class ItemEntry : ToolStripButton
        {
            private readonly RadCommandBarBaseItem _item;

            public ItemEntry(RadCommandBarBaseItem item)
            {
                _item = item;
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                Sync();
                item.TextChanged += (s, e) => Sync();
            }

            /// <summary>Takes over what the code set on the item since the last look.</summary>
            private void Sync()
            {
                if (Text != _item.Text) Text = _item.Text;
                if (Image != _item.Image) Image = _item.Image;
                if (Enabled != _item.Enabled) Enabled = _item.Enabled;
                bool on = _item is CommandBarToggleButton toggle && toggle.IsChecked;
                if (Checked != on) Checked = on;
            }

            /// <summary>
            /// Changes to the image, the enabled state and the toggle state appear only when the
            /// entry repaints, because only text changes trigger a sync at once.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                Sync();
                base.OnPaint(e);
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                ToolTipText = _item.ToolTipText;
                base.OnMouseEnter(e);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                if (!(_item is CommandBarLabel) && !(_item is CommandBarHostItem)) _item.PerformClick();
            }
            protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _item.OnMouseDown(e); }
            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _item.OnMouseUp(e); }
            protected override void OnMouseHover(EventArgs e) { base.OnMouseHover(e); _item.OnMouseHover(e); }
            protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); _item.OnMouseLeave(e); }
        }
    }
}
