// Stand-in for the viewer core's smart views (an engine that cannot be had): the smart view sets
// and their views as native objects (a set's items are its sets or views, a view's items its
// rules), the smart view tree the core fills, the editor and set dialog it opens, running a view's
// rules over the objects of the loaded models (their IFC class, name, GlobalId or a property value
// compared as the rule's operator says; then shown, hidden, made transparent, coloured or
// selected), the colour legend of the run and its CSV export, the sets' export and import (in the
// store's smartviews.txt lines, SyncNatives.cs) and renaming in the tree. Nothing is drawn: a
// colour is kept with the object's other colours (ViewerControllerState.Colors).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>The smart views of one controller and what its editor is editing.</summary>
internal sealed class SmartViewsState
{
	/// <summary>The two top sets of the tree: the project's (online) sets first, then the local ones.</summary>
	public long Online, Local;
	/// <summary>The view in the editor (a working copy), the view it replaces on saving (0 for a new one) and its set.</summary>
	public long Editing, Original, TargetSet;
	public long EditorController, DropdownCache;
	/// <summary>The colour legend of the last run: the rule's value, its colour and the objects it coloured.</summary>
	public readonly List<Tuple<string, int, List<ulong>>> Legend = new List<Tuple<string, int, List<ulong>>>();
}

internal unsafe partial class Module1
{
	private static readonly ConditionalWeakTable<ViewerControllerState, SmartViewsState> _smartViews = new ConditionalWeakTable<ViewerControllerState, SmartViewsState>();

	private static SmartViewsState SmartViews(ViewerControllerState s) => _smartViews.GetValue(s, _ => new SmartViewsState());

	/// <summary>The commands of the controller that the smart views, tables and smart properties act on.</summary>
	private static void ItemsCommand(ViewerController* vc, string name)
	{
		var s = VcState(vc);
		var c = s.Frontend.Controller;
		if (c == null)
			return;
		var st = SmartViews(s);
		switch (name)
		{
			case "ExecuteSmartView":
				SmartView* view = c.SmartViewTree.GetSelectedSmartView();
				SmartViewSet* set = c.SmartViewTree.GetParentSmartViewSet();
				var views = view != null ? new List<long> { (long)view } : set != null && !IsRootSet(st, set) ? NativeHeap.Items(set) : new List<long>();
				RunSmartViews(s, views, (SmartViewExecutionSet)s.Get("SmartViewExecutionSet", 0));
				break;
			case "ExportToCSVAutoColorLegend":
				string file = s.Frontend.AskUserForSaveFile?.Invoke("CSV (*.csv)|*.csv", "legend.csv", "");
				if (!string.IsNullOrEmpty(file))
					File.WriteAllLines(file, LegendLines(st, ","));
				break;
			case "CopyTableAutoColorLegend":
				Clipboard.SetText(string.Join(Environment.NewLine, LegendLines(st, "\t")));
				break;
		}
	}

	/// <summary>New, edit, copy and remove of the items of the smart view, table and smart property lists.</summary>
	private static void ItemsEdit(ViewerController* vc, string kind, string action, bool flag)
	{
		var s = VcState(vc);
		if (SharedItemsEdit(vc, kind, action))
			return;
		if (s.Frontend.Controller != null && kind == "SmartView")
			SmartViewEdit(s, action, flag);
		else if (s.Frontend.Controller != null && kind == "Table")
			TableEdit(s, action, flag);
	}

	// ---- the sets and views ------------------------------------------------------------------

	private static SmartViewSet* NewSmartViewSet(string name)
	{
		var set = (SmartViewSet*)NativeHeap.Alloc(64);
		SetField(set, "Name", name);
		NativeString.InitWide(GuidString(set), Guid.NewGuid().ToString());
		return set;
	}

	/// <summary>A copy of the view with copies of its rules; a copy that is a new view gets a GUID of its own.</summary>
	private static SmartView* CopySmartView(SmartView* source, bool newView)
	{
		var copy = (SmartView*)NativeHeap.Alloc(64);
		if (source != null)
			NativeHeap.CopyState(copy, source);
		List<long> rules = NativeHeap.Items(copy);
		for (int i = 0; i < rules.Count; i++)
		{
			var rule = (SmartRule*)NativeHeap.Alloc(416);
			rule->CopyFrom((SmartRule*)rules[i]);
			rules[i] = (long)rule;
		}
		if (source != null)
		{
			copy->SetName(NativeString.ReadWide(source->Name()));
			copy->SetQuery(NativeString.ReadWide(source->Query()));
		}
		if (newView)
		{
			Fields(copy).Remove("Guid");
			NativeString.InitWide(GuidString(copy), Guid.NewGuid().ToString());
		}
		return copy;
	}

	private static bool IsRootSet(SmartViewsState st, SmartViewSet* set) => (long)set == st.Online || (long)set == st.Local;

	/// <summary>The top set holding the set; the local one when there is none.</summary>
	private static SmartViewSet* RootSetOf(SmartViewsState st, SmartViewSet* set)
	{
		if (set != null && IsRootSet(st, set))
			return set;
		return (SmartViewSet*)(NativeHeap.Items((void*)st.Online).Contains((long)set) ? st.Online : st.Local);
	}

	/// <summary>New, edit, copy, remove, export (flag: all sets), import and rename of the smart view tree's items.</summary>
	private static void SmartViewEdit(ViewerControllerState s, string action, bool flag)
	{
		var st = SmartViews(s);
		SharedRoot(s, "SmartView");
		var tree = s.Frontend.Controller.SmartViewTree;
		SmartView* view = tree.GetSelectedSmartView();
		SmartViewSet* set = tree.GetParentSmartViewSet();
		switch (action)
		{
			case "New":
				if (flag)
					EditSmartViewSet(s, null, RootSetOf(st, set));
				else
				{
					// A new view goes into the selected set, or into the first set of the selected top set.
					if (set == null || IsRootSet(st, set))
					{
						List<long> sets = NativeHeap.Items(RootSetOf(st, set));
						if (sets.Count == 0)
							sets.Add((long)NewSmartViewSet(ZoomGetText("GUI_SMART_VIEWS")));
						set = (SmartViewSet*)sets[0];
					}
					EditSmartView(s, null, set);
				}
				break;
			case "Edit":
				if (view != null)
					EditSmartView(s, view, set);
				else if (set != null && !IsRootSet(st, set))
					EditSmartViewSet(s, set, null);
				break;
			case "Copy":
				if (view != null)
				{
					SmartView* copy = CopySmartView(view, true);
					List<long> views = NativeHeap.Items(set);
					views.Insert(views.IndexOf((long)view) + 1, (long)copy);
					FillSmartViewTree(s, (long)copy);
				}
				else if (set != null && !IsRootSet(st, set))
				{
					// A set is copied with copies of its views, after it in its top set.
					SmartViewSet* copy = NewSmartViewSet(Field<string>(set, "Name", ""));
					SetField(copy, "Description", Field<string>(set, "Description", ""));
					NativeHeap.Items(copy).AddRange(NativeHeap.Items(set).Select(v => (long)CopySmartView((SmartView*)v, true)));
					List<long> sets = NativeHeap.Items(RootSetOf(st, set));
					sets.Insert(sets.IndexOf((long)set) + 1, (long)copy);
					FillSmartViewTree(s, (long)copy);
				}
				break;
			case "Remove":
				if (view != null)
					NativeHeap.Items(set).Remove((long)view);
				else if (set != null && !IsRootSet(st, set))
					NativeHeap.Items(RootSetOf(st, set)).Remove((long)set);
				FillSmartViewTree(s, 0);
				break;
			case "Export":
				ExportSets(s, "SmartView", flag || set == null ? NativeHeap.Items((void*)st.Online).Concat(NativeHeap.Items((void*)st.Local)) : IsRootSet(st, set) ? NativeHeap.Items(set) : new List<long> { (long)set }, "BCSV (*.bcsv)|*.bcsv", "Smart views.bcsv");
				break;
			case "Import":
				FillSmartViewTree(s, ImportSets(s, "SmartView", "bcsv", st.Online, st.Local));
				break;
			case "Renamed":
				string name = s.Get("SmartView.Name", "").Trim();
				if (name.Length > 0 && view != null)
					view->SetName(name);
				else if (name.Length > 0 && set != null && !IsRootSet(st, set))
					SetField(set, "Name", name);
				FillSmartViewTree(s, view != null ? (long)view : (long)set);
				break;
		}
	}

	/// <summary>Export: the sets' lines (as the store's smartviews.txt and tables.txt) to a file the user names.</summary>
	private static void ExportSets(ViewerControllerState s, string kind, IEnumerable<long> sets, string filter, string name)
	{
		List<string> lines = sets.Select(set => SetLines(kind, set)).ToList();
		string file = lines.Count == 0 ? null : s.Frontend.AskUserForSaveFile?.Invoke(filter, name, "");
		if (!string.IsNullOrEmpty(file))
			File.WriteAllLines(file, lines);
	}

	/// <summary>
	/// Import: the sets of an exported file the user picks join the local sets; one with the GUID of a
	/// set here replaces that set where it is. The last set read, or 0.
	/// </summary>
	private static long ImportSets(ViewerControllerState s, string kind, string filter, long online, long local)
	{
		string file = s.Frontend.AskUserForFile?.Invoke(filter, "");
		if (string.IsNullOrEmpty(file) || !File.Exists(file))
			return 0;
		long made = 0;
		foreach (string lines in StoredSets(kind, file))
		{
			made = ReadSet(kind, lines, false);
			Func<long, bool> same = set => SetHeader(kind, SetLines(kind, set))[0] == SetHeader(kind, lines)[0];
			List<long> sets = new[] { online, local }.Select(root => NativeHeap.Items((void*)root)).FirstOrDefault(root => root.Any(same)) ?? NativeHeap.Items((void*)local);
			int at = sets.FindIndex(set => same(set));
			if (at >= 0)
				sets[at] = made;
			else
				sets.Add(made);
		}
		return made;
	}

	/// <summary>Opens the set dialog on the set (a new one in the top set when null); OK keeps its name and description.</summary>
	private static void EditSmartViewSet(ViewerControllerState s, SmartViewSet* set, SmartViewSet* root)
	{
		var c = s.Frontend.Controller;
		Form form = c.Host.GetIGuiSmartViewSetEditorView().GetSmartViewSetForm();
		form.Text = ZoomGetText(set == null ? "GUI_ADD_SMART_VIEW_SET" : "GUI_EDIT_SMART_VIEW_SET");
		c.SmartViewSetEditor.SetSmartViewSetName(set == null ? "" : Field<string>(set, "Name", ""));
		c.SmartViewSetEditor.SetSmartViewSetDescription(set == null ? "" : Field<string>(set, "Description", ""));
		if (form.ShowDialog() != DialogResult.OK)
			return;
		if (set == null)
		{
			set = NewSmartViewSet("");
			NativeHeap.Items(root).Add((long)set);
		}
		SetField(set, "Name", s.Get("SmartViewSetName", ""));
		SetField(set, "Description", s.Get("SmartViewSetDescription", ""));
		s.ProjectModified = true;
		FillSmartViewTree(s, (long)set);
	}

	/// <summary>Opens the editor on a working copy of the view (a new view when null); saving puts the copy in the set.</summary>
	private static void EditSmartView(ViewerControllerState s, SmartView* original, SmartViewSet* set)
	{
		var st = SmartViews(s);
		var c = s.Frontend.Controller;
		SmartView* working = CopySmartView(original, original == null);
		st.Editing = (long)working;
		st.Original = (long)original;
		st.TargetSet = (long)set;
		if (st.EditorController == 0)
		{
			st.EditorController = (long)NativeHeap.Alloc(8);
			Fields((void*)st.EditorController)["OnSave"] = (Action<long>)(view => SmartViewSaved(s, view));
			Fields((void*)st.EditorController)["OnCancel"] = (Action<long>)(view => { st.Editing = 0; c.SmartViewEditorDialog.CloseWindow(); });
		}
		c.SmartViewEditor.SetEditorController((ISmartViewsEditorController*)st.EditorController);
		c.SmartViewEditor.SetExecuteSmartViewDelegate(() => RunSmartViews(s, new List<long> { st.Editing }, SmartViewExecutionSet.SmartViewExecutionSet_All));
		c.SmartViewEditor.EditSmartView(working, original != null, false, PropertyDropdown(s));
		c.SmartViewEditorDialog.ShowWindow(ZoomGetText(original == null ? "GUI_ADD_SMART_VIEW" : "GUI_EDIT_SMART_VIEW"));
	}

	private static void SmartViewSaved(ViewerControllerState s, long view)
	{
		var st = SmartViews(s);
		if (view != st.Editing)
			return;
		List<long> views = NativeHeap.Items((void*)st.TargetSet);
		int at = views.IndexOf(st.Original);
		if (at >= 0)
			views[at] = view;
		else
			views.Add(view);
		st.Editing = 0;
		s.ProjectModified = true;
		s.Frontend.Controller.SmartViewEditorDialog.CloseWindow();
		FillSmartViewTree(s, view);
	}

	/// <summary>Fills the smart view tree: the top sets, their sets and the sets' views; the item given is selected.</summary>
	private static void FillSmartViewTree(ViewerControllerState s, long select)
	{
		var st = SmartViews(s);
		RadTreeView tree = s.Frontend.Controller.Host.GetIGuiSmartViewTreeView().GetSmartViewTree();
		tree.SelectedNode = null;
		tree.BeginUpdate();
		tree.Nodes.Clear();
		RadTreeNode selected = null;
		foreach (long root in new[] { st.Online, st.Local })
		{
			var rootNode = new RadTreeNode(Field<string>((void*)root, "Name", "")) { Tag = new ManagedSmartViewSet((SmartViewSet*)root) };
			tree.Nodes.Add(rootNode);
			foreach (long set in NativeHeap.Items((void*)root))
			{
				var setNode = new RadTreeNode(Field<string>((void*)set, "Name", "")) { Tag = new ManagedSmartViewSet((SmartViewSet*)set) };
				rootNode.Nodes.Add(setNode);
				selected = set == select ? setNode : selected;
				foreach (long view in NativeHeap.Items((void*)set))
				{
					var viewNode = new RadTreeNode(NativeString.ReadWide(((SmartView*)view)->Name())) { Tag = new ManagedSmartView((SmartView*)view) };
					setNode.Nodes.Add(viewNode);
					selected = view == select ? viewNode : selected;
				}
				setNode.Expanded = true;
			}
			rootNode.Expanded = true;
		}
		tree.EndUpdate();
		tree.SelectedNode = selected;
	}

	// ---- running the rules -------------------------------------------------------------------

	/// <summary>
	/// Runs the views' rules in order over the objects of the loaded models (all, the visible ones or
	/// the selection set): the objects first lose the colours and visibility of an earlier run, then
	/// each rule's action applies to the objects it matches. The colour legend is filled after.
	/// </summary>
	private static void RunSmartViews(ViewerControllerState s, List<long> views, SmartViewExecutionSet executionSet)
	{
		var st = SmartViews(s);
		var scope = s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements)
			.Where(e => executionSet == SmartViewExecutionSet.SmartViewExecutionSet_All
				|| (executionSet == SmartViewExecutionSet.SmartViewExecutionSet_Visible ? !s.Hidden.Contains(e.Entity) : s.SelectionSet.Contains(e.Entity))).ToList();
		foreach (IfcElement e in scope)
		{
			s.Colors.Remove(e.Entity);
			s.Hidden.Remove(e.Entity);
			s.Transparent.Remove(e.Entity);
		}
		var colouredBy = new Dictionary<ulong, long>();
		var rules = views.Where(v => v != 0).SelectMany(v => NativeHeap.Items((void*)v)).ToList();
		foreach (long r in rules)
		{
			var rule = (SmartRule*)r;
			foreach (IfcElement e in scope)
			{
				bool match = RuleMatches(rule, e);
				switch (rule->Action())
				{
					case 0: if (match) s.Hidden.Remove(e.Entity); break;
					case 1: if (match) s.Hidden.Add(e.Entity); break;
					case 2: if (match) s.Transparent.Add(e.Entity); break;
					case 3:
					case 7:
						if (!match) break;
						s.Colors[e.Entity] = rule->Color();
						colouredBy[e.Entity] = r;
						if (rule->Action() == 7) s.Transparent.Add(e.Entity);
						break;
					case 4: if (match) s.Selection.Add(e.Entity); break;
					case 5: if (match) s.Hidden.Remove(e.Entity); else s.Hidden.Add(e.Entity); break;
					case 8: if (match) s.Selection.Remove(e.Entity); break;
				}
			}
		}
		st.Legend.Clear();
		foreach (long r in rules.Where(colouredBy.ContainsValue))
		{
			var rule = (SmartRule*)r;
			st.Legend.Add(Tuple.Create(rule->Value().Length > 0 ? rule->Value() : rule->PropertyName(), rule->Color(), colouredBy.Where(p => p.Value == r).Select(p => p.Key).ToList()));
		}
		FillLegend(s, views.Count == 1 && views[0] != 0 ? NativeString.ReadWide(((SmartView*)views[0])->Name()) : "");
	}

	/// <summary>Whether the object matches the rule: a rule without a property matches every object.</summary>
	private static bool RuleMatches(SmartRule* rule, IfcElement e)
	{
		if (rule->Property() <= 0)
			return true;
		string actual = ElementValue(e, rule->PropertyName());
		string expected = rule->Value();
		switch (rule->ConditionType())
		{
			case ConditionType.Exists: return actual != null;
			case ConditionType.Does_NOT_Exist:
			case ConditionType.Not_Exists: return actual == null;
		}
		if (actual == null)
			return false;
		bool numbers = double.TryParse(actual, NumberStyles.Float, CultureInfo.InvariantCulture, out double a) & double.TryParse(expected, NumberStyles.Float, CultureInfo.InvariantCulture, out double b);
		bool equal = string.Equals(actual, expected, StringComparison.OrdinalIgnoreCase);
		switch (rule->ConditionType())
		{
			case ConditionType.Answer_Is: return equal;
			case ConditionType.Answer_IsNot: return !equal;
			case ConditionType.Begins_With: return actual.StartsWith(expected, StringComparison.OrdinalIgnoreCase);
			case ConditionType.Contains: return actual.IndexOf(expected, StringComparison.OrdinalIgnoreCase) >= 0;
			case ConditionType.Ends_With: return actual.EndsWith(expected, StringComparison.OrdinalIgnoreCase);
			case ConditionType.Contained_In: return expected.Split(';', ',').Any(v => string.Equals(v.Trim(), actual, StringComparison.OrdinalIgnoreCase));
			case ConditionType.Has_Value_Different: return actual.Length > 0 && !equal;
			case ConditionType.Greater:
			case ConditionType.Greater_Than: return numbers && a > b;
			case ConditionType.Greater_Or_Equals:
			case ConditionType.Greater_Than_Or_Equal_To: return numbers && a >= b;
			case ConditionType.Less:
			case ConditionType.Less_Than: return numbers && a < b;
			case ConditionType.Less_Or_Equals:
			case ConditionType.Less_Than_Or_Equal_To: return numbers && a <= b;
			case ConditionType.Equals:
			case ConditionType.Equal: return numbers ? a == b : equal;
			case ConditionType.Different: return numbers ? a != b : !equal;
			case ConditionType.Is_True: return string.Equals(actual, "T", StringComparison.OrdinalIgnoreCase) || string.Equals(actual, "true", StringComparison.OrdinalIgnoreCase);
			case ConditionType.Is_False: return string.Equals(actual, "F", StringComparison.OrdinalIgnoreCase) || string.Equals(actual, "false", StringComparison.OrdinalIgnoreCase);
			case ConditionType.True_Or_False:
			case ConditionType.Bool_Has_Value: return actual.Length > 0;
			default: return false;
		}
	}

	/// <summary>The object's value of an attribute (Name, GlobalId, IFC class) or property; null when it has none.</summary>
	private static string ElementValue(IfcElement e, string name)
	{
		return name == "Name" ? e.Name : name == "GlobalId" ? e.GlobalId : name == "IFC class" ? e.IfcClass
			: e.PropertySets.SelectMany(p => p.Value).Where(p => p.Key == name).Select(p => p.Value).FirstOrDefault();
	}

	/// <summary>Shows the legend in the smart view properties grid: value, colour and count a row.</summary>
	private static void FillLegend(ViewerControllerState s, string title)
	{
		var host = s.Frontend.Controller.Host;
		RadGridView grid = host.GetSmartViewPropertyGrid();
		if (grid.Columns.Count == 0)
		{
			grid.Columns.Add("Value");
			grid.Columns.Add(new GridViewColorColumn("Color"));
			grid.Columns.Add("Count");
		}
		grid.Rows.Clear();
		foreach (var entry in SmartViews(s).Legend)
			grid.Rows.Add(entry.Item1, Color.FromArgb(entry.Item2), entry.Item3.Count);
		if (host.GetSmartViewPropertyName().Controls.Count > 0)
			host.GetSmartViewPropertyName().Controls[0].Text = title;
	}

	private static IEnumerable<string> LegendLines(SmartViewsState st, string separator)
	{
		Func<string, string> cell = v => separator == "," && v.IndexOfAny(new[] { ',', '"' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v;
		yield return string.Join(separator, "Value", "Color", "Count");
		foreach (var entry in st.Legend)
			yield return string.Join(separator, cell(entry.Item1), ColorTranslator.ToHtml(Color.FromArgb(entry.Item2)), entry.Item3.Count.ToString(CultureInfo.InvariantCulture));
	}

	// ---- the properties the editors offer ----------------------------------------------------

	/// <summary>
	/// The dropdown cache of the editors, filled with the properties of the loaded models' objects:
	/// the attributes Name, GlobalId and IFC class, then each property set's properties.
	/// </summary>
	private static DropdownCache* PropertyDropdown(ViewerControllerState s)
	{
		var st = SmartViews(s);
		if (st.DropdownCache == 0)
			st.DropdownCache = (long)NativeHeap.Alloc(8);
		var properties = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Attributes", "Name"), new KeyValuePair<string, string>("Attributes", "GlobalId"), new KeyValuePair<string, string>("Attributes", "IFC class") };
		foreach (var set in s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements).SelectMany(e => e.PropertySets))
			foreach (var p in set.Value)
				if (!properties.Any(x => x.Key == set.Key && x.Value == p.Key))
					properties.Add(new KeyValuePair<string, string>(set.Key, p.Key));
		var vector = (long*)LoadDropdownItems((DropdownCache*)st.DropdownCache, 0, null, true);
		var items = (long*)NativeHeap.Alloc((ulong)(8 * properties.Count));
		for (int i = 0; i < properties.Count; i++)
		{
			var item = (byte*)NativeHeap.Alloc(64);
			NativeString.InitWide(item, properties[i].Value);
			NativeString.InitWide(item + 32, properties[i].Key);
			items[i] = (long)item;
		}
		vector[0] = (long)items;
		vector[1] = vector[2] = (long)(items + properties.Count);
		return (DropdownCache*)st.DropdownCache;
	}
}
