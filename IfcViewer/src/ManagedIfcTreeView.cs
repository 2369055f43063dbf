/*
 * Shows a model's entities as a tree, built from the native viewer controller. CreateTree walks
 * the controller's children recursively through BuildNode, and each root node gets its own
 * node-to-entity map, named by the root's title. Each node's Tag carries its entity, and the map
 * pairs the entity with its node, so later lookups such as GetNode or RemoveTree can find the node
 * again. Whether an entity counts as visible is answered by _extraViewsInfo. A node with no entity
 * counts as visible when any node below it does.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public partial class ManagedIfcTreeView : ManagedTreeView
{
    public ManagedIfcTreeView(RadTreeView treeView)
        : base(treeView)
    {
    }

    /// <summary>
    /// A root of 0 builds nothing. BeginUpdate and EndUpdate wrap the whole recursive build, so the
    /// control repaints once at the end rather than once per added node.
    /// </summary>
    public override void CreateTree(UInt64 root)
    {
        if (root != 0)
        {
            _treeView.BeginUpdate();
            BuildNode(root, null);
            _treeView.EndUpdate();
        }

        // Keeps this object reachable until the native-backed calls above have returned.
        GC.KeepAlive(this);
    }


    public override void ExpandUpToBuildingStoreys(UInt64 root)
    {
        Control.ControlCollection controls = _treeView.Parent.Controls;
        // Nothing is expanded unless this tree view is the first control of its parent.
        if (controls[0].Equals(_treeView))
        {
            // Expand up to the building stories
            RadTreeNode treeNode = GetNode(root);
            if (treeNode != null)
            {
                // Opens three levels: the root, the root's last child, and that child's first
                // child. Each level is skipped, along with everything under it, when the node is
                // missing.
                treeNode.Expand();
                RadTreeNode projectNode = treeNode.LastNode;
                if (projectNode != null)
                {
                    projectNode.Expand();

                    RadTreeNode sitesNode = projectNode.FirstNode;
                    if (sitesNode != null)
                    {
                        sitesNode.Expand();
                    }
                }
            }
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// A node with an entity asks the extra views whether that entity exists there. A node without
    /// one, where GetEntity gives 0, recurses into its children and stops at the first that answers
    /// true. A node with no children answers false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool HasAnyVisibleChildren(RadTreeNode node, ViewerController* viewerController)
    {
        bool result = false;
        ulong entity = GetEntity(node);
        if (entity != 0)
        {
            bool exists = _extraViewsInfo->EntityExistsInExt(entity);
            GC.KeepAlive(this);
            result = exists;
        }
        else
        {
            // Example: with three children where the second answers true, the loop breaks at i = 1
            // and the result is true. If none answers true, i reaches 3 and false is returned.
            int i = 0;
            if (0 < node.Nodes.Count)
            {
                while (true)
                {
                    var child = node.Nodes[i];
                    if (HasAnyVisibleChildren(child, viewerController))
                        break;
                    ++i;
                    if (i >= node.Nodes.Count)
                    {
                        return result;
                    }
                }

                result = true;
            }

        }

        return result;
    }

    /// <summary>
    /// Clears _lastClickedNode first, so no node that is about to be removed stays referenced.
    /// </summary>
    public override unsafe void RemoveTree(UInt64 root, [MarshalAs(UnmanagedType.U1)] bool removeRoot)
    {
        _lastClickedNode = null;
        _treeView.BeginUpdate();
        if (root != 0)
        {
            RadTreeNode treeNode = GetNode(root);
            if (treeNode != null)
            {
                if (removeRoot)
                {
                    // Maps are cleared before the node leaves the tree, while its subtree can
                    // still be walked.
                    ClearTreeMaps(treeNode, removeRoot);
                    treeNode.Remove();
                }
                else
                {
                    unsafe
                    {
                        // The root's children are dropped only when the controller has no node
                        // info left for the root. If the controller still has it, the tree is left
                        // unchanged.
                        node_info_t* pNode_node_info_t = _viewerController->GetNodeInfoFromEntity(root);
                        if (pNode_node_info_t == null)
                        {
                            ClearTreeMaps(treeNode, false);
                            treeNode.Nodes.Clear();
                        }
                    }
                }
            }
        }
        else
        {
            // A root of 0 removes everything: every map and every node of the control.
            ClearTreeMaps(null, true);
            _treeView.Nodes.Clear();
        }

        _treeView.EndUpdate();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Uses the same extra-views test as the entity branch of HasAnyVisibleChildren. The controller
    /// argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private unsafe bool IsEntityForNodeVisibleInTreeInternal(UInt64 entity, ViewerController* viewerController)
    {
        bool result = _extraViewsInfo->EntityExistsInExt(entity);
        GC.KeepAlive(this);
        return result;
    }
}

public partial class ManagedIfcTreeView
{
    /// <summary>
    /// Adds the node for an entity under parent, or as a root of the tree with its own map (named
    /// by the model's file), maps it and adds the nodes of the entities the core reports below it.
    /// </summary>
    private unsafe void BuildNode(ulong entity, RadTreeNode parent)
    {
        // The node text is the controller's title for the entity. A root node's title also names
        // its map.
        var node = new RadTreeNode(Module1.ViewerControllerGetEntityTitle(_viewerController, entity));
        if (parent == null)
        {
            // A root's map is created before AddPair below, so the pair lands in a map that
            // exists.
            node.Tag = new RootTreeNodeEntityInfo(entity, node.Text);
            _treeView.Nodes.Add(node);
            InitTreeMaps(node.Text);
        }
        else
        {
            node.Tag = new TreeNodeEntityInfo(entity);
            parent.Nodes.Add(node);
        }
        // The node is mapped before its children are built, so a parent is findable while its
        // subtree is still being added.
        AddPair(node, entity);
        foreach (ulong child in Module1.ViewerControllerGetEntityChildren(_viewerController, entity))
            BuildNode(child, node);
    }

    /// <summary>Children still marked as to be discovered are dropped: the core reports no more below.</summary>
    public override void ExpandNode(RadTreeNode node)
    {
        if (HasOnlyDummyNodeChildren(node))
            node.Nodes.Clear();
        GC.KeepAlive(this);
    }

    public override unsafe void CollectEntities(RadTreeNode node, NativeConflictRangeHolder* entities)
    {
        CollectNodeEntities(node, entities);
    }

    public bool IsRootNodeLoaded(RadTreeNode node)
    {
        // Climbs to the topmost ancestor and asks whether that root is loaded.
        return IsRootLoaded(NodeToEntityMappings.GetRootNode(node));
    }

    public bool IsFileLoadedForRootNode(RadTreeNode node)
    {
        // Gives the same answer as IsRootNodeLoaded.
        return IsRootNodeLoaded(node);
    }

    /// <summary>The file of a root is available when the core knows it as a model of the project.</summary>
    public unsafe bool IsFileAvailableForRoot(RadTreeNode node)
    {
        // A root with entity 0 is never available. When there is no controller, any non-zero root
        // entity counts as available.
        ulong entity = GetEntity(NodeToEntityMappings.GetRootNode(node));
        return entity != 0 && (_viewerController == null || _viewerController->getModelFileInfo(entity) != null);
    }

    /// <summary>No newer version of a model file is known to this core.</summary>
    public bool IsFileUpdated(RadTreeNode node)
    {
        // Always false.
        return false;
    }
}
