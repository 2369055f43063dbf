/*
 * Mirrors a native clash-rule view model in a Telerik tree. Notifications from the view model
 * rebuild the whole tree, and each rebuild reapplies the multi-select mode, expanded state,
 * selection and scroll position. Tree events flow the other way: mouse-up and context-menu opening
 * push the selected items back to the view model, and a drag starts only when the view model
 * allows it. _preventSelectionEvent stays raised during a rebuild, so selection changes made by
 * the code are not reported. Dispose releases the three notifiers that the constructor subscribes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Zoom.Conflicts.ViewModel;

internal sealed partial class ConflictRulesView : IManagedConflictRulesView, IDisposable
{
  /// <summary>
  /// Passed to every view-model and Module1 call; Dispose does not release it.
  /// </summary>
  private unsafe ConflictRulesViewModel* _viewModel;
  private RadTreeView _treeView;
  /// <summary>
  /// Set in OnDragStarting only when the view model allows the drag, and cleared in OnDragStopped.
  /// </summary>
  private RadTreeNode _draggedNode;
  private DropPosition _currentDropPosition;
  private bool _preventSelectionEvent;
  private bool _preventExpandedEvent;
  private bool _preventFormattingEvent;
  /// <summary>
  /// Kept so that every rebuild applies the same multi-select mode to the control.
  /// </summary>
  private bool _multiSelect;
  private ITreeNodeElementDecorator _treeNodeElementDecorator;
  private RadTreeViewGenerator _radTreeViewGenerator;
  private ContextMenuStripGenerator _contextMenuStripGenerator;
  private ContextMenuStrip _contextMenuStrip;
  /// <summary>
  /// Created and subscribed in the constructor; Dispose releases them in reverse order of creation.
  /// </summary>
  private readonly VoidChangeNotifier _treeChangedEvent;
  private readonly VoidChangeNotifier _conflictResultsEnableMultiSelect;
  private readonly VoidChangeNotifier _conflictResultsDisableMultiSelect;
  /// <summary>
  /// Set when a right-click lands on a node outside a multi-selection.
  /// </summary>
  private RadTreeNode _selectedNode;

  private void DisposeManagedResources()
  {
  }

  /// <summary>
  /// Rebuilds at once, so the tree reflects any view-model changes made while it was inactive.
  /// </summary>
  public void Activate()
  {
    this.OnTreeCollectionChanged();
  }

  public void Deactivate()
  {
  }

  public unsafe ConflictRulesViewModel* GetViewModel()
  {
    return this._viewModel;
  }

  /// <summary>
  /// Forwards the region's activation state to Activate or Deactivate.
  /// </summary>
  private void OnActivatableRegionChanged(object sender, bool isActivated)
  {
    if (isActivated)
      this.Activate();
    else
      this.Deactivate();
  }

  /// <summary>
  /// Rebuilds the tree from scratch. The flags are raised first because Clear, ClearSelection and
  /// RestoreTreeNodeItemState all change the selection, and UpdateSelection would otherwise send
  /// those changes back to the view model. The flags are lowered before EndUpdate.
  /// </summary>
  private void OnTreeCollectionChanged()
  {
    this._preventFormattingEvent = true;
    this._preventSelectionEvent = true;
    this._preventExpandedEvent = true;
    // Read before Nodes.Clear, which would reset the scroll bar.
    int scrollValue = this._treeView.VScrollBar.Value;
    this._treeView.BeginUpdate();
    this._treeView.Nodes.Clear();
    this._treeView.ClearSelection();
    // The control's mode is set before nodes are added, so several restored selections can
    // coexist.
    this._treeView.MultiSelect = this._multiSelect;
    this.BuildTree();
    this.RestoreTreeNodeItemState();
    this._preventSelectionEvent = false;
    this._preventExpandedEvent = false;
    this._preventFormattingEvent = false;
    this._treeView.EndUpdate();
    // At the top the scroll bar needs no restoring.
    if (scrollValue > 0)
    {
      // Clamps to the largest value the bar can hold, Maximum - LargeChange + 1. For example,
      // saved 80, Maximum 100, LargeChange 30 and Minimum 0 give Max(71, 0) = 71 and Min(80, 71) =
      // 71.
      int offset = 1 - this._treeView.VScrollBar.LargeChange;
      RadScrollBarElement vscrollBar = this._treeView.VScrollBar;
      int newValue = Math.Min(scrollValue, Math.Max(this._treeView.VScrollBar.Maximum + offset, this._treeView.VScrollBar.Minimum));
      vscrollBar.Value = newValue;
    }
    GC.KeepAlive(this);
  }

  private void ConflictResultsEnableMultiSelect()
  {
    this.MultiSelectBeforeBuildTree(true);
  }

  private void ConflictResultsDisableMultiSelect()
  {
    this.MultiSelectBeforeBuildTree(false);
  }

  private void OnNodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
  {
    this.UpdateSelection();
  }

  private void OnSelectedNodeChanging(object sender, RadTreeViewCancelEventArgs e)
  {
    // A right-click with several nodes selected keeps the selection, so the context menu acts on
    // all of them. If the clicked node is outside that selection, the node is remembered and the
    // selection is emptied.
    if (Control.MouseButtons == MouseButtons.Right && this._treeView.SelectedNodes.Count > 1)
    {
      e.Cancel = true;
      if (!this._treeView.SelectedNodes.Contains(e.Node))
      {
        this._selectedNode = e.Node;
        this._treeView.SelectedNodes.Clear();
      }
    }
    GC.KeepAlive(this);
  }

  private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
  {
    // Syncs first so the view model builds commands for the current selection; an empty menu is
    // not opened.
    this.UpdateSelection();
    e.Cancel = !this.CreateContextMenuItems();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Sets the control at once and stores the mode for the rebuild that follows.
  /// </summary>
  private void MultiSelectBeforeBuildTree(bool multiSelectBeforeFocus)
  {
    this._treeView.MultiSelect = multiSelectBeforeFocus;
    this._multiSelect = multiSelectBeforeFocus;
    this.OnTreeCollectionChanged();
  }

  /// <summary>
  /// Parts for null nodes are left out; ("Drop", a node with text "A", null) gives "Drop Node: A".
  /// </summary>
  private string LogMessage(string methodName, RadTreeNode node, RadTreeNode targetNode)
  {
    string message = methodName + (node == null ? "" : " Node: " + node.Text) + (targetNode == null ? "" : " TargetNode: " + targetNode.Text);
    GC.KeepAlive(this);
    return message;
  }

  private unsafe void OnDragStarting(object sender, RadTreeViewDragCancelEventArgs e)
  {
    if (e.Node != null && !((object) e.Node is ToolStripSeparator))
    {
      // The view model decides whether dragging is allowed; a refused drag is cancelled and no
      // node is remembered.
      bool canDrag = Module1.ConflictRulesViewOnDragStarting(this._viewModel);
      this._draggedNode = canDrag ? e.Node : (RadTreeNode) null;
      e.Cancel = !canDrag;
      GC.KeepAlive(this);
    }
    else
      GC.KeepAlive(this);
  }

  private void OnDragStopped(object sender, EventArgs e)
  {
    // After a drag, expanded and selected states are taken from the view model again.
    this._treeView.BeginUpdate();
    this.RestoreTreeNodeItemState();
    this._treeView.EndUpdate();
    this._draggedNode = (RadTreeNode) null;
  }

  private void OnCreateNodeElement(object sender, CreateTreeNodeElementEventArgs e)
  {
    e.NodeElement = (TreeNodeElement) new StatusTreeNodeElement();
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Does nothing unless disposing is true. The nested finally blocks make sure every notifier is
  /// disposed even when an earlier disposal throws.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(bool disposing)
  {
    if (!disposing)
      return;
    try
    {
      this.DisposeManagedResources();
    }
    finally
    {
      try
      {
        ((IDisposable) this._conflictResultsDisableMultiSelect).Dispose();
      }
      finally
      {
        try
        {
          ((IDisposable) this._conflictResultsEnableMultiSelect).Dispose();
        }
        finally
        {
          ((IDisposable) this._treeChangedEvent).Dispose();
        }
      }
    }
  }

  /// <summary>
  /// Suppresses finalization because all cleanup has already run.
  /// </summary>
  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize(this);
  }
}

internal sealed partial class ConflictRulesView
{
  /// <summary>
  /// Shows the view model's clash rules in the tree: rebuilt when the view model's tree changes or
  /// the clash results switch multi-select, with the tree's selection, drag and context menu going
  /// back to the view model.
  /// </summary>
  public unsafe ConflictRulesView(ConflictRulesViewModel* viewModel, RadTreeView treeView, ContextMenuStrip contextMenuStrip, Zoom.Net.Contracts.IIconService iconService)
  {
    this._viewModel = viewModel;
    this._treeView = treeView;
    this._contextMenuStrip = contextMenuStrip;
    this._treeNodeElementDecorator = new StatusTreeNodeElementDecorator(iconService);
    this._radTreeViewGenerator = new RadTreeViewGenerator(iconService);
    this._contextMenuStripGenerator = new ContextMenuStripGenerator();
    this._multiSelect = false;
    // Each notifier wraps one view-model event. Each subscription pairs the handler with a name
    // string.
    this._treeChangedEvent = new VoidChangeNotifier(ConflictRulesViewModel.TreeChangedEvent(viewModel));
    this._conflictResultsEnableMultiSelect = new VoidChangeNotifier(ConflictRulesViewModel.EnableMultiSelectEvent(viewModel));
    this._conflictResultsDisableMultiSelect = new VoidChangeNotifier(ConflictRulesViewModel.DisableMultiSelectEvent(viewModel));
    this._treeChangedEvent.op_AdditionAssignment(new Tuple<VoidChangeNotifier.ChangeHandler, string>(this.OnTreeCollectionChanged, "&ConflictRulesView::OnTreeCollectionChanged"));
    this._conflictResultsEnableMultiSelect.op_AdditionAssignment(new Tuple<VoidChangeNotifier.ChangeHandler, string>(this.ConflictResultsEnableMultiSelect, "&ConflictRulesView::ConflictResultsEnableMultiSelect"));
    this._conflictResultsDisableMultiSelect.op_AdditionAssignment(new Tuple<VoidChangeNotifier.ChangeHandler, string>(this.ConflictResultsDisableMultiSelect, "&ConflictRulesView::ConflictResultsDisableMultiSelect"));
    // These tree events carry selection and drag state back to the view model.
    this._treeView.NodeMouseUp += this.OnNodeMouseUp;
    this._treeView.SelectedNodeChanging += this.OnSelectedNodeChanging;
    this._treeView.DragStarting += this.OnDragStarting;
    this._treeView.TreeViewElement.DragDropService.Stopped += this.OnDragStopped;
    this._treeView.CreateNodeElement += this.OnCreateNodeElement;
    // The menu's Opening handler fills it on demand.
    this._treeView.ContextMenuStrip = this._contextMenuStrip;
    this._contextMenuStrip.Opening += this.OnContextMenuOpening;
  }

  /// <summary>Adds the nodes of the view model's rule tree.</summary>
  private unsafe void BuildTree()
  {
    foreach (RadTreeNode node in this._radTreeViewGenerator.GenerateTree(ConflictRulesViewModel.Tree(this._viewModel)))
      this._treeView.Nodes.Add(node);
  }

  /// <summary>Every node takes the expanded and selected state its item has in the view model.</summary>
  private unsafe void RestoreTreeNodeItemState()
  {
    foreach (RadTreeNode node in this._treeView.Nodes)
      this.RestoreTreeNodeItemState(node);
  }

  /// <summary>
  /// Nodes whose Tag is not an item address keep their state, but their children are still visited.
  /// </summary>
  private unsafe void RestoreTreeNodeItemState(RadTreeNode node)
  {
    if (node.Tag is IntPtr item)
    {
      node.Expanded = TreeViewNodeItem.IsExpanded((TreeViewNodeItem*) item);
      node.Selected = TreeViewNodeItem.IsSelected((TreeViewNodeItem*) item);
    }
    foreach (RadTreeNode child in node.Nodes)
      this.RestoreTreeNodeItemState(child);
  }

  /// <summary>Tells the view model which rule items are selected in the tree.</summary>
  private unsafe void UpdateSelection()
  {
    // Returns early during a rebuild, so restoring the state does not write back to the view
    // model.
    if (this._preventSelectionEvent)
      return;
    // Nodes without an item address are skipped; an empty list tells the view model that nothing
    // is selected.
    var items = new System.Collections.Generic.List<IntPtr>();
    foreach (RadTreeNode node in this._treeView.SelectedNodes)
    {
      if (node.Tag is IntPtr item)
        items.Add(item);
    }
    ConflictRulesViewModel.SetSelection(this._viewModel, items);
    GC.KeepAlive(this);
  }

  /// <summary>Fills the context menu with the view model's commands for the selection; false when there are none.</summary>
  private unsafe bool CreateContextMenuItems()
  {
    // Cleared on each opening, so commands from an earlier selection do not pile up.
    this._contextMenuStrip.Items.Clear();
    this._contextMenuStrip.Items.AddRange(this._contextMenuStripGenerator.Generate(ConflictRulesViewModel.ContextMenuItems(this._viewModel)));
    GC.KeepAlive(this);
    return this._contextMenuStrip.Items.Count > 0;
  }
}
