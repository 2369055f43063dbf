// Stand-in for the viewer core's pivot tables (an engine that cannot be had): table sets and their
// tables as native objects (a set's items are its tables; a table keeps its name, description,
// kind, chosen properties and a filter, a smart view whose rules pick the objects), the tables tree
// the core fills, the table set dialog and the table editor it opens, and running a table over the
// objects of the loaded models: a flat table lists each object's chosen properties, a pivot table
// counts the objects of each value of its first property. Copy, rename in the tree, and export and
// import in the store's tables.txt lines (SyncNatives.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using IfcParamTables;
using Telerik.WinControls.UI;

/// <summary>The tables of one controller.</summary>
internal sealed class TablesState
{
	/// <summary>The two top sets of the tree: the project's (online) sets first, then the local ones.</summary>
	public long Online, Local;
}

internal unsafe partial class Module1
{
	private static readonly ConditionalWeakTable<ViewerControllerState, TablesState> _tables = new ConditionalWeakTable<ViewerControllerState, TablesState>();

	/// <summary>The classes of the spatial structure, which a table without filter rules leaves out.</summary>
	private static readonly string[] SpatialClasses = { "IFCPROJECT", "IFCSITE", "IFCBUILDING", "IFCBUILDINGSTOREY" };

	private static TableSet* NewTableSet(string name)
	{
		var set = (TableSet*)NativeHeap.Alloc(64);
		NativeString.InitWide(set, Guid.NewGuid().ToString());
		SetField(set, "Name", name);
		return set;
	}

	/// <summary>New, edit, remove, run, copy, rename (in the tree; Renamed when edited), export (flag: all sets) and import of the tables tree's items.</summary>
	private static void TableEdit(ViewerControllerState s, string action, bool flag)
	{
		TablesState st = _tables.GetValue(s, _ => new TablesState());
		SharedRoot(s, "Table");
		var c = s.Frontend.Controller;
		Table* table = c.PivotTableTree.GetSelectedTable();
		TableSet* set = c.PivotTableTree.GetParentOfSelectedTable();
		bool isRoot = (long)set == st.Online || (long)set == st.Local;
		var root = (TableSet*)(set != null && (isRoot || NativeHeap.Items((void*)st.Online).Contains((long)set)) ? (isRoot ? (long)set : st.Online) : st.Local);
		switch (action)
		{
			case "New":
				if (flag)
					EditTableSet(s, null, root);
				else
				{
					if (set == null || isRoot)
					{
						List<long> sets = NativeHeap.Items(root);
						if (sets.Count == 0)
							sets.Add((long)NewTableSet(ZoomGetText("GUI_TABLES")));
						set = (TableSet*)sets[0];
					}
					EditTable(s, null, set);
				}
				break;
			case "Edit":
				if (table != null)
					EditTable(s, table, set);
				else if (set != null && !isRoot)
					EditTableSet(s, set, null);
				break;
			case "Remove":
				if (table != null)
					NativeHeap.Items(set).Remove((long)table);
				else if (set != null && !isRoot)
					NativeHeap.Items(root).Remove((long)set);
				FillTableTree(s, 0);
				break;
			case "Copy":
				// The copy (new GUIDs) is read back from the item's export lines and put beside it.
				long item = table != null ? (long)table : set != null && !isRoot ? (long)set : 0;
				if (item == 0)
					break;
				long copy = table != null ? ReadItems(ItemLines("Table", item).Select(l => l.Split('\t')), true)[0] : ReadSet("Table", SetLines("Table", item), true);
				List<long> beside = NativeHeap.Items(table != null ? set : root);
				beside.Insert(beside.IndexOf(item) + 1, copy);
				FillTableTree(s, copy);
				break;
			case "Rename":
				c.PivotTableTree.EnterEditMode();
				break;
			case "Renamed":
				string name = s.Get("Table.Name", "").Trim();
				long renamed = table != null ? (long)table : set != null && !isRoot ? (long)set : 0;
				if (name.Length > 0 && renamed != 0)
					SetField((void*)renamed, "Name", name);
				FillTableTree(s, renamed);
				break;
			case "Export":
				ExportSets(s, "Table", flag || set == null ? NativeHeap.Items((void*)st.Online).Concat(NativeHeap.Items((void*)st.Local)) : isRoot ? NativeHeap.Items(set) : new List<long> { (long)set }, "Tables (*.txt)|*.txt", "Tables.txt");
				break;
			case "Import":
				// The host's file dialog has no filter of its own for table files: it shows every file.
				FillTableTree(s, ImportSets(s, "Table", "", st.Online, st.Local));
				break;
			case "Run":
				foreach (long t in flag ? NativeHeap.Items((void*)st.Online).Concat(NativeHeap.Items((void*)st.Local)).SelectMany(x => NativeHeap.Items((void*)x)).ToList() : new List<long> { (long)table })
					RunTable(s, (Table*)t, SmartViewExecutionSet.SmartViewExecutionSet_All);
				break;
			case "RunOnVisible":
				RunTable(s, table, SmartViewExecutionSet.SmartViewExecutionSet_Visible);
				break;
			case "RunOnSelectionSet":
				RunTable(s, table, SmartViewExecutionSet.SmartViewExecutionSet_SelectionSet);
				break;
		}
	}

	/// <summary>Opens the table set dialog on the set (a new one in the top set when null); OK keeps its name and description.</summary>
	private static void EditTableSet(ViewerControllerState s, TableSet* set, TableSet* root)
	{
		var view = s.Frontend.Controller.Host.GetIGuiTableSetEditorView();
		view.GetNameTextBox().Text = set == null ? "" : Field<string>(set, "Name", "");
		view.GetDescriptionTextBox().Text = set == null ? "" : Field<string>(set, "Description", "");
		view.GetForm().Text = ZoomGetText(set == null ? "GUI_ADD_TABLE_SET" : "GUI_EDIT_TABLE_SET");
		if (view.GetForm().ShowDialog() != DialogResult.OK)
			return;
		if (set == null)
		{
			set = NewTableSet("");
			NativeHeap.Items(root).Add((long)set);
		}
		SetField(set, "Name", view.GetNameTextBox().Text.Trim());
		SetField(set, "Description", view.GetDescriptionTextBox().Text);
		s.ProjectModified = true;
		FillTableTree(s, (long)set);
	}

	/// <summary>
	/// Opens the table editor on the table (a new one when null): its name, description and kind,
	/// its filter's rules and the properties of the loaded models' objects to choose the columns
	/// from. Save keeps the edit in the table.
	/// </summary>
	private static void EditTable(ViewerControllerState s, Table* table, TableSet* set)
	{
		var c = s.Frontend.Controller;
		var view = c.Host.GetIGuiTableEditorView();
		view.GetNameTextBox().Text = table == null ? "" : Field<string>(table, "Name", "");
		view.GetDescriptionTextBox().Text = table == null ? "" : Field<string>(table, "Description", "");
		view.GetTypeComboBox().SelectedIndex = table == null ? 0 : (int)table->GetTableType();
		view.GetForm().Text = ZoomGetText(table == null ? "GUI_ADD_TABLE" : "GUI_EDIT_TABLE");
		SmartView* filter = CopySmartView(table == null ? null : (SmartView*)Field<long>(table, "Filter"), table == null);
		c.PivotTableFilterEditor.EditSmartView(filter, table != null, false, PropertyDropdown(s));
		var groups = new List<Tuple<string, List<string>>>();
		foreach (long item in EditorProperties(s))
		{
			string group = NativeString.ReadWide((byte*)item + 32), name = NativeString.ReadWide((void*)item);
			if (!groups.Any(g => g.Item1 == group))
				groups.Add(Tuple.Create(group, new List<string>()));
			groups.First(g => g.Item1 == group).Item2.Add(name);
		}
		c.PivotTableProperties.Fill(TreeViewSelectionModeType.Properties, 20, groups, table == null ? new List<string>() : Field<List<string>>(table, "Properties") ?? new List<string>());
		if (view.GetForm().ShowDialog() != DialogResult.OK)
			return;
		if (table == null)
		{
			table = (Table*)NativeHeap.Alloc(64);
			NativeString.InitWide(table, Guid.NewGuid().ToString());
			NativeHeap.Items(set).Add((long)table);
		}
		SetField(table, "Name", c.PivotTableEditor.GetName().Trim());
		SetField(table, "Description", c.PivotTableEditor.GetDescription());
		SetField(table, "Type", c.PivotTableEditor.GetTableType());
		SetField(table, "Properties", c.PivotTableProperties.GetChecked());
		SetField(table, "Filter", (long)filter);
		s.ProjectModified = true;
		FillTableTree(s, (long)table);
	}

	/// <summary>The property items of the editors' dropdown cache (see PropertyDropdown).</summary>
	private static List<long> EditorProperties(ViewerControllerState s)
	{
		var vector = (long**)LoadDropdownItems(PropertyDropdown(s), 0, null, true);
		var items = new List<long>();
		for (long* item = vector[0]; item < vector[1]; item++)
			items.Add(*item);
		return items;
	}

	/// <summary>Fills the tables tree: the top sets, their sets and the sets' tables; the item given is selected.</summary>
	private static void FillTableTree(ViewerControllerState s, long select)
	{
		TablesState st = _tables.GetValue(s, _ => new TablesState());
		RadTreeView tree = s.Frontend.Controller.Host.GetIGuiTableTreeView().GetTreeView();
		tree.SelectedNode = null;
		tree.BeginUpdate();
		tree.Nodes.Clear();
		RadTreeNode selected = null;
		foreach (long root in new[] { st.Online, st.Local })
		{
			var rootNode = new RadTreeNode(Field<string>((void*)root, "Name", "")) { Tag = new ManagedTableSet((TableSet*)root) };
			tree.Nodes.Add(rootNode);
			foreach (long set in NativeHeap.Items((void*)root))
			{
				var setNode = new RadTreeNode(Field<string>((void*)set, "Name", "")) { Tag = new ManagedTableSet((TableSet*)set) };
				rootNode.Nodes.Add(setNode);
				selected = set == select ? setNode : selected;
				foreach (long table in NativeHeap.Items((void*)set))
				{
					var tableNode = new RadTreeNode(Field<string>((void*)table, "Name", "")) { Tag = new ManagedTable((Table*)table) };
					setNode.Nodes.Add(tableNode);
					selected = table == select ? tableNode : selected;
				}
				setNode.Expanded = true;
			}
			rootNode.Expanded = true;
		}
		tree.EndUpdate();
		tree.SelectedNode = selected;
	}

	/// <summary>
	/// Runs the table over the objects of the loaded models (all, the visible ones or the selection
	/// set) that its filter picks (every object but the spatial structure when it has no rules) and
	/// shows the result in the table properties grid.
	/// </summary>
	private static void RunTable(ViewerControllerState s, Table* table, SmartViewExecutionSet executionSet)
	{
		if (table == null)
			return;
		var filter = (SmartView*)Field<long>(table, "Filter");
		List<long> rules = filter == null ? new List<long>() : NativeHeap.Items(filter);
		var objects = s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements)
			.Where(e => executionSet == SmartViewExecutionSet.SmartViewExecutionSet_All
				|| (executionSet == SmartViewExecutionSet.SmartViewExecutionSet_Visible ? !s.Hidden.Contains(e.Entity) : s.SelectionSet.Contains(e.Entity)))
			.Where(e => rules.Count == 0 ? !SpatialClasses.Contains(e.IfcClass) : rules.Aggregate(false, (picked, r) => RuleMatches((SmartRule*)r, e) ? ((SmartRule*)r)->Action() != 1 : picked))
			.ToList();
		List<string> properties = Field<List<string>>(table, "Properties") ?? new List<string>();
		Func<IfcElement, string, string> value = (e, property) =>
		{
			string set = property.Split('|')[0], name = property.Split('|')[1];
			return set == "Attributes" ? (name == "Name" ? e.Name : name == "GlobalId" ? e.GlobalId : e.IfcClass)
				: e.PropertySets.Where(p => p.Key == set).SelectMany(p => p.Value).Where(p => p.Key == name).Select(p => p.Value).FirstOrDefault() ?? "";
		};
		var host = s.Frontend.Controller.Host;
		RadGridView grid = host.GetTablePropertyGrid();
		grid.Rows.Clear();
		grid.Columns.Clear();
		if (table->GetTableType() == Table.TableType.PIVOT && properties.Count > 0)
		{
			grid.Columns.Add(properties[0].Split('|')[1]);
			grid.Columns.Add("Count");
			foreach (var group in objects.GroupBy(e => value(e, properties[0])).OrderBy(g => g.Key, StringComparer.OrdinalIgnoreCase))
				grid.Rows.Add(group.Key, group.Count().ToString(CultureInfo.InvariantCulture));
		}
		else
		{
			properties.ForEach(p => grid.Columns.Add(p.Split('|')[1]));
			foreach (IfcElement e in objects)
				grid.Rows.Add(properties.Select(p => (object)value(e, p)).ToArray());
		}
		if (host.GetTablePropertyName().Controls.Count > 0)
			host.GetTablePropertyName().Controls[0].Text = Field<string>(table, "Name", "");
	}
}
