/*
 * Loads the values shared by one or more selected issues into the issue dialog's controls, enables
 * each control from the issues' permissions, and writes the edited values back to every issue.
 * Each Set...ForMultiEdit method shows a value only when all issues agree and otherwise leaves the
 * control empty, so the Save... methods can read an empty or unselected control as "leave
 * unchanged" when several issues are edited. Those methods share dialog fields: uiOrgUserIndex and
 * sOrgUser, newStatus, the current and original approver selections, deadlineValueChanged and
 * pComm. GreyOutLabelsForDisabledControls copies Enabled states, so it has to run after the
 * EnableControls... methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using JaltaTra.Zoom.IssueAPI;
using PRIVIVEX;

namespace BCF_Manager
{
	internal partial class DlgIssue : Form
	{
		/// <summary>
		/// Shows the owner common to all issues in cmbAssignedTo. With owners 3,3,3, uiOrgUserIndex
		/// becomes 3 and that user's name is selected. With owners 3,5 the combo is cleared. When
		/// no issue has an owner, the unassigned text is shown and uiOrgUserIndex and sOrgUser are
		/// left as they were.
		/// </summary>
		private void SetAssignedControlForMultiEdit(ref List<BC_Issue> issues, ref BC_Project project)
		{
			// uint.MaxValue marks "no common owner"; this only works while no real owner index
			// equals it.
			uint undefinedIndex = uint.MaxValue;
			if (issues.All(i => !i.HasOwner()))
			{
				this.cmbAssignedTo.SelectedText = Localization.GetText(Globals.GUI_UNASSIGNED);
			}
			else
			{
				if (issues[0].HasOwner())
				{
					uint assigned = issues[0].GetOwnerIndex();
					uiOrgUserIndex = issues.All(i => i.HasOwner() && i.GetOwnerIndex()== assigned) ? assigned : undefinedIndex;
				}
				else
				{
						// The first issue has no owner but at least one other does, so the
						// selection is mixed.
						uiOrgUserIndex = undefinedIndex;
				}


				if (uiOrgUserIndex == undefinedIndex)
				{
					// Resetting the text and setting the index to -1 leaves the combo blank, with
					// nothing selected.
					this.cmbAssignedTo.ResetText();
					this.cmbAssignedTo.SelectedIndex = -1;
				}
				else
				{
					sOrgUser = Globals.GetUserName(project, uiOrgUserIndex, true);
					this.cmbAssignedTo.SelectedItem = sOrgUser;
				}
			}
		}

		/// <summary>
		/// Compares the approver names of every issue with those of issues[0], ignoring order, so
		/// it needs a non-empty list. If all issues hold the same names, the approver controls are
		/// refreshed. Otherwise every current and original approver selection is cleared and the
		/// approver text is emptied.
		/// </summary>
		private void SetApprovalControlForMultiEdit(ref List<BC_Issue> issues)
		{
			uint nOrgApprovers = issues[0].GetNumberOfApprovers();
			List<string> approverNames0 = new List<string>();
			for (uint ui = 0; ui < nOrgApprovers; ui++)
			{
				BC_Approver approver = issues[0].GetApproverByIndex(ui);
				approverNames0.Add(approver.m_pUser.GetName());
			}

			// Sorting makes the comparison ignore order: [B,A] and [A,B] both become [A,B], so
			// SequenceEqual returns true.
			approverNames0.Sort();

			bool approversChanged = true;

			// If any issue has a different approver count, the lists cannot match, and the else
			// branch clears the selection.
			if (issues.All(i => i.GetNumberOfApprovers() == nOrgApprovers))
			{
				foreach (BC_Issue biIssue in issues)
				{
					List<string> othersApproverNames = new List<string>();

					// Using the first issue's count as the bound is valid here, because the All
					// check above guarantees every issue has that count.
					for (uint ui = 0; ui < nOrgApprovers; ui++)
					{
						BC_Approver approver = biIssue.GetApproverByIndex(ui);
						othersApproverNames.Add(approver.m_pUser.GetName());
					}
					othersApproverNames.Sort();

					// approversChanged holds true only while every list compared so far equals the
					// first one; the loop stops at the first mismatch.
					approversChanged = approverNames0.SequenceEqual(othersApproverNames);
					if (!approversChanged)
					{
						break;
					}
				}

				if (approversChanged)
				{
					this.RefreshApprovers();
				}
				else
				{
					// Clearing both the current and the original flags keeps them equal, so
					// SaveApprovers returns early unless the user picks approvers afterwards.
					foreach (BC_AddOnApprover currentSelectedApprover in this.currentSelectedApprovers)
					{
						currentSelectedApprover.Selected = false;
					}

					for (int i = 0; i < originalSelectedApprovers.Count; i++)
					{
						originalSelectedApprovers[i] = false;
					}

					this.txtApprovers.Text = string.Empty;
				}
			}
			else
			{
				foreach (BC_AddOnApprover currentSelectedApprover in this.currentSelectedApprovers)
				{
					currentSelectedApprover.Selected = false;
				}

				for (int i = 0; i < originalSelectedApprovers.Count; i++)
				{
					originalSelectedApprovers[i] = false;
				}

				txtApprovers.Text = string.Empty;
			}
		}

		/// <summary>
		/// Compares only the first ten characters of each deadline string, so every deadline string
		/// must have at least ten characters or Substring throws. If the first issue has no
		/// deadline, the method returns at once and the label stays empty, even when other issues
		/// have deadlines.
		/// </summary>
		private void SetDateControlForMultiEdit(ref List<BC_Issue> issues)
		{
			string sOrgDeadline = issues[0].GetDeadline().Substring(0, 10);
			lblDeadlineValue.Text = string.Empty;

			if (sOrgDeadline == Globals.NO_DEADLINE)
			{
				return;
			}

			// Check if the deadlines are all the same
			bool bDeadlinesAreTheSame = issues.All(i => (i.GetDeadline().Substring(0, 10) == sOrgDeadline));
			if (bDeadlinesAreTheSame)
			{
				// If the shared string does not parse with DATE_DMY_FORMAT, nothing is set and the
				// label stays empty.
				if (DateTime.TryParseExact(sOrgDeadline, Globals.DATE_DMY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dtRes))
				{
					// Assigning a DateTimePicker value outside its MinDate–MaxDate range throws;
					// the catch then clears the label.
					try
					{
						this.dtpDeadline.Value = dtRes.Date;
                        if (sOrgDeadline != Globals.NO_DEADLINE)
                        {
							this.lblDeadlineValue.Text = string.Format("{0:dd-MM-yyyy}", dtRes);
							this.ShowDeadlineLabel(true);
						}
					}
					catch (Exception)
					{
						lblDeadlineValue.Text = string.Empty;
					}
				}
			}
			else
			{	// no common value, empty control value
				lblDeadlineValue.Text = string.Empty;
			}
		}

		/// <summary>
		/// Runs only when the first issue has the field; otherwise iOrgCustomField and the box are
		/// left untouched. With values 2,2 the item for 2 is selected. With values 2,4,
		/// iOrgCustomField becomes int.MaxValue and the box is cleared.
		/// </summary>
		private void SetCustomSelectControlForMultiEdit(ref List<BC_Issue> issues, BC_FieldId field, ComboBox box, ref int iOrgCustomField)
		{
			if (issues[0].HasCustomSelectField(field))
			{
				int undefinedIndex = int.MaxValue;
				int customselect = (int)issues[0].GetCustomSelectFieldValueById(field);
				iOrgCustomField = issues.All(i => (long) i.GetCustomSelectFieldValueById(field) == customselect) ? customselect : undefinedIndex;
				if (iOrgCustomField == undefinedIndex)
				{	// reset->value is indefinite
					box.ResetText();
					box.SelectedIndex = -1;
				}
				else
				{	// set selection to common value
					this.SelectComboSelectField(box, (uint)iOrgCustomField);
				}
			}
		}

		/// <summary>
		/// Maps a list-item Index to the item's position in the combo. For items with Index 5, 7, 9
		/// and selectedIndex 7, SelectedIndex becomes 1. If no item matches, the combo stays at -1.
		/// </summary>
		private void SelectComboSelectField(ComboBox combo, uint selectedIndex)
		{
			int iValue = 0;
			combo.SelectedIndex = -1;   // signals that the index is not valid
			foreach (var item in combo.Items)
			{
				// Each item checked is cast to BC_ListItem outside the try, so a non-BC_ListItem
				// entry before the match throws to the caller.
				if (((BC_ListItem) item).Index == selectedIndex)
				{
					try
					{
						combo.SelectedIndex = iValue;
						return;
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
				iValue++;
			}
		}

		/// <summary>
		/// Puts the common text in the box, or an empty string when the issues differ. A mismatch
		/// therefore looks the same as a shared empty value.
		/// </summary>
		private void SetCustomFieldControlForMultiEdit(ref List<BC_Issue> issues, BC_FieldId field, TextBox box, ref string sOrgCustomField)
		{
			if (issues[0].HasCustomTextField(field))
			{
				string customtext = issues[0].GetCustomTextFieldValueById(field);
				sOrgCustomField = issues.All(i => i.GetCustomTextFieldValueById(field) == customtext) ? customtext : string.Empty;
				box.Text = sOrgCustomField;
			}
		}

		/// <summary>
		/// Enables controls from the permissions of issues[0] only, so the first issue decides for
		/// the whole selection; the Save... methods check each issue again. Title, visibility,
		/// approvers, and snapshot edit and delete need exactly one issue. Status and approval
		/// buttons are shown only when every issue qualifies.
		/// </summary>
		private void EnableControlsForEditing(ref List<BC_Issue> issues, Globals.IssueCreationStatus todoStatus)
		{
			BC_Project project = Globals.mDataModel.GetActiveProject();
			var last = issues.Count == 1;
			if (last)
			{
				// newStatus is seeded from the single issue; in multi-edit it is left as it was,
				// and SaveStatus skips the uint.MaxValue value.
				newStatus = issues[0].GetStatus();
			}

			// OK starts disabled.
			this.btnOk.Enabled = false;

			this.txtSubjectTopic.Enabled = last && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeTitle);
			this.cmbVisibility.Enabled = last && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeVisibility);
			this.lblVisibility.Enabled = last && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeVisibility);
			this.txtApprovers.Enabled = last && issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateApprover);
			this.cmbApprovers.Enabled = last && issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateApprover);
			this.cmbType.Enabled = issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeType);
			this.cmbArea.Enabled = issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeArea);
			// Milestones also need mWS_Params.IsEnabled.
			this.cmbMilestone.Enabled = Globals.mWS_Params.IsEnabled && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeMilestone);
			this.cmbPriority.Enabled = issues[0].IsOperationAllowed(BC_Operation.operationIssueChangePriority);
			this.cmbAssignedTo.Enabled = issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeOwner);
			bool deadlineAllowed = issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeDeadline);
			this.lblDeadlineValue.Enabled = deadlineAllowed;
			this.dtpDeadline.Enabled = deadlineAllowed;
			this.txtDescription.Enabled = issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeDescription);
			this.cmbLabels.Enabled = issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateLabel) && issues[0].IsOperationAllowed(BC_Operation.operationIssueRemoveLabel);
			// A custom select combo with no items stays disabled, whatever the permission.
			this.customField1ComboBox.Enabled = customField1ComboBox.Items.Count > 0 && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomSelectField1);
			this.customField2ComboBox.Enabled = customField2ComboBox.Items.Count > 0 && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomSelectField2);
			// A custom text box also needs the matching project field to be enabled.
			this.customField3TextBox.Enabled = project.GetFieldById(BC_FieldId.fieldIdCustomText1).IsEnabled() && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomTextField1);
			this.customField4TextBox.Enabled = project.GetFieldById(BC_FieldId.fieldIdCustomText2).IsEnabled() && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomTextField2);

			bool snapshotAllowed = issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateSnapshot);
			// Taking a snapshot also needs App_Interface.hasModel; changing and pasting a snapshot
			// need only the permission.
			this.btnTakeSnapshot.Enabled = snapshotAllowed && App_Interface.hasModel;
			this.btnChangeSnapshot.Enabled = snapshotAllowed;
			this.btnEditSnapshot.Enabled = last && snapshotAllowed;
			btnPasteSnapshot.Enabled = snapshotAllowed;
			this.btnDeleteSnapshot.Enabled = last && issues[0].IsOperationAllowed(BC_Operation.operationIssueRemoveSnapshot);

			bool commentAllowed = false;
			// Adding or editing an issue and adding a comment all depend on the issue's
			// create-comment permission. Editing a comment depends on pComm. Any other status
			// keeps the comment box read-only.
			switch (todoStatus)
			{
			case Globals.IssueCreationStatus.EditIssue:
			case Globals.IssueCreationStatus.AddIssue:
				commentAllowed = issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateComment);
				break; 
			case Globals.IssueCreationStatus.AddComment:
				commentAllowed = issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateComment);
				break;
			case Globals.IssueCreationStatus.EditComment:
					commentAllowed = pComm != null && pComm.IsOperationAllowed(BC_Operation.operationCommentChangeText);
				break;
			}

			this.txtComment.ReadOnly = !commentAllowed;

			// Determine appproval status
			bool bAllApproved = issues.All(i => i.GetApprovalStatus() == BC_ApprovalStatus.approvalStatusApproved);

			// Determine status buttons
			bool bMayResolve = issues.All(i => (i.GetStatus() == 0) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 1)) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus)));
			// Every issue must have status 0 and be allowed to change to status 1. A single issue
			// with status 1 hides the button instead of greying it out.
			this.btnSetResolved.Enabled = bMayResolve;
			this.btnSetResolved.Visible = bMayResolve;

			// Same rule as above, with status 0 changing to status 2.
			bool bMayResolveAndClose = issues.All(i => (i.GetStatus() == 0) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 2)) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus)));
			this.btnResolveAndClose.Enabled = bMayResolveAndClose;
			this.btnResolveAndClose.Visible = bMayResolveAndClose;

			// Every issue must have status 1 and be allowed to change to status 2.
			bool bMayClose = issues.All(i => (i.GetStatus() == 1) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 2)) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus)));
			this.btnSetClosed.Enabled = bMayClose;
			this.btnSetClosed.Visible = bMayClose;

			// Every issue must have status 2 and be allowed to change to status 0.
			bool bMayReopen = issues.All(i => (i.GetStatus() == 2) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 0)) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus)));
			this.btnSetReopen.Enabled = bMayReopen;
			this.btnSetReopen.Visible = bMayReopen;

			// Determine approval buttons
			bool bMayApprove = issues.All(i => (i.IsOperationAllowed(BC_Operation.operationIssueActionApprove)));
			// Approving is hidden once every issue is already approved; disapproving below does
			// not depend on the current approval.
			this.btnSetApproved.Enabled = bMayApprove && !bAllApproved;
			this.btnSetApproved.Visible = bMayApprove && !bAllApproved;

			bool bMayDisapprove = issues.All(i => (i.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove)));
			this.btnSetDisapproved.Enabled = bMayDisapprove;
			this.btnSetDisapproved.Visible = bMayDisapprove;

			bool bMayTake = issues.All(i => (i.GetStatus() == 1) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 0)) && (i.IsOperationAllowed(BC_Operation.operationIssueChangeStatus)));
			// Shown only when every issue has status 1 and may change to status 0, the user may
			// not approve, and at least one issue is not yet approved.
			this.btnSetActive.Enabled = bMayTake && !bMayApprove && !bAllApproved;
			this.btnSetActive.Visible = bMayTake && !bMayApprove && !bAllApproved;
		}

		/// <summary>
		/// When there is no comment, or its text may not be changed, the comment box becomes
		/// read-only and the notification and snapshot controls are disabled. Otherwise they keep
		/// their state.
		/// </summary>
		private void EnableControlsForEditingComment()
		{
			this.btnOk.Enabled = false;
			if (pComm == null || !pComm.IsOperationAllowed(BC_Operation.operationCommentChangeText))
			{
				this.txtComment.ReadOnly = true;
				this.cmbNotification.Enabled = false;
				this.btnTakeSnapshot.Enabled = false;
				this.btnChangeSnapshot.Enabled = false;
				this.btnEditSnapshot.Enabled = false;
				this.btnPasteSnapshot.Enabled = false;
				this.btnDeleteSnapshot.Enabled = false;
			}
		}


		/// <summary>
		/// labelItems.Changed fills fresh added and removed lists for each issue's index. Adding
		/// and removing are checked separately, so an issue may get only one of the two.
		/// </summary>
		private void SaveLabels(ref List<BC_Issue> issues)
		{
			foreach (BC_Issue issue in issues)
			{
				List<uint> added = new List<uint>();
				List<uint> removed = new List<uint>();
				if (labelItems.Changed(issue.GetIndex(),ref added, ref removed))
				{
					if (issue.IsOperationAllowed(BC_Operation.operationIssueCreateLabel))
					{
						foreach (uint ui in added)
						{
							// An exception on one label is ignored, so the remaining labels are
							// still processed.
							try
							{	// add new labels
								issue.AddLabel(ui);
							}
							catch (Exception)
							{
								// label was already assigned->do nothing
							}
						}
					}
					if (issue.IsOperationAllowed(BC_Operation.operationIssueRemoveLabel))
					{
						foreach (uint ui in removed)
						{
							try
							{	// remove old labels
								issue.RemoveLabel(ui);
							}
							catch (Exception)
							{
								// label wasn't assigned->do nothing
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs only when the picker is enabled. A deadline is written only when the user changed
		/// it and the issue's epoch value differs. A failure on one issue does not stop the others.
		/// </summary>
		private void SaveDeadline(ref List<BC_Issue> issues)
		{
			if (this.dtpDeadline.Enabled)
			{
				uint newDeadline = this.CurrentDeadline();
				foreach (BC_Issue issue in issues)
				{
					try
					{
						if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeDeadline))
							continue;

						if (this.deadlineValueChanged && issue.GetEpochDeadline() != newDeadline)
						{
							issue.SetEpochDeadline(newDeadline);
						}
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
			}
		}

		/// <summary>
		/// Without mWS_Params.IsEnabled, the owner is either the selected user or a new project
		/// user built from typed, non-blank text. With it, only list entries or the unassigned
		/// entry apply, and adding an issue always sets CurrentUserIndex.
		/// </summary>
		private void SaveOwner(ref List<BC_Issue> issues, ref BC_Project project, Globals.IssueCreationStatus todoStatus)
		{
			uint nUserIndex = 0;
			bool bNewUserSelected = (this.cmbAssignedTo.SelectedIndex >= 0);
			// Unassigned is detected by comparing the displayed text with the localized string,
			// not by the selected index.
			bool bNewUnassignedSelected = (this.cmbAssignedTo.Text == Localization.GetText(Globals.GUI_UNASSIGNED));

			if (!Globals.mWS_Params.IsEnabled)
			{
				if (bNewUserSelected)
				{
					nUserIndex = this.CurrentUserIndex();
				}
				else if (!Globals.IsNullOrWhiteSpace(this.cmbAssignedTo.Text))
				{
					// The new user is created once, before the loop, so every edited issue gets
					// the same new user.
					string sGuid = Guid.NewGuid().ToString();
					project.AddUser(sGuid, this.CurrentUserName(), "", this.CurrentUserName(), this.CurrentUserName());
					nUserIndex = project.GetUserIndexByGuid(sGuid);
				}
			}

			uint Index = this.CurrentUserIndex();

			foreach (BC_Issue issue in issues)
			{
				try
				{
					if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeOwner))
					{
						continue;
					}

					if (Globals.mWS_Params.IsEnabled)
					{
						try
						{
							if (bNewUnassignedSelected)
							{
								issue.RemoveOwner();
							}
							else if (todoStatus == Globals.IssueCreationStatus.AddIssue)
							{
								issue.SetOwnerByIndex(Index);
							}
							else if (bNewUserSelected)
							{
								// && binds tighter than ||, so the owner is set when the issue has
								// none or has a different one. An owner of 4 with Index 4 is left
								// alone.
								if (issue.HasOwner() && (issue.GetOwnerIndex() != Index) || !issue.HasOwner())
								{
									issue.SetOwnerByIndex(Index);
								}
							}
						}
						catch (Exception)
						{
							issue.SetOwnerByIndex(Index);
						}
					}
					else
					{
						try
						{
							if (bNewUnassignedSelected)
							{
								issue.RemoveOwner();
							}
							else if (bNewUserSelected || !Globals.IsNullOrWhiteSpace(this.cmbAssignedTo.Text))
							{
								issue.SetOwnerByIndex(nUserIndex);
							}
						}
						catch (Exception ex)
						{
							Globals.HandleException(ex);
							// The message box appears once for each issue that fails.
							System.Windows.Forms.MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNSOBI)"), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
				catch (Exception ex)
				{
					Globals.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Needs a selected priority; only issues whose priority differs are written.
		/// </summary>
		private void SavePriority(ref List<BC_Issue> issues)
		{
			if ((this.cmbPriority.SelectedItem != null) && (this.cmbPriority.SelectedIndex > -1))
			{
				uint newPriority = this.CurrentPriority();
				foreach (BC_Issue issue in issues)
				{
					try
					{
						if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangePriority))
							continue;

						if (issue.GetPriority() != newPriority)
						{
							issue.SetPriority(newPriority);
						}
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
			}
		}

		/// <summary>
		/// Needs mWS_Params.IsEnabled and a selected milestone; only issues whose milestone differs
		/// are written.
		/// </summary>
		private void SaveMilestone(ref List<BC_Issue> issues, ref BC_Project project)
		{
			if ((Globals.mWS_Params.IsEnabled) && (this.cmbMilestone.SelectedIndex > -1))
			{
				uint newMilestone = this.CurrentMilestone();
				foreach (BC_Issue issue in issues)
				{
					try
					{
						if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeMilestone))
							continue;

						if (Globals.mWS_Params.IsEnabled && (newMilestone >= 0))
						{
							if (issue.GetMilestone() != newMilestone)
							{
								issue.SetMilestone(newMilestone);
							}
						}
						else if (!string.IsNullOrEmpty(this.cmbMilestone.Text))
						{
							uint nNewMilestone = project.AddMilestone(project.GetNumberOfMilestones(), this.cmbMilestone.Text);
							issue.SetMilestone(nNewMilestone);
						}
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
			}
		}

		/// <summary>
		/// Writes the selected area only to permitted issues whose area differs, and only when
		/// mWS_Params.IsEnabled.
		/// </summary>
		private void SaveArea(ref List<BC_Issue> issues)
		{
			if (this.cmbArea.SelectedIndex > -1)
			{
				uint newArea = (uint)this.CurrentArea();
				foreach (BC_Issue issue in issues)
				{
					try
					{
						if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeArea))
							continue;

						if (Globals.mWS_Params.IsEnabled && (newArea >= 0))
						{
							if (issue.GetArea() != newArea)
							{
								issue.SetArea(newArea);
							}
						}
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
			}
		}

		/// <summary>
		/// A type of -1 or less means nothing to save. An issue with type 3 and newType 3 is not
		/// written.
		/// </summary>
		private void SaveType(ref List<BC_Issue> issues)
		{
			if (this.cmbType.SelectedItem != null)
			{
				int newType = this.CurrentType();
				if (newType > -1)
				{
					foreach (BC_Issue issue in issues)
					{
						try
						{
							if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeType))
								continue;

							if ((long) issue.GetIssueType() != newType)
							{
								issue.SetIssueType((uint)newType);
							}
						}
						catch (Exception ex)
						{
							Globals.HandleException(ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// A single permitted issue gets the value even if it is unchanged. Otherwise the value
		/// goes to each permitted issue that lacks the field or holds a different value. A single
		/// issue without permission falls through to the loop, which skips it.
		/// </summary>
		private void SaveCustomComboField(ref List<BC_Issue> issues, ComboBox customFieldComboBox, BC_FieldId id, BC_Operation operation)
		{
			bool bSingleIssueSelected = (issues.Count == 1);
			
			int nNewCustomField = this.CurrentCustomFieldValue(customFieldComboBox);
			if (nNewCustomField > -1)
			{
				if (bSingleIssueSelected && issues[0].IsOperationAllowed(operation))
				{
					issues[0].SetCustomSelectFieldValueById(id, (uint)nNewCustomField);
				}
				else if (customFieldComboBox.SelectedItem != null && customFieldComboBox.SelectedIndex > -1)
				{
					foreach (BC_Issue issue in issues)
					{
						try
						{
							if (!issue.IsOperationAllowed(operation))
								continue;

							if ((!issue.HasCustomSelectField(id)) || (issue.GetCustomSelectFieldValueById(id) != (uint)nNewCustomField))
							{
								issue.SetCustomSelectFieldValueById(id, (uint)nNewCustomField);
							}
						}
						catch (Exception ex)
						{
							Globals.HandleException(ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// A single permitted issue gets the text even when it is empty, which clears the field. In
		/// multi-edit an empty box stands for "values differed", so it writes nothing.
		/// </summary>
		private void SaveCustomTextField(ref List<BC_Issue> issues, TextBox customFieldTextBox, BC_FieldId id, BC_Operation operation)
		{
			bool bSingleIssueSelected = (issues.Count == 1);

			if (bSingleIssueSelected && issues[0].IsOperationAllowed(operation))
			{
				issues[0].SetCustomTextFieldValueById(id, customFieldTextBox.Text);
			}
			else
			{
				if (customFieldTextBox.Text != string.Empty)
				{
					foreach (BC_Issue issue in issues)
					{
						try
						{
							if (!issue.IsOperationAllowed(operation))
								continue;

							issue.SetCustomTextFieldValueById(id, customFieldTextBox.Text);
						}
						catch (Exception ex)
						{
							Globals.HandleException(ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Visibility is saved only for a single issue, and only when mWS_Params.IsEnabled.
		/// </summary>
		private void SaveVisibility(ref List<BC_Issue> issues)
		{
			if (issues.Count == 1 && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeVisibility))
			{
				try
				{
					uint newVisibility = this.CurrentVisibility();
					if (Globals.mWS_Params.IsEnabled && (newVisibility >= 0))
					{
						if (issues[0].GetVisibility() != newVisibility)
						{
							issues[0].SetVisibility(newVisibility);
						}
					}
				}
				catch (Exception ex)
				{
					Globals.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Follows the same rule as the custom text fields: one issue may get an empty description,
		/// while several issues get only non-empty text.
		/// </summary>
		private void SaveDescription(ref List<BC_Issue> issues)
		{
			if (issues.Count == 1 && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeDescription))
			{
				issues[0].SetDescription(this.CurrentDescription());
			}
			else
			{
				string sNewDescript = this.CurrentDescription();
				if (sNewDescript != string.Empty)
				{
					foreach (BC_Issue issue in issues)
					{
						try
						{
							if (!issue.IsOperationAllowed(BC_Operation.operationIssueChangeDescription))
								continue;

							issue.SetDescription(sNewDescript);
						}
						catch (Exception ex)
						{
							Globals.HandleException(ex);
						}
					}
				}
			}
		}

		private void SaveTitle(ref List<BC_Issue> issues)
		{
			if (issues.Count == 1 && issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeTitle))
			{
				issues[0].SetTitle(this.CurrentTitle());
			}
		}

		/// <summary>
		/// Adding an issue always adds the comment and viewpoint. editedCommentIndex ==
		/// uint.MaxValue means no comment is being edited, so a comment is added only when there is
		/// text or a viewpoint or snapshot change. Otherwise the same pComm is replaced once for
		/// each issue in the list.
		/// </summary>
		private void SaveCommentAndViewpoint(ref List<BC_Issue> issues, Globals.IssueCreationStatus todoStatus,
			string tempPicturePath, uint editedCommentIndex)
		{
			foreach (BC_Issue issue in issues)
			{
				// A foreach iteration variable cannot be passed by ref, so it is copied into a
				// local.
				BC_Issue iss = issue;		// memory address of currently running item
				if (todoStatus == Globals.IssueCreationStatus.AddIssue)
				{   // add comment and viewpoint
					AddCommentAndViewpointToIssue(ref iss, tempPicturePath);
				}
				else if (editedCommentIndex == uint.MaxValue)
				{   // add comment if there is a comment and/or viewpoint present
					// Adds when the text is non-blank, or the viewpoint is present and it or the
					// snapshot changed, or the snapshot is present and changed, or the viewpoint
					// was deleted.
					if (!txtComment.Text.Trim().Equals("") ||
						(this.bViewpointPresent && (this.bViewpointChanged || this.bSnapshotChanged) ||
						this.bSnapshotPresent && this.bSnapshotChanged || this.bViewpointDeleted))
					{
						AddCommentAndViewpointToIssue(ref iss, tempPicturePath);
					}
				}
				else
				{   // replace comment if user has changed right part
					if (pComm.IsOperationAllowed(BC_Operation.operationCommentActionEdit))
					{
						ReplaceCommentAndViewpointOfIssue(ref pComm, tempPicturePath);
					}
				}
			}
		}

		/// <summary>
		/// Replaces the notified users rather than merging them: all are removed, then the flagged
		/// entries are added. currentSelectedNotifications must line up position by position with
		/// cmbNotification.Items.
		/// </summary>
		private void SaveUsersToNotify(ref List<BC_Issue> issues)
		{
			foreach (BC_Issue issue in issues)
			{
				if (issue.IsOperationAllowed(BC_Operation.operationIssueCreateNotifiedUser) &&
					issue.IsOperationAllowed(BC_Operation.operationIssueRemoveNotifiedUser))
				{
					if (issue.GetNumberOfNotifiedUsers() > 0)
					{
						issue.RemoveAllNotifiedUsers();
					}
					for (uint i = 0; i < this.currentSelectedNotifications.Length; i++)
					{
						if (this.currentSelectedNotifications[i])
						{
							try
							{
								BC_ListItem selectedItem = (BC_ListItem) cmbNotification.Items[(int) i];
								issue.AddNotifiedUserByIndex(selectedItem.Index);
							}
							catch (Exception ex)
							{	// user already exists
								Globals.HandleException(ex);
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// Returns when the selection still equals the original. For each issue with both approver
		/// permissions, the selected indexes are compared with the issue's approvers, matched by
		/// user GUID. Original [A] and current [A,B] against an issue holding [A] gives counts 1
		/// and 2, so B is added.
		/// </summary>
		private void SaveApprovers(ref List<BC_Issue> issues, ref BC_Project project)
		{
			// TEST IF APPROVERS WERE REALLY CHANGED!!!
			List<bool> currentApprovers = new List<bool>(this.currentSelectedApprovers.Select(x => x.Selected));
			if (currentApprovers.SequenceEqual(this.originalSelectedApprovers))
				return;

			foreach (BC_Issue issue in issues)
			{
				if (issue.IsOperationAllowed(BC_Operation.operationIssueCreateApprover) &&
					issue.IsOperationAllowed(BC_Operation.operationIssueRemoveApprover))
				{
					// check if the issue is changed with respect to approvers
					bool bNotChanged = true;
					uint nOrgApprovers = issue.GetNumberOfApprovers();
					List<uint> newApproverIndex = new List<uint>();
					for (uint i = 0; i < this.currentSelectedApprovers.Length; i++)
					{
						if (this.currentSelectedApprovers[i].Selected)
						{
							try
							{
								BC_ListItem selectedItem = (BC_ListItem) cmbApprovers.Items[(int) i];
								newApproverIndex.Add(selectedItem.Index);
							}
							catch (Exception ex)
							{
								Globals.HandleException(ex);
							}
						}
					}

					if (newApproverIndex.Count != nOrgApprovers)
					{
						bNotChanged = false;    // if this count has changed it should be changed
					}
					else
					{
						// Stops at the first existing approver that is not in the new selection.
						for (uint i = 0; i < nOrgApprovers && bNotChanged; i++)
						{
							BC_Approver approver = issue.GetApproverByIndex(i);
							uint index = project.GetUserIndexByGuid(approver.m_pUser.GetGuid());
							bool bFound = false;
							foreach (uint ui in newApproverIndex)
							{
								if (ui == index)
								{
									bFound = true;
									break;
								}
							}

							if (!bFound)
							{
								bNotChanged = false;
							}
						}
					}

					// if the issue is changed
					if (!bNotChanged)
					{
						// Adds and removals come from the difference between the original and
						// current flags, not from this issue's own list, so an add can throw for
						// an issue that already has that approver; the error is handled.
						for (uint i = 0; i < this.currentSelectedApprovers.Length; i++)
						{
							if (this.currentSelectedApprovers[i].Selected &&
								!this.originalSelectedApprovers[(int) i])
							{
								try
								{
									BC_ListItem selectedItem = (BC_ListItem) cmbApprovers.Items[(int) i];
									issue.AddApproverByIndex(selectedItem.Index);
								}
								catch (Exception ex)
								{
									Globals.HandleException(ex);
								}
							}

							if (!this.currentSelectedApprovers[i].Selected &&
								this.originalSelectedApprovers[(int) i])
							{
								try
								{
									BC_ListItem selectedItem = (BC_ListItem) cmbApprovers.Items[(int) i];
									var index = uint.MaxValue;
									// The loop does not break, so the last approver with a
									// matching GUID is the one removed.
									for (uint k = 0; k < issue.GetNumberOfApprovers(); k++)
									{
										if (selectedItem.GUID == issue.GetApproverByIndex(k).m_pUser.GetGuid())
										{
											index = k;
										}
									}

									if (index != uint.MaxValue)
									{
										issue.RemoveApproverByIndex(index);
									}
								}
								catch (Exception ex)
								{
									Globals.HandleException(ex);
								}
							}
						}

					}
				}
			}
		}

		/// <summary>
		/// Matches the text against the localized approved and disapproved strings; any other
		/// non-blank text changes nothing.
		/// </summary>
		private void SaveApprovalStatus(ref List<BC_Issue> issues, string newApprovalStatus)
		{
			if (!Globals.IsNullOrWhiteSpace(newApprovalStatus))
			{
				foreach (BC_Issue issue in issues)
				{
					try
					{
						if (newApprovalStatus == Localization.GetText(Globals.TEXT_LIST_MESSAGE_APPROVED))
						{
							if (issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove))
							{
								issue.Approve(true);
							}
						}
						else if (newApprovalStatus == Localization.GetText(Globals.TEXT_LIST_MESSAGE_DISAPPROVED))
						{
							if (issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove))
							{
								issue.Approve(false);
							}
						}
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
			}
		}

		/// <summary>
		/// uint.MaxValue means no status was chosen. Otherwise newStatus is set on every permitted
		/// issue, even if it already has that status.
		/// </summary>
		private void SaveStatus(ref List<BC_Issue> issues)
		{
			if (newStatus != uint.MaxValue)
			{
				foreach (BC_Issue issue in issues)
				{
					if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus))
					{
						try
						{
							issue.SetStatus(newStatus);
						}
						catch (Exception ex)
						{
							Globals.HandleException(ex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies each control's Enabled state onto its label, and maps the comment's ReadOnly flag
		/// to its label, so it must run after the controls are enabled.
		/// </summary>
		private void GreyOutLabelsForDisabledControls()
		{
			lblTitle.Enabled = this.txtSubjectTopic.Enabled;
			lblType.Enabled = this.cmbType.Enabled;
			lblAssignedTo.Enabled = this.cmbAssignedTo.Enabled;
			lblLabels.Enabled = this.cmbLabels.Enabled;
			richTextLabels.Enabled = this.cmbLabels.Enabled;
			lblMilestone.Enabled = this.cmbMilestone.Enabled;
			lblArea.Enabled = this.cmbArea.Enabled;
			lblPriority.Enabled = this.cmbPriority.Enabled;
			lblDescription.Enabled = this.txtDescription.Enabled;
			lblVisibility.Enabled = this.cmbVisibility.Enabled;
			lblDeadline.Enabled = this.dtpDeadline.Enabled;
			btnClearDeadline.Enabled = this.dtpDeadline.Enabled;
			lblApprovers.Enabled = this.cmbApprovers.Enabled;
			lblNotification.Enabled = this.cmbNotification.Enabled;
			lblDescription.Enabled = this.txtDescription.Enabled;
			lblComment.Enabled = !this.txtComment.ReadOnly;
			this.customField1Label.Enabled = this.customField1ComboBox.Enabled;
			this.customField2Label.Enabled = this.customField2ComboBox.Enabled;
			this.customField3Label.Enabled = this.customField3TextBox.Enabled;
			this.customField4Label.Enabled = this.customField4TextBox.Enabled;
		}
	}
}
