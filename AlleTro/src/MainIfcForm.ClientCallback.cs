/*
 * Handles mouse, focus, scroll-bar, timer and cell-formatting events for the table-set tree and
 * the table properties grid, and supplies the nested ClientCallback through which the viewer
 * reaches the form. The tree mouse handlers send a pick into multi-selection and any other event
 * into remembering the current selection. They share the tables_ fields (focus flag, cancel-edit
 * flag, left-button flag and previous node array) with the focus handlers. Dragging and delayed
 * expanding run in timer ticks rather than in the mouse handlers. ClientCallback builds its view
 * wrappers once in its constructor from getters on the form, then mostly forwards calls to the
 * form; only the settings view is built on first request.
 */
using AlleTro.Events;
using CefSharp;
using CefSharp.WinForms;
using static AlleTro.Gestures;
using IfcViewer;
using Microsoft.Win32;
using RADControlSpy;
using SharedPrivivexLogging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Dynamic;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using Image = System.Drawing.Image;
using MessageBox = Telerik.WinControls.UI.RadMessageBox;
using RadTextBox = Telerik.WinControls.UI.RadTextBox;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Scrollbar = Telerik.WinControls.UI.Scrollbar;
using Size = System.Drawing.Size;
using telerik = Telerik.WinControls.UI;
using TelerikWin = Telerik.WinControls;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// These cursors start as null. ClientCallback's Display...Cursor methods copy whatever
        /// each field holds at call time onto the model panel.
        /// </summary>
        private static System.Windows.Forms.Cursor CURSOR_PERPENDICULAR = null;
        private static System.Windows.Forms.Cursor CURSOR_CLIPPINGPLANE = null;
        private static System.Windows.Forms.Cursor CURSOR_ZOOM_AREA = null;
        private static System.Windows.Forms.Cursor CURSOR_ANNOTATION = null;
        private static System.Windows.Forms.Cursor CURSOR_DIMENSION = null;
        private static System.Windows.Forms.Cursor CURSOR_DIMENSION_CORNER = null;
        private static System.Windows.Forms.Cursor CURSOR_DIMENSION_EDGE = null;
        private static System.Windows.Forms.Cursor CURSOR_DIMENSION_PLANE = null;

        /// <summary>
        /// Static, so these values are shared by every instance of the form rather than held per
        /// window.
        /// </summary>
        private static GID _lastGestureID = GID.UNKNOWN;
        private static bool begin = false;
        private static bool _loadedBC = false;

        //***************************************************************
        // Event handling

        /// <summary>
        /// Mouse down --> mainly for simple pic / multiselection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //10) Handle Tables TreeMouseDown	
        private void TableSetsTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            Log.Console("TableSetsTreeView_MouseDown");
            // Leaves the selection alone during a loading pass and on the extra clicks of a
            // multi-click. This keeps the second click of a double click from running the
            // selection logic again.
            if (_loading || e.Clicks > 1 || mouseDoubleClicked)
            {
                return;
            }

            // Only a RadTreeView sender is handled; anything else ends the handler here.
            var tv = sender as RadTreeView;
            if (tv == null)
            {
                return;
            }

            // A pick goes through multi-selection, and any other event only records the current
            // selection. Both paths update tables_prvTreeNodeArray by reference, so MouseUp and
            // later clicks see the same array.
            if (GetEventType(e) == ManagedEventType.EV_PICK)
            {
                // Focusing first lets any focus handler on this tree, such as the multi-select
                // workaround in TableSetsTreeView_GotFocus, run before HandleMultiSelection reads
                // the selection.
                tv.Focus();
                HandleMultiSelection(tv, ref tables_prvTreeNodeArray);
            }
            else
            {
                RememberTreeSelectionRTV(tv, ref tables_prvTreeNodeArray);
            }

            // The context menu is rebuilt after the selection step, so it reflects the nodes
            // selected by this click.
            _viewer.SetContextMenuForTableMultiSelection();

            // True only for the left button, so a right or middle press clears the hold flag.
            tables_leftMouseButtonHold = e.Button == MouseButtons.Left;

            // A right click clears the cancel-edit flag that TableSetsTreeView_GotFocus may have
            // set when the tree regained focus.
            if (e.Button == MouseButtons.Right)
            {
                tables_cancelTreeViewEdit = false;
            }

            // Passes true when the tree has no selected node and false when it has one.
            ShowProperties(TableSetsTreeView.SelectedNode is null);
        }
        //10) Handle Tables TreeMouseUp

        private void TableSetsTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            Log.Console("TableSetsTreeView_MouseUp");
            var tv = sender as RadTreeView;
            // The double-click flag is cleared here, so MouseUp ends a double-click sequence and
            // the next single press is handled normally. This check runs before the sender test,
            // so the flag is reset even for a non-tree sender.
            if (e.Clicks > 1 || mouseDoubleClicked)
            {
                mouseDoubleClicked = false;
                return;
            }
            if (tv == null)
            {
                return;
            }

            // Repeats the MouseDown selection branching on release, but does not rebuild the
            // context menu or refresh the properties.
            if (GetEventType(e) == ManagedEventType.EV_PICK)
            {
                tv.Focus();
                HandleMultiSelection(tv, ref tables_prvTreeNodeArray);
            }
            else
            {
                RememberTreeSelectionRTV(tv, ref tables_prvTreeNodeArray);
            }

            tables_leftMouseButtonHold = e.Button == MouseButtons.Left;
        }

        private void TableSetsTreeView_GotFocus(object sender, EventArgs e)
        {
            Log.Console("TableSetsTreeView_GotFocus");
            // The flag makes repeated focus events a no-op until TableSetsTreeView_LostFocus
            // clears it, so the workaround is applied once per focus period.
            if (tables_TreeViewFocused)
            {
                return;
            }

            CommonUI.EnableTreeMultiSelectWorkAround(sender);

            this.tables_TreeViewFocused = true;

            // The cursor position is converted to tree client coordinates. When focus arrives by
            // keyboard, or the cursor is not over a node, no node is found and the handler stops.
            var node = TableSetsTreeView.GetNodeAt(this.TableSetsTreeView.PointToClient(Cursor.Position));
            if (node == null)
            {
                return;
            }
            var selectedNodes = TableSetsTreeView.SelectedNodes;
            // The handling of a left mouse button up is done deferred, so we need to check whether the node is not alread selected
            if (selectedNodes.Count == 1 && selectedNodes.Contains(node))
            {
                // When returning to the TableSetsTreeView, we're checking if a new Select Node message has arrived
                // When no new Select Node message has arrived it means there's only one node within the SelectedNodes
                // In that case the next left mouse button up hasn't been handled. To be safe, lets revert the multi-selction workaround
                this.tables_cancelTreeViewEdit = true;
            }
        }

        private void TableSetsTreeView_LostFocus(object sender, EventArgs e)
        {
            Log.Console("TableSetsTreeView_LostFocus");
            this.tables_TreeViewFocused = false;
        }

        private void TableSetTreeViewHScrollBarOnRadPropertyChanged(object sender, RadPropertyChangedEventArgs e)
        {
            // Any change to the horizontal scroll bar's visibility is answered by collapsing it,
            // so the bar does not stay shown.
            if (Equals(e.Property, RadElement.VisibilityProperty))
            {
                TableSetsTreeView.HScrollBar.Visibility = ElementVisibility.Collapsed;
            }
        }

        private void SetTableSetTreeNodeStatusText(TreeNodeFormattingEventArgs e)
        {

            // The node text is compared with the indicator form and written only when they differ,
            // so an unchanged node is not rewritten on every formatting pass.
            var modificationIndicatorTableName = _viewer.GetTableNameWithModificationIndicator(e.Node, true);
            if (e.Node.Text != modificationIndicatorTableName)
            {
                e.Node.Text = modificationIndicatorTableName;
            }
        }


        #region TreeView drag/drop (table set - > table & filter)

        private void tables_timerSafeguard_Tick(object sender, EventArgs e)
        {
            //Start the drag from the timeout of the safeguard timer to solve initial drag failure issues
            // The timer stops first: the drag's message loop would otherwise tick it again.
            tables_timerSafeguard.Stop();
            // If the dragged node was cleared before the tick, no drag starts. Otherwise the drag
            // uses the effect stored in tables_currentEffect.
            if (tables_draggedNode != null)
            {
                TableSetsTreeView.DoDragDrop(tables_draggedNode, tables_currentEffect);
            }
        }
        #endregion

        #region TreeView expand node delay

        private void tables_timerExpandDelay_Tick(object sender, EventArgs e)
        {
            // With no node waiting, the tick returns at once.
            if (tables_expandingNode == null)
            {
                return;
            }

            // The expanding-changing handler is detached around Expand, so this programmatic
            // expand does not reach TableSetsTreeView_NodeExpandedChanging. It is reattached
            // afterwards.
            TableSetsTreeView.NodeExpandedChanging -= TableSetsTreeView_NodeExpandedChanging;
            tables_expandingNode.Expand();
            // The pending node is cleared before the timer stops, so any later tick finds nothing
            // to expand.
            tables_expandingNode = null;
            ((Timer)sender).Stop();
            TableSetsTreeView.NodeExpandedChanging += TableSetsTreeView_NodeExpandedChanging;
        }
        #endregion


        /// <summary>
        /// Cell are displayed in their original state when you load the tables, otherwise style settings are reversed causing grid to look different
        /// </summary>
        private void DeselectTablePropertiesGrid()
        {
            // Clearing the current row and hiding the selection stops selection styling from being
            // drawn over the loaded cells.
            this.TablePropertiesGrid.CurrentRow = null;
            this.TablePropertiesGrid.HideSelection = true;
        }

        /// <summary>
        /// Change the background color and style of the properties table cells
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePropertiesGrid_CellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            // With more than one control in the panel, the first is taken as the form tab button.
            // If that button is unchecked, another tab is showing, and the sizing below is
            // skipped.
            if (this.panelTablePropertyTabButtons.Controls.Count > 1)
            {
                var formButton = this.panelTablePropertyTabButtons.Controls[0] as RadToggleButton;
                if (formButton != null && formButton.IsChecked == false)
                {
                    //Avoid fixing height and width as per compare options table
                    return;
                }
            }

            // Row index 1 is the second row; every other row keeps its default layout.
            if (e.RowIndex != 1) { return; } //Only applies to the second row

            //Properties for the second row to be correct   
            int width = e.CellElement.ColumnIndex == 0 ? TablePropertiesGrid.Rows[0].Cells[0].ColumnInfo.Width : TablePropertiesGrid.Rows[0].Cells[1].ColumnInfo.Width;
            // The height always comes from row 0, so the second row matches the first row's
            // height.
            int height = TablePropertiesGrid.Rows[0].Cells[0].RowInfo.Height;
            // AutoSize is turned off so the fixed Size below applies. Wrapped text that still does
            // not fit is cut with an ellipsis.
            e.CellElement.AutoSize = false;
            e.CellElement.Size = new Size(width, height);
            e.CellElement.TextAlignment = ContentAlignment.TopLeft;
            e.CellElement.TextWrap = true;
            e.CellElement.AutoEllipsis = true;
        }

        /// <summary>
        /// Refresh the table properties grid columns width when tables view is resized
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePropertiesGrid_SizeChanged(object sender, EventArgs e)
        {
            TablePropertiesGrid.MasterTemplate.Refresh();
        }

        /// <summary>
        /// Key down event handler while properties grid has focus, passing the key modifiers on to the viewer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePropertiesGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Log.Console("TablePropertiesGrid_KeyDown");
            if (_loading)
            {
                return;
            }
            _viewer.TableTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
        }

        /// <summary>
        /// Handle displaying of table sorting arrows and padding
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TablePropertiesGrid_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            var headerElement = e.CellElement as GridHeaderCellElement;
            if (headerElement != null)
            {
                // The sort arrow is 6 by 3 units scaled by the arrow's own DPI factor and
                // truncated to whole pixels. For example, a factor of 1.5 gives 9 by 4.5, which
                // becomes 9 by 4.
                SizeF dpiFactor = headerElement.Arrow.DpiScaleFactor;
                float width = 6.0f * dpiFactor.Width;
                float height = 3.0f * dpiFactor.Height;
                Size imageSizeScaled = new Size((int)width, (int)height);
                // Moves the arrow one unit down and brings it in front of the header text.
                headerElement.Arrow.PositionOffset = new SizeF(0.0f, 1.0f);
                headerElement.Arrow.Size = imageSizeScaled;
                headerElement.Arrow.BringToFront();
            }

            // Every cell, header or data, gets a single border of 0.51 width.
            e.CellElement.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            e.CellElement.BorderWidth = 0.51f;

        }

        /// <summary>
        /// Hooks the toggle state handler to each toggle button that is added to the panel of the table properties view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelTablePropertyTabButtons_ControlAdded(object sender, ControlEventArgs e)
        {
            // An exact type match is required, so a control derived from RadToggleButton is not
            // hooked.
            if (e.Control.GetType() != typeof(RadToggleButton))
            {
                return;
            }

            (e.Control as RadToggleButton).ToggleStateChanged += TablePropertyTabButton_ToggleStateChanged;

        }
        /// <summary>
        /// We want to have one of the toggle buttons always checked so we will handle the events on each button press so that the unchecked ones get unchecked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void TablePropertyTabButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Turning a button on switches every other button off. For the sender itself, the
            // viewer is told about the tab change, but only when the viewer exists and there is
            // more than one button.
            if (args.ToggleState == ToggleState.On)
            {
                for (int i = 0; i < tables_propertyTabButtons.Count; i++)
                {
                    if (sender != tables_propertyTabButtons[i])
                    {
                        // Setting a button Off raises this handler again with an Off state. That
                        // pass finds the sender still On and returns.
                        tables_propertyTabButtons[i].ToggleState = ToggleState.Off;
                    }
                    else
                    {
                        if (_viewer != null && tables_propertyTabButtons.Count > 1)
                        {
                            _viewer.TablePropertiesTabsChange();
                        }
                    }
                }
            }
            else
            {
                // Turning a button off is undone when no button would remain on. For example, with
                // A on and B off, unchecking A finds none on and sets A back On. That re-enters
                // the On branch and calls TablePropertiesTabsChange again.
                if (tables_propertyTabButtons.Any(t => t.ToggleState == ToggleState.On))
                {
                    return;
                }

                ((RadToggleButton)sender).ToggleState = ToggleState.On;
            }
        }

        private System.Windows.Forms.Padding GetDropDownCheckImageMenuItemMarginDifferentScalling()
        {
            // The left margin is chosen from _scaleDpi by exact float match: 1 gives -4, and 1.25
            // through 2 give -3. Any other scale, such as 1.3, falls to default and returns
            // Padding.Empty.
            System.Windows.Forms.Padding m = System.Windows.Forms.Padding.Empty;
            var scale = this._scaleDpi;
            switch (scale)
            {
                case 1f:
                    m = new System.Windows.Forms.Padding(-4, 0, 0, 0);
                    break;
                case 1.25f:
                case 1.5f:
                case 1.75f:
                case 2f:
                    m = new System.Windows.Forms.Padding(-3, 0, 0, 0);
                    break;
                default:
                    break;
            }
            return m;
        }

        private System.Windows.Forms.Padding GetDropDownCheckImageMarginDifferentScalling()
        {
            // Scales 1, 1.25 and 1.5 give a zero margin, 1.75 gives -1 and 2 gives -2. Any
            // unmatched scale returns Padding.Empty, which is also zero.
            System.Windows.Forms.Padding p = System.Windows.Forms.Padding.Empty;
            var scale = this._scaleDpi;
            switch (scale)
            {
                case 1f:
                case 1.25f:
                case 1.5f:
                    p = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    break;
                case 1.75f:
                    p = new System.Windows.Forms.Padding(-1, 0, 0, 0);
                    break;
                case 2f:
                    p = new System.Windows.Forms.Padding(-2, 0, 0, 0);
                    break;
                default:
                    break;
            }
            return p;
        }

        private int GetDropDownCheckImageLeftWidthDifferentScaling()
        {
            // This method uses _scale, not _scaleDpi as the margin methods do. The width is 18 at
            // scale 1, 24 at 1.25 and 28 at 1.5, 1.75 and 2. Any other exact value returns 0.
            int w = 0;
            var ScalingFactor = this._scale;
            switch (ScalingFactor)
            {
                case 1f:
                    w = 18;
                    break;
                case 1.25f:
                    w = 24;
                    break;
                case 1.5f:
                case 1.75f:
                case 2f:
                    w = 28;
                    break;
                default:
                    break;
            }
            return w;
        }

        private void tb_FilterDropDownCD_Click(object sender, EventArgs e)
        {
            // The three filter check marks are refreshed from the viewer each time the dropdown is
            // clicked, so they show the viewer's current filter state rather than the last state
            // set in the menu.
            this.ddb_FilterIgnoredCD.IsChecked = _viewer.IsClashResultsFilterIgnoredOn();
            this.ddb_FilterReportedCD.IsChecked = _viewer.IsClashResultsFilterReportedOn();
            this.ddb_FilterUnhandledCD.IsChecked = _viewer.IsClashResultsFilterUnhandledOn();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            // The base class disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles the communication of Viewer with the GUI - Hides all business methods from the GUI
        /// </summary>
        public partial class ClientCallback : IHost
        {
            /// <summary>
            /// The owning form, set once in the constructor; every forwarding call below goes
            /// through it.
            /// </summary>
            private MainIfcForm _form;

            /// <summary>
            /// Each wrapper except the settings view is assigned in the constructor, and each
            /// getter below returns the same instance every time.
            /// </summary>
            private IGuiModelView _IGuiModelView = null;
            private IGuiTreeView _IGuiTreeView = null;
            private IGuiSmartViewTreeView _IGuiSmartViewTreeView;
            private IGuiEntityQueryEditorView _IGuiEntityQueryEditorView = null;
            private IGuiEntityQueryEditorView _IGuiSourceEntityQueryEditorView = null;
            private IGuiEntityQueryEditorView _IGuiTargetEntityQueryEditorView = null;
            private IGuiEntityQueryEditorView _IGuiFilterEntityQueryEditorView = null;
            private IGuiEntityQueryEditorView _IGuiPropertyQueryEditorView = null;
            private IGuiSmartViewSetEditorView _IGuiSmartViewSetEditorView = null;
            private IGuiSettingsView _IGuiSettingsView = null;
            private IGuiClashRulesEditorView _IGuiClashRuleEditorView = null;
            private IGuiClashRuleSetEditorView _IGuiClashRuleSetEditorView = null;
            private IGuiLicenseInfoView _IGuiLicenseInfoView = null;
            private IGuiUpdateProgressView _IGuiUpdateProgressView = null;
            private IGuiMarketingView _IGuiMarketingView = null;
            private IGuiNoUpdateView _iGuiNoUpdateView = null;
            private IGuiPointCloudCompareView _IGuiPointCloudCompareView = null;
            private IGuiTreeViewSelectionView _iGuiTreeViewSelectionView = null;
            private IGuiTableSetEditorView _iGuiTableSetEditorView = null;
            private IGuiTableEditorView _iGuiTableEditorView = null;
            private IGuiTableTreeView _iGuiTableTreeView = null;
            private IGuiSharedFolderDialogView _iGuiSharedFolderDialogView = null;
            private IGuiPropertyQueryMenuView _iGuiPropertyQueryMenuView = null;

            #region BCFZOOM implementation

            /// <summary>
            /// These methods forward to the form with the same arguments and add no logic of their
            /// own.
            /// </summary>
            public void ExecuteScriptAsync(string message, object json)
            {
                _form.ExecuteScriptAsync(message, json);
            }

            public void RefreshBrowser()
            {
                _form.RefreshBrowser();
            }
            public void LoadNewAddress(string address)
            {
                _form.LoadNewAddress(address);
            }

            public void FocusBrowser()
            {
                _form.FocusBrowser();
            }

            public void EnablePivotTable()
            {
                _form.EnablePivotTable();
            }

            public void DisablePivotTable()
            {
                _form.DisablePivotTable();
            }

            public void ShowFeedbackForm()
            {
                // Calls the form's event-style handler with a null sender and null arguments.
                _form.ShowFeedbackForm(null, null);
            }
            public void ShowFeedbackRate()
            {
                _form.ShowFeedbackRate();
            }

            public void SetUpdateButtonVisible(bool visible)
            {
                _form.SetUpdateButtonVisible(visible);
            }

            public void ShowFeedbackSmile()
            {
                _form.ShowFeedbackSmile();
            }

            public void SetFeedbackEnabled(bool enabled)
            {
                _form.SetFeedbackEnabled(enabled);
            }
            #endregion

            public ClientCallback(MainIfcForm form)
            {
                // The wrappers are built in order from the form's getters, so the form's controls
                // and child forms must exist before this constructor runs. If any step throws, the
                // user sees a message, the exception is logged and the process exits.
                try
                {
                    _form = form;
                    _IGuiModelView = new IGuiModelView(form.GetPanel());
                    _IGuiTreeView = new IGuiTreeView(form.GetIfcTreeControl(), form.GetTypesTreeControl());
                    _IGuiClashRuleEditorView = new IGuiClashRulesEditorView(form,
                        form.GetConflictRulesTreeControl(),
                        form.GetAddToolbarButton(),
                        form.GetEditToolbarButton(),
                        form.GetShowSpecificationToolbarButton(),
                        form.GetRemoveToolbarButton(),
                        form.GetRunToolbarButton(),
                        form.GetImportToolbarButton(),
                        form.GetExportToolbarButton(),
                        form.GetClashResultsTreeControl(),
                        form.GetClashRuleEditorForm(),
                        form.GetSourceSetGridViewControl(),
                        form.GetTargetSetGridViewControl(),
                        form.GetClashesNameLabel(),
                        form.GetFilterDropDownCDButton(),
                        form.GetReportClashesOfflineToolbarButton(),
                        form.GetReportClashesOfflineValidateMenuButton(),
                        form.GetReportClashesToolbarButton(),
                        form.GetReportClashesValidateMenuButton(),
                        form.GetIgnoreClashesToolbarButton(),
                        form.GetIgnoreClashesValidateMenuButton(),
                        form.GetMarkAsNewToolbarButton(),
                        form.GetMarkAsNewValidateMenuButton(),
                        form.GetFilterClashesToolbarButton(),
                        form.GetOptionsDropDownButton(),
                        form.GetRequestTrialToolbarButton(),
                        form.GetConnectionLabel(),
                        form.GetValidateMenuButtonRun(),
                        form.GetClashGroupingCDButton(),
                        form.GetVisualizationSettingsDropDownCDButton());               
                    _IGuiClashRuleSetEditorView = new IGuiClashRuleSetEditorView(form.GetClashRuleSetEditorForm());
                    _IGuiSmartViewTreeView = new IGuiSmartViewTreeView(form.GetSmartViewSetsTreeControl(),
                        form.GetSVAddButton(),
                        form.GetSVEditButton(),
                        form.GetSVRemoveButton(),
                        form.GetSVRequestTrialButton(),
                        form.GetSVExportButton(),
                        form.GetSVImportButton(),
                        form.GetSVConnectionLabel(),
                        form.GetSVOptionsDropDown());
                    // One wrapper type serves five different editors; each instance wraps the
                    // query editor control taken from its own owning form.
                    _IGuiEntityQueryEditorView = new IGuiEntityQueryEditorView(form.GetSmartViewForm().GetEntityQueryEditorUserControl());
                    _IGuiSourceEntityQueryEditorView = new IGuiEntityQueryEditorView(form.GetClashRuleEditorForm().GetSourceEntityQueryEditorUserControl());
                    _IGuiTargetEntityQueryEditorView = new IGuiEntityQueryEditorView(form.GetClashRuleEditorForm().GetTargetEntityQueryEditorUserControl());
                    _IGuiFilterEntityQueryEditorView = new IGuiEntityQueryEditorView(form.GetTableForm().GetEntityQueryEditorUserControl());
                    _IGuiPropertyQueryEditorView = new IGuiEntityQueryEditorView(form.GetPropertyQueryEditorForm().GetEntityQueryEditorUserControl());
                    _IGuiSmartViewSetEditorView = new IGuiSmartViewSetEditorView(form.GetSmartViewSetForm());
                    _IGuiUpdateProgressView = new IGuiUpdateProgressView(form.GetUpdateProgressForm());
                    _IGuiMarketingView = new IGuiMarketingView(form.GetMarketingForm());
                    _IGuiLicenseInfoView = new IGuiLicenseInfoView(form.GetLicenseInfoForm());                   
                    _iGuiNoUpdateView = new IGuiNoUpdateView(form.GetNoUpdateForm());
                    _IGuiPointCloudCompareView = new IGuiPointCloudCompareView(form.GetPointCloudCompareForm());
                    _iGuiTreeViewSelectionView = new IGuiTreeViewSelectionView(form.GetTreeViewSelectionForm());
                    _iGuiTableSetEditorView = new IGuiTableSetEditorView(form.GetTableSetForm());
                    _iGuiTableEditorView = new IGuiTableEditorView(form.GetTableForm());
                    _iGuiTableTreeView = new IGuiTableTreeView(form.GetTableTreeView(),
                        form.GetRunTablesButton(),
                        form.GetEditTableButton(),
                        form.GetAddTableButton(),
                        form.GetRemoveTableButton(),
                        form.GetExportTableButton(),
                        form.GetTableConnectionLabel());
                    _iGuiSharedFolderDialogView = new IGuiSharedFolderDialogView(form.GetSharedFolderDialogForm());
                    _iGuiPropertyQueryMenuView = new IGuiPropertyQueryMenuView(form.GetValidateMenuSeparatorSmartProperties(),
                        form.GetValidateMenuSmartProperties(),
                        form.GetFileMenuImportSmartProperties());
                }
                catch (Exception e)
                {
                    Log.ShowMessage("An error occurred. If this problem persists, please contact support at support@helpdesk.example.", false);
                    // The log entry holds the exception source, message and stack trace, each on
                    // its own line.
                    Log.Write(e.Source + Environment.NewLine
                        + " Message:" + e.Message + Environment.NewLine
                        + " StackTrace:" + e.StackTrace);

                    // Ends the whole process with exit code -1, so a partly built callback is
                    // never used.
                    Environment.Exit(-1); //Closing the app
                } 
            }

            /// <summary>
            /// Returns the same panel given to the model view wrapper; the cursor methods below set
            /// their cursors on it.
            /// </summary>
            public Panel GetModelPanel()
            {
                return _form.GetPanel();
            }

            public IHost.IGuiModelView GetIGuiModelView()
            {
                return _IGuiModelView;
            }

            public IHost.IGuiTreeView GetIGuiTreeView()
            {
                return _IGuiTreeView;
            }

            public IHost.IGuiSmartViewTreeView GetIGuiSmartViewTreeView()
            {
                return _IGuiSmartViewTreeView;
            }

            /// <summary>
            /// Once created, the same settings wrapper is returned on every later call.
            /// </summary>
            public IHost.IGuiSettingsView GetSettingsView()
            {
                // The settings form needs the viewer, so its view is made on first request,
                // after the viewer exists.
                return _IGuiSettingsView ?? (_IGuiSettingsView = new IGuiSettingsView(_form.GetSettingsForm()));
            }

            public IHost.IGuiEntityQueryEditorView GetIGuiSmartViewEditorView()
            {
                return _IGuiEntityQueryEditorView;
            }

            public IHost.IGuiEntityQueryEditorView GetIGuiSourceEntityQueryEditorView()
            {
                return _IGuiSourceEntityQueryEditorView;
            }

            public IHost.IGuiEntityQueryEditorView GetIGuiTargetEntityQueryEditorView()
            {
                return _IGuiTargetEntityQueryEditorView;
            }

            public IHost.IGuiEntityQueryEditorView GetIGuiFilterEntityQueryEditorView()
            {
                return _IGuiFilterEntityQueryEditorView;
            }

            public IHost.IGuiEntityQueryEditorView GetIGuiPropertyQueryEditorView()
            {
                return _IGuiPropertyQueryEditorView;
            }

            public IHost.IGuiClashRulesEditorView GetClashRuleEditorView()
            {
                return _IGuiClashRuleEditorView;
            }

            /// <summary>
            /// Returns the same object as GetClashRuleEditorView, typed through the conflict-rules
            /// contract, so both callers share one view instance.
            /// </summary>
            public Zoom.Net.Contracts.IGuiConflictRulesView GetConflictRulesView()
            {
                return _IGuiClashRuleEditorView;
            }

            public IHost.IGuiClashRuleSetEditorView GetClashRuleSetEditorView()
            {
                return _IGuiClashRuleSetEditorView;
            }

            /// <summary>
            /// Read from the form's field at call time rather than from a wrapper made in the
            /// constructor, so it returns whatever the form holds then.
            /// </summary>
            public IGuiClashGroupingView GetClashGroupingView()
            {
                return _form._conflictGrouping;
            }

            public IHost.IGuiSharedFolderDialogView GetSharedFolderDialog()
            {
                return _iGuiSharedFolderDialogView;
            }

            public IHost.IGuiSmartViewSetEditorView GetIGuiSmartViewSetEditorView()
            {
                return _IGuiSmartViewSetEditorView;
            }

            public IHost.IGuiLicenseInfoView GetIGuiLicenseInfoView()
            {
                return _IGuiLicenseInfoView;
            }

            public IHost.IGuiUpdateProgressView GetIGuiUpdateProgressView()
            {
                return _IGuiUpdateProgressView;
            }

            public IHost.IGuiMarketingView GetIGuiMarketingView()
            {
                return _IGuiMarketingView;
            }

            public IHost.IGuiPointCloudCompareView GetIGuiPointCloudCompareView()
            {
                return _IGuiPointCloudCompareView;
            }

            public IHost.IGuiNoUpdateView GetIGuiNoUpdateView()
            {
                return _iGuiNoUpdateView;
            }
            
            public IHost.IGuiTreeViewSelectionView GetIGuiTreeViewSelectionView()
            {
                return _iGuiTreeViewSelectionView;
            }

            public IHost.IGuiTableSetEditorView GetIGuiTableSetEditorView()
            {
                return _iGuiTableSetEditorView;
            }

            public IHost.IGuiTableEditorView GetIGuiTableEditorView()
            {
                return _iGuiTableEditorView;
            }

            public IHost.IGuiTableTreeView GetIGuiTableTreeView()
            {
                return _iGuiTableTreeView;
            }

            public IfcViewer.IGuiPropertyQueryMenuView GetIGuiPropertyQueryMenuView()
            {
                return _iGuiPropertyQueryMenuView;
            }

            public IfcViewer.IGuiPropertyQueryManagerView GetIGuiPropertyQueryManagerView()
            {
                // Also read from a form field at call time, like the clash grouping view.
                return _form._propertyQueryManagerForm;
            }

            public List<string> AskUserForFiles(string dlgTitle)
            {
                return _form.AskUserForFiles(dlgTitle);
            }

            public void ShowEventInConsole(string e)
            {
                _form.ShowEventInConsole(e);
            }

            public void SetConsoleVisible(bool visible)
            {
                _form.SetConsoleVisible(visible);
            }

            public string AskUserForSaveFile(string filter, string fileNameSuggestion = "")
            {
                // This overload always passes an empty file path to the form.
                return _form.AskUserForSaveFile(filter, fileNameSuggestion, "");
            }

            public string AskUserForFolder()
            {
                return _form.AskUserForFolder();
            }

            public string AskUserForFile(string filter, string dlgTitle, string fileName, string initialPath)
            {
                return _form.AskUserForFile(filter, dlgTitle, fileName, initialPath);
            }

            public string AskUserForSaveFile(string filter, string fileNameSuggestion = "", string filePath = "")
            {
                // This overload passes the caller's folder path through unchanged.
                return _form.AskUserForSaveFile(filter, fileNameSuggestion, filePath);
            }

            public void EnableDrawing(bool enabled)
            {
                _form.EnableDrawing(enabled);
            }

            public string GetDocumentsPath()
            {
                return _form.GetDocumentsPath();
            }

            // Locale

            public string GetUserDecimalSeparator()
            {
                return _form.GetUserDecimalSeparator();
            }

            public string GetUserThousandsSeparator()
            {
                return _form.GetUserThousandsSeparator();
            }

            public int[] GetUserThousandsGroupSizes()
            {
                return _form.GetUserThousandsGroupSizes();
            }

            public void ShowMessage(string message)
            {
                // Invoke runs the message box on the form's UI thread and blocks the caller until
                // it is closed, so the viewer can call this from another thread.
                _form.Invoke(new MethodInvoker(delegate
                {
                    MessageBoxHelper.ShowMessage(_form, message);
                }));
            }

            public void ShowErrorMessage(string message)
            {
                // Unlike ShowMessage, this is not marshalled and runs on the calling thread.
                MessageBoxHelper.ShowErrorMessage(message); 
            }

            public string GetProductName()
            {
                return Application.ProductName;
            }

            public void ShowProgressBar()
            {
                _form.ShowProgressBar();
                // DoEvents processes pending window messages, so the bar can paint before the
                // caller's long work continues on the UI thread.
                Application.DoEvents();
            }

            public void HideProgressBar()
            {
                _form.HideProgressBar();
            }

            /// <summary>
            /// The file-loading flag is passed on to the form; the two-argument overload below
            /// calls the form's shorter ReportProgress.
            /// </summary>
            public void DisplayProgress(int currentStep, int totalSteps, string message, bool forFileLoading)
            {
                _form.ReportProgress(currentStep, totalSteps, message, forFileLoading);
            }

            public void DisplayProgress(int currentStep, int totalSteps)
            {
                _form.ReportProgress(currentStep, totalSteps);
            }

            public void DisplayDefaultCursor()
            {
                _form.DisplayDefaultCursor();
            }

            public void DisplayHourGlassCursor()
            {
                _form.DisplayHourGlassCursor();
            }

            public void DisplayLookPerpendicularCursor()
            {
                // Each cursor method assigns the matching static cursor to the model panel, using
                // the value the field holds at the time of the call.
                GetModelPanel().Cursor = MainIfcForm.CURSOR_PERPENDICULAR;
            }

            public void DisplayAddClippingPlaneCursor()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_CLIPPINGPLANE;
            }

            public void DisplayZoomAreaCursor()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_ZOOM_AREA;
            }

            public void DisplayAnnotationCursor()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_ANNOTATION;
            }

            public void DisplayDimensionCursor()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_DIMENSION;
            }

            public void DisplayDimensionCursorCorner()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_DIMENSION_CORNER;
            }

            public void DisplayDimensionCursorEdge()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_DIMENSION_EDGE;
            }

            public void DisplayDimensionCursorPlane()
            {
                GetModelPanel().Cursor = MainIfcForm.CURSOR_DIMENSION_PLANE;
            }

            public void OrthographicCameraButtonDown()
            {
                // The projection flags are set as a pair, so perspective and orthographic are
                // never both on after this call. The other button is switched off before this one
                // is switched on.
                _form.Perspective = false;
                _form.Orthographic = true;
                _form.tb_SwichToPerspective.ToggleState = TelerikWin.Enumerations.ToggleState.Off;
                _form.tb_SwitchToOrthographic.ToggleState = TelerikWin.Enumerations.ToggleState.On;
            }

            public void PerspectiveCameraButtonDown()
            {
                // Mirrors OrthographicCameraButtonDown with the roles swapped.
                _form.Perspective = true;
                _form.Orthographic = false;
                _form.tb_SwitchToOrthographic.ToggleState = TelerikWin.Enumerations.ToggleState.Off;
                _form.tb_SwichToPerspective.ToggleState = TelerikWin.Enumerations.ToggleState.On;
            }

            public void OrbitButtonDown()
            {
                // Orbit and walk are kept exclusive in the same way as the camera buttons, with
                // flags first and then toggle states.
                _form.OrbitMode = true;
                _form.WalkMode = false;
                _form.tb_WalkMode.ToggleState = TelerikWin.Enumerations.ToggleState.Off;
                _form.tb_OrbitMode.ToggleState = TelerikWin.Enumerations.ToggleState.On;
            }

            public void WalkButtonDown()
            {
                // Mirrors OrbitButtonDown: walk on, orbit off, and the orbit button cleared before
                // the walk button is set.
                _form.OrbitMode = false;
                _form.WalkMode = true;
                _form.tb_OrbitMode.ToggleState = TelerikWin.Enumerations.ToggleState.Off;
                _form.tb_WalkMode.ToggleState = TelerikWin.Enumerations.ToggleState.On;               
            }
        }
    }
}
