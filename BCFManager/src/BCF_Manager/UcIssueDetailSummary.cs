/*
 * Shows one or more selected issues of a project as a read-only two-column grid of property names
 * and values. Assigning Issues triggers OnIssueChanged, which calls RefreshDetails and then raises
 * IssueChanged. RefreshDetails clears the grid. LoadIssueSummary then reads every supported field
 * of the first issue and compares it with each later issue. A field whose text differs shows a
 * localized "varies" text in gray. The localized labels filled in by Localize serve as display
 * names, dictionary keys and row keys at once, so Localize must run before any load. ResizeColumns
 * recomputes column widths after loading and whenever the control's visibility or the grid's size
 * changes.
 */
namespace BCF_Manager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public sealed class UcIssueDetailSummary : UserControl
    {
        /// <summary>
        /// Key object under which IssueChanged handlers are stored in the control's Events list;
        /// only its identity matters.
        /// </summary>
        private static readonly object EVENT_ISSUECHANGED = new object();

        /// <summary>
        /// Used as the indexer into both Columns and row Cells, so it must equal the Name given to
        /// the first column in InitializeComponent.
        /// </summary>
        public static readonly string COLUMN_ISSUE_PROPERTY_NAME = "issuePropertyName";

        /// <summary>
        /// Same indexer role as the name column constant, for the value column; must match the
        /// second column's Name.
        /// </summary>
        public static readonly string COLUMN_ISSUE_PROPERTY_VALUE = "issuePropertyValue";

        /// <summary>
        /// These PROPERTY_ fields stay empty until Localize sets them to localized labels. Each
        /// label is then the key in the per-load dictionary and the text matched case-insensitively
        /// against row names. Two labels with the same localized text would share one entry and one
        /// row.
        /// </summary>
        private string PROPERTY_ISSUE_NR = string.Empty;
        private string PROPERTY_ISSUE_MODIFIED = string.Empty;
        private string PROPERTY_ISSUE_TITLE = string.Empty;
        private string PROPERTY_ISSUE_DESCRIPTION = string.Empty;
        private string PROPERTY_ISSUE_STATUS = string.Empty;
        private string PROPERTY_ISSUE_ASSIGNED = string.Empty;
        private string PROPERTY_ISSUE_CREATOR = string.Empty;
        private string PROPERTY_ISSUE_AREA = string.Empty;
        private string PROPERTY_ISSUE_TYPE = string.Empty;
        private string PROPERTY_ISSUE_LABEL = string.Empty;
        private string PROPERTY_ISSUE_MILESTONE = string.Empty;
        private string PROPERTY_ISSUE_DEADLINE = string.Empty;
        private string PROPERTY_ISSUE_PRIORITY = string.Empty;
        private string PROPERTY_ISSUE_VISIBILITY = string.Empty;
        private string PROPERTY_ISSUE_APPROVAL = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_ONE = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_TWO = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_THREE = string.Empty;
        private string PROPERTY_ISSUE_CUSTOM_FOUR = string.Empty;

        private const int TOOLTIP_LINE_WIDTH = 50;

        /// <summary>
        /// Display order of properties. LoadIssueSummary sorts by each label's position in this
        /// list, so rebuilding it in Localize keeps it in step with the label fields.
        /// </summary>
        private List<string> PropertyOrder;

        /// <summary>
        /// Either null or a list with no null entries; the Issues setter enforces this.
        /// </summary>
        private IList<BC_Issue> mIssues;

        /// <summary>
        /// Project id of the last summary that finished loading; empty before the first load.
        /// ClearIssueSummary compares against it to decide whether existing rows can be reused.
        /// </summary>
        private string mPropertiesOfProject = string.Empty;

        private const int MIN_HEADER_WIDTH = 50;

        private IContainer components;
        private DataGridView dgvIssueDetails;
        private DataGridViewTextBoxColumn issuePropertyName;
        private DataGridViewTextBoxColumn issuePropertyValue;

        /// <summary>
        /// InitializeComponent must come first because Initialize reads the grid, its columns and
        /// its row template.
        /// </summary>
        public UcIssueDetailSummary()
        {
            this.InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // Scales the fixed pixel heights by the UI scale; the cast truncates, e.g. an 18 px
            // row at scale 1.25 gives 22.5 and becomes 22.
            float resizeScale = IconHelper.GetResizeScale();
            dgvIssueDetails.RowTemplate.Height = (int)(dgvIssueDetails.RowTemplate.Height * resizeScale);
            dgvIssueDetails.ColumnHeadersHeight = (int)(dgvIssueDetails.ColumnHeadersHeight * resizeScale);


            // Rows size to their content, so cells with wrapping enabled grow to show several
            // lines.
            dgvIssueDetails.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvIssueDetails.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_NAME].ValueType = typeof(string);
            dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_VALUE].ValueType = typeof(string);
            dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_VALUE].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Without this call every property label would be empty and all rows would collapse
            // onto one key.
            this.Localize();
        }

        internal IList<BC_Issue> Issues
        {
            get
            {
                return mIssues;
            }
            set
            {
                // Any null element discards the whole list, e.g. [a, null] becomes null.
                // LoadIssueSummary can then index and query issues without null checks, and the
                // grid ends up cleared.
                IList<BC_Issue> issues = value;
                if (issues != null)
                {
                    if (issues.Any(i => (i == null)))
                    {
                        issues = null;
                    }
                }

                mIssues = issues;
                // Runs on every assignment, including null or the same list, so the grid is
                // rebuilt and the event fires each time.
                OnIssueChanged();
            }
        }

        /// <summary>
        /// Stored in the control's Events list rather than a field; it is raised only after the
        /// grid has been refreshed.
        /// </summary>
        public event EventHandler IssueChanged
        {
            add
            {
                Events.AddHandler(EVENT_ISSUECHANGED, value);
            }
            remove
            {
                Events.RemoveHandler(EVENT_ISSUECHANGED, value);
            }
        }

        /// <summary>
        /// Sets both column headers and every property label, then rebuilds PropertyOrder from
        /// those labels so ordering and keys use the same strings.
        /// </summary>
        public void Localize()
        {
            issuePropertyName.HeaderText = PRIVIVEX.Localization.GetText("PROP_PROPERTY");
            issuePropertyValue.HeaderText = PRIVIVEX.Localization.GetText("PROP_VALUE");

            PROPERTY_ISSUE_NR = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_NR);
            PROPERTY_ISSUE_MODIFIED = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_MODIFIED);
            PROPERTY_ISSUE_TITLE = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_TITLE);
            PROPERTY_ISSUE_DESCRIPTION = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DESCRIPTION);
            PROPERTY_ISSUE_STATUS = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_STATUS);
            PROPERTY_ISSUE_ASSIGNED = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_ASSIGNED);
            PROPERTY_ISSUE_CREATOR = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_CREATOR);
            PROPERTY_ISSUE_AREA = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_AREA);
            PROPERTY_ISSUE_TYPE = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TYPE);
            PROPERTY_ISSUE_LABEL = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_LABEL);
            PROPERTY_ISSUE_MILESTONE = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_MILESTONE);
            PROPERTY_ISSUE_DEADLINE = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE);
            PROPERTY_ISSUE_PRIORITY = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_PRIORITY);
            PROPERTY_ISSUE_VISIBILITY = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_VISIBILITY);
            PROPERTY_ISSUE_APPROVAL = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_APPROVAL);
            PROPERTY_ISSUE_CUSTOM_ONE = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);
            PROPERTY_ISSUE_CUSTOM_TWO = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);
            PROPERTY_ISSUE_CUSTOM_THREE = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_THREE);
            PROPERTY_ISSUE_CUSTOM_FOUR = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_FOUR);

            // This order decides the row order when rows are created afresh.
            PropertyOrder = new List<string>() {
                PROPERTY_ISSUE_NR,
                PROPERTY_ISSUE_MODIFIED,
                PROPERTY_ISSUE_TITLE,
                PROPERTY_ISSUE_DESCRIPTION,
                PROPERTY_ISSUE_STATUS,
                PROPERTY_ISSUE_ASSIGNED,
                PROPERTY_ISSUE_CREATOR,
                PROPERTY_ISSUE_AREA,
                PROPERTY_ISSUE_TYPE,
                PROPERTY_ISSUE_LABEL,
                PROPERTY_ISSUE_MILESTONE,
                PROPERTY_ISSUE_DEADLINE,
                PROPERTY_ISSUE_PRIORITY,
                PROPERTY_ISSUE_VISIBILITY,
                PROPERTY_ISSUE_APPROVAL,
                PROPERTY_ISSUE_CUSTOM_ONE,
                PROPERTY_ISSUE_CUSTOM_TWO,
                PROPERTY_ISSUE_CUSTOM_THREE,
                PROPERTY_ISSUE_CUSTOM_FOUR
            };
        }

        /// <summary>
        /// Clears first so stale values never remain. LoadIssueSummary also clears again and
        /// returns early on an empty list, which leaves an empty or blanked grid.
        /// </summary>
        public void RefreshDetails()
        {
            ClearIssueSummary();
            if (mIssues != null)
            {
                LoadIssueSummary();
            }
        }

        /// <summary>
        /// Width depends on rendered text, so the layout is recomputed when the control becomes
        /// visible or hidden.
        /// </summary>
        private void UcIssueDetailSummaryVisibleChanged(object sender, EventArgs evt)
        {
            ResizeColumns();
        }

        /// <summary>
        /// Recomputes widths so the value column keeps filling the grid after a resize.
        /// </summary>
        private void DgvIssueDetailsSizeChanged(object sender, EventArgs evt)
        {
            ResizeColumns();
        }

        /// <summary>
        /// Suppresses the grid's own exception for data errors; with ShowCellErrors off, such a
        /// cell is simply not shown as an error.
        /// </summary>
        private void DgvIssueDetailsDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Keeps rows when the first issue belongs to the same project as the last load, blanking
        /// only values so row names and positions stay. Example: last load was project P1 and the
        /// new first issue is also in P1, so rows stay. A different project clears all rows. An
        /// empty selection yields an empty id, which matches only before any load has finished.
        /// </summary>
        private void ClearIssueSummary()
        {
            BC_Issue issue = null;
            if ((mIssues != null) && (mIssues.Count > 0))
            {
                issue = mIssues[0];
            }
            string propertiesOfProject = issue == null ? string.Empty : issue.GetProject().GetId();

            // avoid flickering: keep property names and just clear values
            if (propertiesOfProject.Equals(mPropertiesOfProject, StringComparison.CurrentCultureIgnoreCase))
            {
                foreach (DataGridViewRow r in dgvIssueDetails.Rows)
                {
                    r.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value = string.Empty;
                }
            }
            else
            {
                // Drops the current cell before all rows are removed.
                dgvIssueDetails.CurrentCell = null;
                dgvIssueDetails.Rows.Clear();
            }
        }

        /// <summary>
        /// Reuses the row whose name matches the property (current culture, case ignored) or
        /// appends a new one, then writes the value. Name cells always hold the non-null string
        /// added here, so ToString is safe to call on them.
        /// </summary>
        private DataGridViewRow FindOrCreateRow(string property, string value)
        {
            DataGridViewRow row = dgvIssueDetails.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => property.Equals(r.Cells[COLUMN_ISSUE_PROPERTY_NAME].Value.ToString(), StringComparison.CurrentCultureIgnoreCase));
            if (row == null)
            {
                row = dgvIssueDetails.Rows[dgvIssueDetails.Rows.Add(new object[] { property, string.Empty })];
            }
            row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value = value;

            // The description and the two free-text custom fields can be long, so their cells
            // align to the top and wrap, letting row auto-sizing make them taller.
            if (property == PROPERTY_ISSUE_DESCRIPTION || property == PROPERTY_ISSUE_CUSTOM_THREE || property == PROPERTY_ISSUE_CUSTOM_FOUR)
            {
                row.Cells[COLUMN_ISSUE_PROPERTY_NAME].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Style.WrapMode = DataGridViewTriState.True;
            }

            return row;
        }

        /// <summary>
        /// Starts from the localized "unassigned" text. If the issue has an owner, it uses the
        /// owner's name, falling back to the email when the name is blank. Any exception is passed
        /// to Globals.HandleException, and the text gathered so far is returned.
        /// </summary>
        private string GetIssueAssignedTo(BC_Project project, BC_Issue issue)
        {
            string ret = PRIVIVEX.Localization.GetText(Globals.GUI_UNASSIGNED);

            try
            {
                if (issue.HasOwner())
                {
                    UInt32 idx = issue.GetOwnerIndex();
                    BC_User owner = project.GetUserByIndex(idx);
                    ret = owner.GetName();
                    if (string.IsNullOrWhiteSpace(ret))
                    {
                        ret = owner.GetEmail();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return ret;
        }

        /// <summary>
        /// Each label entry on the issue is an index into the project's label list. The resolved
        /// texts are joined with ", ", e.g. two labels A and B give "A, B". The result is empty
        /// when the project lacks the labels field or the issue has no labels.
        /// </summary>
        private string GetIssueLabels(BC_Project project, BC_Issue issue)
        {
            string labels = string.Empty;

            if (project.HasField(BC_FieldId.fieldIdLabels))
            {
                labels = string.Join(", ", Enumerable.Range(0, (int)issue.GetNumberOfLabels()).Select(li => project.GetIssueLabelLabelByIndex(issue.GetLabelByIndex((uint)li))));
            }

            return labels;
        }

        /// <summary>
        /// Joins approver user names with ", " in the issue's approver order. The result is empty
        /// when the project has no approvers field.
        /// </summary>
        private string GetIssueApprovers(BC_Project project, BC_Issue issue)
        {
            string approvers = string.Empty;

            if (project.HasField(BC_FieldId.fieldIdApprovers))
            {
                approvers = string.Join(", ", Enumerable.Range(0, (int)issue.GetNumberOfApprovers()).Select(li => issue.GetApproverByIndex((uint)li).m_pUser.GetName()));
            }

            return approvers;
        }

        /// <summary>
        /// An epoch value of 0 means no deadline and yields an empty string. Otherwise only the
        /// first 10 characters are kept; a shorter string throws, and LoadIssueSummary catches it.
        /// </summary>
        private string GetIssueDeadline(BC_Project project, BC_Issue issue)
        {
            string deadline = string.Empty;

            if (issue.GetEpochDeadline() != 0)
            {
                deadline = issue.GetDeadline().Substring(0, 10);
            }

            return deadline;
        }

        private string GetIssueCustomFieldLabel(BC_Project project, BC_Issue issue, BC_FieldId fieldId)
        {
            string label = string.Empty;

            switch (fieldId)
            {
                case BC_FieldId.fieldIdCustomSelect1:
                    label = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);
                    break;
                case BC_FieldId.fieldIdCustomSelect2:
                    label = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);
                    break;
                case BC_FieldId.fieldIdCustomText1:
                    label = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_THREE);
                    break;
                case BC_FieldId.fieldIdCustomText2:
                    label = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_FOUR);
                    break;
                default:
                    break;
            }

            if (project.HasField(fieldId))
            {
                BC_Field field = project.GetFieldById(fieldId);

                if (field.IsEnabled())
                {
                    string label2 = field.GetLabel();

                    if (!string.IsNullOrWhiteSpace(label2))
                    {
                        label = label2;
                    }
                }
            }

            return label;
        }

        /// <summary>
        /// Resolves the issue's stored option index to the option label. The result is empty when
        /// the field is missing or disabled, or when the index has no option.
        /// </summary>
        private string GetIssueCustomSelectField(BC_Project project, BC_Issue issue, BC_FieldId fieldId)
        {
            string showField = string.Empty;

            if (project.HasField(fieldId) && project.GetFieldById(fieldId).IsEnabled())
            {
                showField = GetCustomSelectFieldLabel(project, fieldId, issue.GetCustomSelectFieldValueById(fieldId));
            }

            return showField;
        }

        /// <summary>
        /// Returns the issue's text for the field only when the project has the field enabled and
        /// the issue holds a value; otherwise it returns an empty string.
        /// </summary>
        private string GetIssueCustomTextField(BC_Project project, BC_Issue issue, BC_FieldId fieldId)
        {
            string showField = string.Empty;

            if (project.HasField(fieldId) && project.GetFieldById(fieldId).IsEnabled())
            {
                showField = issue.HasCustomTextField(fieldId) ? issue.GetCustomTextFieldValueById(fieldId) : string.Empty;
            }

            return showField;
        }

        /// <summary>
        /// Two passes. The first issue's fields are stored under their labels, only for fields the
        /// project has, so absent fields never get a row. Each later issue is compared field by
        /// field, and any difference marks that label as variable. Rows are then written in
        /// PropertyOrder, with variable fields showing the localized "varies" text. Comparison is
        /// plain string inequality on the displayed text.
        /// </summary>
        private void LoadIssueSummary()
        {
            ClearIssueSummary();
            if ((mIssues == null) || (mIssues.Count == 0))
            {
                return;
            }
            try
            {
                // The project of the first issue is used for every issue, so all issues are
                // assumed to belong to the same project.
                BC_Project project = mIssues[0].GetProject();

                // gather issue fields that vary accross issues
                ISet<string> variableFields = new HashSet<string>();

                // store values of first issue to find variable fields
                IDictionary<string, string> firstIssueFields = new Dictionary<string, string>();

                // Set to false once the first issue's values are stored; every later issue goes
                // through the comparison code instead.
                bool first = true;
                foreach (BC_Issue issue in mIssues)
                {
                    if (first)
                    {
                        firstIssueFields[PROPERTY_ISSUE_NR] = issue.GetIndex().ToString();

                        // Only the first 10 characters are stored and compared, so two timestamps
                        // that share those characters count as equal.
                        firstIssueFields[PROPERTY_ISSUE_MODIFIED] = issue.GetModifiedOn().Substring(0, 10);

                        firstIssueFields[PROPERTY_ISSUE_TITLE] = issue.GetTitle();

                        firstIssueFields[PROPERTY_ISSUE_DESCRIPTION] = issue.GetDescription();

                        firstIssueFields[PROPERTY_ISSUE_STATUS] = Globals.GetStatusString(issue);

                        firstIssueFields[PROPERTY_ISSUE_ASSIGNED] = GetIssueAssignedTo(project, issue);

                        firstIssueFields[PROPERTY_ISSUE_CREATOR] = issue.GetCreator().GetName();

                        if (project.HasField(BC_FieldId.fieldIdArea))
                        {
                            firstIssueFields[PROPERTY_ISSUE_AREA] = project.GetAreaLabelByIndex(issue.GetArea());
                        }

                        if (project.HasField(BC_FieldId.fieldIdType))
                        {
                            firstIssueFields[PROPERTY_ISSUE_TYPE] = project.GetIssueTypeLabelByIndex(issue.GetIssueType());
                        }

                        if (project.HasField(BC_FieldId.fieldIdLabels))
                        {
                            firstIssueFields[PROPERTY_ISSUE_LABEL] = GetIssueLabels(project, issue);
                        }

                        if (project.HasField(BC_FieldId.fieldIdMilestone))
                        {
                            firstIssueFields[PROPERTY_ISSUE_MILESTONE] = project.GetMilestoneLabelByIndex(issue.GetMilestone());
                        }

                        if (project.HasField(BC_FieldId.fieldIdDeadline))
                        {
                            firstIssueFields[PROPERTY_ISSUE_DEADLINE] = GetIssueDeadline(project, issue);
                        }

                        if (project.HasField(BC_FieldId.fieldIdPriority))
                        {
                            firstIssueFields[PROPERTY_ISSUE_PRIORITY] = project.GetIssuePriorityLabelByIndex(issue.GetPriority());
                        }

                        if (project.HasField(BC_FieldId.fieldIdVisibility))
                        {
                            firstIssueFields[PROPERTY_ISSUE_VISIBILITY] = project.GetIssueVisibilityLabelByIndex(issue.GetVisibility());
                        }

                        if (project.HasField(BC_FieldId.fieldIdApprovers))
                        {
                            firstIssueFields[PROPERTY_ISSUE_APPROVAL] = GetIssueApprovers(project, issue);
                        }

                        if (project.HasField(BC_FieldId.fieldIdCustomSelect1))
                        {
                            firstIssueFields[PROPERTY_ISSUE_CUSTOM_ONE] = GetIssueCustomSelectField(project, issue, BC_FieldId.fieldIdCustomSelect1);
                        }

                        if (project.HasField(BC_FieldId.fieldIdCustomSelect2))
                        {
                            firstIssueFields[PROPERTY_ISSUE_CUSTOM_TWO] = GetIssueCustomSelectField(project, issue, BC_FieldId.fieldIdCustomSelect2);
                        }

                        if (project.HasField(BC_FieldId.fieldIdCustomText1))
                        {
                            firstIssueFields[PROPERTY_ISSUE_CUSTOM_THREE] = GetIssueCustomTextField(project, issue, BC_FieldId.fieldIdCustomText1);
                        }

                        if (project.HasField(BC_FieldId.fieldIdCustomText2))
                        {
                            firstIssueFields[PROPERTY_ISSUE_CUSTOM_FOUR] = GetIssueCustomTextField(project, issue, BC_FieldId.fieldIdCustomText2);
                        }

                        // Skips the comparison block for the first issue, which would only compare
                        // it with itself.
                        first = false;
                        continue;
                    }
                    // render speedup: no need to read fields that are already handled as "variable" in this selection
                    if (!variableFields.Contains(PROPERTY_ISSUE_NR))
                    {
                        // With two issues whose indices differ, e.g. 3 and 7, the number row shows
                        // the "varies" text.
                        if (issue.GetIndex().ToString() != firstIssueFields[PROPERTY_ISSUE_NR])
                        {
                            variableFields.Add(PROPERTY_ISSUE_NR);
                        }
                    }

                    // The Contains test comes first, so once a field is marked variable it is not
                    // read again for later issues.
                    if (!variableFields.Contains(PROPERTY_ISSUE_MODIFIED) && (issue.GetModifiedOn().Substring(0, 10) != firstIssueFields[PROPERTY_ISSUE_MODIFIED]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_MODIFIED);
                    }

                    if (!variableFields.Contains(PROPERTY_ISSUE_TITLE) && (issue.GetTitle() != firstIssueFields[PROPERTY_ISSUE_TITLE]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_TITLE);
                    }

                    if (!variableFields.Contains(PROPERTY_ISSUE_DESCRIPTION) && (issue.GetDescription() != firstIssueFields[PROPERTY_ISSUE_DESCRIPTION]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_DESCRIPTION);
                    }

                    if (!variableFields.Contains(PROPERTY_ISSUE_STATUS) && (Globals.GetStatusString(issue) != firstIssueFields[PROPERTY_ISSUE_STATUS]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_STATUS);
                    }

                    if (!variableFields.Contains(PROPERTY_ISSUE_ASSIGNED) && (GetIssueAssignedTo(project, issue) != firstIssueFields[PROPERTY_ISSUE_ASSIGNED]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_ASSIGNED);
                    }

                    if (!variableFields.Contains(PROPERTY_ISSUE_CREATOR) && (issue.GetCreator().GetName() != firstIssueFields[PROPERTY_ISSUE_CREATOR]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_CREATOR);
                    }

                    // The HasField test must stay first: it guarantees the key was stored for the
                    // first issue, because the dictionary indexer throws for a missing key.
                    if (project.HasField(BC_FieldId.fieldIdArea) && !variableFields.Contains(PROPERTY_ISSUE_AREA) && (project.GetAreaLabelByIndex(issue.GetArea()) != firstIssueFields[PROPERTY_ISSUE_AREA]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_AREA);
                    }

                    if (project.HasField(BC_FieldId.fieldIdType) && !variableFields.Contains(PROPERTY_ISSUE_TYPE) && (project.GetIssueTypeLabelByIndex(issue.GetIssueType()) != firstIssueFields[PROPERTY_ISSUE_TYPE]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_TYPE);
                    }

                    if (project.HasField(BC_FieldId.fieldIdLabels) && !variableFields.Contains(PROPERTY_ISSUE_LABEL) && GetIssueLabels(project, issue) != firstIssueFields[PROPERTY_ISSUE_LABEL])
                    {
                        variableFields.Add(PROPERTY_ISSUE_LABEL);
                    }

                    if (project.HasField(BC_FieldId.fieldIdMilestone) && !variableFields.Contains(PROPERTY_ISSUE_MILESTONE) && (project.GetMilestoneLabelByIndex(issue.GetMilestone()) != firstIssueFields[PROPERTY_ISSUE_MILESTONE]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_MILESTONE);
                    }

                    if (project.HasField(BC_FieldId.fieldIdDeadline) && !variableFields.Contains(PROPERTY_ISSUE_DEADLINE) && (GetIssueDeadline(project, issue) != firstIssueFields[PROPERTY_ISSUE_DEADLINE]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_DEADLINE);
                    }

                    if (project.HasField(BC_FieldId.fieldIdPriority) && !variableFields.Contains(PROPERTY_ISSUE_PRIORITY) && (project.GetIssuePriorityLabelByIndex(issue.GetPriority()) != firstIssueFields[PROPERTY_ISSUE_PRIORITY]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_PRIORITY);
                    }

                    if (project.HasField(BC_FieldId.fieldIdVisibility) && !variableFields.Contains(PROPERTY_ISSUE_VISIBILITY) && (project.GetIssueVisibilityLabelByIndex(issue.GetVisibility()) != firstIssueFields[PROPERTY_ISSUE_VISIBILITY]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_VISIBILITY);
                    }

                    if (project.HasField(BC_FieldId.fieldIdApprovers) && !variableFields.Contains(PROPERTY_ISSUE_APPROVAL) && (GetIssueApprovers(project, issue) != firstIssueFields[PROPERTY_ISSUE_APPROVAL]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_APPROVAL);
                    }

                    if (project.HasField(BC_FieldId.fieldIdCustomSelect1) && !variableFields.Contains(PROPERTY_ISSUE_CUSTOM_ONE) && (GetIssueCustomSelectField(project, issue, BC_FieldId.fieldIdCustomSelect1) != firstIssueFields[PROPERTY_ISSUE_CUSTOM_ONE]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_CUSTOM_ONE);
                    }

                    if (project.HasField(BC_FieldId.fieldIdCustomSelect2) && !variableFields.Contains(PROPERTY_ISSUE_CUSTOM_TWO) && (GetIssueCustomSelectField(project, issue, BC_FieldId.fieldIdCustomSelect2) != firstIssueFields[PROPERTY_ISSUE_CUSTOM_TWO]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_CUSTOM_TWO);
                    }

                    if (project.HasField(BC_FieldId.fieldIdCustomText1) && !variableFields.Contains(PROPERTY_ISSUE_CUSTOM_THREE) && (GetIssueCustomTextField(project, issue, BC_FieldId.fieldIdCustomText1) != firstIssueFields[PROPERTY_ISSUE_CUSTOM_THREE]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_CUSTOM_THREE);
                    }

                    if (project.HasField(BC_FieldId.fieldIdCustomText2) && !variableFields.Contains(PROPERTY_ISSUE_CUSTOM_FOUR) && (GetIssueCustomTextField(project, issue, BC_FieldId.fieldIdCustomText2) != firstIssueFields[PROPERTY_ISSUE_CUSTOM_FOUR]))
                    {
                        variableFields.Add(PROPERTY_ISSUE_CUSTOM_FOUR);
                    }
                }

                // display result
                string varyingValueText = PRIVIVEX.Localization.GetText(Globals.GUI_FIELD_VALUE_VARIES);

                // Orders entries by their label's position in PropertyOrder, e.g. number,
                // modified, title, and so on, regardless of dictionary order.
                foreach (var entry in firstIssueFields.OrderBy(kv => PropertyOrder.IndexOf(kv.Key)))
                {
                    bool varying = variableFields.Contains(entry.Key);
                    string displayValue = varying ? varyingValueText : entry.Value;

                    // When ClearIssueSummary kept the rows, this overwrites the value in the
                    // existing row instead of adding a duplicate.
                    DataGridViewRow row = FindOrCreateRow(entry.Key, displayValue);
                    // style
                    row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Style.ForeColor = varying
                              ? SystemColors.GrayText
                              : this.dgvIssueDetails.DefaultCellStyle.ForeColor;
                }

                // Recorded only after every row was written. A failure above skips it, so the next
                // clear compares with the previously stored id.
                mPropertiesOfProject = project.GetId();

                ResizeColumns();
            }
            catch (Exception ex)
            {
                // Any failure while reading issues or filling rows is reported here. Rows already
                // written stay in the grid.
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Maps option index to option label for a select field; it is rebuilt on every lookup and
        /// not cached.
        /// </summary>
        private IDictionary<UInt32, string> GetCustomSelectFieldLabels(BC_Project project, BC_FieldId id)
        {
            var labels = new Dictionary<UInt32, string>();
            BC_Field field = project.GetFieldById(id);
            for (UInt32 i = 0; i < field.GetNumberOfOptions(); ++i)
            {
                labels.Add(i, field.GetOptionByIndex(i).GetLabel());
            }
            return labels;
        }

        /// <summary>
        /// Example: a field with 3 options maps indices 0 to 2. A stored index of 5 is not found
        /// and gives an empty string instead of an exception.
        /// </summary>
        private string GetCustomSelectFieldLabel(BC_Project project, BC_FieldId id, UInt32 valueIdx)
        {
            IDictionary<UInt32, string> labels = GetCustomSelectFieldLabels(project, id);
            string label;
            if (!labels.TryGetValue(valueIdx, out label))
            {
                return string.Empty;
            }
            return label;
        }

        /// <summary>
        /// Each column width starts at the measured header text plus padding and grows to the
        /// widest measured cell text. The name column then gets extra padding. The value column is
        /// stretched to at least the remaining grid width and reduced by a visible vertical
        /// scrollbar. Example: grid width 480, name column 100 px and a 17 px scrollbar give a
        /// value column of 380 - 17 = 363 px, unless its text is wider.
        /// </summary>
        private void ResizeColumns()
        {
            DataGridViewColumn nameColumn = dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_NAME];
            DataGridViewColumn valueColumn = dgvIssueDetails.Columns[COLUMN_ISSUE_PROPERTY_VALUE];

            int nameColumnWidth = TextRenderer.MeasureText(nameColumn.HeaderText, nameColumn.HeaderCell.InheritedStyle.Font).Width;
            int valueColumnWidth = TextRenderer.MeasureText(valueColumn.HeaderText, valueColumn.HeaderCell.InheritedStyle.Font).Width;

            // Adds the header's left content offset on both sides plus 2 px, so the header text is
            // not clipped.
            nameColumnWidth += nameColumn.HeaderCell.ContentBounds.Left * 2 + 2;
            valueColumnWidth += valueColumn.HeaderCell.ContentBounds.Left * 2 + 2;

            foreach (DataGridViewRow row in dgvIssueDetails.Rows)
            {
                // Name cells always hold strings, so a direct cast is used. Fonts come from each
                // column's cell template style.
                int nameColumnRowWidth = TextRenderer.MeasureText((string)row.Cells[COLUMN_ISSUE_PROPERTY_NAME].Value, nameColumn.CellTemplate.Style.Font).Width;

                // Only string values are measured, so a null value cell does not affect the width.
                if (row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value is string)
                {
                    int valueColumnRowWidth = TextRenderer.MeasureText((string)row.Cells[COLUMN_ISSUE_PROPERTY_VALUE].Value, valueColumn.CellTemplate.Style.Font).Width;

                    valueColumnWidth = Math.Max(valueColumnWidth, valueColumnRowWidth);
                }

                nameColumnWidth = Math.Max(nameColumnWidth, nameColumnRowWidth);
            }

            // Scales with the UI, e.g. scale 1.5 adds 36 px.
            nameColumnWidth += (int)(IconHelper.GetResizeScale() * 24); // consistent padding for name column
            valueColumnWidth = Math.Max(valueColumnWidth, dgvIssueDetails.Width - nameColumnWidth); // fill dgv

            nameColumn.Width = nameColumnWidth;
            valueColumn.Width = valueColumnWidth;

            // subtract scrollbar width if scrollbar is actually visible
            var scrollBar = dgvIssueDetails.Controls.OfType<VScrollBar>().FirstOrDefault();
            if (scrollBar != null && scrollBar.Visible)
            {
                valueColumn.Width -= scrollBar.Width;
            }

            // Widths changed, so wrapped cells need their row heights recomputed.
            dgvIssueDetails.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
        }

        /// <summary>
        /// Refreshes before raising the event, so handlers already see the updated grid.
        /// </summary>
        private void OnIssueChanged()
        {
            RefreshDetails();
            EventHandler eventHandler = Events[EVENT_ISSUECHANGED] as EventHandler;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and its two columns, sets their styles and wires the DataError,
        /// SizeChanged and VisibleChanged handlers. The column Names set here are the keys used by
        /// the two column constants, and the 18 px row height is later scaled in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle value = new DataGridViewCellStyle();
            DataGridViewCellStyle value2 = new DataGridViewCellStyle();
            DataGridViewCellStyle value3 = new DataGridViewCellStyle();
            this.dgvIssueDetails = new DataGridView();
            this.issuePropertyName = new DataGridViewTextBoxColumn();
            this.issuePropertyValue = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvIssueDetails).BeginInit();
            base.SuspendLayout();
            this.dgvIssueDetails.AccessibleName = "dgvIssueDetails";
            this.dgvIssueDetails.AllowUserToAddRows = false;
            this.dgvIssueDetails.AllowUserToDeleteRows = false;
            this.dgvIssueDetails.AllowUserToResizeRows = false;
            this.dgvIssueDetails.BackgroundColor = SystemColors.ControlLightLight;
            this.dgvIssueDetails.BorderStyle = BorderStyle.None;
            this.dgvIssueDetails.CausesValidation = false;
            this.dgvIssueDetails.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dgvIssueDetails.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvIssueDetails.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvIssueDetails.ColumnHeadersDefaultCellStyle = value;
            this.dgvIssueDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIssueDetails.Columns.AddRange(new DataGridViewColumn[]
            {
                this.issuePropertyName,
                this.issuePropertyValue
            });
            value2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            value2.BackColor = SystemColors.Window;
            value2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            value2.ForeColor = SystemColors.ControlText;
            value2.SelectionBackColor = SystemColors.Highlight;
            value2.SelectionForeColor = SystemColors.HighlightText;
            value2.WrapMode = DataGridViewTriState.False;
            this.dgvIssueDetails.DefaultCellStyle = value2;
            this.dgvIssueDetails.Dock = DockStyle.Fill;
            this.dgvIssueDetails.GridColor = SystemColors.ControlLight;
            this.dgvIssueDetails.Location = new Point(0, 0);
            this.dgvIssueDetails.MultiSelect = false;
            this.dgvIssueDetails.Name = "dgvIssueDetails";
            value3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            value3.BackColor = SystemColors.Window;
            value3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            value3.ForeColor = SystemColors.WindowText;
            value3.SelectionBackColor = SystemColors.Highlight;
            value3.SelectionForeColor = SystemColors.HighlightText;
            value3.WrapMode = DataGridViewTriState.True;
            this.dgvIssueDetails.RowHeadersDefaultCellStyle = value3;
            this.dgvIssueDetails.RowHeadersVisible = false;
            this.dgvIssueDetails.RowTemplate.Height = 18;
            this.dgvIssueDetails.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvIssueDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvIssueDetails.ShowCellErrors = false;
            this.dgvIssueDetails.ShowRowErrors = false;
            this.dgvIssueDetails.Size = new Size(480, 320);
            this.dgvIssueDetails.TabIndex = 190;
            this.dgvIssueDetails.DataError += new DataGridViewDataErrorEventHandler(this.DgvIssueDetailsDataError);
            this.dgvIssueDetails.SizeChanged += new EventHandler(this.DgvIssueDetailsSizeChanged);
            this.issuePropertyName.Frozen = true;
            this.issuePropertyName.HeaderText = "Property";
            this.issuePropertyName.Name = "issuePropertyName";
            this.issuePropertyName.Resizable = DataGridViewTriState.False;
            this.issuePropertyName.ReadOnly = true;
            this.issuePropertyName.SortMode = DataGridViewColumnSortMode.Automatic;
            this.issuePropertyName.Width = 95;
            this.issuePropertyValue.HeaderText = "Value";
            this.issuePropertyValue.Name = "issuePropertyValue";
            this.issuePropertyValue.ReadOnly = true;
            this.issuePropertyValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.issuePropertyValue.Width = 320;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.dgvIssueDetails);
            base.Name = "UcIssueDetailSummary";
            base.Size = new Size(480, 320);
            base.VisibleChanged += new EventHandler(this.UcIssueDetailSummaryVisibleChanged);
            ((ISupportInitialize)this.dgvIssueDetails).EndInit();
            base.ResumeLayout(false);
        }
    }
}
