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
        /// <summary>
        /// The image is copied to the page's item only when the page is added, and nothing shows
        /// it, unlike Telerik, where the page's item displays the page image.
        /// </summary>
        public Image Image { get; set; }
        public RadPageViewItem Item { get; internal set; }
        internal RadPageView View { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Item != null) Item.Text = Text;
            View?.ShowTitle(this);
        }
    }

    public class RadPageViewPageCollection : Collection<RadPageViewPage>
    {
        private readonly RadPageView _view;
        internal RadPageViewPageCollection(RadPageView view) { _view = view; }
        protected override void InsertItem(int index, RadPageViewPage item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            item.Item = new RadPageViewItem(item) { Text = item.Text, Image = item.Image };
            _view.ViewElement.Items.Insert(index, item.Item);
            _view.Added(index, item);
        }
        protected override void RemoveItem(int index)
        {
            RadPageViewPage page = this[index];
            base.RemoveItem(index);
            page.View = null;
            _view.ViewElement.Items.Remove(page.Item);
            _view.Removed(index, page);
        }
    }

    /// <summary>Pages listed by title on the left; the selected one fills the rest.</summary>
    public class RadPageView : Control
    {
        /// <summary>
        /// Titles are plain strings in a list box docked left, unlike Telerik's page view, whose
        /// view element draws an item for each page.
        /// </summary>
        private readonly ListBox _titles = new ListBox { Dock = DockStyle.Left, Width = 160, IntegralHeight = false };
        private RadPageViewPage _selected;

        public RadPageView()
        {
            ViewElement = new RadPageViewBackstageElement();
            Pages = new RadPageViewPageCollection(this);
            Controls.Add(_titles);
            _titles.SelectedIndexChanged += (s, e) =>
            {
                if (_titles.SelectedIndex >= 0 && _titles.SelectedIndex < Pages.Count) SelectedPage = Pages[_titles.SelectedIndex];
            };
        }
        public RadPageViewPageCollection Pages { get; }
        public RadPageViewElement ViewElement { get; }
        public string ThemeName { get; set; }

        public RadPageViewPage SelectedPage
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                _selected = value;
                foreach (RadPageViewPage page in Pages) page.Visible = page == value;
                int index = value == null ? -1 : Pages.IndexOf(value);
                if (_titles.SelectedIndex != index) _titles.SelectedIndex = index;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedPageChanged;

        internal void Added(int index, RadPageViewPage page)
        {
            _titles.Items.Insert(index, page.Text);
            page.Visible = false;
            Controls.Add(page);
            page.BringToFront();
            if (_selected == null) SelectedPage = page;
        }

        internal void Removed(int index, RadPageViewPage page)
        {
            _titles.Items.RemoveAt(index);
            Controls.Remove(page);
            if (_selected == page) { _selected = null; SelectedPage = Pages.Count > 0 ? Pages[0] : null; }
        }

        internal void ShowTitle(RadPageViewPage page)
        {
            int index = Pages.IndexOf(page);
            if (index >= 0) _titles.Items[index] = page.Text;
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
            // A WinForms colour dialog opens in place of this form. ShowCustomColors only chooses
            // FullOpen, and the other Show flags, ActiveMode and AllowColorPickFromScreen are
            // ignored, unlike Telerik's form, which shows its own colour picker tabs.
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
        /// <summary>
        /// Setting the theme name changes nothing here, unlike Telerik, where the message box takes
        /// the theme; each Show passes straight to the WinForms MessageBox.
        /// </summary>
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
