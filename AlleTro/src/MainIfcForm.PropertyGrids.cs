/*
 * Handles user events from the form's property grids, tab-button panels, clash and smart-view tree
 * views, drag and drop and the keyboard, and turns them into calls on _viewer. Each of the two
 * tab-button panels acts as a group in which exactly one toggle button stays on. The smart-view
 * properties grid is used as an auto color legend. It keeps the last selected row indexes in
 * _previouslySelectedAutoColorPropertiesRowIndexes so the viewer hears only of changed selections,
 * and mouseDoubleClicked and _loading let mouse-up handling be skipped. Tab and Shift+Tab are
 * consumed in ProcessCmdKey and acted on at key-up in ProcessKeyPreview, and the two share the
 * _pressedTab and _pressedShiftTab flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlleTro.Events;

using IfcViewer;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using SharedPrivivexLogging;

namespace AlleTro {
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent {

        #region Smart View Tabs

        /// <summary>
        /// Connects each toggle button added to the smart-view tab panel to the shared
        /// one-on-at-a-time handler; other added controls get no handler.
        /// </summary>
        private void panelSmartViewPropertyTabButtons_ControlAdded(object sender, ControlEventArgs e) {
            // GetType is compared exactly, so a subclass of RadToggleButton is skipped here even
            // though the pattern match below would accept it.
            if (e.Control.GetType() != typeof(RadToggleButton)) {
                return;
            }

            if (e.Control is RadToggleButton button) {
                button.ToggleStateChanged += SmartViewPropertyTabButton_ToggleStateChanged;
            }
        }

        /// <summary>
        /// When a button turns on, every other button in svPropertyTabButtons is set Off. The
        /// viewer is told to change tabs once, when the loop reaches the sender, and only if
        /// smartViewsPropertyTabToogleEnabled is set. When a button turns off and no button in the
        /// list is on, the sender is set back On, so the group never ends with all tabs off.
        /// </summary>
        private void SmartViewPropertyTabButton_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                for (int i = 0; i < svPropertyTabButtons.Count; i++) {
                    if (sender != svPropertyTabButtons[i]) {
                        svPropertyTabButtons[i].ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                    else {
                        if (_viewer != null && smartViewsPropertyTabToogleEnabled) {
                            _viewer.SmartViewPropertiesTabsChange();
                        }
                    }
                }
            }
            else {
                if (!svPropertyTabButtons.Any(o => o.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)) {
                    var button = sender as RadToggleButton;
                    button.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
        }

        /// <summary>
        /// Sizes the cells of row index 1 only: each gets the width of the matching column read
        /// from row 0 and the height of row 0. It returns early when the panel holds more than one
        /// control and its first control is an unchecked toggle button.
        /// </summary>
        private void SmartViewPropertiesGrid_CellFormatting(object sender, CellFormattingEventArgs e) {
            if (panelSmartViewPropertyTabButtons.Controls.Count > 1) {
                if (panelSmartViewPropertyTabButtons.Controls[0] is RadToggleButton b && !b.IsChecked) {
                    return; // filter column is not the first colum in the grid and tab button at index 0 is toogle button for filtering
                }
            }
            if (e.RowIndex != 1) {
                return;
            }

            // Column 0 takes column 0's width, and any other column takes column 1's width; a cell
            // in column 2 would therefore also get column 1's width.
            var columnWidth = e.CellElement.ColumnIndex == 0 ? SmartViewPropertiesGrid.Rows[0].Cells[0].ColumnInfo.Width : SmartViewPropertiesGrid.Rows[0].Cells[1].ColumnInfo.Width;
            var rowHeight = SmartViewPropertiesGrid.Rows[0].Cells[0].RowInfo.Height;
            // AutoSize is turned off so the explicit Size set next is kept instead of being
            // recomputed from the cell text.
            e.CellElement.AutoSize = false;
            e.CellElement.Size = new Size(columnWidth, rowHeight);
            e.CellElement.TextAlignment = ContentAlignment.TopLeft; //text is always top left aligned
            e.CellElement.TextWrap = true;
            e.CellElement.AutoEllipsis = true;
        }
        #endregion

        #region Clash Rule Tabs

        /// <summary>
        /// Same wiring as for the smart-view panel, for the clash tab buttons, but with a direct
        /// cast after the exact type check.
        /// </summary>
        private void panelClashRulePropertyTabButtons_ControlAdded(object sender, ControlEventArgs e) {
            if (e.Control.GetType() != typeof(RadToggleButton)) {
                return;
            }

            (e.Control as RadToggleButton).ToggleStateChanged += ClashDetectionPropertyTabButton_ToggleStateChanged;
        }

        /// <summary>
        /// Same one-on scheme as the smart-view tabs. Here the viewer is told of a tab change only
        /// when the list has at least two buttons and _clashResultsPropertyTabToggleEnabled is set.
        /// </summary>
        private void ClashDetectionPropertyTabButton_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                for (int i = 0; i < crPropertyTabButtons.Count; i++) {
                    if (sender != crPropertyTabButtons[i]) {
                        crPropertyTabButtons[i].ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                    else {
                        if (_viewer != null && crPropertyTabButtons.Count > 1 && _clashResultsPropertyTabToggleEnabled) {
                            _viewer.ClashDetectionPropertiesTabsChange();
                        }
                    }
                }
            }
            else {
                if (!crPropertyTabButtons.Any(o => o.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)) {
                    var button = sender as RadToggleButton;
                    button.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
            }
        }

        /// <summary>
        /// Applies the same row-1 sizing as SmartViewPropertiesGrid_CellFormatting, with widths and
        /// height read from ClashRulePropertyGrid.
        /// </summary>
        private void ClashRulePropertiesGrid_CellFormatting(object sender, CellFormattingEventArgs e) {
            if (panelSmartViewPropertyTabButtons.Controls.Count > 1) {
                if (panelSmartViewPropertyTabButtons.Controls[0] is RadToggleButton b && !b.IsChecked) {
                    return; // filter column is not the first colum in the grid and tab button at index 0 is toogle button for filtering
                }
            }
            if (e.RowIndex != 1) {
                return;
            }

            var columnWidth = e.CellElement.ColumnIndex == 0 ? ClashRulePropertyGrid.Rows[0].Cells[0].ColumnInfo.Width : ClashRulePropertyGrid.Rows[0].Cells[1].ColumnInfo.Width;
            var rowHeight = ClashRulePropertyGrid.Rows[0].Cells[0].RowInfo.Height;
            e.CellElement.AutoSize = false;
            e.CellElement.Size = new Size(columnWidth, rowHeight);
            e.CellElement.TextAlignment = ContentAlignment.TopLeft; //text is always top left aligned
            e.CellElement.TextWrap = true;
            e.CellElement.AutoEllipsis = true;
        }

        /// <summary>
        /// Refreshing the master template makes the grid format its cells again, so the row-1 sizes
        /// taken from column widths follow the new grid size.
        /// </summary>
        private void ClashRulePropertiesGrid_SizeChanged(object sender, EventArgs e) {
            ClashRulePropertyGrid.MasterTemplate.Refresh();
        }

        private void SmartViewPropertiesGrid_SizeChanged(object sender, EventArgs e) {
            SmartViewPropertiesGrid.MasterTemplate.Refresh();
        }

        #endregion

        private void tabButtonClash_Click(object sender, EventArgs e) {
        }

        private void tabButtonTable_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Records the node being left. _previouslySelectedClashRuleNode gets the node if it is
        /// still selected and null if not, and a null node in the event leaves the field as it was.
        /// </summary>
        private void ClashRulesTreeView_SelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e) {
            Log.Console("ClashRulesTreeView_SelectedNodeChanging");
            if (e.Node != null) {
                if (e.Node.Selected) {
                    _previouslySelectedClashRuleNode = e.Node;
                }
                else {
                    _previouslySelectedClashRuleNode = null;
                }
            }
        }

        private void ClashRulesTreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e) {
            Log.Console("ClashRulesTreeView_SelectedNodeChanged");
        }

        /// <summary>
        /// Enter zooms to the current clash and sets _clashResultsTreeViewEnterPressed. While that
        /// flag is set, NodeExpandedChanging cancels expand and collapse, so Enter does not also
        /// toggle the node. KeyUp clears the flag again.
        /// </summary>
        private void ClashResultsTreeView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (AreClashResultsTreeEventsBlocked()) {
                return;
            }

            if (e.KeyCode == Keys.Return) {
                _viewer.ZoomToClashOrClashComponent();
                _clashResultsTreeViewEnterPressed = true;
            }
        }

        private void ClashResultsTreeView_NodeExpandedChanging(object sender, RadTreeViewCancelEventArgs e) {
            if (AreClashResultsTreeEventsBlocked()) {
                return;
            }
            // Cancels the expand or collapse only while Enter is held; otherwise the change goes
            // ahead.
            e.Cancel = _clashResultsTreeViewEnterPressed;
        }
        private void ClashResultsTreeView_KeyUp(object sender, KeyEventArgs e) {
            if (AreClashResultsTreeEventsBlocked()) {
                return;
            }
            // Clears the Enter flag on any key release, so expanding works again after Enter is
            // let go.
            _clashResultsTreeViewEnterPressed = false;


            // GetKeyboardKeyEx maps the shift state and raw key value; with Control held, the A
            // key selects all tree nodes.
            ManagedKeyboardKey keyCode = GetKeyboardKeyEx(e.Shift, e.KeyValue);
            if (e.Control) {
                if (keyCode == ManagedKeyboardKey.MKK_A) {
                    ClashResultsTreeView.SelectAll();
                }
            }
        }
        /// <summary>
        /// A double click zooms exactly as Enter does, unless tree events are blocked.
        /// </summary>
        private void ClashResultsTreeView_MouseDoubleClick(object sender, EventArgs e) {
            if (AreClashResultsTreeEventsBlocked()) {
                return;
            }

            _viewer.ZoomToClashOrClashComponent();
        }

        /// <summary>
        /// Tree events are blocked while the modal grouping dialog runs. Settings are read before
        /// and after, and the clashes are regrouped only when the two differ by the type's !=
        /// operator.
        /// </summary>
        private void tb_ClashGroupingCD_Click(object sender, EventArgs e) {
            if (_viewer != null) {
                BlockClashResultsTreeEvents();
                ManagedClashResultsGroupSettings groupSettings = _viewer.GetClashResultsGroupSettings();
                // The dialog is placed at the cursor and initialised with the viewer before
                // ShowDialog. ShowDialog returns only after the dialog closes, so groupSettings2
                // holds the settings as the user left them.
                _conflictGrouping.SetWindowLocation(Cursor.Position);
                _conflictGrouping.Init(_viewer);
                _conflictGrouping.ShowDialog();
                ManagedClashResultsGroupSettings groupSettings2 = _viewer.GetClashResultsGroupSettings();
                if (groupSettings != groupSettings2) {
                    _viewer.RegroupClashes();
                }
                UnblockClashResultsTreeEvents();
            }
        }
        /// <summary>
        /// Asks the tree element to update with the ExpandedChanged action so node expansion is
        /// redrawn; the next two methods do the same for their trees.
        /// </summary>
        private void UpdateNodesSmartViewSetsTreeView() {
            SmartViewSetsTreeView.TreeViewElement.Update(RadTreeViewElement.UpdateActions.ExpandedChanged);
        }

        private void UpdateNodesClashTreeView() {
            ConflictRulesTreeView.TreeViewElement.Update(RadTreeViewElement.UpdateActions.ExpandedChanged);
        }

        private void UpdateNodesTableSetsTreeView() {
            TableSetsTreeView.TreeViewElement.Update(RadTreeViewElement.UpdateActions.ExpandedChanged);
        }

        private void ValidateMenu_DropDownOpening(Object sender, EventArgs e) {
            // The enabled state is worked out again each time the menu opens, so it reflects the
            // state at that moment.
            RunValidateMenu.Enabled = RunValidateMenuEnabled();
        }

        /// <summary>
        /// Acts only when the mouse cursor is over a node at the moment focus arrives. If focus
        /// comes while the cursor is elsewhere, it returns before the multi-select workaround and
        /// the toolbar and context-menu refresh.
        /// </summary>
        private void ConflictRulesTreeViewGotFocus(object sender, EventArgs e) {
            Log.Console("ClashRulesTreeView_GotFocus");

            var selectedNode = ConflictRulesTreeView.GetNodeAt(ConflictRulesTreeView.PointToClient(Cursor.Position));
            if (selectedNode == null) {
                return;
            }

            CommonUI.EnableTreeMultiSelectWorkAround(sender);

            _viewer.ClashResultsUpdateToolbarAndContextMenu();
        }

        private void ConflictRulesTreeViewLostFocus(object sender, EventArgs e) {
            Log.Console("ClashRulesTreeView_LostFocus");
        }

        private void MainIfcForm_DragEnter(object sender, DragEventArgs e) {
            // Only file drops get the Copy effect; any other data leaves Effect unchanged.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) // see MSDN Library CheckFormat and  DragDrop
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// If any dropped file has one of the listed extensions, the whole list goes to LoadFiles;
        /// otherwise it all goes to OpenFiles. For example, dropping a.ifc with b.pdf matches once,
        /// so both files go to LoadFiles. Shift is passed inverted to LoadFiles and as-is to
        /// OpenFiles.
        /// </summary>
        private void MainIfcForm_DragDrop(object sender, DragEventArgs e) {
            string[] filenames = (string[]) e.Data.GetData(DataFormats.FileDrop);

            bool federateRequest = false;
            foreach (var f in filenames.ToList()) {
                string extension = Path.GetExtension(f);
                if (extension != null) {
                    // The leading dot is trimmed and the result upper-cased, so ".ifc" and ".IFC"
                    // both compare as IFC. A name without an extension yields an empty string,
                    // which matches nothing.
                    var trimmedExtension = extension.Trim('.');

                    if (trimmedExtension.ToUpper() == "IFC" || trimmedExtension.ToUpper() == "IFCZIP" || trimmedExtension.ToUpper() == "E57" || trimmedExtension.ToUpper() == "TXT" || trimmedExtension.ToUpper() == "PTS" || trimmedExtension.ToUpper() == "XYZ" || trimmedExtension.ToUpper() == "BCM") {
                        federateRequest = true;
                    }

                }
            }

            if (federateRequest) {
                _viewer.LoadFiles(filenames.ToList(), !ModifierKeys.HasFlag(Keys.Shift), true);
            }
            else {
                _viewer.OpenFiles(filenames.ToList(), ModifierKeys.HasFlag(Keys.Shift));
            }
        }

        private void PropertiesGrid_MouseUp(object sender, MouseEventArgs e) {
            // Skips clicks during loading and any multi-click. It clears mouseDoubleClicked so the
            // next single click is handled normally.
            if (_loading || e.Clicks > 1 || mouseDoubleClicked) {
                mouseDoubleClicked = false;
                return;
            }

            var eventType = GetEventType(e);
            if (eventType == ManagedEventType.MET_SINGLE_RIGHT) {
                // The viewer takes screen coordinates, so the click point is converted from grid
                // client coordinates first.
                var screenPt = PropertiesGrid.PointToScreen(new Point(e.X, e.Y));
                _viewer.PropertyViewShowContextMenu(screenPt.X, screenPt.Y);
            }
        }

        private void PropertiesGrid_ViewCellFormatting(object sender, CellFormattingEventArgs e) {
            // Every cell gets a single border of width 0.51.
            e.CellElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            e.CellElement.BorderWidth = 0.51f;
        }

        /// <summary>
        /// When the legend selection is flagged as cleared, a click on a header cell deselects the
        /// grid again and a click on a data cell ends the cleared state. The multi-selection
        /// context menu is refreshed on every single click.
        /// </summary>
        private void SmartViewPropertiesGrid_MouseDown(object sender, MouseEventArgs e) {
            Log.Console("SmartViewPropertiesGrid_MouseDown");
            if ((e.Clicks > 1) || mouseDoubleClicked) {
                return;
            }

            var cell = ((RadGridView) (sender)).ElementTree.GetElementAtPoint(e.Location) as GridCellElement;
            if (_autoColorLegendSelectionIsCleared && cell != null) {
                if (cell is GridHeaderCellElement) {
                    DeselectSmartViewPropertiesGrid();
                }
                else if (cell is GridDataCellElement) {
                    _autoColorLegendSelectionIsCleared = false;
                }
            }

            _viewer.SmartViewPropertiesSetContextMenuForMultiSelection();
        }

        private void SmartViewPropertiesGrid_MouseUp(object sender, MouseEventArgs e) {
            Log.Console("SmartViewPropertiesGrid_MouseUp");
            if (_loading || e.Clicks > 1 || mouseDoubleClicked) {
                mouseDoubleClicked = false;
                return;
            }

            // Only a release over a data cell, not a header or empty area, reports the row
            // selection to the viewer.
            var cell = ((RadGridView) (sender)).ElementTree.GetElementAtPoint(e.Location) as GridCellElement;
            if (cell != null && cell is GridDataCellElement) {
                RowClickedAutoColorLegend();
            }
        }

        /// <summary>
        /// The header sort arrow is sized at 6 by 3 scaled by the DPI factor and truncated to int;
        /// at scale 1.5 that is 9 by 4, since 4.5 becomes 4. It is then offset down one unit and
        /// brought to front.
        /// </summary>
        private void SmartViewPropertiesGrid_ViewCellFormatting(object sender, CellFormattingEventArgs e) {
            if (e.CellElement is GridHeaderCellElement headerCell) {
                SizeF scale = headerCell.Arrow.DpiScaleFactor;
                float x = 6F * scale.Width;
                float y = 3F * scale.Height;
                Size s = new Size((int) x, (int) y);
                headerCell.Arrow.PositionOffset = new SizeF(0F, 1F);
                headerCell.Arrow.Size = s;
                headerCell.Arrow.BringToFront();
            }

            e.CellElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            e.CellElement.BorderWidth = 0.51f;
        }

        /// <summary>
        /// Collects the indexes of selected rows whose first cell is not null, empty or a single
        /// space and whose index is not -1. The viewer is called, and the stored set replaced, only
        /// when this set differs from the stored one. For example, stored [2,5] and new [5,2]
        /// compare equal, so nothing is sent.
        /// </summary>
        private void RowClickedAutoColorLegend() {
            List<int> selectionIndexes = new List<int>();
            foreach (GridViewRowInfo row in SmartViewPropertiesGrid.SelectedRows) {
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty && row.Cells[0].Value.ToString() != " " && row.Index != -1) {
                    selectionIndexes.Add(row.Index);
                }
            }

            if (SelectionIndexComparison(_previouslySelectedAutoColorPropertiesRowIndexes, selectionIndexes) == false) {
                _previouslySelectedAutoColorPropertiesRowIndexes.Clear();
                _previouslySelectedAutoColorPropertiesRowIndexes.AddRange(selectionIndexes);
                Log.Console("RowClickedAutoColorLegend + " + selectionIndexes.Count);

                if (_viewer != null) {
                    _viewer.RowClickedAutoColorLegend(selectionIndexes);
                }
            }
        }

        /// <summary>
        /// Does nothing while loading or without a viewer.
        /// </summary>
        private void SmartViewPropertiesGrid_CellClick(object sender, GridViewCellEventArgs e) {
            Log.Console("SmartViewPropertiesGrid_CellClick");

            if (_loading) {
                return;
            }

            if (_viewer != null) {
                // A header click on column 0, 1 or 2 sorts the legend by value, count or
                // information takeoff. Whether anything was selected is read before the sort, and
                // the grid is deselected afterwards if the selection was flagged cleared or was
                // empty.
                if (e.Row is GridViewTableHeaderRowInfo) {
                    if (e.ColumnIndex == 0) {
                        bool nothingWasSelected = SmartViewPropertiesGrid.SelectedRows.Count == 0;
                        _viewer.AutoColorLegendSortByValue();

                        if (_autoColorLegendSelectionIsCleared || nothingWasSelected) {
                            DeselectSmartViewPropertiesGrid();
                        }
                    }
                    if (e.ColumnIndex == 1) {
                        bool nothingWasSelected = SmartViewPropertiesGrid.SelectedRows.Count == 0;
                        _viewer.AutoColorLegendSortByCount();

                        if (_autoColorLegendSelectionIsCleared || nothingWasSelected) {
                            DeselectSmartViewPropertiesGrid();
                        }
                    }
                    if (e.ColumnIndex == 2) {
                        bool nothingWasSelected = SmartViewPropertiesGrid.SelectedRows.Count == 0;
                        _viewer.AutoColorLegendSortByInformationTakeoff();

                        if (_autoColorLegendSelectionIsCleared || nothingWasSelected) {
                            DeselectSmartViewPropertiesGrid();
                        }
                    }
                }
                else {
                    // This filter does not exclude index -1, unlike RowClickedAutoColorLegend.
                    List<int> selectionIndexes = new List<int>();
                    foreach (GridViewRowInfo row in SmartViewPropertiesGrid.SelectedRows) {
                        if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty && row.Cells[0].Value.ToString() != " ") {
                            selectionIndexes.Add(row.Index);
                        }
                    }

                    // The viewer is called here only when exactly one row qualifies and the stored
                    // set already holds just that index. A repeated click on the same single row
                    // therefore still reaches the viewer, which RowClickedAutoColorLegend would
                    // skip as unchanged.
                    if (selectionIndexes.Count == 1 && SelectionIndexComparison(_previouslySelectedAutoColorPropertiesRowIndexes, selectionIndexes)) {
                        _previouslySelectedAutoColorPropertiesRowIndexes.Clear();
                        _previouslySelectedAutoColorPropertiesRowIndexes.AddRange(selectionIndexes);
                        Log.Console("RowClickedAutoColorLegend + " + selectionIndexes.Count);
                        _viewer.RowClickedAutoColorLegend(selectionIndexes);
                    }
                }
            }
        }

        /// <summary>
        /// Treats the lists as sets of equal length. Duplicates are not counted per value: [1,1,2]
        /// and [1,2,2] have equal counts and empty differences both ways, so they compare equal.
        /// </summary>
        bool SelectionIndexComparison(List<int> first, List<int> second) {
            if (first.Count != second.Count) {
                return false;
            }
            if (first.Except(second).Any()) {
                return false;
            }
            if (second.Except(first).Any()) {
                return false;
            }

            return true;
        }

        private void SmartViewPropertiesGrid_CellDoubleClick(object sender, GridViewCellEventArgs e) {
            // Set first so the mouse handlers that follow skip this click; MouseUp then clears it.
            mouseDoubleClicked = true;

            Log.Console("SmartViewPropertiesGrid_CellDoubleClick");
            if (e.Row is GridViewTableHeaderRowInfo) {
                return;
            }

            // Acts only on exactly one selected row whose first cell is not null or empty; a
            // single-space value is not excluded here.
            if (SmartViewPropertiesGrid.SelectedRows.Count == 1) {
                GridViewRowInfo row = SmartViewPropertiesGrid.SelectedRows[0];
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty) {
                    _viewer.RowDoubleClickedAutoColorLegend(row.Index);
                }
            }
        }

        private void SmartViewPropertiesGrid_KeyDown(object sender, KeyEventArgs e) {
            Log.Console("SmartViewPropertiesGrid_KeyDown");
            if (_loading) {
                return;
            }

            // Passes the Control, Shift and Alt state to the viewer on every key press while not
            // loading.
            _viewer.SmartViewTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
        }

        private void SmartViewPropertiesGrid_KeyUp(object sender, KeyEventArgs e) {
            Log.Console("SmartViewPropertiesGrid_KeyUp");
            if (_loading) {
                return;
            }

            if (_viewer != null) {
                // Index and name lists are built with the same row filter, so entry i of rowNames
                // belongs to entry i of rowIndices.
                var rowIndices = new List<int>();
                var rowNames = new List<string>();
                foreach (GridViewRowInfo row in SmartViewPropertiesGrid.SelectedRows) {
                    if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty && row.Cells[0].Value.ToString() != " " && row.Index != -1) {
                        rowIndices.Add(row.Index);
                        rowNames.Add(row.Cells[0].Value.ToString());
                    }
                }

                // The key with its modifiers and rows is sent first, then the modifier state is
                // set again from the release event.
                _viewer.SmartViewPropertiesKeyDown(GetKeyboardKey((ushort) e.KeyValue), new ManagedModifierFlags(e.Control, e.Shift, e.Alt), rowIndices, rowNames);
                _viewer.SmartViewTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
            }
        }

        private void SmartViewPropertiesGrid_LostFocus(object sender, EventArgs e) {
            // HideSelection is set false so the legend selection stays visible after focus leaves;
            // _autoColorLegendFocused is set true again in GotFocus.
            SmartViewPropertiesGrid.HideSelection = false;
            _autoColorLegendFocused = false;
        }

        private void VScrollBar_MouseDown(object sender, MouseEventArgs e) {
            if ((e.Clicks > 1) || mouseDoubleClicked) {
                return;
            }

            // A click on the scroll bar deselects the grid again while the selection is flagged
            // cleared.
            if (_autoColorLegendSelectionIsCleared) {
                DeselectSmartViewPropertiesGrid();
            }
        }

        private void SmartViewPropertiesGrid_GotFocus(object sender, System.EventArgs e) {
            _autoColorLegendFocused = true;
        }

        private void tv_tsmiACCopyValue_Click(object sender, System.EventArgs e) {
            if (_loading) {
                return;
            }

            // Acts only when exactly one selected row passes the row filter; that row's first-cell
            // text is the value copied.
            if (SmartViewPropertiesGrid.SelectedRows.Count == 1) {
                GridViewRowInfo row = SmartViewPropertiesGrid.SelectedRows[0];
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty && row.Cells[0].Value.ToString() != " " && row.Index != -1) {
                    _viewer.CopyValueAutoColorLegend(row.Cells[0].Value.ToString());
                }
            }
        }

        private void tv_tsmiACCopyTable_Click(object sender, System.EventArgs e) {
            if (_loading) {
                return;
            }

            // Like copy value, this needs exactly one valid selected row, but the table call
            // itself takes no row data.
            if (SmartViewPropertiesGrid.SelectedRows.Count == 1) {
                GridViewRowInfo row = SmartViewPropertiesGrid.SelectedRows[0];
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty && row.Cells[0].Value.ToString() != " " && row.Index != -1) {
                    _viewer.CopyTableAutoColorLegend();
                }
            }
        }

        private void upgradeToProButtonClicked(object sender, EventArgs e) {
            _viewer.ShowLicenseInfo(true);
        }

        private void licenseStatusButtonClicked(object sender, EventArgs e) {
            if (_loading) {
                return;
            }
            // Opens the settings dialog on the licences tab, except while loading.
            _viewer.ShowSettingsDialog(ManagedSettingsTab.MST_Licences);
        }
        private void tv_tsmiACExportTabelToCSV_Click(object sender, EventArgs e) {
            if (_loading) {
                return;
            }

            // Exports only under the same single-valid-row condition as the copy actions.
            if (SmartViewPropertiesGrid.SelectedRows.Count == 1) {
                GridViewRowInfo row = SmartViewPropertiesGrid.SelectedRows[0];
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != string.Empty && row.Cells[0].Value.ToString() != " " && row.Index != -1) {
                    _viewer.ExportToCSVAutoColorLegend();
                }
            }
        }

        private void tb_Favorites_ResetFilter_Click(object sender, System.EventArgs e) {
            _ICSIssuePanelAdapter.ResetIssueFilter();
        }

        /// <summary>
        /// Tab and Shift+Tab return true so the form does not handle them; the flags record which
        /// of the two was pressed. Any other command key clears both flags before the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == (Keys.Shift | Keys.Tab)) {
                _pressedShiftTab = true;
                _pressedTab = false;
                return true;
            }

            if (keyData == Keys.Tab) {
                _pressedShiftTab = false;
                _pressedTab = true;
                return true;
            }

            _pressedShiftTab = false;
            _pressedTab = false;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m) {
            // On the key-up message for the key code tested here, the viewer moves to the previous
            // or next tab according to the flags. The flags are not cleared here; the next
            // ProcessCmdKey call resets them. The base preview runs in every case.
            if (m.Msg == WM_KEYUP && (int) m.WParam == 9) {
                if (_pressedShiftTab) {
                    _viewer.PreviousTab();
                }
                else if (_pressedTab) {
                    _viewer.NextTab();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
