/*
 * Builds and lays out a WinForms dialog for creating or editing an issue. The constructor first
 * runs the designer setup, then creates extra controls in code, then sets localized captions and
 * hooks the Shown event. The extra controls are the labels dropdown, a clear-deadline button, the
 * approver and notification dropdowns and a column of five snapshot buttons. Caption changes
 * trigger a layout pass that measures the top action row from its text. If the measured text needs
 * more height, the top panel grows and every section below it moves down by the same amount.
 * Sizing that needs the final control states runs again once the dialog is first shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PRIVIVEX;
using static Zoom.IssueAPI;
using System.Drawing;

namespace BCF_Manager
{
    internal partial class DlgIssue : Form
    {
        private CreateSnapshot mCreateSnapshot = null;
        private OkToSetView mOkToSetView = null;
        private SetView mSetView = null;
        private string mPicturePath = "";
        private string sEnumError = "";
        private bool tookSnapshot = false;
        private bool completeViewpointWhenDone = false;
        private bool twoD = false;
        private bool bResolveAndClose = false;
        private LabelItems labelItems = new LabelItems();
        private bool[] currentSelectedNotifications = null;
        private BC_AddOnApprover[] currentSelectedApprovers = null;
        private List<bool> originalSelectedApprovers = null;
        private bool bEditViewpointAllowed = false;
        private BC_Comment pComm = null;
        private string sCurrentDeadline = "";
        private bool bEditComment = false;
        private string sViewpointGuid = "";
        private bool bLabelDeadlineShown = false;
        private int iHideIssueHeight = 0;
        private bool bLoadingIssue = true;
        private bool bViewpointDeleted = false;
        private bool bSnapshotReplaced = false;
        private bool bSnapshotPresent = false;
        private bool bViewpointPresent = false;
        private bool bViewpointChanged = false;
        private bool bSnapshotChanged = false;
        private bool bAddingNewComment = false;
        private string sOrgTitle = "";
        private string sOrgDescription = "";
        private string sOrgCustomField3 = "";
        private string sOrgCustomField4 = "";
        private uint uiOrgVisibility = 0;
        private int iOrgType;
        private string sOrgMilestone = "";
        private int iOrgArea;
        private int iOrgCustomField1;
        private int iOrgCustomField2;
        private uint uiOrgMilestone = 0;
        private uint uiOrgPriority = 0;
        private string sOrgUser = "";
        private uint uiOrgUserIndex = 0;
        private uint uiOrgDeadline = 0;
        private string sOrgDeadline = Globals.NO_DEADLINE;
        private string sOrgComment = "";
        private string sOrgLabels = "";
        private string sOrgNotifiedUsers = "";
        private string sOrgApprovers = "";
        private string sOrgViewpointGuid = "";
        private bool bOrgSnapshotReplaced = false;
        private bool bOrgViewpointDeleted = false;
        private uint newStatus = 0;
        private List<BC_Issue> copyIssuesList = null;
        private Globals.IssueCreationStatus copyToDoStatus;
        private string newApprovalStatus = "";
        private Image currentImage = null;
        private BC_SnapShot currentSnapshot = null;
        private bool deadlineValueChanged = false;
        private IssueLastUsedValues lastUsedValues = null;
        private bool lastUsedValuesApplied = false;
        /// <summary>
        /// These controls are created in code by InitializeCustomControls, not by the designer, so
        /// they are null until that method has run.
        /// </summary>
        private ImagedComboBox cmbLabels;
        private CustomComboBox cmbApprovers;
        private ToolButton btnClearDeadline;
        private CustomComboBox cmbNotification;
        private ToolButton btnTakeSnapshot;
        private ToolButton btnChangeSnapshot;
        private ToolButton btnPasteSnapshot;
        private ToolButton btnEditSnapshot;
        private ToolButton btnDeleteSnapshot;
        private Color borderColor = Color.FromArgb(220, 220, 220); // Light grey border color
        private bool topActionsLayoutInitialized = false;
        private Point baseGrpIssueTopLocation;
        private Point baseGrpCommentSnapshotLocation;
        private Point baseGrpIssueBottomLocation;
        private Point basePbFavoritesLocation;
        private Point baseLblIssueStatusLocation;

        /// <summary>
        /// Returns the size the label's text needs on one unwrapped line. A null label gives
        /// Size.Empty (0 x 0), so callers that add padding get just the padding.
        /// </summary>
        private static Size MeasureSingleLineLabel(Label label)
        {
            if (label == null)
                return Size.Empty;

            // The label's own sizing settings are saved here because measuring needs AutoSize on
            // and no maximum size, and the label must be left as it was afterwards.
            bool previousAutoSize = label.AutoSize;
            Size previousMaximumSize = label.MaximumSize;
            try
            {
                label.AutoSize = true;
                label.MaximumSize = Size.Empty;
                // An int.MaxValue constraint in both directions gives the text unlimited room, so
                // the preferred size reflects a single line rather than a wrapped block.
                return label.GetPreferredSize(new Size(int.MaxValue, int.MaxValue));
            }
            finally
            {
                // Restoring in finally undoes the temporary AutoSize even if measuring throws.
                // Without it, the label would stay auto-sized and could change its width on later
                // text changes.
                label.AutoSize = previousAutoSize;
                label.MaximumSize = previousMaximumSize;
            }
        }

        /// <summary>
        /// Collapses any line breaks into single spaces and trims the ends, and null becomes an
        /// empty string. "\r\n" is replaced first so a Windows line break yields one space, not
        /// two. For example, " Apply\r\nvalues\n" becomes "Apply values".
        /// </summary>
        private static string NormalizeSingleLineLabelText(string text)
        {
            return (text ?? string.Empty)
                .Replace("\r\n", " ")
                .Replace('\n', ' ')
                .Replace('\r', ' ')
                .Trim();
        }

        /// <summary>
        /// Places a mandatory-field star at the right end of a label's visible text, slightly
        /// raised. The star is positioned in the label's container coordinates, so both labels must
        /// share the same parent for it to line up.
        /// </summary>
        private void PositionStarLabel(Label starLabel, Label parentLabel)
        {
            // Point is a struct, so this is a copy, and shifting it below does not move the parent
            // label.
            Point parentLocation = parentLabel.Location;
            int textWidth = TextRenderer.MeasureText(parentLabel.Text, parentLabel.Font).Width;
            // The measured width is capped at the label's width, because wider text is cut off.
            // For example, text measuring 130 px in a 100 px label puts the star at 100 px.
            if (textWidth > parentLabel.Width)
            {
                textWidth = parentLabel.Width;
            }

            int closerMargin = 0;
            if (Globals.bMandatoryStarCloserToLabel)
            {
                // With the option on, the star overlaps the text end by 40 % of its own width. A
                // star 10 px wide moves 4 px left.
                closerMargin = (int)(TextRenderer.MeasureText(starLabel.Text, starLabel.Font).Width * 0.4f);
            }

            // Right-aligned text always ends at the label's right edge, so the full width is used
            // there instead of the text width.
            if (parentLabel.TextAlign == System.Drawing.ContentAlignment.TopRight)
            {
                parentLocation.X += parentLabel.Width - closerMargin;
            }
            else
            {
                parentLocation.X += textWidth - closerMargin;
            }

            parentLocation.Y -= 3;
            starLabel.Location = parentLocation;
        }

        /// <summary>
        /// Sets every caption from the localization table and then re-lays out the top action row,
        /// whose widths depend on the translated text.
        /// </summary>
        public void TranslateCaptions()
        {
            Text = Globals.GUI_JALTATRA_BCF_MANAGER + " - " + Localization.GetText(Globals.GUI_ADD_ISSUE);
            btnHelp.Text = Localization.GetText(Globals.GUI_HELP);
            btnOk.Text = Localization.GetText(Globals.GUI_SAVE);
            btnCancel.Text = Localization.GetText(Globals.GUI_CANCEL);
            lblMandatoryFields.Text = Localization.GetText(Globals.GUI_LBL_INDICATE_REQUIRED);
            customField1Label.Text = Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);
            customField2Label.Text = Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);
            customField3Label.Text = Localization.GetText(Globals.GUI_LBL_CUSTOM_THREE);
            customField4Label.Text = Localization.GetText(Globals.GUI_LBL_CUSTOM_FOUR);

            btnSetApproved.Text = Localization.GetText(Globals.GUI_APPROVE);
            btnSetDisapproved.Text = Localization.GetText(Globals.GUI_REJECT);
            btnSetActive.Text = Localization.GetText(Globals.GUI_REACTIVATE);
            btnSetReopen.Text = Localization.GetText(Globals.GUI_REOPEN);
            btnSetClosed.Text = Localization.GetText(Globals.GUI_CLOSE);
            btnSetResolved.Text = Localization.GetText(Globals.GUI_RESOLVE);
            btnResolveAndClose.Text = Localization.GetText(Globals.GUI_RESOLVE_CLOSE);

            lblTitle.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_TITLE);
            lblType.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_TYPE);
            lblArea.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_AREA);
            lblMilestone.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_MILESTONE);
            lblLabels.Text = Localization.GetText(Globals.ISSUE_LBL_LABELS_TITLE);
            lblPriority.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_PRIORITY);
            lblAssignedTo.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_ASSIGNED);
            lblDeadline.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE);
            lblApprovers.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_APPROVAL);
            lblVisibility.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_VISIBILITY);
            lblDescription.Text = Localization.GetText(Globals.GUI_LBL_ISSUE_DESCRIPTION);
            lblComment.Text = Localization.GetText(Globals.GUI_LBL_COMMENT);
            lblNotification.Text = Localization.GetText(Globals.GUI_LBL_NOTIFIERS);
            lblLinkObjects.Text = Localization.GetText(Globals.GUI_LBL_COMPONENT_CHOOSE);
            chckSaveSelection.Text = Localization.GetText(Globals.GUI_LBL_SAVE_SELECTED);
            chckSaveColored.Text = Localization.GetText(Globals.GUI_LBL_SAVE_COLORED);

            // Clearing first keeps repeated calls from duplicating the three object-linking
            // options. Each ListItem pairs the shown text with its option value.
            cmbLinkObjects.Items.Clear();
            cmbLinkObjects.Items.Add(new ListItem(Localization.GetText(Globals.TEXT_COMPONENT_OPTION_VISIBLE), Globals.COMPONENT_OPTION_VISIBLE));
            cmbLinkObjects.Items.Add(new ListItem(Localization.GetText(Globals.TEXT_COMPONENT_OPTION_SELECTED), Globals.COMPONENT_OPTION_SELECTED));
            cmbLinkObjects.Items.Add(new ListItem(Localization.GetText(Globals.TEXT_COMPONENT_OPTION_NONE), Globals.COMPONENT_OPTION_NONE));

            toolTip.SetToolTip(btnTakeSnapshot, Localization.GetText(Globals.GUI_TLTP_TAKE_SCREENSHOT));
            toolTip.SetToolTip(btnChangeSnapshot, Localization.GetText(Globals.GUI_TLTP_OPEN_IMAGE));
            toolTip.SetToolTip(btnPasteSnapshot, Localization.GetText(Globals.GUI_TLTP_PASTE_IMAGE));
            toolTip.SetToolTip(btnEditSnapshot, Localization.GetText(Globals.GUI_TLTP_EDIT_IMAGE));
            toolTip.SetToolTip(btnDeleteSnapshot, Localization.GetText(Globals.GUI_TLTP_DELETE_VIEWPOINT));

            btnApplyValues.Text = Localization.GetText(Globals.GUI_APPLY_VALUES);
            // Must run after the button text is set, because the Apply button's width is derived
            // from it.
            RearrangeTopActionsControls();
        }

        /// <summary>
        /// Lays out the top row horizontally: lead label, Apply button, then info label. Each label
        /// gets its one-line text width plus 8 px. The button gets its text width plus 20 px, with
        /// at least 92 px. For example, text of 60 px gives 92 px, and text of 100 px gives 120 px.
        /// </summary>
        private void RearrangeTopActionsControls()
        {
            const int labelSpacing = 24;
            // Line breaks are flattened first because the measurement below assumes a single line.
            // A multi-line text would otherwise be measured too narrow and cut off.
            lblTopAction.Text = NormalizeSingleLineLabelText(lblTopAction.Text);
            lblApplyValuesInfo.Text = NormalizeSingleLineLabelText(lblApplyValuesInfo.Text);

            int leadLabelWidth = MeasureSingleLineLabel(lblTopAction).Width + 8;
            int trailingLabelWidth = MeasureSingleLineLabel(lblApplyValuesInfo).Width + 8;

            lblTopAction.Width = leadLabelWidth;
            lblApplyValuesInfo.Width = trailingLabelWidth;

            int buttonTextWidth = TextRenderer.MeasureText(btnApplyValues.Text, btnApplyValues.Font).Width;
            btnApplyValues.Width = Math.Max(92, buttonTextWidth + 20);

            // Heights and vertical positions are settled before the horizontal placement below.
            EnsureTopActionsSectionHeight();
            // The button starts 24 px after the lead label and the info label 6 px after the
            // button, so both follow the lead label's measured width.
            btnApplyValues.Left = lblTopAction.Right + labelSpacing;
            lblApplyValuesInfo.Left = btnApplyValues.Right + 6;
            // Invalidate makes the panel repaint with the new control positions.
            grpTopActions.Invalidate();
        }

        /// <summary>
        /// Makes the top panel tall enough for its tallest item plus 8 px above and below, and
        /// centres the items vertically. For example, with the button at 30 px, the icon at 20 px
        /// and labels at 17 px, the row is 30 px high and needs 46 px. A 40 px panel then grows by
        /// 6 px.
        /// </summary>
        private void EnsureTopActionsSectionHeight()
        {
            int topMargin = 8;
            int bottomMargin = 8;
            int labelHeight = MeasureSingleLineLabel(lblTopAction).Height;
            int trailingLabelHeight = MeasureSingleLineLabel(lblApplyValuesInfo).Height;
            int actionRowHeight = Math.Max(
                Math.Max(btnApplyValues.Height, pbTopActionIcon.Height),
                Math.Max(labelHeight, trailingLabelHeight));
            int requiredSectionHeight = topMargin + actionRowHeight + bottomMargin;
            int deltaTop = requiredSectionHeight - grpTopActions.Height;

            // The panel only ever grows. Once it has grown, later calls compute a delta of zero,
            // so the sections below are not shifted twice.
            if (deltaTop > 0)
            {
                grpTopActions.Height += deltaTop;
                // Each section below the top panel is pushed down by the same delta, and the
                // client area grows by it, so nothing is hidden at the bottom.
                grpIssueTop.Top += deltaTop;
                grpIssueBottom.Top += deltaTop;
                grpCommentSnapshot.Top += deltaTop;
                pbFavorites.Top += deltaTop;
                lblIssueStatus.Top += deltaTop;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + deltaTop);
            }

            // Centring within the row: a 30 px button in a 30 px row gets top 8, and a 20 px icon
            // gets 8 + 5 = 13.
            int buttonTop = topMargin + ((actionRowHeight - btnApplyValues.Height) / 2);
            btnApplyValues.Top = buttonTop;
            pbTopActionIcon.Top = topMargin + ((actionRowHeight - pbTopActionIcon.Height) / 2);
            // Both labels are given the full row height, so their own text alignment decides where
            // the text sits in the row.
            lblTopAction.Top = topMargin;
            lblTopAction.Height = actionRowHeight;
            lblApplyValuesInfo.Top = topMargin;
            lblApplyValuesInfo.Height = actionRowHeight;
        }

        /// <summary>
        /// Gives the comment box at least eight text lines plus 14 px, then grows the comment and
        /// snapshot section to fit its lowest visible child. "Ag" has both a tall letter and a
        /// descender, so its height is a full line. A 15 px line gives a minimum of 134 px.
        /// </summary>
        private void EnsureCommentSectionHeight()
        {
            int lineHeight = TextRenderer.MeasureText("Ag", txtComment.Font).Height;
            int minCommentHeight = (8 * lineHeight) + 14;
            if (txtComment.Height < minCommentHeight)
            {
                txtComment.Height = minCommentHeight;
            }

            int deltaBottom = 0;
            int childrenBottom = 0;
            // Hidden children are skipped, so controls that are turned off do not reserve space.
            foreach (System.Windows.Forms.Control child in grpCommentSnapshot.Controls)
            {
                if (child.Visible)
                {
                    childrenBottom = Math.Max(childrenBottom, child.Bottom);
                }
            }
            // The section must reach 8 px past the lowest visible child. For example, with
            // children ending at 300 px and the section 290 px high, it grows by 18 px, and the
            // client area grows with it. The section never shrinks.
            deltaBottom = childrenBottom + 8 - grpCommentSnapshot.Height;

            if (deltaBottom > 0)
            {
                grpCommentSnapshot.Height += deltaBottom;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + deltaBottom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // The current image is disposed only on an explicit Dispose, together with the
                // designer components. The null-conditional call covers the case where no image
                // was set.
                currentImage?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED. Windows then paints the form and all of its
                // child controls together in one buffered pass. It takes effect when the window
                // handle is created.
                cp.ExStyle |= 0x02000000; // Enable double buffering to reduce flicker
                return cp;
            }
        }

        /// <summary>
        /// Designer-created controls. The components container is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel grpTopActions;
        private Button btnApplyValues;
        private Label lblApplyValuesInfo;
        private PictureBox pbTopActionIcon;
        private Label lblTopAction;
        private PictureBox pictPreview;
        private Label lblTitle;
        private TextBox txtSubjectTopic;
        private TextBox txtComment;
        private Button btnOk;
        private Button btnCancel;
        private ComboBox cmbType;
        private Panel grpIssueTop;
        private Label lblType;
        private ComboBox cmbAssignedTo;
        private Label lblAssignedTo;
        private ComboBox cmbLinkObjects;
        private Label lblLinkObjects;
        private Label lblLabels;
        private Label lblMilestone;
        private ComboBox cmbMilestone;
        private ComboBox cmbArea;
        private Label lblArea;
        private Label lblPriority;
        private ComboBox cmbPriority;
        private Label lblIssueStatus;
        private TextBox txtDescription;
        private Label lblDescription;
        private Panel grpCommentSnapshot;
        private CheckBox chckSaveSelection;
        private ComboBox cmbVisibility;
        private Label lblVisibility;
        private Button btnResolveAndClose;
        private DateTimePicker dtpDeadline;
        private Label lblDeadline;
        private Button btnSetResolved;
        private Button btnSetActive;
        private Button btnSetClosed;
        private Button btnSetReopen;
        private Label lblDeadlineValue;
        private TextBox txtNotification;
        private Label lblApprovers;
        private TextBox txtApprovers;
        private Button btnSetApproved;
        private Button btnSetDisapproved;
        private Label lblNotification;
        private CheckBox chckSaveColored;
        private Label lblComment;
        private Button btnHelp;
        private ToolTip toolTip;
        private PictureBox pbFavorites;
        private Label customField1Label;
        private Label customField2Label;
        private ComboBox customField1ComboBox;
        private Label customField3Label;
        private ComboBox customField2ComboBox;
        private TextBox customField4TextBox;
        private Label customField4Label;
        private TextBox customField3TextBox;
        private Label lblTitleStar;
        private Label customField4Star;
        private Label customField3Star;
        private Label customField2Star;
        private Label customField1Star;
        private Label lblDeadlineStar;
        private Label lblAssignedToStar;
        private Label lblPriorityStar;
        private Label lblLabelsStar;
        private Label lblMilestoneStar;
        private Label lblAreaStar;
        private Label lblTypeStar;
        private Label lblMandatoryFields;
        private Label lblMandatoryFieldsStar;
        private RichTextBox richTextLabels;
        private Panel pnlLabels;
        private Panel grpIssueBottom;

        public DlgIssue()
        {
            // The designer controls must exist first, because InitializeCustomControls positions
            // its controls relative to them.
            InitializeComponent();

            // Through the as cast, the icon is null if the resource is missing or is not a Bitmap,
            // and the picture box then shows nothing.
            this.pbTopActionIcon.Image = BcfManagerResources.Resources.ResourceManager.GetObject("NewIssue_Update_20") as Bitmap;

            InitializeCustomControls();
            // Must follow InitializeCustomControls, because it sets tooltips on the snapshot
            // buttons created there.
            TranslateCaptions();
            // Shown fires once after the first display, when final control sizes are known, so the
            // remaining layout is deferred to it.
            this.Shown += new EventHandler(DlgIssue_Shown);
            // Each code-created button is paired with an icon resource name. The buttons must
            // already exist, which is why this comes after InitializeCustomControls.
            IconHelper.SetupDpiIcons(new IconButton[]{
                new IconButton(btnClearDeadline, "Icon_Delete"),
                new IconButton(btnEditSnapshot, "Icon_Edit"),
                new IconButton(btnChangeSnapshot, "Icon_OpenImage"),
                new IconButton(btnPasteSnapshot, "Icon_Paste"),
                new IconButton(btnTakeSnapshot, "Icon_Camera"),
                new IconButton(btnDeleteSnapshot, "Icon_Delete")
            });
            this.Icon = BcfManagerResources.Resources.Icon;
        }

        private void InitializeCustomControls()
        {
            // Base pixel sizes below are multiplied by this scale. At 1.5, a 26 px button becomes
            // 39 px and an 18 x 19 dropdown becomes 27 x 28.
            float scale = IconHelper.GetResizeScale();
            // Initialize Labels ComboBox
            cmbLabels = new ImagedComboBox();
            cmbLabels.DrawMode = DrawMode.OwnerDrawVariable;
            cmbLabels.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLabels.FormattingEnabled = true;
            cmbLabels.ItemHeight = 13;
            // The dropdown sits immediately right of the labels panel, overlapping it by 1 px
            // (Width - 1) so their borders meet.
            cmbLabels.Location = new System.Drawing.Point(this.pnlLabels.Location.X + this.pnlLabels.Width - 1, this.pnlLabels.Location.Y);
            cmbLabels.MaxDropDownItems = 15;
            cmbLabels.Name = "cmbLabels";
            cmbLabels.Size = new System.Drawing.Size((int)(18*scale), (int)(19*scale));
            cmbLabels.TabIndex = 2;
            cmbLabels.TabStop = true;
            cmbLabels.SelectedIndexChanged += new EventHandler(cmbLabels_SelectedIndexChanged);
            cmbLabels.KeyUp += new KeyEventHandler(cmbLabels_KeyUp);
            cmbLabels.MouseDown += new MouseEventHandler(cmbLabels_MouseDown);
            cmbLabels.CreateControlsInstancePublic();

            int buttonSize = (int)(26*scale);
            // This offset centres the button on the date picker. A 26 px button beside a 22 px
            // picker gives an offset of 2, so the button starts 2 px above the picker. A picker
            // taller than the button gives a negative offset and moves the button down.
            int buttonTopOffset = (buttonSize - dtpDeadline.Height) / 2;
            btnClearDeadline = new ToolButton();
            btnClearDeadline.AccessibleName = "btnClearDeadline";
            btnClearDeadline.FlatStyle = FlatStyle.Flat;
            btnClearDeadline.Image = BcfManagerResources.Resources.Icon_Delete_16;
            btnClearDeadline.Location = new Point(this.dtpDeadline.Location.X + this.dtpDeadline.Width + 4, this.dtpDeadline.Location.Y - buttonTopOffset);
            btnClearDeadline.Margin = new Padding(5, 5, 0, 5);
            btnClearDeadline.Name = "btnClearDeadline";
            btnClearDeadline.Size = new Size(buttonSize, buttonSize);
            btnClearDeadline.TabIndex = 8;
            btnClearDeadline.UseVisualStyleBackColor = true;
            btnClearDeadline.Click += new EventHandler(btnClearDeadline_Click);

            // Add to form
            grpIssueTop.Controls.Add(cmbLabels);
            grpIssueTop.Controls.Add(btnClearDeadline);

            // Initialize CustomComboBox for Approvers
            cmbApprovers = new CustomComboBox();
            cmbApprovers.AccessibleName = "cmbApprovers";
            cmbApprovers.BorderColor = System.Drawing.Color.FromArgb(122, 122, 122);
            cmbApprovers.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbApprovers.DropDownWidth = 50;
            // Like the labels dropdown, this one overlaps the right edge of its text box by 1 px.
            // Its coordinates are copied from txtApprovers, so they only line up while both sit in
            // the same container.
            cmbApprovers.Location = new System.Drawing.Point(this.txtApprovers.Location.X + this.txtApprovers.Width - 1, this.txtApprovers.Location.Y);
            cmbApprovers.FocusColor = Color.FromArgb(0, 120, 215);
            cmbApprovers.FormattingEnabled = true;
            cmbApprovers.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            cmbApprovers.Margin = new Padding(5, 5, 0, 5);
            cmbApprovers.Name = "cmbApprovers";
            cmbApprovers.Size = new System.Drawing.Size((int)(18 * scale), (int)(21 * scale));
            cmbApprovers.TabIndex = 15;
            cmbApprovers.TabStop = true;
            cmbApprovers.SelectedIndexChanged += new EventHandler(cmbApprovers_SelectedIndexChanged);

            // Add to form
            grpIssueBottom.Controls.Add(cmbApprovers);

            // Initialize CustomComboBox for Notifications
            cmbNotification = new CustomComboBox();
            cmbNotification.AccessibleName = "cmbNotification";
            cmbNotification.BorderColor = System.Drawing.Color.FromArgb(122, 122, 122);
            cmbNotification.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbNotification.DropDownWidth = 80;
            cmbNotification.FocusColor = Color.FromArgb(0, 120, 215);
            cmbNotification.FormattingEnabled = true;
            cmbNotification.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            // Coordinates are copied from txtNotification, but the dropdown is added to
            // grpCommentSnapshot below. The two line up only while txtNotification is in that
            // section too.
            cmbNotification.Location = new System.Drawing.Point(this.txtNotification.Location.X + this.txtNotification.Width - 1, this.txtNotification.Location.Y);
            cmbNotification.Margin = new Padding(5);
            cmbNotification.Name = "cmbNotification";
            cmbNotification.Size = new System.Drawing.Size((int)(18 * scale), (int)(21 * scale));
            cmbNotification.TabIndex = 17;
            cmbNotification.SelectedIndexChanged += new EventHandler(cmbNotification_SelectedIndexChanged);

            // Initialize All Snapshot Buttons
            int buttonx = this.pictPreview.Location.X + this.pictPreview.Width + 5;

            // Center offset relative to the unscaled button size
            int centerOffset = (buttonSize - 26) / 2;

            // Initialize all 5 buttons with centered position
            btnTakeSnapshot = new ToolButton();
            btnTakeSnapshot.AccessibleName = "btnTakeSnapshot";
            // Anchored to the top and right, so the buttons keep their distance from the section's
            // right edge when it resizes.
            btnTakeSnapshot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnTakeSnapshot.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnTakeSnapshot.FlatStyle = FlatStyle.Flat;
            btnTakeSnapshot.Image = BcfManagerResources.Resources.Icon_Camera_16;
            btnTakeSnapshot.Location = new Point(buttonx, 19 + centerOffset);
            btnTakeSnapshot.Name = "btnTakeSnapshot";
            btnTakeSnapshot.Size = new Size(buttonSize, buttonSize);
            btnTakeSnapshot.TabIndex = 18;
            btnTakeSnapshot.UseVisualStyleBackColor = true;
            btnTakeSnapshot.Click += new EventHandler(btnTakeSnapshot_Click);

            btnChangeSnapshot = new ToolButton();
            btnChangeSnapshot.AccessibleName = "btnChangeSnapshot";
            btnChangeSnapshot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnChangeSnapshot.FlatStyle = FlatStyle.Flat;
            btnChangeSnapshot.Image = BcfManagerResources.Resources.Icon_OpenImage_16;
            // Buttons are stacked with a 1 px gap. At scale 1 their tops are 19, 46, 73, 100 and
            // 127.
            btnChangeSnapshot.Location = new Point(buttonx, this.btnTakeSnapshot.Location.Y + buttonSize + 1);
            btnChangeSnapshot.Name = "btnChangeSnapshot";
            btnChangeSnapshot.Size = new Size(buttonSize, buttonSize);
            btnChangeSnapshot.TabIndex = 19;
            btnChangeSnapshot.UseVisualStyleBackColor = true;
            btnChangeSnapshot.Click += new EventHandler(btnChangeSnapshot_Click);

            btnPasteSnapshot = new ToolButton();
            btnPasteSnapshot.AccessibleName = "btnPasteSnapshot";
            btnPasteSnapshot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnPasteSnapshot.FlatStyle = FlatStyle.Flat;
            btnPasteSnapshot.Image = BcfManagerResources.Resources.Icon_Paste_16;
            btnPasteSnapshot.Location = new Point(buttonx, this.btnChangeSnapshot.Location.Y + buttonSize + 1);
            btnPasteSnapshot.Name = "btnPasteSnapshot";
            btnPasteSnapshot.Size = new Size(buttonSize, buttonSize);
            btnPasteSnapshot.TabIndex = 20;
            btnPasteSnapshot.UseVisualStyleBackColor = true;
            btnPasteSnapshot.Click += new EventHandler(btnPasteSnapshot_Click);

            btnEditSnapshot = new ToolButton();
            btnEditSnapshot.AccessibleName = "btnEditSnapshot";
            btnEditSnapshot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnEditSnapshot.FlatStyle = FlatStyle.Flat;
            btnEditSnapshot.Image = BcfManagerResources.Resources.Icon_Edit_16;
            btnEditSnapshot.Location = new Point(buttonx, this.btnPasteSnapshot.Location.Y + buttonSize + 1);
            btnEditSnapshot.Name = "btnEditSnapshot";
            btnEditSnapshot.Size = new Size(buttonSize, buttonSize);
            btnEditSnapshot.TabIndex = 21;
            btnEditSnapshot.UseVisualStyleBackColor = true;
            btnEditSnapshot.Click += new EventHandler(btnEditSnapshot_Click);

            btnDeleteSnapshot = new ToolButton();
            btnDeleteSnapshot.AccessibleName = "btnDeleteSnapshot";
            btnDeleteSnapshot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDeleteSnapshot.FlatStyle = FlatStyle.Flat;
            btnDeleteSnapshot.Image = BcfManagerResources.Resources.Icon_Delete_16;
            btnDeleteSnapshot.Location = new Point(buttonx, this.btnEditSnapshot.Location.Y + buttonSize + 1);
            btnDeleteSnapshot.Name = "btnDeleteSnapshot";
            btnDeleteSnapshot.Size = new Size(buttonSize, buttonSize);
            btnDeleteSnapshot.TabIndex = 22;
            btnDeleteSnapshot.UseVisualStyleBackColor = true;
            btnDeleteSnapshot.Click += new EventHandler(btnDeleteSnapshot_Click);

            // Add all controls to the form
            grpCommentSnapshot.Controls.Add(cmbNotification);
            grpCommentSnapshot.Controls.Add(btnDeleteSnapshot);
            grpCommentSnapshot.Controls.Add(btnTakeSnapshot);
            grpCommentSnapshot.Controls.Add(btnEditSnapshot);
            grpCommentSnapshot.Controls.Add(btnChangeSnapshot);
            grpCommentSnapshot.Controls.Add(btnPasteSnapshot);
        }

        /// <summary>
        /// Executed after first display of DlgIssue is complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgIssue_Shown(object sender, EventArgs e)
        {
            // Ensure proper sizing after form is fully loaded
            RearrangeDialog();

            // Grey out labels after controls are resized
            GreyOutLabelsForDisabledControls();

            // Update OK button state to reflect final control states
            EnableDisableOKButton();

            // Show error message if enumerations were missing
            if (!string.IsNullOrEmpty(sEnumError))
            {
                MessageBox.Show(sEnumError, Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            txtSubjectTopic.Focus();
            // Subscribing only here means deadline text changes made while the issue is loaded,
            // before the first display, do not reach the handler.
            lblDeadlineValue.TextChanged += new EventHandler(lblDeadlineValue_TextChanged);

            // The rich text box is kept 4 px narrower and 5 px shorter than its panel so it fits
            // inside the panel's edges.
            richTextLabels.Size = new System.Drawing.Size(this.pnlLabels.Size.Width - 4, this.pnlLabels.Height - 5);
            // The labels dropdown uses the same item height as the type dropdown, so their rows
            // match.
            this.cmbLabels.SetItemheight(this.cmbType.ItemHeight);
            UpdateLabelsDropdown();
        }
    }
}
