/*
 * Keeps a Telerik RadTreeView whose nodes stand for model entities in step with a
 * NodeToEntityMappings that maps nodes to entity ids and back, grouped by a map name taken from
 * the file name on the tree's root node. Derived classes build, expand and remove the trees and
 * collect entities. This base class handles selection, hit testing, focus, context menu items,
 * top-level sorting and map upkeep. Node Tag values hold the info classes declared here, and a
 * lone child tagged with the dummy marker stands for children that are built later. The Controller
 * property must be set before ModelSourceForRootNode, which dereferences the controller without a
 * check.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using Telerik.WinControls.Elements;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

public abstract partial class ManagedTreeView : IDisposable
{
    #region Variables and Types

    protected RadTreeView _treeView;
    /// <summary>
    /// Node-to-entity lookup shared by every method here; callers treat entity 0 as no entity.
    /// </summary>
    protected NodeToEntityMappings _mapping;

    /// <summary>
    /// Set only by SelectNodeAt and cleared by Clear and ResetLastClickedEntity; DeselectNodeAt
    /// leaves it alone.
    /// </summary>
    protected RadTreeNode _lastClickedNode;
    protected bool _updateTree;

    /// <summary>
    /// Set only through the Controller property, together with _extraViewsInfo.
    /// </summary>
    protected unsafe ViewerController* _viewerController;

    protected bool _unloading;

    protected unsafe ExtraViewsInfo* _extraViewsInfo;
    /// <summary>
    /// Set from outside through LastClicked so that Focused can report true while the control lacks
    /// keyboard focus.
    /// </summary>
    protected bool _lastClicked;

    // "Info" class definitions to be used as values in the Tag field of tree-nodes
    unsafe public class TreeNodeInfo { } // intended as base class

    unsafe public partial class TreeNodeEntityInfo : TreeNodeInfo
    {
        /// <summary>
        /// Set once, by the constructor that takes the entity.
        /// </summary>
        private ulong _entity;
        public ulong GetEntity()
        {
            return _entity;
        }
    }

    /// <summary>
    /// Tag of a tree's root node; GetMapName uses its file name as the map name, and IsScanNode
    /// checks its extension.
    /// </summary>
    unsafe public class RootTreeNodeEntityInfo : TreeNodeEntityInfo
    {
        string _fileName;

        public RootTreeNodeEntityInfo(ulong entity, string fileName)
            : base(entity)
        {
            _fileName = fileName;
        }
        public string GetFileName()
        {
            return _fileName;
        }
    }

    /// <summary>
    /// A child whose Tag is this marker stands for a subtree not built yet;
    /// HasOnlyDummyNodeChildren checks for it.
    /// </summary>
    unsafe protected class TreeNodeDummyNodeMarker { } // used to indicate to-be-discovered-lazily child-subtrees

    unsafe public class TypesTreeNodeConstructionTypeInfo : TreeNodeInfo
    {
        public string _typeInfo;
    }

    unsafe public class TypesTreeNodeIfcObjectTypeInfo : TreeNodeInfo
    {
        public Viewer.IfcObjectType _typeInfo;
    }
    #endregion

    #region Abstract Methods

    public abstract void CreateTree(ulong root);
    public abstract void RemoveTree(ulong root, bool removeRoot);
    public abstract void ExpandUpToBuildingStoreys(ulong root);

    public abstract void ExpandNode(RadTreeNode node);

    unsafe public abstract void CollectEntities(RadTreeNode node, NativeConflictRangeHolder* entities);

    unsafe public abstract bool HasAnyVisibleChildren(RadTreeNode node, ViewerController* viewerController);
    #endregion

    #region Common Methods

    /// <summary>
    /// Does nothing when the entity has no node; otherwise brings the node into view and makes it
    /// the selected node.
    /// </summary>
    public void ScrollIntoView(ulong entity)
    {
        RadTreeNode node = _mapping.GetNode(entity);
        if (node != null)
        {
            node.EnsureVisible();
            _treeView.SelectedNode = node;
        }
    }

    /// <summary>
    /// Empties the tree and every map, not just one file's map, and drops the last clicked node so
    /// it can't point into removed nodes.
    /// </summary>
    public void Clear()
    {
        _treeView.Nodes.Clear();
        _lastClickedNode = null;
        _mapping.Clear();
    }

    public void ClearSelection()
    {
        _treeView.SelectedNode = null;
    }

    public int GetNumberOfSelectedEntities()
    {
        return _treeView.SelectedNodes.Count;
    }

    /// <summary>
    /// True while the control has focus, or while the owner has marked this tree as last clicked.
    /// </summary>
    public bool Focused()
    {
        return _treeView.Focused || _lastClicked;
    }

    public void SetFocus()
    {
        _treeView.Focus();
    }

    /// <summary>
    /// row indexes the context menu items; a missing menu or an out-of-range row is ignored. The
    /// flag sets Visible, so a disabled item is hidden.
    /// </summary>
    public void SetContextMenuItem(uint row, bool enabled)
    {
        if (_treeView.ContextMenuStrip != null && row < _treeView.ContextMenuStrip.Items.Count)
        {
            _treeView.ContextMenuStrip.Items[(int)row].Visible = enabled;
        }
    }

    /// <summary>
    /// Shows or hides every entry of the row's submenu and leaves the row item itself as it is; the
    /// cast throws if that item is not a ToolStripMenuItem.
    /// </summary>
    public void SetContextMenuItemSubmenu(uint row, bool enabled)
    {
        if (_treeView.ContextMenuStrip != null && row < _treeView.ContextMenuStrip.Items.Count)
        {
            System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)(_treeView.ContextMenuStrip.Items[(int)row]);
            for(int i = 0; i < item.DropDownItems.Count; i++)
            {
                item.DropDownItems[i].Visible = enabled;
            }
        }
    }

    unsafe public void ChangeContextMenuItem(uint row, Utf8String* name, Utf8String* tooltip)
    {
        if (_treeView.ContextMenuStrip != null && row < _treeView.ContextMenuStrip.Items.Count)
        {
            _treeView.ContextMenuStrip.Items[(int)row].Text = Module1.UTF8StringToManagedString(name);
            _treeView.ContextMenuStrip.Items[(int)row].ToolTipText = Module1.UTF8StringToManagedString(tooltip);
        }
    }

    public void Redraw()
    {
        _treeView.TreeViewElement.Update(RadTreeViewElement.UpdateActions.Resume);
    }

    public void Update()
    {
        _treeView.TreeViewElement.Update(RadTreeViewElement.UpdateActions.StateChanged);
    }

    public void CollapseAll()
    {
        _treeView.CollapseAll();
    }

    /// <summary>
    /// Coordinates are truncated to int for the hit test. On a hit the node is selected, becomes
    /// the selected node and is remembered as last clicked. On a miss it returns false and changes
    /// nothing.
    /// </summary>
    public bool SelectNodeAt(float x, float y)
    {
        RadTreeNode node = _treeView.GetNodeAt((int)x, (int)y);
        if (node != null)
        {
            node.Selected = true;
            _treeView.SelectedNode = node;
            _lastClickedNode = node;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Unselects the node under the point, clearing SelectedNode only if it was that node.
    /// </summary>
    public bool DeselectNodeAt(float x, float y)
    {
        RadTreeNode node = _treeView.GetNodeAt((int)x, (int)y);
        if (node != null)
        {
            node.Selected = false;
            if (_treeView.SelectedNode == node)
            {
                _treeView.SelectedNode = null;
            }
            return true;
        }

        return false;
    }

    public void LastClicked(bool lastClicked)
    {
        _lastClicked = lastClicked;
    }

    public ulong GetEntity(RadTreeNode treeNode)
    {
        return _mapping.GetEntity(treeNode);
    }

    /// <summary>
    /// Returns 0 when nothing has been clicked since the last clear or reset.
    /// </summary>
    public ulong GetLastClickedEntity()
    {
        RadTreeNode node = _lastClickedNode;
        if (node != null)
        {
            RadTreeNode treeNode = node;
            return _mapping.GetEntity(treeNode);
        }
        return 0;
    }

    public string GetLastClickedNodeTitle()
    {
        RadTreeNode node = _lastClickedNode;
        if (node != null)
        {
            return node.Text;
        }
        return "";
    }

    public ulong GetEntityAt(float x, float y)
    {
        int X = (int)x, Y = (int)y;
        if (_treeView.GetNodeAt(X, Y) != null)
        {
            RadTreeNode clickedTreeNode = _treeView.GetNodeAt(X, Y);
            return _mapping.GetEntity(clickedTreeNode);
        }

        return 0;
    }

    public void SetUpdateTree(bool update)
    {
        _updateTree = update;
    }

    public uint SelectedRowCount()
    {
        return (uint)_treeView.SelectedNodes.Count;
    }

    /// <summary>
    /// True for a node with no children, or with exactly one child whose Tag has exactly the marker
    /// type. Two children, or one real child, give false.
    /// </summary>
    public static bool HasOnlyDummyNodeChildren(RadTreeNode node)
    {
        bool hasOnlyDummyChildren = false;
        if (node.Nodes.Count == 0)
        {
            hasOnlyDummyChildren = true;
        }
        else if (node.Nodes.Count == 1 && node.Nodes[0].Tag != null && node.Nodes[0].Tag.GetType().Equals(typeof(ManagedTreeView.TreeNodeDummyNodeMarker)))
        {
            hasOnlyDummyChildren = true;
        }
        return hasOnlyDummyChildren;
    }

    /// <summary>
    /// Walks to the root, takes its entity and asks the controller for the file info. A missing
    /// root, entity 0 or no file info each give the zero enum value.
    /// </summary>
    unsafe public Viewer.ProjectFileSource ModelSourceForRootNode(RadTreeNode node)
    {
        RadTreeNode rootNode = NodeToEntityMappings.GetRootNode(node);
        if (rootNode != null)
        {
            ulong rootEntity = _mapping.GetEntity(rootNode);
            if (rootEntity != 0)
            {
                Viewer.ModelFileInfo* modelFileInfo = _viewerController->getModelFileInfo(rootEntity);
                if (modelFileInfo != null)
                {
                    return modelFileInfo->getModelSource();
                }
            }
        }

        return (Viewer.ProjectFileSource)0;
    }

    public void ResetLastClickedEntity()
    {
        _lastClickedNode = null;
    }

    /// <summary>
    /// Insertion sort, ignoring case. Nodes before i0 are already in order, so node i0 moves in
    /// front of the first earlier node whose text sorts after it. Example: B, a, C; at i0 = 1, "a"
    /// sorts before "B", so it moves to 0, giving a, B, C. Remove and insert keep the count, and
    /// because the comparison is strict, equal texts keep their order.
    /// </summary>
    public virtual void SortTopLevel()
    {
        //use insertion sort
        int nodeCount = _treeView.Nodes.Count;
        for (int i0 = 0; i0 < nodeCount; i0++)
        {
            RadTreeNode currentNode = _treeView.Nodes[i0];
            String currentText = currentNode.Text;
            for (int i1 = 0; i1 < i0; i1++)
            {
                String textAtIndex = _treeView.Nodes[i1].Text;
                if (String.Compare(currentText, textAtIndex, true /* ignore case=true */) < 0)
                {
                    //move the node up
                    _treeView.Nodes.Remove(currentNode);
                    _treeView.Nodes.Insert(i1, currentNode);
                    break;
                }
            }
        }
    }
    #endregion

    #region Helper Methods
    /// <summary>
    /// A null node clears all maps, and a node mapped to entity 0 leaves the maps alone. Otherwise
    /// removeRootMap drops the whole map named after the node's root file, and without it only the
    /// node's children are removed from that map.
    /// </summary>
    unsafe protected void ClearTreeMaps(RadTreeNode node, bool removeRootMap)
    {
        if (node != null)
        {
            ulong entity = _mapping.GetEntity(node);
            if (entity != 0)
            {
                string mapName = GetMapName(node);

                if (removeRootMap)
                {
                    _mapping.ClearMap(mapName);
                }
                else
                {
                    _mapping.RemoveChildNodes(node, entity, mapName);
                }
            }
        }
        else
        {
            _mapping.Clear();
        }
    }

    /// <summary>
    /// Returns "" unless the root's Tag is exactly a RootTreeNodeEntityInfo.
    /// </summary>
    unsafe protected virtual string GetMapName(RadTreeNode node)
    {
        string mapName = "";
        RadTreeNode rootNode = NodeToEntityMappings.GetRootNode(node);
        if (rootNode != null && rootNode.Tag != null && rootNode.Tag.GetType().Equals(typeof(ManagedTreeView.RootTreeNodeEntityInfo)))
        {
            mapName = ((RootTreeNodeEntityInfo)rootNode.Tag).GetFileName();
        }
        return mapName;
    }

    /// <summary>
    /// By default forwards to the abstract CollectEntities; overrides can gather more.
    /// </summary>
    unsafe protected virtual void CollectUnderlayingEntities(RadTreeNode node, NativeConflictRangeHolder* entities)
    {
        CollectEntities(node, entities);
    }

    protected RadTreeNode GetNode(ulong entity)
    {
        return _mapping.GetNode(entity);
    }

    /// <summary>
    /// Only adds to the selection; nodes already selected stay selected.
    /// </summary>
    unsafe protected void SelectNodes(List<RadTreeNode> selectedNodes)
    {
        if (selectedNodes.Count != 0)
        {
            for (int i = 0; i < selectedNodes.Count; i++)
            {
                selectedNodes[i].Selected = true;
            }
        }
    }

    unsafe protected void DeselectNodes(List<RadTreeNode> deselectedNodes)
    {
        if (deselectedNodes.Count != 0)
        {
            for (int i = 0; i < deselectedNodes.Count; i++)
            {
                deselectedNodes[i].Selected = false;
            }
        }
    }

    unsafe protected void HandleAfterSelectEvent(object sender, RadTreeViewEventArgs e) { }

    unsafe protected void AddPair(RadTreeNode treeNode, ulong entity, string mapName)
    {
        _mapping.AddPair(treeNode, entity, mapName);
    }

    /// <summary>
    /// Files the pair under the map name GetMapName finds for the node's root.
    /// </summary>
    unsafe protected virtual void AddPair(RadTreeNode treeNode, ulong entity)
    {
        _mapping.AddPair(treeNode, entity, GetMapName(treeNode));
    }

    /// <summary>
    /// Lets the mapping set up for a new root under the tree's file name.
    /// </summary>
    unsafe protected virtual void InitTreeMaps(string treeFileName)
    {
        _mapping.OnCreateRootNode(treeFileName);
    }
    #endregion

    #region Dispose
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    unsafe protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// Runs the overridable Dispose(true) and skips finalization.
    /// </summary>
    unsafe public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}

public abstract partial class ManagedTreeView
{
    /// <summary>
    /// Lower-case extensions; IsScanNode lower-cases the file's extension before comparing.
    /// </summary>
    private static readonly string[] ScanExtensions = { ".e57", ".las", ".laz", ".pts", ".ptx", ".rcp", ".rcs" };

    /// <summary>
    /// Starts with an empty mapping; the controller comes later, through Controller.
    /// </summary>
    protected ManagedTreeView(RadTreeView treeView)
    {
        _treeView = treeView;
        _mapping = new NodeToEntityMappings();
    }

    /// <summary>The core's controller the tree asks about its entities, and the extra views info it keeps; DNETViewerController hands it on.</summary>
    internal unsafe ViewerController* Controller { set { _viewerController = value; _extraViewsInfo = value->GetExtraViewsInfo(); } }

    public unsafe partial class TreeNodeEntityInfo
    {
        public TreeNodeEntityInfo(ulong entity)
        {
            _entity = entity;
        }
    }

    /// <summary>A node belongs to a point cloud scan when its root stands for a scan file.</summary>
    public bool IsScanNode(RadTreeNode node)
    {
        RadTreeNode root = node == null ? null : NodeToEntityMappings.GetRootNode(node);
        var info = root?.Tag as RootTreeNodeEntityInfo;
        // A null file name becomes "", whose extension never matches. "Scan.E57" gives ".E57",
        // lower-cased to ".e57", which counts.
        return info != null && ScanExtensions.Contains(System.IO.Path.GetExtension(info.GetFileName() ?? "").ToLowerInvariant());
    }

    /// <summary>The entities' nodes become the selection, the first one scrolled into view; with none the selection is cleared.</summary>
    public void SelectEntities(List<ulong> entities)
    {
        // Clearing first keeps nodes of an earlier selection from staying selected. ScrollIntoView
        // selects the first entity's node, and SelectNodes then marks every entity that has a
        // node, skipping the rest.
        ClearSelection();
        if (entities.Count > 0)
            ScrollIntoView(entities[0]);
        SelectNodes(entities.Select(GetNode).Where(n => n != null).ToList());
    }

    public bool IsScanLoadedForNode(RadTreeNode node)
    {
        // Both parts must hold: the root names a scan file, and the root's entity is still loaded.
        return IsScanNode(node) && IsRootLoaded(NodeToEntityMappings.GetRootNode(node));
    }

    /// <summary>
    /// A root is loaded while the core has node info for its entity; without a core only the
    /// tree's own node counts.
    /// </summary>
    protected unsafe bool IsRootLoaded(RadTreeNode root)
    {
        ulong entity = GetEntity(root);
        if (entity == 0)
            return false;
        return _viewerController == null || _viewerController->GetNodeInfoFromEntity(entity) != null;
    }

    /// <summary>Adds the node's entity and those of all nodes below it.</summary>
    protected unsafe void CollectNodeEntities(RadTreeNode node, NativeConflictRangeHolder* entities)
    {
        // Depth-first, each parent before its children. A node with entity 0 adds nothing, but its
        // children are still walked.
        ulong entity = GetEntity(node);
        if (entity != 0)
            Module1.ConflictRangeHolderPushBack(entities, &entity);
        foreach (RadTreeNode child in node.Nodes)
            CollectNodeEntities(child, entities);
    }
}
