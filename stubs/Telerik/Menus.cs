// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// Menus and drop-down buttons: items are kept in collections and shown through a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    /// <summary>The items of a menu, button or strip; adding an item makes the owner its parent.</summary>
    public class RadItemCollection : Collection<RadItem>
    {
        private readonly RadElement _owner;
        public RadItemCollection() { }
        public RadItemCollection(RadElement owner) { _owner = owner; }

        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items) Add(item);
        }

        public void AddRange(IEnumerable<RadItem> items)
        {
            foreach (RadItem item in items) Add(item);
        }

        public RadItem First => Count > 0 ? this[0] : null;

        /// <summary>Adds the item and returns its index, as the code that nests items expects.</summary>
        public new int Add(RadItem item)
        {
            base.Add(item);
            return Count - 1;
        }

        protected override void InsertItem(int index, RadItem item)
        {
            if (_owner != null) item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }
}

namespace Telerik.WinControls.UI
{
    public enum RadPopupCloseReason { Mouse, Keyboard, CloseCalled, AppFocusChange }

    public class RadPopupClosingEventArgs : CancelEventArgs
    {
        public RadPopupClosingEventArgs(RadPopupCloseReason reason) { CloseReason = reason; }
        public RadPopupCloseReason CloseReason { get; }
    }

    public delegate void RadPopupClosingEventHandler(object sender, RadPopupClosingEventArgs args);

    public class ItemSelectedEventArgs : EventArgs
    {
        public ItemSelectedEventArgs(RadItem item) { Item = item; }
        public RadItem Item { get; }
    }

    public delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs args);

    public class RadMenuItemBase : RadItem
    {
        public RadMenuItemBase() { Items = new RadItemCollection(this); }
        public RadItemCollection Items { get; }
        public RadElement HierarchyParent => Parent;
    }

    public class RadCheckmark : RadElement
    {
        public RadCheckmark() { CheckElement = new CheckPrimitive(); Children.Add(CheckElement); }
        public CheckPrimitive CheckElement { get; }
    }

    public class CheckPrimitive : BasePrimitive
    {
        /// <summary>
        /// Both are only stored, since this stub draws nothing from them, unlike Telerik, where
        /// they set the check mark's background shape and glyph style.
        /// </summary>
        public ElementShape BackgroundShape { get; set; }
        public CheckPrimitiveStyleEnum CheckPrimitiveStyle { get; set; }
    }

    public class RadMenuItemLayout : RadElement
    {
        public RadMenuItemLayout()
        {
            Checkmark = new RadCheckmark();
            ImagePrimitive = new ImagePrimitive();
            Children.Add(Checkmark);
            Children.Add(ImagePrimitive);
            Children.Add(new ArrowPrimitive());
        }
        public RadCheckmark Checkmark { get; }
        public ImagePrimitive ImagePrimitive { get; }
    }

    /// <summary>A menu entry; with CheckOnClick a click flips its check mark.</summary>
    public class RadMenuItem : RadMenuItemBase
    {
        private ToggleState _state;

        public RadMenuItem() { Layout = new RadMenuItemLayout(); Children.Add(Layout); }
        public RadMenuItem(string text) : this() { Text = text; }
        public RadMenuItem(string text, object tag) : this(text) { Tag = tag; }

        public RadMenuItemLayout Layout { get; }
        public bool CheckOnClick { get; set; }

        /// <summary>The popup that lists this item's sub-items.</summary>
        public RadDropDownMenu DropDown => _dropDown ?? (_dropDown = new RadDropDownMenu(Items));
        private RadDropDownMenu _dropDown;
        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get => _state;
            set
            {
                if (_state == value) return;
                _state = value;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }

        public bool IsChecked
        {
            get => ToggleState == ToggleState.On;
            set => ToggleState = value ? ToggleState.On : ToggleState.Off;
        }

        protected override void OnClick(EventArgs e)
        {
            if (CheckOnClick) IsChecked = !IsChecked;
            base.OnClick(e);
        }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase { }

    public class RadMenuItemsLayout : RadElement
    {
        public int LeftColumnMinWidth { get; set; }
    }

    public enum ScrollState { AutoHide, AlwaysShow, AlwaysHide }

    public class RadScrollViewer : RadElement
    {
        public RadScrollViewer()
        {
            VerticalScrollBar = new RadScrollBarElement { Visibility = ElementVisibility.Collapsed };
            Children.Add(VerticalScrollBar);
        }
        public RadScrollBarElement VerticalScrollBar { get; }
        /// <summary>
        /// Only stored: the WinForms strip shows or hides no horizontal scroll bar by it, unlike
        /// Telerik, which does.
        /// </summary>
        public ScrollState HorizontalScrollState { get; set; }
    }

    public class RadDropDownMenuElement : RadElement
    {
        public RadDropDownMenuElement()
        {
            Layout = new RadMenuItemsLayout();
            ScrollPanel = new RadScrollViewer();
            Children.Add(Layout);
            Children.Add(ScrollPanel);
        }
        public RadMenuItemsLayout Layout { get; }
        public RadScrollViewer ScrollPanel { get; }
    }

    /// <summary>A popup listing items: each time it opens it shows them as WinForms menu entries.</summary>
    public class RadItemsPopupControl : ContextMenuStrip
    {
        public RadItemsPopupControl() : this(null) { }

        internal RadItemsPopupControl(RadItemCollection items)
        {
            RootElement = new RootRadElement();
            PopupElement = new RadDropDownMenuElement();
            RootElement.Children.Add(PopupElement);
            Items = items ?? new RadItemCollection(PopupElement);
        }

        public RootRadElement RootElement { get; }
        public RadElement PopupElement { get; }
        public new RadItemCollection Items { get; }
        /// <summary>
        /// Only stored: the ContextMenuStrip opens without the popup animation Telerik plays when
        /// this is true.
        /// </summary>
        public bool AnimationEnabled { get; set; }
        public bool IsVisible => Visible;
        /// <summary>
        /// Only stored: no theme is applied in this stub, unlike Telerik, which restyles the popup
        /// by the theme's name.
        /// </summary>
        public string ThemeName { get; set; }

        public event CancelEventHandler DropDownOpening;
        public event RadPopupClosingEventHandler DropDownClosing;
        public event ItemSelectedEventHandler ItemSelected;

        protected override void OnOpening(CancelEventArgs e)
        {
            DropDownOpening?.Invoke(this, e);
            if (e.Cancel) return;
            // Each opening copies the items' text, image, enabled state and check mark as they are
            // at that moment, so a change made while the menu is open shows only at the next
            // opening, unlike Telerik's popup, which shows its items live.
            base.Items.Clear();
            foreach (RadItem item in Items) base.Items.Add(ToToolStrip(item));
            base.OnOpening(e);
        }

        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            var args = new RadPopupClosingEventArgs(e.CloseReason == ToolStripDropDownCloseReason.Keyboard ? RadPopupCloseReason.Keyboard
                : e.CloseReason == ToolStripDropDownCloseReason.AppClicked ? RadPopupCloseReason.Mouse
                : e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange ? RadPopupCloseReason.AppFocusChange : RadPopupCloseReason.CloseCalled);
            DropDownClosing?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnClosing(e);
        }

        private ToolStripItem ToToolStrip(RadItem item)
        {
            if (item is RadMenuSeparatorItem) return new ToolStripSeparator();
            var entry = new ToolStripMenuItem(item.Text, item.Image) { Enabled = item.Enabled, Visible = item.Visibility == ElementVisibility.Visible, Tag = item };
            if (item is RadMenuItem menuItem)
            {
                entry.Checked = menuItem.IsChecked;
                foreach (RadItem child in menuItem.Items) entry.DropDownItems.Add(ToToolStrip(child));
            }
            entry.Click += (s, e) =>
            {
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(item));
                item.PerformClick();
            };
            return entry;
        }
    }

    public class RadDropDownMenu : RadItemsPopupControl
    {
        public RadDropDownMenu() { }
        /// <summary>
        /// The owner is ignored in this stub, unlike Telerik, where it becomes the menu's owner
        /// element.
        /// </summary>
        public RadDropDownMenu(RadElement owner) { }
        internal RadDropDownMenu(RadItemCollection items) : base(items) { }
    }


    public class RadArrowButtonElement : RadItem
    {
        public RadArrowButtonElement() { Arrow = new ArrowPrimitive(); Children.Add(new ImagePrimitive()); Children.Add(Arrow); }
        public ArrowPrimitive Arrow { get; }
    }

    /// <summary>A button element that opens its drop-down menu of items.</summary>
    public class RadDropDownButtonElement : RadItem
    {
        public RadDropDownButtonElement()
        {
            DropDownMenu = new RadDropDownMenu(this);
            ArrowButton = new RadArrowButtonElement();
            Children.Add(ArrowButton);
        }
        public RadDropDownMenu DropDownMenu { get; }
        public RadItemCollection Items => DropDownMenu.Items;
        public RadArrowButtonElement ArrowButton { get; }
        public event CancelEventHandler DropDownOpening
        {
            add => DropDownMenu.DropDownOpening += value;
            remove => DropDownMenu.DropDownOpening -= value;
        }
        public event RadPopupClosingEventHandler DropDownClosing
        {
            add => DropDownMenu.DropDownClosing += value;
            remove => DropDownMenu.DropDownClosing -= value;
        }

        /// <summary>Opens the menu under the control that shows this element, or at the mouse.</summary>
        public void ShowDropDown()
        {
            if (Host != null && Host.IsHandleCreated) DropDownMenu.Show(Host, new Point(0, Host.Height));
            else DropDownMenu.Show(Cursor.Position);
        }

        public void HideDropDown() => DropDownMenu.Close();

        internal Control Host { get; set; }
    }

    /// <summary>A button that opens a menu of its items when clicked.</summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        public RadDropDownButton()
        {
            RootElement = new RootRadElement();
            DropDownButtonElement = new RadDropDownButtonElement { Host = this };
            RootElement.Children.Add(DropDownButtonElement);
        }
        public RootRadElement RootElement { get; }
        public RadDropDownButtonElement DropDownButtonElement { get; }
        public RadItemCollection Items => DropDownButtonElement.Items;
        public RadArrowButtonElement ArrowPart => DropDownButtonElement.ArrowButton;
        public RadDropDownMenu DropDownMenu => DropDownButtonElement.DropDownMenu;
        /// <summary>
        /// Only stored: the plain WinForms Button keeps its own look, unlike Telerik, which applies
        /// the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public void ShowDropDown() => DropDownButtonElement.ShowDropDown();

        /// <summary>Raised before the menu opens; cancelling keeps it closed.</summary>
        public event CancelEventHandler DropDownOpening
        {
            add => DropDownButtonElement.DropDownOpening += value;
            remove => DropDownButtonElement.DropDownOpening -= value;
        }

        void ISupportInitialize.BeginInit() => SuspendLayout();
        void ISupportInitialize.EndInit() => ResumeLayout();

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowDropDown();
        }
    }
}
