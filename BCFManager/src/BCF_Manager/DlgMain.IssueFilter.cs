/*
 * Holds the part of the main issue dialog that applies issue filters, feeds rows from the shared
 * `dataTable` to the virtual-mode grid and the owner-drawn tile list, switches between those two
 * views, and bulk-updates clash-based issues. A filter change is stored in `Globals`, copied into
 * the matching MRU project entry when the web service is enabled, and then the active project is
 * refreshed. After that the table is regenerated and sorted, and focus and selection are restored
 * by issue index. Tile items and thumbnails live in caches keyed by row position and by issue
 * index, which `ClearTileCache` drops together. Selection-changed handlers are detached around
 * programmatic selection changes and re-attached afterwards.
 */
using BcfManagerResources;
using BCF_Manager.Properties;
using PRIVIVEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Authentication;
using System.Windows.Forms;
using System.Xml.XPath;
using Zoom;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Copies every filter argument into `Globals`, with the three guid arguments going into
        /// the Email-named fields. When the web service is enabled it writes the same values into
        /// the MRU entry for the selected project. It then refreshes the project, rebuilds and
        /// sorts the issue table, and restores focus and selection. The previous selection is
        /// restored only if at least one of those issues still passes the filter.
        /// </summary>
        private void ApplyIssueFilter(
            bool hideInvisibleForAll, bool showActive, bool showResolved, bool showClosed, bool showToApprove,
            int milestoneIndex, int labelIndex, int areaIndex, int typeIndex, int custom1Index, int custom2Index,
            string assignedToGuid, string createdByGuid, string approvalGuid, int priorityIdx, OperatorType priorityOperator, int deadline, OperatorType deadlineOperator)
        {
            Globals.bHideInvisibleForAll = hideInvisibleForAll;
            Globals.bShowActive = showActive;
            Globals.bShowResolved = showResolved;
            Globals.bShowClosed = showClosed;
            Globals.bShowToApprove = showToApprove;

            Globals.iFilterMilestoneIndex = milestoneIndex;
            Globals.iFilterLabelIndex = labelIndex;
            Globals.iFilterAreaIndex = areaIndex;
            Globals.iFilterTypeIndex = typeIndex;
            Globals.iFilterCustom1Index = custom1Index;
            Globals.iFilterCustom2Index = custom2Index;
            Globals.sFilterAssignedToEmail = assignedToGuid;
            Globals.sFilterCreatedByEmail = createdByGuid;
            Globals.sFilterApprovalEmail = approvalGuid;
            Globals.iFilterPriorityIdx = priorityIdx;
            Globals.filterPriorityOperator = priorityOperator;
            Globals.iFilterDeadline = deadline;
            Globals.filterDeadlineOperator = deadlineOperator;


            // Paired with `ResumeAutoPull` further down, after the table has been rebuilt and the
            // view refreshed.
            SuspendAutoPull(true);

            if (Globals.mWS_Params.IsEnabled)
            {
                string projectGuid = string.Empty;
                // If the project lookup throws, the exception is handled here and `projectGuid`
                // stays empty, so the MRU update below is skipped.
                try
                {
                    projectGuid = Globals.mDataModel.GetProjectByIndex(
                        (uint)iSelectedProjectIndex).GetId();
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }

                if (!string.IsNullOrEmpty(projectGuid))
                {
                    // check if project is in MRUs
                    Globals.ProjectInfo cPr = new Globals.ProjectInfo();
                    //Search for the Project in MRU
                    for (int i = 0; i < Globals.MRUs_Project.Count; i++)
                    {
                        // The entry is read into `cPr`, edited, and then written back with
                        // `RemoveAt` plus `Insert` at the same index, so the MRU list keeps its
                        // order.
                        cPr = Globals.MRUs_Project[i];
                        // An entry matches only on both project guid and service URL, so the same
                        // project reached through two services is kept as two separate entries.
                        if (cPr.sProjectGuid == projectGuid && cPr.sService == Globals.mWS_Params.WS_URL)
                        {
                            // copy active filter settings into MRU Project
                            cPr.bHideInvisibleForAll = hideInvisibleForAll;
                            cPr.bShowActive = showActive;
                            cPr.bShowResolved = showResolved;
                            cPr.bShowClosed = showClosed;
                            cPr.bShowToApprove = showToApprove;
                            cPr.iMilestoneFilterIndex = milestoneIndex;
                            cPr.iLabelFilterIndex = labelIndex;
                            cPr.iAreaFilterIndex = areaIndex;
                            cPr.iTypeFilterIndex = typeIndex;
                            cPr.iCustom1FilterIndex = custom1Index;
                            cPr.iCustom2FilterIndex = custom2Index;
                            cPr.sAssignedToFilterEmail = assignedToGuid;
                            cPr.sCreatedByFilterEmail = createdByGuid;
                            cPr.sApprovalFilterEmail = approvalGuid;
                            cPr.iPriorityFilterIdx = priorityIdx;
                            cPr.priorityFilterOperator = priorityOperator;
                            // A filter applied here is not a saved favorite, so the favorite index
                            // is reset to -1, just like `Globals.iFilterFavoriteIdx` further down.
                            cPr.iFilterFavoriteIdx = -1;
                            cPr.iDeadlineFilter = deadline;
                            cPr.deadlineFilterOperator = deadlineOperator;
                            Globals.MRUs_Project.RemoveAt(i);
                            Globals.MRUs_Project.Insert(i, cPr);
                            Globals.SaveSettings();
                            // Only the first matching MRU entry is updated and saved.
                            break;
                        }
                    }
                }
            }

            
            // A negative index means no project is selected. The refresh is skipped, but the table
            // is still regenerated below.
            if (iSelectedProjectIndex >= 0)
            {
                try
                {
                    // `isMyIssue` is true only when the assigned-to filter holds the current
                    // user's guid for the active project. It is passed as the first flag of the
                    // selection filter.
                    var isMyIssue= (Globals.GetMyUserGuid(Globals.mDataModel.GetActiveProject(), Globals.mWS_Params.User_email) == Globals.sFilterAssignedToEmail);
                    Globals.SetIssueSelectionFilter(isMyIssue, Globals.bShowActive, Globals.bShowResolved,
                        Globals.bShowClosed, Globals.bShowToApprove);

                    // The wait cursor is reset outside the try block, so it returns to the default
                    // even when the refresh throws.
                    Cursor.Current = Cursors.WaitCursor;
                    Globals.mDataModel.GetActiveProject().Refresh();
                }
                catch (Exception e)
                {
                    // A message containing "BC_Exception: 2 " shows the connection-error text; any
                    // other failure shows the generic refresh error. The method then carries on
                    // with whatever data the project holds.
                    MessageBox.Show(e.Message.Contains("BC_Exception: 2 ") ? Localization.GetText(Globals.TEXT_REFRESH_ERROR_CONN) : Localization.GetText(Globals.TEXT_REFRESH_ERROR), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            Cursor.Current = Cursors.Default;

            // Reloads the MRU project list after the entry may have been changed above.
            Load_MRUsProject();

            Globals.iFilterFavoriteIdx = -1;

            // Selection and focus are captured as issue indices before the table is rebuilt. Row
            // positions change on regeneration and sorting, but issue indices stay valid.
            var issuesToSelect = Globals._isTileView ? GetSelectedIssueIndicesFromTileView() : GetSelectedIssueIndicesFromListView();
            var issueIndexToFocus = GetFocusedIssueIndex();


            RegenerateIssueDataTable();
            SortIssues();
            // Focus is restored only after regeneration and sorting, because the focused issue's
            // row position is known only once the final order exists.
            FocusOnItemByIssueIndex(issueIndexToFocus, true);
            
            RefreshIssueView(true);

            App_Interface.RefreshSynchronizationButtonStatus();

            ResumeAutoPull();

            // If none of the previously selected issues survives the filter, the first row is
            // selected instead.
            if (AnyIssueInList(issuesToSelect))
            {
                SelectItemsByIssueIndices(issuesToSelect);
            }
            else
            {
                SelectItemByItemIndex(0);
            }
            ShowIssueData(true);
        }

        /// <summary>
        /// Maps each guid to its issue index in the active project, silently skipping guids the
        /// project does not know, then selects those issues. `_issueSelectionFromZoom` is true only
        /// while the selection and the refresh run, so handlers called during them can tell the
        /// change came from here.
        /// </summary>
        public void UpdateSelectionIssueList(List<string> issueGuids)
        {
            List<uint> issueIndices = new List<uint>();
            var proj =Globals.mDataModel.GetActiveProject();
            foreach (var issueGuid in issueGuids)
            {
                if (proj.GetIssueByGuid(issueGuid) != null)
                {
                    issueIndices.Add(Convert.ToUInt32(proj.GetIssueIndexByGuid(issueGuid)));
                }
            }

            _issueSelectionFromZoom = true;
            SelectItemsByIssueIndices(issueIndices);
            RefreshIssueView(true);
            _issueSelectionFromZoom = false;
        }

        /// <summary>
        /// Returns true at the first index whose issue is deleted; an empty list gives false. The
        /// foreach over `Where` with an early return behaves like `Any`.
        /// </summary>
        private bool AnyIssueDeleted(List<uint> issueIndices)
        {

            foreach (var deletedIssueIndice in issueIndices.Where(deletedIssueIndice => GetIssueByIssueIndex(deletedIssueIndice).IsDeleted()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same check for issue objects; an empty list gives false.
        /// </summary>
        private bool AnyIssueDeleted(List<BC_Issue> issues)
        {

            return issues.Any(issue => issue.IsDeleted());
        }

        /// <summary>
        /// True if any of the given issue indices still has a row in `dataTable`. Each index scans
        /// the whole table, so the cost grows with indices times rows.
        /// </summary>
        private bool AnyIssueInList(List<uint> issuesIndices)
        {
            return issuesIndices.Any(IsIssueInList);
        }

        /// <summary>
        /// The index column stores text, so each row's value is parsed. Rows whose value does not
        /// parse as `uint` never match.
        /// </summary>
        private bool IsIssueInList(uint issueIndice)
        {
            var count = dataTable.Rows.Count;
            for (var i = 0; i < count; i++)
            {
                uint idx;
                if (uint.TryParse(dataTable.Rows[i].Field<string>(Globals.ISSUE_COLUMNNAME_INDEX), out idx) && idx == issueIndice)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Re-applies the filter already held in `Globals` without changing it, touching MRU
        /// entries or suspending auto pull. Unlike the overload above, it does not restore the
        /// previous selection: focus and selection go to the first row.
        /// </summary>
        public void ApplyIssueFilter()
        {
            //try to refresh project
            if (iSelectedProjectIndex >= 0)
            {
                try
                {
                    var isMyIssue= (Globals.GetMyUserGuid(Globals.mDataModel.GetActiveProject(), Globals.mWS_Params.User_email) == Globals.sFilterAssignedToEmail);
                    Globals.SetIssueSelectionFilter(isMyIssue, Globals.bShowActive, Globals.bShowResolved,
                        Globals.bShowClosed, Globals.bShowToApprove);

                    Cursor.Current = Cursors.WaitCursor;
                    Globals.mDataModel.GetActiveProject().Refresh();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.Contains("BC_Exception: 2 ") ? Localization.GetText(Globals.TEXT_REFRESH_ERROR_CONN) : Localization.GetText(Globals.TEXT_REFRESH_ERROR), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            Cursor.Current = Cursors.Default;

            Load_MRUsProject();

            Globals.iFilterFavoriteIdx = -1;

            RegenerateIssueDataTable();
            SortIssues();
            FocusOnItemByItemIndex(0);
            SelectItemByItemIndex(0);
            RefreshIssueView(true);
            ShowIssueData(true);
        }

        /// <summary>
        /// Resets to showing active and resolved issues only, with no invisible-hiding. All index
        /// filters become -1 and the person filters empty. Priority becomes -1 with `Equals` and
        /// deadline 0 with `LessThanOrEquals`. Going through the full overload also resets the
        /// matching MRU entry.
        /// </summary>
        public void ResetIssueFilter()
        {
            ApplyIssueFilter(false, true, true, false, false, -1, -1,
                -1, -1, -1, -1,
                string.Empty, string.Empty, string.Empty, -1, OperatorType.Equals, 0, OperatorType.LessThanOrEquals);

        }

        /// <summary>
        /// The label and its tooltip get the same text, so a truncated label can still be read in
        /// full. The top labels are resized because the text length may have changed.
        /// </summary>
        private void SetFilterInfo()
        {
            string newInfoText = Globals.GetGlobalFilterInfo();
            lblFilterInfo.Text = newInfoText;
            ToolTip1.SetToolTip(this.lblFilterInfo, newInfoText);
            ResizeInfoTopLabels();
        }

        /// <summary>
        /// Reacts on key release, so holding Delete does not repeat the deletion. The analytics
        /// event is sent before the deletion runs.
        /// </summary>
        private void dgvIssues_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                SharedAnalytics.TrackEvent("Issue management", "Remove issue");
                DeleteIssue();
            }
        }

        /// <summary>
        /// Delete key release in the comment grid removes the comment through `DeleteComment`.
        /// </summary>
        private void dgvComments_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteComment();
            }
        }

        /// <summary>
        /// Virtual-mode callback: the grid asks for each cell value here instead of holding data.
        /// Requests past the end of `dataTable` are ignored, which covers a grid row count that is
        /// briefly larger than the table.
        /// </summary>
        private void dgvIssues_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < this.dataTable.Rows.Count)
            {
                DataRow dataRow = this.dataTable.Rows[e.RowIndex];
                string columnName = this.dgvIssues.Columns[e.ColumnIndex].Name;

                dataRow.Field<bool>(IS_DELETED);
                switch (columnName)
                {
                    // The publish-state and favorites columns hold images; every other column is
                    // read as a string.
                    case "issueToPublish":
                        e.Value = dataRow.Field<Image>(columnName);
                        break;
                    case "issueFavorites":
                        e.Value = dataRow.Field<Image>(columnName);
                        break;
                    default:
                        e.Value = dataRow.Field<string>(columnName);
                        break;
                }

                // The row colour is recomputed on every cell request, so a status change shows up
                // as soon as the row is repainted.
                this.dgvIssues.Rows[e.RowIndex].DefaultCellStyle.ForeColor = GetRowColor(dataRow);
            }
        }

        /// <summary>
        /// Setting `ThrowException` to false stops the grid from raising the data error for a cell
        /// value it cannot handle.
        /// </summary>
        private void dgvIssues_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            anError.ThrowException = false;
        }

        /// <summary>
        /// Turns off cell tooltips each time the mouse enters a cell.
        /// </summary>
        private void dgvIssues_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgvIssues.ShowCellToolTips = false;
        }

        /// <summary>
        /// Shows the update-available message with the dialog's caption.
        /// </summary>
        private void tsButton_NewVersion_Click(object sender, EventArgs e)
        {
            Globals.ShowUpdateAvailableMessage(sMessageBoxCaption);
        }

        /// <summary>
        /// Parses the row's "color" text as a `BCColors` value. Unparsable or unlisted values keep
        /// the active-status colour. A deleted row is red regardless: a deleted resolved issue
        /// gives `Color.Red`, not the resolved colour.
        /// </summary>
        private Color GetRowColor(DataRow dataRow)
        {
            var result = 0;
            Color rowColor = this.colIssueStatusActive;

            if (int.TryParse(dataRow.Field<string>("color"), out result))
            {
                switch (result)
                {
                    case (int)Globals.BCColors.RESOLVED:
                        rowColor = this.colIssueStatusResolved;
                        break;
                    case (int)Globals.BCColors.TOAPPROVE:
                        rowColor = this.colIssueStatusToApprove;
                        break;
                    case (int)Globals.BCColors.DONE:
                        rowColor = this.colIssueStatusClosed;
                        break;
                    case (int)Globals.BCColors.DUEDATE_WARNING:
                        rowColor = this.colIssueStatusDue;
                        break;
                    default:
                        // nothing to do here;
                        break;
                }
            }
            if (dataRow.Field<bool>(IS_DELETED))
            {
                rowColor = Color.Red;
            }

            return rowColor;
        }

        /// <summary>
        /// Looks up each issue's row through `_dictIssueIndexToItemIndex` and re-caches the
        /// thumbnail of the issue named in that row. Indices missing from the map, and map
        /// positions beyond the current table, are skipped.
        /// </summary>
        private void ReloadTileImageCacheEntries(IList<uint> issueIndices)
        {
            
            foreach (var issueIndex in issueIndices)
            {
                int cacheIndex;
                uint idx;
                if (_dictIssueIndexToItemIndex.TryGetValue(issueIndex, out cacheIndex))
                {
                    if (cacheIndex < this.dataTable.Rows.Count)
                    {
                        var dataRow = this.dataTable.Rows[cacheIndex];
                        if (uint.TryParse(dataRow.Field<string>(Globals.ISSUE_COLUMNNAME_INDEX), out idx))
                        {
                            CacheIssueImage(idx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the `pbIssueTile` picture box as a scratch surface. It starts from the empty tile
        /// placeholder, then uses the default viewpoint's thumbnail if present, otherwise its full
        /// snapshot image. The result is cropped to the box's client size, resized to the tile size
        /// and stored under the issue index. On any exception nothing is stored for that issue.
        /// </summary>
        private void CacheIssueImage(uint issueIndex)
        {
            try
            {
                var issue = Globals.mDataModel.GetActiveProject().GetIssueByIndex(issueIndex);
                pbIssueTile.Image = BcfManagerResources.Resources.Image_IssueTileEmpty;
                var viewPoint = GetDefaultViewPoint(issue);
                if (viewPoint != null)
                {
                    if (viewPoint.HasSnapShot())
                    {
                        var snapshot = viewPoint.GetSnapShot();
                        if (snapshot.HasThumbnail())
                        {
                            // The buffer is sized from the reported thumbnail size and filled in
                            // place by `GetThumbnail`.
                            uint thumbNailSize = snapshot.GetThumbnailSize();
                            var thumbNailByteArray = new byte[thumbNailSize];
                            snapshot.GetThumbnail(thumbNailByteArray, thumbNailSize);
                            pbIssueTile.Image = Globals.ByteArrayToImage(thumbNailByteArray);
                        }
                        else if (snapshot.HasImage())
                        {
                            uint imageSize = snapshot.GetImageSize();
                            var imageByteArray = new byte[imageSize];
                            snapshot.GetImage(imageByteArray, imageSize);
                            pbIssueTile.Image = Globals.ByteArrayToImage(imageByteArray);
                        }
                    }
                }
                // The cache key is the issue index cast to `int`; this same key is what
                // `GetListViewItem` stores in `CachedImageIndex`.
                tileThumbnailCache[(int)issueIndex] = Globals.ResizeImage(Globals.CropImageToSize(pbIssueTile.Image,
                    pbIssueTile.ClientSize), iTileWidth, iTileHeight);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds "Nr. Title": number "12" and title "Wall clash" give "12. Wall clash". A blank
        /// number gives just the title. The text is shortened to fit the tile width plus 9 pixels.
        /// </summary>
        private string GetListViewItemText(DataRow issueData)
        {
            var text = issueData.Field<string>(Globals.ISSUE_COLUMNNAME_NR);
            if (!Globals.IsNullOrWhiteSpace(text))
            {
                text += @". ";
            }
            text += issueData.Field<string>(Globals.ISSUE_COLUMNNAME_TITLE);
            return EllipseText(text, lvIssueTiles.Font, iTileWidth + 9);
        }
        /// <summary>
        /// Builds the virtual tile item for table row `Idx`. A row index beyond the table returns a
        /// blank item without a `Tag`.
        /// </summary>
        private ListViewItem GetListViewItem(int Idx)
        {
            var lvItem = new ListViewItem();
            if (Idx >= this.dataTable.Rows.Count)
            {
                return lvItem;
            }

            var dataRow = this.dataTable.Rows[Idx];
            lvItem.Text = GetListViewItemText(dataRow);
            lvItem.ForeColor = GetRowColor(dataRow);

            uint issueIndx = 0;

            // The tag starts with issue index 0 and is corrected only if the row's index text
            // parses.
            IssueTagObject tagData = new IssueTagObject(issueIndx, 0);

            if (uint.TryParse(dataRow.Field<string>(Globals.ISSUE_COLUMNNAME_INDEX), out issueIndx))
            {
                try
                {
                    tagData.IssueIndex = issueIndx;
                    Image thumBnailImage = null;
                    // Only on a thumbnail cache miss is the issue checked for deletion and its
                    // image cached. On a hit, the tag keeps `IsDeleted` as the constructor set it.
                    if (!tileThumbnailCache.TryGetValue((int)issueIndx, out thumBnailImage))
                    {
                        if (Globals.mDataModel.GetActiveProject().GetIssueByIndex(issueIndx).IsDeleted())
                        {
                            tagData.IsDeleted = true;
                            dataRow[IS_DELETED] = bool.TrueString;
                        }

                        CacheIssueImage(issueIndx);
                    }
                    // Set even if caching failed; the draw handler checks that the key exists
                    // before drawing the image.
                    tagData.CachedImageIndex = (int)issueIndx;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
            lvItem.Tag = tagData;
            lvItem.ToolTipText = string.Empty;

            return lvItem;
        }

        /// <summary>
        /// Serves items from the cached window starting at `firstCacheItem`. For example, with
        /// `firstCacheItem` 10 and 5 cached items, indices 10 to 14 come from `cacheTiles` and
        /// index 15 is built fresh.
        /// </summary>
        private void lvTiles_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (cacheTiles != null && e.ItemIndex >= firstCacheItem && e.ItemIndex < firstCacheItem + cacheTiles.Length)
            {
                e.Item = cacheTiles[e.ItemIndex - firstCacheItem];
            }
            else
            {
                var index = e.ItemIndex;
                lvi = GetListViewItem(index);
                e.Item = lvi;
            }
        }

        /// <summary>
        /// Rebuilds the item window for the range the list view is about to show. `EndIndex` is
        /// inclusive, so a request for 20 to 29 creates 10 items.
        /// </summary>
        private void lvTiles_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // check if cached items are not invalidated already
            if (cacheTiles != null && e.StartIndex >= firstCacheItem &&
                e.EndIndex <= firstCacheItem + cacheTiles.Length)
            {
                return;
            }

            firstCacheItem = e.StartIndex;
            var length = e.EndIndex - e.StartIndex + 1;
            cacheTiles = new ListViewItem[length];

            for (int index = 0; index < length; index++)
            {//between first and last cache item
                lvi = GetListViewItem(index+firstCacheItem);
                cacheTiles[index] = lvi;
            }
        }
        
        /// <summary>
        /// A start of -1 with a null array empties the item window. Clearing the thumbnails forces
        /// every tile image to be rebuilt on its next request.
        /// </summary>
        private void ClearTileCache()
        {
            firstCacheItem = -1;
            cacheTiles = null;
            tileThumbnailCache.Clear();
        }

        /// <summary>
        /// Owner-draws one tile. If the issue lookup throws, nothing is drawn. A selected tile gets
        /// a background in the active or inactive selection colour, depending on whether the tile
        /// section has focus. A deleted issue's text is red. Then come the cached thumbnail, the
        /// publish-state icon, the favorites icon and the caption below.
        /// </summary>
        private void lvTiles_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            IssueTagObject tagData = ((IssueTagObject)e.Item.Tag);
            BC_Issue issue = null;
            try
            {
                issue = Globals.mDataModel.GetActiveProject().GetIssueByIndex(tagData.IssueIndex);
            }
            catch (Exception)
            {
                    //no issue found
            }

	        if(issue != null)
	        {
                if (e.Item.Selected)
	            {
	                Brush SelBrush = ColorSelected;
                    col = ColorSelectedText;
                    if (mActiveSection != ActiveSection.tileViewSection)
                    {
                        SelBrush = ColorSelectedNonActive;
                        col = ColorSelectedTextNonActive;
                    }
                    // The selection rectangle spans the tile plus both horizontal margins, and the
                    // tile height plus the vertical margin and one text line.
                    e.Graphics.FillRectangle(SelBrush, e.Bounds.Left, e.Bounds.Top, iTileWidth + 2 * iMarginHorizontal, iTileHeight + iMarginVertical + lvIssueTiles.Font.Height - 1);
	            }
	            else
	            {
	                col = e.Item.ForeColor;
	            }

                if (tagData.IsDeleted)
                {
                    col = Color.Red;
                }

                if (tagData.CachedImageIndex > -1 && tileThumbnailCache.ContainsKey(tagData.CachedImageIndex))
                {
                    // The horizontal margin is used as both the x and y offset of the thumbnail.
                    e.Graphics.DrawImageUnscaled(tileThumbnailCache[tagData.CachedImageIndex],
                        e.Bounds.Left + iMarginHorizontal, e.Bounds.Top + iMarginHorizontal);
                }

                // draw publish state 
                if (issue.HasChanges())
                {
                    Image img;
                    // Only issues with changes get a badge. Included in publish: an error icon if
                    // its guid has a publish problem, a sync icon when the web service is enabled,
                    // and a check otherwise. Not included: the hold icon.
                    if (issue.IsIncludedInPublish())
                    {
                        string issueGuid = issue.GetGuid();
                        if (this.publishIssueProblems.ContainsKey(issueGuid))
                        {
                            img = IconHelper.GetIconWithSuffix("Icon_Error");
                        }
                        else if (Globals.mWS_Params.IsEnabled)
                        {
                            img = IconHelper.GetIconWithSuffix("MainDialog_SyncSmall");
                        }
                        else
                        {
                            img = IconHelper.GetIconWithSuffix("Icon_Check");
                        }
                    }
                    else
                    {
                        img = IconHelper.GetIconWithSuffix("Icon_Hold");
                    }
                    if (img != null)
                    {
                        // white background and border around image
                        Rectangle imageRect = new Rectangle(e.Bounds.Left + iTileWidth - img.Width + iMarginHorizontal - 7,
                                e.Bounds.Top + iTileHeight - img.Height + iMarginHorizontal - 7, img.Width, img.Height);
                        e.Graphics.FillRectangle(WhiteBrush, imageRect);
                        e.Graphics.DrawImage(img, imageRect);
                        e.Graphics.DrawRectangle(BlackPen, imageRect.Left - 1, imageRect.Top - 1,
                            imageRect.Width + 1, imageRect.Height + 1);
                    }
                }

                if (Globals.mWS_Params.IsEnabled && Globals.IssueIsInAnyFavoritesSet(issue))
                {
	                Image favImg = Globals.GetFavoritesIcon(issue, true);
                    if (favImg != null)
                    {
                        // The favorites icon is placed at the thumbnail's top-right corner, 6
                        // pixels in from the right.
                        Rectangle imageRect = new Rectangle(e.Bounds.Left + iTileWidth - favImg.Width + iMarginHorizontal - 6,
                            e.Bounds.Top + iMarginHorizontal, favImg.Width, favImg.Height);
                        e.Graphics.DrawImage(favImg, imageRect);
                    }
                }
                
                // draw the text under each image
                ColorBrush.Color = col;
                // The shared `ColorBrush` gets the colour chosen above before the caption is drawn
                // half a vertical margin below the tile image.
                e.Graphics.DrawString(e.Item.Text, lvIssueTiles.Font, ColorBrush, e.Bounds.Left,
                    e.Bounds.Top + iTileHeight + iMarginVertical / 2);
            }
        }

        /// <summary>
        /// The selection-changed event is raised first; zooming happens only when exactly one issue
        /// is selected.
        /// </summary>
        private void lvTiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectionFromIssueChanged?.Invoke(sender, e);
            
            if (IsSingleIssueSelected())
            {
                ZoomTo(GetSelectedIssueIndexFromTileView(), uint.MaxValue);
            }
        }

        /// <summary>
        /// Return behaves like a double-click, and Ctrl+A selects every tile. `_arrowsPressed`
        /// records whether the last key down was an arrow key and is reset to false by any other
        /// key.
        /// </summary>
        private void lvTiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectionFromIssueChanged?.Invoke(sender, e);
                
                if (IsSingleIssueSelected())
                {
                    ZoomTo(GetSelectedIssueIndexFromTileView(), uint.MaxValue);
                }
            }

            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAllIssuesInTileView();
            }

            _arrowsPressed = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right;
        }

        private void lvTiles_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                SharedAnalytics.TrackEvent("Issue management", "Remove issue");
                DeleteIssue();
            }
        }

        /// <summary>
        /// Spacing is recalculated only while the tile view is visible.
        /// </summary>
        private void lvTiles_Resize(object sender, EventArgs e)
        {
            if (lvIssueTiles.Visible)
            {
                UpdateTileViewSpacing();
            }
        }

        /// <summary>
        /// Fits as many tile columns as the width allows, with at least one, and then spreads the
        /// leftover width evenly. For example, width 1000 with tile width 160 and margin 10 gives
        /// 180 per tile, so 5 columns with spacing 200. The row spacing is tile height plus
        /// vertical margin plus one text line.
        /// </summary>
        private void UpdateTileViewSpacing()
        {
            int width = this.lvIssueTiles.ClientSize.Width;
            int columns = Math.Max(width / (iTileWidth + 2 * iMarginHorizontal), 1);
            ListViewItem_SetSpacing(this.lvIssueTiles, (short)(width / columns),(short)(iTileHeight + iMarginVertical + lvIssueTiles.Font.Height));
        }

        /// <summary>
        /// Shows the grid and hides the tiles. Only when coming from the tile view does it drop the
        /// tile caches and carry the selection across. Settings are saved, the view icon is set and
        /// the grid is focused in every case.
        /// </summary>
        public void ShowIssueListView()
        {
            this.lvIssueTiles.Visible = false;
            this.dgvIssues.Visible = true;
            // Captured before the switch, while the previous view still reports the focus.
            var focusedItemIndex = GetFocusedItemIndex();

            if (Globals._isTileView)
            {
                ClearTileCache();
                Globals._isTileView = false;
                if (this.dataTable.Rows.Count > 0)
                {
                    var selectedItemIndices = GetSelectedItemIndicesFromTileView();
                    
                    RefreshIssueListView();

                    FocusOnListViewItemByItemIndex(focusedItemIndex, true);

                    // The selection handler is detached so the programmatic selection below does
                    // not fire once per row. `ShowIssueData` is then called once explicitly, and
                    // the handler is re-attached even when an exception is swallowed.
                    StopListViewSelectionChangeHandling();
                    try
                    {
                        this.ClearListViewSelection();

                        // When every row was selected in the tiles, `SelectAll` is used instead of
                        // selecting rows one by one; with no selection, the first row is selected.
                        if (selectedItemIndices.Count == this.dataTable.Rows.Count)
                        {
                            this.dgvIssues.SelectAll();
                        }
                        else if(selectedItemIndices.Count > 0)
                        {
                            SelectItemsInListViewByItemIndices(selectedItemIndices);
                        }
                        else
                        {
                            SelectItemInListViewByItemIndex(0);
                        }
                        ShowIssueData(true);
                    }
                    catch (Exception)
                    {
                        // nothing to do here;
                    }
                    StartListViewSelectionChangeHandling();
                }
                SetButtonsForListViewItemSelection();
            }
            Globals.SaveSettings();
            this.tsDropDownButton_View.Image = IconHelper.GetIconWithSuffix("Icon_ListView");
            this.dgvIssues.Select();
            this.dgvIssues.Focus();
        }

        /// <summary>
        /// Shows the tiles and hides the grid. When coming from the list view, it carries the
        /// selection across with the tile handler detached and then refreshes the tile view. The
        /// size is then stored as 0, 1 or 2 for Small, Medium and Large, and the matching icon is
        /// set.
        /// </summary>
        public void ShowIssueTileView(TileViewSize size)
        {
            this.lvIssueTiles.Visible = true;
            this.dgvIssues.Visible = false;
            var focusedItemIndex = GetFocusedItemIndex();

            if (!Globals._isTileView)
            {
                Globals._isTileView = true;
                if (this.dataTable.Rows.Count > 0)
                {
                    var selectedItemIndices = GetSelectedItemIndicesFromListView();
                    StopTileViewSelectionChangeHandling();
                    try
                    {
                        this.ClearTileViewSelection();

                        if (selectedItemIndices.Count == this.dataTable.Rows.Count)
                        {
                            this.SelectAllIssuesInTileView();
                        }
                        else if (selectedItemIndices.Count > 0)
                        {
                            SelectItemsInTileViewByItemIndices(selectedItemIndices);
                        }
                        else
                        {
                            SelectItemInTileViewByItemIndex(0);
                        }
                        ShowIssueData(true);
                    }
                    catch (Exception)
                    {
                    }
                    StartTileViewSelectionChangeHandling();

                    RefreshIssueTileView();
                }
            }

            switch (size)
            {
                case TileViewSize.Small:
                    Globals.iTileSize = 0;
                    this.tsDropDownButton_View.Image = IconHelper.GetIconWithSuffix("Icon_TileView_Small");
                    break;
                case TileViewSize.Medium:
                    Globals.iTileSize = 1;
                    this.tsDropDownButton_View.Image = IconHelper.GetIconWithSuffix("Icon_TileView_Medium");
                    break;
                case TileViewSize.Large:
                    Globals.iTileSize = 2;
                    this.tsDropDownButton_View.Image = IconHelper.GetIconWithSuffix("Icon_TileView_Large");
                    break;
            }

            Globals.SaveSettings();
            this.lvIssueTiles.Select();
            this.lvIssueTiles.Focus();
            SetSelectedTileSize();
            // Focus is restored last, after the tile size has been applied.
            FocusOnTileViewItemByItemIndex(focusedItemIndex);
        }

        /// <summary>
        /// Treats the keys of `_dictIssueIndexToItemIndex` as the issues currently shown, returned
        /// in dictionary order rather than display order. With `includeClosedIssues` false, issues
        /// with status DONE are left out.
        /// </summary>
        internal List<BC_Issue> GetAllVisibleIssues(bool includeClosedIssues = true)
        {
            var result = new List<BC_Issue>();
            var proj = Globals.mDataModel.GetActiveProject();
            foreach (var issueIndex in _dictIssueIndexToItemIndex.Keys)
            {
                var issue = proj.GetIssueByIndex(issueIndex);
                if (!includeClosedIssues && issue.GetStatus() == (uint)Globals.BCStatus.DONE)
                {
                    continue;
                }

                result.Add(issue);
            }

            return result;
        }

        public void OpenClashImportForm(bool isModelSpecificationResult = false, bool isReportingAsMultipleIssues = true)
        {
            // Opens the clash import dialog modally, passing callbacks for adding and selecting
            // created issues and the last used values.
            var clashImport = new ClashImport(AddCreatedIssue, SelectAddedIssue, isModelSpecificationResult,
                isReportingAsMultipleIssues, lastUsedValues);
            clashImport.ShowDialog();
        }

        /// <summary>
        /// Collects the selected or all shown issues and asks the conflict API which of them are
        /// conflict issues. Each one that is found and supported is updated, possibly closed or
        /// reopened, and, if changed, given a new comment with a default viewpoint and a batched
        /// screenshot. Returns the number of conflict issues found, not the number changed.
        /// </summary>
        public int UpdateIssues(bool selectedIssuesOnly, bool closeIssuesWhereAllConflictsAreSolved, bool reopenPreviouslyClosedIssues, string comment, bool showMessageBox = true)
        {
            List<BC_Issue> issues;

            if (selectedIssuesOnly)
            {
                // `reopenPreviouslyClosedIssues` doubles as the include-closed flag, so closed
                // issues are considered only when reopening is allowed.
                issues = GetSelectedIssues(reopenPreviouslyClosedIssues);
            }
            else
            {
                issues = GetAllVisibleIssues(reopenPreviouslyClosedIssues);
            }

            var issueGuids = new string[issues.Count];
            for (int i = 0; i < issues.Count; i++)
            {
                issueGuids[i] = issues[i].GetGuid();
            }

            var conflictIssues = Zoom.IssueAPI.GetConflictIssues(issueGuids);
            Zoom.IssueAPI.StartProgress(conflictIssues.Length, Localization.GetText(Globals.CT_UPDATE_ISSUES_START));
            // Kept false while the loop runs and set back to true after it.
            Globals.triggerComponentDialog = false;

            var issuesToUpdate = new Dictionary<uint, BC_ViewPoint>();
            for (int i = 0; i < conflictIssues.Length; i++)
            {
                Zoom.IssueAPI.UpdateProgress(i + 1, Localization.GetText(Globals.CT_UPDATE_ISSUES_STEP, i + 1, conflictIssues.Length));
                var conflictIssueGuid = conflictIssues[i];
                var issue = Globals.mDataModel.GetActiveProject().GetIssueByGuid(conflictIssueGuid);
                if (issue != null)
                {
                    // An issue with unsupported conflicts is skipped after the project-level
                    // update message is shown, once.
                    if (!Zoom.IssueAPI.AreAllConflictsSupported(conflictIssueGuid))
                    {
                        App_Interface.ShowUpdateMessageForProjectOnce();
                        continue;
                    }

                    bool issueUpdated = Zoom.IssueAPI.UpdateConflictIssue(conflictIssueGuid);
                    if (closeIssuesWhereAllConflictsAreSolved || reopenPreviouslyClosedIssues)
                    {
                        var issueConflictStatus = Zoom.IssueAPI.GetIssueConflictStatus(conflictIssueGuid);
                        // Closes only when nothing is reported or unknown and at least one
                        // conflict is resolved. For example, 0 reported, 0 unknown and 3 resolved
                        // gives DONE. Reopening needs at least one reported conflict, so the two
                        // rules never both apply.
                        if (closeIssuesWhereAllConflictsAreSolved && issueConflictStatus.NumReported == 0 &&
                            issueConflictStatus.NumUnknown == 0 && issueConflictStatus.NumResolved > 0 &&
                            issue.GetStatus() != (uint) Globals.BCStatus.DONE)
                        {
                            issue.SetStatus((uint) Globals.BCStatus.DONE);
                            issueUpdated = true;
                        }

                        if (reopenPreviouslyClosedIssues && issueConflictStatus.NumReported > 0 &&
                            issue.GetStatus() != (uint)Globals.BCStatus.ACTIVE)
                        {
                            issue.SetStatus((uint) Globals.BCStatus.ACTIVE);
                            issueUpdated = true;
                        }
                    }

                    if (issueUpdated)
                    {
                        Zoom.IssueAPI.ZoomToConflictIssue(conflictIssueGuid, false);
                        var issueComment = issue.CreateComment();
                        if (!string.IsNullOrEmpty(comment))
                        {
                            issueComment.SetText(comment);
                        }

                        var viewPoint = issueComment.CreateViewPointWithSortedComponents();
                        viewPoint.MarkAsDefaultViewPoint();
                        // The screenshot is taken into a batch, and its batch index keys the
                        // viewpoint that will receive the snapshot later.
                        var batchIndex = App_Interface.AddScreenShotToBatch();

                        Utils.UseClashIssueSettings((() => App_Interface.SetView3D(viewPoint)));

                        issuesToUpdate.Add(batchIndex, viewPoint);
                    }
                }

                // Snapshots are saved from the batch once 25 viewpoints are pending, or when the
                // loop reaches the last conflict issue. The pending set is then cleared.
                const int maxIssuesToUpdatePerBatch = 25;
                if (issuesToUpdate.Count >= maxIssuesToUpdatePerBatch || (i == conflictIssues.Length - 1))
                {
                    foreach (var toUpdate in issuesToUpdate)
                    {
                        BC_ViewPoint viewPoint = toUpdate.Value;
                        Utils.SaveSnapshotFromBatch(ref viewPoint, toUpdate.Key);
                    }
                    issuesToUpdate.Clear();
                }
            }

            if (conflictIssues.Length > 0)
            {
                // The analytics category depends on whether robot mode is active.
                SharedAnalytics.TrackEvent(_robotModeActive ? "Nightshift" : "Issue management", "Update smart issues", conflictIssues.Length);
            }

            Globals.triggerComponentDialog = true;
            Zoom.IssueAPI.EndProgress();

            // All collected issues are marked changed, not only those updated above.
            MarkIssuesChanged(issues);
            UpdateIssueList(false);
            RefreshIssueView(showMessageBox);
            App_Interface.RefreshSynchronizationButtonStatus();
            return conflictIssues.Length;
        }

        /// <summary>
        /// Shows the update options dialog modally; only OK starts the update with the chosen
        /// options.
        /// </summary>
        private void OpenUpdateIssueForm(bool showMessageBox = true)
        {
            var updateIssue = new UpdateIssue();
            updateIssue.ShowDialog();

            if (updateIssue.DialogResult == DialogResult.OK)
            {
                var selectedIssuesOnly = updateIssue.SelectedIssuesOnly;
                var closeIssuesWhereAllConflictsAreSolved = updateIssue.CloseIssuesWhereAllConflictsAreSolved;
                var reopenPreviuoslyClosedIssues = updateIssue.ReopenPreviuoslyClosedIssues;
                var comment = updateIssue.Comment;

                UpdateIssues(selectedIssuesOnly, closeIssuesWhereAllConflictsAreSolved, reopenPreviuoslyClosedIssues, comment, showMessageBox);
            }
        }

        /// <summary>
        /// Selects all tiles in one native call with the handler detached, then calls the handler
        /// once directly, so selection-dependent UI updates one time.
        /// </summary>
        private void SelectAllIssuesInTileView()
        {
            StopTileViewSelectionChangeHandling();
            NativeMethods.SetItemState(lvIssueTiles, -1, 2, 2);
            StartTileViewSelectionChangeHandling();

            this.lvTiles_SelectedIndexChanged(this.lvIssueTiles, EventArgs.Empty);
        }

        /// <summary>
        /// Removing before adding keeps the handler attached at most once, since removing a handler
        /// that is not attached does nothing.
        /// </summary>
        private void StartTileViewSelectionChangeHandling()
        {
            // protect from duplicates
            lvIssueTiles.SelectedIndexChanged -= lvTiles_SelectedIndexChanged;
            lvIssueTiles.SelectedIndexChanged += lvTiles_SelectedIndexChanged;
        }

        private void StopTileViewSelectionChangeHandling()
        {
            lvIssueTiles.SelectedIndexChanged -= lvTiles_SelectedIndexChanged;
        }

        /// <summary>
        /// Same remove-then-add pattern for the grid's selection handler.
        /// </summary>
        private void StartListViewSelectionChangeHandling()
        {
            // protect from duplicates
            this.dgvIssues.SelectionChanged -= this.dgvIssues_SelectionChanged;
            this.dgvIssues.SelectionChanged += this.dgvIssues_SelectionChanged;
        }

        private void StopListViewSelectionChangeHandling()
        {
            this.dgvIssues.SelectionChanged -= this.dgvIssues_SelectionChanged;
        }

        /// <summary>
        /// Clears the tile selection without firing the selection handler.
        /// </summary>
        private void DeselectAllIssuesInTileView()
        {
            var selectedIndices = lvIssueTiles.SelectedIndices;
            StopTileViewSelectionChangeHandling();
            lvIssueTiles.SelectedIndices.Clear();
            StartTileViewSelectionChangeHandling();
        }

        private void ClearListViewSelection()
        {
            this.dgvIssues.ClearSelection();
        }

        private void ClearTileViewSelection()
        {
            this.DeselectAllIssuesInTileView();
        }
    }
}
