/*
 * Event handlers of the main form for the model tree, its context menus and the issue panel. Most
 * menu handlers return at once while _loading is set, then forward the command to the _viewer
 * controller, many after logging an analytics event through FeatureTrackEvent. The project tree
 * and the type tree share a parent, and whichever sits at index 0 of that parent's Controls counts
 * as the front tree. That front tree decides the active tree code, which tree reacts to formatting
 * events, and what the two tree toggle buttons switch. Node formatting sets root icons, a trailing
 * asterisk and fore colors, with IsFormattingNode set around each change so that formatting events
 * raised meanwhile return early. The issue module (DlgMain) is built once in LoadJaltaTraModule,
 * and its connect, disconnect and enabled-change events drive toolbar state, licensing calls and
 * viewer reloads.
 */
using AlleTro.Events;
using IfcViewer;
using System;
using System.Drawing;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using System.Text;
using System.Xml.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.CompilerServices;

using BCF_Manager;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Opens EditModelProperties modally for the current viewer. ShowDialog blocks until the
        /// dialog closes, and its result is not read, so any edits are applied by the dialog
        /// itself.
        /// </summary>
        private void tv_pumiEditModelProperties_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // Create a modal dialog to edit the model properties
            EditModelProperties editModelPropertiesForm = new EditModelProperties(_viewer);
            editModelPropertiesForm.ShowDialog();
        }

        private void tv_pumiMoveRotateModel_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // Create a modal dialog to move/rotate the models
            EditLocationAndAngleOfModel editModelLocationAndAngleForm = new EditLocationAndAngleOfModel(_viewer);
            editModelLocationAndAngleForm.ShowDialog();
        }

        /// <summary>
        /// Passes the viewer's current unit string to EditUnitsForm as the starting value.
        /// editUnitsForm.UserUnit is written back only when the dialog returns OK, so Cancel or
        /// closing the dialog leaves the model units unchanged.
        /// </summary>
        private void tv_pumiChangeModelUnits_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // Show a dialog to modify the units
            if (_viewer != null)
            {
                string currentUnit = _viewer.GetModelUnits();

                EditUnitsForm editUnitsForm = new EditUnitsForm(_viewer, currentUnit);
                if (editUnitsForm.ShowDialog() == DialogResult.OK)
                {
                    // Set the units
                    _viewer.SetModelUnits(editUnitsForm.UserUnit);
                }
            }
        }

        /// <summary>
        /// Every load, reload and unload handler below follows the same pattern: return while
        /// loading, skip when there is no viewer, log a Model analytics event, then call one viewer
        /// method.
        /// </summary>
        private void tv_pumiLoadModel_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadModel();
            }
        }

        /// <summary>
        /// The numbered variants (10, 25, 50, 100) differ only in the viewer method they call. All
        /// of them log the same Model/Load event, so the analytics data cannot tell them apart.
        /// </summary>
        private void tv_pumiLoadModel10_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadModel10();
            }
        }

        private void tv_pumiLoadModel25_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadModel25();
            }
        }

        private void tv_pumiLoadModel50_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadModel50();
            }
        }

        private void tv_pumiLoadModel100_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadModel100();
            }
        }

        /// <summary>
        /// The scan reload handlers log Reload rather than Load, but still under the Model category
        /// like the model commands.
        /// </summary>
        private void tv_pumiReloadScan10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadScan10();
            }
        }

        private void tv_pumiReloadScan25ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadScan25();
            }
        }

        private void tv_pumiReloadScan50ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadScan50();
            }
        }

        private void tv_pumiReloadScan100ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadScan100();
            }
        }

        /// <summary>
        /// Loading a scan is logged exactly like loading a model (Model/Load), so scan and model
        /// loads are not distinguished in analytics.
        /// </summary>
        private void tv_pumiLoadScan10_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadScan10();
            }
        }

        private void tv_pumiLoadScan25_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadScan25();
            }
        }

        private void tv_pumiLoadScan50_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadScan50();
            }
        }

        private void tv_pumiLoadScan100_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Load);
                _viewer.LoadScan100();
            }
        }

        private void tv_pumiUnloadScan_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // Unload the selected model
            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Unload);
                _viewer.UnloadScan();
            }
        }

        /// <summary>
        /// Plain reload without a number, logged as Model/Reload like the numbered reload variants
        /// that follow.
        /// </summary>
        private void tv_pumiReloadModel_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadModel();
            }
        }

        private void tv_pumiReloadModel10_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadModel10();
            }
        }

        private void tv_pumiReloadModel25_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadModel25();
            }
        }

        private void tv_pumiReloadModel50_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadModel50();
            }
        }

        private void tv_pumiReloadModel100_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Reload);
                _viewer.ReloadModel100();
            }
        }

        private void tv_pumiUnloadModel_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // Unload the selected model
            if (_viewer != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.Model, ManagedAnalyticsEvents.Unload);
                _viewer.UnloadModel();
            }
        }

        /// <summary>
        /// IsClosing is set first so that NodeFormattingCheckConditions and other handlers that
        /// test it stop working before the viewer is disposed. The toolbar resize timer is stopped
        /// before the viewer is torn down.
        /// </summary>
        private void MainIfcForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsClosing = true;   // Make sure we do not respond to events anymore

            // Stop the toolbar resize timer
            if (performToolbarResizeTimer != null)
            {
                performToolbarResizeTimer.Stop();
            }

            if (_viewer != null)
            {
                Hide();         // Make sure we are not reacting to any mouse/input events while we are clearing up.
                _viewer.Dispose();
                // Nulling the field makes every handler that tests _viewer != null skip its work
                // after disposal.
                _viewer = null;
            }
        }
        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.SaveProject();
        }

        /// <summary>
        /// Reports which tree view is in front by checking which one sits at index 0 of the shared
        /// parent's Controls. If any other control is at index 0, the method falls back to
        /// projectTree, so callers always get one of the two codes.
        /// </summary>
        public ManagedActiveTreeViewCode GetManagedActiveTreeViewCode()
        {
            // The tree view in front is the first control of the shared parent, because of docking.
            Control parentControl = IfcTreeView.Parent.Controls[0];

            if (parentControl == IfcTreeView)
            {
                return ManagedActiveTreeViewCode.projectTree;
            }
            else if (parentControl == TypesTreeView)
            {
                return ManagedActiveTreeViewCode.productTree;
            }
            
            return ManagedActiveTreeViewCode.projectTree;
        }

        private void CloseProjectFileMenu_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // Both flags are passed as true. The meaning of the flags rests with the viewer.
            _viewer.CloseCurrentProject(true, true);
        }

        private void CreateSectionBox_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.CreateSectionBox();
        }

        private void RemoveVisibleFromSelectionSetMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            // The three selection-set handlers each pass true to their viewer command and differ
            // only in which command they call.
            _viewer.RemoveFromSelectionSetCommand(true);
        }

        private void AddVisibleToSelectionSetMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.AddToSelectionSetCommand(true);
        }

        private void SetAsSelectionSetEmptyContextMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.SetAsSelectionSetCommand(true);
        }

        private void SetTransparentOpaqueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.ToggleTransparent();
        }

        private void HideShowComponentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.ToggleInvisible();
        }

        private void AutomaticFloorPlansMenuItem_Click(object sender, System.EventArgs e)
        {
            if (_loading) { return; }

            // ResetCommands runs before the floor-plan toggle. This is the only handler in this
            // form that resets viewer commands before acting.
            _viewer.ResetCommands();
            _viewer.ToggleAutomaticFloorPlans();
        }

        /// <summary>
        /// While viewSetKeys is set, expanding and collapsing are cancelled outright and the viewer
        /// is not told. Otherwise e.Node.Expanded still holds the state from before the change, so
        /// true means a collapse is starting. Only the expanding call receives the node.
        /// </summary>
        private void IfcTreeView_NodeExpandedChanging(object sender, RadTreeViewCancelEventArgs e)
        {
            if (viewSetKeys)
            {
                e.Cancel = true;
            }
            else
            {
                // If the node is already expanded we are collapsing it
                if (e.Node.Expanded == true)
                {
                    _viewer.TreeViewCollapsing();
                }
                else
                {
                    _viewer.TreeViewExpanding(e.Node);
                }
            }
        }

        /// <summary>
        /// Here Expanded already holds the new state, so true means the node has just finished
        /// expanding. This handler does not check viewSetKeys.
        /// </summary>
        private void IfcTreeView_NodeExpandedChanged(object sender, RadTreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                // If the node is already expanded we are now collapsed it
                if (e.Node.Expanded == true)
                {
                    _viewer.TreeViewExpandingFinished();
                }
                else
                {
                    _viewer.TreeViewCollapsingFinished();
                }
            }
        }

        /// <summary>
        /// Stores e.Node only if it is already selected when the change starts, and clears the
        /// field otherwise. IfcTreeView_SelectedNodeChanged then treats _previouslySelectedNode ==
        /// e.Node as a reselection of the node that was already selected.
        /// </summary>
        private void IfcTreeView_SelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
        {
            if (e.Node != null)
            {
                if (e.Node.Selected == true)
                {
                    _previouslySelectedNode = e.Node;
                }
                else
                {
                    _previouslySelectedNode = null;
                }
            }
        }

        /// <summary>
        /// Runs for each node element the project tree formats. After the skip checks it scales
        /// image and text by _scaleDpi, sets root and scan icons, updates the asterisk marking an
        /// updated file, and then applies the color.
        /// </summary>
        private void IfcTreeView_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            if (NodeFormattingCheckConditions(e))
            {
                return;
            }

            CommonUI.FormatTreeNodeImageElement(e.NodeElement, _scaleDpi);
            CommonUI.FormatTreeNodeContentElement(e.NodeElement, _scaleDpi);

            if (e.Node == e.Node.RootNode)
            {
                IsFormattingNode = true;
                // The suffix is appended to the resource names below, for example
                // "LocalFile_Loaded" + suffix. ResourceManager.GetObject returns null for an
                // unknown name, so a missing resource leaves the node without an image.
                string iconSuffix = AlleTro.IconHelper.GetIconSuffix(Handle);
                System.Resources.ResourceManager rm = AlleTro.Properties.Resources.ResourceManager;

                // The checks run in priority order: local first, then remote, and anything else
                // gets the project-file icon. Each branch then picks the loaded or unloaded
                // variant.
                if (IsModelLocalForRootNode(e.Node))
                {
                    if (IsFileLoadedForRootNode(e.Node)) e.Node.Image = rm.GetObject("LocalFile_Loaded" + iconSuffix) as Image;
                    else e.Node.Image = rm.GetObject("LocalFile_Unloaded" + iconSuffix) as Image;
                }
                else
                if (IsModelRemoteForRootNode(e.Node))
                {
                    if (IsFileLoadedForRootNode(e.Node)) e.Node.Image = rm.GetObject("CloudSymbolLoaded" + iconSuffix) as Image;
                    else e.Node.Image = rm.GetObject("CloudSymbolUnloaded" + iconSuffix) as Image;
                }
                else
                {
                    if (IsFileLoadedForRootNode(e.Node)) e.Node.Image = rm.GetObject("ProjectFile_Loaded" + iconSuffix) as Image;
                    else e.Node.Image = rm.GetObject("ProjectFile_Unloaded" + iconSuffix) as Image;
                }

                if (IsFileUpdated(e.Node))
                {
                    // Formatting runs repeatedly, so both branches first check the last character.
                    // For example, an updated "Model.ifc" becomes "Model.ifc*" once and stays that
                    // way, and when the file is no longer updated "Model.ifc*" returns to
                    // "Model.ifc". Empty text is never changed.
                    if ((e.Node.Text.Length > 0) && (e.Node.Text[e.Node.Text.Length - 1] != '*')) e.Node.Text = e.Node.Text + "*";
                }
                else
                {
                    if ((e.Node.Text.Length > 0) && (e.Node.Text[e.Node.Text.Length - 1] == '*')) e.Node.Text = e.Node.Text.Remove(e.Node.Text.Length - 1);
                }

                IsFormattingNode = false;
            }
            else
            {
                // In the project tree, only scan nodes directly under a root (level 1) get the
                // point-cloud icon. The type tree checks level 2 instead.
                if ((e.Node.Level == 1) && IsScanNode(e.Node))
                {
                    IsFormattingNode = true;
                    string iconSuffix = AlleTro.IconHelper.GetIconSuffix(Handle);
                    System.Resources.ResourceManager rm = AlleTro.Properties.Resources.ResourceManager;
                    {
                        if (IsScanLoadedForNode(e.Node)) e.Node.Image = rm.GetObject("Extra_PointCloud" + iconSuffix) as Image;
                        else e.Node.Image = rm.GetObject("Extra_PointCloud_NotLoaded_Empty" + iconSuffix) as Image;
                    }
                    IsFormattingNode = false;
                }
            }

            // Now set the color for the node accordingly;
            IsFormattingNode = true;
            // Color is applied to every node that passes the skip checks, root or not, with the
            // flag set so that events raised by the color change return early.
            NodeFormattingColor(e);
            IsFormattingNode = false;
        }

        /// <summary>
        /// Same flow as the project tree handler, but without root icons or asterisks. Only scan
        /// nodes at level 2 get point-cloud icons before the color step.
        /// </summary>
        private void TypesTreeView_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            if (NodeFormattingCheckConditions(e))
            {
                return;
            }

            CommonUI.FormatTreeNodeImageElement(e.NodeElement, _scaleDpi);
            CommonUI.FormatTreeNodeContentElement(e.NodeElement, _scaleDpi);

            if ((e.Node.Level == 2) && IsScanNode(e.Node))
            {
                IsFormattingNode = true;
                string iconSuffix = AlleTro.IconHelper.GetIconSuffix(Handle);
                System.Resources.ResourceManager rm = AlleTro.Properties.Resources.ResourceManager;
                {
                    if (IsScanLoadedForNode(e.Node)) e.Node.Image = rm.GetObject("Extra_PointCloud" + iconSuffix) as Image;
                    else e.Node.Image = rm.GetObject("Extra_PointCloud_NotLoaded_Empty" + iconSuffix) as Image;
                }
                IsFormattingNode = false;
            }

            // Now set the color for the node accordingly;
            IsFormattingNode = true;
            NodeFormattingColor(e);
            IsFormattingNode = false;
        }

        /// <summary>
        /// Returns true when formatting must be skipped: no viewer, the form is closing, a node is
        /// already being formatted or edited, the node is detached or hidden, its tree is not in
        /// front, or drawing is disabled.
        /// </summary>
        private bool NodeFormattingCheckConditions(TreeNodeFormattingEventArgs e)
        {
            if (null == _viewer || IsClosing || IsFormattingNode || IsNodeEditing ||
                e.Node.TreeView == null ||
                e.Node.TreeView.Parent.Controls[0] != e.Node.TreeView || // Needed, otherwise events will occur for non-visible treeviews.
                !e.Node.Visible ||
                !DrawingEnabled
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Chooses the color in order. An entity that is not visible gets DarkGray if its root file
        /// is available and not deprecated, and Red otherwise. A visible root node of an updated
        /// non-local file gets Orange. Every other node gets Black.
        /// </summary>
        private void NodeFormattingColor(TreeNodeFormattingEventArgs e)
        {
            // Now set the color for the node accordingly;
            Color theColor = e.NodeElement.ForeColor;
            if (!IsEntityVisibleForNode(e.Node))
            {
                // Deprecated Issueviews should remain black.
                if (IsFileAvailableForRootNode(e.Node) && !IsFileDeprecatedForRootNode(e.Node))
                {
                    // Each color is assigned only when it differs from the current one, so
                    // repeated formatting does not set the property again. For example, a hidden
                    // entity in a deprecated file ends up Red.
                    if (theColor != Color.DarkGray) e.NodeElement.ForeColor = Color.DarkGray;
                }
                else
                {
                    if (theColor != Color.Red) e.NodeElement.ForeColor = Color.Red;
                }
            }
            else
                if (!IsModelLocalForRootNode(e.Node) && IsFileUpdated(e.Node) && (e.Node == e.Node.RootNode))
            {
                // Orange applies only to the root node itself, so visible children of an updated
                // file stay Black.
                if (theColor != Color.Orange) e.NodeElement.ForeColor = Color.Orange;
            }
            else
            {
                if (theColor != Color.Black) e.NodeElement.ForeColor = Color.Black;
            }
        }

        private void SettingsExtraMenu_Click(object sender, EventArgs e)
        {
            if (_loading) { return; }

            _viewer.ShowSettingsDialog(ManagedSettingsTab.general);
        }

        /// <summary>
        /// No _loading guard here, only a null check, so tab changes reach the viewer even while
        /// loading.
        /// </summary>
        private void PropertiesPageView_SelectedPageChanged(object sender, EventArgs e)
        {
            if (null != _viewer)
            {
                _viewer.PropertiesTabsChange();
            }
        }

        /// <summary>
        /// Does nothing if the project tree is already visible. It clears the project tree
        /// selection and the remembered shift-selection and previous node so that state from the
        /// other tree is not reused.
        /// </summary>
        private void ddb_IfcTree_Click(object sender, EventArgs e)
        {
            // Only do stuff when the activated TreeView changes.
            if (IfcTreeView == GetVisibleTreeView()) return;

            // Clear the eventual selection of the project tree. Otherwise some stuff is messed up.
            IfcTreeView.ClearSelection();
            _prvTreeNodeArray = null;
            _previouslySelectedNode = null;

            // Bring the tree view to front
            IfcTreeView.BringToFront();

            // BringToFront has already moved this tree to index 0, so the nodes formatted during
            // the redraw pass the front-tree check in NodeFormattingCheckConditions.
            _viewer.RedrawTreeView();

            // Uncheck the other toggle buttons
            tb_TypeTree.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Mirrors ddb_IfcTree_Click for the type tree, except that the type tree's own selection
        /// is not cleared.
        /// </summary>
        private void ddb_TypeTree_Click(object sender, EventArgs e)
        {
            // Only do stuff when the activated TreeView changes.
            if (TypesTreeView == GetVisibleTreeView()) return;

            _prvTreeNodeArray = null;
            _previouslySelectedNode = null;

            // Bring the tree view to front
            TypesTreeView.BringToFront();

            _viewer.RedrawTreeView();

            // Uncheck the other toggle buttons
            tb_IfcTree.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// With Shift held, RememberTreeSelectionRTV updates _prvTreeNodeArray by ref before the
        /// viewer is told.
        /// </summary>
        private void IfcTreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            if (_loading) { return; }

             if (ModifierKeys.HasFlag(Keys.Shift))
            {
                RememberTreeSelectionRTV(sender as RadTreeView, ref _prvTreeNodeArray);
            }

            if (_viewer != null)
            {
                // TreeViewModifySelection runs only when the node actually changed.
                // TreeViewChanging always runs and receives true for a reselection of the same
                // node.
                if (_previouslySelectedNode != e.Node)
                {
                    _viewer.TreeViewModifySelection();
                }
                _viewer.TreeViewChanging(_previouslySelectedNode == e.Node);
            }
        }

        private void MainIfcForm_SizeChanged(object sender, EventArgs e)
        {
            if (_viewer != null)
            {
                // Both state flags are false in the Normal window state. The size is stored before
                // the views are resized.
                _viewer.StoreWindowSize(Width, Height, WindowState == FormWindowState.Maximized, WindowState == FormWindowState.Minimized);
                _viewer.ResizeViews();
            }
        }

        private void AboutAlleTroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the viewer's FeatureTrackEvent, which takes ints, so the enums are cast here,
            // unlike the form's FeatureTrackEvent used above.
            _viewer.FeatureTrackEvent((int)ManagedAnalyticsCategories.Help, (int)ManagedAnalyticsEvents.About);
            AboutForm about = new AboutForm(_viewer);

            about.ShowDialog();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewer.CheckForUpdates();
        }

        private void onboardMenu_Click(object sender, EventArgs e)
        {
            _viewer.ShowOnboardDialog();
        }

        /// <summary>
        /// Builds the issue module once, guarded by _loadedBC. The flag is set only as the last
        /// step of the try block, so if an exception is thrown the flag stays false and the next
        /// call tries again. The wait cursor is restored after the catch in both cases.
        /// </summary>
        private void LoadJaltaTraModule()
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (!_loadedBC)
                {
                    var language_code = DNETViewerController.GetCurrentLanguageCode();
                    var custom_language_code = DNETViewerController.GetCustomLanguageCode();
                    var pathLanguage = DNETViewerController.GetPathDefaultLanguage();
                    // The custom language path replaces the default only when the current language
                    // code equals the custom code. Otherwise the default path is used.
                    if (language_code.Equals(custom_language_code))
                        pathLanguage = DNETViewerController.GetPathCustomLanguage();
                    _BCM_Main = new DlgMain(language_code, pathLanguage);
                    if (Program.inRobotMode)
                    {
                        _ICSIssuePanelAdapter.SetRobotMode(Program.inRobotMode);
                    }
                    _BCM_Main.AutoScaleMode = AutoScaleMode.Font;
                    _BCM_Main.Dock = DockStyle.Fill;

                    // The module fills Panel1 of splitContainerIssues, and its Enter event is
                    // routed to panelMainLeft_Enter.
                    splitContainerIssues.Panel1.Controls.Add(_BCM_Main);
                    _BCM_Main.Enter += panelMainLeft_Enter;

                    _BCM_Main.Connected += _BCM_Main_Connected;
                    _BCM_Main.Disconnected += _BCM_Main_Disconnected;
                    _BCM_Main.IssueRemoved += _BCM_Main_IssueRemoved;
                    _BCM_Main.EditIssueEnabledChanged += _BCM_Main_EditIssueEnabledChanged;
                    _BCM_Main.AddIssueEnabledChanged += _BCM_Main_AddIssueEnabledChanged;
                    _BCM_Main.DeleteIssueEnabledChanged += _BCM_Main_DeleteIssueEnabledChanged;
                    _BCM_Main.SplitterMoved += _BCM_Main_SplitterMoved;
                    _BCM_Main.SelectionFromIssueChanged += _BCM_Main_SelectionFromIssueChanged;
                    _BCM_Main.IssuePanelClicked += _BCM_Main_IssuePanelClicked;

                    AddEventsToIssueToolbarControls(tb_IssuesToolbar);

                    // Sync, update, edit and delete start disabled. tb_AddIssue is not touched
                    // here because the AddIssueEnabledChanged event drives it.
                    tb_BC_Sync.Enabled = false;
                    tb_UpdateIssue.Enabled = false;
                    tb_EditIssue.Enabled = false;
                    tb_DeleteIssue.Enabled = false;

                    // The module starts out disconnected, so the viewer and licensing are both put
                    // into the disconnected state until the Connected event fires.
                    _viewer.SetDisconnected();
                    Program.licensing.DisconnectedFromSpace();

                    // Restores the previous layout. In tile view, each of the three sizes is shown
                    // with its matching menu item, and any other size leaves the view as it is.
                    // Otherwise the list view is shown.
                    var prvInTileView = _ICSIssuePanelAdapter.IsInTileView();
                    var prvTileViewSize = _BCM_Main.GetTileSize();
                    if (prvInTileView)
                    {
                        if (prvTileViewSize == DlgMain.TileViewSize.SMALL)
                        {
                            Show_BC_TileView(prvTileViewSize, tbmi_BC_TileViewSmall);
                        }
                        else
                        if (prvTileViewSize == DlgMain.TileViewSize.MEDIUM)
                        {
                            Show_BC_TileView(prvTileViewSize, tbmi_BC_TileViewMedium);
                        }
                        else
                        if (prvTileViewSize == DlgMain.TileViewSize.LARGE)
                        {
                            Show_BC_TileView(prvTileViewSize, tbmi_BC_TileViewLarge);
                        }
                    }
                    else
                    {
                        Show_BC_ListView();
                    }

                    _loadedBC = true;
                }
            }
            catch (Exception e)
            {
                // When there is no inner exception, the null-conditional yields null and the text
                // ends with just the line break.
                MessageBoxHelper.ShowErrorMessage(e.Message + "\r\n" + e.InnerException?.Message);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enables sync and reports the connection to licensing. With a viewer present it builds
        /// the status text "service - project - user", plus " - role" when the role text is not
        /// blank. For example, service S, project P, user u and role Admin give "S - P - u -
        /// Admin".
        /// </summary>
        private void _BCM_Main_Connected(object sender, EventArgs e)
        {
            // The treeview can already populate. As we are not busy with loading the viewer
            if (_BCM_Main != null)
            {
                tb_BC_Sync.Enabled = true;

                Program.licensing.ConnectedToSpace(GetSelectedProjectInfo());

                if (_viewer != null)
                {
                    var cd = _ICSIssuePanelAdapter.GetSelectedProjectInfo();
                    var user_role_text = SettingsHelper.GetUserRoleText(cd.username);
                    var logged_text = cd.service + " - " + cd.projectName + " - " + cd.username;
                    if (!string.IsNullOrWhiteSpace(user_role_text))
                    {
                        logged_text += " - " + user_role_text;
                    }
                    // SetConnected runs before LoadProject, so the project loads with the new
                    // connection details. The three tree views and the update button are then
                    // refreshed.
                    _viewer.SetConnected(cd.projectGuid, cd.service, cd.projectName, cd.username);
                    _viewer.RefreshConnectionStatus(cd.projectName, logged_text);
                    _viewer.LoadProject();
                    UpdateNodesSmartViewSetsTreeView();
                    UpdateNodesClashTreeView();
                    UpdateNodesTableSetsTreeView();
                    RefreshUpdateButton();
                }
            }
        }

        /// <summary>
        /// The viewer steps sit outside the _BCM_Main check, so they run whenever a viewer exists.
        /// The status shows the localized GUI_OFFLINE string with empty detail text.
        /// </summary>
        private void _BCM_Main_Disconnected(object sender, EventArgs e)
        {
            // Clear the treeview when there is a disconnect
            if (_BCM_Main != null)
            {
                tb_BC_Sync.Enabled = false;

                Program.licensing.DisconnectedFromSpace();
            }

            if (_viewer != null)
            {
                _viewer.SetDisconnected();
                _viewer.RefreshConnectionStatus(_viewer.GetString("GUI_OFFLINE"), "");
                // Discards and reloads the smart views, clash rules, tables and property queries,
                // then synchronizes the project structure and resets the newer-version flags
                // before the tree views are refreshed.
                _viewer.DiscardAndReloadSmartViews();
                _viewer.DiscardAndReloadClashRules();
                _viewer.DiscardAndReloadTables();
                _viewer.DiscardAndReloadPropertyQueries();
                _viewer.SynchronizeProjectStructure();
                _viewer.ResetNewerVersionFlags();
                UpdateNodesSmartViewSetsTreeView();
                UpdateNodesClashTreeView();
                UpdateNodesTableSetsTreeView();
                RefreshUpdateButton();
            }
        }

        /// <summary>
        /// Tells the viewer which issue guid was removed, then refreshes the clash results tree.
        /// </summary>
        private void _BCM_Main_IssueRemoved(object sender, DlgMain.IssueRemovedEventArgs e)
        {
            if (_viewer != null)
            {
                _viewer.IssueRemoved(e.IssueGuid);
                RefreshTreeNodes(ClashResultsTreeView);
            }
        }

        private void _BCM_Main_EditIssueEnabledChanged(object sender, DlgMain.EnabledChangedEventArgs e)
        {
            tb_EditIssue.Enabled = e.Enabled;
        }

        /// <summary>
        /// Beyond the toolbar button, this handler shows or hides the add-issue context menu items
        /// with their separators, and tells the viewer whether issues may be generated.
        /// </summary>
        private void _BCM_Main_AddIssueEnabledChanged(object sender, DlgMain.EnabledChangedEventArgs e)
        {
            tb_AddIssue.Enabled = e.Enabled;
            AddIssueEmptyContext.Visible = e.Enabled;
            AddIssueModelContext.Visible = e.Enabled;
            toolStripSeparator23.Visible = e.Enabled;
            toolStripSeparator50.Visible = e.Enabled;

            _viewer.AllowGeneratingIssues(e.Enabled);
        }

        private void _BCM_Main_DeleteIssueEnabledChanged(object sender, DlgMain.EnabledChangedEventArgs e)
        {
            tb_DeleteIssue.Enabled = e.Enabled;
        }
    }
}
