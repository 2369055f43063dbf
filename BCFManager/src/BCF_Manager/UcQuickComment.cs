/*
 * Provides a single-line comment box with send, snapshot and snapshot-menu buttons. Committing by
 * Enter or by the send button raises AddQuickComment without a snapshot, and the camera button
 * raises it with one; either way, only when the trimmed text is non-empty. The arrow button only
 * raises CameraDropDownClick. Both events are stored in the control's Events list under private
 * keys. Setting Enabled applies the state to every child and their colors, and buttons are
 * re-enabled only while text is present. The control starts disabled, and ReflowLayout places the
 * buttons in the top-right corner again on each resize.
 */
namespace BCF_Manager
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using PRIVIVEX;
    using BCF_Manager.BcfManagerResources;

    /// <summary>
    /// A user control allowing to enter a comment and submit it or submit the comment with a screenshot.
    /// </summary>
    public partial class UcQuickComment : UserControl
    {
        /// <summary>
        /// These object instances serve only as unique keys into the Events handler list.
        /// </summary>
        private static readonly object EVENT_ADD_COMMENT = new object();
        private static readonly object EVENT_CAMERA_DD_CLICK = new object();

        /// <summary>
        /// Occurs when a comment is added.
        /// </summary>
        public event AddQuickCommentEventHandler AddQuickComment
        {
            add { this.Events.AddHandler(UcQuickComment.EVENT_ADD_COMMENT, value); }
            remove { this.Events.RemoveHandler(UcQuickComment.EVENT_ADD_COMMENT, value); }
        }

        /// <summary>
        /// Occurs when a user presses the arrow of a camera button.
        /// </summary>
        public event EventHandler CameraDropDownClick
        {
            add { this.Events.AddHandler(UcQuickComment.EVENT_CAMERA_DD_CLICK, value); }
            remove { this.Events.RemoveHandler(UcQuickComment.EVENT_CAMERA_DD_CLICK, value); }
        }

        /// <summary>
        /// Gets the text of the current comment.
        /// </summary>
        public string Comment
        {
            // Because the text is trimmed, a comment made only of whitespace counts as empty
            // everywhere.
            get {
                return edComment.Text.Trim();
            }
        }

        /// <summary>
        /// Gets or sets whether the control is enabled.
        /// </summary>
        public new bool Enabled
        {
            get {
                return base.Enabled;
            }
            // This hides the base Enabled property, so the cascade to the child controls only runs
            // when the control is accessed as UcQuickComment.
            set {
                base.Enabled = value;
                WindowsNative.SuspendControlDrawing(this);

                edComment.Enabled = value;
                btnCommitComment.Enabled = value;
                btnTakeSnapshot.Enabled = value;
                btnSnapshotDropDown.Enabled = value;
                // A disabled box turns ControlLight, and the panel behind it copies that color so
                // the whole strip looks uniform.
                edComment.BackColor = value ? SystemColors.Window : SystemColors.ControlLight;
                pnlBackground.BackColor = edComment.BackColor;

                // Filling the comment first and enabling the control afterwards must still
                // activate the buttons.
                if (value)
                {
                    UpdateButtonState();
                }

                WindowsNative.ResumeControlDrawing(this);
            }
        }


        /// <summary>
        /// Creates a new instance of the UcQuickComment class.
        /// </summary>
        public UcQuickComment()
        {
            InitializeComponent();
            this.Initialize();
            // The control starts disabled and greyed out, and a caller has to enable it.
            this.Enabled = false;
        }


        private void Initialize()
        {
            btnCommitComment.Image = IconHelper.GetIconWithSuffix("Icon_QuickCommentSend");
            // The hover and press highlights are the system highlight color at alpha 32 and 64.
            // The two camera buttons copy these values.
            btnCommitComment.FlatAppearance.MouseOverBackColor = Color.FromArgb(32, SystemColors.Highlight);
            btnCommitComment.FlatAppearance.MouseDownBackColor = Color.FromArgb(64, SystemColors.Highlight);

            btnTakeSnapshot.Image = IconHelper.GetIconWithSuffix("Icon_Camera");
            btnTakeSnapshot.FlatAppearance.MouseOverBackColor = btnCommitComment.FlatAppearance.MouseOverBackColor;
            btnTakeSnapshot.FlatAppearance.MouseDownBackColor = btnCommitComment.FlatAppearance.MouseDownBackColor;
            btnSnapshotDropDown.FlatAppearance.MouseOverBackColor = btnCommitComment.FlatAppearance.MouseOverBackColor;
            btnSnapshotDropDown.FlatAppearance.MouseDownBackColor = btnCommitComment.FlatAppearance.MouseDownBackColor;

            edComment.KeyDown += edComment_KeyDown;

            // Draws a 10x5 downward black triangle on a transparent bitmap. This replaces the
            // designer image of the arrow button.
            Bitmap bm = new Bitmap(10, 5);
            using (var g = Graphics.FromImage(bm))
            {
                g.FillRectangle(Brushes.Transparent, 0, 0, bm.Width, bm.Height);
                Point[] t = new Point[] {new Point(0, 0), new Point(5, 5), new Point(9, 0)};
                g.FillPolygon(Brushes.Black, t);
            }

            btnSnapshotDropDown.Image = bm;

            this.ReflowLayout();
        }

        public void Localize()
        {
            lblQuickComment.Text = Localization.GetText(Globals.GUI_LBL_QUICK_COMMENT);
        }

        public void ClearComment()
        {
            edComment.Text = string.Empty;
        }

        private void btnCommitComment_Click(object sender, EventArgs e)
        {
            this.CommitComment(false);
        }

        private void btnTakeSnapshot_Click(object sender, EventArgs e)
        {
            this.CommitComment(true);
        }

        private void btnSnapshotDropDown_Click(object sender, EventArgs e)
        {
            this.OnCameraDropDownClick();
        }

        private void edComment_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter commits. Enter with Ctrl, Alt or Shift is left to the default
            // handling.
            if (e.KeyCode == Keys.Return && !e.Control && !e.Alt && !e.Shift)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Enter commits without a snapshot.
                this.CommitComment();
            }

            // Intercept the ESCAPE key to avoid canceling editing and closing the window.
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void edComment_TextChanged(object sender, EventArgs e)
        {
            this.UpdateButtonState();
        }

        /// <summary>
        /// Does nothing for empty text. Otherwise it raises the event and then refreshes the
        /// synchronization button. The text box is not cleared here; ClearComment does that.
        /// </summary>
        private void CommitComment(bool withSnapshot = false)
        {
            string comment = this.Comment;

            if (comment.Length > 0)
            {
                this.OnAddQuickComment(comment, withSnapshot);
                App_Interface.RefreshSynchronizationButtonStatus();
            }
        }

        private void UpdateButtonState()
        {
            // All three buttons follow the same rule, which is that the trimmed text must not be
            // empty.
            bool enabled = (this.Comment.Length > 0);
            btnCommitComment.Enabled = enabled;
            btnTakeSnapshot.Enabled = enabled;
            btnSnapshotDropDown.Enabled = enabled;
        }

        private void ReflowLayout()
        {
            // top right corner
            int o = (pnlBackground.Height - btnTakeSnapshot.Height) / 2;
            // With the designer sizes (panel 1000x23, camera button 20 high and 20 wide, arrow
            // button 13 wide), o = (23-20)/2 = 1 and x = 1000-20-13-1 = 966. The arrow button then
            // sits at 986, and the commit button at 966-1-20 = 945.
            int x = pnlBackground.Width - btnTakeSnapshot.Width - btnSnapshotDropDown.Width - o;
            btnTakeSnapshot.Location = new Point(x, o);
            btnSnapshotDropDown.Location = new Point(x + btnTakeSnapshot.Width, o);

            // top right commit button
            btnCommitComment.Location = new Point(x - o - btnCommitComment.Width, o);

            // The text box height comes from the measured height of a sample word in its font,
            // scaled by the host text correction factor and rounded up.
            int newHeightOfTextBox = TextRenderer.MeasureText("Öffnung", edComment.Font).Height;
            newHeightOfTextBox = (int)(Math.Ceiling(newHeightOfTextBox * Globals.GetHostAppTextCorrectionFactor()));

            // resizing textbox for it's multi-line text.
            edComment.Height = newHeightOfTextBox;
            // After the resize, the text box is centered vertically in the panel. Its left edge
            // stays where it was.
            o = (pnlBackground.Height - edComment.Height) / 2;
            edComment.Location = new Point(edComment.Left, o);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Each size change places the buttons in the top-right corner again.
            this.ReflowLayout();
        }

        private void OnAddQuickComment(string comment, bool withSnapshot = false)
        {
            // The lookup gives null when no handler is attached, and the event is then skipped.
            var handlers = this.Events[UcQuickComment.EVENT_ADD_COMMENT] as AddQuickCommentEventHandler;
            if (handlers != null)
            {
                handlers.Invoke(this, new AddQuickCommentEventArgs(comment, withSnapshot));
            }
        }

        private void OnCameraDropDownClick()
        {
            var handlers = this.Events[UcQuickComment.EVENT_CAMERA_DD_CLICK] as EventHandler;
            if (handlers != null)
            {
                // Handlers receive the arrow button as sender, not the user control.
                handlers.Invoke(this.btnSnapshotDropDown, EventArgs.Empty);
            }
        }
    }
}
