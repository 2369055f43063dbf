using System;
using System.Collections.Generic;
using System.Linq;

namespace IfcViewer
{
    using System.Windows.Forms;

    /// <summary>
    /// This interface provides access to the cs issue panels for querying, but also extends it to offer features such as filtering.
    /// </summary>
    public interface ICSIssuePanelAdapter
    {
        // Has the current project got issues with changes that need saving?
        bool HasIssuesWithChangesOrSave();

        void ShowConnectDialog();

        void CreateNewOfflineProject();

        void CreateNewOfflineProject(bool saveOnExit);

        void AddIssue();

        void ChangeIssue();

        void DeleteIssue();

        void DiscardAndReloadIssues();

        bool SaveIssuesAndClean(bool showCancelButton);

        ManagedBcConnectionData GetSelectedProjectInfo();

        /// <summary>
        /// The async and secondPart flags are passed through unchanged; their meaning lies with the
        /// implementing panel.
        /// </summary>
        bool SelectProjectByBCPFileData(
            ManagedBcConnectionData projectInfo,
            bool async,
            bool secondPart);

        // Returns true if the connection to the project file should be saved to the bcp.ini file.
        bool IsCheckedSaveConnectionToProjectFile();

        List<String> GetProjectMruList();

        /// <summary>
        /// The index refers to a position in the list returned by GetProjectMruList.
        /// </summary>
        void SelectProjectMRU(int index);

        void ClearProjectMrus();

        void ShowIssueListView();

        void ShowIssueTileView(int size);

        void ToggleFavoritesSet(int favoriteSet);

        void ShowUpdateConflictIssuesDialog();

        void ApplyIssueFilter();
        /// <summary>
        /// Overload that takes a filter input object and returns the filter result instead of a
        /// flag.
        /// </summary>
        FilterIssuesActionOutputManaged ApplyIssueFilter(FilterIssuesActionInputManaged filterIssuesActionInputManaged);
        /// <summary>
        /// Overload taking every filter criterion separately; returns a flag from the panel.
        /// </summary>
        bool ApplyIssueFilter(bool hideInvisibleForAll, bool showActive, bool showResolved, bool showClosed, bool showToApprove, string milestone, string label, string area, string type, string custom1, string custom2, string assignedToGuid, string createdByGuid, string priority, string deadline);

        DialogResult OpenFilterDialog();

        void ResetIssueFilter();

        void SetFilterText(String text);

        // Export the selected issue in all the visible issue list panels to a new BCF file.
        void ExportBcfFile();

        // Import a BCF file
        void ImportBcfFile();

        void ClearBcfMru();

        // Get the guid lists for components from a BCF file.
        // Note that the guids are of the format: "{AD2D4B93-5F3D-42A0-9E83-029A3E823262}"
        // That is, upper case and with brackets. To translate to simple string, use Guid.ToString()
        void GetComponentGuidLists(
            string issueGuid, 
            string viewpointGuid, 
            ref List<string> selectedGuids, 
            ref List<string> visibleGuids, 
            ref List<string> invisibleGuids,
            ref Dictionary<string, List<string>> dictColored);

        /// <summary>
        /// The index refers to a position in the list returned by GetBcfMruList.
        /// </summary>
        void OpenBcfMru(int index);

        List<String> GetBcfMruList();

        void Synchronize();

        void OpenClashImportForm(bool isModelSpecificationResult, bool isReportingAsMultipleIssues);

        /// <summary>
        /// Returns a count from the implementing panel, and the comment text is passed to it as
        /// given.
        /// </summary>
        int UpdateIssues(bool close_where_conflicts_solved, bool reopen_previously_closed_issues, string comment);
        int GetTileSize();

        // Updates the issue list search result to show the given issue guids
        void UpdateSelectionIssueList(List<String> issueGuids);

        bool ConnectToProject(String spaceName, String projectName, String username, String password);

        String GetEmail();
    }
}
