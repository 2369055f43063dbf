/*
 * Drives the issue browser's tile view and the shared toolbar, grid and panel handlers around it.
 * Clicks and selection changes on the tile list resolve to issue indices. Those indices feed the
 * detail, quick-edit and comment panels, the outside selection API and the enabled state of the
 * toolbar buttons. Shift-clicks use the shared _firstIssueInRange and _lastIssueInRange fields: a
 * mouse-down records the range and a later virtual selection event applies it. Tile size, grid
 * column widths, favorite filters and recent-file or recent-project menus are kept in step with
 * the settings in Globals. Connect and open actions run on a short timer, after which queued mouse
 * input is discarded.
 */
using JaltaTra.Zoom.IssueAPI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Reflection.Emit;
using System.Diagnostics.Eventing.Reader;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Threading;
using System.Security.Policy;
using System.Security.Authentication;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Resolves the selected issue from whichever view is active, tile or list, and shows it
        /// only when exactly one item is selected; with none or several selected nothing is loaded.
        /// </summary>
        private void ShowIssueData(bool showMessageBox = true)
        {
            uint iIssueIndex = uint.MaxValue;
            int selectedItemCount = 0;
            if (Globals._isTileView)
            {
                iIssueIndex = GetSelectedIssueIndexFromTileView();
                selectedItemCount = GetNumberOfSelectedItemsFromTileView();
            }
            else
            {
                iIssueIndex = GetSelectedIssueIndexFromListView();
                selectedItemCount = GetNumberOfSelectedItemsFromListView();

            }
            if (selectedItemCount == 1)
            {
                // An index of uint.MaxValue from the view helpers means no issue, and the overload
                // below ignores it.
                ShowIssueData(iIssueIndex, showMessageBox);
            }
        }
        private void ShowIssueData(uint issueIndex, bool showMessageBox = true)
        {
            if (issueIndex != uint.MaxValue)
            {
                // The displayed index is remembered before loading, so other code can tell which
                // issue the details and picture belong to.
                _issueDataIssueIndex = issueIndex;

                BC_Issue mIssue = GetIssueByIssueIndex(issueIndex);
                LoadPicture(mIssue);
            }
        }
        /// <summary>
        /// Tile height follows the picture box's aspect ratio, for example a 400x300 box gives a
        /// ratio of 1.333, so a width of 200 yields a height of 150 after truncation to int.
        /// </summary>
        private void SetTileWidth(int iWidth)
        {
            // A fresh ImageList is created rather than resizing the old one, so no images sized
            // for the previous dimensions remain in the list.
            lvIssueTiles.LargeImageList = new System.Windows.Forms.ImageList();

            iTileWidth = iWidth;

            double ratio = (double)pbIssueTile.Width / (double)pbIssueTile.Height;
            iTileHeight = (int)(iTileWidth / ratio);

            lvIssueTiles.LargeImageList.ImageSize = new System.Drawing.Size(iTileWidth, iTileHeight);
            // Spacing and the cached tiles depend on the new width and height, so they are
            // refreshed only after both fields are set.
            UpdateTileViewSpacing();
            ClearTileCache();
        }
        private void lvTiles_MouseDown(object sender, MouseEventArgs e)
        {
            // With Shift held, the range is computed on mouse-down, before the list view applies
            // its own click selection, so the anchor is taken from the selection as it was.
            if (Globals.HasFlag(Control.ModifierKeys, Keys.Shift))
            {
                var item = lvIssueTiles.GetItemAt(e.X, e.Y);
                if (item == null)
                    return;
                SetSelectionRange(item);
            }
        }
        /// <summary>
        /// Handles right-clicks (context menu), left-clicks on a tile's action icon, and then
        /// publishes the click to IssuePanelClicked before re-running the selection logic.
        /// </summary>
        private void lvTiles_MouseClick(object sender, MouseEventArgs e)
        {
            var item = lvIssueTiles.GetItemAt(e.X, e.Y);
            int itemIndex = -1;
            if (item != null)
                itemIndex = item.Index;
            if (itemIndex >= 0 && itemIndex < lvIssueTiles.Items.Count)
            {
                lvi = lvIssueTiles.Items[itemIndex];

                if (Globals.mWS_Params.IsEnabled)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // The context menu is built for the clicked item and shown at the click
                        // converted from list coordinates to screen coordinates.
                        ContextMenuStrip cms = ProcessRightClickOnItem(itemIndex);

                        Point point_lvlv = new Point(e.X, e.Y);
                        Point point_ss = new Point(lvIssueTiles.PointToScreen(point_lvlv).X, lvIssueTiles.PointToScreen(point_lvlv).Y);

                        cms.Show(point_ss);
                    }
                    else
                    {
                        Point mousePosition = new Point(e.X, e.Y);
                        // The action icon sits in the tile's lower-right corner. For example, with
                        // Position (10,20), a 200x150 tile, a 16x16 icon and a margin of 8, the
                        // box starts at X 195 and Y 155. The strict comparisons below leave the
                        // box's edge pixels outside the hit area.
                        System.Drawing.Size tileIconActionSize = IconHelper.GetSmallIconSizeAsSize();
                        // logical lower right of Tile
                        Rectangle tileIconActionRectangle = new Rectangle(lvi.Position.X + iTileWidth - tileIconActionSize.Width + iMarginHorizontal - 7, lvi.Position.Y + iTileHeight - tileIconActionSize.Height + iMarginHorizontal - 7, tileIconActionSize.Width, tileIconActionSize.Height);

                        if (mousePosition.X > tileIconActionRectangle.Left && mousePosition.X < tileIconActionRectangle.Left + tileIconActionRectangle.Width && mousePosition.Y > tileIconActionRectangle.Top && mousePosition.Y < tileIconActionRectangle.Top + tileIconActionRectangle.Height)
                        {
                            if (ProcessLeftClickOnItemActionIcon(itemIndex))
                            {
                                // Repaint only when the action handler reports a change, so the
                                // icon state shown on the tile is redrawn.
                                lvIssueTiles.Invalidate();
                            }
                        }
                    }
                }

                // Items.Count is at least one here because itemIndex passed the range check, so
                // lastItem is a valid index.
                int lastItem = lvIssueTiles.Items.Count - 1;
                _lastItemVisible = lvIssueTiles.Items[lastItem].Bounds.IntersectsWith(lvIssueTiles.ClientRectangle);

                if (_lastItemVisible)
                {
                    // _lastItem and _lastItemVisible are read by EnsureTileVisible, so a handler
                    // of IssuePanelClicked can keep the last tile in view.
                    _lastItem = lvIssueTiles.Items[lastItem];
                }

                // While _tilesClicked is set, IssuePanel_Focused does not raise IssuePanelClicked
                // itself, so this raise is not repeated by a mouse-down on a child control.
                _tilesClicked = true;

                if (IssuePanelClicked != null)
                    this.IssuePanelClicked(sender, e);

                _tilesClicked = false;
                // Both flags are reset right after the event, so EnsureTileVisible only acts when
                // called during the IssuePanelClicked raise above.
                _lastItemVisible = false;

                // Calling the selection handler directly brings the panels and buttons up to date
                // with the selection after the click.
                lvTiles_SelectedIndexChanged(lvIssueTiles, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Works out the shift range from the clicked item and the current selection. For example,
        /// with items 3 to 5 selected, a shift-click on 1 sets last to 1 and the anchor to 5, and
        /// the swap gives 1 to 5. A click between the first and last selected items keeps the
        /// anchor from the previous range.
        /// </summary>
        private void SetSelectionRange(ListViewItem item)
        {
            // The range work is bracketed by the Stop and Start calls, and every path through the
            // method reaches the Start call.
            StopTileViewSelectionChangeHandling();

            if (Globals.HasFlag(Control.ModifierKeys, Keys.Shift))
            {
                if (lvIssueTiles.SelectedIndices.Count > 0)
                {
                    _lastIssueInRange = item.Index;
                    if (_lastIssueInRange < lvIssueTiles.SelectedIndices[0])
                    {
                        _firstIssueInRange = lvIssueTiles.SelectedIndices[lvIssueTiles.SelectedIndices.Count - 1];
                    }
                    if (_lastIssueInRange > lvIssueTiles.SelectedIndices[lvIssueTiles.SelectedIndices.Count - 1])
                    {
                        _firstIssueInRange = lvIssueTiles.SelectedIndices[0];
                    }
                }

                // Both ends are clamped to the range 0 to Items.Count and then ordered so that
                // first is not greater than last.
                _firstIssueInRange = Math.Max(0, _firstIssueInRange);
                _firstIssueInRange = Math.Min(_firstIssueInRange, lvIssueTiles.Items.Count);

                _lastIssueInRange = Math.Max(0, _lastIssueInRange);
                _lastIssueInRange = Math.Min(_lastIssueInRange, lvIssueTiles.Items.Count);

                if (_lastIssueInRange < _firstIssueInRange)
                {
                    int tmp = _lastIssueInRange;
                    _lastIssueInRange = _firstIssueInRange;
                    _firstIssueInRange = tmp;
                }
            }

            StartTileViewSelectionChangeHandling();
        }
        /// <summary>
        /// Replaces the list view's own selection with exactly the items from _firstIssueInRange to
        /// _lastIssueInRange inclusive.
        /// </summary>
        private void SelectCorrectIssuesOnShift()
        {
            ClearTileViewSelection();

            StopTileViewSelectionChangeHandling();
            // The loop runs only while the upper end is a valid item index, so a range left over
            // from a larger list selects nothing.
            if (_lastIssueInRange < lvIssueTiles.Items.Count)
            {
                for (int i = _firstIssueInRange; i <= _lastIssueInRange; i++)
                {
                    lvIssueTiles.Items[i].Selected = true;
                }
            }

            StartTileViewSelectionChangeHandling();
        }
        /// <summary>
        /// Acts once per click: it scrolls to the tile stored by lvTiles_MouseClick and clears the
        /// flag.
        /// </summary>
        public void EnsureTileVisible()
        {
            if (_lastItem != null && _lastItemVisible)
            {
                _lastItem.EnsureVisible();
                _lastItemVisible = false;
            }
        }
        /// <summary>
        /// Restores a saved grid scroll position once, then resets the saved value to -1.
        /// </summary>
        public void EnsureRowVisible()
        {
            if (_firstDisplayedScrollingRowIndex != -1 && dgvIssues.RowCount != 0)
            {
                try
                {
                    // The saved row is pulled back so a full page stays displayed. For example,
                    // with 100 rows and 20 visible, a saved 90 becomes 80. The result never drops
                    // below 0.
                    if (_firstDisplayedScrollingRowIndex > dgvIssues.RowCount - dgvIssues.DisplayedRowCount(false))
                    {
                        _firstDisplayedScrollingRowIndex = Math.Max((int)0, dgvIssues.RowCount - dgvIssues.DisplayedRowCount(false));
                    }
                    dgvIssues.FirstDisplayedScrollingRowIndex = _firstDisplayedScrollingRowIndex;
                }
                catch (Exception)
                {
                    // If the grid rejects the row index, the view falls back to the top row
                    // instead of passing the exception on.
                    dgvIssues.FirstDisplayedScrollingRowIndex = 0;
                }
                _firstDisplayedScrollingRowIndex = -1;
            }
        }
        public bool IsInTileView()
        {
            return Globals._isTileView;
        }
        /// <summary>
        /// Maps the stored tile size setting: 0 is small, 2 is large, and any other value,
        /// including 1, counts as medium.
        /// </summary>
        public TileViewSize GetTileSize()
        {
            TileViewSize size = TileViewSize.Medium;

            switch (Globals.iTileSize)
            {
                case 0:
                    size = TileViewSize.Small;
                    break;
                case 2:
                    size = TileViewSize.Large;
                    break;
                default:
                    size = TileViewSize.Medium;
                    break;
            }

            return size;
        }
        /// <summary>
        /// Uses the same 0, 2 and other mapping as GetTileSize to choose the pixel width passed to
        /// SetTileWidth.
        /// </summary>
        private void SetSelectedTileSize()
        {
            switch (Globals.iTileSize)
            {
                case 0:     // small
                    SetTileWidth(Globals.iTileSizeSmall);
                    break;
                case 2:     // large
                    SetTileWidth(Globals.iTileSizeLarge);
                    break;
                default:    // medium
                    SetTileWidth(Globals.iTileSizeMedium);
                    break;
            }
        }
        /// <summary>
        /// Shortens text one character at a time until it fits maxWidthInPixels when measured with
        /// ellipseGraphics and the given font. For example, "Roof leak" becomes "Roof lea...", then
        /// "Roof le...", and so on. Text that already fits is returned without an ellipsis, empty
        /// text is returned as is, and text that never fits ends as "...".
        /// </summary>
        private string EllipseText(string text, System.Drawing.Font font, int maxWidthInPixels)
        {
            string EllipseText = text;
            while (ellipseGraphics.MeasureString(EllipseText, font).Width > maxWidthInPixels && text.Length > 0)
            {
                // TrimEnd drops trailing spaces left by the cut, so the result reads "Roof..."
                // rather than "Roof ...".
                text = text.Substring(0, text.Length - 1).TrimEnd();
                EllipseText = text + "...";
            }
            return EllipseText;
        }
        /// <summary>
        /// DoubleBuffered is a protected instance property of Control, so it is set through
        /// reflection with NonPublic and Instance binding flags.
        /// </summary>
        private static void SetDoubleBuffered(System.Windows.Forms.Control control, bool bDoubleBuffered)
        {
            System.Reflection.PropertyInfo controlProperty = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            controlProperty.SetValue(control, bDoubleBuffered, null);
        }
        /// <summary>
        /// Gives every resizable grid column a minimum width and, for columns with layout info, an
        /// optimal width measured from the header font.
        /// </summary>
        private void Initialize_DatagridviewsColumns()
        {
            bool measureMinClmnWidth = true;
            foreach (DataGridViewColumn dc in this.dgvIssues.Columns)
            {
                if (dc.Resizable != DataGridViewTriState.False)
                {
                    if (measureMinClmnWidth)
                    {
                        // The shared minimum is measured once, from the first resizable column:
                        // six 'n' characters in the header font plus twice the header content
                        // inset plus 2 pixels.
                        MIN_ISSUE_COLUMN_WIDTH_PX = (uint)System.Windows.Forms.TextRenderer.MeasureText(new string('n', 6), dgvIssues.ColumnHeadersDefaultCellStyle.Font).Width;
                        MIN_ISSUE_COLUMN_WIDTH_PX += (uint)((dc.HeaderCell.ContentBounds.Left * 2) + 2);
                        measureMinClmnWidth = false;
                    }

                    dc.MinimumWidth = (int)MIN_ISSUE_COLUMN_WIDTH_PX;

                    DataGridViewColumnLayoutInfo columnLayoutInfo;
                    if (IssueGridColumnLayoutInfo.TryGetValue(dc.Name, out columnLayoutInfo))
                    {
                        Size headerSize = TextRenderer.MeasureText(dc.HeaderText, dc.HeaderCell.InheritedStyle.Font);
                        // The cell width is estimated as CellOptimalChars 'n' characters in the
                        // header cell's inherited font.
                        Size cellSize = TextRenderer.MeasureText(new string('n', (int)columnLayoutInfo.CellOptimalChars), dc.HeaderCell.InheritedStyle.Font);
                        columnLayoutInfo.HeaderOptimalWidth = (uint)(headerSize.Width + (dc.HeaderCell.ContentBounds.Left * 2) + 2);
                        columnLayoutInfo.CellOptimalWidth = (uint)(cellSize.Width + 2); // + 2 = padding
                        if (!columnLayoutInfo.Growable)
                        {
                            // Columns that may not grow are pinned, so their minimum equals their
                            // optimal width and they cannot be dragged narrower.
                            dc.MinimumWidth = (int)columnLayoutInfo.OptimalWidth;
                        }
                        dc.Width = (int)columnLayoutInfo.OptimalWidth;
                    }
                }
            }
        }
        /// <summary>
        /// Fits the visible grid columns to the client width. If the optimal widths fit, growable
        /// columns are stretched from them. Otherwise, if the header widths fit, growable columns
        /// are stretched from those. If neither fits, columns keep their optimal widths and are
        /// never shrunk. In the first two cases the title column then absorbs whatever width is
        /// left.
        /// </summary>
        private void ResizeIssueGridViewColumnsNext()
        {
            // Only visible columns take part, in on-screen order, so hidden columns neither use
            // width nor get resized.
            DataGridViewColumn[] visibleColumns = dgvIssues.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();

            // Columns without layout info count at the shared minimum, and no column counts below
            // that minimum.
            UInt32 totalOptimalColumnSizePx = (UInt32)visibleColumns.Select(c =>
            {
                DataGridViewColumnLayoutInfo optimalColumnWidthPx = null;
                return IssueGridColumnLayoutInfo.TryGetValue(c.Name, out optimalColumnWidthPx)
                    ? (int)Math.Max(optimalColumnWidthPx.OptimalWidth, MIN_ISSUE_COLUMN_WIDTH_PX)
                    : (int)MIN_ISSUE_COLUMN_WIDTH_PX;
            }).Sum();
            UInt32 totalOptimalHeaderSizePx = (UInt32)visibleColumns.Select(c =>
            {
                DataGridViewColumnLayoutInfo optimalColumnWidthPx = null;
                return IssueGridColumnLayoutInfo.TryGetValue(c.Name, out optimalColumnWidthPx)
                    ? (int)Math.Max(optimalColumnWidthPx.HeaderOptimalWidth, MIN_ISSUE_COLUMN_WIDTH_PX)
                    : (int)MIN_ISSUE_COLUMN_WIDTH_PX;
            }).Sum();

            bool fitUsingHeaders = true;
            bool desiredFitFound = false;

            float stretchFactor = 1; // nominal length
            int availableFillWidth = dgvIssues.ClientSize.Width;
            // When the header plus all row heights exceed the client height, a vertical scrollbar
            // will show, so its width is taken from the space available.
            if (dgvIssues.ColumnHeadersHeight + dgvIssues.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) > dgvIssues.ClientSize.Height)
            {
                availableFillWidth -= SystemInformation.VerticalScrollBarWidth;
            }

            if (totalOptimalColumnSizePx < availableFillWidth)
            {
                desiredFitFound = true;
                // Example: optimal widths summing to 600 in 800 available pixels give a factor of
                // about 1.333, so a growable 200-pixel column becomes floor(266.67) = 266.
                stretchFactor = availableFillWidth / (float)totalOptimalColumnSizePx;
            }
            else if (totalOptimalHeaderSizePx < availableFillWidth)
            {
                desiredFitFound = true;
                fitUsingHeaders = false;
                // Example: optimal widths of 900 but header widths of 500 in 800 pixels switch to
                // header widths with a factor of 1.6.
                stretchFactor = availableFillWidth / (float)totalOptimalHeaderSizePx;
            }
            else
            {
                // When nothing fits, 800 / 900 is below 1, so Math.Max keeps the factor at 1 and
                // the grid scrolls horizontally instead.
                stretchFactor = Math.Max(1, availableFillWidth / (float)totalOptimalColumnSizePx); // cannot make columns smaller than content size, just expand
            }
            foreach (DataGridViewColumn c in visibleColumns)
            {
                DataGridViewColumnLayoutInfo optimalColumnWidthPx = null;

                if (IssueGridColumnLayoutInfo.TryGetValue(c.Name, out optimalColumnWidthPx))
                {
                    // fitUsingHeaders stays true in the first and third cases, which start from
                    // OptimalWidth, and is false only in the header-width case.
                    int fittedWidthPx = (int)(fitUsingHeaders ? optimalColumnWidthPx.OptimalWidth : optimalColumnWidthPx.HeaderOptimalWidth);
                    if (optimalColumnWidthPx.Growable)
                    {
                        // Math.Max keeps a growable column from ending up narrower than its
                        // starting width after the float is floored.
                        fittedWidthPx = Math.Max((int)Math.Floor(stretchFactor * fittedWidthPx), fittedWidthPx);
                    }
                    c.Width = fittedWidthPx;
                }
                else
                {
                    c.Width = (int)MIN_ISSUE_COLUMN_WIDTH_PX;
                }
            }

            if (desiredFitFound)
            {
                // Everything but the title column is summed, so that column is set to exactly fill
                // the rest and float rounding leaves no gap.
                int currentWidth = visibleColumns.Sum(c => c.Width) - dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TITLE].Width;

                int remainingWidth = availableFillWidth - currentWidth;
                dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TITLE].Width = remainingWidth;
            }
        }
        /// <summary>
        /// Records an analytics event, then opens the configured site through the shell. Any launch
        /// failure goes to the shared exception handler.
        /// </summary>
        private void logoPrivivex_Click(object sender, EventArgs e)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent("Miscellaneous", "JaltaTra logo");

            string resultURL = Globals.TEXT_URL_JALTATRA_COM;
            try
            {
                // UseShellExecute makes the OS open the address with its default handler rather
                // than treating it as an executable.
                Process.Start(new ProcessStartInfo(resultURL) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }
        /// <summary>
        /// Forwards the new SplitterDistance to subscribers and puts back the default cursor set
        /// aside during dragging.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (SplitterMoved != null)
                SplitterMoved(sender, new SplitterMovedEventArgs(sender, splitContainer1.SplitterDistance));

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        private void splitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // Shows the horizontal split cursor while the splitter is being dragged.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.HSplit;
        }
        /// <summary>
        /// Each of these three handlers mirrors a toolbar button's Enabled state into the matching
        /// property, which raises the public event.
        /// </summary>
        private void tsButton_EditIssue_EnabledChanged(object sender, EventArgs e)
        {
            EditIssueEnabled = tsButton_EditIssue.Enabled;
        }
        private void tsButton_AddIssue_EnabledChanged(object sender, EventArgs e)
        {
            AddIssueEnabled = tsButton_AddIssue.Enabled;
        }
        private void tsButton_DeleteIssue_EnabledChanged(object sender, EventArgs e)
        {
            DeleteIssueEnabled = tsButton_DeleteIssue.Enabled;
        }
        public event EditIssueEnabledChangedEvent EditIssueEnabledChanged;
        /// <summary>
        /// Raises EditIssueEnabledChanged only when the value actually changes.
        /// </summary>
        private bool EditIssueEnabled
        {
            set
            {
                if (editIssueEnabled != value)
                {
                    editIssueEnabled = value;
                    if (this.EditIssueEnabledChanged != null)
                        this.EditIssueEnabledChanged(this, new EnabledChangedEventArgs(editIssueEnabled));
                }
            }
        }
        public event AddIssueEnabledChangedEvent AddIssueEnabledChanged;
        /// <summary>
        /// Unlike the edit and delete setters, this one stores the value and raises
        /// AddIssueEnabledChanged on every set, even when it is unchanged.
        /// </summary>
        private bool AddIssueEnabled
        {
            set
            {
                addIssueEnabled = value;
                if (this.AddIssueEnabledChanged != null)
                    this.AddIssueEnabledChanged(this, new EnabledChangedEventArgs(addIssueEnabled));
            }
        }
        public event DeleteIssueEnabledChangedEvent DeleteIssueEnabledChanged;
        /// <summary>
        /// Raises DeleteIssueEnabledChanged only when the value actually changes.
        /// </summary>
        private bool DeleteIssueEnabled
        {
            set
            {
                if (deleteIssueEnabled != value)
                {
                    deleteIssueEnabled = value;
                    if (DeleteIssueEnabledChanged != null)
                        this.DeleteIssueEnabledChanged(this, new EnabledChangedEventArgs(deleteIssueEnabled));

                }
            }
        }
        public event SelectionFromIssueChangedEvent SelectionFromIssueChanged;
        /// <summary>
        /// Walks the control tree recursively, hooking MouseDown on the root and its descendants to
        /// IssuePanel_Focused, so a press anywhere in the panel counts as a panel click.
        /// </summary>
        private void AddEventsToIssueControls(Control root)
        {
            root.MouseDown += new MouseEventHandler(IssuePanel_Focused);
            foreach (Control c in root.Controls)
            {
                c.MouseDown += new MouseEventHandler(IssuePanel_Focused);
                AddEventsToIssueControls(c);
            }

        }
        private void IssuePanel_Focused(object sender, EventArgs e)
        {
            // Skipped while a tile click or list cell click is raising IssuePanelClicked itself,
            // so listeners are not notified a second time.
            if (this._tilesClicked || this._listCellClicked)
                return;

            if (this.IssuePanelClicked != null)
                this.IssuePanelClicked(sender, e);
        }
        public event PanelTopHalfClickedEvent IssuePanelClicked;
        public event SplitterMovedEvent SplitterMoved;
        /// <summary>
        /// Before the menu opens, its favorite checks are synced from Globals.iFilterFavoriteIdx; a
        /// value of -1 leaves all three unchecked.
        /// </summary>
        private void tsDropDownButton_Filter_MouseDown(object sender, MouseEventArgs e)
        {
            // initialize favorite filters menu items
            tsMenuItemFilter.Checked = false;

            tsMenuItemFavoritesRed.Checked = (Globals.iFilterFavoriteIdx == 0);
            tsMenuItemFavoritesYellow.Checked = (Globals.iFilterFavoriteIdx == 1);
            tsMenuItemFavoritesGreen.Checked = (Globals.iFilterFavoriteIdx == 2);
        }
        private void tsMenuItemFilter_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void tsMenuItemFilter_Click(object sender, EventArgs e)
        {
            OpenFilterDialog();
        }
        private void tsMenuItemResetFilter_Click(object sender, EventArgs e)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent("Issue filter", "Reset filter");
            ResetIssueFilter();
        }
        private void tsMenuItemFavoritesRed_Click(object sender, EventArgs e)
        {
            ToggleFavoritesSet(0);
        }
        private void tsMenuItemFavoritesYellow_Click(object sender, EventArgs e)
        {
            ToggleFavoritesSet(1);
        }
        private void tsMenuItemFavoritesGreen_Click(object sender, EventArgs e)
        {
            ToggleFavoritesSet(2);
        }
        /// <summary>
        /// Selecting the favorite that is already active turns favorites off (-1); any other choice
        /// makes it active.
        /// </summary>
        public void ToggleFavoritesSet(int set)
        {
            if (Globals.iFilterFavoriteIdx == set)
            {
                Globals.iFilterFavoriteIdx = -1;
                PRIVIVEX.SharedAnalytics.TrackEvent("Issue filter", "Filter favorite disabled");
            }
            else
            {
                Globals.iFilterFavoriteIdx = set;
                PRIVIVEX.SharedAnalytics.TrackEvent("Issue filter", "Filter favorite enabled");
            }

            // Remember favorite for this project
            if (Globals.mWS_Params.IsEnabled)
            {
                // If the project lookup throws, the error is handled and projectId stays empty, so
                // the favorite is not saved for the project.
                string projectId = string.Empty;

                try
                {
                    projectId = Globals.mDataModel.GetProjectByIndex((uint)iSelectedProjectIndex).GetId();
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }

                if (!string.IsNullOrEmpty(projectId))
                {
                    Globals.ProjectInfo mru_project_info = new Globals.ProjectInfo();

                    // Entries match on both project GUID and service URL. The entry is read,
                    // changed, then removed and reinserted at the same index, so the change is
                    // stored in the list and the MRU order stays the same.
                    for (int i = 0; i < Globals.MRUs_Project.Count; i++)
                    {
                        mru_project_info = Globals.MRUs_Project[i];

                        if (mru_project_info.sProjectGuid == projectId && mru_project_info.sService == Globals.mWS_Params.WS_URL)
                        {
                            mru_project_info.iFilterFavoriteIdx = Globals.iFilterFavoriteIdx;
                            Globals.MRUs_Project.RemoveAt(i);
                            Globals.MRUs_Project.Insert(i, mru_project_info);

                            // Save Filter Favorite
                            Globals.SaveSettings();

                            break;
                        }
                    }
                }
            }

            // The filter is reapplied in this order: the table is rebuilt and sorted before the
            // first item is selected, focused and shown, so index 0 refers to the new sort.
            SetFilterInfo();
            RegenerateIssueDataTable();
            SortIssues();
            SelectItemByItemIndex(0);
            RefreshIssueView(true);
            FocusOnItemByItemIndex(0);
            ShowIssueData(true);
        }
        /// <summary>
        /// Clears every view check and then checks the current one; in tile view, only sizes 0, 1
        /// and 2 check an item.
        /// </summary>
        private void tsDropDownButton_View_MouseDown(object sender, MouseEventArgs e)
        {
            // deselect all
            tsMenuItem_View_List.Checked = false;
            tsMenuItem_View_Tile_Small.Checked = false;
            tsMenuItem_View_Tile_Medium.Checked = false;
            tsMenuItem_View_Tile_Large.Checked = false;

            if (Globals._isTileView)
            {
                switch (Globals.iTileSize)
                {
                    case 0:     // small
                        tsMenuItem_View_Tile_Small.Checked = true;
                        break;
                    case 1:     // medium
                        tsMenuItem_View_Tile_Medium.Checked = true;
                        break;
                    case 2:     // large
                        tsMenuItem_View_Tile_Large.Checked = true;
                        break;
                }
            }
            else
            {
                tsMenuItem_View_List.Checked = true;
            }
        }
        private void tsMenuItem_View_List_Click(object sender, EventArgs e)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent("Issue view", "List view");
            ShowIssueListView();
        }
        private void tsMenuItem_View_Tile_Small_Click(object sender, EventArgs e)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent("Issue view", "Small tile");
            ShowIssueTileView(TileViewSize.Small);
        }
        private void tsMenuItem_View_Tile_Medium_Click(object sender, EventArgs e)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent("Issue view", "Medium tile");
            ShowIssueTileView(TileViewSize.Medium);
        }
        private void tsMenuItem_View_Tile_Large_Click(object sender, EventArgs e)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent("Issue view", "Large tile");
            ShowIssueTileView(TileViewSize.Large);
        }
        private void tsSplitButton_Connect_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The item's Tag is cast to int and used as its position in the drop-down; Connect
            // compares it with the item count to detect "Clear".
            this.DelayedConnect((int)e.ClickedItem.Tag);
        }
        private void DelayedConnect(int idx)
        {
            // This stupid timer is necessary because during the time the connect is busy, the mouse events
            // are queued by the OS. These events are then send again to the application after the connect-click,
            // which has unpredictable results.

            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 10, };
            // The Tick handler stops its timer before doing any work, so Connect runs once.
            // Leftover mouse messages are flushed only after Connect returns.
            timer.Tick += new EventHandler((s, e2) =>
            {
                (s as System.Windows.Forms.Timer).Stop();
                this.Connect(idx);
                FlushMouseMessages();
            });
            timer.Start();
        }
        private void Connect(int idx)
        {
            PRIVIVEX.SharedAnalytics.TrackEvent(_robotModeActive ? "Nightshift" : "JaltaTra", "Connect");

            // Example: with five drop-down items, index 4 is "Clear", which empties the project
            // MRU list, saves settings and rebuilds the menu.
            if (idx == tsSplitButton_Connect.DropDownItems.Count - 1) // last item - "Clear"
            {
                Globals.MRUs_Project.Clear();
                Globals.SaveSettings();
                Load_MRUsProject();
            }
            else
            {
                SelectProjectMRU(idx);
            }
        }
        private void tsSplitButton_Open_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // ToolStripItem.ToString returns the item's Text, so the displayed file path is what
            // gets opened.
            this.DelayedOpenBcfFile((int)e.ClickedItem.Tag, e.ClickedItem.ToString());
        }
        private void DelayedOpenBcfFile(int idx, string fileName)
        {
            // This stupid timer is necessary because during the time the connect is busy, the mouse events
            // are queued by the OS. These events are then send again to the application after the connect-click,
            // which has unpredictable results.

            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 10, };
            // Same one-shot pattern as DelayedConnect: stop the timer, open the file, then discard
            // mouse input that queued up while it was busy.
            timer.Tick += new EventHandler((s, e2) =>
            {
                (s as System.Windows.Forms.Timer).Stop();
                this.OpenBcfFile(idx, fileName);
                FlushMouseMessages();
            });
            timer.Start();
        }
        /// <summary>
        /// The last drop-down entry clears the recent-file list; any other entry opens its file by
        /// name.
        /// </summary>
        private void OpenBcfFile(int idx, string fileName)
        {
            if (idx == tsSplitButton_Open.DropDownItems.Count - 1) // last item - "Clear"
            {
                Globals.MRUs.Clear();
                Globals.SaveSettings();
                Load_MRUs();
            }
            else
            {
                Open_File(fileName, false);
            }
        }
        /// <summary>
        /// Removes every pending message between WM_MOUSEFIRST and WM_MOUSELAST from this thread's
        /// queue. The zero window handle covers all of the thread's windows, and the loop ends when
        /// PeekMessage finds none left.
        /// </summary>
        private void FlushMouseMessages()
        {
            // http://www.codeproject.com/Articles/7084/Processing-windows-messages-while-the-main-thread

            NativeMessage msg;

            while (PeekMessage(out msg, IntPtr.Zero, WM_MOUSEFIRST, WM_MOUSELAST, (uint)PeekMessageFlags.PM_REMOVE))
            {
            }
        }
        /// <summary>
        /// Central tile selection handler. It collects the selected issues and runs the auto-pull
        /// for them under a wait cursor. It then sets the panels for zero, one or several
        /// selections and reports the selected GUIDs to the API.
        /// </summary>
        private void lvTiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            int numberOfSelectedItems = GetNumberOfSelectedItemsFromTileView();
            // A real selection change ends any pending virtual range selection reported by the
            // list view.
            _hasVirtualSelection = false;

            List<uint> issueIndices = GetSelectedIssueIndicesFromTileView();
            List<string> sGUIDs = new List<string>();
            List<BC_Issue> selectedIssues = new List<BC_Issue>();

            foreach (uint issueIndex in issueIndices)
            {
                BC_Issue mIssue = GetIssueByIssueIndex(issueIndex);
                sGUIDs.Add(mIssue.GetGuid());
                selectedIssues.Add(mIssue);
            }

            Cursor.Current = Cursors.WaitCursor;
            ExecuteAutoPull(selectedIssues, issueIndices);
            Cursor.Current = Cursors.Default;

            switch (numberOfSelectedItems)
            {
                case 0: // no issues selected
                    DisableButtonsForIssueData();
                    ucIssueDetails.Issues = null;
                    ucIssuesTitle.Issues = null;
                    ucQuickEditIssues.Issues = null;
                    ucQuickComment.Enabled = false;
                    ucSelectNotifiedUsers.Issues = null;
                    ucQuickIssueInfo.Issue = null;
                    ucQuickIssueInfo.Enabled = false;
                    UpdateSelectNotifiedUserState(false);
                    break;
                case 1: // single issue selected
                    // With one item selected, SelectedIndices[0] is that item, and its Tag carries
                    // the issue index the tile was built from.
                    int focusItemIndex = lvIssueTiles.SelectedIndices[0];

                    IssueTagObject iTagObject = (IssueTagObject)(lvIssueTiles.Items[focusItemIndex].Tag);
                    ShowIssueData(iTagObject.IssueIndex);

                    // The issue's deleted state is copied onto the tile's tag and the tag is
                    // stored back on the item, so later drawing and actions can see it.
                    if (iTagObject.IssueIndex != UInt32.MaxValue && GetIssueByIssueIndex(iTagObject.IssueIndex).IsDeleted())
                    {
                        iTagObject.IsDeleted = true;
                        lvIssueTiles.Items[focusItemIndex].Tag = iTagObject;
                    }

                    SetButtonsForIssueData(iTagObject.IssueIndex);

                    ucIssueDetails.Issues = selectedIssues;
                    ucIssuesTitle.Issues = selectedIssues;
                    ucSelectNotifiedUsers.Issues = selectedIssues;
                    ucQuickEditIssues.Issues = selectedIssues;
                    ucQuickComment.Enabled = true;
                    ucQuickIssueInfo.Issue = selectedIssues[0];
                    ucQuickIssueInfo.Enabled = true;
                    UpdateSelectNotifiedUserState(true);
                    break;
                default: // multiple issues selected
                    DisableButtonsForIssueData();
                    ucIssueDetails.Issues = selectedIssues;
                    // Several issues only have a combined view, so the details panel switches to
                    // its summary page.
                    ucIssueDetails.ActivePage = UcIssueDetails.DetailPage.SummaryPage;
                    ucIssuesTitle.Issues = selectedIssues;
                    ucQuickEditIssues.Issues = selectedIssues;
                    ucSelectNotifiedUsers.Issues = selectedIssues;
                    ucQuickComment.Enabled = true;
                    ucQuickIssueInfo.Issue = null;
                    ucQuickIssueInfo.Enabled = false;
                    UpdateSelectNotifiedUserState(true);
                    break;
            }
            ucQuickComment.ClearComment();

            if (!_issueSelectionFromZoom)
            {
                // While _issueSelectionFromZoom is set, the selected GUIDs are not passed on to
                // the API.
                API.UpdateSelectionIssueList(sGUIDs);
            }

            SetButtonsForTileViewItemSelection();
        }
        /// <summary>
        /// Records the range the list view reports for shift or range selection. On a shift
        /// selection not driven by the arrow keys, a range that differs from the one computed in
        /// SetSelectionRange is reselected from the computed bounds.
        /// </summary>
        private void lvTiles_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                _hasVirtualSelection = true;
                _virtualStartIndex = e.StartIndex;
                _virtualEndIndex = e.EndIndex;

                if (Globals.HasFlag(Control.ModifierKeys, Keys.Shift))
                {
                    if (!_arrowsPressed)
                    {
                        if (_virtualStartIndex != _firstIssueInRange || _virtualEndIndex != _lastIssueInRange)
                        {
                            this.SelectCorrectIssuesOnShift();
                        }

                    }


                }
                // A range selection always holds several items here, so the single-issue buttons
                // are disabled and only the edit button stays on.
                this.DisableButtonsForIssueData();
                this.EnableEditButton(true);
            }
            else
            {
                _hasVirtualSelection = false;
            }
        }
        /// <summary>
        /// Hiding and then showing the clicked item makes the tool strip lay it out and repaint it
        /// again.
        /// </summary>
        private void tsIssues_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            e.ClickedItem.Visible = false;
            e.ClickedItem.Visible = true;
        }
        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            e.ClickedItem.Visible = false;
            e.ClickedItem.Visible = true;
        }
        private void DlgMain_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns 0 for deleted issues and for any failure while reading the comment count. A
        /// message box is shown only when the failure involves a deleted issue and showMessageBox
        /// is true.
        /// </summary>
        internal static uint GetNumberOfCommentsSafe(BC_Issue issue, bool showMessageBox = true)
        {
            try
            {
                if (issue.IsDeleted())
                    return 0;

                return issue.GetNumberOfComments();
            }
            catch (Exception)
            {
                if (issue.IsDeleted() && showMessageBox)
                    MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
        }
        private void lvIssueTiles_GotFocus(object sender, EventArgs e)
        {
            // Focus on either issue view makes the issue section active, which switches the panels
            // and selection colors.
            SetActiveSection(ActiveSection.IssuesSection);
        }
        private void dgvIssues_GotFocus(object sender, EventArgs e)
        {
            SetActiveSection(ActiveSection.IssuesSection);
        }
        private void ucIssueDetails_GotFocus(object sender, EventArgs e)
        {
            // The comments section becomes active only when the details panel is on its comments
            // page and a comment is selected.
            if (ucIssueDetails.ActivePage == UcIssueDetails.DetailPage.CommentsPage)
            {
                if (ucIssueDetails.CommentsSelectedItemIndex > -1)
                {
                    SetActiveSection(ActiveSection.CommentsSection);
                }
            }
        }
        /// <summary>
        /// Switches between the issue section and the comments section. The grid uses active or
        /// inactive selection colors, or the tile list is repainted, and the quick info panel is
        /// swapped with the comment editor. Nothing is done if the section is unchanged, unless
        /// forceUpdate is set.
        /// </summary>
        private void SetActiveSection(ActiveSection section, bool forceUpdate = false)
        {
            if (section != mActiveSection || forceUpdate)
            {
                mActiveSection = section;

                // Layout is suspended while visibility changes, then ResumeLayout(true) applies
                // the pending layout in one pass and Refresh repaints at once.
                panelBottomHalf.SuspendLayout();

                if (mActiveSection == ActiveSection.IssuesSection)
                {
                    if (dgvIssues.Visible)
                    {
                        dgvIssues.RowsDefaultCellStyle.SelectionBackColor = ColorSelected.Color;
                        dgvIssues.RowsDefaultCellStyle.SelectionForeColor = ColorSelectedText;
                    }
                    else if (lvIssueTiles.Visible)
                    {
                        lvIssueTiles.Invalidate();
                    }

                    ucIssueDetails.Active = false;

                    var selected = GetSelectedIssues(true);
                    // The quick info panel shows an issue only when exactly one is selected.
                    ucQuickIssueInfo.Issue = selected.Count == 1 ? selected[0] : null;
                    ucEditComment.Visible = false;
                    ucQuickIssueInfo.Visible = true;
                }
                else
                {
                    if (dgvIssues.Visible)
                    {
                        dgvIssues.RowsDefaultCellStyle.SelectionBackColor = ColorSelectedNonActive.Color;
                        dgvIssues.RowsDefaultCellStyle.SelectionForeColor = ColorSelectedTextNonActive;
                    }
                    else if (lvIssueTiles.Visible)
                    {
                        lvIssueTiles.Invalidate();

                    }

                    ucIssueDetails.Active = true;
                    ucQuickIssueInfo.Visible = false;
                    ucEditComment.Visible = true;
                }

                panelBottomHalf.ResumeLayout(true);
                panelBottomHalf.Refresh();

                // Image manipulation button states depend on the active section, so they are
                // updated after the switch.
                UpdateVPImageManipulationButtonStates();
            }
        }
        /// <summary>
        /// Disposes the designer-created components container when disposing is true, then lets the
        /// base class release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
