/*
 * Shows one comment's text in a multi-line box beside a snapshot preview and turns key and focus
 * input into save and abort events. Setting Comment derives the parent issue and whether the
 * active user wrote the comment, then UpdateData loads the text and the viewpoint snapshot and
 * sets the box read-only or editable. Keeping the stored comment current is left to subscribers,
 * which read CommentEditText because the events carry no text. The text box's Modified flag marks
 * unsaved edits, so each code path that assigns Text must clear it afterwards. An image supplied
 * through TakeSnapshotClick is kept here until the next UpdateData disposes it.
 */
using BcfManagerResources = BCF_Manager.BcfManagerResources;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// Comment text box with a snapshot preview. Enter saves, Escape restores the stored text, and
    /// only the comment's author may edit it.
    /// </summary>
    public class UcEditComment : UserControl
    {
        #region Events
        public event EditCommentShowLargeSnapshotEventHandler ShowLargeSnapshotClick
        {
            add { Events.AddHandler(EVENT_SHOW_LARGE_SNAPSHOT, value); }
            remove { Events.RemoveHandler(EVENT_SHOW_LARGE_SNAPSHOT, value); }
        }

        public event EventHandler ShowViewpointInfoClick
        {
            add { Events.AddHandler(EVENT_SHOW_VIEWPOINT_INFO, value); }
            remove { Events.RemoveHandler(EVENT_SHOW_VIEWPOINT_INFO, value); }
        }

        /// <summary>
        /// A handler supplies an image by setting SnapshotImage and IsHandled on the event args,
        /// which hands ownership of that image to this control.
        /// </summary>
        public event EditCommentTakeSnapshotEventHandler TakeSnapshotClick
        {
            add { Events.AddHandler(EVENT_TAKE_SNAPSHOT, value); }
            remove { Events.RemoveHandler(EVENT_TAKE_SNAPSHOT, value); }
        }

        /// <summary>
        /// Raised on a bare Return, and on focus loss while the text is modified. Subscribers read
        /// CommentEditText.
        /// </summary>
        public event EventHandler SaveCommentTextChanges
        {
            add { Events.AddHandler(EVENT_COMMIT_COMMENT_TEXT_CHANGES, value); }
            remove { Events.RemoveHandler(EVENT_COMMIT_COMMENT_TEXT_CHANGES, value); }
        }

        /// <summary>
        /// Raised on every bare Escape, whether or not the text was changed.
        /// </summary>
        public event EventHandler AbortCommentTextEdit
        {
            add { Events.AddHandler(EVENT_ABORT_COMMENT_TEXT_EDIT, value); }
            remove { Events.RemoveHandler(EVENT_ABORT_COMMENT_TEXT_EDIT, value); }
        }

        /// <summary>
        /// The keys are static, so all instances share them, while each instance's Events list
        /// holds its own handlers.
        /// </summary>
        private static readonly object EVENT_SHOW_LARGE_SNAPSHOT = new object();
        private static readonly object EVENT_SHOW_VIEWPOINT_INFO = new object();
        private static readonly object EVENT_TAKE_SNAPSHOT = new object();
        private static readonly object EVENT_COMMIT_COMMENT_TEXT_CHANGES = new object();
        private static readonly object EVENT_ABORT_COMMENT_TEXT_EDIT = new object();
        #endregion
        #region Member Variables
        /// <summary>
        /// Set from the designer width of 176 in Initialize. ReflowLayout copies it to the snapshot
        /// box.
        /// </summary>
        private int mSnapshotImageWidth;
        private int mSnapshotImageRight;
        private BC_Comment mComment;
        private BC_Issue mParentIssue;
        /// <summary>
        /// Computed only in the Comment setter. A later change of active user takes effect only
        /// when Comment is set again.
        /// </summary>
        private bool mIsCommentCreatedByCurrentUser;
        private Image mNewSnapshotImage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCommentLabel;
        private System.Windows.Forms.ToolTip toolTipMgr;
        private System.Windows.Forms.TextBox edCommentText;
        private UcPictureBoxWithTools pictSnapshot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// True from the field initializer until the constructor ends. A resize during
        /// InitializeComponent would otherwise make ReflowLayout set the snapshot width to the
        /// still-zero field.
        /// </summary>
        private bool mIsInitializing = true;
        #endregion

        #region Properties
        public int SnapshotImageWidth
        {
            get { return mSnapshotImageWidth; }
            set
            {
                // Zero and negative widths are ignored. An unchanged width skips the reflow.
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
                // Zero is accepted here, unlike the width.
                if ((value >= 0) && (value != mSnapshotImageRight))
                {
                    mSnapshotImageRight = value;
                    ReflowLayout();
                }
            }
        }

        internal BC_Comment Comment
        {
            get { return mComment; }
            set
            {
                mComment = value;
                // The parent issue is derived from the comment. UpdateData shows the text only
                // when both exist.
                mParentIssue = value != null ? value.GetIssue() : null;
                // A null comment or a missing creator leaves the comment read-only.
                mIsCommentCreatedByCurrentUser = false;
                if (mComment != null)
                {
                    BC_User creator = mComment.GetCreator();
                    if (creator != null)
                    {
                        // Authorship is decided by comparing the creator's email with the active
                        // user value.
                        mIsCommentCreatedByCurrentUser = (creator.GetEmail() == Globals.mDataModel.GetActiveUser());
                    }
                }
                // Runs on every assignment, even of the same comment, so unsaved edits are
                // replaced and any adopted snapshot is disposed.
                UpdateData();
            }
        }
        #region CommentEditText

        public string CommentEditText { get => edCommentText.Text; }

        #endregion CommentEditText
        #endregion

        #region Constructors
        public UcEditComment()
        {
            mIsInitializing = true;

            InitializeComponent();
            Initialize();

            // No reflow runs here, so the captured width is applied only at the next resize or
            // width change.
            mIsInitializing = false;
        }
        #endregion

        #region UcEditComment methods
        private void Initialize()
        {
            mSnapshotImageWidth = pictSnapshot.Width;
            // With the designer layout the box sits at 388 with width 176 in a 564-wide client, so
            // the gap is 564 - (388 + 176) = 0.
            mSnapshotImageRight = ClientSize.Width - pictSnapshot.Right;

            Localize();
            // Runs with no comment set, so the control starts empty, shows the placeholder and is
            // read-only.
            UpdateData();
        }

        public void Localize()
        {
            // Replaces the designer text "Comment". Only the label is localized.
            lblCommentLabel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_COMMENT);
        }
        #endregion

        #region Event Handling
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            ReflowLayout();

        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // Draws the frame that the borderless text box lacks. With the designer box at (4, 23)
            // and size 380x78, the rectangle starts at (2, 21) with size 384x81.
            e.Graphics.DrawRectangle(SystemPens.ControlLight, edCommentText.Left - 2, edCommentText.Top - 2, edCommentText.Width + 4, edCommentText.Height + 3);
        }

        private void pictSnapshot_DoubleClick(object sender, EventArgs e)
        {
            // Forwards to this control's own DoubleClick, so subscribers of the control also get
            // double-clicks made on the snapshot.
            OnDoubleClick(e);
        }

        private void edCommentText_TextChanged(object sender, EventArgs e)
        {
            // This also fires when Text is set in code, so every place that assigns Text must
            // clear Modified afterwards.
            edCommentText.Modified = true;
        }

        private void edCommentText_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown is needed because SuppressKeyPress only stops the character from reaching
            // the box when it is set here.
            HandleKey(sender, e);
        }

        private void edCommentText_KeyUp(object sender, KeyEventArgs e)
        {
            // Return/Ctrl/Alt/Shift is handled on keyDown.
        }


        private void HandleKey(object sender, KeyEventArgs e)
        {

            // Only a bare Escape is handled.
            if ((e.KeyCode == Keys.Escape) && !e.Control && !e.Alt && !e.Shift)
            {
                // Restore the original text if we have changed it.
                if (edCommentText.Modified)
                {
                    // A null comment restores to empty text.
                    string comentText = mComment != null ? mComment.GetText() : string.Empty;
                    edCommentText.Text = comentText;
                    edCommentText.Modified = false;
                    // Places the caret at the end of the restored text.
                    edCommentText.Select(edCommentText.Text.Length, 0);
                }

                // Handled is set even when nothing was restored, and the abort event is still
                // raised.
                e.Handled = true;
                // do do a callback, this allows the parent to skip the call to UpdateData and
                // change display from an editable user input textbox to a readonly label.
                OnAbortCommandTextEdit();
            }


            // Only a bare Return is handled. Shift+Return falls through to the box, which accepts
            // returns, and inserts a newline.
            if ((e.KeyCode == Keys.Return) && !e.Control && !e.Alt && !e.Shift)
            {
                // Save the modified text
                OnSaveCommentTextChanges();
                // Cleared so that the LostFocus that usually follows does not raise the save event
                // a second time.
                edCommentText.Modified = false;
                // Keeps the Return out of the text, because AcceptsReturn would otherwise insert a
                // newline.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void edCommentText_LostFocus(object sender, EventArgs e)
        {
            // Commit user changes to our issue.
            if (edCommentText.Modified == false)
            {
                return;
            }

            OnSaveCommentTextChanges();
            // Cleared so that a second focus loss without new edits does not save again.
            edCommentText.Modified = false;
        }

        private void OnShowLargeSnapshot(Image image)
        {
            // No event is raised without an image.
            if (image == null)
            {
                return;
            }

            // The cast yields null when no handler is attached, and then no event is raised.
            EditCommentShowLargeSnapshotEventHandler eh = Events[EVENT_SHOW_LARGE_SNAPSHOT] as EditCommentShowLargeSnapshotEventHandler;
            if (eh != null)
            {
                eh(this, new EditCommentShowLargeSnapshotEventArgs(image));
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


        private void OnTakeSnapshot()
        {
            EditCommentTakeSnapshotEventHandler eh = Events[EVENT_TAKE_SNAPSHOT] as EditCommentTakeSnapshotEventHandler;
            if (eh != null)
            {
                // Fresh args for each raise, so a previous handler's image and flag are never
                // reused.
                EditCommentTakeSnapshotEventArgs e = new EditCommentTakeSnapshotEventArgs();
                eh(this, e);
                // The image is adopted only when a handler marks the event handled. This control
                // then owns it, and the next UpdateData disposes it.
                if (e.IsHandled)
                {
                    mNewSnapshotImage = e.SnapshotImage;
                    pictSnapshot.Image = mNewSnapshotImage;
                }
            }
        }

        private void OnSaveCommentTextChanges()
        {
            EventHandler eh = Events[EVENT_COMMIT_COMMENT_TEXT_CHANGES] as EventHandler;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private void OnAbortCommandTextEdit()
        {
            EventHandler eh = Events[EVENT_ABORT_COMMENT_TEXT_EDIT] as EventHandler;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }
        #endregion
        #region Layout Methods
        /// <summary>
        /// Called from OnResize and from both snapshot property setters.
        /// </summary>
        protected void ReflowLayout()
        {
            if (mIsInitializing)
            {
                return;
            }

            // Only the width is set. The table's auto-sized column follows it.
            pictSnapshot.Width = mSnapshotImageWidth;
        }
        #endregion
        #region Private Helper Methods
        private void UpdateData()
        {
            string commentText = string.Empty;
            // The placeholder stays unless the comment, parent issue, viewpoint and snapshot all
            // exist and the image loads.
            Image snapshot = BcfManagerResources.Resources.Image_CommentTileEmpty;
            if (mComment != null && mParentIssue != null)
            {
                // The text is shown whenever the comment and its parent issue exist, even when
                // there is no viewpoint or snapshot.
                commentText = mComment.GetText();
                if (mComment.HasViewPoint())
                {
                    BC_ViewPoint viewPoint = mComment.GetViewPoint();
                    if (viewPoint != null && viewPoint.HasSnapShot())
                    {
                        BC_SnapShot snapShot = viewPoint.GetSnapShot();
                        if (snapShot != null)
                        {
                            // A failure while reading or decoding keeps the placeholder while the
                            // text is still shown.
                            try
                            {
                                // The full image is always loaded here, even when a thumbnail
                                // exists.
                                uint size = snapShot.GetImageSize();
                                // The buffer is sized to the length the snapshot reports before it
                                // is filled.
                                byte[] imageData = new byte[size];
                                snapShot.GetImage(imageData, size);
                                snapshot = Globals.ByteArrayToImage(imageData);
                            }
                            catch (Exception)
                            {
                                // ignore
                            }
                        }
                    }
                }
            }

            // Short-circuit: Comment is only dereferenced after the author check passes, and that
            // check can only pass for a non-null comment.
            bool isEditable = mIsCommentCreatedByCurrentUser && Comment.IsOperationAllowed(BC_Operation.operationCommentActionEdit);

            // This raises TextChanged, which sets Modified to true.
            edCommentText.Text = commentText;
            // Must follow the Text assignment, because TextChanged sets Modified back to true.
            edCommentText.Modified = false;
            pictSnapshot.Image = snapshot;
            // Read-only unless the active user is the author and the comment allows the edit
            // operation.
            edCommentText.ReadOnly = !isEditable;

            // Disposed only after pictSnapshot has been given another image, so the box never
            // paints a disposed one.
            if (mNewSnapshotImage != null)
            {
                mNewSnapshotImage.Dispose();
                mNewSnapshotImage = null;
            }
        }
        #endregion

        /// <summary>
        /// components holds the tooltip. Child controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two columns: column 0 takes the remaining width for the label and the text, and the
        /// auto-sized column 1 holds the snapshot across both rows. With a 564-wide table and a
        /// 176-wide snapshot, column 0 gets 388. Row 0 fits the label and row 1 fills the rest for
        /// the text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCommentLabel = new System.Windows.Forms.Label();
            this.toolTipMgr = new System.Windows.Forms.ToolTip(this.components);
            this.edCommentText = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictSnapshot = new UcPictureBoxWithTools();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCommentLabel
            // 
            this.lblCommentLabel.AutoSize = true;
            this.lblCommentLabel.Location = new System.Drawing.Point(5, 0);
            this.lblCommentLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCommentLabel.Name = "lblCommentLabel";
            this.lblCommentLabel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 4);
            this.lblCommentLabel.Size = new System.Drawing.Size(51, 19);
            this.lblCommentLabel.TabIndex = 0;
            this.lblCommentLabel.Text = "Comment";
            // 
            // edCommentText
            // 
            this.edCommentText.AcceptsReturn = true;
            this.edCommentText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edCommentText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edCommentText.Location = new System.Drawing.Point(4, 23);
            this.edCommentText.Margin = new System.Windows.Forms.Padding(4);
            this.edCommentText.Multiline = true;
            this.edCommentText.Name = "edCommentText";
            this.edCommentText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edCommentText.Size = new System.Drawing.Size(380, 78);
            this.edCommentText.TabIndex = 4;
            this.edCommentText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edCommentText_KeyDown);
            this.edCommentText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edCommentText_KeyUp);
            this.edCommentText.LostFocus += new System.EventHandler(this.edCommentText_LostFocus);
            this.edCommentText.TextChanged += new System.EventHandler(this.edCommentText_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblCommentLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictSnapshot, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.edCommentText, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(564, 105);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // pictSnapshot
            // 
            this.pictSnapshot.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictSnapshot.BackColor = System.Drawing.Color.White;
            this.pictSnapshot.Image = null;
            this.pictSnapshot.Location = new System.Drawing.Point(388, 0);
            this.pictSnapshot.Margin = new System.Windows.Forms.Padding(0);
            this.pictSnapshot.Name = "pictSnapshot";
            this.pictSnapshot.Padding = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.SetRowSpan(this.pictSnapshot, 2);
            this.pictSnapshot.Size = new System.Drawing.Size(176, 105);
            this.pictSnapshot.SizeMode = UcPictureBoxWithTools.ImageSizeMode.Zoom;
            this.pictSnapshot.TabIndex = 5;
            this.pictSnapshot.Text = "pictSnapshot";
            this.pictSnapshot.Tooltip = null;
            this.pictSnapshot.DoubleClick += new System.EventHandler(this.pictSnapshot_DoubleClick);
            // 
            // UcEditComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UcEditComment";
            this.Size = new System.Drawing.Size(564, 105);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
