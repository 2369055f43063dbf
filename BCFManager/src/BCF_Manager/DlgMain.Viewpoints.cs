/*
 * Keeps the issue manager's toolbar, detail panels and 3D/2D view in step with the selected
 * issues, opens BCF files into an offline project, and creates new issues from a model snapshot.
 * Most methods read the active project from Globals.mDataModel and branch on
 * Globals.mWS_Params.IsEnabled, which separates web-service mode from offline file mode.
 * uint.MaxValue serves throughout as "no issue" or "no comment", and a comment index of
 * uint.MaxValue sends ZoomTo down the issue's default viewpoint. Selection changes flow from
 * IssueSelectionChangedInListView into the detail controls, the snapshot picture and the button
 * state, and ZoomTo and SetView hand viewpoints to App_Interface. Open_File switches web-service
 * mode off before loading, so GetActiveProject then creates a local project when none exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using PRIVIVEX;
using Zoom;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Screenshot;

namespace BCF_Manager
{
	public partial class DlgMain : UserControl
	{
        /// <summary>
        /// Sets the issue toolbar buttons for the current selection: Add and Import follow the
        /// project's create-issue permission, Edit needs at least one selected issue, and Delete
        /// needs every selected issue to be removable. Any selected issue that AnyIssueDeleted
        /// reports as deleted disables both Edit and Delete. If anything throws,
        /// DisableButtonsForItemSelection turns the buttons off.
        /// </summary>
        private void SetButtonsForItemSelection(BC_Project project, List<uint> selectedIssueIndexes)
        {
            try
            {
                // Import shares Add's permission, so both change together.
                tsButton_AddIssue.Enabled  = project.IsOperationAllowed(BC_Operation.operationProjectCreateIssue);
                tsButton_ImportIssues.Enabled = tsButton_AddIssue.Enabled;

                bool bEnableEditIssue   = false;
                bool bEnableDeleteIssue = false;

                // Issue is selected
                if (selectedIssueIndexes.Count > 0)
                {
                    bEnableEditIssue   = true;
                    bEnableDeleteIssue = true;

                    // One issue the project refuses to remove is enough to disable Delete for the
                    // whole selection, so the loop stops at the first refusal.
                    foreach (uint selectedIssueIndex in selectedIssueIndexes)
                    {
                        if (!project.CanRemoveIssueByIndex(selectedIssueIndex))
                        {
                            bEnableDeleteIssue = false;
                            break;
                        }
                    }

                    if (AnyIssueDeleted(selectedIssueIndexes))
                    {
                        // Can not edit or delete an issue that is removed from the project
                        bEnableEditIssue   = false;
                        bEnableDeleteIssue = false;
                    }

                    tsButton_EditIssue.Enabled = bEnableEditIssue;
                }
                else
                {
                    // No issue is selected
                    tsButton_EditIssue.Enabled = bEnableEditIssue;
                }

                // Delete stays false on an empty selection because bEnableDeleteIssue only becomes
                // true inside the branch above.
                tsButton_DeleteIssue.Enabled = bEnableDeleteIssue;
            }
            catch (Exception)
            {
                DisableButtonsForItemSelection();
            }
        }

        /// <summary>
        /// Sets the project-level toolbar buttons: Filter and Publish are usable only in
        /// web-service mode, and Save needs at least one issue plus the save permission. The inner
        /// catch disables all three when the active project can't be read; the outer catch reports
        /// anything that fails while doing that.
        /// </summary>
        private void SetButtonsForProject()
        {
            try
            {
                try
                {                  
                    BC_Project project = Globals.mDataModel.GetActiveProject();
                    bool bHasIssues = project.GetNumberOfIssues() != 0;

                    tsDropDownButton_Filter.Enabled = Globals.mWS_Params.IsEnabled;
                    tsSplitButton_Publish.Enabled = Globals.mWS_Params.IsEnabled;
                    // The Publish icon shows whether there is something to send: Icon_Refresh3
                    // when the project has unsaved changes, otherwise Icon_Refresh2, which is also
                    // used while Publish is disabled.
                    if (tsSplitButton_Publish.Enabled)
                    {
                        tsSplitButton_Publish.Image = project.HasChanges() ? IconHelper.GetIconWithSuffix(@"Icon_Refresh3") : IconHelper.GetIconWithSuffix(@"Icon_Refresh2");
                    }
                    else
                    {
                        tsSplitButton_Publish.Image = IconHelper.GetIconWithSuffix(@"Icon_Refresh2");
                    }                   
                    tsButton_Save.Enabled = bHasIssues && project.IsOperationAllowed(BC_Operation.operationProjectActionSave);
                }
                catch (Exception)
                {
                    tsDropDownButton_Filter.Enabled = false;
                    tsSplitButton_Publish.Enabled = false;
                    tsButton_Save.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the issue's default viewpoint, or null when the issue is null, reports no
        /// default snapshot, or throws while reading the viewpoint.
        /// </summary>
        private BC_ViewPoint GetDefaultViewPoint(BC_Issue issue)
        {
            BC_ViewPoint viewpoint = null;

            if (issue != null && issue.HasDefaultSnapShot())
            {
                try
                {
                    viewpoint = issue.GetDefaultViewPoint();
                }
                catch (Exception)
                {
                    // No viewpoint for this issue
                }
            }

            return viewpoint;
        }

        /// <summary>
        /// Index-based variant: the index is checked against the active project's issue count
        /// before lookup, so an out-of-range index or an empty project gives null. Any exception,
        /// including a missing active project, also gives null.
        /// </summary>
        private BC_ViewPoint GetDefaultViewPoint(uint issueIndex)
        {
            BC_ViewPoint viewpoint = null;

            try
            {
                BC_Project project = Globals.mDataModel.GetActiveProject();
                BC_Issue issue = null;
                uint uiCountIssues = project.GetNumberOfIssues();

                if (uiCountIssues > 0 && issueIndex < uiCountIssues)
                {
                    issue = project.GetIssueByIndex(issueIndex);
                }

                if (issue != null)
                {
                    viewpoint = issue.GetDefaultViewPoint();
                }
            }
            catch (Exception)
            {
                // No viewpoint for this issue
            }

            return viewpoint;
        }

        /// <summary>
        /// Zooms to the issue at issueIndex; uint.MaxValue means no issue and does nothing, and
        /// nothing happens once the control is closing.
        /// </summary>
        private void ZoomTo(uint issueIndex, uint commentIndex)
        {
            if (_isClosing)
			    return;

            if (issueIndex != uint.MaxValue)
            {
                BC_Project project = Globals.mDataModel.GetActiveProject();
                BC_Issue theIssue  = GetIssueByIssueIndex(issueIndex);

                ZoomTo(theIssue, commentIndex);
            }
        }

        /// <summary>
        /// Default overload: the zoom is animated.
        /// </summary>
        private void ZoomTo(BC_Issue issue, uint commentIndex)
        {
            ZoomTo(issue, commentIndex, true);
        }

        /// <summary>
        /// Moves the host view to a viewpoint of the issue. A commentIndex of uint.MaxValue
        /// (double-click on the issue) uses the issue's default viewpoint and reloads its picture.
        /// Any other index uses that comment's viewpoint and falls back to the default one. The
        /// projection label chooses between a 2D sheet zoom and a 3D zoom. An issue that is null or
        /// has no viewpoints only produces a message. Holding Ctrl while zooming asks App_Interface
        /// to override the viewpoint's colors.
        /// </summary>
        private void ZoomTo(BC_Issue issue, uint commentIndex, bool animateZoomTo)
        {
            bool bIssueDefaultSelected = false;

            // Reset first so tsButton_VPZoomMessage at the end reflects only this zoom.
            ResetZoomMessage();

            if (commentIndex == uint.MaxValue)
            {
                // Issue was selected by double clicking
                bIssueDefaultSelected = true;
            }

            // Without a loaded model there is nothing to zoom, so no message is shown either.
            if (!App_Interface.hasModel)
                return;
            
            bool bOverrideColors = false;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                bOverrideColors = true;
            }

            Cursor.Current = Cursors.WaitCursor;

            bool bForceFullZoom = false;
            if (issue != null)
            {
                if (issue.GetNumberOfViewPoints() > 0)
                {
                    BC_ViewPoint viewpoint = null;

                    if (bIssueDefaultSelected)
                    {
                        try
                        {
                            viewpoint = GetDefaultViewPoint(issue);

                            LoadPicture(issue);
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                            // A default-viewpoint path that throws (for example in LoadPicture)
                            // ends the zoom here with an information box.
                            MessageBox.Show(Localization.GetText(Globals.TEXT_NO_DEFAULT_VIEWPOINT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    else
                    {
                        viewpoint = GetViewPoint(issue, commentIndex);

                        if (viewpoint == null)
                        {
                            viewpoint = GetDefaultViewPoint(issue);
                        }
                    }

                    if (viewpoint != null)
                    {
                        // The viewpoint stores its projection as an index, and the active project
                        // turns it into the label the switch below tests.
                        uint uiProjectionIndex = viewpoint.GetProjectionType();
                        string projType = Globals.mDataModel.GetActiveProject().GetProjectionTypeLabelByIndex(uiProjectionIndex);

                        switch (projType)
                        {
                            // Set sheet view
                            case "Drawing":
                                App_Interface.ZoomTo2D(viewpoint);
                                break;

                            // Set 3D view
                            case "Perspective":
                            case "Orthogonal":
                                {
                                    var isZoomOk = true;
                                    // Only FullZoom mode can prompt for component download.
                                    // AskComponentRetrieveQuestion may also set the retrieve count
                                    // silently when the source is small.
                                    bForceFullZoom = Globals.zoomToMode == ZoomToMode.FullZoom;
                                    if (bForceFullZoom && AskComponentRetrieveQuestion(viewpoint))
                                    {
                                        DialogResult msgAskRetrieveAllComponents = MessageBox.Show(Localization.GetText(Globals.TEXT_DOWNLOAD_ALL_COMPONENTS, viewpoint.GetNumberOfComponentsInSource()) + "\n" + Localization.GetText(Globals.TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO, Localization.GetText(Globals.GUI_NO)), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                        // Cancel skips the zoom entirely, No limits retrieval to
                                        // zero components, and Yes falls through and leaves the
                                        // retrieve count as it was.
                                        switch (msgAskRetrieveAllComponents)
                                        {
                                            case DialogResult.Cancel:
                                                isZoomOk = false;
                                                break;
                                            case DialogResult.No:
                                                try
                                                {
                                                    viewpoint.SetNumberOfComponentsToRetrieve(0);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Globals.HandleException(ex);
                                                }
                                                break;
                                        }
                                    }
                                    
                                    if (isZoomOk)
                                        App_Interface.ZoomTo3D(viewpoint, issue, bForceFullZoom, bOverrideColors, animateZoomTo);
                                }
                                break;
                            // Any projection label other than Drawing, Perspective or Orthogonal
                            // counts as unusable view data.
                            default:
                                MessageBox.Show(Localization.GetText(Globals.TEXT_WRONG_VIEW_DATA), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                        }
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetText(Globals.TEXT_NO_VIEWPOINT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(Localization.GetText(Globals.TEXT_NO_VIEWPOINT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(Localization.GetText(Globals.TEXT_NO_VIEWPOINT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            Cursor.Current = Cursors.Default;

            // Set visibility for warning message that will be shown if model is too big for zoom to feature
            tsButton_VPZoomMessage.Visible = bZoomMessageVisible;
        }

        /// <summary>
        /// Decides whether the user must be asked before all components of a viewpoint are fetched.
        /// This only applies in web-service mode, when the viewpoint holds fewer components than
        /// its source and no retrieve count has been set yet. Above
        /// Globals.uiNrComponentsToZoomToAskQuestion it returns true. At or below it, it sets the
        /// count to the full source size and returns false. For example, with a threshold of 100, a
        /// source of 250 components asks, and a source of 80 is fetched without a question.
        /// </summary>
        private bool AskComponentRetrieveQuestion(BC_ViewPoint vp)
        {
            bool askQuestion = false;
            if (Globals.mWS_Params.IsEnabled)
            {
                var numberOfComponentsInSource = vp.GetNumberOfComponentsInSource();
                if (vp.GetNumberOfComponents() < numberOfComponentsInSource && !vp.IsSetNumberOfComponentsToRetrieve())
                {
                    if (numberOfComponentsInSource > Globals.uiNrComponentsToZoomToAskQuestion)
                    {
                        askQuestion = true;
                    }
                    else
                    {
                        vp.SetNumberOfComponentsToRetrieve(numberOfComponentsInSource);
                    }
                }
            }

            return askQuestion;
        }

        /// <summary>
        /// Creates Globals.sUnzipPath. Directory.CreateDirectory does nothing if the folder already
        /// exists, and failures are passed to Globals.HandleException rather than thrown.
        /// </summary>
        private void CreateUnzipFolder()
        {
            try
            {
                DirectoryInfo di = Directory.CreateDirectory(Globals.sUnzipPath);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Applies a viewpoint to the host view; DlgIssue receives this as its SetView delegate. A
        /// null viewpoint returns false. In 3D the result is App_Interface.SetView3D's, or false if
        /// it throws, and the control is disabled while it runs. In 2D the result is always true.
        /// </summary>
        private bool SetView(bool isView3D, BC_ViewPoint viewpoint, bool bOverrideColors)
        {
            bool bRetVal = false;

            if (viewpoint == null)
            {
                return bRetVal;
            }

            if (isView3D)
            {
                // Disabling the control blocks user input until the 3D view is set. It is
                // re-enabled after the try/catch so an exception can't leave it disabled.
                Enabled = false;
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    if (App_Interface.SetView3D(viewpoint))
                    {
                        bRetVal = true;
                    }
                    else
                    {
                        bRetVal = false;
                    }
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                    bRetVal = false;
                }

                Cursor.Current = Cursors.Default;
                Enabled = true;
            }
            else
            {
                App_Interface.SetView2D(viewpoint);
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// Pushes the new issue selection into every detail panel. While issues are loading, it
        /// clears the panels and disables the issue-data buttons instead. One selected issue also
        /// loads its picture, issue data and buttons. Several selected issues switch the details
        /// panel to the summary page. The selected GUIDs are sent to IssueAPI unless the selection
        /// came from a zoom.
        /// </summary>
        private void IssueSelectionChangedInListView()
        {
            if (bIssuesLoading)
            {
                ucIssueDetails.Issues = null;
                ucIssuesTitle.Issues = null;
                ucQuickEditIssues.Issues = null;
                ucQuickIssueInfo.Issue = null;
                ucQuickComment.Enabled = false;
                ucSelectNotifiedUsers.Issues = null;
                UpdateSelectNotifiedUserState(false);
                DisableButtonsForIssueData();
                lvIssueTiles.Invalidate();
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Tile and list views keep separate selections; Globals._isTileView picks which
                // one is read.
                List<uint> issueIndices = Globals._isTileView ? GetSelectedIssueIndicesFromTileView() : GetSelectedIssueIndicesFromListView();
                ucQuickComment.Enabled = issueIndices.Count > 0;
                // Quick info shows a single issue, so it is enabled only for exactly one
                // selection, while a quick comment can go to several issues.
                ucQuickIssueInfo.Enabled = issueIndices.Count == 1;

                if (issueIndices.Count > 0)
                {
                    uint issueIndex = GetSelectedIssueIndexFromListView();

                    List<uint> selectedIssueIndices = Globals._isTileView ? GetSelectedIssueIndicesFromTileView() : GetSelectedIssueIndicesFromListView();
                    List<int> indices = Globals._isTileView ? GetSelectedItemIndicesFromTileView() : GetSelectedItemIndicesFromListView();

                    // GetSelectedIssues is called with true before ExecuteAutoPull gets the same
                    // selection, and the panels are filled with that issue list.
                    var issues = GetSelectedIssues(true);
                    ExecuteAutoPull(issues, selectedIssueIndices);

                    ucIssueDetails.Issues = issues;
                    if (issues.Count > 1)
                    {
                        ucIssueDetails.ActivePage = UcIssueDetails.DetailPage.SummaryPage;
                    }
                    ucIssuesTitle.Issues = issues;
                    ucQuickEditIssues.Issues = issues;
                    ucQuickIssueInfo.Issue = issues.Count == 1 ? issues[0] : null;
                    ucSelectNotifiedUsers.Issues = issues;

                    // issues[i] is matched to dataTable row indices[i], so this relies on
                    // GetSelectedIssues returning issues in the same order as the selected item
                    // indices.
                    if (issueIndex != uint.MaxValue)
                    {
                        for (int i = 0; i < issues.Count; i++)
                        {
                            if (issues[i].IsDeleted())
                            {
                                dataTable.Rows[indices[i]][IS_DELETED] = bool.TrueString;
                            }
                        }
                    }
                }
                else
                {
                    // With nothing selected, auto-pull is still called, with null for both
                    // arguments.
                    ExecuteAutoPull(null, null);
                    ucIssueDetails.Issues = null;
                    ucIssuesTitle.Issues = null;
                    ucQuickEditIssues.Issues = null;
                    ucQuickIssueInfo.Issue = null;
                    ucSelectNotifiedUsers.Issues = null;
                }

                UpdateSelectNotifiedUserState(issueIndices.Count > 0);

                ucQuickComment.ClearComment();

                if (issueIndices.Count == 1)
                {
                    uint issueIndex = GetSelectedIssueIndexFromListView();
                    if (issueIndex != uint.MaxValue)
                    {
                        BC_Issue issue = GetIssueByIssueIndex(issueIndex);

                        LoadPicture(issue);

                        ShowIssueData(issueIndex, true);
                        SetButtonsForIssueData(issueIndex);
                    }
                }
                else
                {
                    DisableButtonsForIssueData();
                }

                List<string> guids = new List<string>();
                foreach (uint issueIndex in issueIndices)
                {
                    BC_Issue issue = GetIssueByIssueIndex(issueIndex);
                    if (issue != null)
                    {
                        guids.Add(issue.GetGuid());
                    }
                }
                // When _issueSelectionFromZoom is set, the selection is not pushed back to
                // IssueAPI.
                if (!_issueSelectionFromZoom)
                {
                    IssueAPI.UpdateSelectionIssueList(guids);
                }

                SetButtonsForListViewItemSelection();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            Cursor.Current = Cursors.Default;
            lvIssueTiles.Invalidate();
        }

        /// <summary>
        /// Reacts to a comment being picked in the details panel. It shows the snapshot of that
        /// comment's viewpoint, loads the comment into ucEditComment when exactly one issue is
        /// shown, and refreshes the issue-data buttons. Nothing happens while issues or comments
        /// are still loading.
        /// </summary>
        private void CommentSelection_Changed()
        {
            if (bIssuesLoading || ucIssueDetails.IsCommentsLoading)
                return;

            try
            {
                BC_Comment selectedComment = null;
                uint commentIndex = ucIssueDetails.CommentsSelectedCommentIndex;

                // uint.MaxValue means no comment is selected; ucEditComment then gets null and
                // focus returns to whichever issue view is visible.
                if (commentIndex != uint.MaxValue)
                {
                    BC_ViewPoint viewpoint = null;

                    viewpoint = GetViewPoint(_issueDataIssueIndex, commentIndex);
                    if (viewpoint != null)
                    {
                        LoadPicture_Snapshot(viewpoint);
                    }

                    // With several issues in the details panel a comment index is ambiguous, so no
                    // comment is handed to the editor.
                    if (ucIssueDetails.Issues != null && ucIssueDetails.Issues.Count == 1)
                    {
                        selectedComment = ucIssueDetails.Issues[0].GetCommentByIndex(commentIndex);
                    }
                }

                ucEditComment.Comment = selectedComment;
                SetButtonsForIssueData(_issueDataIssueIndex);
                if (commentIndex == uint.MaxValue)
                {
                    if (lvIssueTiles.Visible)
                    {
                        lvIssueTiles.Focus();
                    }
                    else
                    {
                        dgvIssues.Focus();
                    }
                }
                else
                {
                    SetActiveSection(ActiveSection.CommentsSection, false);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        
        /// <summary>
        /// Opens a BCF file as an offline project, from sNewFileName or, when that is blank, from
        /// the open-file dialog. In offline mode SaveOnExit runs first and a false result stops the
        /// open. Web-service mode is switched off before loading, so GetActiveProject can create a
        /// local project. Issues that report an active error are removed after loading. In every
        /// path that gets past the dialog and the unzip folder, GetCreateOfflineProjectCommand runs
        /// last.
        /// </summary>
        private void Open_File(string sNewFileName = "", bool bMerge = false)
		{
			try
			{
                bool bCheckSaveOnExit = true;
                if (!Globals.mWS_Params.IsEnabled)
                {
                    if (!SaveOnExit(true))
                    {
                        bCheckSaveOnExit = false;
                    }
                }

                if (bCheckSaveOnExit == true)
                {
                    bool bRetVal = true;
                    string sFileName = string.Empty;

                    // A blank name shows the dialog, and cancelling returns without touching the
                    // project.
                    if (Globals.IsNullOrWhiteSpace(sNewFileName)) 
                    {
                        openFileDialog.FileName = string.Empty;
                        openFileDialog.InitialDirectory = Globals.sLastDirectoryUsed;
                        bRetVal = openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
                        if (bRetVal)
                        {
                            sFileName = openFileDialog.FileName;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Clearing the dialog's FileName here makes IsExistingFileNameAvailable
                        // false for files opened by path.
                        openFileDialog.FileName = string.Empty;
                        sFileName = sNewFileName;
                    }

                    if (bRetVal == true)
                    {
                        Globals.sLastDirectoryUsed = Path.GetDirectoryName(sFileName);
                        Globals.SaveSettings();

                        // bWasModified holds whether web-service mode was on, so OnDisconnected
                        // can be raised once the old data is cleared.
                        bool bWasModified = Globals.mWS_Params.IsEnabled;

                        // We have to switch off the auto sync mode, otherwise all issues are synced with server
                        Globals.mWS_Params.IsEnabled = false;

                        Cursor.Current = Cursors.WaitCursor;
                
                        // Try to create unzip path in case it does not exist
                        // - merge bcfzip could result in a new folder
                        if (!Directory.Exists(GetCurrentPath()))
                        {
                            try
                            {
                                Directory.CreateDirectory(GetCurrentPath());
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(Localization.GetText(Globals.TEXT_CREATE_UNZIP_FOLDER_FAILED, GetCurrentPath()), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // A file that has disappeared since it was chosen (for example from the
                        // MRU list) still ends with an empty offline project and a message.
                        if (File.Exists(sFileName))
                        {
                            BC_Project activeProject = null;
                            try
                            {
                                // The data model is discarded and the UI cleared before the load,
                                // so a failed load leaves no issues from the earlier project.
                                Globals.mDataModel.Discard();
                                ClearAll(true, false);

                                // Web-service mode is already off at this point, so the column
                                // headers are set up for offline mode.
                                SetListColumnHeaders(Globals.mWS_Params.IsEnabled);

                                activeProject = GetActiveProject();

                                if (bWasModified)
                                {
                                    OnDisconnected(EventArgs.Empty);
                                }

                                this.lastUsedValues.Reset();
                                Globals.ResetFilters(false);

                                SharedAnalytics.TrackEvent("Issue management", "Open BCF");
                                activeProject.Load(sFileName);

                                uint uiIndex = 0;
                                uint uiRemoveCount = 0;
                                // The index only advances for kept issues, because removing an
                                // issue shifts the later ones down. With issues [ok, error, ok],
                                // index 0 is kept; at index 1 the error issue is removed and the
                                // count drops to 2; the former third issue is now at index 1 and
                                // is kept; the loop ends with uiRemoveCount = 1, which picks the
                                // singular message.
                                while (uiIndex < activeProject.GetNumberOfIssues())
                                {
                                    BC_Issue issue = activeProject.GetIssueByIndex(uiIndex);
                                    if (!issue.HasActiveError())
                                    {
                                        issue.IncludeInPublish(true);
                                        uiIndex++;
                                    }
                                    else
                                    {
                                        activeProject.RemoveIssueByIndex(uiIndex);
                                        uiRemoveCount++;
                                    }
                                }
                                if (uiRemoveCount > 1)
                                {
                                    MessageBox.Show(uiRemoveCount.ToString() + " " + Localization.GetText(Globals.TEXT_OPEN_FILE_ISSUES_FAILED), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (uiRemoveCount > 0)
                                {
                                    MessageBox.Show(uiRemoveCount.ToString() + " " + Localization.GetText(Globals.TEXT_OPEN_FILE_ISSUE_FAILED), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                lblProjectTitle.Text = Localization.GetText(Globals.GUI_OFFLINE);
                                ToolTip1.SetToolTip(lblProjectTitle, sFileName);

                                uint uiProjectCount = Globals.mDataModel.GetNumberOfProjects();

                                UpdateMRUs(sFileName);
                            }
                            catch (Exception ex)
                            {
                                Globals.HandleException(ex);
                                MessageBox.Show(Localization.GetText(Globals.TEXT_OPEN_FILE_INVALID), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Clean up old data in case new project is invalid
                                ClearAll(true, true);
                                // -1 marks that no project is selected after the failed load.
                                iSelectedProjectIndex = -1;
                            }

                            // Runs after success and failure alike, so the grid always matches the
                            // data model and the first item is focused and selected.
                            RegenerateIssueDataTable();
                            SortIssues();
                            FocusOnItemByItemIndex(0);
                            SelectItemByItemIndex(0);
                            RefreshIssueView(true);
                            ShowIssueData(true);
                            InitializeIssueColumnCustomization(GetActiveProject());
                        }
                        else
                        {
                            CreateOfflineProject(false);
                            RegenerateIssueDataTable();
                            RefreshIssueView(true);
                            DisableButtonsForIssueData();
                            InitializeIssueColumnCustomization(GetActiveProject());
                            MessageBox.Show(Localization.GetText(Globals.TEXT_OPEN_FILE_MOVED_OR_DELETED), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // This is done to make sure the project is created in WebService in case this project is not present.
                        // In case it is already there for that current user, then the project will silently set as the active project.
                        commandFactory.GetCreateOfflineProjectCommand(this).Execute();
                        Cursor.Current = Cursors.Default;
                    }
                }
			}
			catch (Exception ex)
			{
                Globals.HandleException(ex);
			}
		}

        /// <summary>
        /// Replaces every character that Path.GetInvalidFileNameChars reports as invalid with an
        /// underscore in the save dialog's file name. Only the name part is changed; the directory
        /// is kept as it is. For example, "a:b?.bcfzip" becomes "a_b_.bcfzip" on Windows.
        /// </summary>
        private void CleanupInvalidChars()
        {
            string theName = Path.GetFileName(saveFileDialog.FileName);
            string path = string.Empty;

            if (!string.IsNullOrEmpty(theName))
            {
                string invalidChars = new string(Path.GetInvalidFileNameChars());
                Regex invalidRegexStr = new Regex("[" + Regex.Escape(invalidChars) + "]");
                path = Path.GetDirectoryName(saveFileDialog.FileName);
                if (!string.IsNullOrEmpty(path))
                {
                    // Path.GetDirectoryName returns the folder without a trailing separator, so
                    // one is added back before the cleaned name.
                    path = path + Path.DirectorySeparatorChar;
                }
                this.saveFileDialog.FileName = path + invalidRegexStr.Replace(theName, "_");
            }
        }

        /// <summary>
        /// True only when the last open went through the dialog, because Open_File clears the
        /// dialog's FileName before showing it and when a path is passed in directly.
        /// </summary>
        private bool IsExistingFileNameAvailable()
        {
            return openFileDialog.FileName != string.Empty;
        }

        private string GetExistingFileName()
        {
            return Path.GetFileName(openFileDialog.FileName);
        }

        /// <summary>
        /// Its signature matches the DlgIssue.CreateSnapshot delegate, so it can be passed to the
        /// issue dialog; App_Interface does the work.
        /// </summary>
        private bool CreateSnapshot(string sSnapshotPath)
        {
            return App_Interface.CreateSnapshot(sSnapshotPath);
        }

        /// <summary>
        /// Passed to DlgIssue as its OkToSetView delegate; App_Interface fills sMessage and b2D
        /// through the refs.
        /// </summary>
        private bool OkToSetView(ref string sMessage, ref bool b2D, bool bResettingView = false)
        {
            return App_Interface.OkToSetView(ref sMessage, ref b2D, bResettingView);
        }

        private void tsButton_AddIssue_Click(object sender, EventArgs e)
        {
            AddIssue();
        }

        // This function is called to get a valid project instead of the active project
        // - in the Direct Load version this project active project will exisit for sure
        // - in the Web Services model, there might be not active project
        // This function can throw an exception in mDataModel.GetActiveProject
        private BC_Project GetActiveProject()
        {
            BC_Project project = null;
            // Any exception from CheckCreateProject or the data model ends up as a null return, so
            // callers must handle null.
            try
            {
                if (!Globals.mWS_Params.IsEnabled)
                {
                    CheckCreateProject();
                }
                project = Globals.mDataModel.GetActiveProject();
            }
            catch (Exception)
            {
                project = null;
            }
            return project;

        }

        // this functions checks if the user is 'Offline' to create a new project or not.
        private void CheckCreateProject()
        {
            if (Globals.mDataModel.GetNumberOfProjects() <= 0)
            {
                // Clear issue problems registered earlier
                publishIssueProblems.Clear();

                try
                {
                    string email = Globals.mWS_Params.User_email_OFFLINE;
                    // Set the user as the active user
                    Globals.mDataModel.SetActiveUser(email, email);
                    // Create a local project
                    uint uiProjectIndex = Globals.mDataModel.CreateFileProject();
                    // Select the project as the active project for downloads
                    Globals.mDataModel.SelectProjectByIndex(uiProjectIndex);
                    // remember the chosen project for further issue creation
                    iSelectedProjectIndex = (int)uiProjectIndex;
                    // Assign the title of the project
                    lblProjectTitle.Text = Localization.GetText(Globals.GUI_OFFLINE);
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);

                    // There is no user to display. Maybe we can not talk to the server, project does not exist anymore, or something.
                    Cursor cursor = this.Cursor;
                    this.Cursor = Cursors.Default;

                    MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_CREATING_OFFLINE_PROJECT), Globals.GUI_JALTATRA_BCF_MANAGER, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    this.Cursor = cursor;
                }
            }
        }

        // This function is called from tsButton_AddIssue_Click
        public void AddIssue()
        {
            try
            {
                DlgIssue pDlg = new DlgIssue();

                Globals.ReadSettings();

                bool bIssueAdded = false;
                bool bIssueAborted = true;
                Image snapshotImage = null;
                string sSnapshotPath = GetCurrentPicturePath();
                bool bMessageIfFail = true;
                bool hasInitialSnapshot = false;

                // If the snapshot fails, the user chooses: Yes continues without an image and
                // tells the dialog not to report snapshot failures again, and No or closing the
                // box abandons the new issue.
                if (CreateSnapshot(sSnapshotPath))
                {
                    // The image is copied from a stream that is closed at once; the snapshot file is
                    // deleted at the end of this method.
                    using (FileStream fs = new FileStream(sSnapshotPath + Globals.FILE_SNAPSHOT, FileMode.Open, FileAccess.Read))
                    using (Image streamImage = Image.FromStream(fs))
                    {
                        snapshotImage = new Bitmap(streamImage);
                        hasInitialSnapshot = true;
                    }
                }
                else
                {
                    // Creating the snapshot has failed. Ask user to continue or abort.
                    
                    DialogResult dlrMessageBox = MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_CREATING_SNAPSHOT2, Localization.GetText(Globals.GUI_YES), Localization.GetText(Globals.GUI_NO)), sMessageBoxCaption,
                                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    switch (dlrMessageBox)
                    {
                        case DialogResult.No:
                            return;
                        case DialogResult.Yes:
                            bMessageIfFail = false;
                            break;
                        default:
                            return;
                    }
                }

                BC_Project activeProject = null;
                try
                {
                    activeProject = GetActiveProject();
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                    MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNGAP)"), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // In web-service mode an issue can't be created for a project with no assignable
                // users.
                if (Globals.mWS_Params.IsEnabled && !Globals.HasAssignableUsers(activeProject))
                {
                    MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_NO_ASSIGNABLE_USERS), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The list starts with one null slot that DlgIssue fills with the created issue
                // through the ref argument.
                List<BC_Issue> issues = new List<BC_Issue> { null };
                bool bUserInteraction = false;

                if (pDlg.ShowForm(ref issues, uint.MaxValue, ref bUserInteraction,
                                  Globals.IssueCreationStatus.AddIssue, sSnapshotPath,
                                  snapshotImage,
                                  new DlgIssue.CreateSnapshot(CreateSnapshot),
                                  new DlgIssue.OkToSetView(OkToSetView),
                                  new DlgIssue.SetView(SetView), hasInitialSnapshot, bMessageIfFail, lastUsedValues) == DialogResult.OK)
                {
                    bIssueAborted = false;
                    bIssueAdded = true;
                    // The project is taken from the created issue, and the new issue is then
                    // selected in that project.
                    activeProject = issues[0].GetProject();
                    AddCreatedIssue(issues[0]);

                    if (IsAutoSyncActive())
                    {
                        // AddCreatedIssue has just appended the issue as the last data-table row,
                        // so Rows.Count - 1 is its index.
                        IList<uint> selectedIssueIndex = new List<uint> { (uint)(dataTable.Rows.Count - 1) };
                        ExecuteAutoPush(issues, selectedIssueIndex, true);
                    }

                    SelectAddedIssue(activeProject);
                }

                // Deletion is best-effort: a snapshot file that can't be removed is reported and
                // the method goes on.
                try
                {
                    if (File.Exists(sSnapshotPath + Globals.FILE_SNAPSHOT))
                    {
                        try
                        {
                            File.Delete(sSnapshotPath + Globals.FILE_SNAPSHOT);
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }

                if (bIssueAdded == false && bIssueAborted == false)
                {
                    MessageBox.Show(Localization.GetText(Globals.TEXT_NEW_ISSUE_ERROR), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                dgvIssues.Focus();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds a newly created issue to the grid and tile view. The issue is assumed to be the
        /// last in the active project, so its project index is GetNumberOfIssues() - 1. Both views
        /// are virtual, so their row count and VirtualListSize are reset from the data table. The
        /// selection is cleared so SelectAddedIssue can select the new row alone.
        /// </summary>
        private void AddCreatedIssue(BC_Issue issue)
        {
            try
            {
                BC_Project activeProject = Globals.mDataModel.GetActiveProject();

                MarkIssueChanged(issue);
                AddIssueToDataTable(issue, activeProject.GetNumberOfIssues() - 1);
                dgvIssues.RowCount = dataTable.Rows.Count;
                dgvIssues.ClearSelection();
                lvIssueTiles.VirtualListSize = dataTable.Rows.Count;
                RefreshIssueDataForIssuePins(issue);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Selects the project's last issue. Sorting can move its row, so focus and selection go by
        /// issue index rather than row position, and they happen after the sort. An empty project
        /// is left alone.
        /// </summary>
        private void SelectAddedIssue(BC_Project project)
        {
            if (project.GetNumberOfIssues() > 0)
            {
                uint iIssueIndex = project.GetNumberOfIssues() - 1;
                SortIssues();
                FocusOnItemByIssueIndex(iIssueIndex, true);
                SelectItemByIssueIndex(iIssueIndex);
                RefreshIssueView(true);
                ShowIssueData(true);
            }
        }

        /// <summary>
        /// Opens the IFC info dialog for the viewpoint of one of the issue's comments. When the
        /// comment lookup throws or yields no viewpoint, the issue's default viewpoint is used. In
        /// web-service mode with a large component source the user is asked first: Yes fetches
        /// every source component, and No skips the dialog.
        /// </summary>
        private void ShowViewpointInfo(uint issueIndex, uint commentIndex)
        {
            BC_ViewPoint viewpoint = null;

            try
            {
                BC_Issue issue = GetIssueByIssueIndex(issueIndex);

                BC_Comment selectedComment = null;
                try
                {
                    selectedComment = issue.GetCommentByIndex(commentIndex);
                    viewpoint = selectedComment.GetViewPoint();
                }
                catch (Exception)
                {
                }
                if (viewpoint == null)
                {
                    viewpoint = issue.GetDefaultViewPoint();
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            try
            {
                var retrieveAllComponents = true;
                if (viewpoint != null && AskComponentRetrieveQuestion(viewpoint))
                {
                    DialogResult msgAskRetrieveAllComponents = MessageBox.Show(Localization.GetText(Globals.TEXT_DOWNLOAD_ALL_COMPONENTS, viewpoint.GetNumberOfComponentsInSource()), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    switch (msgAskRetrieveAllComponents)
                    {
                        case DialogResult.Yes:
                            viewpoint.SetNumberOfComponentsToRetrieve(viewpoint.GetNumberOfComponentsInSource());
                            break;
                        case DialogResult.No:
                            retrieveAllComponents = false;
                            break;
                    }
                }

                if (retrieveAllComponents)
                {
                    SharedAnalytics.TrackEvent("Issue details", "Show viewpoint info dialog");
                    DlgIFCinfo pDlgIFCinfo = new DlgIFCinfo();
                    pDlgIFCinfo.ShowForm(ref viewpoint);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Counts the components of a viewpoint for the info dialog and returns the counts through
        /// the refs. Components are counted only when the source count is above zero. The loop body
        /// classifies pComp, and the do-while advances the viewpoint's component iterator until
        /// MoveComponentIteratorToNext returns false. The result is false if classifying a
        /// component threw; an exception outside that inner block is only reported and leaves the
        /// result true.
        /// </summary>
        internal static bool GetViewpointNumbers(ref BC_ViewPoint viewpoint, ref uint visible, ref uint hidden, ref uint colored, ref uint selected)
        {
            bool bRetVal = true;
            uint numberOfComps = viewpoint.GetNumberOfComponentsInSource();

            // visible, hidden and selected are reset here, and colored is only incremented below,
            // so it adds to the value the caller passed in.
            visible = hidden = selected = 0;

            if (numberOfComps > 0)
            {
                try
                {
                    viewpoint.MoveComponentIteratorToFirst();
                    BC_Component pComp = viewpoint.GetComponent();
                    do
                    {
                        try
                        {
                            if (pComp != null)
                            {
                                bool isSelected = pComp.IsSelected();
                                bool isVisible = pComp.IsVisible();
                                bool isColored = !string.IsNullOrEmpty(pComp.GetColor());

                                // A component counts as hidden only if it is neither visible,
                                // selected nor colored. For example, an invisible, selected,
                                // colored component adds 1 to selected and nothing to visible,
                                // hidden or colored.
                                if (isVisible)
                                {
                                    visible++;
                                }
                                else if (!isSelected && !isColored) // dit was niet in de oude VC-code opgenomen, maar is natuurlijk wel correct ...
                                {
                                    hidden++;
                                }

                                if (isSelected)
                                {
                                    selected++;
                                }

                                // Highlighting at runtime.
                                if (!isSelected && isColored)
                                {
                                    colored++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                            bRetVal = false;
                        }
                    }
                    while (viewpoint.MoveComponentIteratorToNext());
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Raises SelectionFromIssueChanged, then zooms to the shown issue only when exactly one
        /// issue is selected. The selected comment's index is passed on, and uint.MaxValue leads
        /// ZoomTo to the default viewpoint.
        /// </summary>
        private void pictPreview_DoubleClick(object sender, EventArgs e)
        {
            if (SelectionFromIssueChanged != null)
            {
                SelectionFromIssueChanged(sender, e);
            }

            if (IsSingleIssueSelected())
            {
                uint commentIndex = ucIssueDetails.CommentsSelectedCommentIndex;
                ZoomTo(_issueDataIssueIndex, commentIndex);
            }
        }

        private void ucQuickIssueInfo_ShowLargeSnapshot(object sender, EventArgs e)
        {
            // uint.MaxValue is passed as the comment index, the same value this file uses for "no
            // comment".
            ShowSelectedIssueSnapshotLarge(_issueDataIssueIndex, uint.MaxValue);
        }

        private void ucQuickIssueInfo_ShowViewpointInfo(object sender, EventArgs e)
        {
            // uint.MaxValue as the comment index means the lookup in ShowViewpointInfo falls back
            // to the issue's default viewpoint unless the comment lookup yields a viewpoint.
            ShowViewpointInfo(_issueDataIssueIndex, uint.MaxValue);
        }

        private void ucEditComment_ShowLargeSnapshot(object sender, EditCommentShowLargeSnapshotEventArgs e)
        {
            // Nothing is shown without an image. The zoom dialog is disposed by the using block
            // when ShowForm returns.
            if (e.SnapshotImage != null)
            {
                using (DlgZoom pDlg = new DlgZoom())
                {
                    pDlg.ShowForm(e.SnapshotImage);
                }
            }
        }

        private void ucEditComment_AbortCommentTextEdit(object sender, EventArgs e)
        {
            // Cancelling a comment edit moves the active section back to the issue list.
            SetActiveSection(ActiveSection.IssuesSection, false);
        }
    }
}
