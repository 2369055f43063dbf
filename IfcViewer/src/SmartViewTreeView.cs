/*
 * Wraps a Telerik RadTreeView and its toolbar buttons, menu items and status label so that callers
 * holding native SmartView and SmartViewSet pointers can query and drive the tree. Top-level nodes
 * and their children carry ManagedSmartViewSet tags, and nodes one level deeper carry
 * ManagedSmartView tags. Each lookup returns or compares the Unmanaged pointer of the wrapper in a
 * node's Tag. Selection lookups read the first entry of SelectedNodes and fall back to
 * SelectedNode when that list is empty. GUID searches compare wide strings through Module1 inside
 * a BeginUpdate/EndUpdate pair.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public class SmartViewTreeView
{
	private RadTreeView _smartViewTreeView;

	private CommandBarButton _addButton;

	private CommandBarButton _editButton;

	private CommandBarButton _removeButton;

	private RadMenuItem _exportButton;

	private RadMenuItem _importButton;

	private CommandBarLabel _connectionLabel;

	public SmartViewTreeView(RadTreeView smartViewTreeView, CommandBarButton addButton, CommandBarButton editButton, CommandBarButton removeButton, RadMenuItem exportButton, RadMenuItem importButton, CommandBarLabel connectionLabel)
	{
		_smartViewTreeView = smartViewTreeView;
		_addButton = addButton;
		_editButton = editButton;
		_removeButton = removeButton;
		_exportButton = exportButton;
		_importButton = importButton;
		_connectionLabel = connectionLabel;
		// Multi-select lets SelectedNodes hold several nodes, and the getters below only look at
		// its first entry.
		_smartViewTreeView.MultiSelect = true;
		// Most methods end this way so the instance stays reachable until the call has finished
		// using its fields.
		GC.KeepAlive(this);
	}

	public unsafe SmartView* GetSelectedSmartView()
	{
		// Returns null unless the chosen node sits at least two levels deep, so a selected set
		// yields null here.
		ManagedSmartView selectedManagedSmartView = GetSelectedManagedSmartView();
		if (selectedManagedSmartView != null)
		{
			SmartView* unmanaged = selectedManagedSmartView.Unmanaged;
			GC.KeepAlive(this);
			return unmanaged;
		}
		GC.KeepAlive(this);
		return (SmartView*)null;
	}

	public unsafe SmartViewSet* GetSelectedSmartViewSet()
	{
		// Only a top-level node counts, so a selected child set also yields null.
		ManagedSmartViewSet selectedManagedSmartViewSet = GetSelectedManagedSmartViewSet();
		if (selectedManagedSmartViewSet == null)
		{
			GC.KeepAlive(this);
			return (SmartViewSet*)null;
		}
		SmartViewSet* unmanaged = selectedManagedSmartViewSet.Unmanaged;
		GC.KeepAlive(this);
		return unmanaged;
	}

	/// <summary>
	/// For a smart view node this returns its parent's set, and for any other node it returns the
	/// node's own set. The casts assume those Tag types.
	/// </summary>
	public unsafe SmartViewSet* GetParentSmartViewSet()
	{
		ReadOnlyCollection<RadTreeNode> selectedNodes = _smartViewTreeView.SelectedNodes;
		if (selectedNodes.Count > 0)
		{
			if (selectedNodes[0].Tag is ManagedSmartView)
			{
				SmartViewSet* unmanaged = ((ManagedSmartViewSet)selectedNodes[0].Parent.Tag).Unmanaged;
				GC.KeepAlive(this);
				return unmanaged;
			}
			SmartViewSet* unmanaged2 = ((ManagedSmartViewSet)selectedNodes[0].Tag).Unmanaged;
			GC.KeepAlive(this);
			return unmanaged2;
		}
		// This is reached only when SelectedNodes is empty. A smart view node without a parent
		// falls through to null.
		if ((object)_smartViewTreeView.SelectedNode != null)
		{
			if (_smartViewTreeView.SelectedNode.Tag is ManagedSmartView)
			{
				if ((object)_smartViewTreeView.SelectedNode.Parent != null)
				{
					SmartViewSet* unmanaged3 = ((ManagedSmartViewSet)_smartViewTreeView.SelectedNode.Parent.Tag).Unmanaged;
					GC.KeepAlive(this);
					return unmanaged3;
				}
			}
			else
			{
				SmartViewSet* unmanaged4 = ((ManagedSmartViewSet)_smartViewTreeView.SelectedNode.Tag).Unmanaged;
				GC.KeepAlive(this);
				return unmanaged4;
			}
		}
		GC.KeepAlive(this);
		return (SmartViewSet*)null;
	}

	/// <summary>
	/// Walks from the first selected node up to its top-level ancestor and returns that node's set.
	/// For example, a smart view at depth two takes two steps up. A top-level node returns its own
	/// set, and an empty selection returns null.
	/// </summary>
	public unsafe SmartViewSet* GetRootNodeOfSelectedNodes()
	{
		SmartViewSet* result = default(SmartViewSet*);
		ReadOnlyCollection<RadTreeNode> selectedNodes = _smartViewTreeView.SelectedNodes;
		if (selectedNodes.Count > 0)
		{
			RadTreeNode node = selectedNodes[0];
			if (node != null)
			{
				RadTreeNode parent = node.Parent;
				if (parent != null)
				{
					do
					{
						RadTreeNode parent2 = node.Parent;
						if (parent2 != null)
						{
							node = parent2;
						}
					}
					while (node.Parent != null);
				}
				result = ((ManagedSmartViewSet)node.Tag).Unmanaged;
			}
		}
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Hides every context menu item, so callers can then show the items they need one by one with
	/// SetContextMenuItem.
	/// </summary>
	public void SetAllContextMenuItemsFalse()
	{
		foreach (ToolStripItem item in _smartViewTreeView.ContextMenuStrip.Items)
		{
			((ToolStripItem)item).Visible = false;
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The flag sets Visible, not Enabled. A row at or beyond the item count, or a missing menu,
	/// leaves everything unchanged.
	/// </summary>
	public void SetContextMenuItem(uint row, [MarshalAs(UnmanagedType.U1)] bool enabled)
	{
		if (_smartViewTreeView.ContextMenuStrip != null && (ulong)row < (ulong)_smartViewTreeView.ContextMenuStrip.Items.Count)
		{
			_smartViewTreeView.ContextMenuStrip.Items[(int)row].Visible = enabled;
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Uses the same bounds check as SetContextMenuItem, and converts both UTF-8 strings through
	/// Module1 before assigning them.
	/// </summary>
	public unsafe void ChangeContextMenuItem(uint row, Utf8String* name, Utf8String* tooltip)
	{
		if (_smartViewTreeView.ContextMenuStrip != null && (ulong)row < (ulong)_smartViewTreeView.ContextMenuStrip.Items.Count)
		{
			_smartViewTreeView.ContextMenuStrip.Items[(int)row].Text = Module1.UTF8StringToManagedString(name);
			_smartViewTreeView.ContextMenuStrip.Items[(int)row].ToolTipText = Module1.UTF8StringToManagedString(tooltip);
		}
		GC.KeepAlive(this);
	}

	public void Redraw()
	{
	}

	public void Update()
	{
		// Asks the tree element to re-apply expansion state.
		_smartViewTreeView.TreeViewElement.Update(RadTreeViewElement.UpdateActions.ExpandedChanged);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Expands the first selected node if it is top-level, otherwise its parent, and does nothing
	/// with no selection.
	/// </summary>
	public void ExpandParentSmartViewSet()
	{
		ReadOnlyCollection<RadTreeNode> selectedNodes = _smartViewTreeView.SelectedNodes;
		if (((ReadOnlyCollection<RadTreeNode>)(object)selectedNodes).Count > 0)
		{
			if ((object)((ReadOnlyCollection<RadTreeNode>)(object)selectedNodes)[0].Parent == null)
			{
				((ReadOnlyCollection<RadTreeNode>)(object)selectedNodes)[0].Expanded = true;
			}
			else
			{
				((ReadOnlyCollection<RadTreeNode>)(object)selectedNodes)[0].Parent.Expanded = true;
			}
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Searches top-level nodes and their direct children for a set whose GUID matches the given
	/// set's GUID, and expands the match.
	/// </summary>
	public unsafe void ExpandNodeSmartViewSet(SmartViewSet* smartViewSet)
	{
		_smartViewTreeView.BeginUpdate();
		int index = 0;
		if (0 < ((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes).Count)
		{
			do
			{
				SmartViewSet* unmanaged = ((ManagedSmartViewSet)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Tag).Unmanaged;
				if (Module1.WideStringEquals(Module1.GetSmartViewSetGuid(unmanaged), Module1.GetSmartViewSetGuid(smartViewSet)))
				{
					((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Expanded = true;
					// A top-level match ends the whole search.
					break;
				}
				for (int i = 0; i < ((Collection<RadTreeNode>)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Nodes).Count; i++)
				{
					SmartViewSet* unmanaged2 = ((ManagedSmartViewSet)(object)((Collection<RadTreeNode>)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Nodes)[i].Tag).Unmanaged;
					if (Module1.WideStringEquals(Module1.GetSmartViewSetGuid(unmanaged2), Module1.GetSmartViewSetGuid(smartViewSet)))
					{
						((Collection<RadTreeNode>)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Nodes)[i].Expanded = true;
						// This break only leaves the inner loop, so the search goes on with the
						// next top-level node.
						break;
					}
				}
				index++;
			}
			while (index < ((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes).Count);
		}
		// Pairs with BeginUpdate so the tree repaints once after the expansion.
		_smartViewTreeView.EndUpdate();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Export and import do not use the first three flags. Both follow isInProMode, because import
	/// copies export's new Enabled value.
	/// </summary>
	public void ToggleToolbarButtons([MarshalAs(UnmanagedType.U1)] bool enableAdd, [MarshalAs(UnmanagedType.U1)] bool enableEdit, [MarshalAs(UnmanagedType.U1)] bool enableRemove, [MarshalAs(UnmanagedType.U1)] bool isInProMode)
	{
		((RadElement)_addButton).Enabled = enableAdd;
		((RadElement)_editButton).Enabled = enableEdit;
		((RadElement)_removeButton).Enabled = enableRemove;
		((RadElement)_exportButton).Enabled = (byte)(isInProMode ? 1 : 0) != 0;
		((RadElement)_importButton).Enabled = (byte)(((RadElement)_exportButton).Enabled ? 1 : 0) != 0;
		GC.KeepAlive(this);
	}

	public unsafe void RefreshConnectionStatus(WideString* bcProjectName, WideString* bcTooltipInfo)
	{
		((RadItem)_connectionLabel).Text = Module1.WStringToManagedString(bcProjectName);
		((RadItem)_connectionLabel).ToolTipText = Module1.WStringToManagedString(bcTooltipInfo);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Compares only second-level set nodes against the GUID, and never the top-level nodes
	/// themselves.
	/// </summary>
	public unsafe void SelectSmartViewSet(WideString* smartViewSetGuid)
	{
		_smartViewTreeView.BeginUpdate();
		int index = 0;
		if (0 < ((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes).Count)
		{
			do
			{
				for (int i = 0; i < ((Collection<RadTreeNode>)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Nodes).Count; i++)
				{
					if (Module1.WideStringEquals(Module1.GetSmartViewSetGuid(((ManagedSmartViewSet)(object)((Collection<RadTreeNode>)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Nodes)[i].Tag).Unmanaged), smartViewSetGuid))
					{
						((Collection<RadTreeNode>)(object)((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes)[index].Nodes)[i].Selected = true;
						// Ends only the inner loop, so each top-level node's children are still
						// checked for the GUID.
						break;
					}
				}
				index++;
			}
			while (index < ((Collection<RadTreeNode>)(object)_smartViewTreeView.Nodes).Count);
		}
		_smartViewTreeView.EndUpdate();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Searches the third level, where the tags are expected to be ManagedSmartView, and selects
	/// the first node whose GUID matches.
	/// </summary>
	public unsafe void SelectSmartView(WideString* smartViewGuid)
	{
		_smartViewTreeView.BeginUpdate();
		foreach (RadTreeNode rootNode in _smartViewTreeView.Nodes)
		{
			foreach (RadTreeNode setNode in rootNode.Nodes)
			{
				foreach (RadTreeNode current in setNode.Nodes)
				{
					if (Module1.WideStringEquals(Module1.GetSmartViewGuid(((ManagedSmartView)current.Tag).Unmanaged), smartViewGuid))
					{
						current.Selected = true;
						// The early return must also end the update, or the BeginUpdate above
						// would stay unmatched.
						_smartViewTreeView.EndUpdate();
						GC.KeepAlive(this);
						return;
					}
				}
			}
		}
		_smartViewTreeView.EndUpdate();
		GC.KeepAlive(this);
	}

	public void SetFocus()
	{
		((System.Windows.Forms.Control)_smartViewTreeView).Focus();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// A Module1 check against the pro-mode flag decides the colour: black when the smart view is
	/// enabled, gray otherwise.
	/// </summary>
	private unsafe void ColorNode(RadTreeNode node, SmartView* smartView, [MarshalAs(UnmanagedType.U1)] bool inProMode)
	{
		if (Module1.IsSmartViewEnabled(smartView, inProMode))
		{
			node.ForeColor = Color.Black;
		}
		else
		{
			node.ForeColor = Color.Gray;
		}
		GC.KeepAlive(this);
	}

	private ManagedSmartView GetSelectedManagedSmartView()
	{
		RadTreeNode selectedNode;
		if (((ReadOnlyCollection<RadTreeNode>)(object)_smartViewTreeView.SelectedNodes).Count > 0)
		{
			selectedNode = ((ReadOnlyCollection<RadTreeNode>)(object)_smartViewTreeView.SelectedNodes)[0];
		}
		else
		{
			selectedNode = _smartViewTreeView.SelectedNode;
		}
		if (selectedNode != null)
		{
			RadTreeNode parent = selectedNode.Parent;
			// A parent that itself has a parent means the node is at depth two or more, which is
			// where smart views sit.
			if (parent != null && parent.Parent != null)
			{
				ManagedSmartView result = (ManagedSmartView)(object)selectedNode.Tag;
				GC.KeepAlive(this);
				return result;
			}
		}
		GC.KeepAlive(this);
		return null;
	}

	private ManagedSmartViewSet GetSelectedManagedSmartViewSet()
	{
		RadTreeNode selectedNode;
		if (((ReadOnlyCollection<RadTreeNode>)(object)_smartViewTreeView.SelectedNodes).Count > 0)
		{
			selectedNode = ((ReadOnlyCollection<RadTreeNode>)(object)_smartViewTreeView.SelectedNodes)[0];
		}
		else
		{
			selectedNode = _smartViewTreeView.SelectedNode;
		}
		if (selectedNode != null)
		{
			RadTreeNode parent = selectedNode.Parent;
			// A node with no parent is a top-level set, and it is the only case that returns a
			// wrapper.
			if (parent == null)
			{
				ManagedSmartViewSet result = (ManagedSmartViewSet)(object)selectedNode.Tag;
				GC.KeepAlive(this);
				return result;
			}
		}
		GC.KeepAlive(this);
		return null;
	}
}
