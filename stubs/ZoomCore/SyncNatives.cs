// Stand-in for the viewer core's synchronizing of the connected project's shared smart view sets,
// clash rule sets and table sets with the issue server (an engine that cannot be had). The sets
// under the online root of the smart view and table trees, and the clash rule sets marked online,
// are the project's; the store keeps them in the project's folder (IssueServer.SharedSetsFile):
// smartviews.txt and tables.txt in tab-separated set, view or table and rule lines (as the .bcsp
// export), clashrules.bcr as the .bcr export. Synchronizing sends a set changed here, takes one
// changed in the store, and asks the user (keep mine, take theirs, keep both) about one changed on
// both sides since the last synchronize; discard and reload takes the store's sets again. Offline
// nothing is synchronized, and discarding empties the online sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

internal unsafe partial class Module1
{
	/// <summary>The shared sets of each kind as they were at the last synchronize (GUID to the set's lines).</summary>
	private static readonly ConditionalWeakTable<ViewerControllerState, Dictionary<string, Dictionary<string, string>>> _synchronized = new ConditionalWeakTable<ViewerControllerState, Dictionary<string, Dictionary<string, string>>>();

	private static readonly string[] SharedKinds = { "SmartView", "ClashRule", "Table" };

	private static string SharedFileName(string kind) => kind == "SmartView" ? "smartviews.txt" : kind == "Table" ? "tables.txt" : "clashrules.bcr";

	/// <summary>A set's GUID, name and description, read from its lines.</summary>
	private static string[] SetHeader(string kind, string set)
	{
		if (kind != "ClashRule")
			return set.Split('\n')[0].Split('\t').Skip(1).ToArray();
		XElement x = XElement.Parse(set);
		return new[] { (string)x.Attribute("guid"), (string)x.Attribute("name"), (string)x.Attribute("description") };
	}

	private static string SmartRuleLine(SmartRule* rule) => string.Join("\t", "rule", (int)rule->ObjectType(), rule->Property(), rule->PropertyName(), rule->Condition(), (int)rule->ConditionType(), rule->Value(), rule->Action(), rule->Color(), rule->QueryValue());

	private static void ReadSmartRule(SmartView* query, string[] cells)
	{
		SmartRule* rule = query->InsertRule((int)query->RuleCount());
		rule->SetObjectType((Viewer.IfcObjectType)int.Parse(cells[1], CultureInfo.InvariantCulture));
		rule->SetProperty(int.Parse(cells[2], CultureInfo.InvariantCulture), cells[3]);
		rule->SetCondition(int.Parse(cells[4], CultureInfo.InvariantCulture), (ConditionType)int.Parse(cells[5], CultureInfo.InvariantCulture));
		rule->SetValue(cells[6]);
		rule->SetAction(int.Parse(cells[7], CultureInfo.InvariantCulture));
		rule->SetColor(int.Parse(cells[8], CultureInfo.InvariantCulture));
		rule->SetQueryValue(cells[9]);
	}

	private static IEnumerable<string> QueryLines(long query) => query == 0 ? new string[0] : NativeHeap.Items((void*)query).Select(r => SmartRuleLine((SmartRule*)r));

	/// <summary>The online root of the kind's tree (made when the tree has none yet).</summary>
	private static long SharedRoot(ViewerControllerState s, string kind)
	{
		if (kind == "SmartView")
		{
			SmartViewsState st = SmartViews(s);
			if (st.Online == 0)
			{
				st.Online = (long)NewSmartViewSet(ZoomGetText("TEXT_NOT_CONNECTED"));
				SetField((void*)st.Online, "Online", true);
				st.Local = (long)NewSmartViewSet("Local");
			}
			return st.Online;
		}
		TablesState tables = _tables.GetValue(s, _ => new TablesState());
		if (tables.Online == 0)
		{
			tables.Online = (long)NewTableSet(ZoomGetText("TEXT_NOT_CONNECTED"));
			SetField((void*)tables.Online, "Online", true);
			tables.Local = (long)NewTableSet("Local");
		}
		return tables.Online;
	}

	/// <summary>The project's sets of the kind as they are here, each as its lines.</summary>
	private static List<string> SharedSets(ViewerController* vc, string kind)
	{
		var s = VcState(vc);
		if (kind == "ClashRule")
			return ClashEngine(vc).Sets.Where(set => Field<bool>((void*)set.Set, "Online")).Select(set => ClashRuleSetXml(set).ToString(SaveOptions.DisableFormatting)).ToList();
		return NativeHeap.Items((void*)SharedRoot(s, kind)).Select(set => SetLines(kind, set)).ToList();
	}

	/// <summary>A smart view or table set as its lines (the store's and the export's format): the set, then each view or table and its rules.</summary>
	private static string SetLines(string kind, long set)
	{
		var lines = new List<string> { string.Join("\t", "set", kind == "SmartView" ? NativeString.ReadWide(GuidString((void*)set)) : NativeString.ReadWide((void*)set), Field<string>((void*)set, "Name", ""), Field<string>((void*)set, "Description", "")) };
		lines.AddRange(NativeHeap.Items((void*)set).SelectMany(item => ItemLines(kind, item)));
		return string.Join("\n", lines);
	}

	/// <summary>A view or table as its lines: the view or table line, then its (filter's) rules.</summary>
	private static IEnumerable<string> ItemLines(string kind, long item)
	{
		if (kind == "SmartView")
			return new[] { string.Join("\t", "view", NativeString.ReadWide(GuidString((void*)item)), NativeString.ReadWide(((SmartView*)item)->Name())) }.Concat(QueryLines(item));
		var properties = Field<List<string>>((void*)item, "Properties") ?? new List<string>();
		return new[] { string.Join("\t", new[] { "table", NativeString.ReadWide((void*)item), Field<string>((void*)item, "Name", ""), Field<string>((void*)item, "Description", ""), ((int)((Table*)item)->GetTableType()).ToString(CultureInfo.InvariantCulture) }.Concat(properties)) }.Concat(QueryLines(Field<long>((void*)item, "Filter")));
	}

	/// <summary>The project's sets of the kind become the sets given; the tree shows them.</summary>
	private static void SetSharedSets(ViewerController* vc, string kind, List<string> sets)
	{
		var s = VcState(vc);
		if (kind == "ClashRule")
		{
			ClashEngineState engine = ClashEngine(vc);
			engine.Sets.RemoveAll(set => Field<bool>((void*)set.Set, "Online"));
			foreach (XElement x in sets.Select(XElement.Parse).Reverse())
			{
				var set = new ClashRuleSetRecord { Guid = (string)x.Attribute("guid"), Name = (string)x.Attribute("name"), Description = (string)x.Attribute("description") };
				SetField((void*)set.Set, "Online", true);
				set.Rules.AddRange(x.Elements("ClashRule").Select(r => ClashRuleFromXml(r, set)));
				engine.Sets.Insert(0, set);
			}
			bool modified = s.ProjectModified;
			ClashRulesChanged(vc);
			s.ProjectModified = modified;
			return;
		}
		List<long> roots = NativeHeap.Items((void*)SharedRoot(s, kind));
		roots.Clear();
		roots.AddRange(sets.Select(set => ReadSet(kind, set, false)));
		if (s.Frontend.Controller == null)
			return;
		if (kind == "SmartView")
			FillSmartViewTree(s, 0);
		else
			FillTableTree(s, 0);
	}

	/// <summary>A set made from its lines (see SetLines); a copy (fresh) gets new GUIDs for the set and its items.</summary>
	private static long ReadSet(string kind, string lines, bool fresh)
	{
		string[][] set = lines.Split('\n').Select(l => l.Split('\t')).ToArray();
		long made = kind == "SmartView" ? (long)NewSmartViewSet(set[0][2]) : (long)NewTableSet(set[0][2]);
		if (!fresh)
			NativeString.AssignWide(kind == "SmartView" ? (void*)GuidString((void*)made) : (void*)made, set[0][1]);
		SetField((void*)made, "Description", set[0][3]);
		NativeHeap.Items((void*)made).AddRange(ReadItems(set.Skip(1), fresh));
		return made;
	}

	/// <summary>The views or tables of lines (see ItemLines), each with its rules.</summary>
	private static List<long> ReadItems(IEnumerable<string[]> lines, bool fresh)
	{
		var items = new List<long>();
		SmartView* query = null;
		foreach (string[] cells in lines)
		{
			if (cells[0] == "rule")
			{
				ReadSmartRule(query, cells);
				continue;
			}
			query = CopySmartView(null, true);
			long item = (long)query;
			if (cells[0] == "view")
			{
				if (!fresh)
					NativeString.AssignWide(GuidString(query), cells[1]);
				query->SetName(cells[2]);
			}
			else
			{
				item = (long)NativeHeap.Alloc(64);
				NativeString.InitWide((void*)item, fresh ? Guid.NewGuid().ToString() : cells[1]);
				SetField((void*)item, "Name", cells[2]);
				SetField((void*)item, "Description", cells[3]);
				SetField((void*)item, "Type", (Table.TableType)int.Parse(cells[4], CultureInfo.InvariantCulture));
				SetField((void*)item, "Properties", cells.Skip(5).ToList());
				SetField((void*)item, "Filter", (long)query);
			}
			items.Add(item);
		}
		return items;
	}

	private static Dictionary<string, string> Synchronized(ViewerControllerState s, string kind)
	{
		var kinds = _synchronized.GetValue(s, _ => new Dictionary<string, Dictionary<string, string>>());
		if (!kinds.TryGetValue(kind, out var sets))
			kinds[kind] = sets = new Dictionary<string, string>();
		return sets;
	}

	/// <summary>The store's sets of the kind, or none.</summary>
	private static List<string> StoredSets(string kind, string file)
	{
		if (file == null || !File.Exists(file))
			return new List<string>();
		if (kind == "ClashRule")
			return XElement.Load(file).Elements("ClashRuleSet").Select(x => x.ToString(SaveOptions.DisableFormatting)).ToList();
		var sets = new List<string>();
		foreach (string line in File.ReadAllLines(file).Where(l => l.Length > 0))
		{
			if (line.StartsWith("set\t") || sets.Count == 0)
				sets.Add(line);
			else
				sets[sets.Count - 1] += "\n" + line;
		}
		return sets;
	}

	/// <summary>Discard and reload: the project's sets of the kind become the store's (none offline); the online root takes the project's name.</summary>
	internal static void DiscardAndReloadShared(ViewerController* vc, string kind)
	{
		var s = VcState(vc);
		if (kind != "ClashRule")
			SetField((void*)SharedRoot(s, kind), "Name", ConnectedToServer ? s.Get("ConnectedProjectName", "") : ZoomGetText("TEXT_NOT_CONNECTED"));
		List<string> sets = ConnectedToServer ? StoredSets(kind, IssueServer.SharedSetsFile(SharedFileName(kind))) : new List<string>();
		SetSharedSets(vc, kind, sets);
		var synchronized = Synchronized(s, kind);
		synchronized.Clear();
		foreach (string set in sets)
			synchronized[SetHeader(kind, set)[0]] = set;
	}

	/// <summary>
	/// Synchronizes the project's sets of the kind with the store: a set changed only here is sent, one
	/// changed only there is taken, one changed on both sides is the user's choice (cancel stops).
	/// </summary>
	internal static void SynchronizeShared(ViewerController* vc, string kind)
	{
		var s = VcState(vc);
		string file = IssueServer.SharedSetsFile(SharedFileName(kind));
		if (!ConnectedToServer || file == null)
			return;
		var synchronized = Synchronized(s, kind);
		List<string> mine = SharedSets(vc, kind), theirs = StoredSets(kind, file), result = new List<string>();
		Func<string, string> guid = set => SetHeader(kind, set)[0];
		Func<string, string> stored = g => theirs.FirstOrDefault(t => guid(t) == g);
		Func<string, string> last = g => synchronized.TryGetValue(g, out string set) ? set : null;
		int remaining = mine.Count(m => m != last(guid(m)) && stored(guid(m)) != null && stored(guid(m)) != last(guid(m)) && stored(guid(m)) != m);
		int? forAll = null;
		foreach (string m in mine)
		{
			string t = stored(guid(m)), before = last(guid(m));
			if (m == before || t == m)
			{
				if (t != null)
					result.Add(t);
				continue;
			}
			if (t == null || t == before)
			{
				result.Add(m);
				continue;
			}
			string[] my = SetHeader(kind, m), their = SetHeader(kind, t);
			var ask = kind == "ClashRule" ? ClashEngine(vc).Frontend.AskRuleSetConflict : (name, description, newName, newDescription, count) => s.Frontend.AskSetConflict?.Invoke(kind, name, description, newName, newDescription, count) ?? new KeyValuePair<int, bool>((int)IfcViewer.ManagedDialogReturnValue.CANCEL, false);
			int answer = forAll ?? Ask(ask?.Invoke(my[1], my[2], their[1], their[2], remaining--), ref forAll);
			if (answer == (int)IfcViewer.ManagedDialogReturnValue.CANCEL)
				return;
			if (answer == (int)IfcViewer.ManagedDialogReturnValue.DISCARD_LATEST_CHANGES || answer == (int)IfcViewer.ManagedDialogReturnValue.KEEP_BOTH_VERSIONS)
				result.Add(t);
			if (answer != (int)IfcViewer.ManagedDialogReturnValue.DISCARD_LATEST_CHANGES)
				result.Add(answer == (int)IfcViewer.ManagedDialogReturnValue.KEEP_BOTH_VERSIONS ? m.Replace(my[0], Guid.NewGuid().ToString()) : m);
		}
		// A set new in the store is taken; one removed here goes, unless it was changed there since.
		result.AddRange(theirs.Where(t => !mine.Any(m => guid(m) == guid(t)) && last(guid(t)) != t));
		if (kind == "ClashRule")
			new XElement("ClashRuleSets", result.Select(XElement.Parse)).Save(file);
		else
			File.WriteAllLines(file, result);
		SetSharedSets(vc, kind, result);
		synchronized.Clear();
		foreach (string set in result)
			synchronized[guid(set)] = set;
	}

	/// <summary>Share: the local sets of the kind join the project's, to be sent at the next synchronize.</summary>
	private static void ShareAll(ViewerController* vc, string kind)
	{
		var s = VcState(vc);
		long root = SharedRoot(s, kind);
		List<long> local = NativeHeap.Items((void*)(kind == "SmartView" ? SmartViews(s).Local : _tables.GetValue(s, _ => new TablesState()).Local));
		NativeHeap.Items((void*)root).AddRange(local);
		local.Clear();
		s.ProjectModified = true;
		if (kind == "SmartView")
			FillSmartViewTree(s, 0);
		else
			FillTableTree(s, 0);
	}

	/// <summary>
	/// A drop in the smart view tree: a set moves to the top set of the node it is dropped on (from the
	/// local sets onto the project's it is shared), a view to the set dropped on or of the view dropped on.
	/// </summary>
	internal static void SmartViewTreeViewDragEnding(ViewerController* vc, long item, long target)
	{
		var s = VcState(vc);
		SmartViewsState st = SmartViews(s);
		List<long> sets = NativeHeap.Items((void*)st.Online).Concat(NativeHeap.Items((void*)st.Local)).ToList();
		Func<long, long> setOf = x => sets.Contains(x) ? x : sets.FirstOrDefault(set => NativeHeap.Items((void*)set).Contains(x));
		long into = sets.Contains(item) ? (target == st.Online || target == st.Local ? target : (long)RootSetOf(st, (SmartViewSet*)setOf(target))) : setOf(target);
		if (item == 0 || into == 0 || item == target)
			return;
		foreach (long set in sets.Concat(new[] { st.Online, st.Local }))
			NativeHeap.Items((void*)set).Remove(item);
		NativeHeap.Items((void*)into).Add(item);
		s.ProjectModified = true;
		FillSmartViewTree(s, item);
	}

	/// <summary>
	/// A drop in the tables tree: a set moves to the top set it is dropped on or under (from the local
	/// sets onto the project's it is shared), a table to the set dropped on or of the table dropped on.
	/// </summary>
	internal static void TablesTreeViewDragEnding(ViewerController* vc, long item, long target)
	{
		var s = VcState(vc);
		TablesState st = _tables.GetValue(s, _ => new TablesState());
		long[] roots = { st.Online, st.Local };
		List<long> sets = roots.SelectMany(root => NativeHeap.Items((void*)root)).ToList();
		Func<long, long> setOf = x => sets.Contains(x) ? x : sets.FirstOrDefault(set => NativeHeap.Items((void*)set).Contains(x));
		long into = sets.Contains(item) ? (roots.Contains(target) ? target : roots.FirstOrDefault(root => NativeHeap.Items((void*)root).Contains(setOf(target)))) : setOf(target);
		if (item == 0 || into == 0 || item == target)
			return;
		foreach (long set in sets.Concat(roots))
			NativeHeap.Items((void*)set).Remove(item);
		NativeHeap.Items((void*)into).Add(item);
		s.ProjectModified = true;
		FillTableTree(s, item);
	}

	/// <summary>The synchronize, discard and share commands of the smart view and table lists; true when it was one.</summary>
	private static bool SharedItemsEdit(ViewerController* vc, string kind, string action)
	{
		if (kind != "SmartView" && kind != "Table")
			return false;
		if (action == "Synchronize")
			SynchronizeShared(vc, kind);
		else if (action == "DiscardAndReload")
			DiscardAndReloadShared(vc, kind);
		else if (action == "Share")
			ShareAll(vc, kind);
		else
			return false;
		return true;
	}

	/// <summary>The project's synchronize: its sets of each kind, then its issues through the issue panel.</summary>
	private static void SynchronizeProject(ViewerController* vc)
	{
		if (!ConnectedToServer)
			return;
		foreach (string kind in SharedKinds)
			SynchronizeShared(vc, kind);
		VcState(vc).Frontend.Controller?.IssuePanelAdapter?.Synchronize();
		VcState(vc).ProjectModified = false;
	}
}
