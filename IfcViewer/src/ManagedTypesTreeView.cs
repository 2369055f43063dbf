/*
 * Builds a second tree in which entities are grouped under one top-level node per type, as
 * reported by the viewer controller. BuildTypeNodes clears the nodes and maps, sets up a single
 * map, then adds a type node for each type and an entity node beneath it for each entity. Only
 * entity nodes are mapped. Removing never prunes nodes: RemoveTree either rebuilds the whole tree
 * or leaves it as it is. Visibility and expansion follow the same rules as the entity tree.
 * Entities answer from the extra views, and type nodes answer from their children.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;
using Viewer;

public partial class ManagedTypesTreeView : ManagedTreeView
{

    public ManagedTypesTreeView(RadTreeView treeView)
        : base(treeView)
    {
    }

    private void OnCreateOrExpandNodeType()
    {
    }

    /// <summary>
    /// The root only decides whether anything is built. The content comes from the controller's
    /// type list and not from the root.
    /// </summary>
    public override void CreateTree(UInt64 root)
    {
        if (root != 0)
        {
            _treeView.BeginUpdate();
            BuildTypeNodes(_treeView);
            _treeView.EndUpdate();
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Does nothing in the type tree.
    /// </summary>
    public override void ExpandUpToBuildingStoreys(UInt64 root)
    {
    }

    public override unsafe void ExpandNode(RadTreeNode node)
    {
        // Passes no node to select, so only the clearing of placeholder children happens.
        ExpandingEntitiesForTypeTree(node, null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool HasAnyVisibleChildren(RadTreeNode node, ViewerController* viewerController)
    {
        return HasAnyVisibleChildrenInTypes(node, viewerController);
    }

    public override unsafe void RemoveTree(UInt64 root, [MarshalAs(UnmanagedType.U1)] bool removeRoot)
    {
        _lastClickedNode = null;
        _treeView.BeginUpdate();
        // With removeRoot set, the tree is always rebuilt from the controller.
        if (removeRoot)
        {                
            _treeView.Nodes.Clear();
            ClearTreeMaps(null, true);
            BuildTypeNodes(_treeView);
        }
        else
        {
            {
                ViewerController* viewerController = _viewerController;
                // Without removeRoot, the tree is rebuilt only when the controller no longer has
                // node info for root. Otherwise it stays unchanged.
                node_info_t* pNode_node_info_t = viewerController->GetNodeInfoFromEntity(root);
                if (pNode_node_info_t == null)
                {
                    _treeView.Nodes.Clear();
                    ClearTreeMaps(null, true);
                    BuildTypeNodes(_treeView);
                }
            }
        }

        _treeView.EndUpdate();
        GC.KeepAlive(this);
    }

    public void InitTreeMaps()
    {
        // The type tree keeps a single map, registered under the empty name.
        base.InitTreeMaps("");
    }

    /// <summary>
    /// Walks the top-level siblings starting from the first. It returns the first node whose Tag
    /// has exactly the type TypesTreeNodeIfcObjectTypeInfo and whose _typeInfo equals itype. An
    /// empty tree, or no match, gives null.
    /// </summary>
    protected RadTreeNode FindTypesNode(IfcObjectType itype)
    {
        RadTreeNode result = null;
        if (_treeView.Nodes.Count > 0)
        {
            RadTreeNode myTreeNode = _treeView.Nodes[0];
            if (myTreeNode != null)
            {
                while (true)
                {
                    if (myTreeNode.Tag != null)
                    {
                        Type ownerType = myTreeNode.Tag.GetType();
                        Type equalsType = typeof (ManagedTreeView.TypesTreeNodeIfcObjectTypeInfo);
                        // The check is on the exact type, so a tag of a derived type is skipped.
                        if (ownerType.Equals(equalsType))
                        {
                            ManagedTreeView.TypesTreeNodeIfcObjectTypeInfo typeInfo =
                                (myTreeNode.Tag as ManagedTreeView.TypesTreeNodeIfcObjectTypeInfo);
                            if (typeInfo != null && typeInfo._typeInfo == itype)
                                break;
                        }
                    }

                    myTreeNode = myTreeNode.NextNode;
                    if (myTreeNode == null)
                    {
                        GC.KeepAlive(this);
                        return result;
                    }


                }

                result = myTreeNode;
            }

        }
        GC.KeepAlive(this);

        return result;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches pass the disposing flag straight on to the base class.
        if (disposing)
        {
            base.Dispose(true);
        }
        else
        {
            base.Dispose(false);
        }
    }
}

public partial class ManagedTypesTreeView
{
    /// <summary>
    /// One top-level node per IFC class of the core's loaded models, holding a node for each of
    /// its objects; the tree is made again from the core each time.
    /// </summary>
    private unsafe void BuildTypeNodes(RadTreeView treeView)
    {
        // Nodes and maps are cleared, and the map initialised, before anything is added, so every
        // AddPair below has a map to write to.
        treeView.Nodes.Clear();
        ClearTreeMaps(null, true);
        InitTreeMaps();
        foreach (var type in Module1.ViewerControllerGetTypes(_viewerController))
        {
            // A type node's tag holds its type key rather than an entity, so GetEntity gives 0 for
            // it and it is never mapped.
            var node = new RadTreeNode(type.Key) { Tag = new TypesTreeNodeConstructionTypeInfo { _typeInfo = type.Key } };
            treeView.Nodes.Add(node);
            foreach (ulong entity in type.Value)
            {
                var child = new RadTreeNode(Module1.ViewerControllerGetEntityTitle(_viewerController, entity)) { Tag = new TreeNodeEntityInfo(entity) };
                node.Nodes.Add(child);
                // Only entity nodes are paired with their entities.
                AddPair(child, entity);
            }
        }
    }

    /// <summary>Expanding a type node drops its to-be-discovered child and selects selectNode if given.</summary>
    private void ExpandingEntitiesForTypeTree(RadTreeNode node, RadTreeNode selectNode)
    {
        if (HasOnlyDummyNodeChildren(node))
            node.Nodes.Clear();
        if (selectNode != null)
            selectNode.Selected = true;
        GC.KeepAlive(this);
    }

    /// <summary>Entity nodes answer from the extra views; type nodes when any node below does.</summary>
    private unsafe bool HasAnyVisibleChildrenInTypes(RadTreeNode node, ViewerController* viewerController)
    {
        ulong entity = GetEntity(node);
        // A missing _extraViewsInfo counts every entity as visible. Type nodes fall through to the
        // loop, and a type node with no children answers false.
        if (entity != 0)
            return _extraViewsInfo == null || _extraViewsInfo->EntityExistsInExt(entity);
        foreach (RadTreeNode child in node.Nodes)
        {
            if (HasAnyVisibleChildrenInTypes(child, viewerController))
                return true;
        }
        return false;
    }

    public override unsafe void CollectEntities(RadTreeNode node, NativeConflictRangeHolder* entities)
    {
        CollectNodeEntities(node, entities);
    }
}
