/*
 * Adapts a Telerik tree view and its command bar controls for native callers. It maps the selected
 * tree node to unmanaged table and table-set pointers, and applies menu, toolbar, label and
 * selection changes. Each node keeps a managed wrapper in its Tag: top-level nodes hold a
 * ManagedTableSet, and a node counts as a table only when it sits at least two levels below the
 * top. Selection lookups prefer the first entry of SelectedNodes and fall back to SelectedNode.
 * GUID searches wrap their walks in BeginUpdate and EndUpdate so the control redraws once when the
 * walk ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using static IfcViewer.IHost;


public class PivotTableTreeView
{
    private Telerik.WinControls.UI.RadTreeView _pivotTableTreeView;
    private Telerik.WinControls.UI.CommandBarButton _runAllButton;
    private Telerik.WinControls.UI.CommandBarButton _editButton;
    private Telerik.WinControls.UI.CommandBarButton _addButton;
    private Telerik.WinControls.UI.CommandBarButton _removeButton;
    private Telerik.WinControls.UI.RadMenuItem _exportButton;
    private Telerik.WinControls.UI.CommandBarLabel _connectionLabel;
    /// <summary>
    /// Appended to each image resource key in GetImage to choose an icon variant.
    /// </summary>
    private string _suffix;
    private System.Resources.ResourceManager _resourceManager;

    public PivotTableTreeView(
        Telerik.WinControls.UI.RadTreeView pivotTableTreeView,
        Telerik.WinControls.UI.CommandBarButton runAllButton,
        Telerik.WinControls.UI.CommandBarButton editButton,
        Telerik.WinControls.UI.CommandBarButton addButton,
        Telerik.WinControls.UI.CommandBarButton removeButton,
        Telerik.WinControls.UI.RadMenuItem exportButton,
        Telerik.WinControls.UI.CommandBarLabel connectionLabel,
        string suffix,
        System.Resources.ResourceManager resourceManager
    )
    {
        _pivotTableTreeView = pivotTableTreeView;
        _runAllButton = runAllButton;
        _editButton = editButton;
        _addButton = addButton;
        _removeButton = removeButton;
        _exportButton = exportButton;
        _connectionLabel = connectionLabel;
        _suffix = suffix;
        _resourceManager = resourceManager;
    }

    /// <summary>
    /// Returns the unmanaged table behind the selected node. It returns null when nothing is
    /// selected or when the node has no grandparent.
    /// </summary>
    public unsafe IfcParamTables.Table* GetSelectedTable()
    {
        ManagedTable managedTable = GetSelectedManagedTable();
        if (managedTable != null)
        {
            return managedTable.Unmanaged;
        }
        else
        {
            return (null);
        }
    }

    /// <summary>
    /// Returns null unless the selected node is top-level, so selecting a table or an intermediate
    /// node yields null.
    /// </summary>
    public unsafe IfcParamTables.TableSet* GetSelectedTableSet()
    {
        ManagedTableSet managedTableSet = GetSelectedManagedTableSet();
        if (managedTableSet == null)
        {
            return (null);
        }
        return managedTableSet.Unmanaged;
    }

    /// <summary>
    /// Returns the parent's table set for a table node, or the node's own Tag otherwise. The
    /// SelectedNodes branch always returns, so SelectedNode is read only when that collection is
    /// empty. With neither, the result is null.
    /// </summary>
    public unsafe IfcParamTables.TableSet* GetParentOfSelectedTable()
    {
        Telerik.WinControls.UI.SelectedTreeNodeCollection selectedNodes = _pivotTableTreeView.SelectedNodes;
        if (selectedNodes.Count > 0)
        {
            if (selectedNodes[0].Tag is ManagedTable)
            {
                return ((ManagedTableSet)selectedNodes[0].Parent.Tag).Unmanaged;
            }
            else
            {
                return ((ManagedTableSet)selectedNodes[0].Tag).Unmanaged;
            }
        }
        // In this fallback a table node without a parent is cast as a table set itself.
        if (_pivotTableTreeView.SelectedNode != null)
        {
            if (_pivotTableTreeView.SelectedNode.Tag is ManagedTable && _pivotTableTreeView.SelectedNode.Parent != null)
            {
                return ((ManagedTableSet)_pivotTableTreeView.SelectedNode.Parent.Tag).Unmanaged;
            }
            return ((ManagedTableSet)_pivotTableTreeView.SelectedNode.Tag).Unmanaged;
        }
        return (null);
    }

    /// <summary>
    /// Climbs Parent links from the first selected node to its top-level node and returns that
    /// node's table set. For a node three levels deep that takes two steps. Returns null when
    /// SelectedNodes is empty, without consulting SelectedNode.
    /// </summary>
    public unsafe IfcParamTables.TableSet* GetRootNodeOfSelectedNodes()
    {
        IfcParamTables.TableSet* pointerToRootTableSet = null;
        Telerik.WinControls.UI.SelectedTreeNodeCollection selectedNodes = _pivotTableTreeView.SelectedNodes;
        if (selectedNodes.Count > 0)
        {
            Telerik.WinControls.UI.RadTreeNode RootNode = selectedNodes[0];
            if (RootNode != null)
            {
                if (RootNode.Parent != null)
                {
                    do
                    {
                        if (RootNode.Parent != null)
                            RootNode = RootNode.Parent;
                    } while (RootNode.Parent != null);
                }
                pointerToRootTableSet = ((ManagedTableSet)RootNode.Tag).Unmanaged;
            }
        }
        return (pointerToRootTableSet);
    }

    /// <summary>
    /// Hides each context menu item by setting Visible to false; SetContextMenuItem can then show
    /// single rows again.
    /// </summary>
    public void SetAllContextMenuItemsFalse()
    {
        System.Collections.IEnumerator enumerator = _pivotTableTreeView.ContextMenuStrip.Items.GetEnumerator();
        while (enumerator.MoveNext())
        {
            ToolStripItem item = (ToolStripItem)enumerator.Current;
            item.Visible = false;
        }
    }

    /// <summary>
    /// The enabled flag sets Visible, not Enabled. Rows at or past the item count are ignored, an
    /// unsigned row cannot be negative, and a missing menu makes the call a no-op.
    /// </summary>
    public void SetContextMenuItem(uint row, bool enabled)
    {
        if (_pivotTableTreeView.ContextMenuStrip == null)
        {
            return;
        }

        if (row < _pivotTableTreeView.ContextMenuStrip.Items.Count)
        {
            _pivotTableTreeView.ContextMenuStrip.Items[(int)row].Visible = enabled;
        }
    }

    /// <summary>
    /// Replaces one row's text and tooltip after converting both UTF-8 strings to managed strings;
    /// out-of-range rows and a missing menu are ignored.
    /// </summary>
    public unsafe void ChangeContextMenuItem(uint row, std.Utf8String* title, std.Utf8String* tooltip)
    {
        if (_pivotTableTreeView.ContextMenuStrip == null)
        {
            return;
        }

        if (row < _pivotTableTreeView.ContextMenuStrip.Items.Count)
        {
            _pivotTableTreeView.ContextMenuStrip.Items[(int)row].Text = Module1.UTF8StringToManagedString(title);
            _pivotTableTreeView.ContextMenuStrip.Items[(int)row].ToolTipText = Module1.UTF8StringToManagedString(tooltip);
        }
    }

    /// <summary>
    /// Expands the first selected node itself when it is top-level, otherwise only its direct
    /// parent, so a deeper node's grandparent is left as it is. Does nothing when nothing is
    /// selected.
    /// </summary>
    public void ExpandParentTableSet()
    {
        if (_pivotTableTreeView.SelectedNodes.Count == 0)
            return;
        if (_pivotTableTreeView.SelectedNodes[0].Parent == null)
            _pivotTableTreeView.SelectedNodes[0].Expanded = true;
        else
            _pivotTableTreeView.SelectedNodes[0].Parent.Expanded = true;
    }

    /// <summary>
    /// Matches by GUID among top-level nodes, then among each one's direct children. A top-level
    /// match ends the whole search, but a child match ends only the inner loop, so later top-level
    /// nodes are still searched.
    /// </summary>
    public unsafe void ExpandNodeTableSet(IfcParamTables.TableSet* tableSet)
    {
        _pivotTableTreeView.BeginUpdate();
        for (int i = 0; i < _pivotTableTreeView.Nodes.Count; ++i)
        {
            Telerik.WinControls.UI.RadTreeNode draggedNodes = (Telerik.WinControls.UI.RadTreeNode)_pivotTableTreeView.Nodes[i];
            if (Module1.WideStringEquals(((ManagedTableSet)draggedNodes.Tag).Unmanaged->GetGuid(), tableSet->GetGuid()))
            {
                draggedNodes.Expanded = true;
                break;
            }
            else
            {
                for (int j = 0; j < draggedNodes.Nodes.Count; ++j)
                {
                    Telerik.WinControls.UI.RadTreeNode node = (Telerik.WinControls.UI.RadTreeNode)draggedNodes.Nodes[j];
                    if (Module1.WideStringEquals(((ManagedTableSet)node.Tag).Unmanaged->GetGuid(), tableSet->GetGuid()))
                    {
                        node.Expanded = true;
                        break;
                    }
                }
            }
        }
        _pivotTableTreeView.EndUpdate();
    }

    /// <summary>
    /// Asks the tree element to refresh for a state change so node appearance reflects current
    /// data.
    /// </summary>
    public void Update()
    {
        _pivotTableTreeView.TreeViewElement.Update(Telerik.WinControls.UI.RadTreeViewElement.UpdateActions.StateChanged);
    }

    /// <summary>
    /// Export is enabled on every call, whatever the arguments.
    /// </summary>
    public void ToggleToolbarButtons(bool enableRunAll, bool enableAdd, bool enableEdit, bool enableRemove)
    {
        _runAllButton.Enabled = enableRunAll;
        _addButton.Enabled = enableAdd;
        _editButton.Enabled = enableEdit;
        _removeButton.Enabled = enableRemove;
        _exportButton.Enabled = true;
    }

    /// <summary>
    /// status becomes the label text and bcTooltipInfo its tooltip, both converted from wide
    /// strings.
    /// </summary>
    public unsafe void RefreshConnectionStatus(std.WideString* status, std.WideString* bcTooltipInfo)
    {
        _connectionLabel.Text = Module1.WStringToManagedString(status);
        _connectionLabel.ToolTipText = Module1.WStringToManagedString(bcTooltipInfo);
    }

    public void SetFocus()
    {
        _pivotTableTreeView.Focus();
    }

    /// <summary>
    /// Edits only the single SelectedNode; SelectedNodes is not consulted here.
    /// </summary>
    public void EnterEditMode()
    {
        Telerik.WinControls.UI.RadTreeNode selectedNode = _pivotTableTreeView.SelectedNode;
        if (selectedNode == null)
            return;
        selectedNode.BeginEdit();
    }

    /// <summary>
    /// Clears both the multi-selection collection and SelectedNode, since the lookups above read
    /// either one.
    /// </summary>
    public void DeselectAll()
    {
        _pivotTableTreeView.SelectedNodes.Clear();
        _pivotTableTreeView.SelectedNode = null;
    }

    /// <summary>
    /// Picks an icon by table type; the key is the base name followed by _suffix. Any type other
    /// than pivot or list gets the data-object icon. The as cast yields null if the resource is
    /// missing or is not an Image.
    /// </summary>
    private unsafe Image GetImage(IfcParamTables.Table* table)
    {
        if (table->GetTableType() == IfcParamTables.Table.TableType.PIVOT_TABLE)
            return _resourceManager.GetObject("Schedule_Pivot" + _suffix) as Image;
        else if (table->GetTableType() == IfcParamTables.Table.TableType.LIST_TABLE)
            return _resourceManager.GetObject("Schedule_List" + _suffix) as Image;
        return _resourceManager.GetObject("Schedule_DataObject" + _suffix) as Image;
    }

    /// <summary>
    /// Only nodes with a grandparent are treated as tables. A top-level node or its direct child
    /// returns null, so the unchecked cast applies only at depth three or deeper.
    /// </summary>
    private ManagedTable GetSelectedManagedTable()
    {
        Telerik.WinControls.UI.RadTreeNode node;

        if (_pivotTableTreeView.SelectedNodes.Count > 0)
            node = _pivotTableTreeView.SelectedNodes[0];
        else
            node = _pivotTableTreeView.SelectedNode;

        if (node != null && node.Parent != null && node.Parent.Parent != null)
        {
            return (ManagedTable)node.Tag;
        }
        return null;
    }

    private ManagedTableSet GetSelectedManagedTableSet()
    {
        Telerik.WinControls.UI.RadTreeNode node;

        if (_pivotTableTreeView.SelectedNodes.Count > 0)
            node = _pivotTableTreeView.SelectedNodes[0];
        else
            node = _pivotTableTreeView.SelectedNode;

        if (node != null && node.Parent == null)
        {
            return (ManagedTableSet)node.Tag;
        }
        return null;
    }

    /// <summary>
    /// Walks table sets, then their child groups, then those groups' tables, and compares each
    /// table's GUID. On a match the node is selected; break ends the innermost loop and
    /// finishedSearching stops both outer loops, so at most one node is selected.
    /// </summary>
    private unsafe void SelectTable(std.WideString* tableGuid)
    {
        _pivotTableTreeView.BeginUpdate();
        bool finishedSearching = false;
        for (int tableSetCounter = 0; tableSetCounter < _pivotTableTreeView.Nodes.Count && !finishedSearching; ++tableSetCounter)
        {
            for (int typeCounter = 0; typeCounter < ((Telerik.WinControls.UI.RadTreeNode)_pivotTableTreeView.Nodes[tableSetCounter]).Nodes.Count && !finishedSearching; ++typeCounter)
            {
                for (int tableCounter = 0; tableCounter < ((Telerik.WinControls.UI.RadTreeNode)((Telerik.WinControls.UI.RadTreeNode)_pivotTableTreeView.Nodes[tableSetCounter]).Nodes[typeCounter]).Nodes.Count; ++tableCounter)
                {
                    Telerik.WinControls.UI.RadTreeNode draggedNodes = (Telerik.WinControls.UI.RadTreeNode)((Telerik.WinControls.UI.RadTreeNode)((Telerik.WinControls.UI.RadTreeNode)_pivotTableTreeView.Nodes[tableSetCounter]).Nodes[typeCounter]).Nodes[tableCounter];
                    if (Module1.WideStringEquals(((ManagedTable)draggedNodes.Tag).Unmanaged->GetGuid(), tableGuid))
                    {
                        draggedNodes.Selected = true;
                        finishedSearching = true;
                        break;
                    }
                }
            }
        }
        _pivotTableTreeView.EndUpdate();
    }

    /// <summary>
    /// Compares GUIDs of second-level nodes only, so top-level nodes are never matched. break ends
    /// only the inner loop, so one match under each top-level node can be selected.
    /// </summary>
    private unsafe void SelectTableSet(std.WideString* tableSetGuid)
    {
        _pivotTableTreeView.BeginUpdate();
        for (int i = 0; i < _pivotTableTreeView.Nodes.Count; ++i)
        {
            Telerik.WinControls.UI.RadTreeNode draggedNodes = (Telerik.WinControls.UI.RadTreeNode)_pivotTableTreeView.Nodes[i];
            for (int j = 0; j < draggedNodes.Nodes.Count; ++j)
            {
                Telerik.WinControls.UI.RadTreeNode node = (Telerik.WinControls.UI.RadTreeNode)draggedNodes.Nodes[j];
                if (Module1.WideStringEquals(((ManagedTableSet)node.Tag).Unmanaged->GetGuid(), tableSetGuid))
                {
                    draggedNodes.Nodes[j].Selected = true;
                    break;
                }
            }
        }
        _pivotTableTreeView.EndUpdate();
    }
}
