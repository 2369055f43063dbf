/*
 * Shows a compact summary of one issue: a caption, its description text and a preview snapshot on
 * the right. Assigning Issue runs UpdateInfo, which fills the text, adds a tooltip only when the
 * description does not fit, and loads the default snapshot's thumbnail or full image, falling back
 * to a placeholder tile. ReflowLayout places the preview from SnapshotImageWidth and
 * SnapshotImageRight, then fits the description into the space to its left. It runs on resize, on
 * padding changes and when either property changes, but is skipped while the constructor is still
 * running. Double-clicking the preview is re-raised as this control's own DoubleClick.
 */
using BCF_Manager.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using BcfManagerResources = BCF_Manager.BcfManagerResources;

namespace BCF_Manager
{
    public class UcQuickIssueInfo : UserControl
    {
        #region Events
        /// <summary>
        /// Handlers are stored in the control's Events list under a private static key and are
        /// invoked by OnShowLargeSnapshot.
        /// </summary>
        public event EventHandler ShowLargeSnapshotClick
        {
            add { Events.AddHandler(EVENT_SHOW_LARGE_SNAPSHOT, value); }
            remove { Events.RemoveHandler(EVENT_SHOW_LARGE_SNAPSHOT, value); }
        }

        public event EventHandler ShowViewpointInfoClick
        {
            add { Events.AddHandler(EVENT_SHOW_VIEWPOINT_INFO, value); }
            remove { Events.RemoveHandler(EVENT_SHOW_VIEWPOINT_INFO, value); }
        }

        private static readonly object EVENT_SHOW_LARGE_SNAPSHOT = new object();
        private static readonly object EVENT_SHOW_VIEWPOINT_INFO = new object();
        #endregion

        #region Static Variables
        /// <summary>
        /// Measures with the same near/near alignment as the label, and LineLimit drops partial
        /// lines, so the measured height compares fairly with the label height.
        /// </summary>
        private static StringFormat smTooltipMesureStringFormat = new StringFormat(StringFormatFlags.LineLimit) { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near };
        #endregion

        #region Member Variables
        private int mSnapshotImageWidth;
        private int mSnapshotImageRight;
        private BC_Issue mIssue;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDescriptionLabel;
        private System.Windows.Forms.Label lblDescriptionText;
        private System.Windows.Forms.ToolTip toolTipController;
        private UcPictureBoxWithTools pictPreview;

        /// <summary>
        /// Stays true through InitializeComponent and Initialize so that resize and padding events
        /// raised there do not run ReflowLayout before the snapshot fields are set.
        /// </summary>
        private bool mIsInitializing = true;
        #endregion
        #region Properties
        public int SnapshotImageWidth
        {
            get { return mSnapshotImageWidth; }
            set
            {
                // Zero, negative and unchanged widths are ignored, so the layout is only redone
                // for a real positive change.
                if ((value > 0) && (value != mSnapshotImageWidth))
                {
                    mSnapshotImageWidth = value;
                    ReflowLayout();
                }
            }
        }

        public int SnapshotImageRight
        {
            get { return mSnapshotImageRight; }
            set
            {
                // Unlike the width, zero is accepted here, which places the preview flush against
                // the right edge.
                if ((value >= 0) && (value != mSnapshotImageRight))
                {
                    mSnapshotImageRight = value;
                    ReflowLayout();
                }
            }
        }

        internal BC_Issue Issue
        {
            get { return mIssue; }
            set
            {
                mIssue = value;
                UpdateInfo();
            }
        }
        #endregion

        #region Constructors
        public UcQuickIssueInfo()
        {
            mIsInitializing = true;

            InitializeComponent();
            Initialize();

            mIsInitializing = false;
        }
        #endregion

        #region UcQuickIssueInfo methods
        private void Initialize()
        {
            // Takes the designer layout as the starting point; with a 344-wide client and the
            // preview at 167 with width 176, the right margin becomes 344 - 343 = 1.
            mSnapshotImageWidth = pictPreview.Width;
            mSnapshotImageRight = ClientSize.Width - pictPreview.Right;

            Localize();
        }

        public void Localize()
        {
            // When App_Interface.hasModel is false the preview's tooltip is left unset.
            if (App_Interface.hasModel)
            {
                pictPreview.Tooltip = PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO);
            }
            // else we dont want to show the tooltip

            lblDescriptionLabel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DESCRIPTION);
        }
        #endregion

        #region Event Handling
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            ReflowLayout();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);

            ReflowLayout();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            lblDescriptionLabel.Enabled = Enabled;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Draws a light frame around the description area; its width runs up to the preview's
            // left edge and its height to the preview's bottom.
            e.Graphics.DrawRectangle(SystemPens.ControlLight, lblDescriptionText.Left - 2, lblDescriptionText.Top - 2, pictPreview.Left - 1, pictPreview.Height - lblDescriptionText.Top + 1);
        }

        private void pictPreview_DoubleClick(object sender, EventArgs e)
        {
            // Re-raises the preview's double-click as this control's own DoubleClick, so a
            // container handles it like a click on the whole control.
            OnDoubleClick(e);
        }

        private void OnShowLargeSnapshot()
        {
            EventHandler eh = Events[EVENT_SHOW_LARGE_SNAPSHOT] as EventHandler;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private void OnShowViewpointInfo()
        {
            EventHandler eh = Events[EVENT_SHOW_VIEWPOINT_INFO] as EventHandler;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }
        #endregion
        #region Layout Methods
        protected void ReflowLayout()
        {
            if (mIsInitializing)
            {
                return;
            }

            // Drawing is suspended around the moves so that the intermediate positions are not
            // painted.
            WindowsNative.SuspendControlDrawing(this);

            pictPreview.Width = mSnapshotImageWidth;
            // With a client width of 344, right margin 1 and width 176, the preview's left is 344
            // - 1 - 176 + 1 = 168.
            pictPreview.Left = ClientSize.Width - mSnapshotImageRight - mSnapshotImageWidth + 1;

            lblDescriptionText.Left = 2;
            lblDescriptionText.Top = lblDescriptionLabel.Bottom + 8;
            lblDescriptionText.Width = pictPreview.Left - 4;
            // Integer division keeps only whole lines: with the text top at 21, a preview height
            // of 105 and a font height of 13, (105 - 21 - 4) / 13 = 6 lines, so the label gets a
            // height of 78.
            int lines = (pictPreview.Height - lblDescriptionText.Top - 4) / lblDescriptionText.Font.Height;
            lblDescriptionText.Height = lblDescriptionText.Font.Height * lines;

            WindowsNative.ResumeControlDrawing(this);
        }
        #endregion
        #region Private Helper Methods
        private void UpdateInfo()
        {
            // Resets the preview and clears the old tooltip first, so nothing from the previous
            // issue remains when the new one has no snapshot or is null.
            pictPreview.Image = BcfManagerResources.Resources.Image_IssueTileEmpty;
            toolTipController.SetToolTip(lblDescriptionText, string.Empty);

            if (mIssue == null)
            {
                lblDescriptionText.Text = string.Empty;
                return;
            }

            lblDescriptionText.Text = mIssue.GetDescription();
            using (Graphics grfx = lblDescriptionText.CreateGraphics())
            {
                SizeF size = grfx.MeasureString(lblDescriptionText.Text, lblDescriptionText.Font, lblDescriptionText.Size, smTooltipMesureStringFormat);
                // The tooltip is added only when the full text is taller than the label, which
                // means the label shows it cut off with an ellipsis.
                if (size.Height > lblDescriptionText.Height)
                {
                    toolTipController.SetToolTip(lblDescriptionText, lblDescriptionText.Text);
                }
            }

            bool isSnapshotEmpty = true;

            if (mIssue.HasDefaultSnapShot())
            {
                try
                {
                    // Get snapshot image
                    BC_SnapShot snapShot = mIssue.GetDefaultSnapShot();
                    if (snapShot != null)
                    {
                        // The thumbnail is preferred, and the full image is read only when there
                        // is no thumbnail.
                        if (snapShot.HasThumbnail())
                        {
                            uint size = snapShot.GetThumbnailSize();
                            // The buffer is sized from the reported size, then filled by the
                            // snapshot before being turned into an image.
                            byte[] imageData = new byte[size];
                            snapShot.GetThumbnail(imageData, size);
                            pictPreview.Image = Globals.ByteArrayToImage(imageData);
                            isSnapshotEmpty = false;
                        }
                        else if (snapShot.HasImage())
                        {
                            uint size = snapShot.GetImageSize();
                            byte[] imageData = new byte[size];
                            snapShot.GetImage(imageData, size);
                            pictPreview.Image = Globals.ByteArrayToImage(imageData);
                            isSnapshotEmpty = false;
                        }
                    }
                }
                catch
                {
                    // ignore
                }
            }

            if (isSnapshotEmpty)
            {
                pictPreview.Image = BcfManagerResources.Resources.Image_IssueTileEmpty;
            }
        }
        #endregion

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
            this.lblDescriptionLabel = new System.Windows.Forms.Label();
            this.lblDescriptionText = new System.Windows.Forms.Label();
            this.pictPreview = new UcPictureBoxWithTools();
            this.SuspendLayout();
            // 
            // lblDescriptionLabel
            // 
            this.lblDescriptionLabel.AutoSize = true;
            this.lblDescriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.lblDescriptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lblDescriptionLabel.Name = "lblDescriptionLabel";
            this.lblDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.lblDescriptionLabel.TabIndex = 0;
            this.lblDescriptionLabel.Text = "Description";
            // 
            // lblDescriptionText
            // 
            this.lblDescriptionText.AutoSize = false;
            this.lblDescriptionText.AutoEllipsis = true;
            this.lblDescriptionText.BackColor = System.Drawing.Color.Transparent;
            this.lblDescriptionText.Dock = System.Windows.Forms.DockStyle.None;
            this.lblDescriptionText.Location = new System.Drawing.Point(1, 20);
            this.lblDescriptionText.Margin = new System.Windows.Forms.Padding(0);
            this.lblDescriptionText.Name = "lblDescriptionText";
            this.lblDescriptionText.Size = new System.Drawing.Size(161, 83);
            this.lblDescriptionText.TabIndex = 2;
            // 
            // pictPreview
            // 
            this.pictPreview.BackColor = System.Drawing.Color.White;
            this.pictPreview.Location = new System.Drawing.Point(167, 0);
            this.pictPreview.Margin = new System.Windows.Forms.Padding(0);
            this.pictPreview.Name = "pictPreview";
            this.pictPreview.Size = new System.Drawing.Size(176, 105);
            this.pictPreview.SizeMode = UcPictureBoxWithTools.ImageSizeMode.Zoom;
            this.pictPreview.TabIndex = 13;
            this.pictPreview.TabStop = false;
            this.pictPreview.DoubleClick += new System.EventHandler(this.pictPreview_DoubleClick);
            // 
            // UcQuickIssueInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblDescriptionText);
            this.Controls.Add(this.pictPreview);
            this.Controls.Add(this.lblDescriptionLabel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcQuickIssueInfo";
            this.Size = new System.Drawing.Size(344, 106);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
