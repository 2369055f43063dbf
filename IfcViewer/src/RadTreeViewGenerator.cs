using System;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using Zoom.UI.Component.TreeView;

internal sealed partial class RadTreeViewGenerator
{
  private readonly Zoom.Net.Contracts.IIconService _iconService;

  public RadTreeViewGenerator(Zoom.Net.Contracts.IIconService iconService)
  {
    this._iconService = iconService;
  }

  /// <summary>
  /// Adds the new node under its parent, or to the root list when there is no parent. It returns
  /// the node so the caller can attach children to it.
  /// </summary>
  private unsafe RadTreeNode Generate(
    TreeViewNodeItem* node,
    List<RadTreeNode> rootNodes,
    RadTreeNode parentNode)
  {
    RadTreeNode radTreeNode = this.Generate(node);
    if (parentNode != null)
      parentNode.Nodes.Add(radTreeNode);
    else
      rootNodes.Add(radTreeNode);
    GC.KeepAlive(this);
    return radTreeNode;
  }
}

internal sealed partial class RadTreeViewGenerator
{
  /// <summary>A tree node with the item's text and, when the icon service has one, its icon.</summary>
  private unsafe RadTreeNode Generate(TreeViewNodeItem* node)
  {
    var radTreeNode = new RadTreeNode(NativeInterop.WStringToManagedString(TreeViewNodeItem.Text(node)));
    string iconName = NativeInterop.WStringToManagedString(TreeViewNodeItem.IconName(node));
    if (iconName.Length > 0 && this._iconService != null && this._iconService.TryGetIcon(iconName, out System.Drawing.Image image))
      radTreeNode.Image = image;
    GC.KeepAlive(this);
    return radTreeNode;
  }
}

internal sealed partial class RadTreeViewGenerator
{
  /// <summary>
  /// The tree nodes for a native item tree: one root node per child of root, each with the nodes
  /// of its own children below it. Every node's Tag is the address of its item.
  /// </summary>
  public unsafe List<RadTreeNode> GenerateTree(TreeViewNodeItem* root)
  {
    var rootNodes = new List<RadTreeNode>();
    if (root != null)
      AddChildren(root, rootNodes, null);
    return rootNodes;
  }

  private unsafe void AddChildren(TreeViewNodeItem* item, List<RadTreeNode> rootNodes, RadTreeNode parentNode)
  {
    int count = TreeViewNodeItem.ChildCount(item);
    for (int i = 0; i < count; i++)
    {
      TreeViewNodeItem* child = TreeViewNodeItem.ChildAt(item, i);
      RadTreeNode node = this.Generate(child, rootNodes, parentNode);
      node.Tag = (IntPtr) child;
      AddChildren(child, rootNodes, node);
    }
  }
}
