// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// Page view, colour dialog, message box and a button item.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadButtonItem : RadItem { }

    public class RadPageViewItem : RadItem
    {
        internal RadPageViewItem(RadPageViewPage page) { Page = page; }
        public RadPageViewPage Page { get; }
    }

    public class RadPageViewElement : LightVisualElement
    {
        public Collection<RadPageViewItem> Items { get; } = new Collection<RadPageViewItem>();
    }

    public class RadPageViewBackstageElement : RadPageViewElement { }

    /// <summary>A page: a panel with a title and an image.</summary>
    public class RadPageViewPage : Panel
    {
        public RadPageViewPage() { Dock = DockStyle.Fill; }
        public RadPageViewPage(string text) : this() { Text = text; }
        public Image Image { get; set; }
        public RadPageViewItem Item { get; internal set; }
    }

    public class RadPageViewPageCollection : Collection<RadPageViewPage>
    {
        private readonly RadPageView _view;
        internal RadPageViewPageCollection(RadPageView view) { _view = view; }
        protected override void InsertItem(int index, RadPageViewPage item)
        {
            base.InsertItem(index, item);
            item.Item = new RadPageViewItem(item) { Text = item.Text, Image = item.Image };
            _view.ViewElement.Items.Insert(index, item.Item);
            _view.Controls.Add(item);
            if (_view.SelectedPage == null) _view.SelectedPage = item;
            else item.Visible = false;
        }
        protected override void RemoveItem(int index)
        {
            RadPageViewPage page = this[index];
            base.RemoveItem(index);
            _view.ViewElement.Items.Remove(page.Item);
            _view.Controls.Remove(page);
            if (_view.SelectedPage == page) _view.SelectedPage = Count > 0 ? this[0] : null;
        }
    }

    /// <summary>Pages of which the selected one is shown.</summary>
    public class RadPageView : Control
    {
        private RadPageViewPage _selected;
        public RadPageView()
        {
            ViewElement = new RadPageViewBackstageElement();
            Pages = new RadPageViewPageCollection(this);
        }
        public RadPageViewPageCollection Pages { get; }
        public RadPageViewElement ViewElement { get; }
        public string ThemeName { get; set; }
        public event EventHandler SelectedPageChanged;

        public RadPageViewPage SelectedPage
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                _selected = value;
                foreach (RadPageViewPage page in Pages) page.Visible = page == value;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class ColorChangedEventArgs : EventArgs
    {
        public ColorChangedEventArgs(Color color) { SelectedColor = color; }
        public Color SelectedColor { get; }
    }

    public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

    /// <summary>A colour dialog form: shows the WinForms colour dialog and keeps the colour picked.</summary>
    public class RadColorDialogForm : Form
    {
        public Color OldColor { get; set; }
        public Color SelectedColor { get; set; }
        public bool ShowBasicColors { get; set; }
        public bool ShowProfessionalColors { get; set; }
        public bool ShowHEXColorValue { get; set; }
        public bool ShowCustomColors { get; set; }
        public bool ShowSystemColors { get; set; }
        public bool ShowWebColors { get; set; }
        public bool AllowColorPickFromScreen { get; set; }
        public ColorPickerActiveMode ActiveMode { get; set; }
        public string ThemeName { get; set; }
        public event ColorChangedEventHandler ColorChanged;

        public new DialogResult ShowDialog() => ShowDialog(null);

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new ColorDialog { Color = OldColor.IsEmpty ? SelectedColor : OldColor, FullOpen = ShowCustomColors, AnyColor = true })
            {
                DialogResult result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                    ColorChanged?.Invoke(this, new ColorChangedEventArgs(dialog.Color));
                }
                return result;
            }
        }
    }

    /// <summary>The WinForms message box.</summary>
    public static class RadMessageBox
    {
        public static string ThemeName { get; set; }
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }

    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}
