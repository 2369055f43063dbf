/*
 * Collects shared issue fields in a dialog and turns the clashes and clash groups selected in the
 * host application into BCF issues, either one per group and per single clash or one for the whole
 * selection. The constructor builds controls and captions, then Initialize fills the combos from
 * the active project, sets defaults, clears mandatory fields and snapshots the state. Change
 * handlers keep sCurrentDeadline, the label flags and the OK button in step. OK saves the camera,
 * creates each issue through CreateIssue and its Save steps, adds a commented viewpoint, restores
 * the camera and stores the values for the next run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Zoom;
using Zoom.Issues;

namespace BCF_Manager
{
    /// <summary>
    /// One instance serves one batch. The caller passes two callbacks and an optional last used
    /// values object, and the form calls back once per created issue and once after the whole
    /// batch.
    /// </summary>
    public class ClashImport : System.Windows.Forms.Form
    {

        #region Private Fields

        /// <summary>
        /// Measures the text as one unwrapped line at any width. AutoSize and MaximumSize are
        /// restored in finally even if measuring throws.
        /// </summary>
        private static Size MeasureSingleLineLabel(Label label)
        {
            // A null label measures as empty, so RearrangeTopActionsControls would give it a width
            // of 0 + 8 = 8 px.
            if (label == null)
            {
                return Size.Empty;
            }

            var oldAutoSize = label.AutoSize;
            var oldMaximumSize = label.MaximumSize;

            try
            {
                // AutoSize with no maximum, asked for its preferred size inside an int.MaxValue
                // box, reports the width of the whole text on one line however long it is, which
                // is what the width arithmetic in RearrangeTopActionsControls expects.
                label.AutoSize = true;
                label.MaximumSize = Size.Empty;
                return label.GetPreferredSize(new Size(int.MaxValue, int.MaxValue));
            }
            finally
            {
                label.AutoSize = oldAutoSize;
                label.MaximumSize = oldMaximumSize;
            }
        }

        /// <summary>
        /// Line breaks become spaces so the measured single-line width matches the drawn text.
        /// </summary>
        private static string NormalizeSingleLineLabelText(string text)
        {
            // CRLF is replaced before the lone characters, so a Windows line break becomes one
            // space, not two: "A\r\nB" becomes "A B". A null text yields an empty string, and Trim
            // drops spaces left by leading or trailing breaks.
            return (text ?? string.Empty)
                .Replace("\r\n", " ")
                .Replace('\n', ' ')
                .Replace('\r', ' ')
                .Trim();
        }

        /// <summary>
        /// The active project at the time Initialize ran. The fill and save methods read it, while
        /// RefreshLabels, GetCurrentMilestoneDeadline and GetResponsibleUserGuidByAreaIndex ask the
        /// data model for the active project again.
        /// </summary>
        private BC_Project _project;
        /// <summary>
        /// One flag per project label index, created by FillLabels. The labels combo toggles
        /// entries, the draw code bolds them, RefreshLabels turns them into text, SaveLabels adds
        /// them to each issue and PopulateLastUsedValues copies them out. It stays null if
        /// Initialize fails before FillLabels.
        /// </summary>
        private bool[] _currentSelectedLabels;
        /// <summary>
        /// Invoked once for every created issue, right after its fields are set and before its
        /// clashes are reported and its viewpoint saved.
        /// </summary>
        private readonly Action<BC_Issue> _addCreatedIssueAction;
        /// <summary>
        /// Invoked once, with the project, after every issue of the batch has been created and
        /// before the camera is restored.
        /// </summary>
        private readonly Action<BC_Project> _selectAddedIssueAction;
        /// <summary>
        /// Picks the "Issue" rather than "Clash" default type in SetDefaultType, and the failures
        /// text rather than the clashes text in the single-issue description.
        /// </summary>
        private readonly bool _isModelSpecificationResult;

        private string _descriptionComponentsNames;
        private string _descriptionStorey;
        private string _descriptionNearestGrid;
        private string _descriptionNearestSpace;

        /// <summary>
        /// The camera fields are written by StoreInitialCameraPosition before any issue is created
        /// and read back by RestoreCameraPosition after the last one.
        /// </summary>
        private double _pX, _pY, _pZ;           // current camera position
        private double _dX, _dY, _dZ;           // current camera viewing direction
        private double _uX, _uY, _uZ;           // current camera up vector
        private double _fieldOfViewAngle;       // current camera field of view angle
        private double _viewToWorldScale;       // Width of camera view frustum in world units for orthographic camera
        /// <summary>
        /// Chooses between the perspective and the orthographic setter when the camera is restored.
        /// </summary>
        private bool _isCameraPerspective;

        /// <summary>
        /// The working deadline: a dd-MM-yyyy string, the NO_DEADLINE marker or an empty string.
        /// CurrentDeadline converts the picker's value itself and uses this field only through
        /// IssueHasNoDeadline, to decide whether there is an own deadline at all.
        /// </summary>
        string sCurrentDeadline = string.Empty;
        /// <summary>
        /// True while the read-only deadline label is shown and the picker is narrowed beside it.
        /// ShowDeadlineLabel reads it so the shift is applied and undone exactly once.
        /// </summary>
        bool bLabelDeadlineShown = false;
        /// <summary>
        /// Gate for TrySaveDeadline. The deadline label's text handler sets it, and so does a user
        /// milestone choice. Nothing here sets it back to false.
        /// </summary>
        bool deadlineValueChanged = false;
        /// <summary>
        /// Written by FillCustomSelectField with a localized message naming the field and its
        /// current option. With two select fields, the second call can overwrite the first.
        /// </summary>
        string sEnumError = string.Empty;

        /// <summary>
        /// True gives one issue per selected group and one per single clash. False gives one issue
        /// for the whole selection, and the form title then counts it as one.
        /// </summary>
        private bool _isReportingAsMultipleIssues = false;

        /// <summary>
        /// Remembers the user GetOfflineUserIndex added for a typed assignee name, so the other
        /// issues of the same batch reuse that user instead of each adding a new one.
        /// </summary>
        private string _offlineAddedUserGuid;
        private string _offlineAddedUserName;

        /// <summary>
        /// The caller's object. SaveLastUsedValues fills this same object after a successful batch
        /// and creates one only when the caller passed null, so a caller holding the reference sees
        /// the new values.
        /// </summary>
        private IssueLastUsedValues lastUsedValues;
        /// <summary>
        /// False until the apply button has been pressed an odd number of times. It decides whether
        /// the next press applies lastUsedValues or restores initialValues.
        /// </summary>
        private bool lastUsedValuesApplied;
        /// <summary>
        /// Snapshot of the form after Initialize set its defaults, used by the reset half of the
        /// apply button.
        /// </summary>
        private IssueLastUsedValues initialValues;

        /// <summary>
        /// Tooltip texts loaded by TranslateCaptions and attached to their controls on mouse hover.
        /// </summary>
        private string _txtTitlePrefixToolTip;
        private string _checkBoxAddConflictResultNameToolTip;
        private string _checkBoxAddConflictRuleNameToolTip;
        #endregion

        /// <summary>
        /// The order matters. Designer controls must exist before InitializeCustomControls places
        /// the new controls beside them. The mode flags and last used values must be stored before
        /// TranslateCaptions builds the title from _isReportingAsMultipleIssues, and before
        /// Initialize reads the others.
        /// </summary>
        public ClashImport(Action<BC_Issue> addCreatedIssueAction, Action<BC_Project> selectAddedIssueAction,
            bool isModelSpecificationResult, bool isReportingAsMultipleIssues, IssueLastUsedValues externalLastUsedValues)
        {
            InitializeComponent();
            pbTopActionIcon.Image = BcfManagerResources.Resources.ResourceManager.GetObject("NewIssue_Update_20") as Bitmap;
            InitializeCustomControls();

            _addCreatedIssueAction = addCreatedIssueAction;
            _selectAddedIssueAction = selectAddedIssueAction;
            _isModelSpecificationResult = isModelSpecificationResult;
            _isReportingAsMultipleIssues = isReportingAsMultipleIssues;
            this.lastUsedValues = externalLastUsedValues;
            this.lastUsedValuesApplied = false;

            // These readonly values are read by panel_Paint, which is raised only after
            // construction.
            borderColor = Color.FromArgb(198, 198, 198);
            borderWidth = 1;
            borderStyle = ButtonBorderStyle.Solid;

            TranslateCaptions();
            Initialize();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // disable close box
                CreateParams cp = base.CreateParams;
                // The bit is OR-ed into the base class style, so the styles the base form already
                // sets are kept.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }

        /// <summary>
        /// Created in InitializeCustomControls rather than in InitializeComponent, so this and
        /// btnClearDeadline are null until the constructor's second step.
        /// </summary>
        private CustomComboBox cmbLabels;
        private ToolButton btnClearDeadline;
        private readonly Color borderColor;
        private readonly int borderWidth;
        private readonly ButtonBorderStyle borderStyle;

        /// <summary>
        /// Builds the two controls that need code-side sizing. Their positions are taken from
        /// txtLabels and dtpDeadline, so this must run after InitializeComponent and before
        /// anything moves those controls.
        /// </summary>
        private void InitializeCustomControls()
        {
            // The screen scale factor multiplies the designed pixel sizes of both controls.
            float scale = IconHelper.GetResizeScale();

            // comboboxes
            this.cmbLabels = new CustomComboBox();
            this.cmbLabels.AccessibleName = "cmbLabels";
            this.cmbLabels.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmbLabels.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLabels.DropDownWidth = 50;
            this.cmbLabels.FormattingEnabled = true;
            // FillLabels clears these items and binds the project labels as the data source
            // instead.
            this.cmbLabels.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            // Overlaps the labels box by 1 px so the two look like one control.
            this.cmbLabels.Location = new Point(txtLabels.Location.X + txtLabels.Width - 1, txtLabels.Location.Y);
            this.cmbLabels.Margin = new Padding(5);
            this.cmbLabels.Name = "cmbLabels";
            // Sized from the screen scale factor so the drop-down button stays in proportion on
            // high-DPI displays.
            this.cmbLabels.Size = new Size((int)(18 * scale), (int)(19 * scale));
            this.cmbLabels.Sorted = true;
            this.cmbLabels.TabIndex = 2;
            // Owner drawing routes every item through cmbLabels_DrawItem, which shows the selected
            // labels in bold.
            this.cmbLabels.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbLabels.SelectedIndexChanged += new EventHandler(this.cmbLabels_SelectedIndexChanged);
            // Click and Enter both reset the selection to the header row. Picking the same label
            // again then raises SelectedIndexChanged and toggles it back.
            this.cmbLabels.Click += new EventHandler(this.cmbLabels_Click);
            this.cmbLabels.Enter += new EventHandler(this.cmbLabels_Enter);
            this.cmbLabels.DrawItem += new DrawItemEventHandler(this.cmbLabels_DrawItem);
            this.panelTop.Controls.Add(this.cmbLabels);

            // buttons
            var toolButtonSize = (int)(26 * scale);
            // Offset that centers the deadline picker on the taller clear button.
            var verticalOffset = (toolButtonSize - dtpDeadline.Height) / 2;

            // With scale 1 the button is 26 px square. For a 20 px picker the offset is (26 - 20)
            // / 2 = 3, so the button's top sits 3 px above the picker's and both are centered on
            // one line. It starts 4 px right of the picker's right edge.
            this.btnClearDeadline = new ToolButton();
            this.btnClearDeadline.AccessibleName = "btnClearDeadline";
            this.btnClearDeadline.FlatStyle = FlatStyle.Flat;
            this.btnClearDeadline.Image = BcfManagerResources.Resources.Icon_Delete_16;
            this.btnClearDeadline.Location = new Point(dtpDeadline.Location.X + dtpDeadline.Width + 4, dtpDeadline.Location.Y - verticalOffset);
            this.btnClearDeadline.Margin = new Padding(5, 5, 0, 5);
            this.btnClearDeadline.Name = "btnClearDeadline";
            this.btnClearDeadline.Size = new Size(toolButtonSize, toolButtonSize);
            this.btnClearDeadline.TabIndex = 8;
            this.btnClearDeadline.UseVisualStyleBackColor = true;
            this.btnClearDeadline.Click += new EventHandler(this.btnClearDeadline_Click);
            this.panelTop.Controls.Add(this.btnClearDeadline);
        }

        #region Initialization

        /// <summary>
        /// Runs once from the constructor. The fill methods need _project, the type and priority
        /// defaults need the filled lists, ClearMandatoryFields must follow all defaults, and the
        /// snapshot must follow ClearMandatoryFields. Any exception is passed to HandleException
        /// and leaves the form partly filled.
        /// </summary>
        private void Initialize()
        {
            // Offline the assignee accepts free text, so a new user can be typed in.
            cmbAssignedTo.DropDownStyle = Globals.mWS_Params.IsEnabled ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            try
            {
                // Every later step reads this project.
                _project = Globals.mDataModel.GetActiveProject();

                // Hiding the bottom panel here shrinks the form before any list is filled.
                SetVisibleControls();
                ToggleMandatoryStarLabels(ref _project);

                // FillAssigned runs before FillAreas. When FillAreas selects an area, the area
                // handler can then preselect that area's responsible user in the already filled
                // assignee list.
                FillAssigned();
                FillTypes();
                FillPriorities();
                FillVisibility();
                FillLabels();
                FillMilestones();
                Globals.SetDropDownWidth(ref cmbLabels, 0);

                if (Globals.mWS_Params.IsEnabled)
                {
                    // Areas and custom select fields are filled only with the web service active.
                    FillAreas();
                    FillCustomFields(Globals.mDataModel, ref _project);
                    this.cmbArea.Enabled = true;
                }
                else
                {
                    // Offline, area and visibility are disabled here. The visibility state is
                    // computed again below from the project.
                    this.cmbArea.Enabled = false;
                    this.cmbVisibility.Enabled = false;
                    // Offline the milestone accepts free text, and SaveMilestone adds it to the
                    // project.
                    this.cmbMilestone.DropDownStyle = ComboBoxStyle.DropDown;
                    DisableUnusedCustomFields(_project);
                }

                // This runs after both branches, so the project's visibility field decides the
                // combo's enabled state in either mode. A project without the field leaves it
                // disabled.
                bool bIssueVisibilityIsEnabled = false;
                if (_project.HasField(BC_FieldId.fieldIdVisibility))
                    bIssueVisibilityIsEnabled = _project.GetFieldById(BC_FieldId.fieldIdVisibility).IsEnabled();

                this.cmbVisibility.Enabled = bIssueVisibilityIsEnabled;
                this.lblVisibility.Enabled = bIssueVisibilityIsEnabled;
                dtpDeadline.Format = DateTimePickerFormat.Custom;
                dtpDeadline.CustomFormat = Globals.DATE_DMY_FORMAT;
                // Starting from NO_DEADLINE makes SetDateControl show the milestone's deadline in
                // the read-only label, or an empty label when there is none.
                sCurrentDeadline = Globals.NO_DEADLINE;
                SetDateControl();
                // Needs the list from FillTypes, because it selects by SelectedValue.
                SetDefaultType(_isModelSpecificationResult);
                // Checks the result-name box, so IsTitleDefined is true even with an empty prefix.
                SetDefaultTitle();

                this.cmbPriority.SelectedIndex = -1;
                uint priorityIndex;
                try
                {
                    // The priority is looked up by the label "Normal", with the project default as
                    // the fallback if that label is missing.
                    priorityIndex = _project.GetIssuePriorityIndex("Normal");
                }
                catch (System.Exception ex)
                {
                    Globals.HandleException(ex);
                    priorityIndex = _project.GetDefaultIssuePriorityIndex();
                }
                // SelectedValue matches the priority index that FillPriorities stored in each
                // item.
                this.cmbPriority.SelectedValue = priorityIndex;

                // These assignments replace the selections made by FillAreas and FillMilestones.
                // ClearMandatoryFields then empties mandatory fields so the user has to pick them.
                cmbArea.SelectedIndex = cmbArea.Items.Count > 0 ? 0 : -1;
                cmbMilestone.SelectedIndex = cmbMilestone.Items.Count > 0 ? 0 : -1;
                ClearMandatoryFields(_project);

                // The snapshot must be taken after every default is set. "Reset values" restores
                // exactly this state through initialValues.
                SetPropertiesToCurrentValues();
                // Runs last so the apply button is enabled only when last used values with data
                // came from the caller.
                InitializeLastUsedGroupBox();

                // Puts the caret in the title prefix box.
                this.txtTitlePrefix.Select();
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Loads every caption from localized text, builds the title from the clash count and
        /// stores the three tooltip texts. It then lays out the top row again, because the apply
        /// button's text has just changed width.
        /// </summary>
        private void TranslateCaptions()
        {
            this.Text = CreateFormTitle();
            lblType.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TYPE);
            lblArea.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_AREA);
            lblMilestone.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_MILESTONE);
            lblLabels.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_LABEL);
            lblPriority.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_PRIORITY);
            lblAssignedTo.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_ASSIGNED);
            lblDeadline.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE);
            lblVisibility.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_VISIBILITY);
            textBoxDescriptionPrefix.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DESCRIPTION_PREFIX);
            lblTitle.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TITLE);
            lblTitlePrefix.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TITLE_PREFIX);
            _txtTitlePrefixToolTip = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP);
            lblNote.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_NOTE);
            checkBoxAddConflictRuleName.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CONFLICT_IMPORT_RULE_NAME);
            _checkBoxAddConflictRuleNameToolTip = PRIVIVEX.Localization.GetText(Globals.GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP);
            checkBoxAddConflictResultName.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME);
            _checkBoxAddConflictResultNameToolTip = PRIVIVEX.Localization.GetText(Globals.GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP);
            btnOk.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_GENERATE);
            btnCancel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CANCEL);
            lblMandatoryFields.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_INDICATE_REQUIRED);

            customField1Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);
            customField2Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);
            customField3Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_THREE);
            customField4Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_FOUR);
            _descriptionComponentsNames = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_COMPONENTS_NAMES);
            _descriptionStorey = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_STOREY);
            _descriptionNearestGrid = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_NEAREST_GRID);
            _descriptionNearestSpace = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_NEAREST_SPACE);
            btnApplyValues.Text = PRIVIVEX.Localization.GetText(Globals.GUI_APPLY_VALUES);
            RearrangeTopActionsControls();
        }

        /// <summary>
        /// Called after translation, after the last-used row is reset and after each apply button
        /// press. For example, a 180 px caption gives a 188 px label, and a 70 px button text gives
        /// max(92, 90) = 92 px.
        /// </summary>
        private void RearrangeTopActionsControls()
        {
            // Normalized before measuring, so the width fits the single line actually drawn.
            lblTopAction.Text = NormalizeSingleLineLabelText(lblTopAction.Text);
            lblApplyValuesInfo.Text = NormalizeSingleLineLabelText(lblApplyValuesInfo.Text);

            // 8 px slack is added so the measured text is not clipped by the label edges.
            var topActionLabelWidth = MeasureSingleLineLabel(lblTopAction).Width + 8;
            var infoLabelWidth = MeasureSingleLineLabel(lblApplyValuesInfo).Width + 8;

            lblTopAction.Width = topActionLabelWidth;
            lblApplyValuesInfo.Width = infoLabelWidth;

            var applyTextWidth = TextRenderer.MeasureText(btnApplyValues.Text, btnApplyValues.Font).Width;
            // The button is at least 92 px wide, or the text width plus 20 px.
            btnApplyValues.Width = Math.Max(92, applyTextWidth + 20);

            // Heights are fixed before horizontal placement. Any growth pushes every control below
            // down and enlarges the form by the same amount.
            EnsureTopActionsSectionHeight();

            // Horizontal placement puts the button 24 px after the caption and the info label 6 px
            // after the button. A caption at Left 32 and 188 px wide ends at 220, so the button
            // starts at 244. A 92 px button ends at 336, and the info label starts at 342.
            var actionStartX = lblTopAction.Right + 24;
            btnApplyValues.Left = actionStartX;
            lblApplyValuesInfo.Left = btnApplyValues.Right + 6;

            // Invalidate makes panel_Paint draw the row's bottom line again after the moves.
            grpTopActions.Invalidate();
        }

        /// <summary>
        /// The row height is the tallest of the button, the icon and both captions. With the
        /// designer sizes and no caption taller than 24 px, the section needs 8 + 24 + 8 = 40
        /// against its 36, so the delta is 4. A later call finds a delta of 0, and the section
        /// never shrinks.
        /// </summary>
        private void EnsureTopActionsSectionHeight()
        {
            var topActionTextHeight = MeasureSingleLineLabel(lblTopAction).Height;
            var infoTextHeight = MeasureSingleLineLabel(lblApplyValuesInfo).Height;
            var rowHeight = Math.Max(
                Math.Max(btnApplyValues.Height, pbTopActionIcon.Height),
                Math.Max(topActionTextHeight, infoTextHeight));

            // 8 px margin above and below the tallest item in the row.
            var requiredSectionHeight = 8 + rowHeight + 8;
            var sectionHeightDelta = requiredSectionHeight - grpTopActions.Height;

            if (sectionHeightDelta > 0)
            {
                grpTopActions.Height += sectionHeightDelta;

                // Only the controls below the section move. The section itself keeps its top.
                panelTop.Top += sectionHeightDelta;
                panelBottom.Top += sectionHeightDelta;
                lblNote.Top += sectionHeightDelta;
                lblMandatoryFieldsStar.Top += sectionHeightDelta;
                lblMandatoryFields.Top += sectionHeightDelta;
                btnOk.Top += sectionHeightDelta;
                btnCancel.Top += sectionHeightDelta;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + sectionHeightDelta);
            }

            // Centers the button vertically in the row, for example a row of 24 and a button of 24
            // gives Top 8.
            var actionY = 8 + ((rowHeight - btnApplyValues.Height) / 2);
            btnApplyValues.Top = actionY;

            // With a 24 px row and the 20 px icon, (24 - 20) / 2 = 2, so the icon's top is 10.
            var iconY = 8 + ((rowHeight - pbTopActionIcon.Height) / 2);
            pbTopActionIcon.Top = iconY;

            // Both captions fill the full row height, and their MiddleLeft alignment then centers
            // the text on the same line as the button.
            lblTopAction.Top = 8;
            lblTopAction.Height = rowHeight;

            lblApplyValuesInfo.Top = 8;
            lblApplyValuesInfo.Height = rowHeight;
        }

        /// <summary>
        /// Resets the top row to its first state. The caption invites copying values, the apply
        /// button is enabled only when lastUsedValues has data, and the info label shows only when
        /// it does not.
        /// </summary>
        private void InitializeLastUsedGroupBox()
        {
            lblTopAction.Text = NormalizeSingleLineLabelText(PRIVIVEX.Localization.GetText(Globals.TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE));

            // A null object, or one without data, counts as nothing to apply.
            bool hasLastUsedValues = lastUsedValues != null && lastUsedValues.HasData;
            btnApplyValues.Enabled = hasLastUsedValues;
            lblApplyValuesInfo.Text = NormalizeSingleLineLabelText("(" + PRIVIVEX.Localization.GetText(Globals.TEXT_AVAILABLE_AFTER_CREATING_YOUR_FIRST_ISSUE) + ")");
            lblApplyValuesInfo.Visible = !hasLastUsedValues;
            // Reset, so the first press of the button applies lastUsedValues.
            lastUsedValuesApplied = false;

            RearrangeTopActionsControls();
        }

        /// <summary>
        /// The count is the sum of the amounts reported for selected clashes and clash groups. With
        /// 3 and 2 in multi-issue mode the count is 5, and the N-issues text is used.
        /// </summary>
        private string CreateFormTitle()
        {
            // In single-issue mode the title always uses the one-issue text, whatever the number
            // selected.
            uint amountOfClashes = App_Interface.GetAmountOfSelectedClashes() + App_Interface.GetAmountOfSelectedClashGroups();
            if (!_isReportingAsMultipleIssues)
            {
                amountOfClashes = 1;
            }

            string titleText; // Clash = Conflict; Result = Issue.
            if (amountOfClashes == 1)
            {
                titleText = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_TITLE_ISSUE, amountOfClashes);
            }
            else
            {
                titleText = PRIVIVEX.Localization.GetText(Globals.GUI_CLASH_IMPORT_TITLE_N_ISSUES, amountOfClashes);
            }

            return titleText;
        }

        /// <summary>
        /// Lists the users who can own issues, puts an optional "Unassigned" entry first, sorts the
        /// rest and preselects the responsible user or the author.
        /// </summary>
        void FillAssigned()
        {
            cmbAssignedTo.Items.Clear();
            // The mandatory flag only decides whether "Unassigned" is offered.
            bool bAssigneeIsMandatory = _project.GetFieldById(BC_FieldId.fieldIdOwner).IsMandatory();

            uint iNumberOfUsers = _project.GetNumberOfUsers();
            // The project responsible user is preselected when allowed to own issues. Otherwise
            // the project author is preselected.
            string userGuid = _project.GetAuthor().GetGuid();
            // If the responsible user exists but cannot own issues, the author stays the preferred
            // user.
            if (_project.HasResponsibleUser())
            {
                BC_User user = _project.GetResponsibleUser();
                if (user.CanBecomeOwner())
                {
                    userGuid = user.GetGuid();
                }
            }

            // Each item keeps the project user index i as its Index, so sorting the list never
            // changes what SetOwnerByIndex later receives.
            List<BC_ListItem> issueResponsibleList = new List<BC_ListItem>((int)iNumberOfUsers);
            for (uint i = 0; i < iNumberOfUsers; i++)
            {
                BC_User user = _project.GetUserByIndex(i);
                if (_project.GetUserByIndex(i).CanBecomeOwner())
                {
                    string sUserName = Globals.GetUserName(_project, i, true);
                    issueResponsibleList.Add(new BC_ListItem(sUserName, i, user.GetGuid()));
                }
            }

            int sortingStartIndex = 0;
            if (_project.IsUnassignedIssueAllowed() && !bAssigneeIsMandatory)
            {
                // The "Unassigned" entry uses iNumberOfUsers as its index, one past the last real
                // user, so it cannot collide with a real user index.
                issueResponsibleList.Insert(0, new BC_ListItem(PRIVIVEX.Localization.GetText(Globals.GUI_UNASSIGNED), iNumberOfUsers, ""));
                sortingStartIndex = 1;
            }

            // The array starts as a copy of the unsorted list, so its first element stays in place
            // when sortingStartIndex is 1. The remainder, ordered by BC_ListItem's own comparison,
            // is copied over the rest.
            var sortedUsers = issueResponsibleList.ToArray();
            // Only the entries after the optional "Unassigned" item are sorted, so "Unassigned"
            // stays first. Sorting relies on BC_ListItem being comparable.
            var sortedPartOfResponsibleList = issueResponsibleList.Skip(sortingStartIndex).Take(issueResponsibleList.Count - sortingStartIndex).OrderBy(o => o);
            sortedPartOfResponsibleList.ToArray().CopyTo(sortedUsers, sortingStartIndex);

            // Binding the array makes the combo list exactly these items.
            cmbAssignedTo.DataSource = sortedUsers;
            cmbAssignedTo.DisplayMember = "Label";
            cmbAssignedTo.ValueMember = "Index";

            // Returns at the first item whose GUID matches. With no match, for example when
            // neither preferred user can own issues, the selection stays where binding the data
            // source left it.
            int index2 = 0;
            foreach (BC_ListItem item in cmbAssignedTo.Items)
            {
                if (item.GUID == userGuid)
                {
                    try
                    {
                        cmbAssignedTo.SelectedIndex = index2;
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                }
                index2++;
            }
        }

        /// <summary>
        /// Lists the type options that have a label and are either active or the field's default
        /// option. The first listed type is selected, and SetDefaultType replaces that choice
        /// afterwards.
        /// </summary>
        void FillTypes()
        {
            ArrayList list = new ArrayList();
            int selectedIndex = -1;
            cmbType.Items.Clear();

            BC_FieldId fieldId = BC_FieldId.fieldIdType;
            BC_Field field = _project.GetFieldById(fieldId);

            uint iNumberOfOptions = field.GetNumberOfOptions();
            if (iNumberOfOptions > 0)
            {
                uint defaultOption = field.GetDefaultOptionIndex();

                for (uint j = 0; j < iNumberOfOptions; j++)
                {
                    BC_Enumeration fieldOption = field.GetOptionByIndex(j);
                    string s = fieldOption.GetLabel();
                    if (String.IsNullOrWhiteSpace(s))
                        continue;

                    // The default option is kept even when inactive, so the project's default type
                    // can still be chosen.
                    if (fieldOption.IsActive() || j == defaultOption)
                    {
                        list.Add(new BC_ListItem(s, j, ""));
                        selectedIndex++;
                    }
                }
            }

            bool bIsTypeMandatory = field.IsMandatory();
            cmbType.DataSource = list;
            cmbType.DisplayMember = "Label";
            cmbType.ValueMember = "Index";
            if (cmbType.Items.Count > 0)
                cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists every priority with a non-blank label, with no active check, and selects the
        /// first. Each item's Index is the priority index that SavePriority casts from
        /// SelectedValue.
        /// </summary>
        void FillPriorities()
        {
            ArrayList list = new ArrayList();
            cmbPriority.Items.Clear();

            uint numberOfPriorities = _project.GetNumberOfIssuePriorities();
            for (uint j = 0; j < numberOfPriorities; j++)
            {
                string s = _project.GetIssuePriorityLabelByIndex(j);
                if (String.IsNullOrWhiteSpace(s))
                    continue;

                list.Add(new BC_ListItem(s, j, ""));
            }

            cmbPriority.DataSource = list;
            cmbPriority.DisplayMember = "Label";
            cmbPriority.ValueMember = "Index";
            if (cmbPriority.Items.Count > 0)
                cmbPriority.SelectedIndex = 0;
        }

        /// <summary>
        /// Only null or empty labels are skipped here, so labels made of spaces are still listed.
        /// With no visibilities the combo gets no data source and no selection, and SaveVisibility
        /// then returns early.
        /// </summary>
        void FillVisibility()
        {
            cmbVisibility.Items.Clear();

            uint numberOfVisibilities = _project.GetNumberOfIssueVisibilities();
            List<BC_ListItem> visibilityList = new List<BC_ListItem>((int)numberOfVisibilities);
            if (numberOfVisibilities > 0)
            {
                for (uint j = 0; j < numberOfVisibilities; j++)
                {
                    string s = _project.GetIssueVisibilityLabelByIndex(j);
                    if (String.IsNullOrEmpty(s))
                        continue;
                    visibilityList.Add(new BC_ListItem(s, j, ""));
                }
                cmbVisibility.DataSource = visibilityList;
                cmbVisibility.DisplayMember = "Label";
                cmbVisibility.ValueMember = "Index";
                if (cmbVisibility.Items.Count > 0)
                    cmbVisibility.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the project's active areas. An optional field then selects the first listed area,
        /// and a mandatory field stays unselected. Initialize later sets index 0, and
        /// ClearMandatoryFields clears it again for a mandatory field.
        /// </summary>
        void FillAreas()
        {
            cmbArea.Items.Clear();
            uint iNumberOfAreas = _project.GetNumberOfAreas();
            List<BC_ListItem> areaList = new List<BC_ListItem>((int)iNumberOfAreas);

            var cSelectedIndex = -1;
            bool areaIsMandatory = _project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory();
            for (uint i = 0; i < iNumberOfAreas; i++)
            {
                string sAreaLabel = _project.GetAreaLabelByIndex(i);

                // Inactive areas are never listed.
                if (_project.GetAreaActiveByIndex(i))
                {
                    areaList.Add(new BC_ListItem(sAreaLabel, i, ""));
                }
            }

            var sortedAreas = areaList.ToArray();
            // The first active area keeps position 0 and the rest are sorted by label. An empty
            // list makes Take(-1) yield nothing and CopyTo copy nothing.
            var sortedPartOfList = areaList.Skip(1).Take(areaList.Count - 1).OrderBy(o => o);
            sortedPartOfList.ToArray().CopyTo(sortedAreas, 1);

            cmbArea.DataSource = sortedAreas;
            cmbArea.DisplayMember = "Label";
            cmbArea.ValueMember = "Index";

            int index2 = 0;
            cmbArea.SelectedIndex = -1;
            foreach (BC_ListItem item in cmbArea.Items)
            {
                if (item.Index == cSelectedIndex)
                {
                    try
                    {
                        cmbArea.SelectedIndex = index2;
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                }

                index2++;
            }

            if (cmbArea.SelectedIndex == -1 && !areaIsMandatory)
            {
                try
                {
                    // On an empty list this assignment throws, and the catch passes the exception
                    // to HandleException, leaving no area selected.
                    cmbArea.SelectedIndex = 0;
                }
                catch (System.Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Adds milestones one by one rather than through a data source, skipping blank labels and
        /// inactive milestones. The combo is disabled when the project has none.
        /// </summary>
        void FillMilestones()
        {
            ArrayList list = new ArrayList();
            cmbMilestone.Items.Clear();
            uint numberOfMilestones = _project.GetNumberOfMilestones();
            bool bMilestonesIsMandatory = _project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory();
            int cSelectedIndex = -1;
            uint uUnknown = 0;
            for (uint j = 0; j < numberOfMilestones; j++)
            {
                string s = _project.GetMilestoneLabelByIndex(j);
                if (String.IsNullOrWhiteSpace(s))
                    continue;

                if (_project.GetMilestoneActiveByIndex(j) || cSelectedIndex == j)
                {
                    // When milestones are mandatory, the milestone at index 0 is left out of the
                    // list.
                    if (bMilestonesIsMandatory && j == uUnknown)
                        continue;
                    int index = -1;
                    // This is an insertion sort by invariant culture that never inserts before
                    // position 0, so the first added milestone stays at the top of the list.
                    if (cmbMilestone.Items.Count > 1)
                    {
                        for (int i = 1; i < cmbMilestone.Items.Count; i++)
                        {
                            if (string.Compare(((BC_ListItem)cmbMilestone.Items[i]).Label, s, StringComparison.InvariantCulture) > 0)
                            {
                                index = i;
                                break;
                            }
                        }
                    }
                    // For example, with First, B and D listed, C is inserted at 2 and A at 1. A
                    // label that sorts after all of them is appended, and so is any label while
                    // fewer than two items exist.
                    if (index > -1)
                        cmbMilestone.Items.Insert(index, new BC_ListItem(s, j, ""));
                    else
                        cmbMilestone.Items.Add(new BC_ListItem(s, j, ""));
                }
            }

            // Set after the items are added. Display and value then come from each item's Label
            // and Index.
            cmbMilestone.DisplayMember = "Label";
            cmbMilestone.ValueMember = "Index";

            cmbMilestone.SelectedIndex = -1;
            foreach (BC_ListItem item in cmbMilestone.Items)
            {
                if (item.Index == cSelectedIndex)
                {
                    try
                    {
                        cmbMilestone.SelectedItem = item;
                        break;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            if (cmbMilestone.SelectedIndex == -1 && !bMilestonesIsMandatory)
            {
                try
                {
                    cmbMilestone.SelectedIndex = 0;
                }
                catch (System.Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }

            // A project without milestones disables the combo, which also drops the milestone
            // check from EnableDisableOKButton.
            cmbMilestone.Enabled = numberOfMilestones != 0;
        }


        /// <summary>
        /// Rebuilds the label list and resets every selection flag and the joined label text.
        /// </summary>
        void FillLabels()
        {
            ArrayList list = new ArrayList();
            cmbLabels.Items.Clear();

            uint numberOfLabels = _project.GetNumberOfIssueLabels();

            // There is one flag per project label index, including inactive or blank labels that
            // are not listed. Positions therefore match the label indexes used by AddLabel.
            _currentSelectedLabels = new bool[numberOfLabels];

            // Position 0 is a "select/deselect" header rather than a label. Handlers skip index 0
            // and the draw code never bolds it.
            list.Add(new BC_ListItem(PRIVIVEX.Localization.GetText(Globals.TEXT_SELECT_DESELECT, PRIVIVEX.Localization.GetText(Globals.TEXT_LABELS)), 0, ""));
            // A label is listed only when its text is not blank and it is active, but its flag
            // exists either way.
            for (uint j = 0; j < numberOfLabels; j++)
            {
                string s = _project.GetIssueLabelLabelByIndex(j);
                if (String.IsNullOrWhiteSpace(s))
                    continue;

                if (!_project.GetIssueLabelActiveByIndex(j))
                    continue;

                list.Add(new BC_ListItem(s, j, ""));
            }
            // Binding makes row 0 current, and cmbLabels_SelectedIndexChanged ignores that row.
            cmbLabels.DataSource = list;
            cmbLabels.DisplayMember = "Label";
            cmbLabels.ValueMember = "Index";
            txtLabels.Text = string.Empty;
        }

        /// <summary>
        /// Shows the bottom panel when at least one of its five fields is enabled.
        /// </summary>
        void SetVisibleControls()
        {
            bool bIssueVisibilityIsEnabled = _project.GetFieldById(BC_FieldId.fieldIdVisibility).IsEnabled();
            bool bCustomField1IsEnabled = _project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsEnabled();
            bool bCustomField2IsEnabled = _project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsEnabled();
            bool bCustomField3IsEnabled = _project.GetFieldById(BC_FieldId.fieldIdCustomText1).IsEnabled();
            bool bCustomField4IsEnabled = _project.GetFieldById(BC_FieldId.fieldIdCustomText2).IsEnabled();
            if (bIssueVisibilityIsEnabled || bCustomField1IsEnabled || bCustomField2IsEnabled || bCustomField3IsEnabled || bCustomField4IsEnabled)
            {
                panelBottom.Visible = true;
            }
            else
            {
                panelBottom.Visible = false;
                // When none of the bottom fields is enabled, the hidden panel's height is removed
                // from the form.
                this.Size = new Size(this.Width, this.Height - panelBottom.Height);
            }
        }

        /// <summary>
        /// Shows a star next to each mandatory field, and the legend when at least one star shows.
        /// For labels, deadline, assignee and custom fields, EnableDisableOKButton enforces
        /// emptiness only when their star is visible.
        /// </summary>
        void ToggleMandatoryStarLabels(ref BC_Project project)
        {
            // Mandatory stars appear only with the web service active. Offline, every star and the
            // legend are hidden.
            if (Globals.mWS_Params.IsEnabled && project != null)
            {
                // Each star mirrors the mandatory flag of its project field.
                lblTypeStar.Visible = project.GetFieldById(BC_FieldId.fieldIdType).IsMandatory();
                lblAreaStar.Visible = project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory();
                lblMilestoneStar.Visible = project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory();
                lblLabelsStar.Visible = project.GetFieldById(BC_FieldId.fieldIdLabels).IsMandatory();
                lblPriorityStar.Visible = project.GetFieldById(BC_FieldId.fieldIdPriority).IsMandatory();
                lblAssignedToStar.Visible = project.GetFieldById(BC_FieldId.fieldIdOwner).IsMandatory();
                lblDeadlineStar.Visible = project.GetFieldById(BC_FieldId.fieldIdDeadline).IsMandatory();
                customField1Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsMandatory();
                customField2Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsMandatory();
                customField3Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomText1).IsMandatory();
                customField4Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomText2).IsMandatory();

                if (lblTypeStar.Visible ||
                    lblAreaStar.Visible ||
                    lblMilestoneStar.Visible ||
                    lblLabelsStar.Visible ||
                    lblPriorityStar.Visible ||
                    lblAssignedToStar.Visible ||
                    lblDeadlineStar.Visible ||
                    customField1Star.Visible ||
                    customField2Star.Visible ||
                    customField3Star.Visible ||
                    customField4Star.Visible)
                {
                    lblMandatoryFields.Visible = true;
                    lblMandatoryFieldsStar.Visible = true;
                }

            }
            else
            {
                lblAssignedToStar.Visible = false;
                lblTypeStar.Visible = false;
                lblAreaStar.Visible = false;
                lblMilestoneStar.Visible = false;
                lblLabelsStar.Visible = false;
                lblPriorityStar.Visible = false;
                lblDeadlineStar.Visible = false;
                customField1Star.Visible = false;
                customField2Star.Visible = false;
                customField3Star.Visible = false;
                customField4Star.Visible = false;
                lblMandatoryFields.Visible = false;
                lblMandatoryFieldsStar.Visible = false;
            }
        }

        /// <summary>
        /// Empties the selection of each mandatory field after Initialize has set defaults, so
        /// EnableDisableOKButton keeps OK disabled until the user chooses. The custom text fields
        /// are left alone because FillCustomFields has already emptied them. A null project changes
        /// nothing.
        /// </summary>
        void ClearMandatoryFields(BC_Project project)
        {
            if (project != null)
            {
                if (project.GetFieldById(BC_FieldId.fieldIdType).IsMandatory())
                {
                    cmbType.SelectedIndex = -1;
                }
                if (project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory())
                {
                    cmbArea.SelectedIndex = -1;
                }
                if (project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory())
                {
                    cmbMilestone.SelectedIndex = -1;
                }
                if (project.GetFieldById(BC_FieldId.fieldIdLabels).IsMandatory())
                {
                    // Only the combo's text is cleared here. The selection flags and the joined
                    // text in txtLabels come from FillLabels, which left them empty.
                    cmbLabels.Text = "";
                }
                if (project.GetFieldById(BC_FieldId.fieldIdPriority).IsMandatory())
                {
                    cmbPriority.SelectedIndex = -1;
                }
                if (project.GetFieldById(BC_FieldId.fieldIdOwner).IsMandatory())
                {
                    cmbAssignedTo.SelectedIndex = -1;
                    cmbAssignedTo.Text = "";
                }
                if (project.GetFieldById(BC_FieldId.fieldIdDeadline).IsMandatory())
                {
                    // The deadline is reset to the marker and redrawn, which shows the milestone's
                    // deadline, if any, in the read-only label.
                    sCurrentDeadline = Globals.NO_DEADLINE;
                    SetDateControl();
                }
                if (project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsMandatory())
                {
                    customField1ComboBox.SelectedIndex = -1;
                }
                if (project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsMandatory())
                {
                    customField2ComboBox.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Disables each custom control whose project field is disabled and puts back the generic
        /// localized caption, replacing any project label that FillCustomFields had set.
        /// </summary>
        void DisableUnusedCustomFields(BC_Project project)
        {
            if (!project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsEnabled())
            {
                customField1ComboBox.Enabled = false;
                customField1Label.Enabled = false;
                customField1Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);
            }

            if (!project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsEnabled())
            {
                customField2ComboBox.Enabled = false;
                customField2Label.Enabled = false;
                customField2Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);
            }

            if (!project.GetFieldById(BC_FieldId.fieldIdCustomText1).IsEnabled())
            {
                customField3TextBox.Enabled = false;
                customField3Label.Enabled = false;
                customField3Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_THREE);
            }

            if (!project.GetFieldById(BC_FieldId.fieldIdCustomText2).IsEnabled())
            {
                customField4TextBox.Enabled = false;
                customField4Label.Enabled = false;
                customField4Label.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_FOUR);
            }
        }

        /// <summary>
        /// Fills one custom select combo. With options 0 "None", 1 inactive and 2 active, an
        /// optional field with no default (uint.MaxValue) gets current option 0, lists "None" then
        /// option 2, and selects "None". A mandatory field lists only option 2 and selects nothing.
        /// </summary>
        void FillCustomSelectField(BC_ProjectManager dm, ref BC_Project project, BC_FieldId id, BC_Field field, System.Windows.Forms.ComboBox box)
        {
            box.Items.Clear();

            // Mandatory status is read from the project's field entry. The no-default fallback
            // below uses the passed field's own IsMandatory.
            bool isMandatory = project.GetFieldById(id).IsMandatory();
            uint defaultIndex = 0;
            uint numberOfOptions = field.GetNumberOfOptions();
            List<BC_ListItem> customList = new List<BC_ListItem>((int)numberOfOptions);
            if (numberOfOptions > 0)
            {
                int sortStartIndex = 0;
                uint optionIndex = field.GetDefaultOptionIndex();
                // For an optional field with no default (uint.MaxValue), option 0 is used as the
                // current option.
                if (!field.IsMandatory() && optionIndex == uint.MaxValue)
                    optionIndex = 0;
                uint currentOption = optionIndex;
                for (uint j = 0; j < numberOfOptions; j++)
                {
                    BC_Enumeration fieldOption = field.GetOptionByIndex(j);
                    string s = fieldOption.GetLabel();
                    if (!String.IsNullOrEmpty(s))
                    {
                        // The message names this field and its current option's label.
                        if (currentOption == j)
                            sEnumError = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, field.GetLabel(), s);
                        if (fieldOption.IsActive() || (j == currentOption))
                        {
                            // With a mandatory field, option 0 is left out of the list, so the
                            // user must choose a real option.
                            if (!isMandatory || (j != defaultIndex))
                            {
                                customList.Add(new BC_ListItem(s, j, ""));
                                if (j == 0)
                                {
                                    sortStartIndex = 1;
                                }
                            }
                        }
                    }
                }

                // The array starts as a copy of the list, so the option-0 entry keeps position 0
                // when sortStartIndex is 1.
                var sortedUsers = customList.ToArray();
                // Option 0, when listed, stays first and the rest are sorted by label.
                var sortedPartOfList = customList.Skip(sortStartIndex).Take(customList.Count - sortStartIndex).OrderBy(o => o);
                sortedPartOfList.ToArray().CopyTo(sortedUsers, sortStartIndex);

                box.DataSource = sortedUsers;
                box.DisplayMember = "Label";
                box.ValueMember = "Index";

                int index2 = 0;
                box.SelectedIndex = -1;

                // Mandatory custom fields start with no selection, which keeps OK disabled until a
                // value is chosen.
                if (!isMandatory)
                {
                    foreach (BC_ListItem item in box.Items)
                    {
                        if (item.Index == optionIndex)
                        {
                            try
                            {
                                box.SelectedIndex = index2;
                                return;
                            }
                            catch (System.Exception ex)
                            {
                                Globals.HandleException(ex);
                            }
                        }
                        index2++;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the project's labels for the four custom fields, fills the two select fields and
        /// empties the two text fields. DisableUnusedCustomFields runs last, so a disabled field
        /// ends with the generic caption.
        /// </summary>
        private void FillCustomFields(BC_ProjectManager dm, ref BC_Project project)
        {
            BC_Field custom1 = project.GetFieldById(BC_FieldId.fieldIdCustomSelect1);
            BC_Field custom2 = project.GetFieldById(BC_FieldId.fieldIdCustomSelect2);
            BC_Field custom3 = project.GetFieldById(BC_FieldId.fieldIdCustomText1);
            BC_Field custom4 = project.GetFieldById(BC_FieldId.fieldIdCustomText2);

            customField1Label.Text = custom1.GetLabel();
            customField2Label.Text = custom2.GetLabel();
            customField3Label.Text = custom3.GetLabel();
            customField4Label.Text = custom4.GetLabel();

            FillCustomSelectField(dm, ref project, BC_FieldId.fieldIdCustomSelect1, custom1, customField1ComboBox);
            FillCustomSelectField(dm, ref project, BC_FieldId.fieldIdCustomSelect2, custom2, customField2ComboBox);

            customField3TextBox.Text = string.Empty;
            customField4TextBox.Text = string.Empty;

            DisableUnusedCustomFields(project);
        }

        #endregion

        #region Combobox Helpers

        /// <summary>
        /// Refresh the labels textbox
        /// </summary>
        private void RefreshLabels()
        {
            // Rebuilds the joined text from the flags. With flags set at 1 and 3, the text holds
            // the names of labels 1 and 3 separated by a comma and a space. OK is checked again
            // because a mandatory labels field reads this text.
            BC_Project activeProject = Globals.mDataModel.GetActiveProject();
            txtLabels.Text = string.Empty;

            for (uint i = 0; i < _currentSelectedLabels.Length; i++)
            {
                if (_currentSelectedLabels[i])
                {
                    // The names come from the active project by label index, in index order and
                    // separated by commas.
                    string sLabelText = activeProject.GetIssueLabelLabelByIndex(i);
                    // The first name is added with no separator, and every later one after ", ".
                    if (String.IsNullOrWhiteSpace(txtLabels.Text))
                    {
                        txtLabels.Text += sLabelText;
                    }
                    else
                    {
                        txtLabels.Text += ", " + sLabelText;
                    }
                }
            }
            EnableDisableOKButton();
        }

        /// <summary>
        /// Select the combobox item whose list index equals the given index
        /// </summary>
        private void SelectComboSelectField(ComboBox combo, uint selectedIndex)
        {
            // Clears first, so nothing stays selected when no item carries the wanted Index. The
            // match is on each item's stored project index, not on its position in the list.
            int index2 = 0;
            combo.SelectedIndex = -1;
            foreach (object entry in combo.Items)
            {
                BC_ListItem item = entry as BC_ListItem;
                if (item != null && item.Index == selectedIndex)
                {
                    try
                    {
                        combo.SelectedIndex = index2;
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                }
                index2++;
            }
        }

        #endregion

        #region dtDeadline control

        bool IssueHasNoDeadline()
        {
            string sMilestoneDeadline = GetCurrentMilestoneDeadline();
            // Three cases all mean "no own deadline": the deadline equals the milestone deadline,
            // it is blank, or it is the NO_DEADLINE marker.
            return sCurrentDeadline == sMilestoneDeadline || Globals.IsNullOrWhiteSpace(sCurrentDeadline) || sCurrentDeadline == Globals.NO_DEADLINE;
        }

        string GetCurrentMilestoneDeadline()
        {
            // With no milestone selected the result is an empty string, not NO_DEADLINE, and both
            // IssueHasNoDeadline and EnableDisableOKButton compare against that empty string.
            if (cmbMilestone.SelectedIndex == -1)
                return string.Empty;

            string sMilestoneDeadline;
            if (Globals.mWS_Params.IsEnabled)
            {
                // Takes the selected item's project milestone index, not its list position.
                uint index = ((BC_ListItem)cmbMilestone.Items[cmbMilestone.SelectedIndex]).Index;
                try
                {
                    // The milestone deadline string is cut to its first 10 characters to match the
                    // dd-MM-yyyy text built elsewhere, so the two can be compared as strings. A
                    // missing or short value falls back to NO_DEADLINE.
                    sMilestoneDeadline = Globals.mDataModel.GetActiveProject().GetMilestoneDeadlineByIndex(index).Substring(0, 10);
                }
                catch (Exception)
                {
                    sMilestoneDeadline = Globals.NO_DEADLINE;
                }
            }
            else
            {
                // Without the web service, milestones carry no deadline, so every comparison in
                // this class sees NO_DEADLINE.
                return Globals.NO_DEADLINE;
            }

            return sMilestoneDeadline;
        }

        /// <summary>
        /// Set the deadline control:
        /// If the current issue deadline equals the milestone deadline,
        /// the deadline control is disabled and a label showing the milestone deadline
        /// will be shown instead. Clicking on the label will remove it and show the
        /// deadline control so the deadline can be modified.
        /// </summary>
        void SetDateControl()
        {
            // A deadline equal to the milestone deadline is stored as NO_DEADLINE, so the issue
            // keeps following the milestone rather than holding a copy of its date.
            string sTempDeadline = sCurrentDeadline;
            if (sTempDeadline == GetCurrentMilestoneDeadline())
            {
                sCurrentDeadline = Globals.NO_DEADLINE;
                sTempDeadline = sCurrentDeadline;
            }

            // With no own deadline, the read-only label shows the milestone date in place of the
            // picker, and the clear button is disabled because there is nothing to clear.
            if (IssueHasNoDeadline())
            {
                sTempDeadline = GetCurrentMilestoneDeadline();
                ShowDeadlineLabel(true);
                btnClearDeadline.Enabled = false;
            }
            else
            {
                ShowDeadlineLabel(false);
                btnClearDeadline.Enabled = true;
            }

            // The label text is cleared before parsing so a stale date never stays visible.
            // Setting it also raises lblDeadlineValue_TextChanged once that handler is attached in
            // ClashImport_Shown.
            lblDeadlineValue.Text = "";
            // Only dd-MM-yyyy strings parse. NO_DEADLINE and empty strings fall through to the
            // else branch, which only re-checks the OK button.
            if (DateTime.TryParseExact(sTempDeadline, Globals.DATE_DMY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
            {
                // A date outside the picker's MinDate and MaxDate makes the assignment throw. The
                // catch below then leaves the label empty.
                try
                {
                    // If this changes the value, dtpDeadline_ValueChanged stores the same day as
                    // sCurrentDeadline. A day equal to the milestone's still counts as no own
                    // deadline in IssueHasNoDeadline.
                    dtpDeadline.Value = dt.Date;
                    // The picker still gets the parsed value, but the label text stays empty for
                    // NO_DEADLINE. dtpDeadline_Enter relies on that empty text to mean "no date
                    // yet".
                    if (sTempDeadline != Globals.NO_DEADLINE)
                        lblDeadlineValue.Text = string.Format("{0:dd-MM-yyyy}", dt);
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                EnableDisableOKButton();
            }
        }

        /// <summary>
        /// With the designer picker 152 px wide at X 965 and the 134 px label at the same spot,
        /// showing the label leaves an 18 px picker at X 1099. Only its drop-down button shows
        /// beside the label, and its right edge stays at 1117.
        /// </summary>
        private void ShowDeadlineLabel(bool bShow)
        {
            if (bShow)
            {
                // bLabelDeadlineShown keeps the width and position shift from being applied twice.
                // Showing the label narrows the picker and moves it right by the label width, and
                // hiding it reverses that exactly.
                if (!bLabelDeadlineShown)
                {
                    dtpDeadline.Width = dtpDeadline.Width - lblDeadlineValue.Width;
                    dtpDeadline.Location = new Point(dtpDeadline.Location.X + lblDeadlineValue.Width, dtpDeadline.Location.Y);
                }
                lblDeadlineValue.Visible = true;
                bLabelDeadlineShown = true;
            }
            else
            {
                if (bLabelDeadlineShown)
                {
                    dtpDeadline.Location = new Point(dtpDeadline.Location.X - lblDeadlineValue.Width, dtpDeadline.Location.Y);
                    dtpDeadline.Width = dtpDeadline.Width + lblDeadlineValue.Width;
                }
                lblDeadlineValue.Visible = false;
                bLabelDeadlineShown = false;
            }
        }

        #endregion

        #region Initialization Helper Functions

        /// <summary>
        /// Clears the selection, tries the fixed label, then falls back to the project's default
        /// type.
        /// </summary>
        void SetDefaultType(bool isModelSpecificationResult)
        {
            cmbType.SelectedIndex = -1;
            uint typeIndex;
            try
            {
                // The type is looked up by the fixed label "Issue" or "Clash". If the lookup
                // throws, or the found index is not in the list, the project's default type is
                // used instead.
                typeIndex = _project.GetIssueTypeIndex(isModelSpecificationResult ? "Issue" : "Clash");
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
                typeIndex = _project.GetDefaultIssueTypeIndex();
            }
            // SelectedValue matches on each item's Index, which FillTypes set to the option index.
            this.cmbType.SelectedValue = typeIndex;
            // SelectedValue stays null when the index is not among the listed options, for example
            // when that type is inactive or has a blank label.
            if (this.cmbType.SelectedValue != null)
            {
                return;
            }
            typeIndex = _project.GetDefaultIssueTypeIndex();
            this.cmbType.SelectedValue = typeIndex;
        }

        /// <summary>
        /// Selects the first item whose GUID matches. With no match the assignee is left unchanged.
        /// </summary>
        private void SetAssignedUserByGuid(string guid)
        {
            for (int i = 0; i < cmbAssignedTo.Items.Count; i++)
            {
                if (guid == ((BC_ListItem)cmbAssignedTo.Items[i]).GUID)
                {
                    cmbAssignedTo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the area has no responsible user or that user cannot own
        /// issues.
        /// </summary>
        private string GetResponsibleUserGuidByAreaIndex(uint areaIndex)
        {
            string sUserGuid = String.Empty;
            BC_Project project = Globals.mDataModel.GetActiveProject();

            if (project.HasAreaResponsibleUserByIndex(areaIndex))
            {
                BC_User user = project.GetAreaResponsibleUserByIndex(areaIndex);
                if (user.CanBecomeOwner())
                {
                    sUserGuid = user.GetGuid();
                }
            }

            return sUserGuid;
        }


        #endregion

        #region Create Issues

        void CreateIssues()
        {
            // Issue creation runs inside the clash issue settings scope, and any failure is
            // handled there without rethrowing.
            Utils.UseClashIssueSettings(() =>
            {
                try
                {
                    // The selection is read here only for the analytics count. TryCreateIssues
                    // reads it again for the actual work.
                    var selectedClashes = App_Interface.GetSelectedClashes();
                    TryCreateIssues(_isModelSpecificationResult);
                    if (Globals.mWS_Params.IsEnabled)
                    {
                        // A group adds 1 here, however many clashes it holds.
                        var totalClashes = selectedClashes.Clashes.Length + selectedClashes.Groups.Length;
                        SharedAnalytics.TrackEvent("Clash rules", "Report", totalClashes);
                    }
                    else
                    {
                        SharedAnalytics.TrackEvent("Issue management", "Batch generate issues");
                    }
                    // Last used values are stored only after creation completes without an
                    // exception, so a failed run leaves the previous values in place.
                    SaveLastUsedValues();
                }
                catch (System.Exception ex)
                {
                    Globals.HandleException(ex);
                }
            });
        }

        private void TryCreateIssues(bool isModelSpecificationResult)
        {
            // The camera is captured before any issue is created, because each viewpoint step
            // moves the view to the clash being reported.
            StoreInitialCameraPosition();

            // Both lists gather everything the batch reported, for RestoreCameraPosition.
            var clashesOrGroupIdsToReset = new List<string>();
            var clashSelectedComponentGuids = new List<string>();

            var selectedClashes = App_Interface.GetSelectedClashes();
            if (_isReportingAsMultipleIssues)
            {
                // Groups are reported before single clashes. Both append into the same lists used
                // later to show the whole selection again.
                foreach (var group in selectedClashes.Groups)
                {
                    CreateClashGroupIssue(group, clashesOrGroupIdsToReset, clashSelectedComponentGuids, selectedClashes);
                }
                foreach (var clash in selectedClashes.Clashes)
                {
                    CreateClashIssue(clash, clashesOrGroupIdsToReset, clashSelectedComponentGuids, selectedClashes);
                }
            }
            else
            {
                // In single-issue mode the out parameters replace both lists, so camera restore
                // covers every clash in the selection.
                CreateSingleIssue(selectedClashes, out clashesOrGroupIdsToReset, out clashSelectedComponentGuids, isModelSpecificationResult);
            }

            // Runs once after all issues, before the camera is restored.
            _selectAddedIssueAction.Invoke(_project);
            // All reported clashes are shown again first, and then the camera is put back.
            // Animation is off so the view is final when this returns.
            RestoreCameraPosition(clashesOrGroupIdsToReset, clashSelectedComponentGuids);
            // Updates the synchronization button after the new issues have been added.
            App_Interface.RefreshSynchronizationButtonStatus();
        }

        /// <summary>
        /// Creates the issue for one clash. The clash id and its selected components are added to
        /// the batch lists that are used to show the whole selection again when the batch ends.
        /// </summary>
        private void CreateClashIssue(
            ManagedClashIssueInfo clash,
            List<string> allClashIds,
            List<string> allSelectedComponentGuids,
            ManagedClashResultsIssueInfo selectedClashes)
        {
            allClashIds.Add(clash.Id);
            allSelectedComponentGuids.AddRange(clash.SelectedComponentGuids);

            string clashRuleName = selectedClashes.RuleTitle;
            string clashName = clash.Title;
            // The prefix is trimmed here, but SaveTitle still tests the untrimmed text. A prefix
            // of only spaces trims to empty, and SaveTitle removes it.
            string titlePrefix = txtTitlePrefix.Text.Trim();
            string description = clash.Description;

            // The clash's own description reaches SaveDescription, which puts the description
            // prefix in front of it.
            var createdIssue = CreateIssue(clashRuleName, clashName, titlePrefix, description);
            _addCreatedIssueAction.Invoke(createdIssue);

            // The clash is linked to the new issue before its view is set up, and the snapshot
            // then captures only this clash and its components.
            App_Interface.ReportClashesById(new string[] { clash.Id }, createdIssue.GetGuid());
            App_Interface.ShowClashesById(new string[] { clash.Id }, clash.SelectedComponentGuids);

            SaveViewpointAndComment(ref createdIssue);
        }

        /// <summary>
        /// Follows the same steps as CreateClashIssue, but the issue is linked to every clash id of
        /// the group and shows all of them.
        /// </summary>
        private void CreateClashGroupIssue(
            ManagedClashGroupIssueInfo group,
            List<string> allClashIds,
            List<string> allSelectedComponentGuids,
            ManagedClashResultsIssueInfo selectedClashes)
        {
            allClashIds.AddRange(group.ClashIds);
            allSelectedComponentGuids.AddRange(group.SelectedComponentGuids);

            string clashRuleName = selectedClashes.RuleTitle;
            string groupName = group.Title;
            string titlePrefix = txtTitlePrefix.Text.Trim();
            string description = group.Description;

            var createdIssue = CreateIssue(clashRuleName, groupName, titlePrefix, description);
            _addCreatedIssueAction.Invoke(createdIssue);

            // The whole group is linked to the one issue and shown with the group's own selected
            // components.
            App_Interface.ReportClashesById(group.ClashIds, createdIssue.GetGuid());
            App_Interface.ShowClashesById(group.ClashIds, group.SelectedComponentGuids);

            SaveViewpointAndComment(ref createdIssue);
        }

        /// <summary>
        /// Builds one issue for the whole selection. Unlike the analytics count in CreateIssues,
        /// this count adds every clash inside each group plus each single clash. Both lists are
        /// returned for the camera restore.
        /// </summary>
        private void CreateSingleIssue(
            ManagedClashResultsIssueInfo selectedClashes,
            out List<string> allClashIds,
            out List<string> allSelectedComponentGuids,
            bool isModelSpecificationResult)
        {
            var titlePrefix = txtTitlePrefix.Text.Trim();
            var clashNumber = 0;

            allClashIds = new List<string>();
            allSelectedComponentGuids = new List<string>();

            var clashRuleName = selectedClashes.RuleTitle;
            foreach (var group in selectedClashes.Groups)
            {
                allClashIds.AddRange(group.ClashIds);
                allSelectedComponentGuids.AddRange(group.SelectedComponentGuids);
                // A group adds its clash count, and a single clash adds 1.
                clashNumber += group.ClashIds.Length;
            }
            foreach (var clash in selectedClashes.Clashes)
            {
                allClashIds.Add(clash.Id);
                allSelectedComponentGuids.AddRange(clash.SelectedComponentGuids);
                clashNumber += 1;
            }

            // The text key depends on the flag passed in. The localized grouped-conflicts text is
            // passed as the result name for the title.
            var stringId = PRIVIVEX.Localization.GetText(isModelSpecificationResult ? "CD_GROUPED_IDS_FAILURES" : "CD_GROUPED_CLASHES");
            var clashesTitle = PRIVIVEX.Localization.GetText("CD_GROUPED_CONFLICTS");
            // In single-issue mode the description is the localized count, for example "...: 7"
            // for two groups of 3 clashes plus one single clash.
            var createdIssue = CreateIssue(clashRuleName, clashesTitle, titlePrefix, $"{stringId}: {clashNumber}");
            _addCreatedIssueAction.Invoke(createdIssue);

            // One call links every selected clash to the single issue.
            App_Interface.ReportClashesById(allClashIds.ToArray(), createdIssue.GetGuid());
            App_Interface.ShowClashesById(allClashIds.ToArray(), allSelectedComponentGuids.ToArray());

            SaveViewpointAndComment(ref createdIssue);
        }

        /// <summary>
        /// Create new BC_Issue
        /// </summary>
        private BC_Issue CreateIssue(
            string clashRuleName,
            string clashResultName,
            string titlePrefix,
            string description)
        {
            // Creates the issue and applies each form value in turn. Every Save step checks the
            // issue's operation permission or handles its own failure, so a field the user may not
            // change is skipped without stopping the others. The offline milestone and owner steps
            // can add a milestone or a user to the project.
            BC_Issue newIssue = _project.CreateIssue();

            SaveTitle(clashRuleName, clashResultName, titlePrefix, ref newIssue);
            SaveType(ref newIssue);
            SaveArea(ref newIssue);
            SaveLabels(ref newIssue);
            SavePriority(ref newIssue);
            SaveMilestone(ref newIssue);
            SaveVisibility(ref newIssue);
            SaveOwner(ref newIssue);
            SaveDescription(description, ref newIssue);
            // Status 0 is set on every new issue where allowed.
            SaveStatus(ref newIssue);
            // Runs after SaveMilestone, so the deadline comparison in TrySaveDeadline sees the
            // issue with its milestone already set.
            SaveDeadline(ref newIssue);
            SaveCustomComboField(ref newIssue, this.customField1ComboBox, BC_FieldId.fieldIdCustomSelect1, BC_Operation.operationIssueChangeCustomSelectField1);
            SaveCustomComboField(ref newIssue, this.customField2ComboBox, BC_FieldId.fieldIdCustomSelect2, BC_Operation.operationIssueChangeCustomSelectField2);
            SaveCustomTextField(ref newIssue, this.customField3TextBox, BC_FieldId.fieldIdCustomText1, BC_Operation.operationIssueChangeCustomTextField1);
            SaveCustomTextField(ref newIssue, this.customField4TextBox, BC_FieldId.fieldIdCustomText2, BC_Operation.operationIssueChangeCustomTextField2);

            return newIssue;
        }

        private void SaveTitle(string clashRuleName, string clashResultName, string titlePrefix, ref BC_Issue issue)
        {
            if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeTitle)) return;

            // With no prefix and both checkboxes off, the rule name becomes the title.
            // IsTitleDefined also keeps OK disabled in that state.
            if (!IsTitleDefined())
            {
                issue.SetTitle(clashRuleName);
                return;
            }
            // Build title
            var titleParts = new List<string>();
            // The untrimmed text decides whether the prefix is included, but the trimmed
            // titlePrefix is what is added.
            if (!string.IsNullOrEmpty(txtTitlePrefix.Text))
                titleParts.Add(titlePrefix);
            if (checkBoxAddConflictRuleName.Checked)
                titleParts.Add(clashRuleName);
            if (checkBoxAddConflictResultName.Checked)
                titleParts.Add(clashResultName);

            // Remove any null or whitespace-only elements
            titleParts.RemoveAll(part => string.IsNullOrWhiteSpace(part));

            // The parts are joined with " - ", so prefix "A", rule "R" and result "C" give "A - R
            // - C". Parts that are empty or whitespace are dropped first.
            string title = string.Join(" - ", titleParts);

            issue.SetTitle(title);
        }

        private void SaveType(ref BC_Issue issue)
        {
            // With nothing selected the type is not written, and the issue keeps the type it was
            // created with.
            if (cmbType.SelectedItem != null)
            {
                if (cmbType.SelectedIndex > -1)
                {
                    // SelectedValue is the item's Index, which is the type option index set by
                    // FillTypes.
                    uint type = (uint)cmbType.SelectedValue;

                    if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeType))
                    {
                        issue.SetIssueType(type);
                    }
                }
            }
        }

        private void SaveArea(ref BC_Issue issue)
        {
            if (cmbArea.SelectedIndex > -1)
            {
                uint uiSelectedIndex = ((BC_ListItem)cmbArea.Items[cmbArea.SelectedIndex]).Index;

                if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeArea))
                {
                    issue.SetArea(uiSelectedIndex);
                }
            }
        }

        /// <summary>
        /// Flag positions are project label indexes and are passed to AddLabel as they are. A
        /// failure on one label is handled, and the remaining labels are still added.
        /// </summary>
        private void SaveLabels(ref BC_Issue issue)
        {

            for (uint i = 0; i < this._currentSelectedLabels.Length; i++)
            {
                if (this._currentSelectedLabels[i])
                {
                    try
                    {
                        issue.AddLabel(i);
                    }
                    catch (System.Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                }
            }
        }

        private void SaveDeadline(ref BC_Issue issue)
        {
            try
            {
                TrySaveDeadline(ref issue);
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void TrySaveDeadline(ref BC_Issue issue)
        {
            // With the picker disabled, nothing is written.
            if (dtpDeadline.Enabled)
            {
                // Here 0 means no own deadline. Once deadlineValueChanged is set and the issue
                // holds another value, 0 is written as well.
                uint deadline = CurrentDeadline();
                if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeDeadline))
                    return;
                // The deadline is written only after the user touched the deadline or milestone,
                // and only when it differs from what the new issue already has.
                if (deadlineValueChanged && (issue.GetEpochDeadline() != deadline))
                    issue.SetEpochDeadline(deadline);
            }
        }

        private void SavePriority(ref BC_Issue issue)
        {
            if (cmbPriority.SelectedItem != null)
            {
                if (cmbPriority.SelectedIndex > -1)
                {
                    uint priority = (uint)cmbPriority.SelectedValue;

                    if (issue.IsOperationAllowed(BC_Operation.operationIssueChangePriority))
                    {
                        issue.SetPriority(priority);
                    }
                }
            }
        }

        private void SaveMilestone(ref BC_Issue issue)
        {
            // Online a selection is needed. Offline the typed text is used, so the branch is
            // entered whatever the selection.
            if (cmbMilestone.SelectedIndex > -1 || !Globals.mWS_Params.IsEnabled)
            {
                // Offline with no selection this is 0, but the offline branch below uses the typed
                // text instead.
                uint uiSelectedIndex = cmbMilestone.SelectedIndex > -1 ? ((BC_ListItem)cmbMilestone.Items[cmbMilestone.SelectedIndex]).Index : 0;

                if (Globals.mWS_Params.IsEnabled)
                {
                    if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeMilestone))
                    {
                        issue.SetMilestone(uiSelectedIndex);
                    }
                }
                else
                {
                    // An empty text leaves the issue without a milestone.
                    if (string.IsNullOrEmpty(cmbMilestone.Text))
                        return;

                    // Without the web service, the milestone is typed free text. A project
                    // milestone with the same label is reused, otherwise it is added once.
                    uint milestoneIndex = uint.MaxValue;
                    for (uint j = 0; j < _project.GetNumberOfMilestones(); j++)
                    {
                        // The match is an exact, case-sensitive comparison with the typed text.
                        if (_project.GetMilestoneLabelByIndex(j) == cmbMilestone.Text)
                        {
                            milestoneIndex = j;
                            break;
                        }
                    }
                    // AddMilestone receives the current milestone count, for example 3 in a
                    // project with 3 milestones, and its returned index is used. The next issue in
                    // the batch then finds the new milestone by label.
                    if (milestoneIndex == uint.MaxValue)
                        milestoneIndex = _project.AddMilestone(_project.GetNumberOfMilestones(), cmbMilestone.Text);
                    issue.SetMilestone(milestoneIndex);
                }
            }
        }

        /// <summary>
        /// Offline nothing is written, even when a value is selected.
        /// </summary>
        private void SaveVisibility(ref BC_Issue issue)
        {
            if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeVisibility)) return;
            if (cmbVisibility.SelectedValue == null) return;
            // The cast relies on the Index value member set by FillVisibility.
            uint selectedVisibility = (uint)cmbVisibility.SelectedValue;
            if (Globals.mWS_Params.IsEnabled)
            {
                issue.SetVisibility(selectedVisibility);
            }
        }

        /// <summary>
        /// Chooses between removing the owner, setting a listed user and, offline only, setting a
        /// typed user.
        /// </summary>
        private void SaveOwner(ref BC_Issue issue)
        {
            bool ownerSelected = (cmbAssignedTo.SelectedIndex >= 0);
            // "Unassigned" is recognized by its displayed text, since its list index is not a real
            // user.
            bool unassignedSelected = (cmbAssignedTo.Text == PRIVIVEX.Localization.GetText(Globals.GUI_UNASSIGNED));
            // Computed before the permission check. It is the selected item's project user index,
            // or the index of a listed user whose label equals the typed text, or 0.
            uint iSelectedOwnerIndex = CurrentUserIndex();

            try
            {
                if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeOwner))
                {
                    return;
                }

                // Online the combo is a fixed drop-down list. Either the owner is removed for
                // "Unassigned", or the listed user's index is set.
                if (Globals.mWS_Params.IsEnabled)
                {
                    try
                    {
                        if (unassignedSelected)
                        {
                            issue.RemoveOwner();
                        }
                        else
                        {
                            issue.SetOwnerByIndex(iSelectedOwnerIndex);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Globals.HandleException(ex);
                        MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNSOBI)"), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // Offline, a blank text with no selection leaves the owner untouched.
                    try
                    {
                        if (unassignedSelected)
                        {
                            issue.RemoveOwner();
                        }
                        else if (ownerSelected || !Globals.IsNullOrWhiteSpace(cmbAssignedTo.Text))
                        {
                            // Get existing user, or add new user 
                            uint iUserIndex = GetOfflineUserIndex(ownerSelected);
                            issue.SetOwnerByIndex(iUserIndex);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Globals.HandleException(ex);
                        MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNSOBI)"), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Without the web service, a typed name not in the list creates a new user with a fresh
        /// GUID, using the name for all of its name fields.
        /// </summary>
        private uint GetOfflineUserIndex(bool ownerSelected)
        {
            // Called once per issue. The first call for a typed name adds the user, and later
            // calls with the same name only look up its index by the cached GUID. A name different
            // from the cached one adds another user.
            uint iSelectedOwnerIndex = 0;
            if (!Globals.mWS_Params.IsEnabled)
            {
                if (ownerSelected)
                {
                    iSelectedOwnerIndex = CurrentUserIndex();
                }
                else
                {
                    string sUserName = CurrentUserName();
                    if (_offlineAddedUserGuid == null || _offlineAddedUserName != sUserName)
                    {
                        string strGuid = System.Guid.NewGuid().ToString();
                        // The typed name fills every name field of the new user except one, which
                        // is left empty.
                        _project.AddUser(strGuid, sUserName, string.Empty, sUserName, sUserName);
                        _offlineAddedUserGuid = strGuid;
                        _offlineAddedUserName = sUserName;
                    }
                    iSelectedOwnerIndex = _project.GetUserIndexByGuid(_offlineAddedUserGuid);
                }
            }

            return iSelectedOwnerIndex;
        }

        /// <summary>
        /// The prefix is joined with no separator, so prefix "P: " and clash text "X" give "P: X".
        /// An empty prefix leaves the clash text as it is.
        /// </summary>
        private void SaveDescription(string clashDescription, ref BC_Issue issue)
        {
            if (txtDescriptionPrefix.Text != string.Empty)
            {
                clashDescription = txtDescriptionPrefix.Text + clashDescription;
            }
            if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeDescription))
            {
                issue.SetDescription(clashDescription);
            }
        }

        private void SaveStatus(ref BC_Issue issue)
        {
            if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus))
            {
                uint index = 0;
                issue.SetStatus(index);
            }
        }

        /// <summary>
        /// The viewpoint is taken from the current view, which is why the callers show the clash
        /// with ShowClashesById first.
        /// </summary>
        void SaveViewpointAndComment(ref BC_Issue issue)
        {
            // Without the right to create comments, the issue gets no comment, viewpoint or
            // snapshot.
            if (!issue.IsOperationAllowed(BC_Operation.operationIssueCreateComment)) return;

            // The wait cursor covers the comment, viewpoint and snapshot steps.
            Cursor.Current = Cursors.WaitCursor;
            {
                BC_Comment comment = issue.CreateComment();
                // Every generated comment gets the same fixed text.
                comment.SetText("<no comment>");

                // create viewpoint
                BC_ViewPoint viewpoint = comment.CreateViewPointWithSortedComponents();
                Utils.SaveSnapshot(ref viewpoint);
                // The view is set from the stored viewpoint right after the snapshot is taken.
                App_Interface.SetView3D(viewpoint);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// CurrentCustomFieldValue gives 0 when nothing usable is selected, so 0 is written in that
        /// case. An exception is handled here, so the remaining fields are still saved.
        /// </summary>
        private void SaveCustomComboField(ref BC_Issue issue, ComboBox customFieldComboBox, BC_FieldId id, BC_Operation operation)
        {
            try
            {
                if (issue.IsOperationAllowed(operation))
                {
                    issue.SetCustomSelectFieldValueById(id, CurrentCustomFieldValue(customFieldComboBox));
                }
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The text is written untrimmed, including an empty text.
        /// </summary>
        private void SaveCustomTextField(ref BC_Issue issue, TextBox customFieldTextBox, BC_FieldId id, BC_Operation operation)
        {
            try
            {
                if (issue.IsOperationAllowed(operation))
                {
                    issue.SetCustomTextFieldValueById(id, customFieldTextBox.Text);
                }
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        #endregion

        #region Get Values from Form

        /// <summary>
        /// Prefers the selected item's project index. With nothing selected it matches the trimmed
        /// typed text against each label. If several match, the last one wins, and with no match
        /// the result is 0.
        /// </summary>
        uint CurrentUserIndex()
        {
            uint index2 = 0;
            BC_ListItem currentUser = CurrentUser();
            if (currentUser != null)
            {
                index2 = currentUser.Index;
            }
            else
            {
                foreach (BC_ListItem item in cmbAssignedTo.Items)
                {
                    if (string.Equals(item.Label, cmbAssignedTo.Text.Trim()))
                    {
                        index2 = item.Index;
                    }
                }
            }
            return index2;
        }

        /// <summary>
        /// Returns the selected list item, or null when the list is empty or nothing is selected.
        /// </summary>
        BC_ListItem CurrentUser()
        {
            BC_ListItem user = null;
            if (cmbAssignedTo.Items.Count <= 0)
                return user;

            if (cmbAssignedTo.SelectedIndex == -1)
                return user;

            try
            {
                user = (BC_ListItem)cmbAssignedTo.Items[cmbAssignedTo.SelectedIndex];
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }

            return user;
        }

        /// <summary>
        /// Returns the selected item's label, or the trimmed typed text when nothing is selected.
        /// </summary>
        string CurrentUserName()
        {
            BC_ListItem user = CurrentUser();
            if (user == null)
            {
                return cmbAssignedTo.Text.Trim();
            }
            else
            {
                return user.Label;
            }

        }

        uint CurrentDeadline()
        {
            uint uDeadline = 0;
            // Returns 0 when the picker is disabled or the issue follows the milestone deadline.
            // TrySaveDeadline and ApplyValues both treat 0 as "no own deadline".
            if (dtpDeadline.Enabled)
            {
                if (!IssueHasNoDeadline())
                {
                    try
                    {
                        // Seconds since the Unix epoch at local midnight of the chosen day, with
                        // no time zone shift. Each whole day adds 86,400 seconds. The picker's
                        // MinDate and MaxDate keep the count inside the uint range.
                        TimeSpan ts = dtpDeadline.Value.Date - new DateTime(1970, 1, 1);
                        uDeadline = (uint)ts.TotalSeconds;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            return uDeadline;

        }

        /// <summary>
        /// Any failed cast leaves the result at 0, such as a null SelectedValue or a value that is
        /// not a boxed uint.
        /// </summary>
        uint CurrentCustomFieldValue(ComboBox customFieldBox)
        {
            uint uCustomFieldValue = 0;

            if (customFieldBox.Items.Count > 0)
            {
                try
                {
                    uCustomFieldValue = (uint)customFieldBox.SelectedValue;
                }
                catch (System.Exception)
                {
                }
            }

            return uCustomFieldValue;
        }

        /// <summary>
        /// Returns 0 when nothing is selected or the value is not a uint.
        /// </summary>
        uint CurrentVisibility()
        {
            if (cmbVisibility.SelectedValue == null)
                return 0;

            try
            {
                return (uint)cmbVisibility.SelectedValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The mandatory labels check reads this joined text, so any selected label counts.
        /// </summary>
        string CurrentLabels()
        {
            return txtLabels.Text;
        }


        #endregion

        #region Combobox Event Handlers

        /// <summary>
        /// Also raised while FillAreas, Initialize and ClearMandatoryFields change the selection.
        /// ApplyValues detaches it while it restores the area.
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BC_ListItem item = (BC_ListItem)cmbArea.SelectedItem;
                if (item != null)
                {
                    uint areaIndex = item.Index;
                    // Choosing an area preselects its responsible user when that user can own
                    // issues. Otherwise the assignee is left as it was.
                    string userGuid = GetResponsibleUserGuidByAreaIndex(areaIndex);
                    if (!string.IsNullOrEmpty(userGuid))
                    {
                        SetAssignedUserByGuid(userGuid);
                    }
                    EnableDisableOKButton();
                }
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// The header row's stored Index is 0, the same as label 0. DrawItem can arrive with
        /// e.Index -1, in which case the lookup throws and the catch skips drawing.
        /// </summary>
        private void cmbLabels_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ComboBox combo = (ComboBox)sender;
                // The selection flag is looked up by the label's project index, not by its
                // position in the list, because inactive labels are skipped in the list.
                var index = (int)((BC_ListItem)combo.Items[e.Index]).Index;
                HighlightComboItems(combo, _currentSelectedLabels, e, index);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Index is the label's project index for the flag lookup. e.Index is the row position,
        /// used for the item and for the header test.
        /// </summary>
        private void HighlightComboItems(ComboBox combo, bool[] currentSelection, DrawItemEventArgs e, int Index)
        {
            try
            {
                // Background, text and focus rectangle are drawn by hand because the combo is
                // owner-drawn.
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    Font font = e.Font;
                    // e.Index > 0 leaves the header row unbolded even though its stored index 0
                    // may also be a real label's index.
                    if (e.Index > 0 && currentSelection[Index])
                        font = new Font(font, FontStyle.Bold);
                    e.DrawBackground();
                    BC_ListItem item = (BC_ListItem)combo.Items[e.Index];
                    e.Graphics.DrawString(item.Label, font, brush, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For example, picking the row for label 3 sets flag 3. After the reset to the header row,
        /// picking it again clears the flag.
        /// </summary>
        private void cmbLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the header row. Picking a real label toggles its flag, and Enter and
                // Click reset the selection to 0 so the same label can be picked again to toggle
                // it off.
                if (cmbLabels.SelectedIndex > 0)
                {
                    uint iLabelIndex = ((BC_ListItem)cmbLabels.SelectedItem).Index;
                    _currentSelectedLabels[iLabelIndex] = !_currentSelectedLabels[iLabelIndex];
                    RefreshLabels();
                }
            }
            catch (System.Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        private void cmbLabels_Enter(object sender, EventArgs e)
        {
            // Setting row 0 raises SelectedIndexChanged, which ignores the header row.
            this.cmbLabels.SelectedIndex = 0;
        }

        private void cmbLabels_Click(object sender, EventArgs e)
        {
            this.cmbLabels.SelectedIndex = 0;
        }

        #endregion

        #region Control Event Handlers

        /// <summary>
        /// The designer sets DialogResult.Cancel on this button and makes it the form's
        /// CancelButton, so Escape also clicks it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CreateIssues does not rethrow, so the event is tracked and the form closes whether or
        /// not every issue was created.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            CreateIssues();
            SharedAnalytics.TrackEvent("Conflicts", "Batch generate issues");
            Close();
        }

        /// <summary>
        /// Acts only while the picker is enabled. The marker makes SetDateControl show the
        /// milestone deadline again.
        /// </summary>
        private void btnClearDeadline_Click(object sender, EventArgs e)
        {
            if (dtpDeadline.Enabled)
            {
                sCurrentDeadline = Globals.NO_DEADLINE;
                SetDateControl();
                EnableDisableOKButton();
            }
        }

        private void dtpDeadline_Enter(object sender, EventArgs e)
        {
            // An empty, visible label means no date had been set. Entering the picker starts it at
            // today, unless today equals the milestone deadline, in which case the issue keeps
            // following the milestone.
            if (this.lblDeadlineValue.Visible && this.lblDeadlineValue.Text == "")
            {
                this.dtpDeadline.Value = DateTime.Today;
                string sDT = string.Format("{0:dd-MM-yyyy}", this.dtpDeadline.Value);
                string sMSD = GetCurrentMilestoneDeadline();
                if (sDT != sMSD)
                {
                    sCurrentDeadline = sDT;
                }
                else
                {
                    sCurrentDeadline = "";
                }
            }
            ShowDeadlineLabel(false);
            EnableDisableOKButton();
        }

        /// <summary>
        /// Also raised by values set in code, as in SetDateControl, dtpDeadline_Enter and
        /// lblDeadlineValue_Click. The clear button is enabled only when the day differs from the
        /// milestone deadline.
        /// </summary>
        private void dtpDeadline_ValueChanged(object sender, EventArgs e)
        {
            DateTime dt = dtpDeadline.Value;
            string sDT = string.Format("{0:dd-MM-yyyy}", dt);
            // Every change, from the user or from code, overwrites the working deadline with the
            // picker's day.
            sCurrentDeadline = sDT;

            string sMSD = GetCurrentMilestoneDeadline();
            btnClearDeadline.Enabled = (sDT != sMSD);
        }

        /// <summary>
        /// A day equal to the milestone deadline is stored as an empty string, which
        /// IssueHasNoDeadline treats as no own deadline. SetDateControl then shows the label again,
        /// or keeps the picker for an own date.
        /// </summary>
        private void dtpDeadline_Leave(object sender, EventArgs e)
        {
            DateTime dt = dtpDeadline.Value;
            string sDT = string.Format("{0:dd-MM-yyyy}", dt);

            string sMSD = GetCurrentMilestoneDeadline();
            if (sDT != sMSD)
            {
                sCurrentDeadline = sDT;
            }
            else
            {
                sCurrentDeadline = "";
            }

            SetDateControl();
        }

        /// <summary>
        /// An empty label means no date yet, so the picker starts at today. Focusing the picker
        /// then raises dtpDeadline_Enter.
        /// </summary>
        private void lblDeadlineValue_Click(object sender, EventArgs e)
        {
            if (dtpDeadline.Enabled)
            {
                if (string.IsNullOrEmpty(lblDeadlineValue.Text))
                {
                    dtpDeadline.Value = DateTime.Today;
                }
                ShowDeadlineLabel(false);
                dtpDeadline.Focus();
            }
        }

        /// <summary>
        /// deadlineValueChanged gates TrySaveDeadline. Without a change here or in the milestone
        /// handler, the issue keeps its default deadline.
        /// </summary>
        private void lblDeadlineValue_TextChanged(object sender, EventArgs e)
        {
            deadlineValueChanged = true;
        }

        /// <summary>
        /// Runs once, after the form first appears with its translated captions and final control
        /// states. Captions follow their controls' enabled state, the buttons and stars are placed
        /// from measured text, and OK is evaluated.
        /// </summary>
        private void ClashImport_Shown(object sender, EventArgs e)
        {
            GreyOutLabelsForDisabledControls();

            RearrangeIssueButtons();
            RearrangeStarLabels();
            EnableDisableOKButton();
            // This handler is attached only after the form is shown, so the label updates made
            // during Initialize do not count as a user change to the deadline.
            this.lblDeadlineValue.TextChanged += new EventHandler(this.lblDeadlineValue_TextChanged);
        }

        /// <summary>
        /// The button is enabled only when lastUsedValues has data, so a press normally reaches
        /// ApplyLastUsedValues. After the first press the caption says the values are applied and
        /// the button offers a reset. A second press puts both texts back.
        /// </summary>
        private void btnApplyValues_Click(object sender, EventArgs e)
        {
            if (lastUsedValues?.HasData == false)
            {
                return;
            }

            ApplyLastUsedValues();

            // Updates label text
            lblTopAction.Text = NormalizeSingleLineLabelText(lastUsedValuesApplied
                ? PRIVIVEX.Localization.GetText(Globals.TEXT_LAST_USED_VALUES_ARE_APPLIED)
                : PRIVIVEX.Localization.GetText(Globals.TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE));

            // Update button text
            btnApplyValues.Text = lastUsedValuesApplied
                ? PRIVIVEX.Localization.GetText(Globals.GUI_RESET_VALUES)
                : PRIVIVEX.Localization.GetText(Globals.GUI_APPLY_VALUES);

            // Hide info label
            lblApplyValuesInfo.Visible = false;
            // The texts changed width, so the row is laid out again.
            RearrangeTopActionsControls();
        }

        /// <summary>
        /// Each of these change handlers only re-evaluates the OK button for the field just
        /// changed.
        /// </summary>
        private void customField1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        private void customField2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        private void customField3TextBox_TextChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        private void customField4TextBox_TextChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        private void cmbPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        private void cmbAssignedTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisableOKButton();
        }

        /// <summary>
        /// Also raised during FillMilestones, Initialize, ClearMandatoryFields and ApplyValues.
        /// Offline the working deadline is left as it is.
        /// </summary>
        private void cmbMilestone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Globals.mWS_Params.IsEnabled)
            {
                // Selecting a milestone resets the deadline to that milestone's deadline, dropping
                // any date picked before.
                this.sCurrentDeadline = this.GetCurrentMilestoneDeadline();
            }
            // this.Visible excludes the SelectedIndex changes raised while the lists are filled
            // during construction. Only a real user choice marks the deadline as changed.
            if (this.Visible && sCurrentDeadline != Globals.NO_DEADLINE)
            {
                this.deadlineValueChanged = true;
            }
            // After a milestone choice online, the working deadline equals the milestone's, so
            // SetDateControl shows the read-only milestone label.
            this.SetDateControl();
            this.EnableDisableOKButton();
        }

        /// <summary>
        /// Attached to grpTopActions and panelTop. Only the bottom side gets a border width, so a
        /// single line in borderColor is drawn along the bottom of the area being repainted.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            if (!panelBottom.Visible)
                return;
            // Only the bottom edge is drawn. The early return keeps the hidden bottom panel's
            // border from being painted.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle,
                borderColor, 0, ButtonBorderStyle.None,
                borderColor, 0, ButtonBorderStyle.None,
                borderColor, 0, ButtonBorderStyle.None,
               borderColor, borderWidth, borderStyle);
        }

        /// <summary>
        /// A prefix of only spaces counts as no prefix.
        /// </summary>
        private void txtTitle_KeyUp(object sender, KeyEventArgs e)
        {
            var validTitle = !string.IsNullOrWhiteSpace(txtTitlePrefix.Text);
            // EnableDisableOKButton runs only when the prefix turns valid or invalid, not on every
            // key press.
            if (validTitle != ValidTitlePrefix)
                ValidTitlePrefix = validTitle;
        }

        /// <summary>
        /// Every set re-evaluates the OK button, including the one in SetDefaultTitle.
        /// </summary>
        bool ValidTitlePrefix
        {
            get => _validTitlePrefix;
            set
            {
                _validTitlePrefix = value;
                EnableDisableOKButton();
            }
        }

        /// <summary>
        /// Backing value, read by IsTitleDefined through ValidTitlePrefix.
        /// </summary>
        bool _validTitlePrefix;

        #endregion

        #region CheckBoxes Event Handlers

        /// <summary>
        /// Each checkbox can be the only title source, so a change re-evaluates OK.
        /// </summary>
        private void checkBoxAddClashName_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void checkBoxAddClashRuleName_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        // Decides the state of the OK next to normal checks. IsTitleDefined uses the CheckBoxes AddClashName and AddClashRuleName to decide if a title is defined.
        private bool IsTitleDefined()
        {
            _isTitleDefined = ValidTitlePrefix || checkBoxAddConflictResultName.Checked || checkBoxAddConflictRuleName.Checked;
            return _isTitleDefined;
        }

        /// <summary>
        /// Holds the last result of IsTitleDefined.
        /// </summary>
        private bool _isTitleDefined;

        // Set checkboxes for standard case. Only title is defined.
        void SetDefaultTitle()
        {
            ValidTitlePrefix = !string.IsNullOrWhiteSpace(txtTitlePrefix.Text);
            // Checking the box raises its CheckedChanged handler, which re-evaluates OK.
            checkBoxAddConflictResultName.Checked = true;
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Writes the current form state into initialValues, creating the object on first use.
        /// </summary>
        private void SetPropertiesToCurrentValues()
        {
            if (initialValues == null)
                initialValues = new IssueLastUsedValues();

            PopulateLastUsedValues(initialValues);
        }

        /// <summary>
        /// Called only after TryCreateIssues and the analytics call return without an exception. It
        /// writes into the caller's object when there is one.
        /// </summary>
        private void SaveLastUsedValues()
        {
            if (lastUsedValues == null)
            {
                lastUsedValues = new IssueLastUsedValues();
            }

            PopulateLastUsedValues(lastUsedValues);
            lastUsedValues.HasData = true;
        }

        /// <summary>
        /// The parameter hides the field of the same name, so this writes into whichever object is
        /// passed, initialValues or lastUsedValues. An unselected combo is stored as 0. Label flags
        /// become a list of indexes, so flags set at 1 and 3 give 1 and 3.
        /// </summary>
        private void PopulateLastUsedValues(IssueLastUsedValues lastUsedValues)
        {
            // The type, area, milestone and priority are stored as the items' project indexes,
            // which ApplyValues matches against the listed items.
            lastUsedValues.iType = this.cmbType.SelectedIndex == -1 ? 0 : (int)((BC_ListItem)this.cmbType.SelectedItem).Index;
            lastUsedValues.iArea = this.cmbArea.SelectedIndex == -1 ? 0 : (int)((BC_ListItem)this.cmbArea.SelectedItem).Index;
            lastUsedValues.uiMilestone = this.cmbMilestone.SelectedIndex == -1 ? 0 : ((BC_ListItem)this.cmbMilestone.SelectedItem).Index;
            // ApplyValues first selects the assignee by this index. It falls back to the stored
            // name only when the index selects nothing.
            lastUsedValues.sUser = CurrentUserName();
            lastUsedValues.uiUserIndex = CurrentUserIndex();
            lastUsedValues.uiDeadline = CurrentDeadline();
            lastUsedValues.uiPriority = this.cmbPriority.SelectedIndex == -1 ? 0 : ((BC_ListItem)this.cmbPriority.SelectedItem).Index;
            // The custom select fields store the option's project index. -1 ("none") is stored as
            // 0.
            lastUsedValues.iCustomField1 = (int)(customField1ComboBox.SelectedIndex == -1 ? 0 : CurrentCustomFieldValue(customField1ComboBox));
            lastUsedValues.iCustomField2 = (int)(customField2ComboBox.SelectedIndex == -1 ? 0 : CurrentCustomFieldValue(customField2ComboBox));
            // Text values are trimmed before they are stored.
            lastUsedValues.sCustomField3 = this.customField3TextBox.Text.Trim();
            lastUsedValues.sCustomField4 = this.customField4TextBox.Text.Trim();
            lastUsedValues.uiVisibility = CurrentVisibility();
            lastUsedValues.sTitle = this.txtTitlePrefix.Text.Trim();
            lastUsedValues.sDescription = this.txtDescriptionPrefix.Text.Trim();
            lastUsedValues.bAddConflictRuleName = this.checkBoxAddConflictRuleName.Checked;
            lastUsedValues.bAddConflictResultName = this.checkBoxAddConflictResultName.Checked;

            // Labels
            lastUsedValues.aLabels.Clear();
            // The approvers list is emptied, and nothing is added to it.
            lastUsedValues.aApprovers.Clear();
            if (this._currentSelectedLabels != null)
            {
                for (uint i = 0; i < this._currentSelectedLabels.Length; i++)
                {
                    if (this._currentSelectedLabels[i])
                    {
                        lastUsedValues.aLabels.Add(i);
                    }
                }
            }

            // Marks the object as holding data, which also marks the initialValues snapshot.
            lastUsedValues.HasData = true;
        }

        /// <summary>
        /// Toggles between the caller's last used values and the startup snapshot, then records
        /// which one was applied.
        /// </summary>
        private void ApplyLastUsedValues()
        {
            // Apply only when we have data
            if (lastUsedValues?.HasData == false)
            {
                return;
            }

            // If Initialize stopped before its snapshot, the form as it is now becomes the
            // snapshot.
            if (initialValues == null)
            {
                initialValues = new IssueLastUsedValues();
                PopulateLastUsedValues(initialValues);
            }

            // The button toggles. The first click applies the last used values and the second
            // restores the snapshot taken at startup.
            var sourceForApply = lastUsedValuesApplied ? initialValues : lastUsedValues;
            // ApplyValues restores every field first, and the flag flips only after it returns.
            ApplyValues(sourceForApply);

            lastUsedValuesApplied = !lastUsedValuesApplied;
            // The event name says whether values were applied or reset.
            SharedAnalytics.TrackEvent("Issue management", lastUsedValuesApplied ? "Apply last used values" : "Reset last used values");
        }

        /// <summary>
        /// The parameter hides the field, so the values come from whichever object
        /// ApplyLastUsedValues chose. Combos are restored by project index through
        /// SelectComboSelectField, so a value missing from the current list leaves that combo
        /// unselected.
        /// </summary>
        private void ApplyValues(IssueLastUsedValues lastUsedValues)
        {
            // Type
            if (lastUsedValues.iType >= 0)
            {
                // The stored type is a project option index, not a list position.
                SelectComboSelectField(this.cmbType, (uint)lastUsedValues.iType);
            }
            else
            {
                this.cmbType.SelectedIndex = -1;
            }

            // Area
            try
            {
                // The area handler is detached while restoring, so it cannot overwrite the
                // restored assignee with the area's responsible user.
                this.cmbArea.SelectedIndexChanged -= new EventHandler(this.cmbArea_SelectedIndexChanged);
            }
            catch { }
            if (lastUsedValues.iArea >= 0)
            {
                SelectComboSelectField(this.cmbArea, (uint)lastUsedValues.iArea);
            }
            else
            {
                this.cmbArea.SelectedIndex = -1;
            }
            try
            {
                // Reattached after the area is set, so later user choices again preselect the
                // responsible user.
                this.cmbArea.SelectedIndexChanged += new EventHandler(this.cmbArea_SelectedIndexChanged);
            }
            catch { }

            // Milestone
            SelectComboSelectField(this.cmbMilestone, lastUsedValues.uiMilestone);

            // Priority
            SelectComboSelectField(this.cmbPriority, lastUsedValues.uiPriority);

            // User
            SelectComboSelectField(this.cmbAssignedTo, lastUsedValues.uiUserIndex);
            // A free-text assignee not in the list is restored as typed text.
            if (this.cmbAssignedTo.SelectedIndex == -1 && !string.IsNullOrWhiteSpace(lastUsedValues.sUser))
            {
                // Offline the combo accepts free text, so a typed name comes back as text.
                this.cmbAssignedTo.Text = lastUsedValues.sUser;
            }

            // Deadline
            if (lastUsedValues.uiDeadline > 0)
            {
                // The milestone selection above raised cmbMilestone_SelectedIndexChanged, which
                // online set the deadline from the milestone. This block runs afterwards, so the
                // stored deadline replaces it.
                try
                {
                    // Seconds since the epoch become a day at 86,400 seconds per day, so 864,000
                    // is ten days after the epoch start. The day is formatted as dd-MM-yyyy for
                    // SetDateControl.
                    DateTime epochDate = new DateTime(1970, 1, 1);
                    epochDate = epochDate.AddSeconds(lastUsedValues.uiDeadline);
                    DateTime streetDate = epochDate.Date;
                    sCurrentDeadline = string.Format("{0:dd-MM-yyyy}", streetDate);
                }
                catch
                {
                    // A value that cannot be turned into a date falls back to the marker.
                    sCurrentDeadline = Globals.NO_DEADLINE;
                }
            }
            else
            {
                sCurrentDeadline = Globals.NO_DEADLINE;
            }
            // SetDateControl shows the restored day in the picker, or the milestone deadline when
            // the stored value is 0.
            SetDateControl();

            // Custom Fields
            if (lastUsedValues.iCustomField1 >= 0)
            {
                // The stored value is the option's project index, matched against each item's
                // Index.
                SelectComboSelectField(this.customField1ComboBox, (uint)lastUsedValues.iCustomField1);
            }
            else
            {
                customField1ComboBox.SelectedIndex = -1;
            }
            if (lastUsedValues.iCustomField2 >= 0)
            {
                SelectComboSelectField(this.customField2ComboBox, (uint)lastUsedValues.iCustomField2);
            }
            else
            {
                customField2ComboBox.SelectedIndex = -1;
            }
            // Null text fields become empty strings.
            this.customField3TextBox.Text = lastUsedValues.sCustomField3 ?? string.Empty;
            this.customField4TextBox.Text = lastUsedValues.sCustomField4 ?? string.Empty;

            // Visibility
            SelectComboSelectField(this.cmbVisibility, lastUsedValues.uiVisibility);

            // Labels
            if (this._currentSelectedLabels != null)
            {
                // Every flag is cleared before the stored indexes are set, so labels missing from
                // the source end up unselected.
                Array.Clear(this._currentSelectedLabels, 0, this._currentSelectedLabels.Length);
            }

            if (this._currentSelectedLabels != null)
            {
                foreach (uint labelIndex in lastUsedValues.aLabels)
                {
                    // Label indexes outside the current project's label range are ignored.
                    if (labelIndex < this._currentSelectedLabels.Length)
                    {
                        this._currentSelectedLabels[labelIndex] = true;
                    }
                }
            }

            // Titles/Descriptions
            this.txtTitlePrefix.Text = lastUsedValues.sTitle ?? string.Empty;
            // A null prefix or description becomes an empty string.
            this.txtDescriptionPrefix.Text = lastUsedValues.sDescription ?? string.Empty;
            this.checkBoxAddConflictRuleName.Checked = lastUsedValues.bAddConflictRuleName;
            this.checkBoxAddConflictResultName.Checked = lastUsedValues.bAddConflictResultName;

            // RefreshLabels rebuilds the joined text from the restored flags and re-evaluates OK.
            // The final call evaluates it once more after the checkboxes and prefix changed.
            RefreshLabels();
            EnableDisableOKButton();
        }

        /// <summary>
        /// Returns the rule-name checkbox state.
        /// </summary>
        bool AddClashRuleNameToTitle()
        {
            return (checkBoxAddConflictRuleName.Checked);
        }

        /// <summary>
        /// Reads the camera position, direction, up vector, field of view and view-to-world scale,
        /// and whether the camera is perspective.
        /// </summary>
        private void StoreInitialCameraPosition()
        {
            IssueAPI.GetCamera(out _pX, out _pY, out _pZ, out _dX, out _dY, out _dZ, out _uX, out _uY, out _uZ, out _fieldOfViewAngle, out _viewToWorldScale);
            _isCameraPerspective = IssueAPI.IsCameraPerspective();
        }

        private void RestoreCameraPosition(List<string> ids, List<string> selectedComponentGuids)
        {
            App_Interface.ShowClashesById(ids.ToArray(), selectedComponentGuids.ToArray());
            if (_isCameraPerspective)
            {
                try
                {
                    IssueAPI.SetPerspectiveCamera(_pX, _pY, _pZ,
                                            _dX, _dY, _dZ,
                                            _uX, _uY, _uZ,
                                            _fieldOfViewAngle,
                                            false); // animation: disabled, otherwise the camera may not be in its initial state when the continue button is pressed
                }
                catch (System.Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
            else
            {
                try
                {
                    IssueAPI.SetOrthographicCamera(_pX, _pY, _pZ,
                                             _dX, _dY, _dZ,
                                             _uX, _uY, _uZ,
                                             (_viewToWorldScale * 2.0), // multiply by 2, because JaltaTra BCF uses width and Zoom uses half width
                                             false); // animation: disabled, otherwise the camera may not be in its initial state when the continue button is pressed
                }
                catch (System.Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Starts from enabled and turns false for each failing check. Type, area and priority
        /// block OK whenever they are enabled, visible and empty, star or not. The milestone check
        /// applies only online, because offline the milestone is free text.
        /// </summary>
        private void EnableDisableOKButton()
        {
            bool bResult = true;

            if (this.cmbType.Enabled && this.cmbType.Visible && this.cmbType.SelectedIndex == -1)
            {
                bResult = false;
            }

            if (this.cmbArea.Enabled && this.cmbArea.Visible && this.cmbArea.SelectedIndex == -1)
            {
                bResult = false;
            }

            if (Globals.mWS_Params.IsEnabled)
            {
                if (this.cmbMilestone.Enabled && this.cmbMilestone.Visible && this.cmbMilestone.SelectedIndex == -1)
                {
                    bResult = false;
                }
            }

            if (this.cmbPriority.Enabled && this.cmbPriority.Visible && this.cmbPriority.SelectedIndex == -1)
            {
                bResult = false;
            }

            // The assignee blocks OK only when it is marked mandatory and the text is empty. Typed
            // names count as filled.
            if (this.cmbAssignedTo.Enabled && this.cmbAssignedTo.Visible && this.lblAssignedToStar.Visible && this.cmbAssignedTo.Text == "")
            {
                bResult = false;
            }

            // A missing deadline blocks OK only when it is mandatory and the milestone supplies no
            // deadline either.
            if (this.dtpDeadline.Enabled &&
                this.btnClearDeadline.Visible &&
                this.sCurrentDeadline == Globals.NO_DEADLINE &&
                this.GetCurrentMilestoneDeadline() == Globals.NO_DEADLINE &&
                this.lblDeadlineStar.Visible)
            {
                bResult = false;
            }

            // The labels check reads the joined label text, so it passes as soon as any label is
            // selected.
            if (this.cmbLabels.Enabled && this.cmbLabels.Visible && this.CurrentLabels() == "" && this.lblLabelsStar.Visible)
            {
                bResult = false;
            }


            // Custom fields block OK only when they are enabled, visible, empty and starred.
            if (this.customField1ComboBox.Enabled && this.customField1ComboBox.Visible && this.customField1ComboBox.SelectedIndex == -1 && this.customField1Star.Visible)
            {
                bResult = false;
            }


            if (this.customField2ComboBox.Enabled && this.customField2ComboBox.Visible && this.customField2ComboBox.SelectedIndex == -1 && this.customField2Star.Visible)
            {
                bResult = false;
            }

            if (this.customField3TextBox.Enabled && this.customField3TextBox.Visible && this.customField3TextBox.Text == "" && this.customField3Star.Visible)
            {
                bResult = false;
            }

            if (this.customField4TextBox.Enabled && this.customField4TextBox.Visible && this.customField4TextBox.Text == "" && this.customField4Star.Visible)
            {
                bResult = false;
            }

            // OK also needs a title source: a prefix, or one of the two name checkboxes.
            btnOk.Enabled = bResult && IsTitleDefined();
        }

        /// <summary>
        /// Runs from the Shown handler, after captions are translated, because each star's place
        /// depends on its label's text width.
        /// </summary>
        private void RearrangeStarLabels()
        {
            PositionStarLabel(lblTypeStar, lblType);
            PositionStarLabel(lblAreaStar, lblArea);
            PositionStarLabel(lblMilestoneStar, lblMilestone);
            PositionStarLabel(lblLabelsStar, lblLabels);
            PositionStarLabel(lblPriorityStar, lblPriority);
            PositionStarLabel(lblAssignedToStar, lblAssignedTo);
            PositionStarLabel(lblDeadlineStar, lblDeadline);
            PositionStarLabel(customField1Star, customField1Label);
            PositionStarLabel(customField2Star, customField2Label);
            PositionStarLabel(customField3Star, customField3Label);
            PositionStarLabel(customField4Star, customField4Label);
        }

        /// <summary>
        /// For a right-aligned label at X 602 and 62 px wide, a star measuring 10 px is pulled back
        /// by 4. It lands at X 660, 3 px above the label's top.
        /// </summary>
        private void PositionStarLabel(Label starLabel, Label parentLabel)
        {
            System.Drawing.Point point = parentLabel.Location;
            int parentLabelTextWidth = TextRenderer.MeasureText(parentLabel.Text, parentLabel.Font).Width;
            if (parentLabelTextWidth > parentLabel.Width)
            {
                parentLabelTextWidth = parentLabel.Width;
            }

            int starPosition = 0;
            // The star is moved left by 40% of its own width so it overlaps the label's right
            // edge.
            starPosition = (int)(TextRenderer.MeasureText(starLabel.Text, starLabel.Font).Width * 0.4f);

            // Right-aligned labels end at their full width, and others end at the measured text
            // width, capped at the label width.
            if (parentLabel.TextAlign == ContentAlignment.TopRight)
                point.X += parentLabel.Width - starPosition;
            else
                point.X += parentLabelTextWidth - starPosition;
            point.Y -= 3;
            starLabel.Location = point;
        }

        /// <summary>
        /// With the designer sizes and all three controls visible, panelTop ends at 12 + 1150 =
        /// 1162, and adding 1 gives 1163. Cancel (75 px) is moved to end at 1163, OK to end at 1163
        /// - 75 - 8 = 1080, and the legend to end at 1080 - 75 - 8 = 997.
        /// </summary>
        private void RearrangeIssueButtons()
        {
            int iRightPosition = 0,
                iHorizontalOffset = 0;

            GetControlPosition(this.panelTop, ref iRightPosition, ref iHorizontalOffset);
            // The extra pixel moves the packing edge one pixel past panelTop's right edge.
            iRightPosition++;

            // Controls are packed right to left from the panel's right edge with 8 px gaps. Hidden
            // controls keep their place and take no space.
            iRightPosition = MoveVisibleButtonPosition(this.btnCancel, iRightPosition);

            iRightPosition = MoveVisibleButtonPosition(this.btnOk, iRightPosition);

            iRightPosition = MoveVisibleButtonPosition(this.lblMandatoryFields, iRightPosition);
            int iTextLength = TextRenderer.MeasureText(lblMandatoryFieldsStar.Text, lblMandatoryFieldsStar.Font).Width;
            // The star sits one pixel plus its own text width to the left of the legend, on the
            // legend's top.
            lblMandatoryFieldsStar.Location = new Point(lblMandatoryFields.Location.X - iTextLength - 1, lblMandatoryFields.Location.Y);
        }

        /// <summary>
        /// Gives the control's right edge and its width.
        /// </summary>
        private void GetControlPosition(Control ctrl, ref int iRightPosition, ref int iWidth)
        {
            iRightPosition = ctrl.Location.X + ctrl.Width;
            iWidth = ctrl.Width;
        }

        /// <summary>
        /// Moves a visible control horizontally so its right edge lands on iRightPosition, then
        /// returns the next right edge, its width plus an 8 px gap further left. A hidden control
        /// is not moved, and the same position is returned.
        /// </summary>
        private int MoveVisibleButtonPosition(Control ctrl, int iRightPosition)
        {
            int iNewRightPosition = iRightPosition;

            if (ctrl.Visible)
            {
                int iControlRightPosition = 0;
                int iControlWidth = 0;
                GetControlPosition(ctrl, ref iControlRightPosition, ref iControlWidth);

                int iHorizontalOffset = iRightPosition - iControlRightPosition;
                ctrl.Location = new Point(ctrl.Location.X + iHorizontalOffset, ctrl.Location.Y);
                iNewRightPosition -= iControlWidth;
                iNewRightPosition -= 8; // margin
            }
            return iNewRightPosition;
        }

        /// <summary>
        /// Makes each caption follow its control's enabled state. Because this runs in the Shown
        /// handler after SetDateControl, the clear deadline button takes the picker's enabled state
        /// at that point.
        /// </summary>
        private void GreyOutLabelsForDisabledControls()
        {
            this.lblType.Enabled = this.cmbType.Enabled;
            this.lblAssignedTo.Enabled = this.cmbAssignedTo.Enabled;
            this.lblLabels.Enabled = this.cmbLabels.Enabled;
            this.txtLabels.Enabled = this.cmbLabels.Enabled;
            this.lblMilestone.Enabled = this.cmbMilestone.Enabled;
            this.lblArea.Enabled = this.cmbArea.Enabled;
            this.lblPriority.Enabled = this.cmbPriority.Enabled;
            this.txtDescriptionPrefix.Enabled = this.txtDescriptionPrefix.Enabled;
            this.lblVisibility.Enabled = this.cmbVisibility.Enabled;
            this.lblDeadline.Enabled = this.dtpDeadline.Enabled;
            this.btnClearDeadline.Enabled = this.dtpDeadline.Enabled;
            this.customField1Label.Enabled = this.customField1ComboBox.Enabled;
            this.customField2Label.Enabled = this.customField2ComboBox.Enabled;
            this.customField3Label.Enabled = this.customField3TextBox.Enabled;
            this.customField4Label.Enabled = this.customField4TextBox.Enabled;
        }

        #endregion

        /// <summary>
        /// Attaches the localized tooltip text on hover. The two checkbox handlers below do the
        /// same.
        /// </summary>
        private void txtTitlePrefix_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(txtTitlePrefix, _txtTitlePrefixToolTip);
        }

        private void checkBoxAddClashRuleName_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(checkBoxAddConflictRuleName, _checkBoxAddConflictRuleNameToolTip);

        }

        private void checkBoxAddClashResultName_MouseHover(object sender, EventArgs e)
        {
            toolTip.SetToolTip(checkBoxAddConflictResultName, _checkBoxAddConflictResultNameToolTip);

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that the ToolTip is created with in InitializeComponent.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTopActions = new System.Windows.Forms.Panel();
            this.btnApplyValues = new System.Windows.Forms.Button();
            this.lblApplyValuesInfo = new System.Windows.Forms.Label();
            this.lblTopAction = new System.Windows.Forms.Label();
            this.pbTopActionIcon = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBoxAddConflictRuleName = new System.Windows.Forms.CheckBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.customField4TextBox = new System.Windows.Forms.TextBox();
            this.customField4Label = new System.Windows.Forms.Label();
            this.customField3TextBox = new System.Windows.Forms.TextBox();
            this.customField3Label = new System.Windows.Forms.Label();
            this.customField2ComboBox = new System.Windows.Forms.ComboBox();
            this.customField2Label = new System.Windows.Forms.Label();
            this.customField1ComboBox = new System.Windows.Forms.ComboBox();
            this.customField1Label = new System.Windows.Forms.Label();
            this.cmbVisibility = new System.Windows.Forms.ComboBox();
            this.lblDeadline = new System.Windows.Forms.Label();
            this.lblVisibility = new System.Windows.Forms.Label();
            this.txtLabels = new System.Windows.Forms.TextBox();
            this.txtDescriptionPrefix = new System.Windows.Forms.TextBox();
            this.cmbAssignedTo = new System.Windows.Forms.ComboBox();
            this.cmbPriority = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.cmbMilestone = new System.Windows.Forms.ComboBox();
            this.lblLabels = new System.Windows.Forms.Label();
            this.lblMilestone = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblAssignedTo = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.customField4Star = new System.Windows.Forms.Label();
            this.customField3Star = new System.Windows.Forms.Label();
            this.customField2Star = new System.Windows.Forms.Label();
            this.customField1Star = new System.Windows.Forms.Label();
            this.lblDeadlineStar = new System.Windows.Forms.Label();
            this.lblAssignedToStar = new System.Windows.Forms.Label();
            this.lblPriorityStar = new System.Windows.Forms.Label();
            this.lblLabelsStar = new System.Windows.Forms.Label();
            this.lblMilestoneStar = new System.Windows.Forms.Label();
            this.lblAreaStar = new System.Windows.Forms.Label();
            this.lblTypeStar = new System.Windows.Forms.Label();
            this.lblMandatoryFieldsStar = new System.Windows.Forms.Label();
            this.lblMandatoryFields = new System.Windows.Forms.Label();
            this.lblDeadlineValue = new System.Windows.Forms.Label();
            this.dtpDeadline = new System.Windows.Forms.DateTimePicker();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblTitlePrefix = new System.Windows.Forms.TextBox();
            this.checkBoxAddConflictResultName = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.TextBox();
            this.txtTitlePrefix = new System.Windows.Forms.TextBox();
            this.textBoxDescriptionPrefix = new System.Windows.Forms.TextBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpTopActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopActionIcon)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTopActions
            // 
            this.grpTopActions.AccessibleName = "grpTopActions";
            this.grpTopActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTopActions.Controls.Add(this.btnApplyValues);
            this.grpTopActions.Controls.Add(this.lblApplyValuesInfo);
            this.grpTopActions.Controls.Add(this.lblTopAction);
            this.grpTopActions.Controls.Add(this.pbTopActionIcon);
            this.grpTopActions.Location = new System.Drawing.Point(10, 4);
            this.grpTopActions.Margin = new System.Windows.Forms.Padding(0);
            this.grpTopActions.Name = "grpTopActions";
            this.grpTopActions.Padding = new System.Windows.Forms.Padding(5);
            this.grpTopActions.Size = new System.Drawing.Size(1152, 36);
            this.grpTopActions.TabIndex = 1000;
            this.grpTopActions.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // btnApplyValues
            // 
            this.btnApplyValues.AccessibleName = "btnApplyValues";
            this.btnApplyValues.Location = new System.Drawing.Point(225, 4);
            this.btnApplyValues.Name = "btnApplyValues";
            this.btnApplyValues.Size = new System.Drawing.Size(92, 24);
            this.btnApplyValues.TabIndex = 0;
            this.btnApplyValues.Text = "Apply values";
            this.btnApplyValues.UseVisualStyleBackColor = true;
            this.btnApplyValues.Click += new System.EventHandler(this.btnApplyValues_Click);
            // 
            // lblApplyValuesInfo
            // 
            this.lblApplyValuesInfo.AccessibleName = "lblApplyValuesInfo";
            this.lblApplyValuesInfo.Location = new System.Drawing.Point(323, 8);
            this.lblApplyValuesInfo.Name = "lblApplyValuesInfo";
            this.lblApplyValuesInfo.Size = new System.Drawing.Size(229, 16);
            this.lblApplyValuesInfo.TabIndex = 1003;
            this.lblApplyValuesInfo.Text = "(Available after creating your first issue)";
            this.lblApplyValuesInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTopAction
            // 
            this.lblTopAction.AccessibleName = "lblTopAction";
            this.lblTopAction.Location = new System.Drawing.Point(32, 8);
            this.lblTopAction.Name = "lblTopAction";
            this.lblTopAction.Size = new System.Drawing.Size(189, 16);
            this.lblTopAction.TabIndex = 1002;
            this.lblTopAction.Text = "Copy valus from last created issue";
            this.lblTopAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbTopActionIcon
            // 
            this.pbTopActionIcon.AccessibleName = "pbTopActionIcon";
            this.pbTopActionIcon.Image = ((System.Drawing.Image)((System.Drawing.Bitmap)BcfManagerResources.Resources.ResourceManager.GetObject("NewIssue_Update_20")));
            this.pbTopActionIcon.Location = new System.Drawing.Point(10, 6);
            this.pbTopActionIcon.Name = "pbTopActionIcon";
            this.pbTopActionIcon.Size = new System.Drawing.Size(20, 20);
            this.pbTopActionIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTopActionIcon.TabIndex = 1001;
            this.pbTopActionIcon.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(1006, 323);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "Generate";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1087, 323);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkBoxAddConflictRuleName
            // 
            this.checkBoxAddConflictRuleName.AutoSize = true;
            this.checkBoxAddConflictRuleName.Location = new System.Drawing.Point(146, 47);
            this.checkBoxAddConflictRuleName.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAddConflictRuleName.Name = "checkBoxAddConflictRuleName";
            this.checkBoxAddConflictRuleName.Size = new System.Drawing.Size(134, 17);
            this.checkBoxAddConflictRuleName.TabIndex = 0;
            this.checkBoxAddConflictRuleName.Text = "--Add clash rule name--";
            this.checkBoxAddConflictRuleName.UseVisualStyleBackColor = true;
            this.checkBoxAddConflictRuleName.CheckedChanged += new System.EventHandler(this.checkBoxAddClashRuleName_CheckedChanged);
            this.checkBoxAddConflictRuleName.MouseHover += new System.EventHandler(this.checkBoxAddClashRuleName_MouseHover);
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(18, 328);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(375, 13);
            this.lblNote.TabIndex = 262;
            this.lblNote.Text = "The selected view mode will be used in the viewpoint when generating issues.";
            // 
            // customField4TextBox
            // 
            this.customField4TextBox.AccessibleName = "txtSubjectTopic";
            this.customField4TextBox.Location = new System.Drawing.Point(555, 45);
            this.customField4TextBox.Margin = new System.Windows.Forms.Padding(5);
            this.customField4TextBox.MaxLength = 250;
            this.customField4TextBox.Multiline = true;
            this.customField4TextBox.Name = "customField4TextBox";
            this.customField4TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.customField4TextBox.Size = new System.Drawing.Size(293, 56);
            this.customField4TextBox.TabIndex = 13;
            this.customField4TextBox.TextChanged += new System.EventHandler(this.customField4TextBox_TextChanged);
            // 
            // customField4Label
            // 
            this.customField4Label.AccessibleName = "customField4Label";
            this.customField4Label.AutoEllipsis = true;
            this.customField4Label.Location = new System.Drawing.Point(470, 47);
            this.customField4Label.Margin = new System.Windows.Forms.Padding(5);
            this.customField4Label.Name = "customField4Label";
            this.customField4Label.Size = new System.Drawing.Size(74, 13);
            this.customField4Label.TabIndex = 296;
            this.customField4Label.Text = "CustomField4";
            this.customField4Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // customField3TextBox
            // 
            this.customField3TextBox.AccessibleName = "txtSubjectTopic";
            this.customField3TextBox.Location = new System.Drawing.Point(146, 45);
            this.customField3TextBox.Margin = new System.Windows.Forms.Padding(5);
            this.customField3TextBox.MaxLength = 250;
            this.customField3TextBox.Multiline = true;
            this.customField3TextBox.Name = "customField3TextBox";
            this.customField3TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.customField3TextBox.Size = new System.Drawing.Size(293, 56);
            this.customField3TextBox.TabIndex = 11;
            this.customField3TextBox.TextChanged += new System.EventHandler(this.customField3TextBox_TextChanged);
            // 
            // customField3Label
            // 
            this.customField3Label.AccessibleName = "customField3Label";
            this.customField3Label.AutoEllipsis = true;
            this.customField3Label.Location = new System.Drawing.Point(56, 47);
            this.customField3Label.Margin = new System.Windows.Forms.Padding(5);
            this.customField3Label.Name = "customField3Label";
            this.customField3Label.Size = new System.Drawing.Size(80, 13);
            this.customField3Label.TabIndex = 294;
            this.customField3Label.Text = "CustomField3";
            this.customField3Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // customField2ComboBox
            // 
            this.customField2ComboBox.AccessibleName = "customField2ComboBox";
            this.customField2ComboBox.DisplayMember = "0";
            this.customField2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customField2ComboBox.FormattingEnabled = true;
            this.customField2ComboBox.Items.AddRange(new object[] {
            "Critical",
            "Major",
            "Normal",
            "Minor",
            "On hold"});
            this.customField2ComboBox.Location = new System.Drawing.Point(555, 10);
            this.customField2ComboBox.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.customField2ComboBox.Name = "customField2ComboBox";
            this.customField2ComboBox.Size = new System.Drawing.Size(293, 21);
            this.customField2ComboBox.TabIndex = 12;
            this.customField2ComboBox.SelectedIndexChanged += new System.EventHandler(this.customField2ComboBox_SelectedIndexChanged);
            // 
            // customField2Label
            // 
            this.customField2Label.AccessibleName = "customField2Label";
            this.customField2Label.AutoEllipsis = true;
            this.customField2Label.Location = new System.Drawing.Point(470, 14);
            this.customField2Label.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.customField2Label.Name = "customField2Label";
            this.customField2Label.Size = new System.Drawing.Size(74, 13);
            this.customField2Label.TabIndex = 292;
            this.customField2Label.Text = "CustomField2";
            this.customField2Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // customField1ComboBox
            // 
            this.customField1ComboBox.AccessibleName = "customField1ComboBox";
            this.customField1ComboBox.DisplayMember = "0";
            this.customField1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customField1ComboBox.FormattingEnabled = true;
            this.customField1ComboBox.Items.AddRange(new object[] {
            "Critical",
            "Major",
            "Normal",
            "Minor",
            "On hold"});
            this.customField1ComboBox.Location = new System.Drawing.Point(146, 10);
            this.customField1ComboBox.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.customField1ComboBox.Name = "customField1ComboBox";
            this.customField1ComboBox.Size = new System.Drawing.Size(293, 21);
            this.customField1ComboBox.TabIndex = 10;
            this.customField1ComboBox.SelectedIndexChanged += new System.EventHandler(this.customField1ComboBox_SelectedIndexChanged);
            // 
            // customField1Label
            // 
            this.customField1Label.AccessibleName = "lblPriority";
            this.customField1Label.AutoEllipsis = true;
            this.customField1Label.Location = new System.Drawing.Point(56, 14);
            this.customField1Label.Margin = new System.Windows.Forms.Padding(5);
            this.customField1Label.Name = "customField1Label";
            this.customField1Label.Size = new System.Drawing.Size(80, 13);
            this.customField1Label.TabIndex = 290;
            this.customField1Label.Text = "CustomField1";
            this.customField1Label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbVisibility
            // 
            this.cmbVisibility.AccessibleName = "cmbVisibility";
            this.cmbVisibility.DisplayMember = "0";
            this.cmbVisibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVisibility.FormattingEnabled = true;
            this.cmbVisibility.Location = new System.Drawing.Point(965, 10);
            this.cmbVisibility.Margin = new System.Windows.Forms.Padding(5);
            this.cmbVisibility.Name = "cmbVisibility";
            this.cmbVisibility.Size = new System.Drawing.Size(175, 21);
            this.cmbVisibility.TabIndex = 14;
            // 
            // lblDeadline
            // 
            this.lblDeadline.AccessibleName = "lblDeadline";
            this.lblDeadline.Location = new System.Drawing.Point(891, 84);
            this.lblDeadline.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblDeadline.Name = "lblDeadline";
            this.lblDeadline.Size = new System.Drawing.Size(65, 13);
            this.lblDeadline.TabIndex = 284;
            this.lblDeadline.Text = "Deadline";
            this.lblDeadline.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVisibility
            // 
            this.lblVisibility.AccessibleName = "lblVisibility";
            this.lblVisibility.Location = new System.Drawing.Point(867, 14);
            this.lblVisibility.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblVisibility.Name = "lblVisibility";
            this.lblVisibility.Size = new System.Drawing.Size(89, 13);
            this.lblVisibility.TabIndex = 286;
            this.lblVisibility.Text = "Visible for";
            this.lblVisibility.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLabels
            // 
            this.txtLabels.AccessibleName = "txtLabels";
            this.txtLabels.Location = new System.Drawing.Point(146, 115);
            this.txtLabels.Margin = new System.Windows.Forms.Padding(0);
            this.txtLabels.Multiline = true;
            this.txtLabels.Name = "txtLabels";
            this.txtLabels.ReadOnly = true;
            this.txtLabels.Size = new System.Drawing.Size(393, 21);
            this.txtLabels.TabIndex = 278;
            this.txtLabels.TabStop = false;
            // 
            // txtDescriptionPrefix
            // 
            this.txtDescriptionPrefix.AcceptsReturn = true;
            this.txtDescriptionPrefix.AccessibleName = "txtDescription";
            this.txtDescriptionPrefix.Location = new System.Drawing.Point(146, 80);
            this.txtDescriptionPrefix.Margin = new System.Windows.Forms.Padding(0);
            this.txtDescriptionPrefix.MaxLength = 3000;
            this.txtDescriptionPrefix.Multiline = true;
            this.txtDescriptionPrefix.Name = "txtDescriptionPrefix";
            this.txtDescriptionPrefix.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescriptionPrefix.Size = new System.Drawing.Size(410, 21);
            this.txtDescriptionPrefix.TabIndex = 1;
            // 
            // cmbAssignedTo
            // 
            this.cmbAssignedTo.AccessibleName = "cmbAssignedTo";
            this.cmbAssignedTo.DisplayMember = "0";
            this.cmbAssignedTo.FormattingEnabled = true;
            this.cmbAssignedTo.Items.AddRange(new object[] {
            "Assigned",
            "Closed",
            "Open",
            "Resolved"});
            this.cmbAssignedTo.Location = new System.Drawing.Point(673, 45);
            this.cmbAssignedTo.Margin = new System.Windows.Forms.Padding(0);
            this.cmbAssignedTo.MaxLength = 200;
            this.cmbAssignedTo.Name = "cmbAssignedTo";
            this.cmbAssignedTo.Size = new System.Drawing.Size(175, 21);
            this.cmbAssignedTo.TabIndex = 3;
            this.cmbAssignedTo.SelectedIndexChanged += new System.EventHandler(this.cmbAssignedTo_SelectedIndexChanged);
            // 
            // cmbPriority
            // 
            this.cmbPriority.AccessibleName = "cmbPriority";
            this.cmbPriority.DisplayMember = "0";
            this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriority.FormattingEnabled = true;
            this.cmbPriority.Items.AddRange(new object[] {
            "Critical",
            "Major",
            "Normal",
            "Minor",
            "On hold"});
            this.cmbPriority.Location = new System.Drawing.Point(965, 115);
            this.cmbPriority.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new System.Drawing.Size(175, 21);
            this.cmbPriority.TabIndex = 9;
            this.cmbPriority.SelectedIndexChanged += new System.EventHandler(this.cmbPriority_SelectedIndexChanged);
            // 
            // cmbType
            // 
            this.cmbType.AccessibleName = "cmbType";
            this.cmbType.DisplayMember = "0";
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.ItemHeight = 13;
            this.cmbType.Items.AddRange(new object[] {
            "Error",
            "Warning",
            "Info",
            "Unknown"});
            this.cmbType.Location = new System.Drawing.Point(673, 115);
            this.cmbType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(175, 21);
            this.cmbType.TabIndex = 5;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // cmbArea
            // 
            this.cmbArea.AccessibleName = "cmbArea";
            this.cmbArea.DisplayMember = "0";
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(965, 45);
            this.cmbArea.Margin = new System.Windows.Forms.Padding(0);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(175, 21);
            this.cmbArea.TabIndex = 6;
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // cmbMilestone
            // 
            this.cmbMilestone.AccessibleName = "cmbMilestone";
            this.cmbMilestone.DisplayMember = "0";
            this.cmbMilestone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMilestone.FormattingEnabled = true;
            this.cmbMilestone.Location = new System.Drawing.Point(673, 80);
            this.cmbMilestone.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMilestone.Name = "cmbMilestone";
            this.cmbMilestone.Size = new System.Drawing.Size(175, 21);
            this.cmbMilestone.TabIndex = 4;
            this.cmbMilestone.SelectedIndexChanged += new System.EventHandler(this.cmbMilestone_SelectedIndexChanged);
            // 
            // lblLabels
            // 
            this.lblLabels.AccessibleName = "lblLabels";
            this.lblLabels.Location = new System.Drawing.Point(28, 119);
            this.lblLabels.Margin = new System.Windows.Forms.Padding(0);
            this.lblLabels.Name = "lblLabels";
            this.lblLabels.Size = new System.Drawing.Size(112, 13);
            this.lblLabels.TabIndex = 277;
            this.lblLabels.Text = "Labels";
            this.lblLabels.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMilestone
            // 
            this.lblMilestone.AccessibleName = "lblMilestone";
            this.lblMilestone.Location = new System.Drawing.Point(574, 84);
            this.lblMilestone.Margin = new System.Windows.Forms.Padding(0);
            this.lblMilestone.Name = "lblMilestone";
            this.lblMilestone.Size = new System.Drawing.Size(90, 13);
            this.lblMilestone.TabIndex = 275;
            this.lblMilestone.Text = "Milestone";
            this.lblMilestone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblArea
            // 
            this.lblArea.AccessibleName = "lblArea";
            this.lblArea.Location = new System.Drawing.Point(879, 49);
            this.lblArea.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(77, 13);
            this.lblArea.TabIndex = 273;
            this.lblArea.Text = "Area";
            this.lblArea.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPriority
            // 
            this.lblPriority.AccessibleName = "lblPriority";
            this.lblPriority.Location = new System.Drawing.Point(893, 119);
            this.lblPriority.Margin = new System.Windows.Forms.Padding(5);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(62, 13);
            this.lblPriority.TabIndex = 280;
            this.lblPriority.Text = "Priority";
            this.lblPriority.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAssignedTo
            // 
            this.lblAssignedTo.AccessibleName = "lblAssignedTo";
            this.lblAssignedTo.Location = new System.Drawing.Point(587, 49);
            this.lblAssignedTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Size = new System.Drawing.Size(77, 13);
            this.lblAssignedTo.TabIndex = 282;
            this.lblAssignedTo.Text = "Assigned";
            this.lblAssignedTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblType
            // 
            this.lblType.AccessibleName = "lblType";
            this.lblType.Location = new System.Drawing.Point(602, 119);
            this.lblType.Margin = new System.Windows.Forms.Padding(0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(62, 13);
            this.lblType.TabIndex = 271;
            this.lblType.Text = "Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // customField4Star
            // 
            this.customField4Star.AccessibleName = "customField4Star";
            this.customField4Star.BackColor = System.Drawing.SystemColors.Control;
            this.customField4Star.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.customField4Star.ForeColor = System.Drawing.Color.Blue;
            this.customField4Star.Location = new System.Drawing.Point(546, 46);
            this.customField4Star.Margin = new System.Windows.Forms.Padding(0);
            this.customField4Star.Name = "customField4Star";
            this.customField4Star.Size = new System.Drawing.Size(8, 13);
            this.customField4Star.TabIndex = 308;
            this.customField4Star.Text = "*";
            // 
            // customField3Star
            // 
            this.customField3Star.AccessibleName = "customField3Star";
            this.customField3Star.BackColor = System.Drawing.SystemColors.Control;
            this.customField3Star.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.customField3Star.ForeColor = System.Drawing.Color.Blue;
            this.customField3Star.Location = new System.Drawing.Point(136, 46);
            this.customField3Star.Margin = new System.Windows.Forms.Padding(0);
            this.customField3Star.Name = "customField3Star";
            this.customField3Star.Size = new System.Drawing.Size(10, 13);
            this.customField3Star.TabIndex = 307;
            this.customField3Star.Text = "*";
            // 
            // customField2Star
            // 
            this.customField2Star.AccessibleName = "customField2Star";
            this.customField2Star.BackColor = System.Drawing.SystemColors.Control;
            this.customField2Star.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.customField2Star.ForeColor = System.Drawing.Color.Blue;
            this.customField2Star.Location = new System.Drawing.Point(546, 14);
            this.customField2Star.Margin = new System.Windows.Forms.Padding(0);
            this.customField2Star.Name = "customField2Star";
            this.customField2Star.Size = new System.Drawing.Size(8, 13);
            this.customField2Star.TabIndex = 306;
            this.customField2Star.Text = "*";
            // 
            // customField1Star
            // 
            this.customField1Star.AccessibleName = "customField1Star";
            this.customField1Star.BackColor = System.Drawing.SystemColors.Control;
            this.customField1Star.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.customField1Star.ForeColor = System.Drawing.Color.Blue;
            this.customField1Star.Location = new System.Drawing.Point(136, 14);
            this.customField1Star.Margin = new System.Windows.Forms.Padding(0);
            this.customField1Star.Name = "customField1Star";
            this.customField1Star.Size = new System.Drawing.Size(8, 13);
            this.customField1Star.TabIndex = 305;
            this.customField1Star.Text = "*";
            // 
            // lblDeadlineStar
            // 
            this.lblDeadlineStar.AccessibleName = "lblDeadlineStar";
            this.lblDeadlineStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblDeadlineStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblDeadlineStar.ForeColor = System.Drawing.Color.Blue;
            this.lblDeadlineStar.Location = new System.Drawing.Point(956, 84);
            this.lblDeadlineStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeadlineStar.Name = "lblDeadlineStar";
            this.lblDeadlineStar.Size = new System.Drawing.Size(8, 13);
            this.lblDeadlineStar.TabIndex = 304;
            this.lblDeadlineStar.Text = "*";
            // 
            // lblAssignedToStar
            // 
            this.lblAssignedToStar.AccessibleName = "lblAssignedToStar";
            this.lblAssignedToStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblAssignedToStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblAssignedToStar.ForeColor = System.Drawing.Color.Blue;
            this.lblAssignedToStar.Location = new System.Drawing.Point(664, 49);
            this.lblAssignedToStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblAssignedToStar.Name = "lblAssignedToStar";
            this.lblAssignedToStar.Size = new System.Drawing.Size(8, 13);
            this.lblAssignedToStar.TabIndex = 303;
            this.lblAssignedToStar.Text = "*";
            // 
            // lblPriorityStar
            // 
            this.lblPriorityStar.AccessibleName = "lblPriorityStar";
            this.lblPriorityStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblPriorityStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblPriorityStar.ForeColor = System.Drawing.Color.Blue;
            this.lblPriorityStar.Location = new System.Drawing.Point(956, 119);
            this.lblPriorityStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblPriorityStar.Name = "lblPriorityStar";
            this.lblPriorityStar.Size = new System.Drawing.Size(8, 13);
            this.lblPriorityStar.TabIndex = 302;
            this.lblPriorityStar.Text = "*";
            // 
            // lblLabelsStar
            // 
            this.lblLabelsStar.AccessibleName = "lblLabelsStar";
            this.lblLabelsStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblLabelsStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblLabelsStar.ForeColor = System.Drawing.Color.Blue;
            this.lblLabelsStar.Location = new System.Drawing.Point(137, 119);
            this.lblLabelsStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblLabelsStar.Name = "lblLabelsStar";
            this.lblLabelsStar.Size = new System.Drawing.Size(8, 13);
            this.lblLabelsStar.TabIndex = 301;
            this.lblLabelsStar.Text = "*";
            // 
            // lblMilestoneStar
            // 
            this.lblMilestoneStar.AccessibleName = "lblMilestoneStar";
            this.lblMilestoneStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblMilestoneStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblMilestoneStar.ForeColor = System.Drawing.Color.Blue;
            this.lblMilestoneStar.Location = new System.Drawing.Point(664, 84);
            this.lblMilestoneStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblMilestoneStar.Name = "lblMilestoneStar";
            this.lblMilestoneStar.Size = new System.Drawing.Size(8, 13);
            this.lblMilestoneStar.TabIndex = 300;
            this.lblMilestoneStar.Text = "*";
            // 
            // lblAreaStar
            // 
            this.lblAreaStar.AccessibleName = "lblAreaStar";
            this.lblAreaStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblAreaStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblAreaStar.ForeColor = System.Drawing.Color.Blue;
            this.lblAreaStar.Location = new System.Drawing.Point(956, 49);
            this.lblAreaStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblAreaStar.Name = "lblAreaStar";
            this.lblAreaStar.Size = new System.Drawing.Size(8, 13);
            this.lblAreaStar.TabIndex = 299;
            this.lblAreaStar.Text = "*";
            // 
            // lblTypeStar
            // 
            this.lblTypeStar.AccessibleName = "lblTypeStar";
            this.lblTypeStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblTypeStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblTypeStar.ForeColor = System.Drawing.Color.Blue;
            this.lblTypeStar.Location = new System.Drawing.Point(664, 119);
            this.lblTypeStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblTypeStar.Name = "lblTypeStar";
            this.lblTypeStar.Size = new System.Drawing.Size(8, 13);
            this.lblTypeStar.TabIndex = 298;
            this.lblTypeStar.Text = "*";
            // 
            // lblMandatoryFieldsStar
            // 
            this.lblMandatoryFieldsStar.AccessibleName = "lblMandatoryFieldsStar";
            this.lblMandatoryFieldsStar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMandatoryFieldsStar.BackColor = System.Drawing.SystemColors.Control;
            this.lblMandatoryFieldsStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblMandatoryFieldsStar.ForeColor = System.Drawing.Color.Blue;
            this.lblMandatoryFieldsStar.Location = new System.Drawing.Point(876, 323);
            this.lblMandatoryFieldsStar.Margin = new System.Windows.Forms.Padding(0);
            this.lblMandatoryFieldsStar.Name = "lblMandatoryFieldsStar";
            this.lblMandatoryFieldsStar.Size = new System.Drawing.Size(8, 13);
            this.lblMandatoryFieldsStar.TabIndex = 310;
            this.lblMandatoryFieldsStar.Text = "*";
            // 
            // lblMandatoryFields
            // 
            this.lblMandatoryFields.AccessibleName = "lblLabels";
            this.lblMandatoryFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMandatoryFields.AutoSize = true;
            this.lblMandatoryFields.Location = new System.Drawing.Point(888, 329);
            this.lblMandatoryFields.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblMandatoryFields.Name = "lblMandatoryFields";
            this.lblMandatoryFields.Size = new System.Drawing.Size(101, 13);
            this.lblMandatoryFields.TabIndex = 309;
            this.lblMandatoryFields.Text = "-- mandatory fields --";
            // 
            // lblDeadlineValue
            // 
            this.lblDeadlineValue.AccessibleName = "lblDeadlineValue";
            this.lblDeadlineValue.BackColor = System.Drawing.SystemColors.Window;
            this.lblDeadlineValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDeadlineValue.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblDeadlineValue.Location = new System.Drawing.Point(965, 80);
            this.lblDeadlineValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeadlineValue.Name = "lblDeadlineValue";
            this.lblDeadlineValue.Size = new System.Drawing.Size(134, 19);
            this.lblDeadlineValue.TabIndex = 311;
            this.lblDeadlineValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDeadlineValue.Click += new System.EventHandler(this.lblDeadlineValue_Click);
            // 
            // dtpDeadline
            // 
            this.dtpDeadline.AccessibleName = "dtpDeadline";
            this.dtpDeadline.Location = new System.Drawing.Point(965, 80);
            this.dtpDeadline.Margin = new System.Windows.Forms.Padding(0);
            this.dtpDeadline.MaxDate = new System.DateTime(2038, 1, 18, 0, 0, 0, 0);
            this.dtpDeadline.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dtpDeadline.Name = "dtpDeadline";
            this.dtpDeadline.Size = new System.Drawing.Size(152, 20);
            this.dtpDeadline.TabIndex = 7;
            this.dtpDeadline.TabStop = false;
            this.dtpDeadline.ValueChanged += new System.EventHandler(this.dtpDeadline_ValueChanged);
            this.dtpDeadline.Enter += new System.EventHandler(this.dtpDeadline_Enter);
            this.dtpDeadline.Leave += new System.EventHandler(this.dtpDeadline_Leave);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblTitlePrefix);
            this.panelTop.Controls.Add(this.checkBoxAddConflictResultName);
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.txtTitlePrefix);
            this.panelTop.Controls.Add(this.lblLabelsStar);
            this.panelTop.Controls.Add(this.lblMilestoneStar);
            this.panelTop.Controls.Add(this.lblAreaStar);
            this.panelTop.Controls.Add(this.lblTypeStar);
            this.panelTop.Controls.Add(this.lblPriorityStar);
            this.panelTop.Controls.Add(this.lblDeadlineStar);
            this.panelTop.Controls.Add(this.lblAssignedToStar);
            this.panelTop.Controls.Add(this.textBoxDescriptionPrefix);
            this.panelTop.Controls.Add(this.checkBoxAddConflictRuleName);
            this.panelTop.Controls.Add(this.lblDeadlineValue);
            this.panelTop.Controls.Add(this.dtpDeadline);
            this.panelTop.Controls.Add(this.txtDescriptionPrefix);
            this.panelTop.Controls.Add(this.cmbAssignedTo);
            this.panelTop.Controls.Add(this.lblAssignedTo);
            this.panelTop.Controls.Add(this.lblDeadline);
            this.panelTop.Controls.Add(this.cmbPriority);
            this.panelTop.Controls.Add(this.lblPriority);
            this.panelTop.Controls.Add(this.cmbType);
            this.panelTop.Controls.Add(this.lblType);
            this.panelTop.Controls.Add(this.txtLabels);
            this.panelTop.Controls.Add(this.lblLabels);
            this.panelTop.Controls.Add(this.cmbArea);
            this.panelTop.Controls.Add(this.lblArea);
            this.panelTop.Controls.Add(this.cmbMilestone);
            this.panelTop.Controls.Add(this.lblMilestone);
            this.panelTop.Location = new System.Drawing.Point(12, 44);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1150, 146);
            this.panelTop.TabIndex = 0;
            this.panelTop.TabStop = true;
            this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // lblTitlePrefix
            // 
            this.lblTitlePrefix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitlePrefix.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitlePrefix.Location = new System.Drawing.Point(25, 14);
            this.lblTitlePrefix.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitlePrefix.Multiline = true;
            this.lblTitlePrefix.Name = "lblTitlePrefix";
            this.lblTitlePrefix.ReadOnly = true;
            this.lblTitlePrefix.Size = new System.Drawing.Size(111, 13);
            this.lblTitlePrefix.TabIndex = 315;
            this.lblTitlePrefix.TabStop = false;
            this.lblTitlePrefix.Text = "--Title prefix--";
            this.lblTitlePrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBoxAddConflictResultName
            // 
            this.checkBoxAddConflictResultName.AutoSize = true;
            this.checkBoxAddConflictResultName.Location = new System.Drawing.Point(351, 47);
            this.checkBoxAddConflictResultName.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAddConflictResultName.Name = "checkBoxAddConflictResultName";
            this.checkBoxAddConflictResultName.Size = new System.Drawing.Size(142, 17);
            this.checkBoxAddConflictResultName.TabIndex = 314;
            this.checkBoxAddConflictResultName.Text = "--Add clash result name--";
            this.checkBoxAddConflictResultName.UseVisualStyleBackColor = true;
            this.checkBoxAddConflictResultName.CheckedChanged += new System.EventHandler(this.checkBoxAddClashName_CheckedChanged);
            this.checkBoxAddConflictResultName.MouseHover += new System.EventHandler(this.checkBoxAddClashResultName_MouseHover);
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle.Location = new System.Drawing.Point(25, 49);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Multiline = true;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ReadOnly = true;
            this.lblTitle.Size = new System.Drawing.Size(111, 13);
            this.lblTitle.TabIndex = 313;
            this.lblTitle.TabStop = false;
            this.lblTitle.Text = "--Title--";
            this.lblTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTitlePrefix
            // 
            this.txtTitlePrefix.Location = new System.Drawing.Point(146, 10);
            this.txtTitlePrefix.Margin = new System.Windows.Forms.Padding(0);
            this.txtTitlePrefix.MaxLength = 250;
            this.txtTitlePrefix.Name = "txtTitlePrefix";
            this.txtTitlePrefix.Size = new System.Drawing.Size(994, 20);
            this.txtTitlePrefix.TabIndex = 311;
            this.txtTitlePrefix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTitle_KeyUp);
            this.txtTitlePrefix.MouseHover += new System.EventHandler(this.txtTitlePrefix_MouseHover);
            // 
            // textBoxDescriptionPrefix
            // 
            this.textBoxDescriptionPrefix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDescriptionPrefix.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxDescriptionPrefix.Location = new System.Drawing.Point(10, 84);
            this.textBoxDescriptionPrefix.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxDescriptionPrefix.Multiline = true;
            this.textBoxDescriptionPrefix.Name = "textBoxDescriptionPrefix";
            this.textBoxDescriptionPrefix.ReadOnly = true;
            this.textBoxDescriptionPrefix.Size = new System.Drawing.Size(126, 21);
            this.textBoxDescriptionPrefix.TabIndex = 312;
            this.textBoxDescriptionPrefix.TabStop = false;
            this.textBoxDescriptionPrefix.Text = "Description prefix";
            this.textBoxDescriptionPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.customField3Star);
            this.panelBottom.Controls.Add(this.customField1Star);
            this.panelBottom.Controls.Add(this.customField4Star);
            this.panelBottom.Controls.Add(this.customField2Star);
            this.panelBottom.Controls.Add(this.customField1ComboBox);
            this.panelBottom.Controls.Add(this.customField1Label);
            this.panelBottom.Controls.Add(this.customField2ComboBox);
            this.panelBottom.Controls.Add(this.cmbVisibility);
            this.panelBottom.Controls.Add(this.lblVisibility);
            this.panelBottom.Controls.Add(this.customField2Label);
            this.panelBottom.Controls.Add(this.customField4TextBox);
            this.panelBottom.Controls.Add(this.customField4Label);
            this.panelBottom.Controls.Add(this.customField3TextBox);
            this.panelBottom.Controls.Add(this.customField3Label);
            this.panelBottom.Location = new System.Drawing.Point(12, 196);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1150, 123);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.TabStop = true;
            // 
            // ClashImport
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1174, 355);
            this.Controls.Add(this.grpTopActions);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.lblMandatoryFieldsStar);
            this.Controls.Add(this.lblMandatoryFields);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::BCF_Manager.BcfManagerResources.Resources.Icon;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClashImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch generate 0 issues";
            this.Shown += new System.EventHandler(this.ClashImport_Shown);
            this.grpTopActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTopActionIcon)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox checkBoxAddConflictRuleName;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox customField4TextBox;
        private System.Windows.Forms.Label customField4Label;
        private System.Windows.Forms.TextBox customField3TextBox;
        private System.Windows.Forms.Label customField3Label;
        private System.Windows.Forms.ComboBox customField2ComboBox;
        private System.Windows.Forms.Label customField2Label;
        private System.Windows.Forms.ComboBox customField1ComboBox;
        private System.Windows.Forms.Label customField1Label;
        private System.Windows.Forms.ComboBox cmbVisibility;
        private System.Windows.Forms.Label lblDeadline;
        private System.Windows.Forms.Label lblVisibility;
        /// <summary>
        /// Read-only. RefreshLabels fills it with the selected label names, and the labels combo is
        /// placed at its right end.
        /// </summary>
        private System.Windows.Forms.TextBox txtLabels;
        /// <summary>
        /// The editable description prefix, unlike textBoxDescriptionPrefix, which is its caption.
        /// </summary>
        private System.Windows.Forms.TextBox txtDescriptionPrefix;
        private System.Windows.Forms.ComboBox cmbAssignedTo;
        private System.Windows.Forms.ComboBox cmbPriority;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.ComboBox cmbMilestone;
        private System.Windows.Forms.Label lblLabels;
        private System.Windows.Forms.Label lblMilestone;
        private System.Windows.Forms.Label lblArea;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Label lblAssignedTo;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label customField4Star;
        private System.Windows.Forms.Label customField3Star;
        private System.Windows.Forms.Label customField2Star;
        private System.Windows.Forms.Label customField1Star;
        private System.Windows.Forms.Label lblDeadlineStar;
        private System.Windows.Forms.Label lblAssignedToStar;
        private System.Windows.Forms.Label lblPriorityStar;
        private System.Windows.Forms.Label lblLabelsStar;
        private System.Windows.Forms.Label lblMilestoneStar;
        private System.Windows.Forms.Label lblAreaStar;
        private System.Windows.Forms.Label lblTypeStar;
        private System.Windows.Forms.Label lblMandatoryFieldsStar;
        private System.Windows.Forms.Label lblMandatoryFields;
        /// <summary>
        /// Placed at the same spot as dtpDeadline. ShowDeadlineLabel narrows the picker to make
        /// room for it.
        /// </summary>
        private System.Windows.Forms.Label lblDeadlineValue;
        /// <summary>
        /// The designer's MinDate and MaxDate bound the day that CurrentDeadline turns into uint
        /// seconds.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDeadline;
        /// <summary>
        /// A Panel that holds the top row's icon, caption, apply button and info label.
        /// </summary>
        private System.Windows.Forms.Panel grpTopActions;
        private System.Windows.Forms.Button btnApplyValues;
        private System.Windows.Forms.Label lblApplyValuesInfo;
        private System.Windows.Forms.PictureBox pbTopActionIcon;
        private System.Windows.Forms.Label lblTopAction;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        /// <summary>
        /// This, lblTitle and lblTitlePrefix are read-only, borderless TextBoxes used as captions.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDescriptionPrefix;
        private System.Windows.Forms.TextBox lblTitle;
        private System.Windows.Forms.TextBox txtTitlePrefix;
        private System.Windows.Forms.TextBox lblTitlePrefix;
        private System.Windows.Forms.CheckBox checkBoxAddConflictResultName;
        /// <summary>
        /// Its texts are set by the three MouseHover handlers.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
    }
}
