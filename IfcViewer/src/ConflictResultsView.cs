/*
 * Presents clash-detection results in a Telerik tree with four levels (clash type, group, clash,
 * element) and keeps the clash commands on the toolbar and context menu in step with what the user
 * selects. ShowClashes or ShowText rebuild the tree. Mouse-up, some key-ups and context-menu
 * opening run UpdateSelection, which turns the selected nodes into clash ids and element entities
 * for the SelectionChanged callback and enables or disables eight commands. Node formatting gives
 * type-level nodes an image from the resource manager, guarded by flags the host sets through the
 * Enable methods. SelectEntityInClashResultsTreeView selects element nodes from outside while
 * _preventSelectionEvent holds UpdateSelection back.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

using CommandBarLabel = Telerik.WinControls.UI.CommandBarLabel;
using RadTreeNode = Telerik.WinControls.UI.RadTreeNode;
using RadTreeView = Telerik.WinControls.UI.RadTreeView;
using ContextMenu = Zoom.UI.Component.ContextMenu;

using CommandBarButton = Telerik.WinControls.UI.CommandBarButton;
using CommandBarDropDownButton = Telerik.WinControls.UI.CommandBarDropDownButton;

using ConflictTracker = Zoom.Conflicts.ConflictTracker;
using ResultsController = Zoom.Conflicts.ResultsController;

using RadTreeNodeEventArgs = Telerik.WinControls.UI.RadTreeNodeEventArgs;
using AlleTro;

internal partial class ConflictResultsView
{
    RadTreeView _view;
    /// <summary>
    /// Set by OnSelectedNodeChanging to a node right-clicked outside an existing multi-selection.
    /// </summary>
    RadTreeNode _selectedNode;
    

    CommandBarButton _reportClashesOfflineToolbarButton, _reportClashesToolbarButton, _ignoreClashesToolbarButton, _markAsNewClashesToolbarButton;
    CommandBarLabel _clashesNameLabel;
    CommandBarDropDownButton _filterClashesToolbarButton;
    
    ToolStripMenuItem _reportClashesOfflineMenuItem;
    ToolStripMenuItem _reportClashesMenuItem;
    ToolStripMenuItem _ignoreClashesMenuItem;
    ToolStripMenuItem _markAsNewMenuItem;
    
    CommandBarButton _clashGroupingCDButton;
    CommandBarDropDownButton _visualizationSettingsDropDownCDButton;

    ContextMenuStrip _contextMenuStrip;

    System.Resources.ResourceManager _resourceManager;
    ContextMenuStripGenerator _contextMenuStripGenerator;

    float _scale;
    string _suffix;

    bool _clashResultsTreeBlockEvents = false;
    bool _isFormattingNode;
    bool _isNodeEditing;
    bool _isClosing;
    /// <summary>
    /// While true, UpdateSelection returns at once; it is raised only around programmatic selection
    /// in SelectEntityInClashResultsTreeView.
    /// </summary>
    bool _preventSelectionEvent;
    /// <summary>
    /// When false, NodeFormattingCheckConditions reports that formatting must be skipped for every
    /// node.
    /// </summary>
    bool _enableDrawing;

    /// <summary>
    /// Raw native pointers, null until SetConflictTracker and SetResultsController store them.
    /// </summary>
    unsafe ConflictTracker* _conflictTracker = null;
    unsafe ResultsController* _resultsController = null;

    /// <summary>
    /// Depths compared against RadTreeNode.Level: 0 clash type, 1 group, 2 clash, 3 element,
    /// matching the tree ShowClashes builds.
    /// </summary>
    int CLASH_TYPE_NODE_LEVEL = 0;
    int CLASH_GROUP_NODE_LEVEL = 1;
    int CLASH_NODE_LEVEL = 2;
    int CLASH_ELEMENT_NODE_LEVEL = 3;

    /// <summary>
    /// Stores the controls and collaborators handed in by the host, puts the commands in their
    /// no-selection state and attaches the context menu to the tree before any handler is hooked.
    /// </summary>
    public unsafe ConflictResultsView(RadTreeView view,
                                      CommandBarButton reportClashesOffline,
                                      CommandBarButton reportClashes,
                                      CommandBarButton ignoreClashes,
                                      CommandBarButton markAsNewClashes,
                                      CommandBarLabel clashesNameLabel,
                                      CommandBarDropDownButton filterClashesToolbarButton,
                                      CommandBarButton clashGroupingCDButton,
                                      CommandBarDropDownButton visualizationSettingsDropDownCDButton,
                                      ToolStripMenuItem reportClashesOfflineMenuItem,
                                      ToolStripMenuItem reportClashesMenuItem,
                                      ToolStripMenuItem ignoreClashesMenuItem,
                                      ToolStripMenuItem markAsNewClashesMenuItem,
                                      ContextMenuStrip contextMenuStrip,
                                      System.Resources.ResourceManager resourceManager,
                                      string suffix,
                                      float scale,
                                      ContextMenuStripGenerator contextMenuStripGenerator)
    {
        _view = view;

        _reportClashesOfflineToolbarButton = reportClashesOffline;
        _reportClashesToolbarButton = reportClashes;
        _ignoreClashesToolbarButton = ignoreClashes;
        _markAsNewClashesToolbarButton = markAsNewClashes;
        _clashesNameLabel = clashesNameLabel;
        _filterClashesToolbarButton = filterClashesToolbarButton;

        _reportClashesOfflineMenuItem = reportClashesOfflineMenuItem;
        _reportClashesMenuItem = reportClashesMenuItem;
        _ignoreClashesMenuItem = ignoreClashesMenuItem;
        _markAsNewMenuItem = markAsNewClashesMenuItem;

        _clashGroupingCDButton = clashGroupingCDButton;
        _visualizationSettingsDropDownCDButton = visualizationSettingsDropDownCDButton;

        _contextMenuStrip = contextMenuStrip;
        _resourceManager = resourceManager;
        _contextMenuStripGenerator = contextMenuStripGenerator;

        _scale = scale;
        _suffix = suffix;
        _conflictTracker = null;

        CLASH_TYPE_NODE_LEVEL = 0;
        CLASH_GROUP_NODE_LEVEL = 1;
        CLASH_NODE_LEVEL = 2;
        CLASH_ELEMENT_NODE_LEVEL = 3;
        _selectedNode = null;

        // Report, ignore and mark-as-new start disabled in both toolbar and menu; the two
        // offline-report commands keep their state until the first UpdateSelection.
        _reportClashesToolbarButton.Enabled = false;
        _ignoreClashesToolbarButton.Enabled = false;
        _markAsNewClashesToolbarButton.Enabled = false;
        _reportClashesMenuItem.Enabled = false;
        _ignoreClashesMenuItem.Enabled = false;
        _markAsNewMenuItem.Enabled = false;

        _view.LazyMode = true;

        _preventSelectionEvent = false;

        _view.ContextMenuStrip = _contextMenuStrip;

        _isFormattingNode = false;
        _isNodeEditing = false;
        _isClosing = false;

        _enableDrawing = true;

        // Handlers are hooked last, after every field they read has been set.
        InitEvents();
    }

    /// <summary>
    /// True only when the first root has children; the single message node from ShowText has none,
    /// so a tree showing a message counts as not populated.
    /// </summary>
    public bool IsResultsTreeViewPopulated()
    {
        if (_view.Nodes.Count == 0)
            return false;
        return _view.Nodes[0].Nodes.Count > 0;
    }

    /// <summary>
    /// Every node ShowClashes builds has a Tag, so a selected node with a null Tag is one added
    /// without a Tag, such as the message node from ShowText.
    /// </summary>
    public bool IsClashRuleResultsSelected()
    {
        var selectedNode = _view.SelectedNode;

        if (selectedNode != null)
            return (null == selectedNode.Tag);
        return false;
    }

    /// <summary>
    /// Clears the selection at every level, then selects the element nodes for the given entity,
    /// all inside one update bracket so the tree redraws once.
    /// </summary>
    public unsafe void SelectEntityInClashResultsTreeView(ulong entity)
    {
        _view.BeginUpdate();
        _view.SelectedNode = null;
        foreach (var ct in _view.Nodes)
        {
            if (ct != null)
            {
                ct.Selected = false;
                foreach (var divisionNode in ct.Nodes)
                {
                    if (divisionNode != null)
                    {
                        divisionNode.Selected = false;
                        foreach (var clashNode in divisionNode.Nodes)
                        {
                            if (clashNode != null)
                            {
                                clashNode.Selected = false;
                                foreach (var elementNode in clashNode.Nodes)
                                {
                                    // An entity can appear in several clashes, so every element
                                    // node whose Tag equals it is selected, not just the first.
                                    if (elementNode != null && (ulong)elementNode.Tag == entity)
                                    {
                                        // Raising the flag around the assignment makes
                                        // UpdateSelection return early should it run meanwhile, so
                                        // this programmatic selection is not reported back through
                                        // SelectionChanged.
                                        _preventSelectionEvent = true;
                                        elementNode.Selected = true;
                                        _preventSelectionEvent = false;
                                    }
                                    else
                                    {
                                        elementNode.Selected = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        _view.EndUpdate();
    }

    /// <summary>
    /// Replaces the whole tree with one untagged message node and turns off hot tracking and mouse
    /// input so the message cannot be selected; ShowClashes turns them back on.
    /// </summary>
    public unsafe void ShowText(WideString* text)
    {
        _view.BeginUpdate();
        if (_view.Nodes != null && _view.Nodes.Count > 0)
        {
            _view.Nodes.Clear();
        }
        DisableTreeSelection();
        RadTreeNode node = new RadTreeNode(NativeInterop.WStringToManagedString(text));
        _view.Nodes.Add(node);
        _view.EndUpdate();
    }

    public unsafe void SetClashesNamesLabel(WideString* text)
    {
        _clashesNameLabel.Text = NativeInterop.WStringToManagedString(text);
    }

    /// <summary>
    /// Returns true as soon as any selected node is a clash node, or a group node whose Tag is a
    /// ManagedClashGroup; a selection of only type or element nodes gives false.
    /// </summary>
    public bool HasSelectedClashOrGroup()
    {
        var selectedNodes = _view.SelectedNodes;

        if (selectedNodes.Count == 0)
            return false;

        foreach (var node in selectedNodes)
        {
            if (node.Level == CLASH_NODE_LEVEL)
                return true;

            if (node.Level == CLASH_GROUP_NODE_LEVEL && node.Tag is ManagedClashGroup)
                return true;
        }

        return false;
    }



    public void ToggleGenerateIssuesToolbarButton(bool enable)
    {
        _clashGroupingCDButton.Enabled = enable;
    }

    /// <summary>
    /// A row at or past Items.Count is ignored. The flag sets Visible, so passing false hides the
    /// item rather than greying it.
    /// </summary>
    public void SetContextMenuItem(uint row, bool enabled)
    {
        if (_view.ContextMenuStrip != null && row < _view.ContextMenuStrip.Items.Count)
        {
            _view.ContextMenuStrip.Items[(int)row].Visible = enabled;
        }
    }

    /// <summary>
    /// Drops all current items and rebuilds them from the native collection through the generator;
    /// rows given to SetContextMenuItem index these generated items.
    /// </summary>
    unsafe public void SetContextMenuItems(ContextMenu.ContextMenuItemCollection* items)
    {
        _contextMenuStrip.Items.Clear();
        _contextMenuStrip.Items.AddRange(_contextMenuStripGenerator.Generate(items));
    }

    public bool ClashResultsTreeEventsBlocked()
    {
        return _clashResultsTreeBlockEvents;
    }

    public void ClearSelection()
    {
        _view.ClearSelection();
    }

    /// <summary>
    /// NodeFormattingCheckConditions reads the closing, node-editing and drawing flags, and
    /// OnNodeFormatting treats a raised formatting flag as a call already running, so setting it
    /// true also suppresses images.
    /// </summary>
    public void EnableIsClosing(bool enabled)
    {
        _isClosing = enabled;
    }

    public void EnableIsFormattingNode(bool enabled)
    {
        _isFormattingNode = enabled;
    }

    public void EnableIsNodeEditing(bool enabled)
    {
        _isNodeEditing = enabled;
    }

    public void EnableDrawing(bool enabled)
    {
        _enableDrawing = enabled;
    }

    public unsafe void SetResultsController(ResultsController* resultsController)
    {
        _resultsController = resultsController;
    }

    public unsafe void SetConflictTracker(ConflictTracker* ct)
    {
        _conflictTracker = ct;
    }

    /// <summary>
    /// Only mouse-up, key-up and context-menu opening lead to UpdateSelection; the other handlers
    /// shape how nodes look and how right-click treats an existing selection.
    /// </summary>
    private void InitEvents()
    {
        _contextMenuStrip.Opening += OnContextMenuOpening;
        _view.NodeMouseUp += OnNodeMouseUp;
        _view.KeyUp += OnKeyUp;
        _view.NodeFormatting += OnNodeFormatting;
        _view.CreateNodeElement += OnCreateNodeElement;
        _view.SelectedNodeChanging += OnSelectedNodeChanging;
    }

    private void EnableTreeSelection()
    {
        _view.HotTracking = true;
        _view.RootElement.ShouldHandleMouseInput = true;
    }

    private void DisableTreeSelection()
    {
        _view.HotTracking = false;
        _view.RootElement.ShouldHandleMouseInput = false;
    }

    /// <summary>
    /// UpdateSelection runs first so the check sees the selection made by the click itself; with no
    /// clash or group selected the menu does not open.
    /// </summary>
    private void OnContextMenuOpening(object sender, CancelEventArgs e)
    {
        UpdateSelection();

        if (!HasSelectedClashOrGroup())
        {
            e.Cancel = true;
        }
    }

    private void OnNodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
    {
        UpdateSelection();
    }

    /// <summary>
    /// Only Ctrl+A and the four arrow keys refresh the selection; other keys leave SelectionChanged
    /// and the commands as they were until the next mouse-up.
    /// </summary>
    private void OnKeyUp(object sender, KeyEventArgs e)
    {
        if ((e.Control && e.KeyCode == Keys.A) ||
                e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
        {
            UpdateSelection();
        }
    }

    /// <summary>
    /// Returns true when formatting must be skipped.
    /// </summary>
    private bool NodeFormattingCheckConditions(TreeNodeFormattingEventArgs e)
    {
        if (_view == null)
        {
            return true;
        }

        if (_isClosing)
        {
            return true;
        }

        if (_isNodeEditing)
        {
            return true;
        }

        // If the node no longer has a treeview then it has been removed from the view
        if (e.Node.TreeView == null)
        {
            return true;
        }

        // Formatting goes ahead only while this tree is the first child control of its parent.
        if (e.Node.TreeView.Parent.Controls[0] != e.Node.TreeView)
        {
            return true;
        }

        if (!e.Node.Visible)
        {
            return true;
        }

        return (!_enableDrawing);
    }

    /// <summary>
    /// Only a level-0 node tagged with a ManagedClashType gets a name: the resource name for its
    /// grouping type with _suffix appended, so GroupByClash with suffix S yields
    /// ClashDetection_Clash followed by S.
    /// </summary>
    string GetClashTypeDisplayImage(RadTreeNode node)
    {
        if (node.Level == CLASH_TYPE_NODE_LEVEL && node.Tag != null)
        {
            var clashType = node.Tag as ManagedClashType;

            if (clashType != null)
            {
                switch ((ResultsController.ClashGroupingType)clashType._clashType)
                {
                // Closest and overlap share the distance image, and duplicates and non-duplicates
                // share one image; other grouping types fall through to an empty name.
                case ResultsController.ClashGroupingType.GroupByClosest:
                case ResultsController.ClashGroupingType.GroupByOverlap:
                    return "ClashDetection_Distance" + _suffix;
                case ResultsController.ClashGroupingType.GroupByClash:
                    return "ClashDetection_Clash" + _suffix;
                case ResultsController.ClashGroupingType.GroupByInside:
                    return "ClashDetection_Inside" + _suffix;
                case ResultsController.ClashGroupingType.GroupByDuplicates:
                    return "ClashDetection_Duplicate" + _suffix;
                case ResultsController.ClashGroupingType.GroupByNonDuplicates:
                    return "ClashDetection_Duplicate" + _suffix;
                default:
                    break;
                }
            }
        }

        // An empty name tells OnNodeFormatting to leave the node's image unchanged.
        return string.Empty;
    }


    private void OnCreateNodeElement(object sender, CreateTreeNodeElementEventArgs e)
    {
        // Every node gets a ClashTreeNodeElement, whatever its level.
        e.NodeElement = new ClashTreeNodeElement();
    }

    /// <summary>
    /// While the right button is down over a multi-selection, the change is cancelled so
    /// right-clicking to open the context menu keeps the existing selection.
    /// </summary>
    private void OnSelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
    {
        if (Control.MouseButtons == MouseButtons.Right && _view.SelectedNodes.Count > 1)
        {
            e.Cancel = true;
            // Right-clicking a node outside the selection records that node and clears the
            // selection instead of adding to it.
            if (!_view.SelectedNodes.Contains(e.Node))
            {
                _selectedNode = e.Node;
                _view.SelectedNodes.Clear();
            }
        }
    }
}

internal partial class ConflictResultsView
{
    /// <summary>Type-level nodes show the image of their clash type.</summary>
    private void OnNodeFormatting(object sender, TreeNodeFormattingEventArgs e)
    {
        // The _isFormattingNode check guards against re-entry: while it is raised, a nested
        // NodeFormatting call returns at once.
        if (_isFormattingNode || NodeFormattingCheckConditions(e))
            return;
        _isFormattingNode = true;
        string imageName = GetClashTypeDisplayImage(e.Node);
        if (imageName.Length > 0)
            e.Node.Image = _resourceManager.GetObject(imageName) as System.Drawing.Image;
        _isFormattingNode = false;
    }

    /// <summary>Tells the core which clashes (those of selected clash nodes and groups) and components (selected element nodes) are selected.</summary>
    public System.Action<System.Collections.Generic.List<string>, System.Collections.Generic.List<ulong>> SelectionChanged;

    /// <summary>
    /// The clashes of the last run: a type node (duplicates), below it a node per group, below each
    /// clash its two elements (Tag the entity); clashes of a status whose filter is off are left out.
    /// </summary>
    internal unsafe void ShowClashes(ViewerController* vc, ClashEngineState engine)
    {
        // The update bracket keeps the tree from redrawing for each node added.
        _view.BeginUpdate();
        _view.Nodes.Clear();
        // Undoes the DisableTreeSelection left behind by ShowText.
        EnableTreeSelection();
        // Keeps only clashes whose current status has its filter switched on in the viewer
        // controller.
        var shown = engine.Results.FindAll(c => Module1.ViewerControllerIsConflictFilterOn(vc, Module1.ClashStatus(vc, c.Id)));
        // All shown clashes sit under one type node whose count is taken after filtering, so 5
        // results with 2 filtered out read Duplicates (3). Its ManagedClashType tag gives it the
        // duplicate image in OnNodeFormatting.
        var typeNode = new RadTreeNode("Duplicates (" + shown.Count + ")") { Tag = new ManagedClashType((int)ResultsController.ClashGroupingType.GroupByDuplicates), Expanded = true };
        ulong group = 0;
        foreach (var clashes in System.Linq.Enumerable.GroupBy(shown, c => Module1.ClashGroup(vc, c)))
        {
            // Group tags number the groups 0, 1, 2 in the order their keys first appear: clashes
            // keyed A, B, A give group A (0) holding two clashes and group B (1) holding one.
            var groupNode = new RadTreeNode(clashes.Key) { Tag = new ManagedClashGroup(group++), Expanded = true };
            foreach (ClashRecord clash in clashes)
            {
                // The clash id becomes the Tag that UpdateSelection reads back as a string, and
                // the status is shown by its enum name.
                var clashNode = new RadTreeNode(clash.Title + " (" + (IfcViewer.ManagedConflictTrackerStatus)Module1.ClashStatus(vc, clash.Id) + ")") { Tag = clash.Id };
                // Element nodes show the model's file name without its folder; their Tag is the
                // entity that SelectEntityInClashResultsTreeView compares against.
                clashNode.Nodes.Add(new RadTreeNode(System.IO.Path.GetFileName(clash.SourceModel.Path) + ": " + clash.Source.Title) { Tag = clash.Source.Entity });
                clashNode.Nodes.Add(new RadTreeNode(System.IO.Path.GetFileName(clash.TargetModel.Path) + ": " + clash.Target.Title) { Tag = clash.Target.Entity });
                groupNode.Nodes.Add(clashNode);
            }
            typeNode.Nodes.Add(groupNode);
        }
        _view.Nodes.Add(typeNode);
        _clashesNameLabel.Text = engine.ResultsTitle;
        _view.EndUpdate();
        // Run after the rebuild so SelectionChanged and the command states match the new tree.
        UpdateSelection();
    }

    /// <summary>The clash commands are offered only while a clash or a clash group is selected.</summary>
    private void UpdateSelection()
    {
        if (_preventSelectionEvent)
            return;
        var ids = new System.Collections.Generic.List<string>();
        var components = new System.Collections.Generic.List<ulong>();
        foreach (var node in _view.SelectedNodes)
        {
            // Selecting a group adds the ids of all its clashes, and ids are not deduplicated, so
            // a group selected together with one of its clashes sends that id twice. A group with
            // two clashes plus one element node gives two ids and one component.
            if (node.Level == CLASH_NODE_LEVEL) ids.Add((string)node.Tag);
            if (node.Level == CLASH_GROUP_NODE_LEVEL) foreach (var clashNode in node.Nodes) ids.Add((string)clashNode.Tag);
            if (node.Level == CLASH_ELEMENT_NODE_LEVEL) components.Add((ulong)node.Tag);
        }
        // The callback is optional; with no subscriber only the command states change.
        SelectionChanged?.Invoke(ids, components);
        // All eight commands, the offline ones included, follow this one test.
        bool selected = HasSelectedClashOrGroup();
        _reportClashesOfflineToolbarButton.Enabled = selected;
        _reportClashesToolbarButton.Enabled = selected;
        _ignoreClashesToolbarButton.Enabled = selected;
        _markAsNewClashesToolbarButton.Enabled = selected;
        _reportClashesOfflineMenuItem.Enabled = selected;
        _reportClashesMenuItem.Enabled = selected;
        _ignoreClashesMenuItem.Enabled = selected;
        _markAsNewMenuItem.Enabled = selected;
    }
}
