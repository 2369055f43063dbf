// Stand-in for the viewer core's smart properties (property queries; an engine that cannot be
// had): the manager's presenter and controller, their tree of smart property sets and smart
// properties (a node's name in its first 32 bytes, its children as its items, a smart property's
// rules as a smart view), adding, editing, duplicating and removing them through the editor, export
// to and import from a .bcsp file (tab-separated lines: set, property, rule), and the values the
// smart properties give an object, which the properties panel lists: the first rule that matches
// the object gives its map value (or, for "Set value", the value of the rule's property).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zoom;

internal unsafe partial class Module1
{
	private const int ActionMapValue = 9, ActionSetValue = 10;

	/// <summary>The presenter and controller of the controller's smart property manager, and the Pro status event of its menu.</summary>
	internal static PropertyQueryManagerPresenter* PropertyQueryManager(ViewerController* vc, out PropertyQueryManagerController* controller, out Viewer.Events.NativeEventHandler* proStatusChanged)
	{
		var presenter = (PropertyQueryManagerPresenter*)NativeHeap.Alloc(8);
		controller = (PropertyQueryManagerController*)NativeHeap.Alloc(8);
		proStatusChanged = (Viewer.Events.NativeEventHandler*)NativeHeap.Alloc(8);
		SetField(presenter, "State", VcState(vc));
		SetField(controller, "Presenter", (long)presenter);
		VcSet(vc, "PropertyQueryPresenter", (long)presenter);
		return presenter;
	}

	private static List<long> PropertyQueryRoots(PropertyQueryManagerPresenter* presenter) => Field<List<long>>(presenter, "Roots") ?? new List<long>();

	private static PropertyQueryTreeNode* NewPropertyQueryNode(string name)
	{
		var node = (PropertyQueryTreeNode*)NativeHeap.Alloc(64);
		NativeString.InitWide(node, name);
		return node;
	}

	private static void RaisePresenterEvent(PropertyQueryManagerPresenter* presenter, string name, params object[] arguments) =>
		RaiseNativeEvent((void*)(long)(Fields(presenter).TryGetValue(name, out object e) ? e : 0L), arguments);

	/// <summary>The manager's window shows, its tree is built and its buttons follow the selection.</summary>
	internal static void PropertyQueryShowManager(PropertyQueryManagerPresenter* presenter)
	{
		RaisePresenterEvent(presenter, "VisibilityChanged", true);
		RaisePresenterEvent(presenter, "SelectionChanged");
	}

	/// <summary>The selected nodes are marked, so a rebuilt tree shows them selected.</summary>
	internal static void PropertyQuerySelectionChanged(PropertyQueryManagerPresenter* presenter)
	{
		foreach (long root in PropertyQueryRoots(presenter))
			foreach (long node in new[] { root }.Concat(NativeHeap.Items((void*)root)))
				SetField((void*)node, "Selected", NativeHeap.Items(presenter).Contains(node));
	}

	/// <summary>Add (Select), Edit, Duplicate, Remove, Export and Import of the manager; false when nothing was imported.</summary>
	internal static bool PropertyQueryCommand(PropertyQueryManagerController* controller, string command)
	{
		var presenter = (PropertyQueryManagerPresenter*)Field<long>(controller, "Presenter");
		var s = Field<ViewerControllerState>(presenter, "State");
		List<long> roots = PropertyQueryRoots(presenter);
		List<long> selected = NativeHeap.Items(presenter);
		long node = selected.Count == 1 ? selected[0] : 0;
		long parent = roots.Contains(node) ? 0 : roots.FirstOrDefault(r => NativeHeap.Items((void*)r).Contains(node));
		bool imported = false;
		switch (command)
		{
			case "Select":
				if (roots.Count == 0)
					roots.Add((long)NewPropertyQueryNode("Smart properties"));
				Fields(presenter)["Roots"] = roots;
				node = EditSmartProperty(s, 0, node != 0 && parent == 0 ? node : parent != 0 ? parent : roots[0]);
				break;
			case "Edit":
				node = parent != 0 ? EditSmartProperty(s, node, parent) : 0;
				break;
			case "Duplicate":
				if (parent == 0)
					return false;
				var copy = NewPropertyQueryNode(NativeString.ReadWide((void*)node) + " (2)");
				SetField(copy, "Query", (long)CopySmartView((SmartView*)Field<long>((void*)node, "Query"), true));
				((SmartView*)Field<long>(copy, "Query"))->SetName(NativeString.ReadWide(copy));
				NativeHeap.Items((void*)parent).Insert(NativeHeap.Items((void*)parent).IndexOf(node) + 1, (long)copy);
				node = (long)copy;
				break;
			case "Remove":
				foreach (long item in selected.ToList())
				{
					roots.Remove(item);
					roots.ForEach(r => NativeHeap.Items((void*)r).Remove(item));
				}
				node = 0;
				break;
			case "Export":
				string file = s.Frontend.AskUserForSaveFile?.Invoke("BCSP (*.bcsp)|*.bcsp", "Smart properties.bcsp", "");
				if (!string.IsNullOrEmpty(file))
					File.WriteAllLines(file, ExportSmartProperties(roots));
				return false;
			case "Import":
				string source = s.Frontend.AskUserForFile?.Invoke("bcsp", "");
				if (string.IsNullOrEmpty(source) || !File.Exists(source))
					return false;
				ImportSmartProperties(roots, File.ReadAllLines(source));
				Fields(presenter)["Roots"] = roots;
				imported = true;
				node = 0;
				break;
		}
		if (command != "Edit" || node != 0)
		{
			selected.Clear();
			if (node != 0)
				selected.Add(node);
			PropertyQuerySelectionChanged(presenter);
			s.ProjectModified = true;
			RaisePresenterEvent(presenter, "TreeChanged");
			RaisePresenterEvent(presenter, "SelectionChanged");
		}
		return imported;
	}

	/// <summary>Opens the editor on a copy of the smart property's rules (a new one when 0); Save keeps them and the name. The node saved, or 0.</summary>
	private static long EditSmartProperty(ViewerControllerState s, long node, long set)
	{
		var c = s.Frontend.Controller;
		Form form = c.Host.GetIGuiPropertyQueryEditorView().GetTableLayoutPanel().FindForm();
		SmartView* working = CopySmartView(node == 0 ? null : (SmartView*)Field<long>((void*)node, "Query"), node == 0);
		var editorController = (ISmartViewsEditorController*)NativeHeap.Alloc(8);
		Fields(editorController)["OnSave"] = (Action<long>)(view => form.DialogResult = DialogResult.OK);
		Fields(editorController)["OnCancel"] = (Action<long>)(view => form.DialogResult = DialogResult.Cancel);
		c.PropertyQueryEditor.SetEditorController(editorController);
		c.PropertyQueryEditor.EditSmartView(working, node != 0, false, PropertyDropdown(s));
		form.Text = NativeString.ReadWide(working->Name());
		if (!c.PropertyQueryEditorDialog.ShowDialog())
			return 0;
		if (node == 0)
		{
			node = (long)NewPropertyQueryNode("");
			NativeHeap.Items((void*)set).Add(node);
		}
		NativeString.AssignWide((void*)node, NativeString.ReadWide(working->Name()));
		SetField((void*)node, "Query", (long)working);
		return node;
	}

	private static List<string> ExportSmartProperties(List<long> roots)
	{
		var lines = new List<string>();
		foreach (long root in roots)
		{
			lines.Add("set\t" + NativeString.ReadWide((void*)root));
			foreach (long node in NativeHeap.Items((void*)root))
			{
				lines.Add("property\t" + NativeString.ReadWide((void*)node));
				lines.AddRange(QueryLines(Field<long>((void*)node, "Query")));
			}
		}
		return lines;
	}

	/// <summary>Reads exported lines: a set joins the set of its name, a property replaces the one of its name there.</summary>
	private static void ImportSmartProperties(List<long> roots, string[] lines)
	{
		long set = 0;
		SmartView* query = null;
		foreach (string[] cells in lines.Select(l => l.Split('\t')))
		{
			if (cells[0] == "set" && cells.Length > 1)
			{
				set = roots.FirstOrDefault(r => NativeString.ReadWide((void*)r) == cells[1]);
				if (set == 0)
					roots.Add(set = (long)NewPropertyQueryNode(cells[1]));
			}
			else if (cells[0] == "property" && cells.Length > 1 && set != 0)
			{
				List<long> properties = NativeHeap.Items((void*)set);
				long node = (long)NewPropertyQueryNode(cells[1]);
				query = CopySmartView(null, true);
				query->SetName(cells[1]);
				SetField((void*)node, "Query", (long)query);
				int at = properties.FindIndex(p => NativeString.ReadWide((void*)p) == cells[1]);
				if (at >= 0)
					properties[at] = node;
				else
					properties.Add(node);
			}
			else if (cells[0] == "rule" && cells.Length > 9 && query != null)
				ReadSmartRule(query, cells);
		}
	}

	/// <summary>The rows (name, value, set) the smart properties give the object in the properties panel.</summary>
	private static List<string[]> SmartPropertyRows(ViewerControllerState s, IfcElement e)
	{
		var rows = new List<string[]>();
		var presenter = (PropertyQueryManagerPresenter*)s.Get("PropertyQueryPresenter", 0L);
		foreach (long root in presenter == null ? new List<long>() : PropertyQueryRoots(presenter))
			foreach (long node in NativeHeap.Items((void*)root))
			{
				long rule = NativeHeap.Items((void*)Field<long>((void*)node, "Query"))
					.FirstOrDefault(r => (((SmartRule*)r)->Action() == ActionMapValue || ((SmartRule*)r)->Action() == ActionSetValue) && RuleMatches((SmartRule*)r, e));
				if (rule != 0)
					rows.Add(new[] { NativeString.ReadWide((void*)node), ((SmartRule*)rule)->Action() == ActionMapValue ? ((SmartRule*)rule)->QueryValue() : ElementValue(e, ((SmartRule*)rule)->PropertyName()) ?? "", NativeString.ReadWide((void*)root) });
			}
		return rows;
	}
}

namespace Zoom
{
	/// <summary>The events through which the presenter tells its view to show, rebuild its tree, update its buttons and expansion.</summary>
	public unsafe partial struct PropertyQueryManagerPresenter
	{
		private static void* Event(PropertyQueryManagerPresenter* presenter, string name)
		{
			var fields = NativeHeap.Fields(presenter);
			if (!fields.TryGetValue(name, out object e))
				fields[name] = e = (long)NativeHeap.Alloc(8);
			return (void*)(long)e;
		}

		public static Viewer.Events.NativeValueEvent* VisibilityChangedEvent(PropertyQueryManagerPresenter* presenter) => (Viewer.Events.NativeValueEvent*)Event(presenter, "VisibilityChanged");

		public static Viewer.Events.NativeVoidEvent* TreeChangedEvent(PropertyQueryManagerPresenter* presenter) => (Viewer.Events.NativeVoidEvent*)Event(presenter, "TreeChanged");

		public static Viewer.Events.NativeVoidEvent* SelectionChangedEvent(PropertyQueryManagerPresenter* presenter) => (Viewer.Events.NativeVoidEvent*)Event(presenter, "SelectionChanged");

		public static Viewer.Events.NativeVoidEvent* ExpansionChangedEvent(PropertyQueryManagerPresenter* presenter) => (Viewer.Events.NativeVoidEvent*)Event(presenter, "ExpansionChanged");
	}
}
