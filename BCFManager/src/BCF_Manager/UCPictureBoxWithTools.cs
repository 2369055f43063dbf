/*
 * Draws a single image scaled to the control, centred and either filling the whole client area or
 * fitting inside it, over a background of BackColor, with an optional hover tooltip. Setting Image
 * or SizeMode, or resizing, invalidates the control so OnPaint recomputes the scale from the
 * current Width and Height. OnPaint is the only place the image is measured and drawn. The Tooltip
 * property pushes its text into the ToolTip component created in InitializeComponent, which is
 * owned by the components container and freed in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    public sealed class UcPictureBoxWithTools : Control
    {
        /// <summary>
        /// Holds an icon, tooltip text, enabled/visible flags and bounds for one tool, with an
        /// identifier computed at construction.
        /// </summary>
        private class PictureTool
        {
            public PictureTool(Image iconImage, string tooltip)
            {
                IconImage = iconImage;
                Tooltip = tooltip;

                Enabled = true;
                Visible = true;

                // The icon's hash fills the upper bits and the low 16 bits of this instance's own
                // hash fill the lower bits, so two tools sharing one icon image usually still get
                // different identifiers.
                UniqueId = (iconImage.GetHashCode() << 16) | ((GetHashCode() & 0xffff));
            }

            public int UniqueId
            {
                get;
            }

            public Image IconImage
            {
                get;
                set;
            }

            public string Tooltip
            {
                get;
                set;
            }

            public bool Enabled
            {
                get;
                set;
            }

            public bool Visible
            {
                get;
                set;
            }

            public Rectangle Bounds
            {
                get;
                set;
            }
        }

        #region Enums
        /// <summary>
        /// MinScale fits the whole image inside the control, while Zoom scales it up until both
        /// sides are covered and lets the excess be clipped.
        /// </summary>
        public enum ImageSizeMode
        {
            MinScale = 0,
            Zoom,
        }
        #endregion

        #region Member Variables
        private Image mImage = null;
        private ImageSizeMode mSizeMode = ImageSizeMode.Zoom;
        private string mTooltip = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTipController;
        #endregion
        #region Initialization Methods
        public UcPictureBoxWithTools()
        {
            InitializeComponent();

            // Double buffering keeps the full-client background fill in OnPaint from flickering on
            // each repaint.
            DoubleBuffered = true;
        }
        #endregion
        #region Properties

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public Image Image
        {
            get { return mImage; }
            // Every assignment repaints, even when the same image is set again.
            set
            {
                mImage = value;
                Invalidate();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        public ImageSizeMode SizeMode
        {
            get { return mSizeMode; }
            set
            {
                if (mSizeMode != value)
                {
                    mSizeMode = value;
                    Invalidate();
                }
            }
        }

        public string Tooltip
        {
            get { return mTooltip; }
            // Passing true makes SetTooltip apply the text immediately instead of depending on the
            // ToolTip component's Tag.
            set
            {
                mTooltip = value;
                SetTooltip(true);
            }
        }
        #endregion
        #region Event Handling

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // Clear the client of the control and paint a background.
            pe.Graphics.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

            // Paint the image
            if (Image != null)
            {
                float fXFactor = (float)Width / Image.Width;
                float fYFactor = (float)Height / Image.Height;
                // For a 200x100 control and a 400x100 image the factors are 0.5 and 1.0; Zoom
                // takes 1.0 and draws 400x100 starting at x = -100, so both sides are cut off.
                float fScale = Math.Max(fXFactor, fYFactor);
                if (SizeMode == ImageSizeMode.MinScale)
                {
                    // With the same sizes MinScale takes 0.5 and draws 200x50 starting at y = 25,
                    // leaving bands of background above and below.
                    fScale = Math.Min(fXFactor, fYFactor);
                }

                float fNewWidth = fScale * Image.Width;
                float fNewHeight = fScale * Image.Height;

                // Recalculate StartX, StartY relative to the new width and height to keep the image
                // nicely centered on the control
                float fStartX = (Width - fNewWidth) / 2;
                float fStartY = (Height - fNewHeight) / 2;

                pe.Graphics.DrawImage(Image, fStartX, fStartY, fNewWidth, fNewHeight);
            }
        }

        // Indicate we need tp repaint the background on resize.
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
        #endregion
        /// <summary>
        /// Without force, the text is only applied when the ToolTip component's Tag is non-null,
        /// and the Tag is cleared after each application.
        /// </summary>
        private void SetTooltip(bool force = false)
        {
            if (force == false && toolTipController.Tag == null)
            {
                return;
            }

            toolTipController.SetToolTip(this, Tooltip);
            toolTipController.Tag = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new System.Windows.Forms.ToolTip(this.components);

            SuspendLayout();
            // 
            // Padding
            // 
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            ResumeLayout(false);
        }
    }
}
