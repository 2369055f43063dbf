// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The element tree: plain objects holding the properties the code sets and reads; nothing paints them.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum ValueResetFlags { None = 0, Local = 1 }

    public enum GradientStyles { Solid, Linear }

    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }

    public enum ColorPickerActiveMode { Basic, System, Web, Professional }

    /// <summary>Names a property of an element, so a change can be reported and a value reset.</summary>
    public sealed class RadProperty
    {
        public RadProperty(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;
    }

    public class RadPropertyChangedEventArgs : EventArgs
    {
        public RadPropertyChangedEventArgs(RadProperty property) { Property = property; }
        public RadProperty Property { get; }
    }

    public delegate void RadPropertyChangedEventHandler(object sender, RadPropertyChangedEventArgs e);

    /// <summary>Asks for the tool tip of the item under the mouse.</summary>
    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public ToolTipTextNeededEventArgs(string toolTipText) { ToolTipText = toolTipText; }
        public string ToolTipText { get; set; }
    }

    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    /// <summary>The children of an element; adding a child makes the element its parent.</summary>
    public class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement _owner;
        public RadElementCollection(RadElement owner) { _owner = owner; }
        protected override void InsertItem(int index, RadElement item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
        protected override void SetItem(int index, RadElement item)
        {
            item.Parent = _owner;
            base.SetItem(index, item);
        }
        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
    }

    public class RadElement
    {
        public static readonly RadProperty VisibilityProperty = new RadProperty("Visibility");
        private ElementVisibility _visibility;

        public RadElement()
        {
            Children = new RadElementCollection(this);
            InitializeFields();
            CreateChildElements();
        }

        protected virtual void InitializeFields() { }
        protected virtual void CreateChildElements() { }

        public event RadPropertyChangedEventHandler RadPropertyChanged;

        protected void OnRadPropertyChanged(RadProperty property)
        {
            RadPropertyChanged?.Invoke(this, new RadPropertyChangedEventArgs(property));
        }

        public string Name { get; set; }
        public virtual string Text { get; set; } = string.Empty;
        public object Tag { get; set; }
        public RadElement Parent { get; internal set; }
        public RadElementCollection Children { get; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size Size { get; set; }
        public Point Location { get; set; }
        public SizeF DesiredSize { get; protected set; }
        public SizeF DpiScaleFactor { get; set; } = new SizeF(1f, 1f);
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public bool ShouldHandleMouseInput { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool ContainsMouse { get; set; }
        public bool AutoSize { get; set; } = true;
        public SizeF PositionOffset { get; set; }
        public ElementShape Shape { get; set; }
        public ContentAlignment Alignment { get; set; }
        protected virtual Type ThemeEffectiveType => GetType();
        public Rectangle ControlBoundingRectangle => ControlBounds;

        public Rectangle ControlBounds
        {
            get => new Rectangle(Location, Size);
            set { Location = value.Location; Size = value.Size; }
        }

        public ElementVisibility Visibility
        {
            get => _visibility;
            set
            {
                if (_visibility == value) return;
                _visibility = value;
                OnRadPropertyChanged(VisibilityProperty);
            }
        }

        /// <summary>Visible when it and every parent are visible.</summary>
        public bool IsElementVisible => Visibility == ElementVisibility.Visible && (Parent == null || Parent.IsElementVisible);

        /// <summary>Moves the element after its siblings, so it is on top of them.</summary>
        public void BringToFront()
        {
            RadElement parent = Parent;
            if (parent == null) return;
            parent.Children.Remove(this);
            parent.Children.Add(this);
        }

        /// <summary>First element of the type below this one, depth first.</summary>
        public T FindDescendant<T>() where T : RadElement
        {
            foreach (RadElement child in Children)
            {
                if (child is T found) return found;
                T deeper = child.FindDescendant<T>();
                if (deeper != null) return deeper;
            }
            return null;
        }

        /// <summary>Lays the element out again now; elements that host a control give it their
        /// size, the others are only drawn by their control and have nothing to place.</summary>
        public virtual void UpdateLayout() { }

        /// <summary>Forgets the local value: the property goes back to its default.</summary>
        public virtual void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if (property == VisibilityProperty) Visibility = ElementVisibility.Visible;
        }
    }

    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor");
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; } = Control.DefaultFont;

        /// <summary>Measures the element's text in its font, so DesiredSize fits the text.</summary>
        public void Measure(SizeF availableSize)
        {
            Size size = TextRenderer.MeasureText(Text, Font);
            DesiredSize = new SizeF(Math.Min(size.Width, availableSize.Width), Math.Min(size.Height, availableSize.Height));
        }

        public override void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if (property == BackColorProperty) BackColor = Color.Empty;
            base.ResetValue(property, flags);
        }
    }

    public class RootRadElement : VisualElement
    {
    }

    /// <summary>An element that can be clicked, with the mouse events of a control.</summary>
    public class RadItem : VisualElement
    {
        private string _text = string.Empty;
        public event EventHandler Click;
        public event EventHandler TextChanged;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler MouseHover;
        public event EventHandler MouseLeave;

        public override string Text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value ?? string.Empty;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public string ToolTipText { get; set; }
        public bool Visible
        {
            get => Visibility == ElementVisibility.Visible;
            set => Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed;
        }

        /// <summary>A user's click: its own event data, never EventArgs.Empty, which the code reads as a call from code.</summary>
        public virtual void PerformClick() => OnClick(new EventArgs());
        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);
        protected internal void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        protected internal void OnMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        protected internal void OnMouseHover(EventArgs e) => MouseHover?.Invoke(this, e);
        protected internal void OnMouseLeave(EventArgs e) => MouseLeave?.Invoke(this, e);
    }

    public class ElementShape : Component
    {
        public ElementShape() { }
        public ElementShape(IContainer container) { container?.Add(this); }
        public bool IsRightToLeft { get; set; }
    }

    public class RoundRectShape : ElementShape
    {
        public RoundRectShape() { }
        public RoundRectShape(IContainer container) : base(container) { }
        public int Radius { get; set; } = 5;
        public bool TopLeftRounded { get; set; } = true;
        public bool TopRightRounded { get; set; } = true;
        public bool BottomLeftRounded { get; set; } = true;
        public bool BottomRightRounded { get; set; } = true;
    }

    /// <summary>Holds themes by name; themes change nothing here.</summary>
    public class RadThemeManager : Component
    {
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }

    public enum CheckPrimitiveStyleEnum { XP, Vista, Mac }
}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement { }
    public class FillPrimitive : BasePrimitive
    {
        public Color BackColor2 { get; set; }
    }
    public class BorderPrimitive : BasePrimitive
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public float Width { get; set; } = 1f;
        // The four sides' widths, used when BoxStyle is FourBorders.
        public float TopWidth { get; set; } = 1f;
        public float RightWidth { get; set; } = 1f;
        public float BottomWidth { get; set; } = 1f;
        public float LeftWidth { get; set; } = 1f;
    }
    public class ImagePrimitive : BasePrimitive
    {
        public Image Image { get; set; }
    }
    public class ArrowPrimitive : BasePrimitive { }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>A theme only names a look; it changes nothing here.</summary>
    public class Windows8Theme : Component
    {
        public string ThemeName => "Windows8";
    }
}
