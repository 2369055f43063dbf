// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// Controls: each one is the WinForms control its name says, plus the element properties the code sets.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    /// <summary>The elements shown by a control, found by position.</summary>
    public class ComponentThemableElementTree
    {
        public ComponentThemableElementTree(RootRadElement root) { RootElement = root; }
        public RootRadElement RootElement { get; }
        public void SuspendAnimations() { }
        public void ResumeAnimations() { }

        /// <summary>The deepest visible element whose bounds hold the point, or null.</summary>
        public RadElement GetElementAtPoint(Point point) => Find(RootElement, point);

        private static RadElement Find(RadElement element, Point point)
        {
            foreach (RadElement child in element.Children)
            {
                if (child.Visibility != ElementVisibility.Visible) continue;
                RadElement found = Find(child, point);
                if (found != null) return found;
                if (child.ControlBoundingRectangle.Contains(point)) return child;
            }
            return null;
        }
    }
}

namespace Telerik.WinControls.UI
{

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(bool cancel) : base(cancel) { }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);

    public class LightVisualElement : RadItem
    {
        public static readonly RadProperty GradientStyleProperty = new RadProperty("GradientStyle");
        public bool AutoEllipsis { get; set; }
        public bool TextWrap { get; set; }
        public bool DrawText { get; set; } = true;
        public bool DrawBorder { get; set; }
        public GradientStyles GradientStyle { get; set; }
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public Color BorderColor { get; set; }

        public override void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if (property == GradientStyleProperty) GradientStyle = GradientStyles.Solid;
            base.ResetValue(property, flags);
        }
    }

    public class RadLabelElement : LightVisualElement { }

    public class RadButtonElement : RadItem
    {
        public RadButtonElement()
        {
            ButtonFillElement = new FillPrimitive();
            BorderElement = new BorderPrimitive();
            ImagePrimitive = new ImagePrimitive();
            Children.Add(ButtonFillElement);
            Children.Add(BorderElement);
            Children.Add(ImagePrimitive);
        }
        public FillPrimitive ButtonFillElement { get; }
        public BorderPrimitive BorderElement { get; }
        public ImagePrimitive ImagePrimitive { get; }
    }

    /// <summary>A plain WinForms button with the button element the code styles.</summary>
    public class RadButton : Button, ISupportInitialize
    {
        private bool _loaded;
        void ISupportInitialize.BeginInit() => SuspendLayout();
        void ISupportInitialize.EndInit() => ResumeLayout();

        public RadButton()
        {
            RootElement = new RootRadElement();
            ButtonElement = new RadButtonElement();
            RootElement.Children.Add(ButtonElement);
        }

        public RootRadElement RootElement { get; }
        public RadButtonElement ButtonElement { get; }
        public string ThemeName { get; set; }
        public virtual string ThemeClassName => GetType().FullName;
        public bool AllowShowFocusCues { get => _focusCues; set => _focusCues = value; }
        protected override bool ShowFocusCues => _focusCues && base.ShowFocusCues;
        private bool _focusCues = true;
        public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }

        /// <summary>Runs once, when the control is first created.</summary>
        protected virtual void OnLoad(Size desiredSize) { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_loaded) return;
            _loaded = true;
            OnLoad(Size);
        }
    }

    /// <summary>A push-like check box that keeps its toggle state and reports its changes.</summary>
    public class RadToggleButton : CheckBox
    {
        private ToggleState _state;

        public RadToggleButton()
        {
            Appearance = Appearance.Button;
            AutoCheck = false;
            RootElement = new RootRadElement();
            ButtonElement = new RadButtonElement();
            RootElement.Children.Add(ButtonElement);
        }

        public RootRadElement RootElement { get; }
        public RadButtonElement ButtonElement { get; }
        public string ThemeName { get; set; }
        public bool AllowShowFocusCues { get => _focusCues; set => _focusCues = value; }
        protected override bool ShowFocusCues => _focusCues && base.ShowFocusCues;
        private bool _focusCues = true;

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
                CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }

        public bool IsChecked
        {
            get => ToggleState == ToggleState.On;
            set => ToggleState = value ? ToggleState.On : ToggleState.Off;
        }

        public void PerformClick() => OnClick(EventArgs.Empty);

        protected override void OnClick(EventArgs e)
        {
            ToggleState = ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() => SuspendLayout();
        void ISupportInitialize.EndInit() => ResumeLayout();
    }

    public class RadTextBox : TextBox
    {
        public string ThemeName { get; set; }
    }

    public class RadPanel : Panel
    {
        public string ThemeName { get; set; }
    }

    public class RadTrackBar : TrackBar
    {
        public string ThemeName { get; set; }
    }

    /// <summary>An entry of a drop-down list; the list shows its Text.</summary>
    public class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public string Text { get; set; } = string.Empty;
        public override string ToString() => Text;
    }

    /// <summary>The entries of a RadDropDownList, kept in its combo box.</summary>
    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly ComboBox _box;
        public RadListDataItemCollection(ComboBox box) { _box = box; }
        protected override void InsertItem(int index, RadListDataItem item)
        {
            base.InsertItem(index, item);
            _box.Items.Insert(index, item);
        }
        protected override void SetItem(int index, RadListDataItem item)
        {
            base.SetItem(index, item);
            _box.Items[index] = item;
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _box.Items.RemoveAt(index);
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            _box.Items.Clear();
        }
        public void Add(string text) => Add(new RadListDataItem(text));

        /// <summary>Index of the first item showing the text, or -1.</summary>
        public int IndexOf(string text)
        {
            for (int i = 0; i < Count; i++) if (this[i].Text == text) return i;
            return -1;
        }
    }

    public class RadDropDownList : ComboBox
    {
        public RadDropDownList()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items = new RadListDataItemCollection(this);
        }
        public new RadListDataItemCollection Items { get; }
        public new RadListDataItem SelectedItem
        {
            get => base.SelectedItem as RadListDataItem;
            set => base.SelectedItem = value;
        }
        public bool DropDownAnimationEnabled { get; set; }
        public string ThemeName { get; set; }

        /// <summary>Reports the new selected position.</summary>
        public new event Telerik.WinControls.UI.Data.PositionChangedEventHandler SelectedIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new Telerik.WinControls.UI.Data.PositionChangedEventArgs(SelectedIndex));
        }
    }

    /// <summary>A form; the shape only names the outline it would have.</summary>
    public class ShapedForm : Form
    {
        public ElementShape Shape { get; set; }
        public string ThemeName { get; set; }
    }

}
