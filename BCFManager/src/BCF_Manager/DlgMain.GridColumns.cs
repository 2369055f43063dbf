/*
 * Builds and maintains the issue grid of the main dialog and its column layout. SetupIssueListView
 * creates the backing DataTable columns once from the grid's own columns plus hidden color,
 * deleted and deadline-sort columns; FillDataRow writes one issue into a row of that table;
 * ReloadIssues regenerates, sorts and displays the list. Column customization runs per project:
 * the column-select menu is rebuilt, stored visibility, width and order are restored for the user
 * and project, and custom-field headers are relabelled. Grid events write the layout back under
 * the project id held in mIssueGridColumnStateCurrentProject, while mSetupFormInProgress and
 * mIssueGridSuspendColumnStateSave block saving during setup and restore.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager {

	public partial class DlgMain : UserControl
	{
		/// <summary>
		/// Fills every visible and hidden column of one issue's row. Optional field columns start
		/// as empty strings and are overwritten only when the active project has that field, so a
		/// project without a field shows blank cells there. issueIndex goes into the index column
		/// so a row can be mapped back to its issue.
		/// </summary>
		private void FillDataRow(DataRow dataRow, BC_Issue issue, uint issueIndex)
		{

			// An index of int.MaxValue is shown as an empty cell, but the sort column still
			// receives CreateSortstring of the raw value.
			int nr = issue.GetIndex();
			string sAssignedTo = GetAssignedTo(issue);
			string sModifiedOn = "";
			ulong epochDate = 0;

			// Falls back to the creation date when the issue has no modification epoch, so text
			// and sort value always come from the same date.
			GetModifiedOn(issue, ref sModifiedOn, ref epochDate);

			dataRow[Globals.ISSUE_COLUMNNAME_NR] = nr == int.MaxValue ? string.Empty : nr.ToString();
			// Only the first ten characters of the date text are displayed. Ordering uses
			// epochDate in issueSortDate, so the text format does not affect sorting.
			dataRow[Globals.ISSUE_COLUMNNAME_MODIFIEDON] = sModifiedOn.Substring(0, 10);
			dataRow[Globals.ISSUE_COLUMNNAME_TITLE] = issue.GetTitle();
			dataRow[Globals.ISSUE_COLUMNNAME_ASSIGNEDTO] = sAssignedTo;
			dataRow[Globals.ISSUE_COLUMNNAME_STATUS] = Globals.GetStatusString(issue);
			dataRow[Globals.ISSUE_COLUMNNAME_AUTHOR] = GetAuthor(issue);

			// Sort columns are hidden companions of the display columns and hold values that order
			// correctly, unlike the display text.
			dataRow["issueSortNr"] = CreateSortstring(nr);
			dataRow["issueSortDate"] = epochDate;
			dataRow[Globals.ISSUE_COLUMNNAME_INDEX] = issueIndex;
			dataRow["issueSortFavorites"] = Globals.GetFavoritesIndex(issue);

			// The active project decides which optional fields exist; each block below is skipped
			// when HasField is false.
			BC_Project project = GetActiveProject();
			dataRow[Globals.ISSUE_COLUMNNAME_AREA] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_TYPE] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_LABELS] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_MILESTONE] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_DEADLINE] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_PRIORITY] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_VISIBLEFOR] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_APPROVAL] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_CUSTOMSELECT1] = string.Empty;
			dataRow[Globals.ISSUE_COLUMNNAME_CUSTOMSELECT2] = string.Empty;
			if (project.HasField(BC_FieldId.fieldIdArea))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_AREA] = GetIssueArea(issue);
			}
			if (project.HasField(BC_FieldId.fieldIdType))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_TYPE] = project.GetIssueTypeLabelByIndex(issue.GetIssueType());
			}
			if (project.HasField(BC_FieldId.fieldIdLabels))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_LABELS] = GetIssueLabels(issue);
			}
			if (project.HasField(BC_FieldId.fieldIdMilestone))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_MILESTONE] = project.GetMilestoneLabelByIndex(issue.GetMilestone());
			}
			if (project.HasField(BC_FieldId.fieldIdDeadline))
			{				
				// The date part of the ISO deadline is parsed only to test whether it lies after
				// 1970-01-01 UTC. A deadline at or before that point counts as unset: the text
				// stays empty and the sort value stays epochStart, so in ascending order these
				// issues come before every dated one.
				string sDeadlineDate = issue.GetISODeadline().Substring(0, 10);
				DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				DateTime dateDeadlineDate = DateTime.Parse(sDeadlineDate);
				string deadlineString = string.Empty;
				DateTime deadlineDatetime = epochStart;
				if (dateDeadlineDate > epochStart)
				{
					deadlineString = issue.GetDeadline().Substring(0,10);
					// The sort value is rebuilt from the epoch seconds rather than the parsed
					// text; for example, 86400 gives 1970-01-02 00:00 UTC.
					deadlineDatetime = epochStart.AddSeconds(issue.GetEpochDeadline());
				}
				else
				{
					// Only possible when using JaltaTra Online, calculate milestone deadline
					if (IsOnline())
					{
						// Without its own deadline, the issue inherits its milestone's deadline,
						// but only in online mode.
						uint milestone = issue.GetMilestone();
						uint epochMilestoneDeadline = GetActiveProject().GetEpochMilestoneDeadlineByIndex(milestone);
						// A milestone epoch of 0 means the milestone has no deadline, so the cell
						// stays empty.
						if (epochMilestoneDeadline > 0)
						{
							deadlineString = GetActiveProject().GetMilestoneDeadlineByIndex(milestone);
							deadlineString = deadlineString.Substring(0, 10);
							deadlineDatetime = epochStart.AddSeconds(epochMilestoneDeadline);
						}
					}
				}
				dataRow[Globals.ISSUE_COLUMNNAME_DEADLINE] = deadlineString;
				dataRow[Globals.ISSUE_SORT_COLUMNNAME_DEADLINE] = deadlineDatetime;
			}
			if (project.HasField(BC_FieldId.fieldIdPriority))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_PRIORITY] = project.GetIssuePriorityLabelByIndex(issue.GetPriority());
			}
			if (project.HasField(BC_FieldId.fieldIdVisibility))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_VISIBLEFOR] = project.GetIssueVisibilityLabelByIndex(issue.GetVisibility());
			}
			if (project.HasField(BC_FieldId.fieldIdApprovers))
			{
				dataRow[Globals.ISSUE_COLUMNNAME_APPROVAL] = GetIssueApprovers(issue);
			}
			// Custom select columns need the field both present and enabled, while the other
			// optional fields only need to be present.
			if (project.HasField(BC_FieldId.fieldIdCustomSelect1) && project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsEnabled())
			{
				dataRow[Globals.ISSUE_COLUMNNAME_CUSTOMSELECT1] = GetCustomSelectFieldLabel(project, BC_FieldId.fieldIdCustomSelect1, issue.GetCustomSelectFieldValueById(BC_FieldId.fieldIdCustomSelect1));
			}
			if (project.HasField(BC_FieldId.fieldIdCustomSelect2) && project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsEnabled())
			{
				dataRow[Globals.ISSUE_COLUMNNAME_CUSTOMSELECT2] = GetCustomSelectFieldLabel(project, BC_FieldId.fieldIdCustomSelect2, issue.GetCustomSelectFieldValueById(BC_FieldId.fieldIdCustomSelect2));
			}
			
			// Icons are set after the text columns; UpdateIcons only touches the favorites and
			// publish columns.
			UpdateIcons(issue, dataRow);
			
			// Store the isDeleted flag in a non-visible column
			if (issue.IsDeleted())
			{
				// Only deleted issues are written here; every other row keeps the column default
				// of false set in SetupIssueListView.
				dataRow[IS_DELETED] = bool.TrueString;
			}
			
			// Store the status in a non-visible column for coloring the listview items
			int status = 0;
			
			// Maps the issue status to a color code in the hidden color column. Status 1 gives 1
			// when approval is complete and 2 otherwise. Status 2 gives 3. Any other status gives
			// 4 when the web-service parameters are enabled and the deadline has passed, else 0.
			// For example, status 0 with a passed deadline while offline stays 0.
			switch (issue.GetStatus())
			{
				case 1:
					status = issue.IsApprovalComplete() ? 1 : 2;
					break;
				case 2:
					status = 3;
					break;
				default:
					if (Globals.mWS_Params.IsEnabled && (issue.GetDeadlineStatus() == Globals.BC_DEADLINE_PASSED))
					{
						status = 4;
					}
					break;
			}
			
			dataRow["color"] = status;
		}

		/// <summary>
		/// Sets the two icon columns of a row. The favorites icon is written only when the
		/// web-service parameters are enabled; otherwise that cell keeps its earlier value. The
		/// publish column is null for issues without changes, so the cell is empty.
		/// </summary>
		private void UpdateIcons(BC_Issue issue, DataRow dataRow)
		{
			// Set online icon
			if (Globals.mWS_Params.IsEnabled)
			{
				Image online_icon = Globals.GetFavoritesIcon(issue, false);
				dataRow[Globals.ISSUE_COLUMNNAME_FAVORITES] = online_icon;
			}

            // Set publish icon
            if (issue.HasChanges())
            {
                // Checks run in priority order: an issue excluded from publishing shows the hold
                // icon. An included issue with a recorded publish problem, keyed by its GUID,
                // shows the error icon before the sync or check icon is considered.
                if (issue.IsIncludedInPublish())
                {
                    string uuid = issue.GetGuid();
                    if (publishIssueProblems.ContainsKey(uuid))
                    {
                        dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("Icon_Error");
                    }
                    else if (Globals.mWS_Params.IsEnabled)
                    {
                        dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("MainDialog_SyncSmall");
                    }
                    else
                    {
                        dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("Icon_Check");
                    }
                }
                else
                {
                    dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("Icon_Hold");
                }
            }
            else
            {
                dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = null;
			}
		}

		/// <summary>
		/// Both outputs come from the same source: the modification date, or the creation date when
		/// the modification epoch is 0. The displayed text and the sort value therefore always
		/// describe the same moment.
		/// </summary>
		private void GetModifiedOn(BC_Issue issue, ref string sModifiedOn, ref ulong ulSortDate)
		{
			ulSortDate = issue.GetEpochModifiedOn();
			sModifiedOn = issue.GetModifiedOn();
			if (ulSortDate == 0)
			{
				ulSortDate = issue.GetEpochCreatedOn();
				sModifiedOn = issue.GetCreatedOn();
			}			
		}

		/// <summary>
		/// Columns absent from issueColumnToBCFieldMap yield fieldIdUnknown. Callers treat such
		/// columns as independent of project fields and never hide them for a missing field.
		/// </summary>
		private BC_FieldId GetIssueColumnNameFieldId(string name)
		{
			BC_FieldId fieldId;
			if (!issueColumnToBCFieldMap.TryGetValue(name, out fieldId))
			{
				return BC_FieldId.fieldIdUnknown;
			}
			return fieldId;
		}

		/// <summary>
		/// The order of the images matters. Index 0 is the check sign that marks visible columns in
		/// the column menu; index 1 is a blank bitmap used by the reset item.
		/// </summary>
		private void InitializeToolStripImages()
		{
			int size = IconHelper.GetSmallIconSize();
			ilToolStripImages.ImageSize = new System.Drawing.Size(size, size);
			ilToolStripImages.Images.Add(BcfManagerResources.Resources.Icon_Check_Sign);
			Bitmap emptyBitmap = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(emptyBitmap))
			{
				// The bitmap is painted transparent so that image index 1 takes up icon space
				// without showing anything.
				g.FillRectangle(Brushes.Transparent, 0, 0, size, size);
			}
			ilToolStripImages.Images.Add(emptyBitmap);
		}

		/// <summary>
		/// Prepares the column-select menu before any project is loaded. It first records which
		/// grid columns are visible by default, then creates one menu item per optional column.
		/// Each item's Name equals its grid column name, which later code relies on to find the
		/// matching column and field.
		/// </summary>
		private void PrepareIssueGridColumnContextMenu()
		{
			// Determine the visibility of the columns when we're in the default state AKA when no project is loaded
			mIssueGridColumnsDefaultVisible = dgvIssues.Columns.OfType<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray();
			
			// Add an image list for the context menu icons of the column names
			int size = IconHelper.GetSmallIconSize();
			ctxIssueGridColumnSelect.ImageScalingSize = new System.Drawing.Size(size, size);
			ctxIssueGridColumnSelect.ImageList = ilToolStripImages;
			// The blank image keeps the reset item's text aligned with the checked column items.
			tsMenuItem_ColumnContextReset.ImageIndex = 1;

			// Add translated and default names to the context menu columns select items
			tsMenu_IssueModifiedOn = new ToolStripMenuItem();
			tsMenu_IssueModifiedOn.Name = Globals.ISSUE_COLUMNNAME_MODIFIEDON;
			tsMenu_IssueModifiedOn.Text = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_MODIFIED);
			tsMenu_IssueAssignedTo = new ToolStripMenuItem();
			tsMenu_IssueAssignedTo.Name = Globals.ISSUE_COLUMNNAME_ASSIGNEDTO;
			tsMenu_IssueAssignedTo.Text = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_ASSIGNED);
			tsMenu_IssueStatus = new ToolStripMenuItem();
			tsMenu_IssueStatus.Name = Globals.ISSUE_COLUMNNAME_STATUS;
			tsMenu_IssueStatus.Text = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_STATUS);
			tsMenu_IssueAuthor = new ToolStripMenuItem();
			tsMenu_IssueAuthor.Name = Globals.ISSUE_COLUMNNAME_AUTHOR;
			tsMenu_IssueAuthor.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_CREATOR);
			tsMenu_IssueFavorites = new ToolStripMenuItem();
			tsMenu_IssueFavorites.Name = Globals.ISSUE_COLUMNNAME_FAVORITES;
			tsMenu_IssueFavorites.Text = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_FAVORITES);
			
			tsMenu_IssueArea = new ToolStripMenuItem();
			tsMenu_IssueArea.Name = Globals.ISSUE_COLUMNNAME_AREA;
			tsMenu_IssueArea.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_AREA);
			
			tsMenu_IssueType = new ToolStripMenuItem();
			tsMenu_IssueType.Name = Globals.ISSUE_COLUMNNAME_TYPE;
			tsMenu_IssueType.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TYPE);

			tsMenu_IssueLabels = new ToolStripMenuItem();
			tsMenu_IssueLabels.Name = Globals.ISSUE_COLUMNNAME_LABELS;
			tsMenu_IssueLabels.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_LABEL);

			tsMenu_IssueMilestone = new ToolStripMenuItem();
			tsMenu_IssueMilestone.Name = Globals.ISSUE_COLUMNNAME_MILESTONE;
			tsMenu_IssueMilestone.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_MILESTONE);
			
			tsMenu_IssueDeadline = new ToolStripMenuItem();
			tsMenu_IssueDeadline.Name = Globals.ISSUE_COLUMNNAME_DEADLINE;
			tsMenu_IssueDeadline.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE);
			
			tsMenu_IssuePriority = new ToolStripMenuItem();
			tsMenu_IssuePriority.Name = Globals.ISSUE_COLUMNNAME_PRIORITY;
			tsMenu_IssuePriority.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_PRIORITY);
			
			tsMenu_IssueVisibleFor = new ToolStripMenuItem();
			tsMenu_IssueVisibleFor.Name = Globals.ISSUE_COLUMNNAME_VISIBLEFOR;
			tsMenu_IssueVisibleFor.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_VISIBILITY);
			
			tsMenu_IssueApproval = new ToolStripMenuItem();
			tsMenu_IssueApproval.Name = Globals.ISSUE_COLUMNNAME_APPROVAL;
			tsMenu_IssueApproval.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_APPROVAL);
			
			tsMenu_IssueCustomSelect1 = new ToolStripMenuItem();
			tsMenu_IssueCustomSelect1.Name = Globals.ISSUE_COLUMNNAME_CUSTOMSELECT1;
			tsMenu_IssueCustomSelect1.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE);

			tsMenu_IssueCustomSelect2 = new ToolStripMenuItem();
			tsMenu_IssueCustomSelect2.Name = Globals.ISSUE_COLUMNNAME_CUSTOMSELECT2;
			tsMenu_IssueCustomSelect2.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO);
			
			tsMenuItem_ColumnContextReset.Text = PRIVIVEX.Localization.GetText(Globals.GUI_ISSUE_COLUMN_MENU_RESETITEM);
			tsMenuItem_ColumnContextResize.Text = PRIVIVEX.Localization.GetText(Globals.GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS);

			// Build the context menu of the column select filter
			ctxIssueGridColumnSelect.Items.Clear();
			// Without a project, the menu offers only the columns that do not depend on project
			// fields.
			ctxIssueGridColumnSelect.Items.AddRange(new ToolStripItem[]
			{
				tsMenu_IssueModifiedOn,
				tsMenu_IssueAssignedTo,
				tsMenu_IssueStatus,
				tsMenu_IssueAuthor,
				tsMenu_IssueFavorites,
				tsSeparator_ColumnContextBottom,
				tsMenuItem_ColumnContextReset,
				tsMenuItem_ColumnContextResize
			});
		}

		/// <summary>
		/// The order matters: the menu must contain the project's items before their states are
		/// updated, and visibility is restored before headers are relabelled.
		/// </summary>
		private void InitializeIssueColumnCustomization(BC_Project project)
		{
			BuildIssueGridColumnContextMenuFor(project);
			UpdateIssueGridColumnVisibilityFor(project);
			UpdateIssueGridColumnHeadersFor(project);
		}

		/// <summary>
		/// Rebuilds the menu in a fixed order: always-present columns, then one item per optional
		/// field the project has, then the separator, reset and resize entries. A null project
		/// yields only the fixed entries.
		/// </summary>
		private void BuildIssueGridColumnContextMenuFor(BC_Project project)
		{
			// Build the context menu of the column select filter
			ctxIssueGridColumnSelect.Items.Clear();
			ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueModifiedOn);
			ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueAssignedTo);

			if (project != null && project.HasField(BC_FieldId.fieldIdArea))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueArea);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdStatus))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueStatus);
			}
			ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueAuthor);
			ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueFavorites);

			if (project != null && project.HasField(BC_FieldId.fieldIdType))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueType);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdLabels))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueLabels);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdMilestone))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueMilestone);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdDeadline))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueDeadline);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdPriority))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssuePriority);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdVisibility))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueVisibleFor);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdApprovers))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueApproval);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdCustomSelect1))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueCustomSelect1);
			}
			if (project != null && project.HasField(BC_FieldId.fieldIdCustomSelect2))
			{
				ctxIssueGridColumnSelect.Items.Add(tsMenu_IssueCustomSelect2);
			}

			ctxIssueGridColumnSelect.Items.Add(tsSeparator_ColumnContextBottom);
			ctxIssueGridColumnSelect.Items.Add(tsMenuItem_ColumnContextReset);
			ctxIssueGridColumnSelect.Items.Add(tsMenuItem_ColumnContextResize);
		}

		/// <summary>
		/// Only menu items whose name starts with "issue" are handled. The list is materialized
		/// once, so both passes below work on the same items.
		/// </summary>
		private void UpdateIssueGridColumnContextMenuItemStates(BC_Project project)
		{
			IEnumerable<ToolStripMenuItem> menuColumnItems = ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>().Where(mi => mi.Name.StartsWith("issue")).ToArray();
			// Hide or disable the items that cannot be used in the current project
			foreach (ToolStripMenuItem item in menuColumnItems)
			{
				// Items with an unknown field are left as they are. Mapped items are hidden when
				// the project lacks the field and disabled when the field is turned off.
				BC_FieldId fieldId = GetIssueColumnNameFieldId(item.Name);
				if (fieldId != BC_FieldId.fieldIdUnknown)
				{
					item.Visible = true;
					if (!project.HasField(fieldId))
					{
						item.Visible = false;
					}
					else
					{
						BC_Field field = project.GetFieldById(fieldId);
						item.Enabled = field.IsEnabled();
						// Add support context menu for custom fields

						string strFieldLabel;
						// Custom select items take the project's own label for the field, or the
						// localized default when that label is blank or whitespace.
						switch (fieldId)
						{
							case BC_FieldId.fieldIdCustomSelect1:
								strFieldLabel = GetActiveProject().GetFieldById(fieldId).GetLabel();
								tsMenu_IssueCustomSelect1.Text = string.IsNullOrWhiteSpace(strFieldLabel) ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE) : strFieldLabel;
								break;
							case BC_FieldId.fieldIdCustomSelect2:
								strFieldLabel = GetActiveProject().GetFieldById(fieldId).GetLabel();
								tsMenu_IssueCustomSelect2.Text = string.IsNullOrWhiteSpace(strFieldLabel) ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO) : strFieldLabel;
								break;
						}
					}
				}
			}

			// Second pass: every check mark is cleared, then set again (image index 0) only for
			// enabled items whose grid column exists and is visible.
			foreach (ToolStripMenuItem menuItem in menuColumnItems)
			{
				menuItem.ImageIndex = -1;

				if (menuItem.Enabled)
				{
					DataGridViewColumn dataGridViewColumn = dgvIssues.Columns.OfType<DataGridViewColumn>().FirstOrDefault(dc => dc.Name.Equals(menuItem.Name));

					if ((dataGridViewColumn != null) && (dataGridViewColumn.Visible))
					{
						menuItem.ImageIndex = 0; // icon_check
					}
				}
			}
		}

		/// <summary>
		/// Only the two custom select columns are relabelled, and only when the project has that
		/// field; every other header keeps its text. A blank project label falls back to the
		/// localized default for that column.
		/// </summary>
		private void UpdateIssueGridColumnHeadersFor(BC_Project project)
		{			
			// Update the column headers for the custom fields
			foreach (DataGridViewColumn column in dgvIssues.Columns.Cast<DataGridViewColumn>())
			{
				BC_FieldId fieldId = GetIssueColumnNameFieldId(column.Name);
				switch (fieldId)
				{
					case BC_FieldId.fieldIdCustomSelect1: // fall through
					case BC_FieldId.fieldIdCustomSelect2:
						if (project.HasField(fieldId))
						{
							string columnHeaderText = GetActiveProject().GetFieldById(fieldId).GetLabel();

							if (string.IsNullOrWhiteSpace(columnHeaderText))
							{
								columnHeaderText = (fieldId == BC_FieldId.fieldIdCustomSelect1) ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE) :
									(fieldId == BC_FieldId.fieldIdCustomSelect2) ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO) :
									PRIVIVEX.Localization.GetText(Globals.GUI_EMPTY_TEXT);
							}

							column.HeaderText = columnHeaderText;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Reordering, resizing and visibility changes each save the full column layout at once;
		/// other column state changes are ignored.
		/// </summary>
		private void dgvIssues_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			SaveIssueGridColumnStates();
		}

		private void dgvIssues_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			SaveIssueGridColumnStates();
		}

		private void dgvIssues_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
		{
			if (e.StateChanged == DataGridViewElementStates.Visible)
			{
				SaveIssueGridColumnStates();
			}
		}

		private void DlgMain_FormClosingSaveState(object sender, FormClosingEventArgs e)
		{
			SaveIssueGridColumnStates();
		}

		/// <summary>
		/// Saves under the current user's email and the project whose layout was last applied, not
		/// necessarily the project being loaded.
		/// </summary>
		private void SaveIssueGridColumnStates()
		{
			SaveIssueGridColumnStatesFor(Globals.mWS_Params.User_email, mIssueGridColumnStateCurrentProject);
		}

		/// <summary>
		/// Does nothing while the form is being set up or while a stored layout is being applied.
		/// Without this guard, the column events fired by restoring would overwrite the stored
		/// values with half-applied ones.
		/// </summary>
		private void SaveIssueGridColumnStatesFor(string userEmail, string projectId)
		{
			if ((mSetupFormInProgress) || (mIssueGridSuspendColumnStateSave))
			{
				return;
			}

			PersistentSettingsStorage storage = PersistentSettingsStorage.Get(Globals.PersistentSettingsPath, PersistentSettingsStorage.GeneratePersistUserId(userEmail), projectId);
			storage.Load(Globals.HandleException);
			// When the settings have no column group yet, one is created. If creation returns
			// null, nothing is saved.
			DataGridColumnStateGroup state = storage[PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP] as DataGridColumnStateGroup;
			if (state == null)
			{
				state = storage.CreateColumnSettingsGroup(PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP);
				if (state == null)
				{
					return;
				}
			}
			foreach (DataGridViewColumn column in dgvIssues.Columns.Cast<DataGridViewColumn>())
			{
				// Columns listed in issueColumnsNotPersist are never stored. Columns missing from
				// the group (state[name] returns null) are skipped rather than added.
				if (!issueColumnsNotPersist.Contains(column.Name))
				{
					DataGridColumnState columnState = state[column.Name];
					if (columnState != null)
					{
						columnState.DisplayIndex = column.DisplayIndex;
						columnState.Visible = column.Visible;
						columnState.Width = column.Width;
					}
				}
			}
			storage.Save(Globals.HandleException);
		}

		/// <summary>
		/// Applies the stored layout of the given project. It first saves the previous project's
		/// layout under its own id when the id changes (compared case-insensitively). All offline
		/// work shares one id, OFFLINE_PROJECT_UUID, so offline layouts are common to all projects.
		/// </summary>
		private void UpdateIssueGridColumnVisibilityFor(BC_Project project)
		{
			bool hasChanged = false;
			string projectId = IsOnline() ? project.GetId() : PersistentSettingsStorage.OFFLINE_PROJECT_UUID;
			if (!projectId.Equals(mIssueGridColumnStateCurrentProject, StringComparison.OrdinalIgnoreCase))
			{
				SaveIssueGridColumnStatesFor(Globals.mWS_Params.User_email, mIssueGridColumnStateCurrentProject);
			}

			// Suspends saving, because each Visible, Width and DisplayIndex assignment below
			// raises a column event that would otherwise write a partial layout.
			mIssueGridSuspendColumnStateSave = true;

			PersistentSettingsStorage storage = PersistentSettingsStorage.Get(Globals.PersistentSettingsPath, PersistentSettingsStorage.GeneratePersistUserId(Globals.mWS_Params.User_email), projectId);
			storage.Load(Globals.HandleException);

			DataGridColumnStateGroup state = storage[PersistentSettingsStorage.ISSUE_COLUMNS_STATE_GROUP] as DataGridColumnStateGroup;
			foreach (DataGridViewColumn column in dgvIssues.Columns.Cast<DataGridViewColumn>())
			{
				if (state != null)
				{
					if (state.Contains(column.Name))
					{
						DataGridColumnState columnState = state[column.Name];
						if (columnState != null)
						{
							// The title and to-publish columns never take their stored visibility,
							// but they still receive stored width and order.
							if (!column.Name.Equals(Globals.ISSUE_COLUMNNAME_TITLE, StringComparison.CurrentCultureIgnoreCase))
							{
								if (!column.Name.Equals(Globals.ISSUE_COLUMNNAME_TOPUBLISH, StringComparison.CurrentCultureIgnoreCase))
								{
									column.Visible = columnState.Visible;
								}
							}

							// Stored widths are raised to at least MIN_ISSUE_COLUMN_WIDTH_PX, so a
							// column saved while collapsed can still be grabbed, and to the column's
							// minimum width, which a longer header text may have raised.
							column.Width = Math.Max(Math.Max(columnState.Width, (int)MIN_ISSUE_COLUMN_WIDTH_PX), column.MinimumWidth);
							// Display indexes are applied column by column. The grid shifts other
							// columns on each assignment, so the final order depends on the stored
							// indexes being a consistent set.
							column.DisplayIndex = columnState.DisplayIndex;
						}
					}
				}

				// Whatever the stored state says, a column is hidden when its field is absent or
				// disabled in the project. hasChanged records whether any column was visible
				// before being hidden.
				BC_FieldId fieldId = GetIssueColumnNameFieldId(column.Name);
				if (fieldId != BC_FieldId.fieldIdUnknown)
				{
					if ((!project.HasField(fieldId)) || (!project.GetFieldById(fieldId).IsEnabled()))
					{
						hasChanged |= column.Visible;
						column.Visible = false;
					}
				}
			}

			if (hasChanged)
			{
				// A resize is scheduled only when hiding fields actually removed a visible column.
				ResizeIssueGridViewColumnsNext();
			}

			// The new project becomes the save target only after restoring finishes; then saving
			// is allowed again.
			mIssueGridColumnStateCurrentProject = projectId;
			mIssueGridSuspendColumnStateSave = false;
		}

		/// <summary>
		/// Runs its body only once, guarded by bSetupIssuelistDone. It adds one DataTable column
		/// per grid column, with the same name, so FillDataRow can address cells by grid column
		/// name.
		/// </summary>
		private void SetupIssueListView()
		{
			// setup list view based on data set: columns

			if (!bSetupIssuelistDone)
			{
				// Create a list of the columns in the current order
				List<DataGridViewColumn> columnsOrdered = new List<DataGridViewColumn>();
				foreach (DataGridViewColumn column in dgvIssues.Columns)
				{
					columnsOrdered.Add(column);
				}
				// Add the columns to the datatable
				for (int i = 0; i < columnsOrdered.Count; i++)
				{
					// Image columns get a DataTable column typed as Image so the grid can show
					// bitmaps; all other columns use the default string type.
					if (columnsOrdered[i].CellTemplate.ValueType.FullName == "System.Drawing.Image")
					{
						dataTable.Columns.Add(columnsOrdered[i].Name, typeof(Image));
					}
					else
					{
						dataTable.Columns.Add(columnsOrdered[i].Name);
					}
				}
				// Add some additional columns
				// Column color
				dataTable.Columns.Add("color");
				// is issue deleted
				dataTable.Columns.Add(new System.Data.DataColumn(IS_DELETED, typeof(bool)));
				// The default is written as a string and converted into the column's bool type, so
				// rows that are not deleted read as false.
				dataTable.Columns[IS_DELETED].DefaultValue = bool.FalseString;
				// Store the deadline, so sorting will be easy
				dataTable.Columns.Add(new System.Data.DataColumn(Globals.ISSUE_SORT_COLUMNNAME_DEADLINE, typeof(DateTime)));

			}
			bSetupIssuelistDone = true;
		}

		// === ISSUE LIST DATA HANDLING ===

		private int ReloadIssues(bool trackAnalyticsEvent = true)
		{
			// Regenerates the table, sorts, moves focus and selection to the first item and
			// refreshes the view. An exception in any of these steps ends the remaining steps; the
			// count is then whatever RegenerateIssueDataTable returned, or 0 if it threw.
			int iIssueCount = 0;

			try
			{
				// Populate the datatable
				iIssueCount = RegenerateIssueDataTable();

				SortIssues();
				FocusOnItemByItemIndex(0);
				SelectItemByItemIndex(0);

				RefreshIssueView(true);
				ShowIssueData(true);
			}
			catch (Exception)
			{
			}

			// The analytics event is sent even when the reload threw.
			if (trackAnalyticsEvent)
			{
				SharedAnalytics.TrackEvent("JaltaTra", "Reload issue");
			}

			return iIssueCount;
		}
	}
}
