/*
 * Forwards issue panel requests from the viewer to a DlgMain instance, and converts between the
 * interface's managed data types and the panel's own types such as Globals.ProjectInfo and
 * FilterIssuesActionInput. SetBCMMAIN must run first. Until then most members do nothing and
 * return a fallback: false, 0, an empty list, DialogResult.Cancel, or true from
 * SaveIssuesAndClean. ToggleAutosync has no such guard and needs the panel. GetEmail reads
 * settings and never uses the panel.
 */
using BCF_Manager;
using AlleTro;
using IfcViewer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace IfcViewer
{
    public class CSIssuePanelAdapter : ICSIssuePanelAdapter
    {

        /// <summary>
        /// The panel that receives the forwarded calls; it stays null until SetBCMMAIN is called.
        /// </summary>
        private DlgMain _BCM_Main;
        private MainIfcForm _mainIfcForm;

        /// <summary>
        /// Stores both references. Nothing checks them here, so passing null puts the adapter back
        /// into its do-nothing state.
        /// </summary>
        public void SetBCMMAIN(DlgMain BCM_Main, MainIfcForm mainForm)
        {
            _BCM_Main = BCM_Main;
            _mainIfcForm = mainForm;
        }

        /// <summary>
        /// Without a panel this returns false. Otherwise the result is the panel's lookup of a
        /// recent project by space and project name.
        /// </summary>
        public bool ConnectToProject(string spaceName, string projectName, string username, string password)
        {
            if (_BCM_Main != null)
                return _BCM_Main.SelectProjectMRUbyName(spaceName, projectName);

            return false;
        }

        /// <summary>
        /// There is no null check here, so SetBCMMAIN must have run. The global flag is read after
        /// the toggle, so it reports the new auto-sync state.
        /// </summary>
        public bool ToggleAutosync()
        {
            _BCM_Main.ToggleAutoSync();
            return Globals.isAutoSyncEnabled;
        }

        /// <summary>
        /// The panel's first argument is fixed to false and its last to true. The return is the
        /// panel's count, or 0 without a panel.
        /// </summary>
        public int UpdateIssues(bool close_where_conflicts_solved, bool reopen_previously_closed_issues, string comment)
        {
            if (_BCM_Main != null)
                return _BCM_Main.UpdateIssues(false, close_where_conflicts_solved, reopen_previously_closed_issues, comment, true);

            return 0;
        }

        public bool ApplyIssueFilter(bool hideInvisibleForAll, bool showActive, bool showResolved, bool showClosed, bool showToApprove,
            string milestone, string label, string area, string type, string custom1, string custom2, string assignedToGuid, string createdByGuid,
            string priority, string deadline)
        {
            if (_BCM_Main != null)
                return _BCM_Main.ApplyIssueFilter(hideInvisibleForAll, showActive, showResolved, showClosed, showToApprove, milestone, label, area,
            type, custom1, custom2, assignedToGuid, createdByGuid, priority, deadline);
            return false;
        }

        /// <summary>
        /// Copies every filter field one-to-one into the panel's input type. The output starts out
        /// freshly constructed, so without a panel the caller gets that object's default success
        /// and failure values.
        /// </summary>
        public FilterIssuesActionOutputManaged ApplyIssueFilter(FilterIssuesActionInputManaged filterIssuesActionInputManaged)
        {
            FilterIssuesActionInput filterIssuesActionInput = new FilterIssuesActionInput
            {
                area = filterIssuesActionInputManaged.area,
                assigned_to = filterIssuesActionInputManaged.assigned_to,
                created_by = filterIssuesActionInputManaged.created_by,
                custom1 = filterIssuesActionInputManaged.custom1,
                custom2 = filterIssuesActionInputManaged.custom2,
                deadline = filterIssuesActionInputManaged.deadline,
                hide_invisible = filterIssuesActionInputManaged.hide_invisible,
                label = filterIssuesActionInputManaged.label,
                milestone = filterIssuesActionInputManaged.milestone,
                priority = filterIssuesActionInputManaged.priority,
                show_active = filterIssuesActionInputManaged.show_active,
                show_closed = filterIssuesActionInputManaged.show_closed,
                show_resolved = filterIssuesActionInputManaged.show_resolved,
                show_to_approve = filterIssuesActionInputManaged.show_to_approve,
                type = filterIssuesActionInputManaged.type
            };

            FilterIssuesActionOutput filterIssuesActionOutput = new FilterIssuesActionOutput();

            if (_BCM_Main != null)
                filterIssuesActionOutput = _BCM_Main.ApplyIssueFilter(filterIssuesActionInput);

            // Only success and failedActionParameters are copied back to the managed result.
            return new FilterIssuesActionOutputManaged
            {
                success = filterIssuesActionOutput.success,
                failedActionParameters = filterIssuesActionOutput.failedActionParameters
            };
        }

        public bool HasIssuesWithChangesOrSave()
        {
            if (_BCM_Main != null)
                return _BCM_Main.HasIssuesWithChangesOrSave();
            return false;
        }

        public void DisplayHourGlassCursor()
        {
            if (_BCM_Main != null)
                _BCM_Main.DisplayHourGlassCursor();
        }

        /// <summary>
        /// A call with no arguments binds to this overload rather than the one with an optional
        /// parameter, so it always passes false.
        /// </summary>
        public void CreateNewOfflineProject()
        {
            if(_BCM_Main != null)
                _BCM_Main.CreateNewOfflineProject(false);
        }

        /// <summary>
        /// Besides the panel, the main form must exist and be able to take focus, which WinForms
        /// denies when it is hidden or disabled; otherwise the request is dropped.
        /// </summary>
        public void AddIssue()
        {
            if (_BCM_Main != null && _mainIfcForm != null && _mainIfcForm.CanFocus)
                _BCM_Main.AddIssue();
            
        }

        public void DisplayDefaultCursor()
        {
            if (_BCM_Main != null)
                _BCM_Main.DisplayDefaultCursor();
        }

        /// <summary>
        /// Without a panel the result is a new object with its default field values. Otherwise four
        /// fields are copied from the panel's selected project.
        /// </summary>
        public ManagedBcConnectionData GetSelectedProjectInfo()
        {
            ManagedBcConnectionData managedBcConnectionData = new ManagedBcConnectionData();
            
            if(_BCM_Main != null)
            {
                Globals.ProjectInfo projectInfo = _BCM_Main.GetSelectedProjectInfo();
                managedBcConnectionData.service = projectInfo.sService;
                managedBcConnectionData.projectGuid = projectInfo.sProjectGuid;
                managedBcConnectionData.projectName = projectInfo.sProjectName;
                managedBcConnectionData.username = projectInfo.sUsername;
            }

            return managedBcConnectionData;
        }

        public void ResizeTopHalfPanelWidth(int panelWidth)
        {
            if (_BCM_Main != null)
                _BCM_Main.ResizeTopHalfPanelWidth(panelWidth);
        }

        public void ResetPanel1MinimumSize()
        {
            if (_BCM_Main != null)
                _BCM_Main.ResetPanel1MinimumSize();
        }

        public void ResizeTopHalfPanelHeight(int panelHeight)
        {
            if (_BCM_Main != null)
                _BCM_Main.ResizeTopHalfPanelHeight(panelHeight);
        }

        /// <summary>
        /// Always asks the dialog for the HaveToConnect mode.
        /// </summary>
        public void ShowConnectDialog()
        {
            if (_BCM_Main != null)
                _BCM_Main.ShowConnectDialog(Globals.ConnectingType.HaveToConnect);
        }

        /// <summary>
        /// Returns a new empty list rather than null, so callers can iterate over it without a
        /// check.
        /// </summary>
        public List<string> GetProjectMruList()
        {
            if (_BCM_Main != null)
                return _BCM_Main.GetProjectMruList();
            return new List<string>();
        }

        public void SelectProjectMRU(int index)
        {
            if (_BCM_Main != null)
                _BCM_Main.SelectProjectMRU(index);
        }

        public void ClearProjectMrus()
        {
            if(_BCM_Main != null)
                _BCM_Main.ClearProjectMrus();
        }

        public void ShowIssueListView()
        {
            if(_BCM_Main != null)
                _BCM_Main.ShowIssueListView();
        }

        /// <summary>
        /// Maps 0 to Small, 1 to Medium and 2 to Large. Any other number keeps the Large default,
        /// so 5 shows large tiles.
        /// </summary>
        public void ShowIssueTileView(int size)
        {
            DlgMain.TileViewSize tileViewSize = DlgMain.TileViewSize.Large;
            switch(size)
            {
                case 0:
                    tileViewSize = DlgMain.TileViewSize.Small;
                    break;
                case 1:
                    tileViewSize = DlgMain.TileViewSize.Medium;
                    break;
                case 2:
                    tileViewSize = DlgMain.TileViewSize.Large;
                    break;
            }

            if(_BCM_Main != null)
                _BCM_Main.ShowIssueTileView(tileViewSize);
        }

        /// <summary>
        /// Returns the underlying number of the panel's tile size enum, or 0 without a panel.
        /// </summary>
        public int GetTileSize()
        {
            if(_BCM_Main != null)
                return (int)_BCM_Main.GetTileSize();
            return 0;
        }

        /// <summary>
        /// Without a panel this reports Cancel, as if the user had closed the dialog.
        /// </summary>
        public DialogResult OpenFilterDialog()
        {
            if(_BCM_Main != null)
                return _BCM_Main.OpenFilterDialog();

            return DialogResult.Cancel;
        }

        public void ToggleFavoritesSet(int favoriteSet)
        {
            if (_BCM_Main != null)
                _BCM_Main.ToggleFavoritesSet(favoriteSet);
        }

        public void ApplyIssueFilter()
        {
            if(_BCM_Main != null)
                _BCM_Main.ApplyIssueFilter();
        }

        public void ShowUpdateConflictIssuesDialog()
        {
            if(_BCM_Main != null)
                _BCM_Main.ShowUpdateConflictIssuesDialog();
        }

        public void ChangeIssue()
        {
            if(_BCM_Main != null)
                _BCM_Main.ChangeIssue();
        }

        public void DeleteIssue()
        {
            if(_BCM_Main != null)
                _BCM_Main.DeleteIssue();
        }

        public void SetFilterText(string text)
        {
            if(_BCM_Main != null)
                _BCM_Main.SetFilterText(text);
        }

        public void ExportBcfFile()
        {
            if(_BCM_Main != null)
                _BCM_Main.ExportBcfFile();
        }

        public void ImportBcfFile()
        {
            if(_BCM_Main != null)
                _BCM_Main.ImportBcfFile();
        }

        public void DiscardAndReloadIssues()
        {
            if(_BCM_Main != null)
                _BCM_Main.DiscardAndReloadIssues();
        }

        /// <summary>
        /// Runs only when the caller passes an explicit argument, because a call with no arguments
        /// goes to the parameterless overload.
        /// </summary>
        public void CreateNewOfflineProject(bool saveOnExit = false)
        {
            if(_BCM_Main != null)
                _BCM_Main.CreateNewOfflineProject(saveOnExit);
        }

        /// <summary>
        /// Without a panel this returns true, unlike the other bool members, which fall back to
        /// false.
        /// </summary>
        public bool SaveIssuesAndClean(bool showCancelButton = true)
        {
            if (_BCM_Main != null)
                return _BCM_Main.SaveIssuesAndClean(showCancelButton);

            return true;
        }

        public void ResetIssueFilter()
        {
            if(_BCM_Main != null)
                _BCM_Main.ResetIssueFilter();
        }

        public void Synchronize()
        {
            if(_BCM_Main != null)
                _BCM_Main.Synchronize();
        }

        /// <summary>
        /// Copies the same four fields as GetSelectedProjectInfo, in the opposite direction. The
        /// copy is built before the null check, and the result is false without a panel.
        /// </summary>
        public bool SelectProjectByBCPFileData(ManagedBcConnectionData projectInfo, bool async, bool secondPart = false)
        {
            Globals.ProjectInfo _projectInfo = new Globals.ProjectInfo();
            _projectInfo.sService = projectInfo.service;
            _projectInfo.sProjectName = projectInfo.projectName;
            _projectInfo.sProjectGuid = projectInfo.projectGuid;
            _projectInfo.sUsername = projectInfo.username;

            if (_BCM_Main != null)
                return _BCM_Main.SelectProjectByBCPFileData(_projectInfo, async, secondPart);
            return false;
        }

        public void OpenClashImportForm(bool isModelSpecificationResult, bool isReportingAsMultipleIssues = true)
        {
            if (_BCM_Main != null)
                _BCM_Main.OpenClashImportForm(isModelSpecificationResult, isReportingAsMultipleIssues);
        }

        public void ClearBcfMru()
        {
            if(_BCM_Main != null)
                _BCM_Main.ClearBcfMrus();
        }

        public void OpenBcfMru(int index)
        {
            if(_BCM_Main != null)
                _BCM_Main.OpenBcfMru(index);
        }

        public List<string> GetBcfMruList()
        {
            if(_BCM_Main != null)
                return _BCM_Main.GetBcfMruList();
            return new List<string>();
        }

        public bool IsInTileView()
        {
            if (_BCM_Main != null)
                return _BCM_Main.IsInTileView();

            return false;
        }

        public void Panel2Collapse(bool showProperties)
        {
            if (_BCM_Main != null)
                _BCM_Main.Panel2Collapse(showProperties);
        }

        public void SplitterDistance(int distance)
        {
            if (_BCM_Main != null)
                _BCM_Main.SplitterDistance(distance);
        }

        public void EnsureTileVisible()
        {
            if (_BCM_Main != null)
                _BCM_Main.EnsureTileVisible();
        }

        public void EnsureRowVisible()
        {
            if (_BCM_Main != null)
                _BCM_Main.EnsureRowVisible();
        }

        public bool IsCheckedSaveConnectionToProjectFile()
        {
            if (_BCM_Main != null)
                return _BCM_Main.IsCheckedSaveConnectionToProjectFile();

            return false;
        }

        public void SetRobotMode(bool robotMode)
        {
            if (_BCM_Main != null)
                _BCM_Main.SetRobotMode(robotMode);
        }

        /// <summary>
        /// Logs the issue count to the shared log and to the main form's console before forwarding.
        /// issueGuids must not be null, and _mainIfcForm must be set, because neither is checked.
        /// </summary>
        public void UpdateSelectionIssueList(List<string> issueGuids)
        {
            if (_BCM_Main != null)
            {
                string message = "IssuePanelAdapter::UpdateSelectionIssueList for " + issueGuids.Count.ToString() + " issues from Zoom";
                SharedPrivivexLogging.Log.Write(message);
                _mainIfcForm.ShowEventInConsole(message);

                _BCM_Main.UpdateSelectionIssueList(issueGuids);
            }
        }

        /// <summary>
        /// Reads the address through SettingsHelper, so this works even before SetBCMMAIN.
        /// </summary>
        public string GetEmail()
        {
            return SettingsHelper.GetEmail();            
        }

        /// <summary>
        /// The panel fills the ref collections. Without a panel the caller's collections are left
        /// unchanged.
        /// </summary>
        public void GetComponentGuidLists(String issueGuid, String viewpointGuid, ref List<String> selectedGuids, ref List<String> visibleGuids, ref List<String> invisibleGuids, ref Dictionary<string, List<String>> dictColored)
        {
            if (_BCM_Main != null)
                _BCM_Main.GetComponentGuidLists(issueGuid, viewpointGuid, ref selectedGuids, ref visibleGuids, ref invisibleGuids, ref dictColored);

        }
    }
}
