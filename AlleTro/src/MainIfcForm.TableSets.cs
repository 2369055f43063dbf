/*
 * Connects the main form's menus, grids, splitter and tree views to the `_viewer` object for clash
 * detection, clash properties, clash rule, smart view and table synchronisation, and the table
 * sets tree. Most handlers return early while `_loading` is set, and many skip their work when
 * `_viewer` is null; the rest forward a single call to the viewer, which owns the data while the
 * form mirrors its state in check marks, images and colours. Dragging in the table sets tree
 * shares the fields `tables_dragStarted`, `tables_draggedNode`, `tables_expandDelayed` and
 * `tables_expandingNode`. DragStarting can cancel, DragStarted records the node, and DragOverNode
 * arms a delayed expand that NodeExpandedChanging turns into a 500 ms timer. DragEnding or
 * DragDrop then hands the move to the viewer and clears the drag state.
 */
namespace AlleTro
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Linq;
  using System.Resources;
  using System.Windows.Forms;


  using IfcViewer;

    using Properties;

  using Telerik.WinControls;
  using Telerik.WinControls.Themes;
  using Telerik.WinControls.UI;

    using Timer = System.Windows.Forms.Timer;


  public partial class MainIfcForm : Form, Events.INotifyActivatableRegionChangedEvent
  {
        /// <summary>
        /// Openeing dropdown eventhandler
        /// </summary>
        private void VisualizationSettingsDropDownMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            // While `_loading` is set the menu opens with its current check marks untouched.
            if (_loading)
            {
                return;
            }


            if (_viewer != null)
            {
                // Mirrors the viewer's clash result mode onto three items, exactly one of which
                // ends up checked; any mode not listed falls to the default branch and checks the
                // regular view item.
                switch (_viewer.GetClashResultsViewMode())
                {
                    case IfcViewer.ManagedClashResultViewMode.Default:
                    default:
                        ddb_SchematicViewCD.IsChecked = false;
                        ddb_RegularViewCD.IsChecked = true;
                        ddb_SelectedViewCD.IsChecked = false;
                        break;
                    // Selections is shown on the selected view item, and Centroids on the
                    // schematic item below.
                    case IfcViewer.ManagedClashResultViewMode.Selections:
                        ddb_SchematicViewCD.IsChecked = false;
                        ddb_RegularViewCD.IsChecked = false;
                        ddb_SelectedViewCD.IsChecked = true;
                        break;
                    case IfcViewer.ManagedClashResultViewMode.Centroids:
                        ddb_SchematicViewCD.IsChecked = true;
                        ddb_RegularViewCD.IsChecked = false;
                        ddb_SelectedViewCD.IsChecked = false;
                        break;
                }

                // Section box and floorplans are single toggle items: any mode other than Enabled
                // shows them unchecked.
                switch (_viewer.GetSectionBoxMode())
                {
                    case IfcViewer.ManagedSectionBoxMode.Disabled:
                    default:
                        ddb_SectionBoxCD.IsChecked = false;
                        break;
                    case IfcViewer.ManagedSectionBoxMode.Enabled:
                        ddb_SectionBoxCD.IsChecked = true;
                        break;
                }

                switch (_viewer.GetFloorplansMode())
                {
                    case IfcViewer.ManagedFloorplansMode.Disabled:
                    default:
                        ddb_FloorplansCD.IsChecked = false;
                        break;
                    case IfcViewer.ManagedFloorplansMode.Enabled:
                        ddb_FloorplansCD.IsChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Clash detection default button clicked
        /// </summary>
        private void ddb_DefaultViewCD_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }


            // The Default mode is the one the opening handler shows as the regular view item.
            if (_viewer != null)
                _viewer.SetClashResultsViewMode(IfcViewer.ManagedClashResultViewMode.Default);
        }

        /// <summary>
        /// Clash detection schematic view button clicked
        /// </summary>
        private void ddb_SchematicViewCD_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }


            // The schematic item selects the Centroids mode, matching the Centroids case in the
            // dropdown opening handler.
            if (_viewer != null)
                _viewer.SetClashResultsViewMode(IfcViewer.ManagedClashResultViewMode.Centroids);
        }

        /// <summary>
        /// Clash detection selected view button clicked
        /// </summary>
        private void ddb_RevitOptimizedViewCD_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }


            // Sets the Selections mode, which the dropdown opening handler shows as the selected
            // view item.
            if (_viewer != null)
                _viewer.SetClashResultsViewMode(IfcViewer.ManagedClashResultViewMode.Selections);
        }

    /// <summary>
    /// Show similar properties
    /// </summary>
    private void mv_ClashesPropShowSimilar_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        // Takes no arguments; the cell click and right mouse down handlers below are where cell
        // indexes are passed to the viewer.
        _viewer.ShowSimilarClashProperties();
      }
    }

    /// <summary>
    /// Filter similar properties
    /// </summary>
    private void mv_ClashesPropFilterSimilar_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        _viewer.FilterSimilarClashProperties();
      }
    }

    /// <summary>
    /// Hide similar properties
    /// </summary>
    private void mv_ClashesPropHideSimilar_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        _viewer.HideSimilarClashProperties();
      }
    }

    /// <summary>
    /// copy value
    /// </summary>
    private void mv_ClashesPropCopyValue_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        _viewer.CopyValueClashProperties();
      }
    }

    /// <summary>
    /// Open hyperlink
    /// </summary>
    private void mv_ClashesPropOpenHyperlink_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        _viewer.OpenLinkProperties(true);
      }
    }

    private void ClashRulePropertyGrid_CellClick(object sender, GridViewCellEventArgs e)
    {
      if (_loading)
      {
        return;
      }

      // Clicks on the header row are ignored, so no header position is sent to the viewer as a
      // selected cell.
      if (e.Row is GridViewTableHeaderRowInfo)
      {
        return;
      }

      // Passes the clicked column and row index on to the viewer.
      _viewer.SetSelectedCellIndexesClashProperties(e.ColumnIndex, e.RowIndex);
    }

    private void ClashRulePropertyGrid_MouseDown(object sender, MouseEventArgs e)
    {
      if (_loading)
      {
        return;
      }
      
      // Returns for the second click of a double click, and also while `mouseDoubleClicked` is set
      // by the table tree's double-click handler, so these cases open no context menu.
      if (e.Clicks > 1 || mouseDoubleClicked)
      {
        return;
      }

      // Only a right button press, as classified by GetEventType, opens the context menu; other
      // buttons do nothing here.
      if (GetEventType(e) == IfcViewer.ManagedEventType.MouseRButtonDown)
      {
        // Context menu is wanted
        Point screenPoint = ClashRulePropertyGrid.PointToScreen(new Point(e.X, e.Y));
        // The hit test uses the grid's client coordinates, while the menu is placed at the
        // converted screen point. If the point is not on a cell, the cast gives null, no cell
        // indexes are sent, and the menu still opens.
        var gridCellElement = (ClashRulePropertyGrid.ElementTree.GetElementAtPoint(e.Location) as GridCellElement);
        if (gridCellElement != null)
        {
          _viewer.SetSelectedCellIndexesClashProperties(gridCellElement.ColumnIndex, gridCellElement.RowIndex);
        }
        _viewer.ClashProperyViewShowContextMenu(screenPoint.X, screenPoint.Y);
      }
    }

    private void ClashRulePropertyGrid_ViewCellFormatting(object sender, CellFormattingEventArgs e)
    {
      // Every cell gets a single border 0.51 units wide, set on each formatting pass.
      e.CellElement.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
      e.CellElement.BorderWidth = 0.51f;
    }

        /// <summary>
        /// Refreshes all root nodes
        /// </summary>
        /// <param name="treeView"></param>
        private void RefreshTreeNodes(RadTreeView treeView)
        {
            // BeginUpdate and EndUpdate bracket the loop, so the tree repaints once after all
            // roots are updated instead of once per node.
            treeView.BeginUpdate();

            foreach (RadTreeNode node in treeView.Nodes)
            {
                // Only the top-level Nodes collection is walked; each root's tree view element
                // runs the ExpandedChanged update.
                node.TreeViewElement.Update(RadTreeViewElement.UpdateActions.ExpandedChanged);
            }
            treeView.EndUpdate();
        }

        private void TvTsmiCdIgnoreConflictsOnClick(object sender, EventArgs e)
        {
            // After the viewer changes conflict status, the clash results tree is refreshed so its
            // nodes show the new state; the unignore handler below follows the same order.
            _viewer.IgnoreConflicts();
            RefreshTreeNodes(ClashResultsTreeView);
        }

        private void TvTsmiCdUnignoreClashesOnClick(object sender, EventArgs e)
        {
            _viewer.MarkAsNewConflicts();
            RefreshTreeNodes(ClashResultsTreeView);
        }

        private ManagedConflictReportSource GetConflictReportSource(object eventSender)
        {
            // Matches the sender by reference against the form's own controls, and the first
            // matching group wins. Any other sender yields Unknown; for example,
            // tb_ReportOfflineClashes yields ReportNavigation.
            ManagedConflictReportSource reportSource = ManagedConflictReportSource.Unknown;

            if (eventSender == tb_ReportConflicts || eventSender == tb_ReportOfflineClashes)
            {
                reportSource = ManagedConflictReportSource.ReportNavigation;
            }
            else if (eventSender == ReportConflictValidateMenu || eventSender == ReportClashesOfflineValidateMenu)
            {
                reportSource = ManagedConflictReportSource.ContextMenu;
            }
            else if (eventSender == tv_tsmiCDResultsGenerateIssuesOffline || eventSender == tv_tsmiCDResultsGenerateIssues || eventSender == tv_tsmiCDResultsGenerateIssuesAsOneGroup)
            {
                reportSource = ManagedConflictReportSource.TreeViewContextMenu;
            }
            else if (eventSender == mv_tsmiCDResultsGenerateIssuesOffline || eventSender == mv_tsmiCDResultsGenerateIssues || eventSender == mv_tsmiCDResultsGenerateIssuesAsOneGroup)
            {
                reportSource = ManagedConflictReportSource.ViewerContextMenu;
            }

            return reportSource;
        }

        private void GenerateIssuesIssues_Click(object sender, EventArgs e)
        {
            // Both report handlers differ only in this flag: this one passes false, the grouped
            // one passes true. The sender decides the report source.
            bool asGroup = false;

            _viewer.ReportConflicts(asGroup, GetConflictReportSource(sender));
            RefreshTreeNodes(ClashResultsTreeView);
        }
        private void GenerateIssuesIssuesAsOneOneGroup_Click(object sender, EventArgs e)
        {
            bool asGroup = true;

            _viewer.ReportConflicts(asGroup, GetConflictReportSource(sender));
            RefreshTreeNodes(ClashResultsTreeView);
        }

        private void BlockClashResultsTreeEvents()
        {
            // The flag is read back through AreClashResultsTreeEventsBlocked; these three methods
            // only set, clear and return `_clashResultsTreeBlockEvents`.
            _clashResultsTreeBlockEvents = true;
        }

        private void UnblockClashResultsTreeEvents()
        {
            _clashResultsTreeBlockEvents = false;
        }

        private bool AreClashResultsTreeEventsBlocked()
        {
            return _clashResultsTreeBlockEvents;
        }

        /// <summary>
        /// Set the connection (server) image of the hostItem (panel)
        /// </summary>
        /// <param name="hostItem">panel</param>
        private void SetConnectionImage(CommandBarHostItem hostItem)
        {
            // The icon suffix is derived from the window handle, and the resource key is built as
            // base name plus suffix. If no resource has that key, GetObject returns null and the
            // background image becomes null.
            string suffix = IconHelper.GetIconSuffix(Handle);
            ResourceManager resources = AlleTro.Properties.Resources.ResourceManager;
            if (_viewer.IsConnected())
            {
                hostItem.BackgroundImage = resources.GetObject("MainDialog_Cloud_online" + suffix) as System.Drawing.Image;
            }
            else
            {
                hostItem.BackgroundImage = resources.GetObject("MainDialog_Cloud_offline" + suffix) as System.Drawing.Image;
            }
        }

        private void ddb_SynchronizeClashRules_Click(object sender, EventArgs e)
        {
            if (_viewer != null)
            {
                // The analytics event is recorded before the viewer call, and only when a viewer
                // exists; the three handlers below follow the same pattern.
                FeatureTrackEvent(ManagedAnalyticsCategories.JaltaTra, ManagedAnalyticsEvents.SynchronizeCR);

                _viewer.SynchronizeClashRules();
            }
        }

        private void ddb_DiscardAndReloadClashRules_Click(object sender, EventArgs e)
        {
            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.JaltaTra, ManagedAnalyticsEvents.DiscardAndReloadCR);

                _viewer.DiscardAndReloadClashRules();
            }
        }

        private void ddb_SynchronizeSmartViews_Click(object sender, EventArgs e)
        {
            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.JaltaTra, ManagedAnalyticsEvents.SynchronizeSV);

                _viewer.SynchronizeSmartViews();
            }
        }

        private void ddb_DiscardAndReloadSmartViews_Click(object sender, EventArgs e)
        {
            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.JaltaTra, ManagedAnalyticsEvents.DiscardAndReloadSV);

                _viewer.DiscardAndReloadSmartViews();
            }
        }

        private void TryRefreshSynchronizationButton()
        {
            if (_viewer != null)
            {
                // Does nothing when there is no viewer.
                _viewer.RefreshSynchronizationButton();
            }
        }

    /// <summary>
    /// Section box related
    /// </summary>
    private void ddb_SectionBoxCD_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      // The item's check mark is not changed here; the dropdown opening handler reads the mode
      // back from the viewer the next time the menu opens. The floorplans toggle below works the
      // same way.
      if (_viewer != null)
        _viewer.ToggleSectionBoxMode();
    }

    /// <summary>
    /// Floorplans mode
    /// </summary>
    private void ddb_FloorplansCD_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
        _viewer.ToggleFloorplansMode();
    }

    #region Clash Detection

    private void tb_Update_Click(object sender, EventArgs e)
    {
      _viewer.ShowUpdateDialog(true);
    }

    private void ddb_FilterUnhandledCD_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        // Flips the local check mark and then passes only this button's status to the viewer, not
        // the new check state. The Ignored and Reported buttons below do the same with their own
        // status.
        ddb_FilterUnhandledCD.IsChecked = !ddb_FilterUnhandledCD.IsChecked;
        _viewer.ClashResultsTreeSetFilter(IfcViewer.ManagedConflictTrackerStatus.Unhandled);
      }
    }

    private void ddb_FilterIgnoredCD_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        ddb_FilterIgnoredCD.IsChecked = !ddb_FilterIgnoredCD.IsChecked;
        _viewer.ClashResultsTreeSetFilter(IfcViewer.ManagedConflictTrackerStatus.Ignored);
      }
    }

    private void ddb_FilterReportedCD_Click(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer != null)
      {
        ddb_FilterReportedCD.IsChecked = !ddb_FilterReportedCD.IsChecked;
        _viewer.ClashResultsTreeSetFilter(IfcViewer.ManagedConflictTrackerStatus.Reported);
      }
    }
    #endregion
    #region Tables Toolbar


    private void tb_TablesToolbar_SizeChanged(object sender, EventArgs e)
    {
      if (_loading)
      {
        return;
      }


      if (_viewer == null)
      {
        return;
      }

      // The toolbar is resized only when the pivot table feature is enabled.
      if (!_viewer.IsPivotTableEnabled())
      {
        return;
      }

      // The label is sized at once, and the remaining work is left to `performToolbarResizeTimer`;
      // if that timer is null, only the label sizing happens.
      CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusTables, tb_ConnectionStatusLabelTables);

      performToolbarResizeTimer?.Start();
    }
    #endregion
    #region Tables Context Menu Item Clicks


    private void editTableToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.EditTableOrTableSet();
    }

    private void runTablesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.RunAllTables();
    }

    private void newTableToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Only the rmiAddTableSet item passes true. Every other sender, including one that is not a
      // ToolStripMenuItem, passes null.
      if (sender is ToolStripMenuItem senderItem && senderItem == rmiAddTableSet)
      {
        _viewer.NewTableOrTableSet(true);
      }
      else
      {
        _viewer.NewTableOrTableSet(null);
      }
    }

    private void shareAllTablesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.ShareAllTables();
    }

    private void removeTableToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.RemoveTableOrTableSet();
    }

    private void renameTableToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.RenameTableOrTableSet();
    }

    private void copyTableToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.CopyTableOrTableSet();
    }

    private void tv_tsmiRunTable_Click(object sender, EventArgs e)
    {
      _viewer.RunTable();
    }

    private void tv_tsmiRunTableShowForSelectionSet_Click(object sender, EventArgs e)
    {
      _viewer.RunTableOnSelectionSet();
    }

    private void tv_tsmiRunTableShowForVisible_Click(object sender, EventArgs e)
    {
      _viewer.RunTableOnVisible();
    }

    private void ddb_SynchronizeTables_Click(object sender, EventArgs e)
    {
      _viewer.SynchronizeTables();
    }

    private void ddb_DiscardAndReloadTables_Click(object sender, EventArgs e)
    {
      _viewer.DiscardAndReloadTables();
    }

    private void importTablesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The tree's multi-select workaround is applied before the import dialog runs.
      CommonUI.DisableTreeMultiSelectWorkAround(TableSetsTreeView);

      _viewer.ImportTables();
    }

    private void exportAllTablesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // true exports all tables; the table set item below passes false.
      _viewer.ExportTables(true);
    }

    private void exportTableSetToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _viewer.ExportTables(false);
    }
    #endregion
    #region Tools and Settings Events


    private void tb_ProLabelTabels_Click(object sender, EventArgs e)
    {
      _viewer.ShowLicenseInfo(true);
    }
    #endregion

    #region TMP Splitter Tabels


    private void TablesSplitter_SplitterMoved(object sender, SplitterEventArgs e)
    {
      // The height is stored only when the form is not minimized, so a splitter distance from the
      // minimized state is never saved. The properties height is recalculated in either case.
      if (_viewer != null && WindowState != FormWindowState.Minimized)
      {
        _viewer.StoreTreePanelHeight(TablesSplitter.SplitterDistance);
      }

      SetPropertiesHeight();

      // Resets the HSplit cursor set while the splitter was moving.
      Cursor.Current = Cursors.Default;
    }

    private void TablesSplitter_SplitterMoving(object sender, SplitterCancelEventArgs e)
    {
      Cursor.Current = Cursors.HSplit;
    }
    #endregion

    #region Tabel Sets event Handlers



        private void TableSetsTreeView_ItemDrag(object sender, RadTreeViewEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            // A drag counts only while the left button is held and after DragStarted has set
            // `tables_dragStarted`.
            if (!tables_leftMouseButtonHold)
                return;

            if (!tables_dragStarted)
                return;

            // With Ctrl held the effect is Copy; otherwise it is Move.
            tables_currentEffect = ((ModifierKeys & Keys.Control) == Keys.Control ? DragDropEffects.Copy : DragDropEffects.Move);

            // Starts `tables_timerSafeguard` for each item drag that passes these checks.
            tables_timerSafeguard.Start();
        }

        private void TableSetsTreeView_Editing(object sender, TreeNodeEditingEventArgs e)
        {
            // Root nodes at level 0 are never editable. None of these checks returns early or
            // resets Cancel to false, so each one can only add a reason to cancel.
            if (e.Node.Level == 0)
                e.Cancel = true;

            // One-shot flag: it cancels a single edit and then clears itself.
            if (tables_cancelTreeViewEdit)
            {
                tables_cancelTreeViewEdit = false;
                e.Cancel = true;
            }

            // Online table nodes can be edited only when the viewer allows it, and any edit needs
            // pro mode.
            if (IsOnlineTableNode(e.Node) && _viewer != null && !_viewer.IsAllowedToEditOnlineTableSets())
                e.Cancel = true;

            if (_viewer != null && !_viewer.IsInProMode())
                e.Cancel = true;
        }



        private void TableSetsTreeView_EditorInitialized(object sender, TreeNodeEditorInitializedEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            // Only text box editors are set up here; the pattern both tests and binds `editor`.
            if (!(e.Editor is BaseTextBoxEditor editor))
                return;

            // Stays true until TableSetsTreeView_Edited clears it.
            IsNodeEditing = true;

            // The editor starts with the name supplied by the viewer rather than the node's
            // displayed text.
            editor.Value = _viewer.GetTableNameWithModificationIndicator(e.TreeView.SelectedNode, false);
            editor.EditorElement.AutoSize = false;

            // AutoSize is off, so this explicit width sticks: twice the measured pixel width of
            // the node text in the node's font. For example, text measuring 80 px gives a 160 px
            // editor, with the height kept.
            Size _editorSize = TextRenderer.MeasureText(e.TreeView.SelectedNode.Text, e.Node.Font);
            editor.EditorElement.Size = new Size(_editorSize.Width * 2, editor.EditorElement.Size.Height);
            editor.EditorElement.UpdateLayout();
        }

        private void TableSetsTreeView_Edited(object sender, TreeNodeEditedEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            // Nodes whose Value is null are not reported to the viewer, but IsNodeEditing is still
            // reset.
            if (e.Node != null && e.Node.Value != null)
                _viewer.TableTreeViewEdited(e.Node.Value == null ? e.Node.Name : e.Node.Value.ToString());

            IsNodeEditing = false;
        }


        private void TableSetsTreeView_DragEnding(object sender, RadTreeViewDragCancelEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            // The drop is always cancelled for the tree control itself; the move or copy is passed
            // to the viewer instead.
            e.Cancel = true;
            // Only AfterNode gives true; any other drop position gives false.
            bool afterNode = (e.DropPosition == DropPosition.AfterNode);

            // The viewer is called only when the dragged node is in the current selection. The
            // focus and drag state are reset in every case.
            if (TableSetsTreeView.SelectedNodes.Count > 0 && TableSetsTreeView.SelectedNodes.Contains(e.Node))
            {
                // Modifier keys are sent before the drag ending, so the viewer has them when it
                // handles the drop; the selection is then cleared.
                _viewer.TablesTreeViewKeyModifierSet(new ManagedModifierFlags((ModifierKeys & Keys.Control) == Keys.Control, (ModifierKeys & Keys.Shift) == Keys.Shift, (ModifierKeys & Keys.Alt) == Keys.Alt));
                _viewer.TablesTreeViewDragEnding(e.Node, e.TargetNode, afterNode);

                TableSetsTreeView.SelectedNodes.Clear();
            }

            // Clearing ActiveControl takes focus away from the tree.
            ActiveControl = null;
            tables_dragStarted = false;
            tables_draggedNode = null;
        }


        private void TableSetsTreeView_DragStarting(object sender, RadTreeViewDragCancelEventArgs e)
        {
            // Root nodes cannot be dragged.
            if (e.Node.Level == 0)
                e.Cancel = true;
        }


        private void TableSetsTreeView_DragStarted(object sender, RadTreeViewDragEventArgs e)
        {
            tables_dragStarted = true;
            tables_draggedNode = e.Node;
        }

        private void TableSetsTreeView_DragOverNode(object sender, RadTreeViewDragCancelEventArgs e)
        {
            // Delayed expansion is armed only when a level-1 node is dragged over a root node.
            if (e.Node.Level != 1 || e.TargetNode.Level != 0)
                return;

            tables_expandDelayed = true;
        }

        private void TableSetsTreeView_SelectedNodesChanged(object sender, RadTreeViewEventArgs e)
        {
            // Selection changes are forwarded only while `_tablesTreeViewEventsEnabled` is set;
            // the property grid selection is then cleared.
            if (_viewer != null && _tablesTreeViewEventsEnabled)
            {
                _viewer.TableTreeViewModifySelection();

                DeselectTablePropertiesGrid();
            }
        }

        private void TableSetsTreeView_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            if (_loading)
            {
                return;
            }


            // Clicks are forwarded only while the left button hold flag is set.
            if (!tables_leftMouseButtonHold)
                return;

            _viewer.TableTreeViewMouseClick();
        }

        private void TableSetsTreeView_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            // Set before the `_loading` check, so it is recorded even during loading;
            // ClashRulePropertyGrid_MouseDown reads it to skip its context menu.
            mouseDoubleClicked = true;

            if (_loading)
            {
                return;
            }


            ManagedModifierFlags modifierFlags = new ManagedModifierFlags((ModifierKeys & Keys.Control) == Keys.Control, (ModifierKeys & Keys.Shift) == Keys.Shift, (ModifierKeys & Keys.Alt) == Keys.Alt);
            _viewer.TableTreeViewMouseDoubleClick(modifierFlags);
        }

        private void TableSetsTreeView_NodeExpandedChanging(object sender, RadTreeViewCancelEventArgs e)
        {

            // Expansion is only interfered with while a node is being dragged.
            if (tables_draggedNode == null)
                return;

            if (!_tablesTreeViewEventsEnabled)
                return;

            // During a drag, a level-1 node does not change state when the dragged node is at
            // level 0 or 1. Execution continues, so the delayed-expand step below can still run.
            if (e.Node.Level == 1 && tables_dragStarted)
            {
                if (tables_draggedNode.Level == 0 || tables_draggedNode.Level == 1)
                    e.Cancel = true;
            }

            // Continues only when DragOverNode has armed a delayed expand.
            if (!tables_expandDelayed)
                return;

            // Expansion is deferred: it is cancelled now, the node is remembered, the flag is
            // disarmed, and a new 500 ms timer hands over to `tables_timerExpandDelay_Tick`. Each
            // delayed expand creates its own timer.
            e.Cancel = true;
            tables_expandingNode = e.Node;
            tables_expandDelayed = false;

            Timer timerExpandDelay = new Timer { Interval = 500 };
            timerExpandDelay.Tick += tables_timerExpandDelay_Tick;
            timerExpandDelay.Start();
        }

        private void TableSetsTreeView_NodeExpandedChanged(object sender, RadTreeViewEventArgs e)
        {
            if (_loading)
            {
                return;
            }


            if (!_tablesTreeViewEventsEnabled)
                return;

            // Only roots and table sets at levels 0 and 1 report their expanded state; level-2
            // nodes are not reported.
            if (e.Node.Level == 0 || e.Node.Level == 1)
                _viewer.TableSetNodeExpandedChanged(e.Node, e.Node.Expanded);
        }

        private void TableSetsTreeView_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            // Formatting stops when NodeFormattingCheckConditions returns true or tree events are
            // disabled.
            if (NodeFormattingCheckConditions(e)) return;

            if (!_tablesTreeViewEventsEnabled)
                return;

            string suffix = IconHelper.GetIconSuffix(Handle);
            ResourceManager resources = AlleTro.Properties.Resources.ResourceManager;

            // IsFormattingNode is true only between this line and the end of the method.
            IsFormattingNode = true;

            var rootNode = e.Node.RootNode;

            CommonUI.FormatTreeNodeImageElement(e.NodeElement, _scaleDpi);
            CommonUI.FormatTreeNodeContentElement(e.NodeElement, _scaleDpi);

            // At level 0, root index 0 gets a cloud image, black when connected and dark gray when
            // offline, and root index 1 gets the local group image. Any other root index keeps its
            // image.
            switch (e.Node.Level)
            {
                case 0:
                    // Online type
                    if (rootNode.Index == 0 && _viewer.IsConnected())
                    {
                        e.Node.Image = resources.GetObject("CloudSymbolLoaded" + suffix) as System.Drawing.Image;
                        e.Node.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (rootNode.Index == 0 && !_viewer.IsConnected())
                    {
                        e.Node.Image = resources.GetObject("CloudSymbolOffline" + suffix) as System.Drawing.Image;
                        e.Node.ForeColor = System.Drawing.Color.DarkGray;
                    }
                    else if (rootNode.Index == 1)
                    {
                        // Local type
                        e.Node.Image = resources.GetObject("TreeView_LocalGroup" + suffix) as System.Drawing.Image;
                    }

                    // Status text is set only for nodes under root 0, at every level.
                    if (rootNode.Index == 0)
                        SetTableSetTreeNodeStatusText(e);

                    break;

                case 1:
                    // Level-1 nodes always get the set image; their colour depends on
                    // IsTableEnabled.
                    e.Node.Image = resources.GetObject("Schedule_Set" + suffix) as System.Drawing.Image;

                    if (_viewer.IsTableEnabled(e.Node))
                        e.Node.ForeColor = System.Drawing.Color.Black;
                    else
                        e.Node.ForeColor = System.Drawing.Color.DarkGray;

                    if (rootNode.Index == 0)
                        SetTableSetTreeNodeStatusText(e);
                    break;

                case 2:
                    // Level-2 nodes get no image here, only the enabled or disabled colour.
                    if (_viewer.IsTableEnabled(e.Node))
                        e.Node.ForeColor = System.Drawing.Color.Black;
                    else
                        e.Node.ForeColor = System.Drawing.Color.DarkGray;

                    if (rootNode.Index == 0)
                        SetTableSetTreeNodeStatusText(e);
                    break;
            }

            IsFormattingNode = false;
        }


        private void TableSetsTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Handles a drop over empty tree space, meaning no node under the cursor, while a tree
            // drag is in progress.
            if (TableSetsTreeView.GetNodeAt(TableSetsTreeView.PointToClient(Cursor.Position)) == null && tables_draggedNode != null)
            {
                // A dragged table at level 2 starts a new DoDragDrop with no allowed effect. Other
                // levels are passed to the viewer as dropped after the last root node.
                if (tables_draggedNode.Level == 2)
                    e.Effect = DoDragDrop(tables_draggedNode, DragDropEffects.None);
                else
                {
                    _viewer.TablesTreeViewKeyModifierSet(new ManagedModifierFlags((ModifierKeys & Keys.Control) == Keys.Control, (ModifierKeys & Keys.Shift) == Keys.Shift, (ModifierKeys & Keys.Alt) == Keys.Alt));
                    // Nodes.Last() needs at least one root node and throws on an empty collection.
                    _viewer.TablesTreeViewDragEnding(tables_draggedNode, TableSetsTreeView.Nodes.Last(), true);
                }
            }

            // The drag state is cleared whether or not a drop was handled.
            tables_dragStarted = false;
            tables_draggedNode = null;
        }

        private void TableSetsTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Files dragged in from outside get no effect; any other data keeps the effect the
            // source allows.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.None : e.AllowedEffect;
        }

        private void TableSetsTreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // During a tree drag the default feedback is kept; otherwise the default arrow cursor
            // is forced.
            if (tables_dragStarted)
                return;

            e.UseDefaultCursors = false;
            Cursor.Current = Cursors.Default;
        }


        private void TableSetsTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (_loading)
            {
                return;
            }


            // The key is sent to the viewer first, then the modifier state, both built from the
            // same event flags.
            _viewer.TableTreeViewKeyDown(GetKeyboardKey((ushort)e.KeyValue), new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
            _viewer.TableTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
        }


        private void TableSetsTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Uses the Shift-aware key lookup, unlike KeyDown.
            ManagedKeyboardKey key = GetKeyboardKeyEx(e.Shift, e.KeyValue);

            // Ctrl+A selects every node in the tree and then tells the viewer about the new
            // selection.
            if (e.Control && key == ManagedKeyboardKey.A)
            {
                TableSetsTreeView.SelectAll();
                _viewer.TableTreeViewModifySelection();
            }

            // The context menu is updated on every key release, and ShowProperties receives
            // whether no node is selected.
            _viewer.SetContextMenuForTableMultiSelection();
            ShowProperties(TableSetsTreeView.SelectedNode == null);

            _viewer.TableTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
        }

        #endregion


  }
}
