/*
 * Drives the issue grid of the main control and its column chooser. A header click sets the sort
 * column and direction. SortIssues applies them through the data table's default view, replaces
 * the table with the sorted copy and rebuilds the two maps between issue indices and item
 * positions, and then focus and selection are restored by issue index. The column-chooser menu
 * only records toggles in flags while it is open, and applies visibility, order and resizing when
 * it closes, unless Escape was pressed. Other members read snapshots, viewpoints and display
 * strings from the active project and pass most exceptions to the global handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JaltaTraZOOMIssue;
using PRIVIVEX.Source.Core;

// ReSharper disable LocalizableElement
namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Only the issue's default snapshot is considered. A null issue or an issue without one
        /// does nothing, and exceptions go to Globals.HandleException instead of reaching the
        /// caller.
        /// </summary>
        private bool LoadPicture_Snapshot(BC_Issue issue)
        {
            bool bRet = false;

            if (issue != null)
            {
                try
                {
                    if (issue.HasDefaultSnapShot())
                    {
                        BC_SnapShot ss = issue.GetDefaultSnapShot();
                        GetSnapshotThumbnail(ss);
                    }
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Resolves the issue by its position in the active project and then delegates. An
        /// out-of-range index yields a null issue, which the overload turns into a null viewpoint.
        /// For example, with 3 issues, index 3 fails the bound check, and with no issues every
        /// index fails.
        /// </summary>
        private BC_ViewPoint GetViewPoint(uint issueIndex, uint commentIndex)
        {
            BC_Project project = Globals.mDataModel.GetActiveProject();
            BC_Issue issue = null;
            uint numIssues = project.GetNumberOfIssues();
            if (numIssues > 0 && issueIndex < numIssues)
            {
                issue = project.GetIssueByIndex(issueIndex);
            }

            return GetViewPoint(issue, commentIndex);
        }

        /// <summary>
        /// Yields null when the issue is null, when commentIndex is not below the count from
        /// GetNumberOfCommentsSafe, or when the comment has no viewpoint. Any exception is
        /// swallowed and also yields null.
        /// </summary>
        private BC_ViewPoint GetViewPoint(BC_Issue issue, uint commentIndex)
        {
            BC_ViewPoint viewPoint = null;

            try
            {
                BC_Comment comment = null;
                if (issue != null)
                {
                    uint numComments = GetNumberOfCommentsSafe(issue, true);
                    if (numComments > 0 && commentIndex < numComments)
                    {
                        comment = issue.GetCommentByIndex(commentIndex);
                    }
                }

                if (comment != null)
                {
                    if (comment.HasViewPoint())
                    {
                        viewPoint = comment.GetViewPoint();
                    }
                }

            }
            catch (Exception)
            {
            }
            return viewPoint;
        }


        /// <summary>
        /// Prefers the thumbnail over the full image. For whichever is present, it reads the size,
        /// allocates a buffer of exactly that length, fills it and resets the zoom message. Returns
        /// true when either exists, and false for a null snapshot or when neither exists.
        /// </summary>
        private bool GetSnapshotThumbnail(BC_SnapShot snapshot)
        {
            bool bRet = false;
            if (snapshot != null)
            {
                if (snapshot.HasThumbnail())
                {
                    uint size = snapshot.GetThumbnailSize();
                    byte[] bytes = new byte[size];
                    snapshot.GetThumbnail(bytes, size);
                    ResetZoomMessage();

                    bRet = true;
                }
                else if (snapshot.HasImage())
                {
                    uint size = snapshot.GetImageSize();
                    byte[] bytes = new byte[size];
                    snapshot.GetImage(bytes, size);
                    ResetZoomMessage();
                    bRet = true;
                }
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        private void tsButton_Publish_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("JaltaTra", "Synchronize BCFM");
            Synchronize();
        }

        /// <summary>
        /// Automatic pulling is suspended for the whole operation, and ResumeAutoPull sits after
        /// the try/catch, so it runs even when a step throws. Publishing happens only when the
        /// web-service parameters are enabled.
        /// </summary>
        public void Synchronize()
        {
            SuspendAutoPull(true);

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (Globals.mWS_Params.IsEnabled)
                {
                    PublishProject();
                }

                SuspendControlsDrawing();
                // The order matters: the table is rebuilt, then sorted (which also rebuilds the
                // index maps), and only then is the first item of the new order focused and
                // selected.
                RegenerateIssueDataTable();
                SortIssues();
                FocusOnItemByItemIndex(0);
                SelectItemByItemIndex(0);
                RefreshIssueView(true);
                ShowIssueData(false);
                OnSynchronize();

                ResumeControlsDrawing();
                
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            ResumeAutoPull();
        }

        private void tsSplitButton_Open_ButtonClick(object sender, EventArgs e)
        {
            Open_File(string.Empty, false);
        }

        public void ImportBcfFile()
        {
            Open_File(string.Empty, false);
        }

        /// <summary>
        /// Returns true only for a non-null issue that reports changes. A null issue gives false.
        /// </summary>
        private bool IssueHasChanges(BC_Issue issue)
        {
            bool bRet = false;
            if (issue != null && issue.HasChanges())
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Switching every column to programmatic sort stops the grid from sorting on its own when
        /// a header is clicked. Sorting is instead done by SortIssues on the data table. Each row's
        /// text colour is then taken from its bound DataRow through GetRowColor.
        /// </summary>
        private void dgvIssues_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                foreach (DataGridViewColumn column in dgvIssues.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                foreach (DataGridViewRow row in dgvIssues.Rows)
                {
                    var dataRowView = row.DataBoundItem as DataRowView;
                    if (dataRowView != null)
                    {
                        DataRow oDataRow = dataRowView.Row;
                        if (oDataRow != null)
                        {
                            row.DefaultCellStyle.ForeColor = GetRowColor(oDataRow);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

#region column header selection context menu

        /// <summary>
        /// Clears the escape and structure-changed flags left from an earlier opening. It then
        /// attaches the key handler and refreshes the item states from the active project.
        /// </summary>
        private void ctxIssueGridColumnSelect_Opening(object sender, CancelEventArgs e)
        {
            bIssueColumnSelectEscapeKeyPressed = false;

            // reset context menu state and install key handler
            bIssueGridColumnStructureChanged = false;
            // The Closing handler detaches this handler only when the close actually goes ahead. A
            // cancelled close keeps it attached while the menu stays open.
            ctxIssueGridColumnSelect.PreviewKeyDown += ctxIssueGridColumnSelect_PreviewKeyDown;

            UpdateIssueGridColumnContextMenuItemStates(GetActiveProject());
        }

        /// <summary>
        /// Every item click triggers a close attempt. A column toggle sets
        /// bKeepIssueGridColumnSelectVisible, so that attempt is cancelled, and the flag is cleared
        /// at the end of this handler. The next real dismissal therefore proceeds with
        /// bIssueGridColumnStructureChanged still set and applies the changes. Escape overrides the
        /// cancel and discards the changes. Visible columns are the "issue"-prefixed items that are
        /// visible, enabled and checked (ImageIndex 0), or the default set when resetting.
        /// </summary>
        private void ctxIssueGridColumnSelect_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Suppress close if showing is active
            e.Cancel = bKeepIssueGridColumnSelectVisible;

            if (bIssueColumnSelectEscapeKeyPressed)
            {
                // close the drop down and don't save the column states
                e.Cancel = false;
                bIssueGridColumnStructureChanged = false;
            }
            else
            {
                // store current column visibilities
                var visibleIssueColumnNames = mIssueGridColumnsDefaultVisible;
                if (!bResetIssueGridColumnsVisibility)
                {
                    visibleIssueColumnNames = ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>().ToArray()
                        .Where(mi => mi.Name.StartsWith("issue")).ToArray()
                        .Where(mi => mi.Visible && mi.Enabled && mi.ImageIndex == 0)
                        .Select(mi => mi.Name).ToArray();
                }

                // Reset and resize both suspend the per-column state saving. They apply visibility
                // only if something changed or a reset was requested, resize the columns, and then
                // save the states once.
                if (bResizeIssueGridColumns || bResetIssueGridColumnsVisibility)
                {
                    // don't trigger the individual states updating mechanism, we have a manual update here
                    mIssueGridSuspendColumnStateSave = true;

                    // apply column visibility changes
                    if (bIssueGridColumnStructureChanged || bResetIssueGridColumnsVisibility)
                        UpdateIssueGridColumnsVisibility(visibleIssueColumnNames, bResetIssueGridColumnsVisibility);

                    // automatically resize columns
                    ResizeIssueGridViewColumnsNext();

                    // save column states, re-enable state saving
                    mIssueGridSuspendColumnStateSave = false;
                    SaveIssueGridColumnStates();
                }
                else if (!bKeepIssueGridColumnSelectVisible && bIssueGridColumnStructureChanged)
                {
                    // don't trigger the individual states updating mechanism, we have a manual update here
                    mIssueGridSuspendColumnStateSave = true;

                    // apply column visibility changes
                    UpdateIssueGridColumnsVisibility(visibleIssueColumnNames, bResetIssueGridColumnsVisibility);

                    // save column states, re-enable state saving
                    mIssueGridSuspendColumnStateSave = false;
                    SaveIssueGridColumnStates();
                }

                if (bIssueGridColumnStructureChanged)
                {
                    SharedAnalytics.TrackEvent("Issue management", "Custom header column used");
                }
            }

            // A cancelled close leaves the key handler in place, because the menu is still open.
            if (!e.Cancel)
            {
                // uninstall key handler on actual drop down closing
                ctxIssueGridColumnSelect.PreviewKeyDown -= ctxIssueGridColumnSelect_PreviewKeyDown;
            }

            // reset context menu state
            bResetIssueGridColumnsVisibility = false;
            bResizeIssueGridColumns = false;
            bKeepIssueGridColumnSelectVisible = false;
            bIssueColumnSelectEscapeKeyPressed = false;
        }

        /// <summary>
        /// Detect escape key to cancel the current changes.
        /// </summary>
        private void ctxIssueGridColumnSelect_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Records whether the latest key was Escape. Any other key clears the flag again, so
            // only an Escape pressed last discards the changes.
            bIssueColumnSelectEscapeKeyPressed = e.KeyCode == Keys.Escape;
        }

        /// <summary>
        /// The reset and resize items only set flags that the Closing handler reads. Any other menu
        /// item flips its check image between 0 (shown) and -1 (hidden), marks the structure as
        /// changed and holds the menu open.
        /// </summary>
        private void ctxIssueGridColumnSelect_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!(e.ClickedItem is ToolStripMenuItem))
                return;

            var enteredItem = (ToolStripMenuItem)e.ClickedItem;

            if (ReferenceEquals(enteredItem, tsMenuItem_ColumnContextReset))
            {
                bResetIssueGridColumnsVisibility = true;
                return;
            }

            if (ReferenceEquals(enteredItem, tsMenuItem_ColumnContextResize))
            {
                bResizeIssueGridColumns = true;
                return;
            }

            enteredItem.ImageIndex = enteredItem.ImageIndex == -1 ? 0 : -1;
            bKeepIssueGridColumnSelectVisible = true;
            bIssueGridColumnStructureChanged = true;
        }

        /// <summary>
        /// A column whose "issue"-prefixed menu item is not in visibleFields is hidden, and a
        /// column named in visibleFields is shown. A column matching neither, such as one without a
        /// menu item, keeps its current visibility. With resetOrder, each column's display position
        /// is set back to its index in the collection.
        /// </summary>
        private void UpdateIssueGridColumnsVisibility(IEnumerable<string> visibleFields, bool resetOrder)
        {
            // store invisible field entries
            var invisibleGridViewIssueFields =
                ctxIssueGridColumnSelect.Items.OfType<ToolStripMenuItem>().ToArray()
                    .Where(mi => mi.Name.StartsWith("issue")).ToArray()
                    .Where(mi => !visibleFields.Contains(mi.Name))
                    .Select(mi => mi.Name).ToArray();

            // update shown columns
            foreach (var column in dgvIssues.Columns.OfType<DataGridViewColumn>())
            {
                if (invisibleGridViewIssueFields.Contains(column.Name))
                {
                    column.Visible = false;
                }
                else if (visibleFields.Contains(column.Name))
                {
                    column.Visible = true;
                }
            }

            if (resetOrder)
            {
                foreach (var column in dgvIssues.Columns.OfType<DataGridViewColumn>())
                {
                    column.DisplayIndex = column.Index;
                }
            }
        }
        #endregion
        /// <summary>
        /// Right-clicking a header opens the column chooser at the cursor instead of sorting.
        /// </summary>
        private void dgvIssues_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // add context menu to the header row, shows column selection (as in Intellij IDEA)
            if (e.Button == MouseButtons.Right)
            {
                ctxIssueGridColumnSelect.Show(Cursor.Position);
                return;
            }

            // sorting by clicking on header
            newColumn = dgvIssues.Columns[e.ColumnIndex];
            oldColumn = previousSortedColumn;

            // toggle sorts
            if (oldColumn != null)
            {
                if (oldColumn == newColumn && direction == ListSortDirection.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                }
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            // Sort favorites with descending as default on first sort
            if (ReferenceEquals(previousSortedColumn, newColumn) == false)
            {
                if (newColumn.Name == Globals.ISSUE_COLUMNNAME_FAVORITES)
                {
                    direction = ListSortDirection.Descending;
                }
            }

            previousSortedColumn = newColumn;

            SetSortingGlyphs();

            // Selection and focus are captured as issue indices before sorting, because item
            // positions change with the new order. They are restored through the maps that
            // SortIssues rebuilds.
            var selectedIndexes = Globals._isTileView ? GetSelectedIssueIndicesFromTileView() : GetSelectedIssueIndicesFromListView();
            var focusedIndex = GetFocusedIssueIndex();
            
            SortIssues();
            FocusOnItemByIssueIndex(focusedIndex, true);
            SelectItemsByIssueIndices(selectedIndexes);
            RefreshIssueView(true);
            ShowIssueData(true);
        }

        /// <summary>
        /// Sets the sort to issue number ascending and updates the glyphs. It neither reorders the
        /// table nor changes previousSortedColumn, so the next SortIssues call applies it and the
        /// next header click still toggles against the old column.
        /// </summary>
        private void ResetIssueSorting()
        {
            newColumn = dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_NR];
            direction = ListSortDirection.Ascending;
            SetSortingGlyphs();
        }

        /// <summary>
        /// Only the current sort column shows a glyph matching the direction. Every other header is
        /// cleared.
        /// </summary>
        private void SetSortingGlyphs()
        {
            foreach (DataGridViewColumn dgvColumn in dgvIssues.Columns)
            {
                if (dgvColumn == newColumn)
                {
                    dgvColumn.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending
                        ? SortOrder.Ascending
                        : SortOrder.Descending;
                }
                else
                {
                    dgvColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// bIssuesLoading makes the cell-edit and cell-click handlers ignore events while the table
        /// is replaced. The sort expression is a column name plus " asc" or " desc". For example,
        /// sorting the modified-on column descending gives "issueSortDate desc".
        /// </summary>
        private void SortIssues()
        {
            bIssuesLoading = true;
            DataView dataView = dataTable.DefaultView;
            // This local string shadows the direction field, which holds the enum value.
            string direction = this.direction == ListSortDirection.Ascending ? " asc" : " desc";

            // With no sort column chosen, rows are sorted by the number column directly, and the
            // grid scrolls to the top when it has rows.
            if (newColumn == null)
            {
                dataView.Sort = Globals.ISSUE_COLUMNNAME_NR + direction;
                if (dgvIssues.RowCount > 0)
                {
                    dgvIssues.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            // Issue number is sorted as string, which doesn't work. Custom column needs to be used.
            else if (newColumn.Name == Globals.ISSUE_COLUMNNAME_NR)
            {
                dataView.Sort = "issueSortNr" + direction;
            }
            else if (newColumn.Name == Globals.ISSUE_COLUMNNAME_MODIFIEDON)
            {
                dataView.Sort = "issueSortDate" + direction;
            }
            else if (newColumn.Name == Globals.ISSUE_COLUMNNAME_FAVORITES)
            {
                dataView.Sort = "issueSortFavorites" + direction;
            }
            else if (newColumn.Name == Globals.ISSUE_COLUMNNAME_DEADLINE)
            {
                dataView.Sort = Globals.ISSUE_SORT_COLUMNNAME_DEADLINE + direction;
            }
            else
            {
                dataView.Sort = newColumn.Name + direction;
            }

            // Setting Sort orders only the view. ToTable copies the rows in that order, so the new
            // table's row order becomes the item order used by the index maps.
            dataTable = dataView.ToTable();

            RegenerateIssueIndexDictionaries();
            ClearTileCache();
            bIssuesLoading = false;
        }

        /// <summary>
        /// Maps each row position to the issue index stored in that row, in both directions. For
        /// example, rows holding indices 5, 2 and 7 give item 0↔5, 1↔2 and 2↔7. A duplicate issue
        /// index keeps its last item in the issue-to-item map.
        /// </summary>
        private void RegenerateIssueIndexDictionaries()
        {
            _dictIssueIndexToItemIndex.Clear();
            _dictItemIndexToIssueIndex.Clear();
            uint issueIndex = uint.MaxValue;
            int itemIdx = 0;

            foreach (DataRow row in dataTable.Rows)
            {
                if (uint.TryParse(row[Globals.ISSUE_COLUMNNAME_INDEX].ToString(), out issueIndex))
                {
                    _dictIssueIndexToItemIndex[issueIndex] = itemIdx;
                    _dictItemIndexToIssueIndex[itemIdx] = issueIndex;
                    itemIdx++;
                }
                else
                {
                    // A row whose index does not parse as uint throws, and the maps are left
                    // filled only up to that row.
                    throw new Exception();
                }
            }
        }

        /// <summary>
        /// Commits a dirty cell at once, so the change reaches the bound row without waiting for
        /// the cell to lose focus. This is skipped while issues are loading.
        /// </summary>
        private void dgvIssues_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvIssues.IsCurrentCellDirty && !bIssuesLoading)
            {
                dgvIssues.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvIssues_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Acts only on data rows (RowIndex -1 is the header), only in the publish column,
                // and not while loading.
                if (e.RowIndex != -1 && e.ColumnIndex == dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].Index &&
                    bIssuesLoading==false)
                {
                    ProcessLeftClickOnItemActionIcon(e.RowIndex);
                }
                
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// An issue without an owner shows the localized unassigned text. An owner is resolved by
        /// its index in the active project's users.
        /// </summary>
        private string GetAssignedTo(BC_Issue issue)
        {
            if(issue.HasOwner())
            {
                uint owner = issue.GetOwnerIndex();
                return GetUserNameByIndex(owner);
            }
            else
            {
                return PRIVIVEX.Localization.GetText(Globals.GUI_UNASSIGNED);
            }            
        }

        /// <summary>
        /// Any failure in reading the creator returns an empty string after the global handler
        /// runs.
        /// </summary>
        private string GetAuthor(BC_Issue issue)
        {
            string author = string.Empty;

            try
            {
                author = issue.GetCreator().GetName();
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }

            return author;
        }

        private string GetModifiedBy(BC_Issue issue)
        {
            string modifiedBy = string.Empty;

            try
            {
                uint modifier = issue.GetModifierIndex();
                modifiedBy = GetUserNameByIndex(modifier);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);                
            }

            return modifiedBy;
        }

        /// <summary>
        /// Both a failed lookup and an invalid index return an empty string after the global
        /// handler runs.
        /// </summary>
        private string GetUserNameByIndex(uint userIdx)
        {
            string user = string.Empty;

            try
            {
                user = Globals.mDataModel.GetActiveProject().GetUserByIndex(userIdx).GetName();
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }
            return user;
        }

        /// <summary>
        /// The issue's area index is turned into the project's area label. A failure returns an
        /// empty string.
        /// </summary>
        private String GetIssueArea(BC_Issue issue)
        {
            string area = string.Empty;

            try
            {
                area = Globals.mDataModel.GetActiveProject().GetAreaLabelByIndex(issue.GetArea());
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }

            return area;
        }

        /// <summary>
        /// Each of the issue's label indices is mapped to the project's label text, and the results
        /// are joined with ", ". Two labels give "A, B", and an issue with no labels gives an empty
        /// string.
        /// </summary>
        private string GetIssueLabels(BC_Issue issue)
        {
            string labels = string.Empty;
            var project = Globals.mDataModel.GetActiveProject();

            try
            {
                IEnumerable<string> labelsAll = Enumerable.Range(0, (int)issue.GetNumberOfLabels())
                    .Select(li => project.GetIssueLabelLabelByIndex(issue.GetLabelByIndex((uint)li)))
                    .ToArray();
                labels = String.Join(", ", labelsAll);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }

            return labels;
        }

        /// <summary>
        /// The approver query is lazy and runs inside String.Join, so a failure while reading names
        /// still falls within the try and yields an empty string.
        /// </summary>
        private string GetIssueApprovers(BC_Issue issue)
        {
            string approvers = string.Empty;
            Globals.mDataModel.GetActiveProject();

            try
            {
                IEnumerable<string> approverNames = Enumerable.Range(0, (int)issue.GetNumberOfApprovers())
                    .Select(li => issue.GetApproverByIndex((uint)li).m_pUser)
                    .Select(usr => usr.GetName());
                approvers = String.Join(", ", approverNames);
            }
            catch(Exception ex)
            {
                Globals.HandleException(ex);
            }

            return approvers;
        }

        /// <summary>
        /// Flips the issue's publish flag and sets the row's icon to the new state. A newly
        /// included issue gets the sync icon when the web service is enabled, or the check icon
        /// otherwise. An excluded issue gets the hold icon.
        /// </summary>
        private void ToggleIssuePublish(ref BC_Issue issue, DataRow dataRow)
        {
            bool published = issue.IsIncludedInPublish();
            issue.IncludeInPublish(!published);

            if (published == false)
            {
                if (Globals.mWS_Params.IsEnabled)
                {
                    SharedAnalytics.TrackEvent("JaltaTra", "Allow to publish");
                    dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("MainDialog_SyncSmall");
                }
                else
                {
                    dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("Icon_Check");
                }
            }
            else
            {
                SharedAnalytics.TrackEvent("JaltaTra", "Put on hold");
                dataRow[Globals.ISSUE_COLUMNNAME_TOPUBLISH] = IconHelper.GetIconWithSuffix("Icon_Hold");
            }
        }

        /// <summary>
        /// Sets _listCellClicked only when the hit row index is at least 0 and below the tile
        /// view's item count. Presses outside that range are ignored.
        /// </summary>
        private void dgvIssues_MouseDown(object sender, MouseEventArgs e)
        {
            var info = dgvIssues.HitTest(e.X, e.Y);
            if (info.RowIndex <= -1 || info.RowIndex >= lvIssueTiles.Items.Count)
                return;
            _listCellClicked = true;
            
        }

        private void dgvIssues_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 &&
                    bIssuesLoading==false)
                {
                    
                    // Adding the mouse offset within the cell to the cell's top-left corner gives
                    // a point relative to the grid, which is then converted to screen coordinates
                    // for the menu.
                    if (e.Button == MouseButtons.Right && Globals.mWS_Params.IsEnabled)
                    {
                        var cell = dgvIssues.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                        var relativeMousePosition = cell.Location;

                        relativeMousePosition.X = relativeMousePosition.X + e.Location.X;
                        relativeMousePosition.Y = relativeMousePosition.Y + e.Location.Y;

                        var absoluteMousePosition = dgvIssues.PointToScreen(relativeMousePosition);

                        bool bAlreadySelected = dgvIssues.Rows[e.RowIndex].Selected;

                        // An unselected row clicked with Shift, or with neither Shift nor Ctrl,
                        // replaces the selection. A Ctrl-click, or a click on an already selected
                        // row, keeps the current multi-selection for the context menu.
                        if ((Control.ModifierKeys.HasFlag(Keys.Shift) && bAlreadySelected == false)
                            || (!Control.ModifierKeys.HasFlag(Keys.Shift) &&
                                !Control.ModifierKeys.HasFlag(Keys.Control) && bAlreadySelected == false))
                        {
                            // The row indices are copied first, because deselecting rows changes
                            // SelectedRows while it is being iterated.
                            var selectedIndexes = new List<int>();
                            for (int i = 0; i < dgvIssues.SelectedRows.Count; ++i)
                            {
                                selectedIndexes.Add(dgvIssues.SelectedRows[i].Index);
                            }

                            foreach (var selectedIndex in selectedIndexes)
                            {
                                dgvIssues.Rows[selectedIndex].Selected = false; // deselect all
                            }

                            // since the row is not selected, make it selected
                            dgvIssues.Rows[e.RowIndex].Selected = true;
                        }

                        ProcessRightClickOnItem(e.RowIndex).Show(absoluteMousePosition);
                    }

                    // The scroll position and _listCellClicked are set only for the duration of
                    // the IssuePanelClicked call, and are reset afterwards (-1 meaning no
                    // position).
                    _firstDisplayedScrollingRowIndex = dgvIssues.FirstDisplayedScrollingRowIndex;
                    _listCellClicked = true;
                    
                    if (IssuePanelClicked != null)
                        IssuePanelClicked(sender, e);
                    
                    _listCellClicked = false;
                    _firstDisplayedScrollingRowIndex = -1;
                }
            }
            catch (Exception ex )
            {
                Globals.HandleException(ex);
            }
        }
    }
}
