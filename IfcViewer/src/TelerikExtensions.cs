/*
 * Extension methods that walk a node collection and all of its descendants, returning the nodes
 * depth-first as a read-only list, optionally only those a filter accepts.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.WinControls.UI;

public static class TelerikExtensions
{
    public static ReadOnlyCollection<RadTreeNode> GetRadTreeNodes(this RadTreeNodeCollection nodes, System.Func<RadTreeNode, bool> filter)
    {
        List<RadTreeNode> result = new List<RadTreeNode>();
        foreach (RadTreeNode radTreeNode in nodes)
        {
            if (filter(radTreeNode))
            {
                result.Add(radTreeNode);
            }
            // Children are searched even when their parent fails the filter, so a matching
            // grandchild of a rejected node is still returned.
            var x = radTreeNode.Nodes.GetRadTreeNodes(filter);
            result.AddRange(x);
        }

        return new ReadOnlyCollection<RadTreeNode>(result);
    }

    public static ReadOnlyCollection<RadTreeNode> GetRadTreeNodes(this RadTreeNodeCollection nodes)
    {
        List<RadTreeNode> result = new List<RadTreeNode>();
        foreach (RadTreeNode radTreeNode in nodes)
        {
            result.Add(radTreeNode);
            // Each node comes before its descendants. For example, root A with children B and C
            // yields A, B, C.
            var x = radTreeNode.Nodes.GetRadTreeNodes();
            result.AddRange(x);
        }

        return new ReadOnlyCollection<RadTreeNode>(result);
    }
}
