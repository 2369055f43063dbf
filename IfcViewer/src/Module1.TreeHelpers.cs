using Telerik.WinControls.UI;

internal unsafe partial class Module1
{
	/// <summary>
	/// Adds a tree node for every child of the native data node, named as it, and fills each one's
	/// own children the same way.
	/// </summary>
	internal static void FillSubTree(RadTreeNodeCollection nodes, DataNodeTree* dataNodes)
	{
		int count = DataNodeTree.ChildCount(dataNodes);
		for (int i = 0; i < count; i++)
		{
			DataNodeTree* child = DataNodeTree.ChildAt(dataNodes, i);
			var node = new RadTreeNode(NativeInterop.WStringToManagedString(DataNodeTree.Name(child)));
			nodes.Add(node);
			FillSubTree(node.Nodes, child);
		}
	}
}
