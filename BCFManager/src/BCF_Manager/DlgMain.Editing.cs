/*
 * Handles the editing actions of the main issue panel: saving a comment's text, taking a snapshot
 * for a comment, changing which users are notified, editing issues and comments through the issue
 * dialog, publishing marked issues, discarding local changes and switching projects, including the
 * recent-files and recent-projects lists. Most actions follow the same path: read the selection
 * from whichever view is active (list or tile, chosen by Globals._isTileView), resolve it to
 * BC_Issue objects of the active project, change them, mark them changed, then either auto-push or
 * refresh the table, sort, restore focus and selection, and update the buttons. Shared state lives
 * in Globals (data model, connection parameters, filters, MRU lists) and in static fields such as
 * _issueDataIssueIndex. Errors are mostly passed to Globals.HandleException so a failing step does
 * not end the UI action.
 */
using BCF_Manager.AnalyticsShared;
using BCF_Manager.Controls;
using BCF_Manager.Data_Model_Data;
using BCFManager;
using BCFManager.Selection;
using JaltaTra.Exceptions;
using PRIVIVEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Saves the inline comment editor's text into the selected comment of the single shown
        /// issue. It only proceeds when exactly one issue is shown and a comment is selected
        /// (uint.MaxValue means none), the comment's creator email equals the active user and the
        /// comment allows the edit operation; any failed check returns without changes.
        /// </summary>
        private void ucEditComment_SaveCommentTextChanges(object sender, EventArgs e)
        {
            if (IsSingleIssueSelected() && (ucIssueDetails.CommentsSelectedCommentIndex != uint.MaxValue))
            {
                try
                {
                    BC_Issue bi = GetIssueByIssueIndex(DlgMain._issueDataIssueIndex);
                    BC_Comment bc = bi.GetCommentByIndex(ucIssueDetails.CommentsSelectedCommentIndex);

                    //Don't do anything if it's not a comment by the current user
                    //Should already be in enabling single for current user, but just to be sure
                    BC_User user = bc.GetCreator();
                    if (user == null)
                    {
                        return;
                    }
                    if (user.GetEmail() != Globals.mDataModel.GetActiveUser())
                    {
                        return;
                    }
                    if (!bc.IsOperationAllowed(BC_Operation.operationCommentActionEdit))
                    {
                        return;
                    }
                    // The selected comment index is kept before the refresh below and written back
                    // afterwards, so the same comment stays selected once the issue UI has been
                    // rebuilt.
                    uint idx = ucIssueDetails.CommentsSelectedCommentIndex;
                    bc.SetText(ucEditComment.CommentEditText);
                    // Marks the issue for the next publish so the edited text is part of what
                    // PublishProject sends.
                    bi.IncludeInPublish(true);
                    SharedAnalytics.TrackEvent("Issue comments", "Edit comment");
                    var issueList = GetSelectedIssues();
                    var indexList = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
                    // With auto-sync the change is pushed right away; otherwise only the UI and
                    // the project buttons are refreshed and the change waits for a manual publish.
                    if (IsAutoSyncActive())
                    {
                        // If we are manually modifying, then AutoSync is already on, try to push
                        ExecuteAutoPush(issueList, indexList);
                    }
                    else
                    {
                        UpdateIssueUIAfterChanges(issueList, indexList, showMessage: false, hideRobotView: false, includeComment: true, includeNotify: false);
                        SetButtonsForProject();
                    }
                    ucIssueDetails.CommentsSelectedCommentIndex = idx;
                    // Switches back to the issues section without a second argument of true, after
                    // the comment edit has been applied.
                    SetActiveSection(ActiveSection.IssuesSection, false);
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Forwards to ShowViewpointInfo for the shown issue and its selected comment; nothing
        /// happens when several issues are selected or no comment is selected.
        /// </summary>
        private void ucEditComment_ShowViewpointInfo(object sender, EventArgs e)
        {
            if (IsSingleIssueSelected() && (ucIssueDetails.CommentsSelectedCommentIndex != uint.MaxValue))
            {
                ShowViewpointInfo(DlgMain._issueDataIssueIndex, ucIssueDetails.CommentsSelectedCommentIndex);
            }
        }

        /// <summary>
        /// Supplies a snapshot image to the comment editor when the host has not already handled
        /// the request. The snapshot is written by CreateSnapshot into the current picture folder
        /// and then read back from the file named by Globals.FILE_SNAPSHOT.
        /// </summary>
        void ucEditComment_EditCommentTakeSnapshot(object sender, EditCommentTakeSnapshotEventArgs e)
        {
            // Check if the snapshot is handled by the host
            if (e.IsHandled)
                return;
            string sPath = GetCurrentPicturePath();
            if (CreateSnapshot(sPath))
            {
                if (System.IO.File.Exists(sPath + Globals.FILE_SNAPSHOT))
                {
                    try
                    {
                        // The image is loaded from a read-only stream and copied into a new
                        // Bitmap, because an Image created from a stream needs that stream for its
                        // lifetime; the copy lets both the stream and the temporary image be
                        // disposed here.
                        using (System.IO.FileStream filestream = new System.IO.FileStream(sPath + Globals.FILE_SNAPSHOT, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                        {
                            using (Image streamImage = Image.FromStream(filestream))
                            {
                                e.SnapshotImage = new Bitmap(streamImage);
                            }
                        }
                        // IsHandled is set only after the bitmap was created, so on any read
                        // failure the caller sees the request as unhandled and the user gets the
                        // error message box.
                        e.IsHandled = true;
                    }
                    catch (Exception ex)
                    {
                        Globals.HandleException(ex);
                        MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_CREATING_SNAPSHOT),
                            Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the notified users of every selected issue with the users now ticked in the
        /// notify control. Issues that do not allow both adding and removing notified users are
        /// skipped entirely, so a mixed selection changes only the permitted issues.
        /// </summary>
        void ucSelectNotifiedUsers_NotifiableUsersSelectionChanged(object sender, EventArgs e)
        {
            List<BC_Issue> issueList = GetSelectedIssues();

            if (issueList.Count == 0)
            {
                return;
            }

            // The indices are copied into a new list once so every issue receives the same set,
            // whatever the control does while issues are changed.
            List<uint> notifiableUsersUserIndices = new List<uint>(ucSelectNotifiedUsers.NotifiableUserIndices);

            bool bChanged = false;

            foreach (var issue in issueList)
            {
                if (issue.IsOperationAllowed(BC_Operation.operationIssueCreateNotifiedUser) &&
                    issue.IsOperationAllowed(BC_Operation.operationIssueRemoveNotifiedUser))
                {
                    // Existing notified users are cleared first; for example, an issue notifying
                    // users 1 and 4 with users 4 and 7 ticked ends up notifying 4 and 7.
                    if (issue.GetNumberOfNotifiedUsers() > 0)
                    {
                        issue.RemoveAllNotifiedUsers();
                        bChanged = true;
                    }

                    foreach (var user in notifiableUsersUserIndices)
                    {
                        // Each user is added on its own so one failing index is reported and the
                        // remaining users are still added; bChanged is only set when an add
                        // succeeds.
                        try
                        {
                            issue.AddNotifiedUserByIndex(user);
                            bChanged = true;
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                        }
                    }
                    if (issue.GetNumberOfNotifiedUsers() > 0)
                    {
                        SharedAnalytics.TrackEvent("Issue management", "Notify is used");
                    }
                }
            }

            // When nothing was removed or added, no issue is marked changed and the UI is not
            // refreshed.
            if (!bChanged)
            {
                return;
            }

            // Highlight selected
            List<uint> selectedIssueIndices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
            MarkIssuesChanged(issueList);
            UpdateIssueUIAfterChanges(issueList, selectedIssueIndices, showMessage: false, hideRobotView: false, includeComment: false, includeNotify: true);
        }

        /// <summary>
        /// Looks up an issue of the active project by index and returns null instead of throwing
        /// when the lookup fails; callers such as ucEditComment_SaveCommentTextChanges rely on the
        /// surrounding try block for the null case.
        /// </summary>
        private BC_Issue GetIssueByIssueIndex(uint index)
        {
            BC_Issue bi = null;

            try
            {
                bi = Globals.mDataModel.GetActiveProject().GetIssueByIndex(index);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return bi;
        }

        /// <summary>
        /// Resolves the current selection of the list or tile view to issue objects of the active
        /// project. With includeClosedIssues false, issues whose status equals 2 are left out.
        /// </summary>
        private List<BC_Issue> GetSelectedIssues(bool includeClosedIssues = true)
        {
            List<BC_Issue> issueList = new List<BC_Issue>();

            try
            {
                BC_Project project = Globals.mDataModel.GetActiveProject();

                // get indices of selected issues depending on displaymode
                List<uint> selectedIssueIndices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();

                // A selection larger than the project's issue count is treated as stale and yields
                // an empty list; an exception part way through returns the issues collected so
                // far.
                if ((selectedIssueIndices.Count > 0) && (selectedIssueIndices.Count <= project.GetNumberOfIssues()))
                {
                    foreach (uint issueIndex in selectedIssueIndices)
                    {
                        BC_Issue bi = project.GetIssueByIndex(issueIndex);

                        if (includeClosedIssues)
                        {
                            issueList.Add(bi);
                        }
                        else
                        {
                            if (bi.GetStatus() != 2u)
                            {
                                issueList.Add(bi);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            return issueList;
        }

        /// <summary>
        /// Public entry point that opens the issue dialog for the current selection.
        /// </summary>
        public void ChangeIssue()
        {
            EditSelectedIssues();
        }

        /// <summary>
        /// Opens the update form without showing its message box.
        /// </summary>
        public void ShowUpdateConflictIssuesDialog()
        {
            this.UpdateIssueInternal(false);
        }

        internal void UpdateIssueInternal(bool showMessageBox = true)
        {
            OpenUpdateIssueForm(showMessageBox);
        }

        /// <summary>
        /// Opens the issue dialog in edit mode for all selected issues and, on OK, applies and
        /// displays the result. Nothing is opened when the active project has no issues.
        /// </summary>
        internal void EditSelectedIssues()
        {
            try
            {
                string sPath = GetCurrentPicturePath();
                if (Globals.mDataModel.GetActiveProject().GetNumberOfIssues() > 0)
                {
                    List<uint> selectedIssueIndices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
                    List<BC_Issue> testIssueList = GetSelectedIssues();

                    // When the web service connection is not enabled only a single issue may be
                    // edited; selecting two or more shows a message and stops.
                    if (!Globals.mWS_Params.IsEnabled)
                    {
                        if (testIssueList.Count > 1)
                        {
                            MessageBox.Show(Localization.GetText(Globals.TEXT_MULTI_EDIT_ONLINE), Globals.GUI_JALTATRA_BCF_MANAGER);
                            return;
                        }
                    }

                    // Stops if any selected issue has been deleted; AnyIssueDeleted decides how
                    // that is reported.
                    if (AnyIssueDeleted(testIssueList))
                    {
                        return;
                    }

                    DlgIssue dlgIssue = new DlgIssue();
                    bool bReloadPicture = false;

                    // The issue list is passed by reference so the dialog can hand back the issues
                    // it edited; uint.MaxValue means no comment is targeted, and the snapshot and
                    // view callbacks let the dialog capture and restore model views.
                    if (dlgIssue.ShowForm(
                        ref testIssueList,
                        uint.MaxValue,
                        ref bReloadPicture,
                        Globals.IssueCreationStatus.EditIssue,
                        sPath,
                        null,
                        CreateSnapshot,
                        OkToSetView,
                        SetView) == DialogResult.OK)
                    {
                        // The focused issue is read before the table is rebuilt and sorted, so
                        // focus can be put back on the same issue afterwards.
                        uint selectedIssueIndex = GetFocusedIssueIndex();
                        // Clears any recorded publish problems of the edited issues before they
                        // are marked changed, so their state reflects the new edit.
                        MarkIssuesProblemFree(testIssueList);
                        MarkIssuesChanged(testIssueList);
                        // Save changes to JaltaTra Zoom, for example. In robot mode, we already have an active connection for this.
                        if (IsAutoSyncActive())
                        {
                            ExecuteAutoPush(testIssueList, selectedIssueIndices);
                        }

                        // Refresh
                        UpdateIssuesInDataTable(testIssueList, selectedIssueIndices);
                        SortIssues();
                        FocusOnItemByIssueIndex(selectedIssueIndex, true);
                        SelectItemsByIssueIndices(selectedIssueIndices);
                        RefreshIssueView();
                        UpdateIssueUIAfterChanges(testIssueList, selectedIssueIndices, showMessage: false, hideRobotView: false, includeComment: true, includeNotify: true);
                        RefreshIssueDataForIssuePins();
                    }
                }

                // Runs whether or not the dialog was confirmed, so the sync button always matches
                // the current change state.
                App_Interface.RefreshSynchronizationButtonStatus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the issue dialog in add-comment mode for the selected issues. On OK the issues are
        /// marked changed and the list rebuilt; the details panel is reloaded only when exactly one
        /// issue was selected, since it shows a single issue.
        /// </summary>
        private void AddComment()
        {
            try
            {
                DlgIssue dlgIssue = new DlgIssue();
                string sPath = GetCurrentPicturePath();

                if (Globals.mDataModel.GetActiveProject().GetNumberOfIssues() > 0)
                {
                    List<uint> selectedIssueIndices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
                    List<BC_Issue> testIssueList = GetSelectedIssues();

                    bool bReloadPicture = false;

                    if (AnyIssueDeleted(testIssueList))
                    {
                        return;
                    }

                    if (dlgIssue.ShowForm(
                        ref testIssueList,
                        uint.MaxValue,
                        ref bReloadPicture,
                        Globals.IssueCreationStatus.AddComment,
                        sPath,
                        null,
                        CreateSnapshot,
                        OkToSetView,
                        SetView) == DialogResult.OK)
                    {
                        SharedAnalytics.TrackEvent("Issue comments", "Add comment");
                        // Highlight selected
                        MarkIssuesChanged(testIssueList);
                        UpdateIssueList();

                        if (selectedIssueIndices.Count == 1)
                        {
                            ShowIssueData(selectedIssueIndices[0]);
                            SetButtonsForIssueData(selectedIssueIndices[0]);
                        }
                    }

                    // Runs after OK and after cancel alike, then returns focus to the details
                    // panel.
                    App_Interface.RefreshSynchronizationButtonStatus();
                    this.ucIssueDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the issue dialog to edit the comment currently selected in the details panel of
        /// the issue at issueIndex; unlike the other dialogs it passes that comment index instead
        /// of uint.MaxValue. The list is rebuilt and the view refreshed only on OK.
        /// </summary>
        private void ChangeComment(uint issueIndex)
        {
            try
            {
                DlgIssue dlgIssue = new DlgIssue();
                string sPath = GetCurrentPicturePath();
                BC_Project project = Globals.mDataModel.GetActiveProject();

                if (project.GetNumberOfIssues() > 0)
                {
                    List<BC_Issue> testIssueList = new List<BC_Issue>();
                    bool bReloadPicture = false;

                    testIssueList.Add(project.GetIssueByIndex(issueIndex));

                    if (dlgIssue.ShowForm(
                        ref testIssueList,
                        this.ucIssueDetails.CommentsSelectedCommentIndex,
                        ref bReloadPicture,
                        Globals.IssueCreationStatus.EditComment,
                        sPath,
                        null,
                        CreateSnapshot,
                        OkToSetView,
                        SetView) == DialogResult.OK)
                    {
                        SharedAnalytics.TrackEvent("Issue comments", "Edit comment");
                        // Highlight selected
                        MarkIssuesChanged(testIssueList);
                        UpdateIssueList();
                        RefreshIssueView();
                    }

                    App_Interface.RefreshSynchronizationButtonStatus();
                    this.ucIssueDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks SaveOnExit to save pending work; when it succeeds the whole data model is
        /// discarded. When it fails or is cancelled the issue table is rebuilt, sorted and reset to
        /// show the first item, so the view matches the data that stays loaded.
        /// </summary>
        public bool SaveIssuesAndClean(bool showCancelButton = true)
        {
            bool success = SaveOnExit(showCancelButton);
            if (success)
            {
                Globals.mDataModel.Discard();
                return success;
            }

            RegenerateIssueDataTable();
            SortIssues();
            FocusOnItemByItemIndex(0);
            SelectItemByItemIndex(0);
            RefreshIssueView();
            ShowIssueData();

            return success;
        }

        /// <summary>
        /// Discards local changes of published issues and removes the issues that the project
        /// allows to be removed, then rebuilds the view. The previous selection is restored only
        /// when the number of shown items is unchanged, because otherwise the old indices may point
        /// at other issues.
        /// </summary>
        public void DiscardAndReloadIssues()
        {
            try
            {
                BC_Project project = Globals.mDataModel.GetActiveProject();
                uint issueCount = project.GetNumberOfIssues();

                int preRefreshNumberOfItems = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;

                //Get the selected indexes to see if we have to re-select them after refresh
                List<uint> selectedIssueIndices = !Globals._isTileView ? GetSelectedIssueIndicesFromListView() : GetSelectedIssueIndicesFromTileView();
                // Counts down with an unsigned index: after index 0 the decrement wraps to
                // uint.MaxValue, which is not below issueCount, and ends the loop. With issueCount
                // 0 the start value is already uint.MaxValue, so the loop does not run. Walking
                // from the end keeps lower indices still to be visited unaffected by a deletion.
                for (uint issueIndex = issueCount - 1; issueIndex < issueCount; issueIndex--)
                {
                    try
                    {
                        BC_Issue bi = project.GetIssueByIndex(issueIndex);

                        //don't "and" it here: bi.IsPublished() raised exceptions for new issues, even if checked before
                        bool bIsPublished = false;
                        // IsPublished is read in its own try block; a throw is taken as not
                        // published so the rest of the loop still runs for that issue.
                        try
                        {
                            bIsPublished = bi.IsPublished();
                        }
                        catch (Exception)
                        {
                            bIsPublished = false;
                        }
                        bool remove = false;
                        // Only published issues with changes have their changes discarded; an
                        // unpublished issue keeps remove false and falls through to the removal
                        // check below.
                        if (bi.HasChanges() & bIsPublished)
                        {
                            remove = Globals.IssueDiscardChanges(bi);
                        }
                        UpdateIssueInDataTable(bi, issueIndex);
                        // When changes were discarded, any recorded publish problem for the
                        // issue's GUID is dropped as it no longer applies to the reverted data.
                        if (remove)
                        {
                            try
                            {
                                if (publishIssueProblems.ContainsKey(bi.GetGuid()))
                                {
                                    publishIssueProblems.Remove(bi.GetGuid());
                                }
                            }
                            catch (Exception ex)
                            {
                                Globals.HandleException(ex);
                            }
                        }
                        else
                        {
                            // Issues whose changes were not discarded are deleted when the project
                            // allows removal by index.
                            if (project.CanRemoveIssueByIndex(issueIndex) == true)
                            {
                                DeleteIssue(issueIndex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                }

                RegenerateIssueDataTable();
                SortIssues();
                // Compared with the count taken before the loop; for example 12 rows before and 12
                // after restores the old selection, while 12 before and 10 after focuses and
                // selects the first item.
                int postRefreshNumberOfItems = Globals._isTileView ? this.lvIssueTiles.Items.Count : this.dgvIssues.RowCount;
                // Check if the previous indexes still exists, reselect them if needed
                if (preRefreshNumberOfItems == postRefreshNumberOfItems && selectedIssueIndices.Count > 0)
                {
                    FocusOnItemByIssueIndex(selectedIssueIndices[0]);
                    SelectItemsByIssueIndices(selectedIssueIndices);
                }
                else
                {
                    FocusOnItemByItemIndex(0);
                    SelectItemByItemIndex(0);
                }
                RefreshIssueView();
                ShowIssueData();
                // The tile view is invalidated explicitly so its items are redrawn with the
                // reloaded data.
                this.lvIssueTiles.Invalidate();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Publishes every issue flagged as included in publish and returns false if any publish
        /// failed or an exception occurred. The control is disabled while publishing, and a
        /// progress bar is stepped once per issue.
        /// </summary>
        private bool PublishProject()
        {
            bool success = true;

            try
            {
                BC_Project project = Globals.mDataModel.GetActiveProject();

                uint issueCount = project.GetNumberOfIssues();
                BC_Issue bi = null;
                List<uint> selectedIssueIndices = new List<uint>();

                // The flagged indices are collected first so the progress bar maximum is known
                // before publishing starts; for example 3 flagged issues out of 10 give a maximum
                // of 3.
                for (uint i = 0; i < issueCount; i++)
                {
                    bi = project.GetIssueByIndex(i);
                    if (bi != null)
                    {
                        if (bi.IsIncludedInPublish())
                        {
                            selectedIssueIndices.Add(i);
                        }
                    }
                }

                if (selectedIssueIndices.Count > 0)
                {
                    this.Enabled = false;
                    pbIssuePublish.Visible = false;

                    pbIssuePublish.Minimum = 0;
                    pbIssuePublish.Maximum = selectedIssueIndices.Count;
                    pbIssuePublish.Value = 0;
                    pbIssuePublish.Step = 1;

                    // The loop stops at the first failed publish, so issues after it stay
                    // unpublished and the bar stops at that step.
                    for (int i = 0; ((i < selectedIssueIndices.Count) && (success == true)); i++)
                    {
                        bi = project.GetIssueByIndex(selectedIssueIndices[i]);
                        // Problems are recorded into publishIssueProblems per issue; the last
                        // argument is true only outside robot mode.
                        success = Globals.IssuePublishNow(bi, publishIssueProblems, !_robotModeActive);
                        pbIssuePublish.PerformStep();
                        pbIssuePublish.Refresh();
                    }

                    this.Enabled = true;
                    pbIssuePublish.Refresh();
                    pbIssuePublish.Visible = false;
                }

                // Refreshes the project after publishing, also when nothing was flagged.
                project.Refresh();
            }
            catch (Exception ex)
            {
                if (!_robotModeActive)
                {
                    // The message box is skipped in robot mode; when the exception message
                    // contains the given marker text an alternate localized message is shown. The
                    // control is re-enabled here because the normal re-enable was skipped.
                    MessageBox.Show((ex.Message.Contains("BC_Exception: 2 ") ? Localization.GetText(Globals.TEXT_REFRESH_ERROR_CONN) : Localization.GetText(Globals.TEXT_REFRESH_ERROR)),
                        Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.Enabled = true;
                success = false;
            }

            // Runs after success and after failure so the buttons reflect the state after
            // publishing.
            SetButtonsForProject();

            return success;
        }

        /// <summary>
        /// Copies the control's position, size and issue column widths into Globals fields; it does
        /// not save them itself.
        /// </summary>
        private void UpdateSettings()
        {
            Globals.iMainScreenPosX = this.Location.X;
            Globals.iMainScreenPosY = this.Location.Y;

            Globals.iMainWindowWidth = this.Width;
            Globals.iMainWindowHeight = this.Height;

            Globals.iDgvIssues_HeaderWidth_IssueIndex = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_NR].Width;
            Globals.iDgvIssues_HeaderWidth_Date = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_MODIFIEDON].Width;
            Globals.iDgvIssues_HeaderWidth_Title = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TITLE].Width;
            Globals.iDgvIssues_HeaderWidth_Status = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_STATUS].Width;
            Globals.iDgvIssues_HeaderWidth_Assigned = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_ASSIGNEDTO].Width;
            Globals.iDgvIssues_HeaderWidth_Author = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_AUTHOR].Width;
            Globals.iDgvIssues_HeaderWidth_Favorites = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_FAVORITES].Width;
            Globals.iDgvIssues_HeaderWidth_ToPublish = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].Width;
        }

        /// <summary>
        /// Cancels the close when SaveOnExit returns false. Analytics teardown runs before that
        /// check, so it happens even when the close is cancelled; state is saved and the data model
        /// discarded only when the close goes ahead.
        /// </summary>
        private void DlgMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !SaveOnExit(true);
            SharedAnalytics.TeardownAnalytics();
            if (!e.Cancel)
            {
                DlgMain_FormClosingSaveState(sender, e);
                // _isClosing is set before the data model is discarded.
                _isClosing = true;
                Globals.mDataModel.Discard();
            }
        }

        private void tsButtonSmall_Click(object sender, EventArgs e)
        {
        }

        private void tsButtonLarge_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows one of the two size buttons, and only when the host offers minimize and maximize:
        /// the large button when Globals.sMinimizedState equals "2", the small button otherwise.
        /// </summary>
        private void SetDialogSizeButtons()
        {
            if (App_Interface.hasButtonMinMax)
            {
                if (Globals.sMinimizedState == "2")
                {
                    this.tsButton_Small.Visible = false;
                    this.tsButton_Large.Visible = true;
                }
                else
                {
                    this.tsButton_Small.Visible = true;
                    this.tsButton_Large.Visible = false;
                }
            }
        }

        #region tsButton_VPLargeView

        /// <summary>
        /// Shows the snapshot of the selected comment's viewpoint enlarged, or the issue's default
        /// viewpoint when no comment is selected or the comment has no viewpoint. Nothing happens
        /// for issueIndex uint.MaxValue or when no snapshot image can be read.
        /// </summary>
        private void ShowSelectedIssueSnapshotLarge(uint issueIndex, uint commentIndex)
        {
            try
            {
                if (issueIndex != uint.MaxValue)
                {
                    /*
                     * Get viewpoint of comment if one is selected (!= uint.MaxValue), otherwise get the default viewpoint
                     * to show the viewpoint image corresponding to the data shown (i.e. which is changed when another comment
                     * is selected)
                     */
                    BC_ViewPoint vp = null;
                    if (commentIndex != uint.MaxValue)
                    {
                        vp = GetViewPoint(issueIndex, commentIndex);
                    }

                    // vp == null if there was no comment selected or the selected comment has no viewpoint
                    if (vp == null)
                    {
                        vp = GetDefaultViewPoint(issueIndex);
                    }

                    Image img = null;
                    bool bOk = false;
                    if (vp != null)
                    {
                        BC_SnapShot ss = null;
                        ss = vp.GetSnapShot();
                        if (ss != null)
                        {
                            try
                            {
                                // The buffer is sized from GetImageSize and filled by GetImage;
                                // any exception while reading or converting leaves bOk false, so
                                // no dialog opens rather than an error being shown.
                                uint siz = ss.GetImageSize();
                                byte[] image = new byte[(int)siz];
                                ss.GetImage(image, siz);
                                img = Globals.ByteArrayToImage(image);
                                bOk = true;
                            }
                            catch (Exception)
                            {
                                bOk = false;
                            }
                        }
                    }

                    if (bOk)
                    {
                        SharedAnalytics.TrackEvent("Issue details", "Show zoom snapshot dialog");
                        DlgZoom dlgZoom = new DlgZoom();
                        dlgZoom.ShowForm(img);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens the enlarged snapshot for the issue shown in the details panel and its selected
        /// comment.
        /// </summary>
        private void tsButton_VPLargeView_Click(object sender, EventArgs e)
        {
            ShowSelectedIssueSnapshotLarge(DlgMain._issueDataIssueIndex, this.ucIssueDetails.CommentsSelectedCommentIndex);
        }
        #endregion

        #region MRUs

        /// <summary>
        /// Rebuilds the Open drop-down from Globals.MRUs. Empty entries are skipped and tags count
        /// only added items, so MRUs "x", "", "y" give tags 0 and 1 and the clear item gets tag 2.
        /// </summary>
        private void Load_MRUs()
        {
            tsSplitButton_Open.DropDownItems.Clear();
            int index = 0;
            for (int i = 0; i < Globals.MRUs.Count; i++)
            {
                if (!string.IsNullOrEmpty(Globals.MRUs[i]))
                {
                    ToolStripItem item = new ToolStripMenuItem();
                    item.Text = string.Empty + Globals.MRUs[i];
                    item.Tag = index;
                    tsSplitButton_Open.DropDownItems.Add(item);
                    index++;
                }
            }

            // The separator and clear item are added whenever the list has any entry, even if
            // every entry is empty.
            if (Globals.MRUs.Count > 0)
            {
                tsSplitButton_Open.DropDownItems.Add(new ToolStripSeparator());
                ToolStripItem item = new ToolStripMenuItem();

                item.Text = Localization.GetText(Globals.GUI_CLEAR_MENU);
                item.Tag = index;
                item.Image = IconHelper.GetIconWithSuffix("Icon_Delete");
                tsSplitButton_Open.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Moves the given file to the top of the recent-files list, saves settings and rebuilds
        /// the menu; an empty or null name changes nothing.
        /// </summary>
        private void UpdateMRUs(string sCurrentFileNameFull)
        {
            if (!string.IsNullOrEmpty(sCurrentFileNameFull))
            {
                if (Globals.MRUs.Count == 0)
                {
                    Globals.MRUs.Add(sCurrentFileNameFull);
                }
                else
                {
                    // The name is inserted first and the first later match is removed, compared
                    // upper-cased; for example B, A with a opened becomes a, B, A and then a, B.
                    // Only one duplicate is removed per call.
                    Globals.MRUs.Insert(0, sCurrentFileNameFull);

                    for (int i = 1; i < Globals.MRUs.Count; i++)
                    {
                        if (Globals.MRUs[i].ToUpper() == sCurrentFileNameFull.ToUpper())
                        {
                            Globals.MRUs.RemoveAt(i);
                            break;
                        }
                    }

                    // Trims from the end until at most Globals.MAX_MRU entries remain.
                    while (Globals.MRUs.Count > Globals.MAX_MRU)
                    {
                        Globals.MRUs.RemoveAt(Globals.MRUs.Count - 1);
                    }
                }

                Globals.SaveSettings();
                Load_MRUs();
            }
        }
        #endregion

        #region Offline and Online


        /// <summary>
        /// Prepares login data for a project referenced by a BCP file and selects it. Without
        /// usable MRU login data on the first part the connect dialog is shown, and the resulting
        /// connection values are written into projectInfo.
        /// </summary>
        public bool SelectProjectByBCPFileData(Globals.ProjectInfo projectInfo, bool async, bool secondPart = false)
        {
            bool bRes = false;
            if (!CheckLoginDataFromMRU(ref projectInfo) && !secondPart)
            {
                // The assignment inside the condition keeps the dialog result as the return value;
                // when the dialog is cancelled bRes stays false.
                if (bRes = ShowConnectDialog(Globals.ConnectingType.Bcp, true, projectInfo))
                {
                    projectInfo.sUsername = Globals.mWS_Params.User_email;
                    projectInfo.sRefreshToken = Globals.mWS_Params.RefreshToken;
                    projectInfo.sService = Globals.mWS_Params.WS_URL;
                    projectInfo.sProjectGuid = piConnectedProjectInBCPFile.sProjectGuid;
                    if (async && !secondPart)
                    {
                        // The project info is manual entered by bcp project data
                        piManualEntered = projectInfo;
                    }
                }
            }
            else
            {
                bRes = true;
            }

            if (async)
            {
                // A missing refresh token means this call did not obtain login data itself, so the
                // data stored in piManualEntered by an earlier first part is used.
                if (string.IsNullOrEmpty(projectInfo.sRefreshToken))
                {
                    projectInfo = piManualEntered;
                }
                // In robot mode we will have a active BC_Globals, with this connection. But for non robot this is false, we need to do an async refresh.
                bRes = SelectProjectAsync(projectInfo, secondPart);
            }
            else
            {
                SelectProject(projectInfo, false);
            }

            // The wait cursor is reset only at the end of the second part.
            if (secondPart)
            {
                this.Cursor = Cursors.Default;
            }

            return bRes;
        }


        /// <summary>
        /// Uses other username if bcp username not available in the mru.
        /// </summary>
        /// <param name="projectInfo"></param>
        private bool CheckLoginDataFromMRU(ref Globals.ProjectInfo projectInfo)
        {
            // First looks for an MRU entry with the same service and project GUID whose username
            // matches; an empty username is matched against the offline user email. A matching
            // entry is copied into projectInfo even without a refresh token, but only an entry
            // with a token counts as success.
            bool bSuccess = false;
            foreach (Globals.ProjectInfo mruPI in Globals.MRUs_Project)
            {
                if (mruPI.sService == projectInfo.sService && mruPI.sProjectGuid == projectInfo.sProjectGuid)
                {
                    if (mruPI.sUsername == (projectInfo.sUsername == string.Empty ? Globals.mWS_Params.User_email_OFFLINE : projectInfo.sUsername))
                    {
                        projectInfo = mruPI;
                        if (!string.IsNullOrEmpty(mruPI.sRefreshToken))
                        {
                            bSuccess = true;
                            break;
                        }
                    }
                }
            }
            // Without a token-bearing match, the offline user is used, all filters are reset to
            // their defaults (all statuses shown, indices -1, deadline 0) and the first MRU entry
            // on the same service for the offline user with a refresh token supplies the token.
            if (!bSuccess)
            {
                projectInfo.sUsername = Globals.mWS_Params.User_email_OFFLINE;

                projectInfo.bHideInvisibleForAll = true;
                projectInfo.bShowActive = true;
                projectInfo.bShowResolved = true;
                projectInfo.bShowClosed = true;

                projectInfo.iAreaFilterIndex = -1;
                projectInfo.iMilestoneFilterIndex = -1; projectInfo.iLabelFilterIndex = -1;
                projectInfo.iTypeFilterIndex = -1; projectInfo.iCustom1FilterIndex = -1;
                projectInfo.iCustom2FilterIndex = -1; projectInfo.iPriorityFilterIdx = -1;
                projectInfo.priorityFilterOperator = OperatorType.Equals;
                projectInfo.iDeadlineFilter = 0;
                projectInfo.deadlineFilterOperator = OperatorType.LessThanOrEquals;
                projectInfo.sAssignedToFilterEmail = string.Empty; projectInfo.sCreatedByFilterEmail = string.Empty; projectInfo.sApprovalFilterEmail = string.Empty;

                foreach (Globals.ProjectInfo mruPI in Globals.MRUs_Project)
                {
                    if (mruPI.sService == projectInfo.sService && mruPI.sUsername == Globals.mWS_Params.User_email_OFFLINE && !string.IsNullOrEmpty(mruPI.sRefreshToken))
                    {
                        projectInfo.sRefreshToken = mruPI.sRefreshToken;
                        bSuccess = true;
                        break;
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Resets all stored connection parameters
        /// </summary>
        private void ResetBCPConnectionParameters()
        {
            bSaveConnectionToProjectFile = true;
            piConnectedProjectInBCPFile.sService = string.Empty;
            piConnectedProjectInBCPFile.sProjectGuid = string.Empty;
        }

        /// <summary>
        /// Selects a project from the recent-projects list. An index of -1 means no choice and
        /// returns at once; other values are clamped to the list, so with 3 entries 5 becomes 2 and
        /// -4 becomes 0. Connection saving to the project file is turned off for this selection.
        /// </summary>
        public void SelectProjectMRU(int mruIndex)
        {
            this.Cursor = Cursors.WaitCursor;
            int i = mruIndex;

            if (i == -1)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            i = i < 0 ? 0 : (i >= Globals.MRUs_Project.Count) ? Globals.MRUs_Project.Count - 1 : i;

            Globals.ProjectInfo pi = Globals.MRUs_Project[i];

            bSaveConnectionToProjectFile = false;
            this.SelectProject(pi);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Finds the first recent project whose service and project name both match exactly and
        /// selects it; returns false and only resets the cursor when none matches.
        /// </summary>
        public bool SelectProjectMRUbyName(string spaceName, string projectName)
        {
            bool success = false;
            this.Cursor = Cursors.WaitCursor;
            int i = -1;

            for (int index = 0; index < Globals.MRUs_Project.Count; index++)
            {
                if (Globals.MRUs_Project[index].sService == spaceName &&
                    Globals.MRUs_Project[index].sProjectName == projectName)
                {
                    i = index;
                    success = true;
                    break;
                }
            }

            if (i > -1)
            {
                SelectProjectMRU(i);
            }
            else
            {
                this.Cursor = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// Connects to a project and applies its stored login data and filters to Globals.
        /// Auto-pull is suspended for the whole call and resumed at the end on every path. Nothing
        /// happens unless service, project name and GUID are all set and SaveOnExit allows leaving
        /// the current data.
        /// </summary>
        private void SelectProject(Globals.ProjectInfo projectInfo, bool useMRU = true)
        {
            SuspendAutoPull();
            if (!string.IsNullOrEmpty(projectInfo.sService) && !string.IsNullOrEmpty(projectInfo.sProjectName) && !string.IsNullOrEmpty(projectInfo.sProjectGuid))
            {
                if (SaveOnExit(true))
                {
                    ClearAll(false, true);
                    Globals.ResetFilters(true);

                    // The token is kept before connecting so a token changed by TryToConnectToMRU
                    // can be detected and written back to the MRU entry.
                    string initialRefreshToken = projectInfo.sRefreshToken ?? string.Empty;

                    // A non-negative result is the index of the connected project in the data
                    // model; a negative one means the connection failed.
                    int iIndex = TryToConnectToMRU(ref projectInfo);
                    if (iIndex > -1)
                    {
                        int j = -1;
                        // j is the first MRU entry with the same project GUID; it is only searched
                        // when useMRU is true and is used below to store changes back into that
                        // entry.
                        if (useMRU)
                        {
                            for (int index = 0; index < Globals.MRUs_Project.Count; index++)
                            {
                                if (Globals.MRUs_Project[index].sProjectGuid == projectInfo.sProjectGuid)
                                {
                                    j = index;
                                    break;
                                }
                            }
                        }

                        Globals.mWS_Params.User_email = projectInfo.sUsername;
                        Globals.mWS_Params.RefreshToken = projectInfo.sRefreshToken;
                        Globals.mWS_Params.WS_URL = projectInfo.sService;

                        Globals.bHideInvisibleForAll = projectInfo.bHideInvisibleForAll;

                        Globals.bShowActive = projectInfo.bShowActive;
                        Globals.bShowResolved = projectInfo.bShowResolved;
                        Globals.bShowClosed = projectInfo.bShowClosed;
                        Globals.bShowToApprove = projectInfo.bShowToApprove;

                        Globals.iFilterMilestoneIndex = projectInfo.iMilestoneFilterIndex;
                        Globals.iFilterLabelIndex = projectInfo.iLabelFilterIndex;
                        Globals.iFilterAreaIndex = projectInfo.iAreaFilterIndex;
                        Globals.iFilterTypeIndex = projectInfo.iTypeFilterIndex;
                        Globals.iFilterCustom1Index = projectInfo.iCustom1FilterIndex;
                        Globals.iFilterCustom2Index = projectInfo.iCustom2FilterIndex;
                        Globals.sFilterAssignedToEmail = projectInfo.sAssignedToFilterEmail;
                        Globals.sFilterCreatedByEmail = projectInfo.sCreatedByFilterEmail;
                        Globals.sFilterApprovalEmail = projectInfo.sApprovalFilterEmail;
                        Globals.iFilterPriorityIdx = projectInfo.iPriorityFilterIdx;
                        Globals.filterPriorityOperator = projectInfo.priorityFilterOperator;
                        Globals.iFilterFavoriteIdx = projectInfo.iFilterFavoriteIdx;
                        Globals.iFilterDeadline = projectInfo.iDeadlineFilter;
                        Globals.filterDeadlineOperator = projectInfo.deadlineFilterOperator;

                        // When the stored filters do not fit the project, the current global
                        // filter values are copied back into projectInfo so the MRU entry keeps
                        // the filters actually applied.
                        if (!FiltersValid(iIndex))
                        {
                            projectInfo.iMilestoneFilterIndex = Globals.iFilterMilestoneIndex;
                            projectInfo.iLabelFilterIndex = Globals.iFilterLabelIndex;
                            projectInfo.iAreaFilterIndex = Globals.iFilterAreaIndex;
                            projectInfo.iTypeFilterIndex = Globals.iFilterTypeIndex;
                            projectInfo.iCustom1FilterIndex = Globals.iFilterCustom1Index;
                            projectInfo.iCustom2FilterIndex = Globals.iFilterCustom2Index;
                            projectInfo.sAssignedToFilterEmail = Globals.sFilterAssignedToEmail;
                            projectInfo.sCreatedByFilterEmail = Globals.sFilterCreatedByEmail;
                            projectInfo.sApprovalFilterEmail = Globals.sFilterApprovalEmail;
                            projectInfo.iPriorityFilterIdx = Globals.iFilterPriorityIdx;
                            projectInfo.priorityFilterOperator = Globals.filterPriorityOperator;
                            projectInfo.iDeadlineFilter = Globals.iFilterDeadline;
                            projectInfo.deadlineFilterOperator = Globals.filterDeadlineOperator;

                            if (useMRU)
                            {
                                Globals.MRUs_Project[j] = projectInfo;
                            }
                        }
                        if (useMRU && initialRefreshToken != projectInfo.sRefreshToken)
                        {
                            Globals.MRUs_Project[j] = projectInfo;
                        }
                        Globals.mWS_Params.IsEnabled = true;
                        // The first flag is true when the user GUID of the signed-in email in the
                        // connected project equals the assigned-to filter value.
                        Globals.SetIssueSelectionFilter(Globals.GetMyUserGuid(Globals.mDataModel.GetProjectByIndex((uint)iIndex), Globals.mWS_Params.User_email) == Globals.sFilterAssignedToEmail,
                            Globals.bShowActive, Globals.bShowResolved, Globals.bShowClosed, Globals.bShowToApprove);
                        Globals.SaveSettings();

                        SetListColumnHeaders(true);

                        Globals.sCurrentProjectGuid = projectInfo.sProjectGuid;
                        Globals.sCurrentSpace = projectInfo.sService;

                        if (useMRU)
                        {
                            UpdateMRUsProject(j);
                        }
                        Load_MRUsProject();

                        // Keeps the connected project info for saving to a BCP file before the
                        // project change is announced and the connect command runs.
                        piConnectedProjectInBCPFile = projectInfo;
                        iSelectedProjectIndex = iIndex;
                        ProjectSelectionChange(iIndex);
                        SetFavoritesVisibility(true);
                        commandFactory.GetConnectToProjectCommand(this).Execute();
                    }
                    else
                    {
                        // A result of -2 suppresses the error message; any other failure shows it
                        // outside robot mode with the cursor temporarily reset to the default.
                        if (iIndex != -2)
                        {
                            var currentCursor = this.Cursor;
                            this.Cursor = Cursors.Default;
                            if (!_robotModeActive)
                            {
                                MessageBox.Show(Localization.GetText(Globals.ERROR_TEXT_COULD_NOT_OPEN_PROJECT, projectInfo.sProjectName, projectInfo.sService),
                                    Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            this.Cursor = currentCursor;
                        }
                        // A failed connection falls back to an offline project and resets the
                        // issue view, its buttons and column customization.
                        CreateOfflineProject(); // Fail works as cancel, so just open the local data
                        RegenerateIssueDataTable();
                        RefreshIssueView();
                        DisableButtonsForIssueData();
                        InitializeIssueColumnCustomization(GetActiveProject());
                    }
                }
            }
            ResumeAutoPull();
        }
        #endregion
    }
}
