/*
 * Runs the main form's side panel: five mutually exclusive tab buttons, the splitters around the
 * model tree and property grids, tree-view mouse selection, and several file-menu actions, all
 * forwarded to the shared _viewer. Each tab's ToggleStateChanged handler turns the other four off.
 * It then shows only its own content panel and toolbar, restores the splitter position from the
 * viewer, recomputes grid heights through SetPropertiesHeight, and either hosts or removes the
 * Chromium browser. SplitterMoved handlers write new distances back to the viewer, and
 * SplitterMoving handlers set a resize cursor that the matching SplitterMoved resets. Most
 * handlers do nothing while _loading is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager;
using AlleTro;
using AlleTro.Events;
using CefSharp;
using CefSharp.WinForms;
using IfcViewer;
using RadControlSpy;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Moving the issue view's own splitter is treated like moving the tree splitter: the
        /// distance goes into the same stored tree panel height, but only while the window is not
        /// minimized, so distances reported in that state are never saved. Grid heights are
        /// recomputed either way, and the cursor set while dragging is restored. The issue tab
        /// handler detaches this handler while it rebuilds its layout.
        /// </summary>
        private void _BCM_Main_SplitterMoved(object sender, BCF_Manager.DlgMain.SplitterMovedEventArgs e)
        {
            if (_viewer != null && WindowState != FormWindowState.Minimized)
            {
                _viewer.StoreTreePanelHeight(e.SplitterDistance);
            }
            SetPropertiesHeight();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only sets the flag; nothing in this file clears it.
        /// </summary>
        void _BCM_Main_SelectionFromIssueChanged(object sender, EventArgs e)
        {
            this.selectionFromIssuePlugin = true;
        }

        /// <summary>
        /// Clicking the issue panel hides the property view only if it is currently shown there;
        /// otherwise the click changes nothing.
        /// </summary>
        void _BCM_Main_IssuePanelClicked(object sender, EventArgs e)
        {
            if (propertyVisibleInIssuePlugin == true)
            {
                ShowProperties(false);
            }
        }

        /// <summary>
        /// Requires a non-null _viewer, since neither call is guarded. Enabling and visibility are
        /// decided separately: the button can be visible but disabled, or hidden regardless of
        /// whether updates are pending.
        /// </summary>
        void RefreshUpdateButton()
        {
            tb_UpdateIssue.Enabled = _viewer.ShouldShowUpdateIssues();
            tb_UpdateIssue.Visibility = _viewer.IsClashTrackingFeatureOn() ? Telerik.WinControls.ElementVisibility.Visible : Telerik.WinControls.ElementVisibility.Hidden;
        }

        /// <summary>
        /// Any click is ignored while a load is running. A right click first restores the
        /// remembered multi-selection so the context menu acts on the whole group. A left click
        /// updates the viewer selection and then snapshots it for the next right click.
        /// </summary>
        private void IfcTreeView_NodeMouseDown(object sender, RadTreeViewMouseEventArgs e)
        {
            if (_loading == true) { return; }

            var tv = GetVisibleTreeView();
            if (_loading == true) { return; }

            // The clicked node becomes the tree's selected node before any selection logic runs,
            // so HandleMultiSelection can test whether it belongs to the remembered set.
            tv.SelectedNode = e.Node;
            // Modifier state is read from the static keyboard state at handling time rather than
            // from the mouse event arguments.
            bool ctrlDown = ModifierKeys.HasFlag(Keys.Control);
            bool shiftDown = ModifierKeys.HasFlag(Keys.Shift);
            bool altDown = ModifierKeys.HasFlag(Keys.Alt);

            var modifierFlags = new IfcViewer.ManagedModifierFlags(ctrlDown, shiftDown, altDown);
            MouseEventArgs me = e.OriginalEventArgs;

            var evtType = this.GetEventType(me);

            if (e.OriginalEventArgs.Button == MouseButtons.Right)
            {
                // Passing _prvTreeNodeArray by ref lets HandleMultiSelection replace the
                // remembered set when the right-clicked node is outside it.
                this.HandleMultiSelection(tv, ref _prvTreeNodeArray);
                this._viewer.TreeViewModifySelection(evtType, modifierFlags, me.X, me.Y);
                // The node count passed here is taken after the selection changes above, so the
                // menu reflects the restored or replaced selection.
                this._viewer.TreeViewShowContextMenu(tv.SelectedNodes.Count);
            }
            else if (e.OriginalEventArgs.Button == MouseButtons.Left)
            {
                // Selection proceeds when the vertical scrollbar is hidden or the pointer is not
                // over it, so pressing on a visible scrollbar neither changes the viewer selection
                // nor overwrites the remembered nodes.
                if (!tv.VScrollBar.IsElementVisible || !tv.VScrollBar.ContainsMouse)
                {
                    this._viewer.TreeViewModifySelection(evtType, modifierFlags, me.X, me.Y);
                    this.RememberTreeSelectionRTV(tv, ref _prvTreeNodeArray);
                }
            }
        }

        private void HandleMultiSelection(RadTreeView rtv, ref RadTreeNode[] nodeArray)
        {
            // With no remembered selection (never set, or cleared by RememberTreeSelection on an
            // empty selection), the tree keeps only the node that was just clicked.
            if (nodeArray == null)
            {
                return;
            }
            
            // If the clicked node is not among the remembered nodes, the remembered set collapses
            // to that node alone and nothing is reselected. For example, with {A, B, C}
            // remembered, right-clicking D makes the array {D}, while right-clicking B falls
            // through and reselects A, B and C.
            if (rtv.SelectedNode != null)
            {
                RadTreeNode selectedNode = Array.Find(nodeArray, n => n == rtv.SelectedNode);
                if (selectedNode == null)
                {
                    nodeArray = new RadTreeNode[] { rtv.SelectedNode };
                    return;
                }
            }
            
            // Each remembered node that can still be found in the tree is marked selected again;
            // nodes that can no longer be found are skipped.
            foreach (var tn in nodeArray)
            {
                var rtv_tn = rtv.Find(o => o == tn);
                if (rtv_tn != null)
                {
                    rtv_tn.Selected = true;
                }
            }
        }        

        private void RememberTreeSelectionRTV(RadTreeView rtv, ref RadTreeNode[] nodeArray)
        {
            // A null tree leaves the remembered array unchanged.
            if (rtv == null) { return; }
            RememberTreeSelection(rtv.TreeViewElement, ref nodeArray);
        }

        private void RememberTreeSelection(RadTreeViewElement rtv, ref RadTreeNode[] nodeArray)
        {
            if (rtv == null) { return; }

            // Copies the selected nodes into a fresh array, so later selection changes in the tree
            // do not alter the remembered set.
            var col = rtv.SelectedNodes;
            int iLen = col.Count;

            if (iLen > 0)
            {
                nodeArray = new RadTreeNode[iLen];
                col.CopyTo(nodeArray,0);
            }
            else
            {
                // An empty selection stores null rather than an empty array, which makes the next
                // HandleMultiSelection return at once.
                nodeArray = null;
            }
        }

        private void AddToProjectFileMenu_Click(object sender, EventArgs e)
        {
            // The two add-file handlers differ only in the flag passed to AddFiles.
            if (_loading == false)
                _viewer.AddFiles(false);
        }

        private void AddAndLoadFileMenu_Click(object sender, EventArgs e)
        {
            if (_loading == false)
                _viewer.AddFiles(true);
        }

        private void SharedFolderSetupFileMenu_Click(object sender, EventArgs e)
        {
            if (_loading == false && _viewer != null)
                _viewer.ShowSharedFolderSetup();
        }

        /// <summary>
        /// Imports a BIMSight project (.tbp): the importer unpacks its models into a project folder
        /// beside it, and they open as a new project, each with its model group as prefix and its
        /// move and rotation.
        /// </summary>
        private void ImportBIMSightFileMenu_Click(object sender, EventArgs e)
        {
            // Asks for a .tbp file only when no load is running and a viewer exists; in every
            // other case the path is empty, so cancelling the dialog and being unavailable share
            // the same early return.
            string projectFile = _loading || _viewer == null ? "" : AskUserForFile("tbp", _viewer.GetString("GUI_BIMSIGHT_IMPORT_TITLE"), "", "");
            if (string.IsNullOrEmpty(projectFile)) return;
            // ShowDialog blocks until the importer closes; the importer's path, prefix,
            // translation and rotation lists are then read as parallel lists by the same index.
            var importer = new BIMSightImporterForm(_viewer, projectFile);
            importer.ShowDialog(this);
            for (int i = 0; i < importer.IfcFilesPaths.Count; i++)
            {
                // Each model is loaded on its own. The third argument is false for the first file
                // and true for every later one, so with three files it is false, true, true. The
                // prefix and move/rotate calls that follow apply to whichever model the load
                // leaves selected.
                _viewer.LoadFiles(new System.Collections.Generic.List<string> { importer.IfcFilesPaths[i] }, true, i > 0);
                _viewer.SetPrefixOfSelectedModel(importer.IfcFilesPrefix[i]);
                // The rotation is converted from radians to the user's angle unit and placed as
                // the first of three components; the other two are always zero.
                _viewer.MoveRotate(importer.IfcFilesTranslations[i], new[] { _viewer.FromRadianToUserUnit(importer.IfcFilesRotations[i]), 0, 0 }, false);
            }
        }

        private void SynchronizeFileMenu_Click(object sender, EventArgs e)
        {
            if (_loading == false && _viewer != null)
                _viewer.SynchronizeProject();
        }

        private void ContentSplitterContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The left panel width is saved, and the issue adapter's top half is widened or
            // narrowed to match the issue container's first panel, with its minimum size reset
            // afterwards.
            if (_viewer != null)
            {
                _viewer.StoreLeftHandPanelWidth(ContentSplitterContainer.SplitterDistance);
                _ICSIssuePanelAdapter.ResizeTopHalfPanelWidth(splitContainerIssues.Panel1.Size.Width);
                _ICSIssuePanelAdapter.ResetPanel1MinimumSize();
            }
            Cursor.Current = Cursors.Default;
        }

        private void ContentSplitterContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // The vertical-split cursor stays in place only during the drag; the SplitterMoved
            // handler above sets it back to the default.
            Cursor.Current = Cursors.VSplit;
        }

        private void TreeTabSplitterContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // This tree splitter, the smart view, clash and table splitters, and the issue
            // splitters all read and write the same stored tree panel height. Because of that, the
            // divider stays at the same position when the user switches tabs.
            if (_viewer != null && WindowState != FormWindowState.Minimized)
            {
                _viewer.StoreTreePanelHeight(TreeTabSplitterContainer.SplitterDistance);
            }
            SetPropertiesHeight();
            Cursor.Current = Cursors.Default;
        }

        private void TreeTabSplitterContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            Cursor.Current = Cursors.HSplit;
        }

        private void SplitContainerIssues_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Besides storing the shared height, the issue adapter's top half is resized to the
            // new height of the first panel. The issue tab detaches this handler while it
            // activates.
            if (_viewer != null && WindowState != FormWindowState.Minimized)
            {
                _viewer.StoreTreePanelHeight(splitContainerIssues.SplitterDistance);
                _ICSIssuePanelAdapter.ResizeTopHalfPanelHeight(splitContainerIssues.Panel1.Size.Height);
            }
            SetPropertiesHeight();
            Cursor.Current = Cursors.Default;
        }

        private void SplitContainerIssues_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            Cursor.Current = Cursors.HSplit;
        }

        private void ClashDetectionTabSplitterContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (_viewer != null && WindowState != FormWindowState.Minimized)
            {
                _viewer.StoreTreePanelHeight(ClashDetectionTabSplitterContainer.SplitterDistance);
            }
            SetPropertiesHeight();
            Cursor.Current = Cursors.Default;
        }

        private void ClashDetectionTabSplitterContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            Cursor.Current = Cursors.HSplit;
        }

        private void ClashRulesAndResultsSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The lower clash splitter has its own stored height. Unlike the other splitters it
            // does not trigger SetPropertiesHeight.
            if (_viewer != null && WindowState != FormWindowState.Minimized)
            {
                _viewer.StoreClashResultTreePanelHeight(ClashRulesAndResultsSplitter.SplitterDistance);
            }
            Cursor.Current = Cursors.Default;
        }

        private void ClashRulesAndResultsSplitter_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            Cursor.Current = Cursors.HSplit;
        }

        /// <summary>
        /// Only the first visible toolbar, checked in the order navigation, smart views, issues,
        /// clash, tables, picks the formula. If none is visible, no height changes. Each grid gets
        /// its panel's client height minus its header, the tab button row, two and a half status
        /// bar heights truncated to int, and usually the splitter width. For example, 600 − 30 − 40
        /// − (int)(2.5 × 25 = 62.5 → 62) − 4 gives 464.
        /// </summary>
        private void SetPropertiesHeight()
        {
            if (tb_NavigationToolbar.Visible)
            {
                PropertiesGrid.Height = TreeTabSplitterContainer.Panel2.ClientSize.Height - PropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - TreeTabSplitterContainer.SplitterWidth;
                // The smart view and clash rule grids do not subtract the splitter width here,
                // unlike PropertiesGrid.
                SmartViewPropertiesGrid.Height = TreeTabSplitterContainer.Panel2.ClientSize.Height - panelSmartViewPropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height);
                ClashRulePropertyGrid.Height = TreeTabSplitterContainer.Panel2.ClientSize.Height - panelSmartViewPropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height);
            }
            else if (tb_SmartViewsToolbar.Visible)
            {
                PropertiesGrid.Height = SmartViewSplitter.Panel2.ClientSize.Height - PropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - SmartViewSplitter.SplitterWidth;
                SmartViewPropertiesGrid.Height = SmartViewSplitter.Panel2.ClientSize.Height - panelSmartViewPropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height);
            }
            else if (tb_IssuesToolbar.Visible)
            {
                PropertiesGrid.Height = splitContainerIssues.Panel2.ClientSize.Height - PropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - splitContainerIssues.SplitterWidth;
            }
            else if (tb_ClashDetectionToolbar.Visible)
            {
                // The clash branch starts from the container's full Height rather than a panel's
                // client height, and also subtracts the whole height of the lower clash splitter.
                PropertiesGrid.Height = ClashDetectionTabSplitterContainer.Height - panelClashRulePropertyName.Height - panelClashRulePropertyTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - ClashDetectionTabSplitterContainer.SplitterWidth - ClashRulesAndResultsSplitter.Height;
                ClashRulePropertyGrid.Height = ClashDetectionTabSplitterContainer.Height - panelClashRulePropertyName.Height - panelClashRulePropertyTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - ClashDetectionTabSplitterContainer.SplitterWidth - ClashRulesAndResultsSplitter.Height;
            }
            else if (tb_TablesToolbar.Visible)
            {
                PropertiesGrid.Height = TablesSplitter.Panel2.ClientSize.Height - PropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - TablesSplitter.SplitterWidth;
                TablePropertiesGrid.Height = TablesSplitter.Panel2.ClientSize.Height - panelTablePropertyName.Height - panelTabButtons.Height - (int)(2.5 * StatusBarPanel.Height) - TablesSplitter.SplitterWidth;
            }
        }

        private void UpdatePropertiesGridHeight()
        {
            // A height of zero is treated as "never laid out", so a recompute happens only then
            // and existing heights are otherwise kept.
            if (PropertiesGrid.Height == 0)
            {
                SetPropertiesHeight();
            }
        }
        private void MainIfcForm_Shown(object sender, EventArgs e)
        {
            // The stored position is applied only when one exists. The stored window state and
            // control settings are applied every time, after the position.
            if (IsStoredWindowPositionAvailable())
            {
                SetStoredWindowPosition();
            }
            SetStoredWindowState();
            SetStoredControlSettings();

            // Pop Zoom window in front of all other windows. needed for SynchroZoom where focus is not available
            TopMost = true;
            // Setting TopMost on and immediately off brings the window in front of others without
            // leaving it permanently on top.
            TopMost = false;
            // Both helper forms take the scale factor of this form's window handle, so they match
            // the display the main form opened on.
            GetUpdateProgressForm().SetScale(IconHelper.GetFormScale(this.Handle));
            GetMarketingForm().SetScale(IconHelper.GetFormScale(this.Handle));
        }

        private void panelTabButtons_SizeChanged(object sender, EventArgs e)
        {
            ResizeTabButtons();
        }
        private void ResizeTabButtons()
        {
            // The table button's presence depends on the viewer, so nothing is laid out before a
            // viewer exists.
            if (_viewer == null)
            {
                return;
            }
            bool isTableTabButtonEnabled = _viewer.IsPivotTableEnabled();
            int staticTabButtons = isTableTabButtonEnabled ? 5 : 4; //(tabButtonTable + tabButtonIssues) : tabButtonIssues
            // Integer division can leave a remainder. The first buttons are made one pixel wider
            // than their spacing so they overlap slightly, and the issue button absorbs the
            // remainder. For example, with 503 px and five buttons, the spacing is 100, the first
            // four are 101 wide at x = 0, 100, 200 and 300, and the issue button sits at 400 with
            // width 103.
            int width = panelTabButtons.Width / staticTabButtons;
            tabButtonNav.Width = width + 1;
            tabButtonSmart.Width = width + 1;
            tabButtonClash.Width = width + 1;
            tabButtonTable.Width = width + 1;
            // With the table button disabled the divisor is 4. With 503 px the spacing becomes
            // 125, and the issue button sits at 375 with width 503 − 3 × 125 = 128, so the row
            // always ends exactly at the panel edge.
            tabButtonIssues.Width = panelTabButtons.Width - (staticTabButtons - 1) * width;

            tabButtonNav.Location = new System.Drawing.Point(0, 0);
            tabButtonSmart.Location = new System.Drawing.Point(tabButtonNav.Location.X + width, 0);
            tabButtonClash.Location = new System.Drawing.Point(tabButtonSmart.Location.X + width, 0);

            if (isTableTabButtonEnabled)
            {
                this.panelTabButtons.Controls.Add(tabButtonTable);
                tabButtonTable.Location = new System.Drawing.Point(tabButtonClash.Location.X + width, 0);
            }
            else
            {
                // When disabled, the table button is taken out of the panel rather than hidden.
                // Its width is still set above and its border is still styled below.
                this.panelTabButtons.Controls.Remove(tabButtonTable);
            }
            // The issue button follows whichever button is last among those actually placed.
            int previousButtonLocation = isTableTabButtonEnabled ? tabButtonTable.Location.X : tabButtonClash.Location.X;
            tabButtonIssues.Location = new System.Drawing.Point(previousButtonLocation + width, 0);

            // All five buttons are styled, including a table button that may currently be out of
            // the panel.
            foreach (var button in new[] { tabButtonNav, tabButtonSmart, tabButtonClash, tabButtonTable, tabButtonIssues })
            {
                var borderButton = button.ButtonElement.BorderElement;
                //border widths -> 0.5 + 0.01 offset
                borderButton.Width = 0.51f;
                borderButton.BottomWidth = 0.51f;
                borderButton.RightWidth = 0.51f;
                borderButton.TopWidth = 0.51f;
                borderButton.LeftWidth = 0.51f;
                button.ButtonElement.ButtonFillElement.MinSize = new Size(5000, 100);
            }
        }

        private void tabButtonNav_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Layout is suspended so the many visibility changes below are applied in one pass at
            // ResumeLayout.
            this.tableLayoutPanelProperties.SuspendLayout();

            // Turning one button on turns the other four off, which runs their handlers with Off.
            // Those handlers see this button already On and do not force themselves back. When the
            // user clicks an already active button off, the else branch finds all others off and
            // turns it on again, so exactly one tab stays active.
            if (args.ToggleState == ToggleState.On)
            {
                this._viewer.SetConflictTabFocused(false);
                this.tabButtonSmart.ToggleState = ToggleState.Off;
                this.tabButtonClash.ToggleState = ToggleState.Off;
                this.tabButtonTable.ToggleState = ToggleState.Off;
                this.tabButtonIssues.ToggleState = ToggleState.Off;
                // The navigation tab collapses the model view's second panel but leaves the
                // browser control in place, unlike the smart view, clash and issue tabs.
                ShowProperties(true);

                this.panelContentSmartViews.Visible = false;
                this.panelContentClashes.Visible = false;
                this.panelContentTables.Visible = false;
                this.panelContentIssues.Visible = false;
                this.panelContentNavigation.Visible = true;
                this.tb_SmartViewsToolbar.Visible = false;
                this.tb_ClashDetectionToolbar.Visible = false;
                this.tb_TablesToolbar.Visible = false;
                this.tb_IssuesToolbar.Visible = false;
                this.tb_NavigationToolbar.Visible = true;

                // NOTE: done, because the currently selected is linked to the splitter position. And will be saved then for the current toggle
                this.TreeTabSplitterContainer.SplitterDistance = this._viewer.LoadTreePanelHeight();
                this.SetPropertiesHeight();
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusNAV, tb_ConnectionStatusLabelNAV);
                modelViewSplitContainer.Panel2Collapsed = true;

            } else if (this.tabButtonSmart.ToggleState == ToggleState.Off && this.tabButtonClash.ToggleState == ToggleState.Off && this.tabButtonTable.ToggleState == ToggleState.Off && this.tabButtonIssues.ToggleState == ToggleState.Off)
            {
                // toggled, so force on navigation toggle
                this.tabButtonNav.ToggleState = ToggleState.On;
            }
            this.tableLayoutPanelProperties.ResumeLayout();
            this.panelContentSmartViews.Focus();
        }

        private void tabButtonSmart_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.tableLayoutPanelProperties.SuspendLayout();

            if (args.ToggleState == ToggleState.On)
            {
                this._viewer.SetConflictTabFocused(false);
                // The smart view panel is given the navigation panel's height before it becomes
                // visible.
                this.panelContentSmartViews.Height = this.panelContentNavigation.Height;
                this.tabButtonNav.ToggleState = ToggleState.Off;
                this.tabButtonClash.ToggleState = ToggleState.Off;
                this.tabButtonTable.ToggleState = ToggleState.Off;
                this.tabButtonIssues.ToggleState = ToggleState.Off;
                ShowProperties(true);

                this.panelContentNavigation.Visible = false;
                this.panelContentSmartViews.Visible = true;
                this.panelContentClashes.Visible = false;
                this.panelContentTables.Visible = false;
                this.panelContentIssues.Visible = false;
                this.tb_NavigationToolbar.Visible = false;
                this.tb_SmartViewsToolbar.Visible = true;
                this.tb_ClashDetectionToolbar.Visible = false;
                this.tb_TablesToolbar.Visible = false;
                this.tb_IssuesToolbar.Visible = false;

                // NOTE: done, because the currently selected is linked to the splitter position. And will be saved then for the current toggle
                this.SmartViewSplitter.SplitterDistance = this._viewer.LoadTreePanelHeight();
                // The splitter width is copied from the tree splitter because SetPropertiesHeight
                // subtracts it from the grid height.
                this.SmartViewSplitter.SplitterWidth = this.TreeTabSplitterContainer.SplitterWidth;
                this.SetPropertiesHeight();
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusSV, tb_ConnectionStatusLabelSV); //#39456
                // Only when CheckAndInitChromium returns true is the browser removed and the
                // second panel collapsed; otherwise the model view is left as it is.
                if (CheckAndInitChromium())
                {
                    modelViewSplitContainer.Panel2.Controls.Remove(chromium.Browser);
                    modelViewSplitContainer.Panel2Collapsed = true;
                }
            } else
            {
                if (this.tabButtonNav.ToggleState == ToggleState.Off && this.tabButtonClash.ToggleState == ToggleState.Off && this.tabButtonTable.ToggleState == ToggleState.Off && this.tabButtonIssues.ToggleState == ToggleState.Off)
                {
                    // toggled, so force on navigation toggle
                    this.tabButtonSmart.ToggleState = ToggleState.On;
                }
            }
            this.tableLayoutPanelProperties.ResumeLayout();
            this.panelContentSmartViews.Focus();
        }

        private void tabButtonClash_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.tableLayoutPanelProperties.SuspendLayout();

            if (args.ToggleState == ToggleState.On)
            {
                // The clash tab is the only one that reports the conflict tab as focused; every
                // other tab passes false.
                this._viewer.SetConflictTabFocused(true);
                this.tabButtonNav.ToggleState = ToggleState.Off;
                this.tabButtonSmart.ToggleState = ToggleState.Off;
                this.tabButtonTable.ToggleState = ToggleState.Off;
                this.tabButtonIssues.ToggleState = ToggleState.Off;
                ShowProperties(true);

                // The lower clash splitter's handler is detached while the outer distance is set.
                // Any SplitterMoved it raises during that resize therefore cannot overwrite the
                // stored clash result height. It is reattached before its own stored distance is
                // applied.
                ClashRulesAndResultsSplitter.SplitterMoved -= new SplitterEventHandler(this.ClashRulesAndResultsSplitter_SplitterMoved);
                ClashDetectionTabSplitterContainer.SplitterDistance = this._viewer.LoadTreePanelHeight();
                ClashRulesAndResultsSplitter.SplitterMoved += new SplitterEventHandler(this.ClashRulesAndResultsSplitter_SplitterMoved);
                int height = this._viewer.LoadClashResultTreePanelHeight();
                ClashRulesAndResultsSplitter.SplitterDistance = height;

                this.panelContentNavigation.Visible = false;
                this.panelContentSmartViews.Visible = false;
                this.panelContentClashes.Visible = true;
                this.panelContentTables.Visible = false;
                this.panelContentIssues.Visible = false;
                this.tb_NavigationToolbar.Visible = false;
                this.tb_SmartViewsToolbar.Visible = false;
                this.tb_ClashDetectionToolbar.Visible = true;
                this.tb_TablesToolbar.Visible = false;
                this.tb_IssuesToolbar.Visible = false;

                this.SetPropertiesHeight();
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusCD, tb_ConnectionStatusLabelCD);
                if (CheckAndInitChromium())
                {
                    modelViewSplitContainer.Panel2.Controls.Remove(chromium.Browser);
                    modelViewSplitContainer.Panel2Collapsed = true;
                }
            }
            else
            {
                if (this.tabButtonNav.ToggleState == ToggleState.Off && this.tabButtonSmart.ToggleState == ToggleState.Off && this.tabButtonTable.ToggleState == ToggleState.Off && this.tabButtonIssues.ToggleState == ToggleState.Off)
                {
                    // toggled, so force on navigation toggle
                    this.tabButtonClash.ToggleState = ToggleState.On;
                }
            }
            this.tableLayoutPanelProperties.ResumeLayout();
            this.panelContentClashes.Focus();
        }

        private void tabButtonTable_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // This tab suspends drawing of the properties layout instead of suspending layout, and
            // resumes drawing at the end.
            SuspendControlDrawing(this.tableLayoutPanelProperties);

            if (args.ToggleState == ToggleState.On)
            {
                this._viewer.SetConflictTabFocused(false);
                this.tabButtonNav.ToggleState = ToggleState.Off;
                this.tabButtonSmart.ToggleState = ToggleState.Off;
                this.tabButtonClash.ToggleState = ToggleState.Off;
                this.tabButtonIssues.ToggleState = ToggleState.Off;
                ShowProperties(true);
                var height = this._viewer.LoadTreePanelHeight();
                TablesSplitter.SplitterDistance = height;
                // As in the smart view tab, the splitter width is copied because
                // SetPropertiesHeight subtracts it.
                this.TablesSplitter.SplitterWidth = this.TreeTabSplitterContainer.SplitterWidth;

                this.panelContentNavigation.Visible = false;
                this.panelContentSmartViews.Visible = false;
                this.panelContentClashes.Visible = false;
                this.panelContentTables.Visible = true;
                this.panelContentIssues.Visible = false;
                this.tb_NavigationToolbar.Visible = false;
                this.tb_SmartViewsToolbar.Visible = false;
                this.tb_ClashDetectionToolbar.Visible = false;
                this.tb_TablesToolbar.Visible = true;
                this.tb_IssuesToolbar.Visible = false;

                this.SetPropertiesHeight();
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusTables, tb_ConnectionStatusLabelTables);
                // The table tab is the only one that shows the model view's second panel and adds
                // the browser to it; every other tab that checks Chromium removes it again.
                if (CheckAndInitChromium())
                {
                    modelViewSplitContainer.Panel2Collapsed = false;
                    modelViewSplitContainer.Panel2.Controls.Add(chromium.Browser);
                }
            } else
            {
                if (this.tabButtonNav.ToggleState == ToggleState.Off && this.tabButtonSmart.ToggleState == ToggleState.Off && this.tabButtonClash.ToggleState == ToggleState.Off && this.tabButtonIssues.ToggleState == ToggleState.Off)
                {
                    // toggled, so force on navigation toggle
                    this.tabButtonTable.ToggleState = ToggleState.On;
                }
            }

            ResumeControlDrawing(this.tableLayoutPanelProperties);
            this.panelContentTables.Focus();
        }

        private void tabButtonIssues_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                this._viewer.SetConflictTabFocused(false);
                // Both splitter handlers are detached before the layout is rebuilt and reattached
                // only after the module loads. Distance changes made while the issue view is
                // assembled are therefore not stored as the shared tree height.
                this.splitContainerIssues.SplitterMoved -= new SplitterEventHandler(this.SplitContainerIssues_SplitterMoved);
                this._BCM_Main.SplitterMoved -= new BCF_Manager.DlgMain.SplitterMovedEvent(this._BCM_Main_SplitterMoved);
                this.tabButtonNav.ToggleState = ToggleState.Off;
                this.tabButtonSmart.ToggleState = ToggleState.Off;
                this.tabButtonClash.ToggleState = ToggleState.Off;
                this.tabButtonTable.ToggleState = ToggleState.Off;

                // The properties layout is removed from the tree splitter's second panel when the
                // issue tab opens. This tab also does not call ShowProperties(true), unlike the
                // other four.
                this.TreeTabSplitterContainer.Panel2.Controls.Remove(this.tableLayoutPanelProperties);

                this.panelContentNavigation.Visible = false;
                this.panelContentSmartViews.Visible = false;
                this.panelContentClashes.Visible = false;
                this.panelContentTables.Visible = false;
                this.panelContentIssues.Visible = true;
                this.tb_NavigationToolbar.Visible = false;
                this.tb_SmartViewsToolbar.Visible = false;
                this.tb_ClashDetectionToolbar.Visible = false;
                this.tb_TablesToolbar.Visible = false;
                this.tb_IssuesToolbar.Visible = true;

                // enable issues and load plugin
                LoadJaltaTraModule();
                UpdatePropertyPanelInIssues();
                this.SetPropertiesHeight();
                splitContainerIssues.SplitterMoved += new SplitterEventHandler(this.SplitContainerIssues_SplitterMoved);
                this._BCM_Main.SplitterMoved += new BCF_Manager.DlgMain.SplitterMovedEvent(this._BCM_Main_SplitterMoved);
                // The adapter is sized only after the handlers are back, from the first panel's
                // final width, and its minimum size is then reset as in the content splitter
                // handler.
                _ICSIssuePanelAdapter.ResizeTopHalfPanelWidth(splitContainerIssues.Panel1.Size.Width);
                _ICSIssuePanelAdapter.ResetPanel1MinimumSize();
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusIP, tb_ConnectionStatusLabelIP);

                if (CheckAndInitChromium())
                {
                    modelViewSplitContainer.Panel2.Controls.Remove(chromium.Browser);
                    modelViewSplitContainer.Panel2Collapsed = true;
                }
            } else
            {
                if (this.tabButtonNav.ToggleState == ToggleState.Off && this.tabButtonSmart.ToggleState == ToggleState.Off && this.tabButtonClash.ToggleState == ToggleState.Off && this.tabButtonTable.ToggleState == ToggleState.Off)
                {
                    // toggled, so force on navigation toggle
                    this.tabButtonIssues.ToggleState = ToggleState.On;
                }
            }
            // Unlike the other tab handlers, this one suspends neither layout nor drawing.
            this.panelContentIssues.Focus();
        }

        /// <summary>
        /// This function helps to resize the parent control to the proper items size.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        /// #16224: [Issues] Cleanup navigation bar overflow menu
        private Size CalculateCommandBarStripElementItemsProperSize(CommandBarStripElement control)
        {
            // The result starts at zero, so an empty Items collection yields a zero width and
            // leaves the height to the fallback below.
            Size properSize = new Size(0, 0);
            foreach (RadCommandBarBaseItem item in control.Items)
            {
                // Each item adds its bounding width plus its left and right padding and margin,
                // while the height is the tallest item. For example, items 40 and 60 wide, each
                // with 2 + 2 padding and 1 + 1 margin, give 46 + 66 = 112.
                properSize.Width += item.ControlBoundingRectangle.Width + item.Padding.Left + item.Padding.Right + item.Margin.Left + item.Margin.Right;
                if (item.Size.Height > properSize.Height) properSize.Height = item.Size.Height;
            }
            // A zero height falls back to the control's current height only when that height is
            // positive; otherwise the result stays zero.
            if (properSize.Height == 0)  //in case of MinSize has assigned and all items visibility are not set Visible.
            {
                if(control.Size.Height>0) properSize.Height = control.Size.Height;
            }
            return properSize;
        }

    }
}
