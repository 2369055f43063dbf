/*
 * Connects the control to a project from the recent-projects list, carries that entry's saved
 * filters into the shared Globals state, and refreshes the issue list and toolbar.
 * SelectProjectAsync drives the flow: TryToConnectToMRU discards and reconnects the data model and
 * finds the project by guid, FiltersValid drops filter indices and users the project no longer
 * has, and ProjectSelectionChangeAsync either starts an asynchronous selection or, on a second
 * call, rebuilds the issue table and view. The recent-project list Globals.MRUs_Project is kept
 * most-recent-first, deduplicated by guid and service, capped at MAX_MRU_PROJECT and saved after
 * each change. Other members handle cursors, the text filter, the connection dialog and issue
 * table rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PRIVIVEX;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Runs in two passes. With secondCall false it clears the control, reconnects through
        /// TryToConnectToMRU and starts an asynchronous project selection. With secondCall true it
        /// skips both the clearing and the reconnect, looks the project up in the already connected
        /// model, then refreshes the view and moves the entry to the front of the recent list.
        /// Returns false when a field is missing, SaveOnExit refuses, or the project cannot be
        /// found.
        /// </summary>
        private bool SelectProjectAsync(Globals.ProjectInfo projectInfo, bool secondCall = false)
        {
            bool returnValue = false;
            // The && chain short-circuits, so SaveOnExit(true) runs only once all five connection
            // strings are present; if any check fails the method does nothing and returns false.
            if (!string.IsNullOrEmpty(projectInfo.sService) && !string.IsNullOrEmpty(projectInfo.sUsername) &&
                        !string.IsNullOrEmpty(projectInfo.sRefreshToken) && !string.IsNullOrEmpty(projectInfo.sProjectName) &&
                        !string.IsNullOrEmpty(projectInfo.sProjectGuid) && SaveOnExit(true))
            {
                //don't clear all if we are trying to connect to project for the second time
                if(!secondCall) ClearAll(false, true);             

                // Filters are reset before the saved ones are copied in below, so a filter the
                // entry does not carry keeps its reset value instead of one from the previous
                // project.
                Globals.ResetFilters(true);

                //tryConnect to project
                int projectIndex = -1;

                //do not try to connect again, just use the first try
                if (secondCall)
                {
                    // Second pass: only the guid is matched against the projects already loaded.
                    // If none matches, projectIndex stays -1 and the error branch runs.
                    uint numProjects = Globals.mDataModel.GetNumberOfProjects();
                    if (numProjects > 0)
                    {
                        for (uint projectIdx = 0; projectIdx < numProjects; projectIdx++)
                        {
                            if (Globals.mDataModel.GetProjectByIndex(projectIdx).GetId() == projectInfo.sProjectGuid)
                            {
                                projectIndex = (int)projectIdx;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // projectInfo is passed by ref because it is a struct (it serves as a new()
                    // default parameter value), and the connect may replace its refresh token; the
                    // updated token then flows into mWS_Params below. Returns the project index,
                    // -1 if connected but the guid is not found, or -2 if the connect threw.
                    projectIndex = TryToConnectToMRU(ref projectInfo);
                }
                
                if (projectIndex > -1)
                {
                    // Position of this project in the recent list, or -1 if it has none. It is
                    // used to write corrected filters back and, on the second pass, to move the
                    // entry to the front.
                    int iOldMRU = -1;
                    for (int i = 0; i < Globals.MRUs_Project.Count; i++)
                        if (Globals.MRUs_Project[i].sProjectGuid == projectInfo.sProjectGuid)
                        {
                            iOldMRU = i;
                            break;
                        }

                    // Connection ok, save mru (project filter), update variables, load mrus
                    Globals.mWS_Params.User_email = projectInfo.sUsername;
                    Globals.mWS_Params.RefreshToken = projectInfo.sRefreshToken;
                    Globals.mWS_Params.WS_URL = projectInfo.sService;

                    // Copies every stored filter of the entry into Globals so that FiltersValid
                    // can check them against the project and the issue list can apply them.
                    Globals.bHideInvisibleForAll = projectInfo.bHideInvisibleForAll;
                    Globals.bShowActive = projectInfo.bShowActive;
                    Globals.bShowResolved = projectInfo.bShowResolved;
                    Globals.bShowClosed = projectInfo.bShowClosed;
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
                    Globals.iFilterDeadline = projectInfo.iDeadlineFilter;
                    Globals.filterDeadlineOperator = projectInfo.deadlineFilterOperator;

                    // FiltersValid sets each filter that no longer matches the project to -1 or
                    // empty. The corrected values are copied back into the local struct and
                    // written into the recent list, so saved settings stop holding a stale filter.
                    // The show flags are not copied back because FiltersValid never changes them.
                    if (!FiltersValid(projectIndex))
                    {
                        // May contains "removed" milestone/label filter 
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

                        if (iOldMRU > -1)
                            Globals.MRUs_Project[iOldMRU] = projectInfo;
                    }

                    Globals.mWS_Params.IsEnabled = true;
                    // True when the saved assigned-to filter equals the value GetMyUserGuid
                    // returns for the stored user in this project; that value becomes the first
                    // argument of the issue selection filter.
                    bool filterOnAssignedToMe = Globals.GetMyUserGuid(Globals.mDataModel.GetProjectByIndex((uint)projectIndex), Globals.mWS_Params.User_email) == Globals.sFilterAssignedToEmail;
                    Globals.SetIssueSelectionFilter(filterOnAssignedToMe, Globals.bShowActive, Globals.bShowResolved, Globals.bShowClosed, false);
                    Globals.SaveSettings();

                    SetListColumnHeaders(true);
                    // Recorded before ProjectSelectionChangeAsync so the index is already set
                    // while that call refreshes the view.
                    iSelectedProjectIndex = projectIndex;
                    if (secondCall)
                    {
                        // Only the second pass marks this as the project connected for the BCP
                        // file; GetSelectedProjectInfo reads these three values back.
                        piConnectedProjectInBCPFile = projectInfo;
                        Globals.sCurrentProjectGuid = projectInfo.sProjectGuid;
                        Globals.sCurrentSpace = projectInfo.sService;
                    }
                    // On the first pass this starts an asynchronous selection and returns right
                    // away. On the second pass it refreshes the UI for the project already
                    // selected.
                    returnValue = this.ProjectSelectionChangeAsync(projectIndex, true, secondCall);
                    if (secondCall)
                    {
                        // Moves the entry found earlier to the front and rebuilds the drop-down.
                        // An index of 0 or -1 leaves the list unchanged.
                        UpdateMRUsProject(iOldMRU);
                        Load_MRUsProject();
                    }
                }
                else
                {
                    returnValue = false;
                    // -2 means TryToConnectToMRU caught an exception and has already reported it,
                    // so a second message is only shown for -1 (connected, guid not found). The
                    // cursor is set to default while the box is open and restored after.
                    if (projectIndex != -2)
                    {
                        Cursor oldCursor = this.Cursor;
                        this.Cursor = Cursors.Default;
                        if (!_robotModeActive)
                            MessageBox.Show(Localization.GetText(Globals.ERROR_TEXT_COULD_NOT_OPEN_PROJECT, projectInfo.sProjectName, projectInfo.sService), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        this.Cursor = oldCursor;
                    }
                    // On failure the control falls back to an offline project and rebuilds the
                    // issue table, view and columns so it never shows the previous project's data.
                    this.CreateNewOfflineProject(false);

                    this.RegenerateIssueDataTable();
                    this.RefreshIssueView(true);
                    this.ShowIssueData(true);
                    this.InitializeIssueColumnCustomization(this.GetActiveProject());
                }
            } 

            return returnValue;
        }

        /// <summary>
        /// Sets the wait cursor on the control and on both issue views, so all three show the same
        /// cursor; DisplayDefaultCursor undoes it the same way.
        /// </summary>
        public void DisplayHourGlassCursor()
        {
            Cursor oldCursor = Cursors.WaitCursor;

            // Display the hourglass cursor
            this.Cursor = oldCursor;

            // Change cursor on list views.
            this.lvIssueTiles.Cursor = oldCursor;
            this.dgvIssues.Cursor = oldCursor;
        }


        public void DisplayDefaultCursor()
        {
            Cursor oldCursor = Cursors.Default;

            // Display the Default cursor
            this.Cursor = oldCursor;

            // Change cursor on list views.
            this.lvIssueTiles.Cursor = oldCursor;
            this.dgvIssues.Cursor = oldCursor;
        }

        /// <summary>
        ///     Check that all filter id/email are part of this project
        /// </summary>
        /// <returns>
        ///     true if valid, false if filter are cleared/set to default
        /// </returns>
        private bool FiltersValid(int iProjectIndex)
        {

            // Starts true and turns false as soon as any filter is cleared. Every filter is still
            // checked, so several may be cleared in one call.
            bool returnValue = true;

            BC_Project project = Globals.mDataModel.GetProjectByIndex((uint)iProjectIndex);
            BC_Project activeProject = null;
            // An exception from GetActiveProject is treated as no active project, and the indexed
            // project is used instead.
            try
            {
                activeProject = Globals.mDataModel.GetActiveProject();
            }
            catch(Exception) { }

            BC_Project localProject = null;
            // When the indexed project is the active one, the active project object is queried,
            // otherwise the one from the index.
            if (activeProject != null && project.GetId() == activeProject.GetId())
                localProject = activeProject;
            else
                localProject = project;

            //Milestone
            if (Globals.iFilterMilestoneIndex > -1)
            {
                bool clear = true;

                try
                {
                    // An index the project rejects with an exception leaves clear true, so a
                    // removed or out-of-range milestone is reset to -1 just like an inactive one.
                    if (localProject.GetMilestoneActiveByIndex((uint)Globals.iFilterMilestoneIndex))
                    {
                        clear = false;
                    }
                }
                catch (Exception) { }

                if (clear)
                {
                    Globals.iFilterMilestoneIndex = -1;
                    returnValue = false;
                }
            }

            // label
            if (Globals.iFilterLabelIndex > -1)
            {
                bool clear = true;

                try
                {
                    // Same rule as the milestone: an inactive label or an exception resets the
                    // index to -1.
                    if (localProject.GetIssueLabelActiveByIndex((uint)Globals.iFilterLabelIndex))
                    {
                        clear = false;
                    }


                }
                catch (Exception) { }

                if (clear)
                {
                    Globals.iFilterLabelIndex = -1;
                    returnValue = false;
                }
            }

            // area
            if (Globals.iFilterAreaIndex > -1)
            {
                bool clear = true;

                try
                {
                    // Same rule for the area filter.
                    if (localProject.GetAreaActiveByIndex((uint)Globals.iFilterAreaIndex))
                    {
                        clear = false;
                    }
                }
                catch (Exception) { }

                if (clear)
                {
                    Globals.iFilterAreaIndex = -1;
                    returnValue = false;
                }
            }

            // type
            if (Globals.iFilterTypeIndex > -1)
            {
                bool clear = true;

                try
                {
                    // Same rule for the issue type filter.
                    if (localProject.GetIssueTypeActiveByIndex((uint)Globals.iFilterTypeIndex))
                    {
                        clear = false;
                    }
                }
                catch (Exception) { }

                if (clear)
                {
                    Globals.iFilterTypeIndex = -1;
                    returnValue = false;
                }
            }

            // custom1
            if (Globals.iFilterCustom1Index > -1)
            {
                bool clear = true;
                try
                {
                    // Custom select fields are checked against their option list. The index must
                    // be below the option count, and the option must be active unless it is index
                    // 0, which is always kept. For example, with 3 options, index 2 inactive is
                    // cleared, index 0 inactive is kept, and index 5 is cleared by the count
                    // check.
                    var field = localProject.GetFieldById(BC_FieldId.fieldIdCustomSelect1);
                    uint numOptions = field.GetNumberOfOptions();
                    uint optionIndex = Convert.ToUInt32(Globals.iFilterCustom1Index);

                    if (numOptions > optionIndex) //it may be that we request a value that does not exist in the local project description
                        if (field.GetOptionByIndex(optionIndex).IsActive() || optionIndex == 0)
                            clear = false;

                }
                catch (Exception) { }

                if (clear)
                {
                    Globals.iFilterCustom1Index = -1;
                    returnValue = false;
                }
            }

            // custom2
            if (Globals.iFilterCustom2Index > -1)
            {
                bool clear = true;
                try
                {
                    // Same option check as custom field 1, against the second custom select field.
                    var field = localProject.GetFieldById(BC_FieldId.fieldIdCustomSelect2);
                    uint numOptions = field.GetNumberOfOptions();
                    uint optionIndex = Convert.ToUInt32(Globals.iFilterCustom2Index);

                    if (numOptions > optionIndex) //it may be that we request a value that does not exist in the local project description
                        if (field.GetOptionByIndex(optionIndex).IsActive() || optionIndex == 0)
                            clear = false;

                }
                catch (Exception) { }

                if (clear)
                {
                    Globals.iFilterCustom2Index = -1;
                    returnValue = false;
                }
            }

            // For user filters, a throw from GetUserName with true is what marks the email as
            // unknown in this project; the filter is then emptied.
            if (!String.IsNullOrEmpty(Globals.sFilterAssignedToEmail))
            {
                try
                {
                    //Unassigned uses a custom guid but is not an actual user so don't throw this into GetUserName when it did already exist
                    if (Globals.sFilterAssignedToEmail != Globals.UNASSIGNED)
                    {
                        // The UNASSIGNED marker is not a real user, so it is never looked up and
                        // always survives.
                        Globals.GetUserName(localProject, Globals.sFilterAssignedToEmail, true);
                    }
                }
                catch (Exception)
                {
                    Globals.sFilterAssignedToEmail = string.Empty;
                    returnValue = false;
                }
            }
            if (!String.IsNullOrEmpty(Globals.sFilterCreatedByEmail))
            {
                try
                {
                    Globals.GetUserName(localProject, Globals.sFilterCreatedByEmail, true);
                }
                catch (Exception)
                {
                    Globals.sFilterCreatedByEmail = string.Empty;
                    returnValue = false;
                }
            }
            if (!String.IsNullOrEmpty(Globals.sFilterApprovalEmail))
            {
                try
                {
                    Globals.GetUserName(localProject, Globals.sFilterApprovalEmail, true);
                }
                catch (Exception)
                {
                    Globals.sFilterApprovalEmail = string.Empty;
                    returnValue = false;
                }
            }

            //Priority
            if (Globals.iFilterPriorityIdx > -1)
            {
                bool clear = true;
                try
                {
                    // Unlike the other filters, an exception here is reported through
                    // HandleException, then the priority filter is cleared to -1.
                    if (localProject.GetIssuePriorityActiveByIndex((uint)Globals.iFilterPriorityIdx))
                    {
                        clear = false;
                    }

                }
                catch (Exception _e)
                {
                    Globals.HandleException(_e);
                }

                if (clear)
                {
                    Globals.iFilterPriorityIdx = -1;
                    returnValue = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Discards the current model data, applies the proxy settings and connects with the
        /// entry's service and refresh token, then finds the project by guid. Returns its index, -1
        /// when the connect succeeds but no project matches, or -2 when any step throws. The
        /// caller's cursor is restored on both paths.
        /// </summary>
        private int TryToConnectToMRU(ref Globals.ProjectInfo MRU_Project)
        {
            int projectIndex = -1;
            Cursor oldCursor = Cursor.Current;
            try
            {
                Globals.mDataModel.Discard();
                Globals.ApplyProxySettings();

                // The connect data gets an empty string and the automatic BCF API mode; the
                // credentials come from the Connect call below.
                Globals.mDataModel.SetConnectData("", BC_ConnectMode.connectModeBcfApiAuto);
                Cursor.Current = Cursors.Default;

                // A null token is sent as an empty string, and an empty token also skips the token
                // comparison below.
                string refreshToken = MRU_Project.sRefreshToken ?? string.Empty;
                Globals.mDataModel.Connect(MRU_Project.sService, refreshToken, false);

                //In some cases the refresh token can change (in the non negotiated ZOOM protocol). If so, update it for the connected project
                if (!string.IsNullOrWhiteSpace(refreshToken))
                {
                    string currentRefreshTokenFromDataModel = Globals.mDataModel.GetRefreshToken() ?? string.Empty;
                    if (currentRefreshTokenFromDataModel != refreshToken)
                    {
                        MRU_Project.sRefreshToken = currentRefreshTokenFromDataModel;
                    }
                }

                uint numProjects = Globals.mDataModel.GetNumberOfProjects();
                if (numProjects > 0)
                {
                    for (uint projectIdx = 0; projectIdx < numProjects; projectIdx++)
                    {
                        if (Globals.mDataModel.GetProjectByIndex(projectIdx).GetId() == MRU_Project.sProjectGuid)
                        {
                            projectIndex = (int)projectIdx;
                            break;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                Globals.HandleException(_e);

                // Error code 96 is only logged through HandleException; any other code gets a
                // translated message box unless robot mode is on. The result is -2 in every
                // failing case.
                if (Globals.Get_BC_ExceptionCode(_e.Message) != 96)
                {
                    string sMessage = Globals.Handle__BC_Exception(_e.Message, MRU_Project.sService);

                    if (!_robotModeActive)
                        MessageBox.Show(sMessage, Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                projectIndex = -2;
            }

            Cursor.Current = oldCursor;

            return projectIndex;
        }

        /// <summary>
        /// Returns the refresh token of the first recent entry with this service and user that is
        /// not a BCF API service and has a non-empty token, or an empty string if there is none.
        /// </summary>
        private String GetRefreshTokenFromProjectMRUs(string sSpace, string sUserName)
        {
            string sRefreshToken = string.Empty;

            foreach (var info in Globals.MRUs_Project)
            {
                if (info.sUsername == sUserName && info.sService == sSpace && !info.bIsBcfApiService && !string.IsNullOrEmpty(info.sRefreshToken))
                {
                    sRefreshToken = info.sRefreshToken;
                    break;
                }
            }

            return sRefreshToken;
        }

        /// <summary>
        /// Returns the session id of the first BCF API recent entry with this service and user that
        /// has a non-empty session id, or an empty string.
        /// </summary>
        private String GetSessionIdFromProjectMRUs(string sSpace, string sUserName)
        {
            string sssionId = string.Empty;

            foreach (var info in Globals.MRUs_Project)
            {
                if (info.sUsername == sUserName && info.sService == sSpace && info.bIsBcfApiService && !string.IsNullOrEmpty(info.sSessionId))
                {
                    sssionId = info.sSessionId;
                    break;
                }
            }

            return sssionId;
        }

        /// <summary>
        /// Does nothing when the guid is null. piMRU is a struct copy, so clearing its credential
        /// only changes what gets stored.
        /// </summary>
        private void AddToProjectMRUs(Globals.ProjectInfo piMRU)
        {
            if (piMRU.sProjectGuid != null)
            {
                if (piMRU.bIsBcfApiService)
                {
                    // A credential is only kept when an existing recent entry for the same service
                    // and user already holds one of that kind; otherwise the new entry is stored
                    // with it empty.
                    if (string.IsNullOrEmpty(GetSessionIdFromProjectMRUs(piMRU.sService, piMRU.sUsername)))
                    {
                        piMRU.sSessionId = string.Empty;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(GetRefreshTokenFromProjectMRUs(piMRU.sService, piMRU.sUsername)))
                    {
                        piMRU.sRefreshToken = string.Empty;
                    }
                }

                // New entry goes first, then later entries with the same guid and service are
                // removed. For example, [A, B, C] plus B' gives [B', A, B, C], then [B', A, C],
                // then the list is cut to MAX_MRU_PROJECT from the end.
                Globals.MRUs_Project.Insert(0, piMRU);

                int j = 1;

                while (j < Globals.MRUs_Project.Count)
                {
                    if (Globals.MRUs_Project[j].sProjectGuid == piMRU.sProjectGuid && Globals.MRUs_Project[j].sService == piMRU.sService)
                        Globals.MRUs_Project.RemoveAt(j);
                    else
                        j++;
                }
                while (Globals.MRUs_Project.Count > Globals.MAX_MRU_PROJECT)
                {
                    Globals.MRUs_Project.RemoveAt(Globals.MRUs_Project.Count - 1);
                }

                Globals.SaveSettings();
            }
        }

        /// <summary>
        /// Moves the entry at iProject to the front. Index 0 is already first and -1 means not
        /// found, so both leave the list and settings untouched.
        /// </summary>
        private void UpdateMRUsProject(int iProject)
        {
            if (iProject > 0)
            {
                Globals.ProjectInfo oldMRU = Globals.MRUs_Project[iProject];
                if (Globals.MRUs_Project.Count == 0)
                {
                    Globals.MRUs_Project.Add(oldMRU);
                }
                else
                {
                    // The entry is inserted first and its old copy is removed by the guid and
                    // service match. For example, [A, B, C] with iProject 2 becomes [C, A, B, C],
                    // then [C, A, B].
                    Globals.MRUs_Project.Insert(0, oldMRU);

                    int j = 1;

                    while (j < Globals.MRUs_Project.Count)
                    {
                        if (Globals.MRUs_Project[j].sProjectGuid == oldMRU.sProjectGuid && Globals.MRUs_Project[j].sService == oldMRU.sService)
                            Globals.MRUs_Project.RemoveAt(j);
                        else
                            j++;
                    }
                    while (Globals.MRUs_Project.Count > Globals.MAX_MRU_PROJECT)
                    {
                        Globals.MRUs_Project.RemoveAt(Globals.MRUs_Project.Count - 1);
                    }
                }

                Globals.SaveSettings();
            }
        }

        /// <summary>
        /// Copies the filter fields (closed, to-approve, hide invisible and the six index filters)
        /// into every entry with the same guid and service, moves it to the front, and saves only
        /// if one was found.
        /// </summary>
        private void UpdateMRUsProjectFilter(Globals.ProjectInfo piMRUcurrent)
        {
            bool bFound = false;

            for (int i = 0; i < Globals.MRUs_Project.Count; i++)
            {
                Globals.ProjectInfo projectInfo = Globals.MRUs_Project[i];

                if (projectInfo.sProjectGuid == piMRUcurrent.sProjectGuid && projectInfo.sService == piMRUcurrent.sService)
                {
                    // Update filter values and store
                    projectInfo.bShowClosed = piMRUcurrent.bShowClosed;
                    projectInfo.bShowToApprove = piMRUcurrent.bShowToApprove;
                    projectInfo.bHideInvisibleForAll = piMRUcurrent.bHideInvisibleForAll;
                    projectInfo.iMilestoneFilterIndex = piMRUcurrent.iMilestoneFilterIndex;
                    projectInfo.iLabelFilterIndex = piMRUcurrent.iLabelFilterIndex;
                    projectInfo.iAreaFilterIndex = piMRUcurrent.iAreaFilterIndex;
                    projectInfo.iTypeFilterIndex = piMRUcurrent.iTypeFilterIndex;
                    projectInfo.iCustom1FilterIndex = piMRUcurrent.iCustom1FilterIndex;
                    projectInfo.iCustom2FilterIndex = piMRUcurrent.iCustom2FilterIndex;

                    Globals.MRUs_Project.RemoveAt(i);
                    Globals.MRUs_Project.Insert(0, projectInfo);
                    bFound = true;
                }
            }

            if (bFound)
            {
                Globals.SaveSettings();
            }
        }

        /// <summary>
        /// Rebuilds the connect drop-down from the recent list. Each project item's Tag is its
        /// index in MRUs_Project.
        /// </summary>
        private void Load_MRUsProject()
        {
            tsSplitButton_Connect.DropDownItems.Clear();

            for (int i = 0; i < Globals.MRUs_Project.Count && i < Globals.MAX_MRU_PROJECT; i++)
            {
                string s = Globals.MRUs_Project[i].sService;
                ShortService(ref s);
                s = s + " - " + Globals.MRUs_Project[i].sProjectName;

                ToolStripItem tsi = new ToolStripMenuItem();
                tsi.Text = s;
                tsi.Tag = i;

                tsSplitButton_Connect.DropDownItems.Add(tsi);
            }

            // The separator and clear item are added only when there is at least one project. The
            // clear item's Tag is its own position: with two projects, items 0 and 1, the
            // separator is 2, and the clear item's Tag is 3.
            if (tsSplitButton_Connect.DropDownItems.Count > 0)
            {
                tsSplitButton_Connect.DropDownItems.Add(new ToolStripSeparator());

                ToolStripItem tsi = new ToolStripMenuItem();
                tsi.Text = Localization.GetText(Globals.GUI_CLEAR_MENU);
                tsi.Tag = tsSplitButton_Connect.DropDownItems.Count;
                tsi.Image = IconHelper.GetIconWithSuffix("Icon_Delete");
                tsSplitButton_Connect.DropDownItems.Add(tsi);
            }
        }

        /// <summary>
        /// Returns an empty ProjectInfo unless a project connection is stored for the BCP file.
        /// Service and guid come from the current globals, and name, user and token from the stored
        /// entry.
        /// </summary>
        public Globals.ProjectInfo GetSelectedProjectInfo()
        {
            Globals.ProjectInfo projectInfo = new Globals.ProjectInfo();
            if (!string.IsNullOrEmpty(piConnectedProjectInBCPFile.sService))
            {
                projectInfo.sService = Globals.sCurrentSpace;
                projectInfo.sProjectGuid = Globals.sCurrentProjectGuid;

                projectInfo.sProjectName = piConnectedProjectInBCPFile.sProjectName;
                projectInfo.sUsername = piConnectedProjectInBCPFile.sUsername;
                projectInfo.sRefreshToken = piConnectedProjectInBCPFile.sRefreshToken;
            }

            return projectInfo;
        }

        public bool IsCheckedSaveConnectionToProjectFile()
        {
            return this.bSaveConnectionToProjectFile;
        }

        /// <summary>
        /// Builds the same "service - project name" text used in the drop-down, for every entry
        /// with no MAX_MRU_PROJECT limit.
        /// </summary>
        public List<string> GetProjectMruList()
        {
            List<string> mrus = new List<string>();
            for (int i = 0; i < Globals.MRUs_Project.Count; i++)
            {
                string s = Globals.MRUs_Project[i].sService;
                ShortService(ref s);
                s = s + " - " + Globals.MRUs_Project[i].sProjectName;
                mrus.Add(s);
            }

            return mrus;
        }

        public void ClearProjectMrus()
        {
            Globals.MRUs_Project.Clear();
            Globals.SaveSettings();
            Load_MRUsProject();
        }

        /// <summary>
        /// Null or empty BCF file entries are left out of the list.
        /// </summary>
        public List<string> GetBcfMruList()
        {
            List<string> mrus = new List<string>();
            for (int i = 0; i < Globals.MRUs.Count; i++)
            {
                if (!string.IsNullOrEmpty(Globals.MRUs[i]))
                {
                    mrus.Add("" + Globals.MRUs[i]);
                }
            }

            return mrus;
        }

        /// <summary>
        /// Empties the BCF file list, saves the settings and reloads its menu, like
        /// ClearProjectMrus does for projects.
        /// </summary>
        public void ClearBcfMrus()
        {
            Globals.MRUs.Clear();
            Globals.SaveSettings();
            Load_MRUs();
        }

        public void GetComponentGuidLists(String issueGuid, string viewpointGuid, ref List<string> selectedGuids, ref List<string> visibleGuids, ref List<string> invisibleGuids, ref Dictionary<string, List<string>> dictColored)
        {
            App_Interface.GetComponentGuidLists(issueGuid, viewpointGuid, ref selectedGuids, ref visibleGuids, ref invisibleGuids, ref dictColored);
        }

        /// <summary>
        /// Removes the JALTATRA_URL suffix from the service for display, for example "abc" + suffix
        /// becomes "abc". A string that equals the suffix exactly is left as it is, because the
        /// check requires the string to be longer.
        /// </summary>
        private void ShortService(ref string sService)
        {
            string BC_URL = Globals.JALTATRA_URL;
            int ln1 = sService.Length;
            int ln2 = BC_URL.Length;
            if (ln1 > ln2)
                if (sService.Substring(ln1 - ln2, ln2) == BC_URL)
                    sService = sService.Substring(0, ln1 - ln2);
        }

        private void tsButton_EditIssue_Click(object sender, EventArgs e)
        {
            this.EditSelectedIssues();
        }

        private void tsTextBox_DisplayFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key applies the search, so typing alone does not refilter.
            if (e.KeyCode == Keys.Return)
            {
                SharedAnalytics.TrackEvent("Issue filter", "Search");
                SetFilterText(this.tsTextBox_DisplayFilter.Text);
            }
        }

        /// <summary>
        /// bFilterOnText is true only while the table is rebuilt for non-empty text and is reset to
        /// false before returning. Auto pull is suspended for the whole rebuild and resumed at the
        /// end, and the first item is focused and selected.
        /// </summary>
        public void SetFilterText(string text)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendAutoPull(true);
            this.FilterText = text;
            if (!string.IsNullOrEmpty(text))
            {
                this.bFilterOnText = true;
            }
            this.GetFocusedIssueIndex();
            this.RegenerateIssueDataTable();
            this.SortIssues();

            this.FocusOnItemByItemIndex(0);
            this.SelectItemByItemIndex(0);

            this.RefreshIssueView(true);
            this.ShowIssueData(true);
            if (this.tsTextBox_DisplayFilter.Visible)
            {
                this.tsTextBox_DisplayFilter.Focus();
            }
            this.bFilterOnText = false;
            this.ResumeAutoPull();
            this.Cursor = Cursors.Default;
        }

        private void tsDropDownButton_Misc_Settings_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Settings", "Show settings dialog");
            string userEmailOperational = Globals.mWS_Params.User_email_OFFLINE;

            DlgSettings dlgSettings = new DlgSettings();
            dlgSettings.ShowForm();
        }

        /// <summary>
        /// projectInfo defaults to a blank struct. On OK the full dialog also selects
        /// iSelectedProjectIndex, which the dialog may change through its ref, and refreshes the
        /// column headers; the mini dialog only updates the recent lists.
        /// </summary>
        private bool ShowConnectionDialog(Globals.ConnectingType connectingType = Globals.ConnectingType.Manual, bool miniDialogVersion = false, Globals.ProjectInfo projectInfo = new Globals.ProjectInfo())
        {
            bool returnValue;

            DlgConnect dlgConnect = new DlgConnect(miniDialogVersion);

            if (dlgConnect.ShowForm(ref Globals.mDataModel, ref iSelectedProjectIndex, connectingType, projectInfo,
                                    new DlgConnect.ClearAll(this.ClearAll),
                                    new DlgConnect.SaveOnExit(this.SaveOnExit),
                                    new DlgConnect.CreateOfflineProjectDelegate(this.CreateOfflineProject)
            ) == DialogResult.OK)
            {
                dlgConnect.Cursor = Cursors.Default;
                this.Cursor = Cursors.WaitCursor;
                this.bSaveConnectionToProjectFile = dlgConnect.bSaveConnectionToProjectFile;
                this.piConnectedProjectInBCPFile = dlgConnect.connectedProjectInBcpFile;

                if (!miniDialogVersion)
                {
                    HandleProjectMRUs();
                    ProjectSelectionChange(iSelectedProjectIndex);
                    SetListColumnHeaders(true);
                }
                else
                {
                    HandleProjectMRUs();
                }

                this.Cursor = Cursors.Default;
                returnValue = true;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                // After a cancel, the control falls back to an offline project only when the
                // dialog tried to connect and the web service ended up disabled; otherwise the
                // current state is kept.
                if (dlgConnect.ConnectWasCalled && !Globals.mWS_Params.IsEnabled)
                {
                    CreateOfflineProject(false);
                    RegenerateIssueDataTable();
                    RefreshIssueView(true);
                    DisableButtonsForIssueData();
                    this.InitializeIssueColumnCustomization(this.GetActiveProject());
                    this.ResetBCPConnectionParameters();
                }
                this.Cursor = Cursors.Default;
                returnValue = false;
            }

            return returnValue;
        }

        private void tsDropDownButton_Misc_Info_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Miscellaneous", "Info");
            DlgInfo dlgInfo = new DlgInfo();
            dlgInfo.ShowForm(Globals.mDataModel);
        }

        /// <summary>
        /// An issue is flagged for publishing only when it has changes; null or unchanged issues
        /// are skipped.
        /// </summary>
        private void MarkIssueChanged(BC_Issue issue)
        {
            if (issue != null)
            {
                if (issue.HasChanges())
                {
                    issue.IncludeInPublish(true);
                }
            }
        }

        private void MarkIssuesChanged(List<BC_Issue> issues)
        {
            foreach (BC_Issue issue in issues)
            {
                if (issue != null)
                {
                    if (issue.HasChanges())
                    {
                        issue.IncludeInPublish(true);
                    }
                }
            }
        }

        /// <summary>
        /// Removes publish problems only for issues that have changes; problems of unchanged issues
        /// stay in publishIssueProblems.
        /// </summary>
        private void MarkIssuesProblemFree(List<BC_Issue> issues)
        {
            foreach (BC_Issue issue in issues)
            {
                if (issue != null)
                {
                    if (issue.HasChanges())
                    {
                        if (publishIssueProblems.ContainsKey(issue.GetGuid()))
                        {
                            publishIssueProblems.Remove(issue.GetGuid());
                        }
                    }
                }
            }
        }

        private void AddIssueToDataTable(BC_Issue issue, uint issueIndex)
        {
            var row = this.dataTable.NewRow();
            this.FillDataRow(row, issue, issueIndex);
            this.dataTable.Rows.Add(row);
        }

        /// <summary>
        /// Issues without a row mapping in _dictIssueIndexToItemIndex are ignored. Otherwise the
        /// mapped row is refilled and the issue's pins refreshed.
        /// </summary>
        private void UpdateIssueInDataTable(BC_Issue issue, uint issueIndex)
        {
            if (this._dictIssueIndexToItemIndex.ContainsKey(issueIndex))
            {
                var row = this.dataTable.Rows[this._dictIssueIndexToItemIndex[issueIndex]];
                this.FillDataRow(row, issue, issueIndex);

                this.RefreshIssueDataForIssuePins(issue);
            }
        }

        /// <summary>
        /// issues and issueIndices are parallel lists, so issueIndices must have at least as many
        /// items as issues. Only changed issues with a mapped row are refilled, and their icons
        /// updated.
        /// </summary>
        private void UpdateIssuesInDataTable(List<BC_Issue> issues, List<uint> issueIndices)
        {
            var len = issues.Count;
            for (var i = 0; i < len; i++)
            {
                if (issues[i] != null)
                {
                    if (issues[i].HasChanges())
                    {
                        if (this._dictIssueIndexToItemIndex.ContainsKey(issueIndices[i]))
                        {
                            var row = this.dataTable.Rows[this._dictIssueIndexToItemIndex[issueIndices[i]]];
                            this.FillDataRow(row, issues[i], issueIndices[i]);
                            this.UpdateIcons(issues[i], row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the project synchronously and rebuilds the issue view. OnConnected is raised
        /// even when the index is past the project count. A negative index clears the filters and
        /// lists, and any exception clears them and shows an error.
        /// </summary>
        private void ProjectSelectionChange(int selectedIndex)
        {
            try
            {
                if (selectedIndex > -1)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    var index = selectedIndex;
                    var n = Globals.mDataModel.GetNumberOfProjects();
                    if (index < n)
                    {
                        this.publishIssueProblems.Clear();
                        Globals.mDataModel.SelectProjectByIndex((uint)index);

                        BC_Project project = Globals.mDataModel.GetActiveProject();

                        lblProjectTitle.Text = project.GetTitle();
                        var sUserRole = Globals.GetUserRoleText(Globals.mWS_Params.User_email);

                        string service = Globals.mWS_Params.WS_URL;
                        ShortService(ref service);
                        service = service + " - " + project.GetTitle();
                        service = service + " - " + Globals.mWS_Params.User_email;
                        // The tooltip reads "service - title - user email", with " - role" added
                        // only when the role text is not blank.
                        if (!String.IsNullOrWhiteSpace(sUserRole))
                            service = service + " - " + sUserRole;
                        ToolTip1.SetToolTip(lblProjectTitle, service);

                        this.RegenerateIssueDataTable();
                        this.SortIssues();

                        this.FocusOnItemByItemIndex(0);
                        this.ClearListViewSelection();
                        this.SelectItemByItemIndex(0);

                        this.RefreshIssueView(true);
                        this.ShowIssueData(true);
                        this.InitializeIssueColumnCustomization(this.GetActiveProject());

                        if (project.IsOperationAllowed(BC_Operation.operationIssueActionEdit))
                        {
                            MessageBox.Show(Localization.GetText(Globals.TEXT_PROJECT_READONLY), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }



                    // Update users with the current user selection (is called from the MRU projects)
                    OnConnected(EventArgs.Empty);

                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    ClearFilters();

                    this.ClearLists();
                }
            }
            catch (Exception _e)
            {
                Globals.HandleException(_e);
                ClearFilters();
                this.ClearLists();
                MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_OPENING_ONLINE_PROJECT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// With async true and secondCall false it only starts SelectProjectByIndexAsync and skips
        /// the UI refresh. With secondCall true it selects nothing and refreshes the UI for the
        /// active project. With async false it selects and refreshes synchronously. Returns true
        /// whenever the index is in range, even before an asynchronous selection completes.
        /// </summary>
        private bool ProjectSelectionChangeAsync(int selectedIndex, bool async = false, bool secondCall = false)
        {

            bool bProjectSelectOk = false;

            try
            {
                if (selectedIndex > -1)
                {
                    var index = selectedIndex;
                    var n = Globals.mDataModel.GetNumberOfProjects();                                       
                    if (index < n)
                    {
                        bProjectSelectOk = true;
                        this.publishIssueProblems.Clear();
                        if(async && !secondCall)
                            Globals.mDataModel.SelectProjectByIndexAsync((uint)index);
                        else if(!async)
                            Globals.mDataModel.SelectProjectByIndex((uint)index);
                        BC_Project project = Globals.mDataModel.GetActiveProject();

                        if (!async || secondCall)
                        {
                            string service = Globals.mWS_Params.WS_URL;
                            ShortService(ref service);
                            service = service + " - " + project.GetTitle();
                            service = service + " - " + Globals.mWS_Params.User_email;
                            lblProjectTitle.Text = project.GetTitle();
                            ToolTip1.SetToolTip(lblProjectTitle, service);

                            this.RegenerateIssueDataTable();
                            this.SortIssues();

                            this.FocusOnItemByItemIndex(0);
                            this.SelectItemByItemIndex(0);

                            this.RefreshIssueView(true);
                            this.ShowIssueData(true);
                            this.InitializeIssueColumnCustomization(this.GetActiveProject());

                            if (project.IsOperationAllowed(BC_Operation.operationIssueActionEdit))
                            {
                                MessageBox.Show(Localization.GetText(Globals.TEXT_PROJECT_READONLY), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }



                    // Update users with the current user selection (is called from the MRU projects)
                    OnConnected(EventArgs.Empty);
                }
                else
                {
                    ClearFilters();

                    this.ClearLists();
                }
            }
            catch (Exception _e)
            {
                Globals.HandleException(_e);
                ClearFilters();
                this.ClearLists();
                MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_OPENING_ONLINE_PROJECT), sMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Toolbar buttons are set only on the paths that refreshed the UI, including after an
            // exception, so the first asynchronous pass leaves them alone.
            if (!async || secondCall)
                SetButtonsForProject();
            return bProjectSelectOk;
        }

        /// <summary>
        /// Returns true when the viewpoint has a snapshot with a thumbnail or an image; the
        /// thumbnail is checked first and the image only when there is no thumbnail. Null
        /// viewpoints and missing snapshots return false.
        /// </summary>
        private bool LoadPicture_Snapshot(BC_ViewPoint currentViewpoint)
        {
            bool returnValue = false;

            if (currentViewpoint != null)
            {
                BC_SnapShot snapShot = null;

                if (currentViewpoint.HasSnapShot())
                {
                    snapShot = currentViewpoint.GetSnapShot();
                }

                if (snapShot != null)
                {
                    if (snapShot.HasThumbnail())
                    {
                        var thumbnailSize = snapShot.GetThumbnailSize();
                        var thumbnail = new byte[(int)thumbnailSize];
                        snapShot.GetThumbnail(thumbnail, thumbnailSize);
                        this.ResetZoomMessage();
                        returnValue = true;
                    }
                    else if (snapShot.HasImage())
                    {
                        var imageSize = snapShot.GetImageSize();
                        var image = new byte[(int)imageSize];
                        snapShot.GetImage(image, imageSize);
                        this.ResetZoomMessage();
                        returnValue = true;
                    }
                }
            }

            return returnValue;

        }
    }
}
