/*
 * Form that hosts an IDSPaletteView through an ElementHost and keeps that one instance alive
 * across showings by hiding instead of closing. _isOpen marks whether the zoom level has been
 * applied since the window was last hidden. SelectModelSpecification applies the zoom on the first
 * selection, and both a user close and the view's disconnect event clear the flag.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace BCF_Manager
{
    public partial class IDSPaletteViewDialog : Form
    {
        private IDSPaletteView _IDSPaletteView;
        private bool _isOpen;

        public IDSPaletteViewDialog() : base()
        {
            InitializeComponent();
            TranslateCaptions();
            _IDSPaletteView = new IDSPaletteView();
            userControlHost.Child = _IDSPaletteView;
            _IDSPaletteView.OnDisconnected += this._IDSPaletteView_OnDisconnected;
        }

        private void _IDSPaletteView_OnDisconnected(object sender, EventArgs e)
        {
            Hide();
            _isOpen = false;
        }

        private void TranslateCaptions()
        {
            Text = PRIVIVEX.Localization.GetText(Globals.GUI_VIEW_IDS);
        }

        public void SetZoom(int zoom)
        {
            _IDSPaletteView.SetZoom(zoom);
        }

        public void SelectModelSpecification(int specificationSetId, int specificationId)
        {
            // Only the first selection after construction or hiding applies the zoom; later calls
            // just change the selection.
            if (!_isOpen)
            {
                _IDSPaletteView.ApplyZoomLevel();
                _isOpen = true;
            }
            _IDSPaletteView.SelectModelSpecification(specificationSetId, specificationId);
        }

        /// <summary>
        /// A user close only hides the window and cancels the close, so the same hosted view is reused;
        /// clearing _isOpen makes the next selection apply the zoom again.
        /// </summary>
        private void IDSPaletteViewDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, let the form close normally.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Hide();
            e.Cancel = true;
            _isOpen = false;
        }
    }
}
