using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        #region --- Properties ---

        // Regenerates the issue datatable for the supplied filter values
        private int RegenerateIssueDataTable()
        {
            // bIssuesLoading stays true for the whole rebuild and is reset after the try, so even
            // a failed filter run leaves it false.
            bIssuesLoading = true;

            try
            {
                BC_Project activeProject = Globals.mDataModel.GetActiveProject();

                IssueFilterValues filterValues = new IssueFilterValues();
                filterValues.SetShowActive(Globals.bShowActive);
                filterValues.SetShowResolved(Globals.bShowResolved);
                filterValues.SetShowClosed(Globals.bShowClosed);
                filterValues.SetShowToApprove(Globals.bShowToApprove);
                filterValues.SetHideInvisibleForAll(Globals.bHideInvisibleForAll);
                filterValues.SetAreaIndex(Globals.iFilterAreaIndex);
                filterValues.SetMilestoneIndex(Globals.iFilterMilestoneIndex);
                filterValues.SetLabelIndex(Globals.iFilterLabelIndex);
                filterValues.SetTypeIndex(Globals.iFilterTypeIndex);
                filterValues.SetCustom1Index(Globals.iFilterCustom1Index);
                filterValues.SetCustom2Index(Globals.iFilterCustom2Index);
                filterValues.SetPriorityIndex(Globals.iFilterPriorityIdx);
                filterValues.SetPriorityOperator(Globals.filterPriorityOperator);
                // The deadline and favourite values are cast to uint, so a negative global wraps
                // to a large value instead of failing.
                filterValues.SetDeadline((uint)Globals.iFilterDeadline);
                filterValues.SetDeadlineOperator(Globals.filterDeadlineOperator);
                filterValues.SetAssignedToEmail(Globals.sFilterAssignedToEmail);
                filterValues.SetCreatedByEmail(Globals.sFilterCreatedByEmail);
                filterValues.SetApprovalEmail(Globals.sFilterApprovalEmail);
                filterValues.SetFavoriteSet((uint)Globals.iFilterFavoriteIdx);
                // Text search and comment search apply only while bFilterOnText is set. Otherwise
                // an empty search text is passed, and comments are not searched.
                filterValues.SetSearchText(bFilterOnText ? FilterText : string.Empty);
                filterValues.SetSearchComments(bFilterOnText ? !_skipSearchingComments : false);

                IssueIndexVector allIssueIndices = new IssueIndexVector();
                IssueFilterController.FilterIssues(iSelectedProjectIndex, filterValues, allIssueIndices);

                // Selection is cleared and both views are emptied before dataTable is cleared.
                // This keeps the views from asking for rows that no longer exist.
                dgvIssues.ClearSelection();
                dgvIssues.RowCount = 0;
                dgvIssues.Rows.Clear();
                
                // A VirtualListSize of 0 stops the tile view from requesting items while the table
                // is being rebuilt.
                lvIssueTiles.VirtualListSize = 0;
                
                dataTable.Rows.Clear();
                // A jump request from an earlier refresh is dropped. It is only honoured when set
                // after this rebuild.
                _jumpToItem = false;

                uint numberOfIssues = (uint)allIssueIndices.Count;
                if (numberOfIssues > 0)
                {
                    // BeginLoadData and EndLoadData bracket the bulk add, so notifications and
                    // constraint checks run once, not per row.
                    dataTable.BeginLoadData();
                    for (uint i = 0; i < numberOfIssues; i++)
                    {
                        uint issueIndex = allIssueIndices[(int)i];
                        // A failing issue is reported and skipped, so one bad issue does not stop
                        // the rest of the list from loading.
                        try
                        {
                            BC_Issue issue = activeProject.GetIssueByIndex(issueIndex);
                            AddIssueToDataTable(issue, issueIndex, IssueHasChanges(issue));
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                        }
                    }
                    dataTable.EndLoadData();

                    // The item-index and issue-index maps are rebuilt only when rows exist. With
                    // zero rows the maps keep their previous contents.
                    RegenerateIssueIndexDictionaries();
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            bIssuesLoading = false;

            // Markers are pushed after the table is final, because that method reads the issue
            // list back from dataTable.
            RefreshIssueDataForIssuePins();
            try
            {
                // More performant to set this once when loading is done rather than on each AddRow Call
                lvIssueTiles.VirtualListSize = dataTable.Rows.Count;
                dgvIssues.RowCount = dataTable.Rows.Count;
            }
            catch (Exception)
            {

            }
            // The return value is the number of rows that passed the filter, and 0 when filtering
            // failed.
            return dataTable.Rows.Count;
        }

        private BC_Issue GetIssueByDataTableRowIndex(int rowIndex)
        {
            // An index past the table end yields null, not an exception. Negative indices are not
            // checked here.
            if (rowIndex >= dataTable.Rows.Count)
            {
                return null;
            }
            string sIssueIndex = dataTable.Rows[rowIndex][Globals.ISSUE_COLUMNNAME_INDEX].ToString();
            uint issueIndex = UInt32.MaxValue;
            // The index column is stored as text. A value that does not parse as a uint yields
            // null.
            if (UInt32.TryParse(sIssueIndex, out issueIndex))
            {
                return GetActiveProject().GetIssueByIndex(issueIndex);
            }
            return null;
        }

        /// <summary>
        /// Single-issue variant: it adds or updates one marker and never removes any, so
        /// removedIssues stays empty.
        /// </summary>
        private void RefreshIssueDataForIssuePins(BC_Issue issue)
        {
            // If IssuePins feature is not enabled, then we don't want to do anything.
            if (issue == null || !Zoom.IssueAPI.AreIssuePinsEnabled())
            {
                return;
            }

            List<Zoom.Issues.ManagedIssueData> updatedIssues = new List<Zoom.Issues.ManagedIssueData>();
            List<Zoom.Issues.ManagedIssueData> addedIssues = new List<Zoom.Issues.ManagedIssueData>();
            List<string> removedIssues = new List<string>();

            //Get an issue GUID from the issue wrapper that was passed in.  We are going to check this against the ones we have
            //already loaded.
            string issueGuid = issue.GetGuid();

            // A GUID that is already known is only sent again if one of the compared fields
            // actually changed.
            if (_issuesData.ContainsKey(issueGuid))
            {
                // If this issueGuid is already in the loaded issues, then we don't want to add it again.  Instead, we want to check whether
                // it has been updated in any way.
                if (UpdateIssueDataWithIssue(_issuesData[issueGuid], issue))
                {
                    updatedIssues.Add(_issuesData[issueGuid]);
                }
            }
            else
            {
                // If the issueGuid did not exist in the loaded issues, then we need to add it now.
                Zoom.Issues.ManagedIssueData newIssueData = CreateManagedIssueData(issue);

                addedIssues.Add(newIssueData);
                _issuesData[issueGuid] = newIssueData;
            }

            if (updatedIssues.Count > 0 || addedIssues.Count > 0 || removedIssues.Count > 0)
            {
                Zoom.IssueAPI.ModifyLoadedIssueList(updatedIssues, addedIssues, removedIssues);
            }
        }

        /// <summary>
        /// This function should be called at certain key points in the application
        /// in order for the Zoom API to be kept up to date with the current
        /// state of the server (or, if Single-File mode, the state of the local library)
        /// </summary>
        private void RefreshIssueDataForIssuePins()
        {
            // If IssuePins feature is not enabled, then we don't want to do anything.
            if (!Zoom.IssueAPI.AreIssuePinsEnabled())
            {
                return;
            }

            List<Zoom.Issues.ManagedIssueData> updatedIssues = new List<Zoom.Issues.ManagedIssueData>();
            List<Zoom.Issues.ManagedIssueData> addedIssues = new List<Zoom.Issues.ManagedIssueData>();
            List<string> removedIssues = new List<string>();

            int totalIssues = dataTable.Rows.Count;
            //Save a list of all issue guids we have processed, so that if there are 2 issues in the _issuesData dictionary which 
            //share a GUID, and only 1 is in the data table, we know to delete one.
            List<String> activeIssueGuids = new List<string>();
            //Loop through all issues in the current view.  If any are already in the _issuesData list, we should check if they have been updated, otherwise
            //they should be added to the list 
            for (int i = 0; i < totalIssues; i++)
            {
                
                BC_Issue issue = GetIssueByDataTableRowIndex(i);
                // Rows whose index cannot be resolved are skipped, so their GUIDs count as absent
                // and their markers are removed.
                if (issue != null) 
                {
                    string issueGuid = issue.GetGuid();

                    activeIssueGuids.Add(issueGuid);

                    // If the _issuesData dictionary contains this issue guid already (it shouldn't, but just in case), then we want to check if it 
                    // has been updated
                    if (_issuesData.ContainsKey(issueGuid))
                    {
                        if (UpdateIssueDataWithIssue(_issuesData[issueGuid], issue))
                        {
                            updatedIssues.Add(_issuesData[issueGuid]);
                        }
                    }
                    // Otherwise, it is a new issue, and we should add it
                    else 
                    {
                        Zoom.Issues.ManagedIssueData newIssueData = CreateManagedIssueData(issue);
                        addedIssues.Add(newIssueData);
                        _issuesData[issueGuid] = newIssueData;
                    }
                }
            }

            // Loop through the dictionary keys in the _issuesData dictionary.  Compare the keys to ones we have processed from the                  
            // list above.  Any in the _issuesData dictionary that we don't have guids for, we should delete.
            foreach (KeyValuePair<string, Zoom.Issues.ManagedIssueData> pair in _issuesData)
            {
                // Any GUID held in _issuesData that was not seen in the current table rows is
                // queued for removal. This keeps the viewer's marker list equal to the filtered
                // view, not to the whole project.
                if (!activeIssueGuids.Contains(pair.Key))
                {
                   removedIssues.Add(pair.Key); 
                }
            }

            // Remove any issues that are in the removed issues list.
            foreach (string issueGuidToRemove in removedIssues)
            {
                // Entries are removed in a second pass because removing keys while enumerating the
                // dictionary would throw.
                _issuesData.Remove(issueGuidToRemove);
            }

            // If we have no issues in the filter, then we should just call ClearLoadedIssueList.  It makes no sense for us not 
            // to, and probably wastes some processing time when we have to accumulate a list of issues to remove.
            if (totalIssues == 0 && removedIssues.Count > 0)
            {
                Zoom.IssueAPI.ClearLoadedIssueList();
                return;
            }

            // If there were any issue updates, make the call to update the issue data now
            if (updatedIssues.Count > 0 || addedIssues.Count > 0 || removedIssues.Count > 0) 
            {
                Zoom.IssueAPI.ModifyLoadedIssueList(updatedIssues, addedIssues, removedIssues);
            }
        }

        /// <summary>
        /// Updates an existing ManagedIssueData with any of the ways it has been updated by an issue.
        /// </summary>
        /// <param name="issueData">The the issue data to update</param>
        /// <param name="issue">The issue wrapper containing updated data</param>
        /// <returns></returns>
        private bool UpdateIssueDataWithIssue(Zoom.Issues.ManagedIssueData issueData, BC_Issue issue)
        {
            bool updated = false;

            // The location is compared only when the issue has one. A location that has since been
            // removed is left as it was.
            if (issue.HasIssueLocation())
            {
                Zoom.Issues.ManagedBcPoint newLocation = ConvertBC_3DPointToManagedBcPoint(issue.GetIssueLocation());
                if (newLocation != issueData.location)
                {
                    issueData.location = newLocation;
                    updated = true;
                }
            }
            
            //Update title
            if (issueData.title != issue.GetTitle())
            {
                issueData.title = issue.GetTitle();
                updated = true;
            }

            // Status is compared as a uint. This relies on the viewer's status enum sharing values
            // with the issue status.
            if ((uint)issueData.status != issue.GetStatus())
            {
                issueData.status = (Zoom.Issues.ManagedIssueStatus)issue.GetStatus();
                updated = true;
            }

            if (issueData.number != issue.GetIndex())
            {
                issueData.number = issue.GetIndex();
                updated = true;
            }

            // Returns whether any updates occurred 
            return updated;
        }

        /// <summary>
        /// Used as a fallback to create an issue data to send to the Zoom Issue API (either via CreateIssue or ModifyLoadedIssueList)
        /// </summary>
        /// <param name="issue">The Issue to use as the basis for creating the Managed Issue Data</param>
        /// <returns>The newly created Managed Issue Data instance.</returns>
        private Zoom.Issues.ManagedIssueData CreateManagedIssueData(BC_Issue issue)
        {
            Zoom.Issues.ManagedIssueData issueData = new Zoom.Issues.ManagedIssueData
            {
                title = issue.GetTitle(),
                guid = issue.GetGuid(),
                number = issue.GetIndex(),
                status = (Zoom.Issues.ManagedIssueStatus)issue.GetStatus()
            };

            // An explicit issue location wins. Otherwise the location is derived from the default
            // viewpoint. With neither, location is left at its default value.
            if (issue.HasIssueLocation())
            {
                issueData.location = ConvertBC_3DPointToManagedBcPoint(issue.GetIssueLocation());
            }
            else
            {
                try
                {
                    if (issue.HasDefaultViewPoint())
                    {
                        BC_ViewPoint defaultViewPoint = issue.GetDefaultViewPoint();
                        // A projection type of 1 selects the orthogonal camera; any other value
                        // selects the perspective camera. The same test picks the direction below,
                        // so position and direction always come from the same camera.
                        Zoom.Issues.ManagedBcPoint cameraViewPoint = defaultViewPoint.GetProjectionType() == 1 ?
                            ConvertBC_3DPointToManagedBcPoint(defaultViewPoint.GetOrthogonalCameraViewPoint()) : ConvertBC_3DPointToManagedBcPoint(defaultViewPoint.GetPerspectiveCameraViewPoint());

                        Zoom.Issues.ManagedBcPoint cameraDirection = defaultViewPoint.GetProjectionType() == 1 ?
                            ConvertBC_3DPointToManagedBcPoint(defaultViewPoint.GetOrthogonalCameraDirection()) : ConvertBC_3DPointToManagedBcPoint(defaultViewPoint.GetPerspectiveCameraDirection());

                        // The marker is placed stepOut units along the camera direction from the
                        // camera position. With the camera at (0, 0, 0) and direction (1, 0, 0),
                        // the location is (14, 0, 0). The direction is not normalised here, so a
                        // longer direction vector moves the point further.
                        int stepOut = 14;

                        double x = cameraViewPoint.X + (cameraDirection.X * stepOut);
                        double y = cameraViewPoint.Y + (cameraDirection.Y * stepOut);
                        double z = cameraViewPoint.Z + (cameraDirection.Z * stepOut);

                        Zoom.Issues.ManagedBcPoint location = new Zoom.Issues.ManagedBcPoint(x, y, z);

                        issueData.location = location;
                    }
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }

            return issueData;
        }

        // Refreshes the UI (issuelist + issue details)
        //  Sets the selected row when specified, otherwise selects the first row or no row to proceed
        //  Calls RefreshIssueListView which in turn calls RefreshIssueDetails. 
        // Jump to issue index if passed in, otherwise restore original selected index before refresh
        private void RefreshIssueView(bool showMessageBox = true)
        {
            if (Globals._isTileView)
            {
                RefreshIssueTileView();
            }
            else
            {
                RefreshIssueListView();
            }
            // Show viewpoint
            ShowIssueData(showMessageBox);
        }

        private int RefreshIssueListView()
        {
            // This stays 0, so the method always returns 0.
            uint issueIndexToSelect = 0;
            try
            {
                // A jump is only applied when _jumpToItem is set and the issue is still in the
                // filtered list. Otherwise the current selection is kept.
                if (_jumpToItem)
                {

                    int itemIndex = -1;
                    if (_dictIssueIndexToItemIndex.TryGetValue(_issueIndexToJumpTo, out itemIndex))
                    {
                        // The handler is suspended while rows are reselected one by one, then
                        // called once, so details load once instead of once per row.
                        dgvIssues_SelectionChangedSuspend.Suspend();
                        NativeMethods.SuspendControlDrawing(dgvIssues);

                        // Every row is visited so that exactly one row ends up selected, clearing
                        // any earlier multi-selection.
                        for (int i = 0; i < dgvIssues.RowCount; i++)
                        {
                            dgvIssues.Rows[i].Selected = (i == itemIndex);
                        }
                        NativeMethods.ResumeControlDrawing(dgvIssues);
                        dgvIssues_SelectionChangedSuspend.Resume();

                        dgvIssues_SelectionChanged(dgvIssues, EventArgs.Empty);
                    }
                }

                SetButtonsForListViewItemSelection();
                SetButtonsForProject();
                
                dgvIssues.Focus();

                ucIssueDetails.RefreshDetails();
            }
            catch (Exception ex)
            {
                // The loading flag is reset on failure so the handlers are not blocked forever.
                bIssuesLoading = false;
                Globals.HandleException(ex);
            }

            SetFilterInfo();

            DataGridViewImageColumn columnToPublish = (DataGridViewImageColumn)dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH];
            // A null NullValue shows empty image cells as blank, instead of the default
            // missing-image icon.
            columnToPublish.DefaultCellStyle.NullValue = null;
            DataGridViewImageColumn columnFavorites = (DataGridViewImageColumn)dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_FAVORITES];
            columnFavorites.DefaultCellStyle.NullValue = null;

            dgvIssues.Invalidate();

            dgvIssues.Focus();

            return (int)issueIndexToSelect;
        }

        private void RefreshIssueTileView()
        {
            try
            {
                if (_jumpToItem)
                {
                    int itemIndex = -1;
                    if (_dictIssueIndexToItemIndex.TryGetValue(_issueIndexToJumpTo, out itemIndex))
                    {
                        // Selection events are stopped while items change, and the handler is then
                        // invoked once by hand.
                        StopTileViewSelectionChangeHandling();
                        for (int i = 0; i < lvIssueTiles.Items.Count; i++)
                        {
                            if (i == itemIndex)
                            {
                                lvIssueTiles.Items[i].Selected = true;
                                lvIssueTiles.Items[i].Focused = true;
                                lvIssueTiles.Items[i].EnsureVisible();
                            }
                            else
                            {
                                lvIssueTiles.Items[i].Selected = false;
                            }
                        }
                        StartTileViewSelectionChangeHandling();
                        lvTiles_SelectedIndexChanged(lvIssueTiles, EventArgs.Empty);
                    }
                }

                SetButtonsForTileViewItemSelection();
                SetButtonsForProject();
            }
            catch (Exception ex)
            {
                bIssuesLoading = false;
                Globals.HandleException(ex);
            }

            SetFilterInfo();

            lvIssueTiles.Invalidate();
            lvIssueTiles.Focus();

            // Refresh issue info
            ucIssueDetails.RefreshDetails();
        }
        
        /// <summary>
        /// The result is -1 when no row or tile has focus.
        /// </summary>
        private int GetFocusedItemIndex()
        {
            int itemIndex = -1;
            if (Globals._isTileView)
            {
                if (lvIssueTiles.FocusedItem != null)
                {
                    itemIndex = lvIssueTiles.FocusedItem.Index;
                }
            }
            else
            {
                if (dgvIssues.CurrentRow != null)
                {
                    itemIndex = dgvIssues.CurrentRow.Index;
                }
            }
            return itemIndex;
        }
        
        /// <summary>
        /// The result is UInt32.MaxValue when nothing has focus or the item has no mapped issue.
        /// </summary>
        private uint GetFocusedIssueIndex()
        {
            int itemIndex = GetFocusedItemIndex();
            UInt32 issueIndex = UInt32.MaxValue;
            if (itemIndex >= 0)
            {
                issueIndex = GetIssueIndexByItemIndex(itemIndex);
            }
            return issueIndex;
        }

        private void SelectItemByItemIndex(int itemIndex)
        {
            if (Globals._isTileView)
            {
                SelectItemInTileViewByItemIndex(itemIndex);
            }
            else
            {
                SelectItemInListViewByItemIndex(itemIndex);
            }
        }

        private void SelectItemByIssueIndex(UInt32 issueIndex)
        {
            if (Globals._isTileView)
            {
                SelectItemInTileViewByIssueIndex(issueIndex);
            }
            else
            {
                SelectItemInListViewByIssueIndex(issueIndex);
            }
        }
        
        private void SelectItemsByIssueIndices(List<UInt32> issueIndices)
        {
            if (Globals._isTileView)
            {
                SelectItemsInTileViewByIssueIndices(issueIndices);
            }
            else
            {
                SelectItemsInListViewByIssueIndices(issueIndices);
            }
        }
        
        private void FocusOnItemByItemIndex(int itemIndex)
        {
            if (Globals._isTileView)
            {
                FocusOnTileViewItemByItemIndex(itemIndex);
            }
            else
            {
                FocusOnListViewItemByItemIndex(itemIndex, true);
            }
        }

        private void FocusOnItemByIssueIndex(UInt32 issueIndex, bool itemVisibleInCentre = true)
        {
            // UInt32.MaxValue is the no-issue marker and is ignored. An issue not in the filtered
            // list maps to -1, which the focus helpers ignore.
            if (issueIndex != UInt32.MaxValue)
            {
                int itemIndex = GetItemIndexByIssueIndex(issueIndex);
                if (Globals._isTileView)
                {
                    FocusOnTileViewItemByItemIndex(itemIndex);
                }
                else
                {
                    FocusOnListViewItemByItemIndex(itemIndex, itemVisibleInCentre);
                }
            }
        }

        private void FocusOnTileViewItemByItemIndex(int itemIndex)
        {
            // Set Focus on item in itemIndex            
            if ((itemIndex >= 0) && (itemIndex < dataTable.Rows.Count))
            {
                lvIssueTiles.Items[itemIndex].Focused = true;
                lvIssueTiles.Items[itemIndex].EnsureVisible();
            }
        }

        private void FocusOnListViewItemByItemIndex(int itemIndex, bool itemVisibleInCentre = true)
        {
            // Set Focus on first displayed column in itemIndex            
            if ((itemIndex >= 0) && (itemIndex < dataTable.Rows.Count))
            {
                // The current cell must sit in a visible column, so the leftmost visible one by
                // display order is used.
                DataGridViewColumn firstDisplayedColumn = dgvIssues.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (firstDisplayedColumn != null)
                {
                    dgvIssues.CurrentCell = dgvIssues.Rows[itemIndex].Cells[firstDisplayedColumn.Index];
                }
                if (itemVisibleInCentre)
                {
                    // See if we can make the focused item the central visible one.
                    int displayedRowCount = dgvIssues.DisplayedRowCount(false);
                    // This tries to centre the row. With 20 rows shown and itemIndex 50, the first
                    // displayed row becomes 40; near the top, Math.Max keeps it at 0.
                    int half = displayedRowCount / 2;
                    // Vertical scrollbar allows us to go from 0 up to and including RowCount-1
                    dgvIssues.FirstDisplayedScrollingRowIndex = Math.Max(0, itemIndex - half);   // make sure it's not below 0 though such that we get an ArgumentOutOfRangeException
                }
            }
        }

        private void SelectItemInListViewByItemIndex(int itemIndex)
        {
            // If the row is already the only selection, the method returns early so no
            // selection-changed work is triggered.
            if (AreItemsInListViewAlreadySelected(new List<int>() { itemIndex }))
            {
                return;
            }
            ClearListViewSelection();
            if (dgvIssues.RowCount > 0)
            {
                // Selecting the requested item, otherwise local variable rowIndex is the default 0
                if ((itemIndex < 0) || (itemIndex >= dgvIssues.RowCount))
                {
                    itemIndex = 0;
                }

                dgvIssues.Rows[itemIndex].Selected = true;
            }
        }

        private void SelectItemsInListViewByItemIndices(List<int> itemIndices)
        {
            // The early return requires the same count and the same rows. Out-of-range indices in
            // the list are ignored by that check.
            if (AreItemsInListViewAlreadySelected(itemIndices))
            {
                return;
            }
            ClearListViewSelection();

            // https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.control.suspendlayout?view=netframework-4.8
            // Suspend issuedata from being loaded until we have finished selecting all items, and then resume and handle 
            // As is, it loads the issuedata for each issue... ;-)
            if (dgvIssues.RowCount > 0)
            {
                NativeMethods.SuspendControlDrawing(dgvIssues);

                // With the handler suspended, selecting N rows loads issue details once, through
                // the explicit call after Resume, instead of N times.
                dgvIssues_SelectionChangedSuspend.Suspend();

                // Select items that should be selected
                foreach (int itemIndex in itemIndices)
                {
                    if ((itemIndex >= 0) && (itemIndex < dgvIssues.RowCount))
                    {
                        dgvIssues.Rows[itemIndex].Selected = true;
                    }
                }
                // Continue handling the issuedetails
                dgvIssues_SelectionChangedSuspend.Resume();

                NativeMethods.ResumeControlDrawing(dgvIssues);

                dgvIssues_SelectionChanged(dgvIssues, EventArgs.Empty);
            }
        }

        private bool AreItemsInListViewAlreadySelected(List<int> itemIndices)
        {
            // Two different counts! Proper counting of shared selection (of multiselect) in view of two control ends with different counts!
            if (dgvIssues.SelectedRows.Count != itemIndices.Count)
            {
                return false;
            }

            foreach (int itemIndex in itemIndices)
            {
                // Indices outside the grid are skipped, not treated as unselected.
                if ((itemIndex >= 0) && (itemIndex < dgvIssues.RowCount))
                {
                    if (!dgvIssues.Rows[itemIndex].Selected)
                    {
                        // At least one of given items is not selected
                        return false;
                    }
                }
            }

            return true;
        }

        private bool AreItemsInTileListViewAlreadySelected(List<int> itemIndices)
        {
            // Two different counts! Proper counting of shared selection (of multiselect) in view of two control ends with different counts!
            if (lvIssueTiles.SelectedIndices.Count != itemIndices.Count)
            {
                return false;
            }

            foreach (int itemIndex in itemIndices)
            {
                // Out-of-range indices are skipped, so they never count as a mismatch.
                if ((itemIndex >= 0) && (itemIndex < lvIssueTiles.Items.Count))
                {
                    if (!lvIssueTiles.Items[itemIndex].Selected)
                    {
                        // At least one of given items is not selected
                        return false;
                    }
                }
            }

            return true;
        }

        private void SelectItemInListViewByIssueIndex(UInt32 issueIndex)
        {
            int itemIndex = GetItemIndexByIssueIndex(issueIndex);
            SelectItemInListViewByItemIndex(itemIndex);
        }
        private void SelectItemsInListViewByIssueIndices(List<UInt32> issueIndices)
        {
            List<int> itemIndices = GetItemIndicesFromIssueIndices(issueIndices);
            SelectItemsInListViewByItemIndices(itemIndices);
        }

        private void SelectItemInTileViewByItemIndex(int itemIndex)
        {
            // Unlike the list path, there is no already-selected check, so the selection is always
            // rebuilt. Selection events stay stopped throughout.
            StopTileViewSelectionChangeHandling();
            ClearTileViewSelection();
            try
            {
                if (lvIssueTiles.Items.Count > 0)
                {
                    //Selecting the requested item, otherwise local variable rowIndex is 0 (default)
                    if ((itemIndex < 0) || (itemIndex >= lvIssueTiles.Items.Count))
                    {
                        itemIndex = 0;
                    }

                    ListViewItem requestedItem = lvIssueTiles.Items[itemIndex];
                    if (requestedItem != null)
                    {
                        requestedItem.Selected = true;
                        requestedItem.Focused = true;
                        requestedItem.EnsureVisible();
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            // Event handling is restarted even if selection threw, because the catch block
            // swallows the error.
            StartTileViewSelectionChangeHandling();
        }

        private void SelectItemsInTileViewByItemIndices(List<int> itemIndices)
        {
            if (AreItemsInTileListViewAlreadySelected(itemIndices))
            {
                return;
            }

            StopTileViewSelectionChangeHandling();
            ClearTileViewSelection();
            try
            {
                // Items on requester
                if (lvIssueTiles.Items.Count > 0)
                {
                    int listSize = lvIssueTiles.Items.Count;
                    foreach (int itemIndex in itemIndices)
                    {
                        if ((itemIndex >= 0) && (itemIndex < listSize))
                        {
                            lvIssueTiles.Items[itemIndex].Selected = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // do nothing
            }

            StartTileViewSelectionChangeHandling();
        }

        private void SelectItemInTileViewByIssueIndex(UInt32 issueIndex)
        {
            SelectItemInTileViewByItemIndex(GetItemIndexByIssueIndex(issueIndex));
        }
        private void SelectItemsInTileViewByIssueIndices(List<UInt32> issueIndices)
        {
            SelectItemsInTileViewByItemIndices(GetItemIndicesFromIssueIndices(issueIndices));
        }

        private uint GetIssueIndexByItemIndex(int itemIndex)
        {
            UInt32 issueIndex = UInt32.MaxValue;
            // UInt32.MaxValue is returned for an item index with no mapping.
            if (_dictItemIndexToIssueIndex.ContainsKey(itemIndex))
            {
                issueIndex = _dictItemIndexToIssueIndex[itemIndex];
            }

            return issueIndex;
        }

        private int GetItemIndexByIssueIndex(UInt32 issueIndex)
        {
            int itemIndex = -1;
            // The result is -1 when the issue is not in the filtered list.
            if (_dictIssueIndexToItemIndex.ContainsKey(issueIndex))
            {
                itemIndex = _dictIssueIndexToItemIndex[issueIndex];
            }
            return itemIndex;
        }

        private List<int> GetItemIndicesFromIssueIndices(List<UInt32> issueIndices)
        {
            List<int> itemIndices = new List<int>();
            // Issues missing from the filtered list are dropped, so the result can be shorter than
            // the input.
            foreach (UInt32 issueIndex in issueIndices)
            {
                if (_dictIssueIndexToItemIndex.ContainsKey(issueIndex))
                {
                    itemIndices.Add(_dictIssueIndexToItemIndex[issueIndex]);
                }
            }
            return itemIndices;
        }

        #endregion

        #region --- Getters ---

        #region -- ListView --

        private int GetNumberOfSelectedItemsFromListView()
        {
            return dgvIssues.SelectedRows.Count;
        }

        private uint GetSelectedIssueIndexFromListView()
        {
            uint issueIndex = UInt32.MaxValue;
            if (dgvIssues.Rows.Count > 0)
            {
                // Only the first selected row is used. With a multi-selection, which row is first
                // follows the grid's SelectedRows order.
                if (dgvIssues.SelectedRows.Count > 0)
                {
                    // Single selection -> First selected is the only selected
                    int itemIndex = dgvIssues.SelectedRows[0].Index;
                    if (_dictItemIndexToIssueIndex.ContainsKey(itemIndex))
                    {
                        issueIndex = _dictItemIndexToIssueIndex[itemIndex];
                    }
                }
            }
            return issueIndex;
        }

        private List<uint> GetSelectedIssueIndicesFromListView()
        {
            List<UInt32> selectedIssueIds = new List<uint>();
            if (dgvIssues.Rows.Count > 0)
            {
                if (dgvIssues.SelectedRows.Count > 0)
                {
                    // Multiple selection
                    foreach (DataGridViewRow selectedRow in dgvIssues.SelectedRows)
                    {
                        int itemIndex = selectedRow.Index;
                        if (_dictItemIndexToIssueIndex.ContainsKey(itemIndex))
                        {
                            selectedIssueIds.Add(_dictItemIndexToIssueIndex[itemIndex]);
                        }
                    }
                }
            }
            return selectedIssueIds;
        }

        private int GetSelectedItemIndexFromIssueListView()
        {
            int iSelectedIssueIndex = -1;
            if (dgvIssues.Rows.Count > 0)
            {
                if (dgvIssues.SelectedRows.Count > 0)
                {
                    iSelectedIssueIndex = dgvIssues.SelectedRows[0].Index;
                }
            }
            return iSelectedIssueIndex;
        }

        private List<int> GetSelectedItemIndicesFromListView()
        {
            List<int> iSelectedIssueIndices = new List<int>();
            if (dgvIssues.Rows.Count > 0)
            {
                if (dgvIssues.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow selectedRow in dgvIssues.SelectedRows)
                    {
                        iSelectedIssueIndices.Add(selectedRow.Index);
                    }
                }
            }
            return iSelectedIssueIndices;
        }

        #endregion

        #region -- TileView --

        private int GetNumberOfSelectedItemsFromTileView()
        {
            int amount = lvIssueTiles.SelectedIndices.Count;
            if (amount == 0 && _hasVirtualSelection)
            {
                // A virtual range selection leaves SelectedIndices empty, so the count comes from
                // the inclusive range. Start 3 and end 5 give 5 - 3 + 1 = 3 items.
                amount = _virtualEndIndex - _virtualStartIndex + 1;
            }
            return amount;
        }

        private List<int> GetSelectedItemIndicesFromTileView()
        {
            List<int> selectedIssueList = new List<int>();
            if (lvIssueTiles.SelectedIndices.Count > 0)
            {
                // Virtual-list mode may report no selected indices for a range selection, so the
                // range from _virtualStartIndex to _virtualEndIndex is used instead. Both ends are
                // inclusive, so start 3 and end 5 give items 3, 4 and 5.
                foreach (int index in lvIssueTiles.SelectedIndices)
                {
                    selectedIssueList.Add(index);
                }
            }
            else if (_hasVirtualSelection)
            {
                for (int i = _virtualStartIndex; i <= _virtualEndIndex; i++)
                {
                    selectedIssueList.Add(i);
                }
            }

            return selectedIssueList;
        }

        private uint GetSelectedIssueIndexFromTileView()
        {
            uint selectedIssueId = UInt32.MaxValue;
            if (lvIssueTiles.SelectedIndices.Count > 0)
            {
                // Single selection -> First selected is the only selected
                IssueTagObject o = (IssueTagObject)lvIssueTiles.Items[lvIssueTiles.SelectedIndices[0]].Tag;
                selectedIssueId = o.IssueIndex;
            }
            return selectedIssueId;
        }

        private List<uint> GetSelectedIssueIndicesFromTileView()
        {
            List<UInt32> selectedIssueIds = new List<uint>();

            if (lvIssueTiles.SelectedIndices.Count > 0)
            {
                foreach (int index in lvIssueTiles.SelectedIndices)
                {
                    // This uses the indexer, not TryGetValue, so it expects every visible item
                    // index to be mapped. The map is rebuilt in RegenerateIssueIndexDictionaries
                    // after each filter run.
                    selectedIssueIds.Add(_dictItemIndexToIssueIndex[index]);
                }
            }
            else if (_hasVirtualSelection)
            {
                // Same inclusive virtual range as the item-index getter. Each item index must have
                // an entry in _dictItemIndexToIssueIndex, or the indexer throws.
                for (int i = _virtualStartIndex; i <= _virtualEndIndex; i++)
                {
                    selectedIssueIds.Add(_dictItemIndexToIssueIndex[i]);
                }
            }

            return selectedIssueIds;
        }

        /// <summary>Gets all issue indices.</summary>
        private List<uint> GetAllIssueIndices()
        {
            List<UInt32> selectedIssueIds = new List<uint>();
            for (int i = 0; i < lvIssueTiles.Items.Count; i++)
            {
                // Every tile item is expected to have an entry in the item-to-issue map; a missing
                // one throws here.
                selectedIssueIds.Add(_dictItemIndexToIssueIndex[i]);
            }
            return selectedIssueIds;
        }

        #endregion

        private string GetCurrentPath()
        {
            return Globals.sUnzipPath;
        }

        /// <summary>
        /// A separator is appended only when a path is set, so an unset path yields an empty prefix
        /// instead of a lone backslash.
        /// </summary>
        private string GetCurrentPicturePath()
        {
            string path = GetCurrentPath();
            if (!string.IsNullOrEmpty(path))
            {
                path += "\\";
            }
            return path;
        }

        #endregion

        #region --- Load ---

        private void LoadPicture(BC_Issue issue)
        {
            if (issue != null)
            {
                LoadPicture_Snapshot(issue);
            }
        }

        private bool HasIssuesToSave(BC_Project activeProject)
        {
            bool hasIssuesToSave = false;
            try
            {
                uint amountOfIssues = activeProject.GetNumberOfIssues();

                // Not in SingleFile mode but there are issues -> online mode, must be so because of SingleFile mode creates issues AND sets params!
                if (!Globals.mWS_Params.IsEnabled && amountOfIssues > 0)
                {
                    hasIssuesToSave = true;
                    return hasIssuesToSave;
                }

                // Loop through issues to compare if there are unsaved ones
                for (uint i = 0; i < amountOfIssues; i++)
                {
                    if (activeProject.GetIssueByIndex(i).IsIncludedInPublish())
                    {
                        hasIssuesToSave = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                hasIssuesToSave = true;
            }
            return hasIssuesToSave;
        }

        /// <summary>
        /// Returns true if at least one issue (or comment) not saved.
        /// </summary>
        public bool HasIssuesWithChangesOrSave()
        {
            bool hasIssuesWithChangesOrSave = false;
            try
            {
                BC_Project activeProject = Globals.mDataModel.GetActiveProject();
                bool hasIssuesToSave = HasIssuesToSave(activeProject);
                // Both checks run even when the first one is already true.
                bool hasIssuesWithChanges = HasIssuesWithChanges(activeProject);

                // Ask user to Save if there are (*) unsaved changes.
                if (hasIssuesToSave || hasIssuesWithChanges)
                {
                    hasIssuesWithChangesOrSave = true;
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            return hasIssuesWithChangesOrSave;
        }

        // Returns true at least one issue changed -> No need to iterate on the whole issue list, return ASAP!
        private bool HasIssuesWithChanges(BC_Project activeProject)
        {
            bool hasIssuesWithChanges = false;
            try
            {
                uint nrOfIssues = activeProject.GetNumberOfIssues();
                for (uint issueIndex = 0; issueIndex < nrOfIssues; issueIndex++)
                {
                    if (activeProject.GetIssueByIndex(issueIndex).HasChanges())
                    {
                        hasIssuesWithChanges = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                hasIssuesWithChanges = true;
            }
            return hasIssuesWithChanges;
        }

        #endregion

        #region --- Button functions ---

        /// <summary>Checks if a single issue is selected</summary>
        /// <returns>True if a single issue is selected</returns>
        private bool IsSingleIssueSelected()
        {
            // The tile count includes a virtual range selection, so a range of one item also
            // counts as single.
            if (Globals._isTileView)
            {
                return GetNumberOfSelectedItemsFromTileView() == 1;
            }
            else
            {
                return GetNumberOfSelectedItemsFromListView() == 1;
            }
        }

        private void SetButtonsForIssueData(UInt32 issueIndex)
        {
            NativeMethods.SuspendControlDrawing(tsViewpointManagement);

            try
            {
                BC_Issue issue = Globals.mDataModel.GetActiveProject().GetIssueByIndex(issueIndex);

                uint selectedCommentIndex = ucIssueDetails.CommentsSelectedCommentIndex;
                bool hasViewpoint = false;
                bool isCommentSelected = false;

                // If a comment is selected, use the rule: Show/Hide image manipulation buttons(depending on whether the selected comment has a viewpoint)
                if (selectedCommentIndex != uint.MaxValue)
                {
                    hasViewpoint = issue.GetCommentByIndex(selectedCommentIndex).HasViewPoint();
                    isCommentSelected = true;
                }
                else
                {
                    // There is no selected comment, the viewpoint to use is the default viewpoint
                    hasViewpoint = issue.HasDefaultSnapShot();
                }

                // Method to show/hide buttons associated with viewpoints
                tsButton_VPLargeView.Visible = hasViewpoint;
                tsButton_VPLargeView.Enabled = hasViewpoint;
                tsButton_VPViewpointInfo.Visible = hasViewpoint;
                tsButton_VPViewpointInfo.Enabled = hasViewpoint;

                // Method to show/hide buttons associated with default viewpoints
                bool isDefaultViewpoint = false;

                // Make-default is hidden for conflict issues but still enabled whenever a comment
                // with a viewpoint is selected.
                isDefaultViewpoint = Zoom.IssueAPI.IsConflictIssue(issue.GetGuid());
                tsButton_VPMakeDefault.Enabled = isCommentSelected && hasViewpoint;
                tsButton_VPMakeDefault.Visible = !isDefaultViewpoint && isCommentSelected && hasViewpoint;

                // Zoom-to is always enabled here; only its visibility depends on having a
                // viewpoint.
                tsSplitButton_VPZoomTo.Enabled = true;
                tsSplitButton_VPZoomTo.Visible = hasViewpoint;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // Image-button state is updated even when reading the issue failed, so those buttons
            // never keep stale state.
            UpdateVPImageManipulationButtonStates();

            NativeMethods.ResumeControlDrawing(tsViewpointManagement);
        }

        private void DisableButtonsForIssueData()
        {
            NativeMethods.SuspendControlDrawing(tsViewpointManagement);

            tsButton_VPLargeView.Enabled = false;
            tsButton_VPViewpointInfo.Enabled = false;
            tsButton_VPMakeDefault.Enabled = false;
            tsSplitButton_VPZoomTo.Enabled = false;

            tsButton_VPLargeView.Visible = false;
            tsButton_VPViewpointInfo.Visible = false;
            tsButton_VPMakeDefault.Visible = false;
            tsSplitButton_VPZoomTo.Visible = false;

            NativeMethods.ResumeControlDrawing(tsViewpointManagement);

            UpdateVPImageManipulationButtonStates();
        }

        private void UpdateVPImageManipulationButtonStates()
        {
            // Start with checking if the given image manipulation buttons should be visible
            bool hasSnapShot = false;
            // Image buttons need three things together: exactly one issue, a selected comment, and
            // the comments section active.
            bool showVPImageManipulationButtons = IsSingleIssueSelected() && ucIssueDetails.CommentsSelectedCommentIndex != uint.MaxValue && mActiveSection == ActiveSection.CommentsSection;

            // Check if there are viewpoints to edit
            if (showVPImageManipulationButtons)
            {
                try
                {
                    uint selectedCommentIndex = ucIssueDetails.CommentsSelectedCommentIndex;
                    BC_Comment selectedComment = GetIssueByIssueIndex(_issueDataIssueIndex).GetCommentByIndex(selectedCommentIndex);

                    // We can edit a comment and its viewpoint if we're its author.
                    BC_User author;
                    author = selectedComment.GetCreator();

                    // This should only be shown if the vp was created by the selected user and the user has permission to edit the comment.
                    showVPImageManipulationButtons &= author?.GetEmail() == Globals.mDataModel.GetActiveUser() && selectedComment.IsOperationAllowed(BC_Operation.operationCommentActionEdit);

                    // The Delete and Edit image button should be enabled only if there is an image!
                    if (selectedComment?.HasViewPoint() == true)
                    {
                        BC_ViewPoint viewpoint = selectedComment.GetViewPoint();
                        BC_SnapShot snapShot = viewpoint?.HasSnapShot() == true ? viewpoint.GetSnapShot() : null;

                        // Image is set if we get an image, if not, we try to get a thumbnail
                        hasSnapShot = snapShot?.HasImage() == true || snapShot?.HasThumbnail() == true;
                    }
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                    // On failure the buttons are hidden, not left in a partial state.
                    showVPImageManipulationButtons = false;
                }
            }

            tsSplitButton_VPCaptureViewpoint.Visible = showVPImageManipulationButtons;

            tsButton_VPEditImage.Visible = showVPImageManipulationButtons;
            tsButton_VPEditImage.Enabled = showVPImageManipulationButtons && hasSnapShot;

            tsButton_VPDelete.Visible = showVPImageManipulationButtons;
            tsButton_VPDelete.Enabled = showVPImageManipulationButtons && hasSnapShot;
        }       

        private void EnableEditButton(bool enable)
        {
            tsButton_EditIssue.Enabled = enable;
        }

        #endregion

        #region --- Filter done every refresh ---

        #region -- Issue specific filtering - plugin internal filtering --

        /// <summary>Set issue buttons state for the selected issues in the tile view.</summary>
        private void SetButtonsForTileViewItemSelection()
        {
            try
            {
                BC_Project activeProject = Globals.mDataModel.GetActiveProject();
                SetButtonsForItemSelection(activeProject, GetSelectedIssueIndicesFromTileView());
            }
            catch (Exception)
            {
                DisableButtonsForItemSelection();
            }
        }

        private void SetButtonsForListViewItemSelection()
        {
            try
            {
                BC_Project activeProject = Globals.mDataModel.GetActiveProject();
                SetButtonsForItemSelection(activeProject, GetSelectedIssueIndicesFromListView());
            }
            catch (Exception)
            {
                DisableButtonsForItemSelection();
            }
        }

        private void DisableButtonsForItemSelection()
        {
            tsButton_AddIssue.Enabled = false;
            tsButton_ImportIssues.Enabled = false;
            tsButton_EditIssue.Enabled = false;
            tsButton_DeleteIssue.Enabled = false;
        }

        private void SetButtonsForItemSelection()
        {
            if (Globals._isTileView)
            {
                SetButtonsForTileViewItemSelection();
            }
            else
            {
                SetButtonsForListViewItemSelection();
            }
        }

        #endregion
        #endregion

    }
}
