/*
 * Handles actions on issues in the main issue panel. These are a click on an issue's action icon,
 * and context-menu commands to publish, discard, overwrite, hold or release issues and to approve
 * or disapprove them. It also covers deleting issues and comments, connecting or starting an
 * offline project, laying out the top labels and the viewpoint toolbar. Most bulk actions follow
 * one order: record the selection and row count, change each issue and its data-table row, then
 * regenerate, sort, restore or reset focus and selection, refresh the view and details, and
 * invalidate the tile list. The publishIssueProblems dictionary, keyed by issue GUID, is shared
 * state: publish failures are looked up in it, and the resolve dialog, discard and overwrite take
 * entries out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Media;
using System.Security.Cryptography;

using AccMWGL;
using BCF_Manager.ControlExtension;
using Interface;
using PrivivexUtility;
namespace BCF_Manager
{
	#region =============================================== DlgMain class ================================================
	public partial class DlgMain : UserControl
	{
		/// <summary>
		/// Reacts to a left click on the action icon of view row itemIndex and returns true only
		/// when it toggled the issue's publish inclusion. Nothing happens unless the issue has
		/// changes. If its GUID is in publishIssueProblems and it has an active error, the error
		/// code picks a localized message box or, for a modification conflict, the resolve dialog.
		/// Otherwise a held-back issue is included in publishing. Any exception goes to
		/// Globals.HandleException and false is returned.
		/// </summary>
		bool ProcessLeftClickOnItemActionIcon(int itemIndex)
		{
			bool bNodeToggled = false;
			try
			{
				BC_Project prj = Globals.mDataModel.GetActiveProject();
				uint numIssues = prj.GetNumberOfIssues();
				// The view row is mapped to a project issue index; the check below skips
				// everything when it is out of range, e.g. 5 issues and a mapped index of 5.
				uint issueIndex = GetIssueIndexByItemIndex(itemIndex);
				if (numIssues > 0 && issueIndex < numIssues)
				{
					BC_Issue curIssue = prj.GetIssueByIndex(issueIndex);
					bool issueHasChanges = curIssue.HasChanges();
					if (issueHasChanges)
					{
						BC_Issue cachedIssue = null;
						string issueGuid = curIssue.GetGuid();
						// An entry here marks an issue whose earlier publish failed; cachedIssue
						// receives the stored copy, which only the modification-conflict case
						// uses.
						if (this.publishIssueProblems.TryGetValue(issueGuid, out cachedIssue))
						{
							if (curIssue.HasActiveError())
							{
								BC_MessageCode msgCode = curIssue.GetActiveError().GetCode();
								string errorMessage = String.Empty;
								switch (msgCode)
								{
									case BC_MessageCode.messageCodePublishFailedProjectNotActive:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PROJECT_PUBLISH_ERROR_INACTIVE);
										break;
									case BC_MessageCode.messageCodePublishFailedAssignRightRevoked:
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
										{
											string issueOwner = string.Empty;
											// Failures while looking up the owner are swallowed,
											// so the message falls back to the unknown-owner text
											// instead of aborting the click.
											try
											{
												if (curIssue.HasOwner())
												{
													uint ownerIndex = curIssue.GetOwnerIndex();
													issueOwner = Globals.mDataModel.GetActiveProject().GetUserByIndex(ownerIndex).GetName();
												}
											}
											catch (Exception)
											{
												// ignored
											}

											if (string.IsNullOrEmpty(issueOwner))
											{
												errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN);
											}
											else
											{
												errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_ASSIGN, issueOwner);
											}
										}
										break;
									case BC_MessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
										// This throws to the outer catch, so no message box is
										// shown here; the exception is handled there and the
										// method returns false.
										throw new Exception("Change visibility not allowed.");
									case BC_MessageCode.messageCodePublishFailedEditRightRevoked:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED);
										break;
									case BC_MessageCode.messageCodePublishFailedClosingRightRevoked:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS);
										break;
									case BC_MessageCode.messageCodePublishFailedModified:
										{
											DlgResolveError errorDialog = new DlgResolveError();
											// On OK the problem entry is dropped and the list is
											// rebuilt, re-sorted and reset to the first row;
											// errorMessage stays empty, so no box follows.
											if (errorDialog.ShowForm(ref cachedIssue, ref this.publishIssueProblems) == DialogResult.OK)
											{
												this.publishIssueProblems.Remove(issueGuid);
												RegenerateIssueDataTable();
												SortIssues();
												FocusOnItemByItemIndex(0);
												SelectItemByItemIndex(0);
												RefreshIssueView();
												ShowIssueData();
											}
										}
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline:
										// The third format argument is empty because a missing
										// deadline has no current value to name.
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE), "");
										break;
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(Globals.TEXT_VISIBILITY_TYPE), Globals.mDataModel.GetActiveProject().GetIssueVisibilityLabelByIndex(curIssue.GetVisibility()));
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea:
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(Globals.TEXT_AREA), Globals.mDataModel.GetActiveProject().GetAreaLabelByIndex(curIssue.GetArea()));
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone:
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(Globals.TEXT_MILESTONE), Globals.mDataModel.GetActiveProject().GetMilestoneLabelByIndex(curIssue.GetMilestone()));
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(Globals.TEXT_ISSUE_TYPE), Globals.mDataModel.GetActiveProject().GetIssueTypeLabelByIndex(curIssue.GetIssueType()));
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels:
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
										{
											errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_ISSUE_LABELS);
										}
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1:
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
										{
											// The issue's current option index picks the option
											// whose label is reported as no longer valid; the
											// field label comes from the same field id.
											BC_Field fld = prj.GetFieldById(BC_FieldId.fieldIdCustomSelect1);
											errorMessage = PRIVIVEX.Localization.GetText(
											    Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
											    prj.GetFieldById(BC_FieldId.fieldIdCustomSelect1).GetLabel(),
											    fld.GetOptionByIndex(curIssue.GetCustomSelectFieldValueById(BC_FieldId.fieldIdCustomSelect1)).GetLabel());
										}
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2:
									case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
										{
											BC_Field fld = prj.GetFieldById(BC_FieldId.fieldIdCustomSelect2);
											errorMessage = PRIVIVEX.Localization.GetText(
									   			Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE,
												prj.GetFieldById(BC_FieldId.fieldIdCustomSelect2).GetLabel(),
												fld.GetOptionByIndex(curIssue.GetCustomSelectFieldValueById(BC_FieldId.fieldIdCustomSelect2)).GetLabel());
										}
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1:
										// Text fields have no option list, so the localized
										// empty-text label is shown as the rejected value.
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, prj.GetFieldById(BC_FieldId.fieldIdCustomText1).GetLabel(), PRIVIVEX.Localization.GetText(Globals.GUI_EMPTY_TEXT));
										break;
									case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2:
										errorMessage = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, prj.GetFieldById(BC_FieldId.fieldIdCustomText2).GetLabel(), PRIVIVEX.Localization.GetText(Globals.GUI_EMPTY_TEXT));
										break;
								} // switch on msgCode
								// Codes not handled in the switch, and the resolve-dialog case,
								// leave the message empty, so no box appears.
								if (!string.IsNullOrEmpty(errorMessage))
								{
									MessageBox.Show(errorMessage, DlgMain.sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
							}
						}
						else
						{
							// Only a changed issue that is currently excluded from publishing is
							// toggled, and only while Globals.mWS_Params.IsEnabled is set; the
							// data-table row at the same itemIndex is passed so it is updated with
							// the issue.
							if (Globals.mWS_Params.IsEnabled && curIssue.IsIncludedInPublish() == false)
							{
								ToggleIssuePublish(ref curIssue, this.dataTable.Rows[itemIndex]);
								bNodeToggled = true;
							}
						}
					} // Issue has changes
				}
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
			}

			return bNodeToggled;
		}

		private void itemUpdateIssueNow_Click(object sender, RightClickEventData e)
		{
			// Delegates to UpdateIssueInternal with true; the menu event data is not used.
			UpdateIssueInternal(true);
		}

		private void itemApproveNow_Click(object sender, RightClickEventData e)
		{
			// The approval change runs as a command built by the factory from the right-click
			// data, which holds the targeted items.
			this.commandFactory.GetCmdChangeIssueApproveStatus(this, ApprovalCommand.Approve, e).Execute();
		}

		private void itemDisapproveNow_Click(object sender, RightClickEventData e)
		{
			this.commandFactory.GetCmdChangeIssueApproveStatus(this, ApprovalCommand.Disapprove, e).Execute();
		}

		/// <summary>
		/// Removes the issue at issueIndex from the active project and returns whether the removal
		/// went through. The GUID is read first so that OnIssueRemoved can carry it, and the event
		/// is raised only after RemoveIssueByIndex returns. On an exception it is logged and a
		/// could-not-delete message is shown.
		/// </summary>
		private bool DeleteIssue(uint issueIndex)
		{
			bool deleted = false;
			try
			{
				var guid = Globals.mDataModel.GetActiveProject().GetIssueByIndex(issueIndex).GetGuid();
				Globals.mDataModel.GetActiveProject().RemoveIssueByIndex(issueIndex);
				deleted = true;

				OnIssueRemoved(new IssueRemovedEventArgs(guid));
			}
			catch (Exception exc)
			{
				Globals.HandleException(exc);
				MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.ERROR_TEXT_COULD_NOT_DELETE_ISSUE), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return deleted;
		}

		/// <summary>
		/// After a Yes to the confirmation, removes comment commentIndex from the issue shown in
		/// the details pane (_issueDataIssueIndex). It then reloads the issue data, buttons and
		/// details control so they match the shorter comment list. Focus returns to whichever of
		/// the tile list or grid is visible.
		/// </summary>
		private void DeleteComment(uint commentIndex)
		{
			if (MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_DELETE_COMMENT_QUESTION), sMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					// Track event
					SharedAnalytics.TrackEvent("Issue comments", "Remove comment");

					BC_Issue issue = GetIssueByIssueIndex(_issueDataIssueIndex);

					// Sanity check just to be sure
					if (issue != null)
					{
						issue.RemoveCommentByIndex(commentIndex);
						ShowIssueData(_issueDataIssueIndex, true);
						SetButtonsForIssueData(_issueDataIssueIndex);
						this.ucIssueDetails.ReloadIssueData();

						// Focus on the list.
						if (this.lvIssueTiles.Visible)
							this.lvIssueTiles.Focus();
						else
							this.dgvIssues.Focus();
					}

					// Runs whenever the deletion was confirmed and no exception was thrown, even
					// if the issue lookup gave null.
					App_Interface.RefreshSynchronizationButtonStatus();
				}
				catch (Exception exc)
				{
					Globals.HandleException(exc);
					MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.ERROR_TEXT_COULD_NOT_DELETE_COMMENT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		private void itemViewNow_Click(object sender, RightClickEventData e)
		{
			SharedAnalytics.TrackEvent("JaltaTra", "View in JaltaTra");

			// Each targeted issue opens its own page; the per-item try keeps one failure from
			// stopping the rest.
			foreach (ItemData d in e.ItemData)
			{
				try
				{
					string lang = SettingsLanguage.GetUrlApplicationLanguageCode();
					// The application's language code is appended as a lang query parameter, and
					// UseShellExecute hands the URL to the system's default handler.
					System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(d.Issue.GetJaltaTraUrl() + "&lang=" + lang) { UseShellExecute = true });
				}
				catch (Exception exc)
				{
					Globals.HandleException(exc);
				}
			}
		}

		/// <summary>
		/// Discards local changes of each targeted issue and updates its row. Its problem entry is
		/// removed only when Globals.IssueDiscardChanges reports a restore from the server. The
		/// list is then rebuilt and the selection restored or reset by the row-count check.
		/// </summary>
		private void itemDiscardNow_Click(object sender, RightClickEventData e)
		{
			// Track event
			SharedAnalytics.TrackEvent("JaltaTra", "Discard and reload BCFM");

			// Determine previous selection
			var selectedIssueIndices = (Globals._isTileView ? this.GetSelectedIssueIndicesFromTileView() : this.GetSelectedIssueIndicesFromListView());
			// The count is taken before any change so that, after regenerating, a changed count
			// shows that issues were added or removed.
			var previousNumberOfIssues = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;

			// Discard issues (_active_ backup)
			foreach (var item in e.ItemData)
			{
				bool restoredFromServer = Globals.IssueDiscardChanges(item.Issue);
				UpdateIssueInDataTable(item.Issue, item.IssueIndex);

				// Remove 'Issue Cache'
				if (restoredFromServer)
				{
					try
					{
						// Remove from 'cache'
						if (this.publishIssueProblems.ContainsKey(item.Issue.GetGuid()))
						{
							this.publishIssueProblems.Remove(item.Issue.GetGuid());
						}
					}
					catch (Exception ex)
					{
						Globals.HandleException(ex);
					}
				}
			}

			RegenerateIssueDataTable();
			SortIssues();
			var currentNumberOfIssues = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;
			// Example: 10 rows before and 10 after restores the earlier selection by issue index;
			// 10 before and 9 after focuses and selects the first row. The earlier selection must
			// hold at least one index, since element 0 is read.
			if (previousNumberOfIssues == currentNumberOfIssues)
			{
				FocusOnItemByIssueIndex(selectedIssueIndices[0]);
				SelectItemsByIssueIndices(selectedIssueIndices);
			}
			else
			{
				// Focus on the first issue
				FocusOnItemByItemIndex(0);
				SelectItemByItemIndex(0);
			}
			RefreshIssueView();
			ShowIssueData();

			// Force redraw explicitly because the data view is caching the renderers
			lvIssueTiles.Invalidate();

			App_Interface.RefreshSynchronizationButtonStatus();
		}

		/// <summary>
		/// Overwrites each targeted issue through Globals.IssueOverwriteChanges, which also
		/// receives the problem dictionary. Per-issue failures are logged and the loop goes on. The
		/// list is then rebuilt with the same selection rule as discard.
		/// </summary>
		private void itemOverwritePublishNow_Click(object sender, RightClickEventData e)
		{
			// Determine previous selection
			var selectedIssueIndices = (Globals._isTileView ? this.GetSelectedIssueIndicesFromTileView() : this.GetSelectedIssueIndicesFromListView());
			var previousNumberOfIssues = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;

			// Overwrite issues (_local_ overwrite)
			foreach (var item in e.ItemData)
			{
				try
				{
					Globals.IssueOverwriteChanges(item.Issue, this.publishIssueProblems);
					UpdateIssueInDataTable(item.Issue, item.IssueIndex);
				}
				catch (Exception exc)
				{
					Globals.HandleException(exc);
				}
			}

			RegenerateIssueDataTable();
			SortIssues();
			var currentNumberOfIssues = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;
			if (previousNumberOfIssues == currentNumberOfIssues)
			{
				FocusOnItemByIssueIndex(selectedIssueIndices[0]);
				SelectItemsByIssueIndices(selectedIssueIndices);
			}
			else
			{
				// Focus on the first issue
				FocusOnItemByItemIndex(0);
				SelectItemByItemIndex(0);
			}
			RefreshIssueView();
			ShowIssueData();

			// Force redraw explicitly because the data view is caching the renderers
			lvIssueTiles.Invalidate();

			App_Interface.RefreshSynchronizationButtonStatus();
		}

		/// <summary>
		/// Publishes each targeted issue at once. The inner catch turns a publish failure into a
		/// message box, so the outer catch only sees errors raised while showing that box. After
		/// the loop the active project is refreshed before the table is rebuilt, and the selection
		/// rule matches discard and overwrite.
		/// </summary>
		private void itemPublishNow_Click(object sender, RightClickEventData e)
		{
			// Track event
			SharedAnalytics.TrackEvent("JaltaTra", "Publish now");

			// Determine previous selection
			var selectedIssueIndices = (Globals._isTileView ? this.GetSelectedIssueIndicesFromTileView() : this.GetSelectedIssueIndicesFromListView());
			var previousNumberOfIssues = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;

			foreach (var item in e.ItemData)
			{
				try
				{
					try
					{
						Globals.IssuePublishNow(item.Issue, this.publishIssueProblems, true);
						UpdateIssueInDataTable(item.Issue, item.IssueIndex);
					}
					catch (Exception ex)
					{
						// An exception message containing "BC_Exception: 2 " gets the
						// connection-error text and any other gets the general error; one box
						// appears per failing issue.
						MessageBox.Show((ex.Message.Contains("BC_Exception: 2 ") ? PRIVIVEX.Localization.GetText(Globals.TEXT_REFRESH_ERROR_CONN) : PRIVIVEX.Localization.GetText(Globals.TEXT_REFRESH_ERROR)), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				catch (Exception exc)
				{
					Globals.HandleException(exc);
				}
			}

			// The refresh comes before RegenerateIssueDataTable so the rebuilt rows come from the
			// refreshed project.
			Globals.mDataModel.GetActiveProject().Refresh();
			RegenerateIssueDataTable();
			SortIssues();
			var currentNumberOfIssues = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;
			if (previousNumberOfIssues == currentNumberOfIssues)
			{
				FocusOnItemByIssueIndex(selectedIssueIndices[0]);
				SelectItemsByIssueIndices(selectedIssueIndices);
			}
			else
			{
				// Focus on the first issue
				FocusOnItemByItemIndex(0);
				SelectItemByItemIndex(0);
			}
			RefreshIssueView();
			ShowIssueData();

			// Force redraw explicitly because the data view is caching the renderers
			lvIssueTiles.Invalidate();

			App_Interface.RefreshSynchronizationButtonStatus();
		}

		/// <summary>
		/// Puts each targeted issue on hold by excluding it from publishing and updating its row in
		/// place. The table is only re-sorted, not regenerated, so issue indices stay valid for
		/// reselection. Focus goes to the first targeted issue.
		/// </summary>
		private void itemOnHold_Click(object sender, RightClickEventData e)
		{
			// Track event
			SharedAnalytics.TrackEvent("JaltaTra", "Put on hold");

			// Determine previous selection
			List<uint> refToBeSelected = new List<uint>();

			foreach (var item in e.ItemData)
			{
				// The index is recorded before the try, so an issue whose update failed is still
				// reselected; the list must not be empty when element 0 is read below.
				refToBeSelected.Add(item.IssueIndex);
				try
				{
					item.Issue.IncludeInPublish(false);
					UpdateIssueInDataTable(item.Issue, item.IssueIndex);
				}
				catch (Exception exc)
				{
					Globals.HandleException(exc);
				}
			}

			SortIssues();
			FocusOnItemByIssueIndex(refToBeSelected[0]);
			SelectItemsByIssueIndices(refToBeSelected);
			RefreshIssueView();
			ShowIssueData();
			this.lvIssueTiles.Invalidate();
		}

		/// <summary>
		/// Allows each targeted issue to be published, as the hold action does in reverse. Focus
		/// goes back to the issue that had it before sorting, not to the first targeted one.
		/// </summary>
		private void itemReady_Click(object sender, RightClickEventData e)
		{
			// Track event
			SharedAnalytics.TrackEvent("JaltaTra", "Allow to publish");

			// Determine previous selection
			List<uint> refToBeSelected = new List<uint>();

			foreach (var item in e.ItemData)
			{
				refToBeSelected.Add(item.IssueIndex);
				try
				{
					item.Issue.IncludeInPublish(true);
					UpdateIssueInDataTable(item.Issue, item.IssueIndex);
				}
				catch (Exception exc)
				{
					Globals.HandleException(exc);
				}
			}

			// Captured before sorting, since sorting moves rows while the issue index keeps
			// identifying the same issue.
			var focusedIssue = this.GetFocusedIssueIndex();
			SortIssues();
			FocusOnItemByIssueIndex(focusedIssue, true);
			SelectItemsByIssueIndices(refToBeSelected);
			RefreshIssueView();
			ShowIssueData();
			this.lvIssueTiles.Invalidate();
		}
		/// <summary>
		/// Header clicks arrive with RowIndex -1 and are ignored. Otherwise the event is forwarded
		/// to SelectionFromIssueChanged subscribers, then the view zooms to the issue when exactly
		/// one is selected. The sync button refresh runs for every double-click, headers included.
		/// </summary>
		private void dgvIssues_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (this.SelectionFromIssueChanged != null)
				{
					// Forward event
					SelectionFromIssueChanged(sender, e);
				}
				// Check in which cell? not a button / link, that's not needed.
				if (IsSingleIssueSelected())
				{
					ZoomTo(this.GetSelectedIssueIndexFromListView());
				}
			}
			App_Interface.RefreshSynchronizationButtonStatus();
		}

		/// <summary>
		/// Enter does what a double-click on a row does.
		/// </summary>
		private void dgvIssues_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (this.SelectionFromIssueChanged != null)
				{
					// Forward event
					SelectionFromIssueChanged(sender, e);
				}
				// Check in which cell? not a button / link, that's not needed.
				if (IsSingleIssueSelected())
				{
					ZoomTo(this.GetSelectedIssueIndexFromListView());
				}
				// Suppressing the key press keeps the grid from moving to the next row on Enter.
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// The to-publish column is compared on the string form of its cell values; other columns
		/// keep the default comparison because Handled stays false.
		/// </summary>
		private void dgvIssues_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if (e.Column.Name == Globals.ISSUE_COLUMNNAME_TOPUBLISH)
			{
				e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
				e.Handled = true;
			}
		}

		private void tsSplitButton_Connect_Click(object sender, EventArgs e)
		{
			// The analytics category depends on robot mode.
			SharedAnalytics.TrackEvent(_robotModeActive ? "Nightshift" : "JaltaTra", "Connect");

			// Auto-pull is suspended while the dialog is open and resumed afterwards whatever the
			// outcome; the Favorites column and menu are shown only when the dialog reports a
			// connection.
			this.SuspendAutoPull(false);
			if (ShowConnectDialog(Globals.ConnectingType.Manual))
			{
				SetFavoritesVisibility(true);
			}
			this.ResumeAutoPull();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Show the connection dialog, then run the connect-to-project command.
		/// </summary>
		public bool ShowConnectDialog(Globals.ConnectingType connectingType = Globals.ConnectingType.Manual, bool miniDialogVersion = false, Globals.ProjectInfo projectInfo = default)
		{
			// A connection started from a BCP file uses the stored project info unless the caller
			// passes the file's own (FromBCP and Bcp are the same value).
			if (connectingType == Globals.ConnectingType.FromBCP && string.IsNullOrEmpty(projectInfo.sService))
				projectInfo = piConnectedProjectInBCPFile;

			// The dialog result is returned, but the MRU reload and the connect command run
			// whether or not it connected.
			bool connected = this.ShowConnectionDialog(connectingType, miniDialogVersion, projectInfo);
			Load_MRUsProject();
			this.commandFactory.GetConnectToProjectCommand(this).Execute();

			return connected;
		}

		/// <summary>
		/// Initialize a new 'offline' project.
		/// </summary>
		private void tsButton_NewOfflineProject_Click(object sender, EventArgs e)
		{
			// Track event
			SharedAnalytics.TrackEvent("Issue management", "New offline project");

			// Passing true makes CreateOfflineProject offer to save the current project first, and
			// it stops early if SaveOnExit returns false.
			CreateOfflineProject(true);

			// Show empty project
			RegenerateIssueDataTable();
			RefreshIssueView();
			DisableButtonsForIssueData();
			InitializeIssueColumnCustomization(GetActiveProject());
		}

		/// <summary>
		/// Public entry point for the same reset; saveOnExit defaults to false, so callers get no
		/// save prompt unless they ask.
		/// </summary>
		public void CreateNewOfflineProject(bool saveOnExit = false)
		{
			CreateOfflineProject(saveOnExit);

			// Show empty project
			RegenerateIssueDataTable();
			RefreshIssueView();
			DisableButtonsForIssueData();
			InitializeIssueColumnCustomization(GetActiveProject());
		}

		/// <summary>
		/// Replaces the active project with an empty offline one. If a save is requested and
		/// SaveOnExit(true) returns false, nothing is changed. Otherwise the server update loop is
		/// disabled, the data model discarded and a project recreated. Filters, BCP settings and
		/// last-used values are then reset, Disconnected is raised, Favorites hidden and the
		/// create-offline command run.
		/// </summary>
		private void CreateOfflineProject(bool saveOnExit = false)
		{
			if (saveOnExit && !SaveOnExit(true))
			{
				return;
			}

			// Disable server update loop.
			Globals.mWS_Params.IsEnabled = false;
			CheckConnection();

			// Reset the project first
			Globals.mDataModel.Discard();
			CheckCreateProject();
			// Clearing the dialog's file name stops a later open or save from offering the
			// previous project's file.
			openFileDialog.FileName = String.Empty;
			Globals.ResetFilters();
			SetFilterInfo();
			// Reset the BCP settings and disable auto refresh button.
			ResetBCPConnectionParameters();
			// Clear last used values of topic properties
			this.lastUsedValues.Reset();

			OnDisconnected(EventArgs.Empty);

			// Hide Favorites button for not connected state
			SetFavoritesVisibility(false);

			// Change GUI
			this.commandFactory.GetCreateOfflineProjectCommand(this).Execute();
		}

		private void dgvIssues_SelectionChanged(object sender, EventArgs e)
		{
			// While suspended, selection changes in the grid are ignored, so code can change the
			// selection without running the selection handling.
			if (this.dgvIssues_SelectionChangedSuspend.IsSuspended)
				return;

			this.IssueSelectionChangedInListView();
		}

		private void SetFavoritesVisibility(bool visible)
		{
			// The Favorites column is only touched in list mode; in tile view it is left as is.
			if (!Globals._isTileView)
			{
				// Show or hide column
				this.dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_FAVORITES].Visible = visible;
			}

			// Enable or disable Favorites button. Note that the button is not visible in robot mode!
			if (visible)
			{
				// The three favorites menu items are enabled only if the active project's author
				// may set favorites; any exception leaves them disabled. Hiding does not change
				// their enabled state.
				bool topicCreateOperationIsAllowed = false;
				try
				{
					topicCreateOperationIsAllowed = Globals.mDataModel.GetActiveProject().GetAuthor().IsOperationAllowed(BC_Operation.operationIssueCreateFavoritesSet);
				}
				catch(Exception) { }

				tsMenuItemFavoritesRed.Enabled = topicCreateOperationIsAllowed;
				tsMenuItemFavoritesYellow.Enabled = topicCreateOperationIsAllowed;
				tsMenuItemFavoritesGreen.Enabled = topicCreateOperationIsAllowed;
			}
		}

		public void OpenBcfMru(int mruIndex)
		{
			// mruIndex must be a valid index into Globals.MRUs; the entry's string form is used as
			// the file path.
			string fileName = Globals.MRUs[mruIndex].ToString();
			Open_File(fileName);
		}

		#region ======================================= Top panel =========================================
		private void OnProjectTitleTextChanged(object sender, EventArgs args)
		{
			UpdateProjectTitleStateImage();
		}

		private void UpdateProjectTitleStateImage()
		{
			// The cloud icon is picked again from IsOnline on each title change.
			this.lblProjectOnlineStatus.Image = IsOnline() ? IconHelper.GetIconWithSuffix("Icon_CloudOnline") : IconHelper.GetIconWithSuffix("Icon_CloudOffline");
		}

		private void ResizeTop(object sender, EventArgs e)
		{
			this.ResizeInfoTopLabels();
		}

		/// <summary>
		/// Lays out the title and filter labels between the online icon and the filter bar with
		/// 5-pixel gaps. A label that fits in half the free width keeps its measured width and the
		/// other takes the rest; otherwise both get half minus 3. Example: bar left 605, icon right
		/// 100 gives (605-100-5)/2 = 250. A 180-pixel title fits, so the filter label starts 185
		/// pixels after the title's left edge and ends 5 pixels before the bar.
		/// </summary>
		private void ResizeInfoTopLabels()
		{
			System.Drawing.Size projectTitleSz = TextRenderer.MeasureText(this.lblProjectTitle.Text, this.lblProjectTitle.Font);
			System.Drawing.Size filterInfoSz = TextRenderer.MeasureText(this.lblFilterInfo.Text, this.lblFilterInfo.Font);

			int halfwayPoint = (this.tsFilterBar.Left - this.lblProjectOnlineStatus.Right - 5) / 2;

			lblFilterInfo.Top = lblProjectTitle.Top;
			if (projectTitleSz.Width < halfwayPoint)
			{
				this.lblProjectTitle.Width = projectTitleSz.Width;
				int filterInfoLoc = this.lblProjectTitle.Location.X + this.lblProjectTitle.Width + 5;
				this.lblFilterInfo.Width = this.tsFilterBar.Left - filterInfoLoc - 5;
				this.lblFilterInfo.Location = new System.Drawing.Point(filterInfoLoc, this.lblFilterInfo.Location.Y);
			}
			else if (filterInfoSz.Width < halfwayPoint)
			{
				this.lblFilterInfo.Width = filterInfoSz.Width;
				int filterInfoLoc = this.tsFilterBar.Left - 5 - this.lblFilterInfo.Width;
				this.lblFilterInfo.Location = new System.Drawing.Point(filterInfoLoc, this.lblFilterInfo.Location.Y);
				this.lblProjectTitle.Width = this.lblFilterInfo.Left - this.lblProjectTitle.Left - 5;
			}
			else
			{
				this.lblProjectTitle.Width = halfwayPoint - 3;
				this.lblFilterInfo.Width = halfwayPoint - 3;
				int filterInfoLoc = this.tsFilterBar.Left - 5 - this.lblFilterInfo.Width;
				this.lblFilterInfo.Location = new System.Drawing.Point(filterInfoLoc, this.lblFilterInfo.Location.Y);
			}
		}

		#endregion
		#region ============================== Viewpoint and comment management =============================

		private void panelMiddleSectionHeader_Resize(object sender, EventArgs e)
		{
			// Centres the viewpoint toolstrip vertically in the header and aligns it to the right
			// edge.
			this.tsViewpointManagement.Top = (this.panelMiddleSectionHeader.Height - this.tsViewpointManagement.Height) / 2;
			this.tsViewpointManagement.Left = this.panelMiddleSectionHeader.Width - this.tsViewpointManagement.Width;
		}

		private void tsVPManagementTool_VisibleChanged(object sender, EventArgs e)
		{
			// Calls whose sender is a separator return early, so only button visibility changes
			// lead to the separator update below.
			if (sender == this.tsSeparator_VPSeparator1 || sender == this.tsSeparator_VPSeparator2)
			{
				// no need for specific calculations when controlling the separator's visibility
				return;
			}

			bool cPanelVisible = this.tsButton_VPZoomMessage.Visible || this.tsButton_VPBoundingBox.Visible;
			bool rPanelVisible = this.tsSplitButton_VPCaptureViewpoint.Visible || this.tsButton_VPEditImage.Visible || this.tsButton_VPDelete.Visible;
			bool lPanelVisible = this.tsSplitButton_VPZoomTo.Visible || this.tsButton_VPViewpointInfo.Visible || this.tsButton_VPMakeDefault.Visible || this.tsButton_VPLargeView.Visible;

			// The first separator shows when the centre group and at least one other group are
			// visible; the second only when both the right and left groups are.
			this.tsSeparator_VPSeparator1.Visible = (cPanelVisible && (rPanelVisible || lPanelVisible));
			this.tsSeparator_VPSeparator2.Visible = (rPanelVisible && lPanelVisible);

			panelMiddleSectionHeader_Resize(sender, EventArgs.Empty);
		}

		private void tsViewpointManagement_ToolStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripSplitButton splitButton = sender as ToolStripSplitButton;

			// A click on a split button's dropdown arrow keeps focus where it is; any other click
			// moves focus to the toolstrip.
			if (splitButton != null && splitButton.DropDownButtonPressed)
			{
				return;
			}

			this.tsViewpointManagement.Focus();
		}

		private void tsSplitButton_VPZoomTo_Click(object sender, EventArgs e)
		{
			if (this.tsSplitButton_VPZoomTo.DropDownButtonPressed)
			{
				return;
			}

			// The zoom uses the comment selected in the details pane and runs only when a model is
			// loaded and exactly one issue is selected.
			if (App_Interface.hasModel && IsSingleIssueSelected())
			{
				uint commentIndex = this.ucIssueDetails.CommentsSelectedCommentIndex;
				this.ZoomTo(_issueDataIssueIndex, commentIndex);
			}
		}

		private void tsButton_VPDelete_Click(object sender, EventArgs e)
		{
			VPCaptureViewpoint_DeleteViewpoint();
			App_Interface.RefreshSynchronizationButtonStatus();
		}

		private void tsButton_VPEditImage_Click(object sender, EventArgs e)
		{
			VPCaptureViewpoint_EditSnapshotImage();
			App_Interface.RefreshSynchronizationButtonStatus();
		}

		private void tsButton_VPMakeDefault_Click(object sender, EventArgs e)
		{
			// Do we have issue data?
			uint commentIndex = this.ucIssueDetails.CommentsSelectedCommentIndex;
			// UInt32.MaxValue means no comment is selected, so nothing is made default.
			if (commentIndex != UInt32.MaxValue)
			{
				var selectedIssue = GetIssueByIssueIndex(_issueDataIssueIndex);
				this.commandFactory.GetCmdMakeIssueCommentVPDefault(this, selectedIssue, _issueDataIssueIndex, commentIndex).Execute();

				// Track event
				SharedAnalytics.TrackEvent("Issue management", "Set viewpoint as default");
			}
		}

		private void tsSplitButton_VPCaptureViewpoint_Click(object sender, EventArgs e)
		{
			// Only the main part of the split button acts; a press on the dropdown part returns
			// here.
			if (!this.tsSplitButton_VPCaptureViewpoint.ButtonPressed)
			{
				return;
			}

			// The stored capture mode picks the action; any other mode value only refreshes the
			// sync button.
			switch (Globals.viewpointCaptureMode)
			{
				case ViewpointCaptureMode.OpenImage:
					VPCaptureViewpoint_OpenImage();
					break;
				case ViewpointCaptureMode.CaptureOrPasteImage:
					VPCaptureViewpoint_PasteImage();
					break;
				case ViewpointCaptureMode.LinkObjects:
					VPCaptureViewpoint_CaptureScreenAndSaveViewpoint();
					break;
			}

			App_Interface.RefreshSynchronizationButtonStatus();
		}

		private void tsSplitButton_VPCaptureViewpoint_DropDownOpening(object sender, EventArgs e)
		{
			this.UpdateVPCaptureViewpointMenuState();
		}

		private void ctxMenu_VPCaptureViewpoint_QCClone_Opening(object sender, CancelEventArgs e)
		{
			// The viewpoint capture mode dropdown actually belongs to the split button, not to the context menu.
			// We use this workaround to set the states of menu items, which doesn't trigger events. 
			this.UpdateVPCaptureViewpointMenuState();
		}

		/// <summary>
		/// Checks the menu item for the current capture mode and, for linked objects, the item
		/// matching Globals.sLinkObjects; an unmatched option checks none of those items. The
		/// save-selections and override-colours items are then set from their flags.
		/// </summary>
		private void UpdateVPCaptureViewpointMenuState()
		{
			switch (Globals.viewpointCaptureMode)
			{
				case ViewpointCaptureMode.OpenImage:
					this.tsMenu_VPOpenImage.CheckMenuItem(true);
					break;
				case ViewpointCaptureMode.CaptureOrPasteImage:
					this.tsMenu_VPCaptureOrPasteImage.CheckMenuItem(true);
					break;
				case ViewpointCaptureMode.LinkObjects:
					if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_AUTO)
					{
						this.tsMenu_VPSaveAutoVisibleHidden.CheckMenuItem(true);
					}
					else if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_HIDDEN)
					{
						this.tsMenu_VPSaveHidden.CheckMenuItem(true);
					}
					else if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_VISIBLE)
					{
						this.tsMenu_VPSaveVisible.CheckMenuItem(true);
					}
					else if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_SELECTED)
					{
						this.tsMenu_VPSaveSelected.CheckMenuItem(true);
					}
					else if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_NONE)
					{
						this.tsMenu_VPSaveCameraPropertiesOnly.CheckMenuItem(true);
					}
					break;
			}
			this.tsMenu_VPSaveSelections.CheckMenuItem(Globals.bSaveSelected, true);
			this.tsMenu_VPSaveOverrideColors.CheckMenuItem(Globals.saveComponentColor, true);
		}

		#endregion
	}
	#endregion
}
