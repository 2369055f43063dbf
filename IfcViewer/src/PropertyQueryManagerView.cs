/*
 * Connects the host's smart property manager form to the native controller and presenter. Button
 * clicks, keys and drag and drop are passed to the controller or presenter. The tree is never
 * edited in place: when the presenter reports a change, the whole RadTreeView is cleared and
 * rebuilt from the presenter's nodes. Each tree node's Tag holds the address of its native node,
 * which is how selection, expansion and moves are reported back. Flags mute the tree's own events
 * during a rebuild so those changes are not sent back to the presenter. The constructor must
 * create the four notifiers before InitEvents registers handlers on them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlleTro;

public partial class PropertyQueryManagerView : IDisposable
{
    // Controls
    private Button _buttonDuplicate;
    private Button _buttonEdit;
    private Button _buttonAdd;
    private Button _buttonRemove;
    private CommandBarDropDownButton _buttonOptions;
    private RadButtonItem _buttonImport;
    private RadButtonItem _buttonExport;

    private RadTreeView _treeView;
    /// <summary>
    /// Set when a drag of a property node starts and cleared when the drag stops; OnDragOverNode
    /// compares the target with this node's parent.
    /// </summary>
    private RadTreeNode _draggedNode;
    private DragDropEffects _currentEffects;

    // Forms
    private Form _form;

    // Resources
    private System.Resources.ResourceManager _resourceManager;
    private string _suffix;

    // Flags
    private bool _preventSelectionEvent;
    /// <summary>
    /// True during a rebuild or expansion sync, so expanding nodes in code is neither sent to the
    /// presenter nor cancelled for nodes without children.
    /// </summary>
    private bool _preventExpandedEvent;
    /// <summary>
    /// Picked up as the tree's MultiSelect on the next rebuild, then reset to true, so a false
    /// value lasts for one rebuild only.
    /// </summary>
    private bool _multiSelect;
    /// <summary>
    /// Set after an import; the next selection change clears it and runs one more rebuild.
    /// </summary>
    private bool _isImported;

    // Pointers
    private unsafe Zoom.PropertyQueryManagerController* _controller;
    private unsafe Zoom.PropertyQueryManagerPresenter* _presenter;
    private unsafe ICommonMessageBox* _commonMessageBox;

    // Events
    private readonly ChangeNotifier _presenterVisibilityChangedEvent;
    private readonly VoidChangeNotifier _presenterTreeChangedEvent;
    private readonly VoidChangeNotifier _presenterSelectionChangedEvent;
    private readonly VoidChangeNotifier _presenterExpansionChangedEvent;

    // Context menu and tooltips
    private ContextMenuStrip _contextMenuStrip;
    private System.Windows.Forms.ToolTip _duplicateButtonTooltip;
    private System.Windows.Forms.ToolTip _editButtonTooltip;
    private System.Windows.Forms.ToolTip _addButtonTooltip;
    private System.Windows.Forms.ToolTip _removeButtonTooltip;
    /// <summary>
    /// The node that was right-clicked outside a multiple selection, stored by
    /// OnSelectedNodeChanging.
    /// </summary>
    private RadTreeNode _selectedNode;

    private void OnPresenterVisibilityChanged([MarshalAs(UnmanagedType.U1)] bool visible)
    {
        if (visible)
        {
            ShowWindow();
        }
        else
        {
            _form.Hide();
			GC.KeepAlive(this);
        }
    }
    
    /// <summary>
    /// The vertical scroll position and the horizontal bar's state are taken before Clear, because
    /// clearing resets them, and are handed to CommonUI after EndUpdate to restore the view.
    /// </summary>
    private void OnPresenterTreeChanged()
    {
        int value = _treeView.VScrollBar.Value;
        bool flag = _treeView.HScrollBar.Visibility == ElementVisibility.Collapsed;
        _treeView.BeginUpdate();
        _treeView.Nodes.Clear();
        _treeView.ClearSelection();
        // MultiSelect is applied before the nodes are added, so rebuilt nodes are selected under
        // the mode that is in force for this rebuild.
        _treeView.MultiSelect = _multiSelect;
        _preventSelectionEvent = true;
        _preventExpandedEvent = true;
        BuildTree();
        // Back to the default, so a single-select mode set before this rebuild does not carry over
        // to the next one.
        _multiSelect = true;
        _treeView.EndUpdate();
        CommonUI.UpdateVerticalScrollBar(_treeView, value, flag);
        // The flags are cleared only after EndUpdate and the scroll restore, so no event raised by
        // the rebuild goes back to the presenter.
        _preventSelectionEvent = false;
        _preventExpandedEvent = false;
    }

    private unsafe void OnPresenterTreeSelectionChanged()
    {
        // The presenter decides what the current selection allows; the Add button follows
        // CanSelect.
        _buttonAdd.Enabled = Zoom.PropertyQueryManagerPresenter.CanSelect(_presenter);
        _buttonRemove.Enabled = Zoom.PropertyQueryManagerPresenter.CanRemove(_presenter);
        _buttonDuplicate.Enabled = Zoom.PropertyQueryManagerPresenter.CanDuplicate(_presenter);
        _buttonEdit.Enabled = Zoom.PropertyQueryManagerPresenter.CanEdit(_presenter);
        // After an import, the first selection change rebuilds the tree once more, with the
        // _multiSelect value that the import left.
        if (_isImported)
        {
            _isImported = false;
            OnPresenterTreeChanged();
        }
    }

    private unsafe void BuildTreeNode(Zoom.PropertyQueryTreeNode* node)
    {
        // The root goes straight into the tree, because the parent passed is null; its whole
        // subtree is then added below it.
        var radTreeNode = PropertyQueryTreeNodeToRadTreeNode(null, node);
        FillTreeNode(radTreeNode, node);
    }

    private void ShowWindow()
    {
        _form.Show();
        // Showing the form always starts in multiple selection mode and rebuilds, so the tree
        // matches the presenter as it is when shown.
        _multiSelect = true;
        OnPresenterTreeChanged();
    }

    private void CloseWindow()
    {
        _form.Hide();
		GC.KeepAlive(this);
    }

    private void InitEvents()
    {
        // The buttons stay disabled until the first selection change reports what the presenter
        // allows.
        _buttonDuplicate.Enabled = false;
        _buttonEdit.Enabled = false;
        _buttonAdd.Enabled = false;
        _buttonRemove.Enabled = false;

        _buttonDuplicate.Click += OnDuplicateButtonClicked;
        _buttonEdit.Click += OnEditButtonClicked;
        _buttonAdd.Click += OnAddButtonClicked;
        _buttonRemove.Click += OnRemoveButtonClicked;
        _buttonImport.Click += OnImportButtonClicked;
        _buttonExport.Click += OnExportButtonClicked;
        _treeView.NodeMouseUp += OnNodeMouseUp; // Leads to a selection of nodes
        _treeView.KeyUp += OnKeyUp;
        _treeView.NodeExpandedChanged += OnExpandedChanged;
        _treeView.SelectedNodeChanging += OnSelectedNodeChanging;
        _treeView.DragEnding += OnDragEnding;
        _treeView.DragStarting += OnDragStarting;
        _treeView.DragOverNode += OnDragOverNode;
        _treeView.NodeExpandedChanging += OnNodeExpandedChanging;
        _treeView.TreeViewElement.DragDropService.Stopped += OnDragStopped;

        // Each string is the key under which a handler is registered with its notifier.
        string tag1 = "&PropertyQueryManagerView::OnPresenterVisibilityChanged";
        var item2 = new Tuple<ChangeNotifier.ChangeHandler, string>(new ChangeNotifier.ChangeHandler(OnPresenterVisibilityChanged), tag1);
        _presenterVisibilityChangedEvent.op_AdditionAssignment(item2); // The ChangeEvent is a custom event-class which allows us to register a tag-key, agains a value (the method)

        var tag2 = "&PropertyQueryManagerView::OnPresenterTreeChanged" ;
        var item4 = new Tuple<VoidChangeNotifier.ChangeHandler, string>(new VoidChangeNotifier.ChangeHandler(OnPresenterTreeChanged), tag2);
        _presenterTreeChangedEvent.op_AdditionAssignment(item4);

        var tag3 = "&PropertyQueryManagerView::OnPresenterTreeSelectionChanged";
        var item6 = new Tuple<VoidChangeNotifier.ChangeHandler, string>(new VoidChangeNotifier.ChangeHandler(OnPresenterTreeSelectionChanged), tag3);
        _presenterSelectionChangedEvent.op_AdditionAssignment(item6);

        var tag4 = "&PropertyQueryManagerView::OnPresenterTreeExpansionChanged";
        var item8 = new Tuple<VoidChangeNotifier.ChangeHandler, string>(new VoidChangeNotifier.ChangeHandler(OnPresenterTreeExpansionChanged), tag4);
        _presenterExpansionChangedEvent.op_AdditionAssignment(item8);

        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Lists all nodes depth first, each parent before its children; for root A with children A1
    /// and A2, then root B, the list is A, A1, A2, B.
    /// </summary>
    private List<RadTreeNode> GetAllNodesFromTree()
    {
        var  result = new List<RadTreeNode>();
        RadTreeNodeCollection nodes = _treeView.Nodes;
        for (int index1 = 0; index1 < nodes.Count; ++index1)
        {
            GetAllChildNodesFromNode(nodes[index1], result);
        }
        GC.KeepAlive(this);
        return result;
    }

    private void GetAllChildNodesFromNode(
      RadTreeNode node,
      List<RadTreeNode> result)
    {
        result.Add(node);
        RadTreeNodeCollection nodes = node.Nodes;
        for (int index1 = 0; index1 < nodes.Count; ++index1)
        {
            GetAllChildNodesFromNode(nodes[index1], result);
        }
        GC.KeepAlive(this);
    }
    
    private unsafe void OnDuplicateButtonClicked(object sender, EventArgs e)
    {
        Zoom.PropertyQueryManagerController.Duplicate(_controller);
        GC.KeepAlive(this);
    }

    private unsafe void OnEditButtonClicked(object sender, EventArgs e)
    {
        Zoom.PropertyQueryManagerController.Edit(_controller);
        GC.KeepAlive(this);
    }
    
    private void OnRemoveButtonClicked(object sender, EventArgs e)
    {
        RemoveSmartProperties();
    }

    private unsafe void OnImportButtonClicked(object sender, EventArgs e)
    {
        // Before the import the tree is rebuilt in single selection mode.
        _multiSelect = false;
        OnPresenterTreeChanged();
        var tryImportSmartProperties = TryImportSmartProperties();
        // After a successful import the next rebuild uses single selection; after a failed one it
        // uses multiple selection again.
        _multiSelect = !tryImportSmartProperties;
        OnPresenterTreeChanged();
        // Set only after both rebuilds, so the selection change that follows triggers the extra
        // rebuild in OnPresenterTreeSelectionChanged.
        _isImported = true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    private unsafe bool TryImportSmartProperties()
    {
        var importSmartProperties = Zoom.PropertyQueryManagerController.ImportSmartProperties(_controller);
        GC.KeepAlive(this);
        return importSmartProperties;
    }

    private unsafe void OnExportButtonClicked(object sender, EventArgs e)
    {
        Zoom.PropertyQueryManagerController.Export(_controller, true);
        GC.KeepAlive(this);
    }
    
    private void OnNodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
    {
        UpdateSelection();
    }
    
    private void OnKeyUp(object sender, KeyEventArgs e)
    {
        // Arrow keys move or extend the selection, so it is sent to the presenter again.
        if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right))
        {
            UpdateSelection();
        }
        // These checks are separate ifs, so one key release can run more than one of them.
        if (e.Control && e.KeyCode == Keys.A)
        {
            _treeView.SelectAll();
            UpdateSelection();
        }
        // Delete asks for removal; RemoveSmartProperties checks first that the presenter allows
        // it.
        if (e.KeyCode != Keys.Delete)
            return;
        RemoveSmartProperties();
    }

    private void OnSelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
    {
        // A right-click on a multiple selection must not reduce it to one node, so the context
        // menu still applies to every selected node.
        if (Control.MouseButtons == MouseButtons.Right && _treeView.SelectedNodes.Count > 1)
        {
            e.Cancel = true;
            var selectedNodes = _treeView.SelectedNodes;
            var node = e.Node;
            // A right-click outside the selection stores that node and clears the selection.
            if (!selectedNodes.Contains(node))
            {
                _selectedNode = e.Node;
                _treeView.SelectedNodes.Clear();
            }
        }
        GC.KeepAlive(this);
    }

    private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // An empty menu is not opened.
        e.Cancel = !CreateContextMenuItems();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The given mode is used for the rebuild that follows at once.
    /// </summary>
    private void MultiSelectBeforeBuildTree([MarshalAs(UnmanagedType.U1)] bool multiSelectBeforeFocus)
    {
        _multiSelect = multiSelectBeforeFocus;
        OnPresenterTreeChanged();
    }

    /// <summary>
    /// Builds a text line about a node and a drop target, with "" and level -1 for a missing node.
    /// For eventName "DragEnding", node "A" at level 1 and no target, the result is
    /// "PropertyQueryManagerView::DragEnding : A Level: 1 TargetNode: Level:-1".
    /// </summary>
    private string LogMessage(string eventName, RadTreeNode node, RadTreeNode targetNode)
    {
        string nodeText;
        if (node == null)
            nodeText = "";
        else
            nodeText = node.Text;
        string targetText;
        if (targetNode == null)
            targetText = "";
        else
            targetText = targetNode.Text;
        var nodeLevel = node != null ? node.Level : -1;
        var targetLevel = targetNode != null ? targetNode.Level : -1;
        var message = "PropertyQueryManagerView::" + eventName + " : " + nodeText + " Level: " + nodeLevel.ToString() + " TargetNode:" + targetText + " Level:" + targetLevel.ToString();
        GC.KeepAlive(this);
        return message;
    }

    private unsafe void OnDragStopped(object sender, EventArgs e)
    {
        Zoom.PropertyQueryManagerPresenter.DragDone(_presenter);
        // Cleared so a later drag-over check does not compare with the parent of a node from a
        // finished drag.
        _draggedNode = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The nested try/finally blocks make each notifier's Dispose run even if an earlier one
        // throws. They are disposed in the reverse order of their creation in the constructor.
        if (disposing)
        {
            try
            {
                _presenterExpansionChangedEvent.Dispose();
            }
            finally
            {
                try
                {
                    _presenterSelectionChangedEvent.Dispose();
                }
                finally
                {
                    try
                    {
                        _presenterTreeChangedEvent.Dispose();
                    }
                    finally
                    {
                        _presenterVisibilityChangedEvent.Dispose();
                    }
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}


public partial class PropertyQueryManagerView
{
    /// <summary>The manager over the host's form, driven by the core's controller and presenter.</summary>
    public unsafe PropertyQueryManagerView(IfcViewer.IGuiPropertyQueryManagerView view, Zoom.PropertyQueryManagerController* controller, Zoom.PropertyQueryManagerPresenter* presenter, System.Resources.ResourceManager resourceManager, string suffix)
    {
        _buttonDuplicate = view.GetDuplicateButton();
        _buttonEdit = view.GetEditButton();
        _buttonAdd = view.GetAddButton();
        _buttonRemove = view.GetRemoveButton();
        _buttonOptions = view.GetOptionButton();
        _buttonImport = view.GetImportButton();
        _buttonExport = view.GetExportButton();
        _treeView = view.GetTreeView();
        _form = view.GetForm();
        _resourceManager = resourceManager;
        _suffix = suffix;
        // The view keeps both native pointers and calls through them until it is disposed.
        _controller = controller;
        _presenter = presenter;
        _multiSelect = true;
        // The notifiers are created from the presenter's events here, before InitEvents adds
        // handlers to them.
        _presenterVisibilityChangedEvent = new ChangeNotifier(Zoom.PropertyQueryManagerPresenter.VisibilityChangedEvent(presenter));
        _presenterTreeChangedEvent = new VoidChangeNotifier(Zoom.PropertyQueryManagerPresenter.TreeChangedEvent(presenter));
        _presenterSelectionChangedEvent = new VoidChangeNotifier(Zoom.PropertyQueryManagerPresenter.SelectionChangedEvent(presenter));
        _presenterExpansionChangedEvent = new VoidChangeNotifier(Zoom.PropertyQueryManagerPresenter.ExpansionChangedEvent(presenter));
        _contextMenuStrip = new ContextMenuStrip();
        _contextMenuStrip.Opening += OnContextMenuOpening;
        // The context menu starts empty; its items are created on each opening by
        // CreateContextMenuItems.
        _treeView.ContextMenuStrip = _contextMenuStrip;
        InitEvents();
    }

    /// <summary>One branch per top-level node of the presenter's smart property tree.</summary>
    private unsafe void BuildTree()
    {
        int count = Zoom.PropertyQueryManagerPresenter.RootCount(_presenter);
        for (int i = 0; i < count; i++)
            BuildTreeNode(Zoom.PropertyQueryManagerPresenter.RootAt(_presenter, i));
    }

    /// <summary>A tree node for the native node, under parent or at the top; its Tag is the native node's address.</summary>
    private unsafe RadTreeNode PropertyQueryTreeNodeToRadTreeNode(RadTreeNode parent, Zoom.PropertyQueryTreeNode* node)
    {
        var radTreeNode = new RadTreeNode(Module1.WStringToManagedString(Zoom.PropertyQueryTreeNode.Name(node)));
        // The native address in Tag is how handlers find the native node again; nodes whose Tag is
        // not an IntPtr are skipped by those handlers.
        radTreeNode.Tag = (IntPtr) node;
        if (parent == null)
            _treeView.Nodes.Add(radTreeNode);
        else
            parent.Nodes.Add(radTreeNode);
        return radTreeNode;
    }

    /// <summary>Adds the native node's children below the tree node and takes over its expanded and selected state.</summary>
    private unsafe void FillTreeNode(RadTreeNode radTreeNode, Zoom.PropertyQueryTreeNode* node)
    {
        int count = Zoom.PropertyQueryTreeNode.ChildCount(node);
        for (int i = 0; i < count; i++)
        {
            Zoom.PropertyQueryTreeNode* child = Zoom.PropertyQueryTreeNode.ChildAt(node, i);
            // Children are added before Expanded is set, so a node that has children can be
            // expanded; rebuilds run with _preventExpandedEvent set, so these changes are not sent
            // back.
            FillTreeNode(PropertyQueryTreeNodeToRadTreeNode(radTreeNode, child), child);
        }
        radTreeNode.Expanded = Zoom.PropertyQueryTreeNode.IsExpanded(node);
        radTreeNode.Selected = Zoom.PropertyQueryTreeNode.IsSelected(node);
    }

    /// <summary>Takes the selected smart properties into the editor that opened the manager.</summary>
    private unsafe void OnAddButtonClicked(object sender, EventArgs e)
    {
        Zoom.PropertyQueryManagerController.Select(_controller);
        GC.KeepAlive(this);
    }

    private unsafe void OnExpandedChanged(object sender, RadTreeViewEventArgs e)
    {
        // Expansion done by code during a rebuild or sync is not sent back to the presenter.
        if (_preventExpandedEvent || !(e.Node.Tag is IntPtr node))
            return;
        Zoom.PropertyQueryTreeNode.SetExpanded((Zoom.PropertyQueryTreeNode*) node, e.Node.Expanded);
    }

    /// <summary>Nodes without children have nothing to expand.</summary>
    private void OnNodeExpandedChanging(object sender, RadTreeViewCancelEventArgs e)
    {
        // The check only applies to the user; during rebuilds and syncs it is skipped.
        if (!_preventExpandedEvent && e.Node.Nodes.Count == 0)
            e.Cancel = true;
    }

    /// <summary>Only smart properties (nodes below a set) can be dragged.</summary>
    private void OnDragStarting(object sender, RadTreeViewDragCancelEventArgs e)
    {
        // Level 0 nodes are the sets; only nodes below them can be dragged.
        _draggedNode = e.Node != null && e.Node.Level > 0 ? e.Node : null;
        e.Cancel = _draggedNode == null;
    }

    /// <summary>A smart property can be dropped on another set only.</summary>
    private void OnDragOverNode(object sender, RadTreeViewDragCancelEventArgs e)
    {
        // For a property under set A, dropping on set B is allowed, while set A (its own parent)
        // and any level 1 node are refused.
        e.Cancel = e.TargetNode == null || e.TargetNode.Level != 0 || e.TargetNode == _draggedNode?.Parent;
    }

    /// <summary>The presenter moves the property; the tree is rebuilt from it rather than moved here.</summary>
    private unsafe void OnDragEnding(object sender, RadTreeViewDragCancelEventArgs e)
    {
        // Always cancelled, so the RadTreeView never moves the node itself; the move is asked of
        // the presenter only when both nodes carry a native address.
        e.Cancel = true;
        if (_draggedNode?.Tag is IntPtr dragged && e.TargetNode?.Tag is IntPtr target)
            Zoom.PropertyQueryManagerPresenter.Move(_presenter, (Zoom.PropertyQueryTreeNode*) dragged, (Zoom.PropertyQueryTreeNode*) target);
        GC.KeepAlive(this);
    }

    /// <summary>The tree nodes take over the expanded state the presenter now has.</summary>
    private unsafe void OnPresenterTreeExpansionChanged()
    {
        // The flag keeps these changes from being sent back to the presenter and from being
        // cancelled on nodes without children.
        _preventExpandedEvent = true;
        foreach (RadTreeNode node in GetAllNodesFromTree())
        {
            if (node.Tag is IntPtr item)
                node.Expanded = Zoom.PropertyQueryTreeNode.IsExpanded((Zoom.PropertyQueryTreeNode*) item);
        }
        _preventExpandedEvent = false;
    }

    /// <summary>Removes the selected smart properties when the presenter allows it.</summary>
    private unsafe void RemoveSmartProperties()
    {
        if (Zoom.PropertyQueryManagerPresenter.CanRemove(_presenter))
            Zoom.PropertyQueryManagerController.Remove(_controller);
        GC.KeepAlive(this);
    }

    /// <summary>Tells the presenter which nodes are selected, then shows what the selection allows.</summary>
    private unsafe void UpdateSelection()
    {
        // No report while a rebuild is selecting nodes.
        if (_preventSelectionEvent)
            return;
        var selected = new List<IntPtr>();
        foreach (RadTreeNode node in _treeView.SelectedNodes)
        {
            if (node.Tag is IntPtr item)
                selected.Add(item);
        }
        // The button states are then refreshed directly, without waiting for a notification from
        // the presenter.
        Zoom.PropertyQueryManagerPresenter.SetSelection(_presenter, selected);
        OnPresenterTreeSelectionChanged();
    }

    /// <summary>The presenter's commands for the selection; false when there are none.</summary>
    private unsafe bool CreateContextMenuItems()
    {
        // Cleared first, so items from an earlier opening do not pile up.
        _contextMenuStrip.Items.Clear();
        _contextMenuStrip.Items.AddRange(new ContextMenuStripGenerator().Generate(Zoom.PropertyQueryManagerPresenter.ContextMenuItems(_presenter)));
        GC.KeepAlive(this);
        return _contextMenuStrip.Items.Count > 0;
    }
}
