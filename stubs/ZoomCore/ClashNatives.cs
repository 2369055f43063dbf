// Stand-in for the native viewer core's clash engine and its view models: the clash rule sets and
// rules of a controller (flags, minimum distance, source and target sets), the rules tree and the
// conflict toolbar's commands, clash runs, grouping, statuses (new, ignored, reported), the clash
// properties, zoom to clash and the export and import of rule sets. Nothing is drawn, so the engine
// finds no point, surface or volume clashes: it finds duplicates, the elements of a rule's source
// and target sets that share a GlobalId. A set without rules holds every element; a rule of a set
// takes the elements whose IFC class or name equals its value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Zoom.Conflicts.ViewModel;

/// <summary>A clash rule: its native block (the flags), its source and target sets (smart views) and texts.</summary>
internal sealed unsafe class ClashRuleRecord
{
    public readonly IntPtr Rule = (IntPtr)NativeHeap.Alloc(1024), Source = (IntPtr)NativeHeap.Alloc(512), Target = (IntPtr)NativeHeap.Alloc(512);
    public string Guid = System.Guid.NewGuid().ToString(), Title = "", Description = "", ModifiedBy = Environment.UserName;
    public ClashRuleSetRecord Set;
}

internal sealed unsafe class ClashRuleSetRecord
{
    public readonly IntPtr Set = (IntPtr)NativeHeap.Alloc(176);
    public string Guid = System.Guid.NewGuid().ToString();
    public readonly List<ClashRuleRecord> Rules = new List<ClashRuleRecord>();
    public string Name { get { return NativeHeap.Fields((void*)Set).TryGetValue("Name", out object v) ? (string)v : ""; } set { NativeHeap.Fields((void*)Set)["Name"] = value; } }
    public string Description { get { return NativeHeap.Fields((void*)Set).TryGetValue("Description", out object v) ? (string)v : ""; } set { NativeHeap.Fields((void*)Set)["Description"] = value; } }
}

/// <summary>A clash found by a run: a duplicate of two elements sharing a GlobalId.</summary>
internal sealed class ClashRecord
{
    public string Id, RuleTitle;
    public IfcElement Source, Target;
    public ModelRecord SourceModel, TargetModel;
    public string Title => "Duplicate " + Source.GlobalId;
}

/// <summary>The frontend's side of the clash engine: the editors, the results tree and the questions it asks.</summary>
internal sealed class ClashFrontend
{
    public Action<ClashRuleRecord, bool> EditRule;
    public Func<ClashRuleSetRecord, bool> EditRuleSet;
    public Action CloseRuleEditor;
    public Action<ClashEngineState> ShowResults;
    public Action<string, List<string[]>> ShowProperties;
    public Action<string> CopyValue;
    public Func<string, string, string, string, int, KeyValuePair<int, bool>> AskRuleSetConflict;
    public Func<string, string, int, KeyValuePair<int, bool>> AskRuleConflict;
}

/// <summary>The clash engine of one controller.</summary>
internal sealed class ClashEngineState
{
    public readonly List<ClashRuleSetRecord> Sets = new List<ClashRuleSetRecord>();
    public readonly List<IntPtr> Selection = new List<IntPtr>();
    public readonly Dictionary<IntPtr, object> ItemRecords = new Dictionary<IntPtr, object>();
    public ClashRuleRecord Editing;
    public bool EditingIsNew;
    /// <summary>The flags of the rule being edited as they were, put back when the editor is cancelled.</summary>
    public Dictionary<string, object> EditingFlags;
    /// <summary>The clashes of the last run, and the status of every clash seen (by id).</summary>
    public readonly List<ClashRecord> Results = new List<ClashRecord>();
    public readonly Dictionary<string, int> Statuses = new Dictionary<string, int>();
    public readonly HashSet<string> SelectedClashes = new HashSet<string>();
    /// <summary>The components (entities) selected in the results tree, and the rows the clash properties show.</summary>
    public List<ulong> SelectedComponents = new List<ulong>();
    public List<string[]> PropertyRows = new List<string[]>();
    public readonly HashSet<string> RunRules = new HashSet<string>();
    public string ResultsTitle = "";
    public IntPtr RulesViewModel, ToolbarViewModel;
    public readonly ClashFrontend Frontend = new ClashFrontend();
}

internal unsafe partial class Module1
{
    private static readonly Dictionary<IntPtr, ClashEngineState> _clashEngines = new Dictionary<IntPtr, ClashEngineState>();

    internal static ClashEngineState ClashEngine(ViewerController* vc)
    {
        if (!_clashEngines.TryGetValue((IntPtr)vc, out ClashEngineState engine))
            _clashEngines[(IntPtr)vc] = engine = new ClashEngineState();
        return engine;
    }

    private static ViewerController* ControllerOf(void* viewModel) => (ViewerController*)(long)NativeHeap.Fields(viewModel)["Controller"];

    internal static ConflictRulesViewModel* CreateConflictRulesViewModel(ViewerController* vc)
    {
        var viewModel = NativeHeap.Alloc(8);
        NativeHeap.Fields(viewModel)["Controller"] = (long)vc;
        ClashEngine(vc).RulesViewModel = (IntPtr)viewModel;
        return (ConflictRulesViewModel*)viewModel;
    }

    internal static ConflictToolbarViewModel* CreateConflictToolbarViewModel(ViewerController* vc)
    {
        var viewModel = NativeHeap.Alloc(8);
        NativeHeap.Fields(viewModel)["Controller"] = (long)vc;
        ClashEngine(vc).ToolbarViewModel = (IntPtr)viewModel;
        return (ConflictToolbarViewModel*)viewModel;
    }

    /// <summary>The toolbar's CanExecuteChanged and VisibilityChanged events.</summary>
    internal static Viewer.Events.NativeVoidEvent* ConflictToolbarEvent(ConflictToolbarViewModel* viewModel, string name)
    {
        var fields = NativeHeap.Fields(viewModel);
        if (!fields.TryGetValue(name, out object v))
            fields[name] = v = (long)NativeHeap.Alloc(8);
        return (Viewer.Events.NativeVoidEvent*)(long)v;
    }

    private static ClashEngineState ToolbarEngine(ConflictToolbarViewModel* viewModel) => ClashEngine(ControllerOf(viewModel));

    /// <summary>The rule sets and rules selected in the rules tree.</summary>
    private static List<object> SelectedRecords(ClashEngineState engine)
    {
        if (engine.RulesViewModel != IntPtr.Zero && NativeHeap.Fields((void*)engine.RulesViewModel).TryGetValue("Selection", out object items))
        {
            engine.Selection.Clear();
            engine.Selection.AddRange((List<IntPtr>)items);
        }
        return engine.Selection.Where(engine.ItemRecords.ContainsKey).Select(i => engine.ItemRecords[i]).ToList();
    }

    /// <summary>Rebuilds the rules tree (a node per set, below it a node per rule) and tells the views.</summary>
    internal static void ClashRulesChanged(ViewerController* vc)
    {
        ClashEngineState engine = ClashEngine(vc);
        if (engine.RulesViewModel == IntPtr.Zero) return;
        var viewModel = (ConflictRulesViewModel*)engine.RulesViewModel;
        var selected = SelectedRecords(engine);
        TreeViewNodeItem* root = ConflictRulesViewModel.Tree(viewModel);
        NativeHeap.Items(root).Clear();
        engine.ItemRecords.Clear();
        engine.Selection.Clear();
        TreeViewNodeItem* add(void* parent, string text, object record)
        {
            var item = (TreeViewNodeItem*)NativeHeap.Alloc(64);
            NativeString.InitWide(item, text);
            NativeString.InitWide((byte*)item + 32, record is ClashRuleSetRecord ? "ClashDetection_ClashRuleSet" : "");
            NativeHeap.Items(parent).Add((long)item);
            NativeHeap.Fields(item)["Expanded"] = true;
            NativeHeap.Fields(item)["Selected"] = selected.Contains(record);
            if (selected.Contains(record)) engine.Selection.Add((IntPtr)item);
            engine.ItemRecords[(IntPtr)item] = record;
            return item;
        }
        foreach (ClashRuleSetRecord set in engine.Sets)
        {
            TreeViewNodeItem* setItem = add(root, set.Name, set);
            foreach (ClashRuleRecord rule in set.Rules) add(setItem, rule.Title, rule);
        }
        NativeHeap.Fields(viewModel)["Selection"] = new List<IntPtr>(engine.Selection);
        NativeHeap.Fields(viewModel)["Rules"] = engine.Sets.Sum(s => s.Rules.Count);
        VcState(vc).ProjectModified = true;
        RaiseNativeEvent(ConflictRulesViewModel.TreeChangedEvent(viewModel));
        ClashToolbarChanged(engine);
    }

    internal static void ClashRulesSelectionChanged(ConflictRulesViewModel* viewModel) => ClashToolbarChanged(ClashEngine(ControllerOf(viewModel)));

    private static void ClashToolbarChanged(ClashEngineState engine)
    {
        if (engine.ToolbarViewModel == IntPtr.Zero) return;
        RaiseNativeEvent(ConflictToolbarEvent((ConflictToolbarViewModel*)engine.ToolbarViewModel, "CanExecuteChanged"));
        RaiseNativeEvent(ConflictToolbarEvent((ConflictToolbarViewModel*)engine.ToolbarViewModel, "VisibilityChanged"));
    }

    private static ClashRuleSetRecord NewClashRuleSet(ClashEngineState engine, string name)
    {
        var set = new ClashRuleSetRecord { Name = name };
        // A set made while connected is the connected project's, synchronized with its store.
        NativeHeap.Fields((void*)set.Set)["Online"] = ConnectedToServer;
        engine.Sets.Add(set);
        return set;
    }

    /// <summary>A new rule starts as a duplicate and hard clash rule within its set.</summary>
    private static ClashRuleRecord NewClashRule(ClashRuleSetRecord set)
    {
        var rule = new ClashRuleRecord { Set = set, Title = "Clash rule " + (set.Rules.Count + 1) };
        ClashRule_SetIsHardTypeEnabled((Zoom.ClashRule*)rule.Rule, true);
        ClashRule_SetIsDuplicateTypeEnabled((Zoom.ClashRule*)rule.Rule, true);
        return rule;
    }

    // ---- toolbar commands (the view model's Add, Edit, Remove, Run, Import, Export) --------------

    /// <summary>Add: a new rule in the selected set (a new set when none is selected), opened in the rule editor.</summary>
    internal static void ClashToolbarAdd(ConflictToolbarViewModel* viewModel)
    {
        ClashEngineState engine = ToolbarEngine(viewModel);
        object selected = SelectedRecords(engine).FirstOrDefault();
        ClashRuleSetRecord set = selected as ClashRuleSetRecord ?? (selected as ClashRuleRecord)?.Set ?? NewClashRuleSet(engine, "Clash rule set " + (engine.Sets.Count + 1));
        engine.Editing = NewClashRule(set);
        engine.EditingIsNew = true;
        engine.Frontend.EditRule?.Invoke(engine.Editing, false);
    }

    /// <summary>Edit: the selected rule in the rule editor, or the selected set in the set editor.</summary>
    internal static void ClashToolbarEdit(ConflictToolbarViewModel* viewModel, bool readOnly)
    {
        ClashEngineState engine = ToolbarEngine(viewModel);
        object selected = SelectedRecords(engine).FirstOrDefault();
        if (selected is ClashRuleRecord rule)
        {
            engine.Editing = rule;
            engine.EditingIsNew = false;
            engine.EditingFlags = new Dictionary<string, object>(NativeHeap.Fields((void*)rule.Rule));
            engine.Frontend.EditRule?.Invoke(rule, readOnly);
        }
        else if (selected is ClashRuleSetRecord set && !readOnly && engine.Frontend.EditRuleSet != null && engine.Frontend.EditRuleSet(set))
        {
            ClashRulesChanged(ControllerOf(viewModel));
        }
    }

    internal static void ClashToolbarRemove(ConflictToolbarViewModel* viewModel)
    {
        ClashEngineState engine = ToolbarEngine(viewModel);
        foreach (object record in SelectedRecords(engine))
        {
            if (record is ClashRuleRecord rule) rule.Set.Rules.Remove(rule);
            else engine.Sets.Remove((ClashRuleSetRecord)record);
        }
        engine.Selection.Clear();
        NativeHeap.Fields((void*)engine.RulesViewModel)["Selection"] = new List<IntPtr>();
        ClashRulesChanged(ControllerOf(viewModel));
    }

    internal static void ClashToolbarRun(ConflictToolbarViewModel* viewModel) => ViewerControllerRunConflicts(ControllerOf(viewModel));

    internal static bool ClashToolbarCan(ConflictToolbarViewModel* viewModel, string command)
    {
        ClashEngineState engine = ToolbarEngine(viewModel);
        switch (command)
        {
            case "Run": return ViewerControllerCanRunConflicts(ControllerOf(viewModel));
            case "Edit": return SelectedRecords(engine).Count == 1;
            case "Remove": return SelectedRecords(engine).Count > 0;
            case "Export": return engine.Sets.Count > 0;
            default: return true;
        }
    }

    // ---- the rule editor --------------------------------------------------------------------

    internal static bool ClashRuleFlag(Zoom.ClashRule* rule, string name) => Field<bool>(rule, name);

    internal static double ClashRuleMinimumDistance(Zoom.ClashRule* rule) => Field<double>(rule, "MinimumDistance");

    /// <summary>The source and target editors offer the loaded models' properties, as the smart view editor does.</summary>
    internal static DropdownCache* ClashRulePropertyDropdown(ViewerController* vc) => PropertyDropdown(VcState(vc));

    /// <summary>The rule editor saved: the rule takes its title and description, a new rule joins its set.</summary>
    internal static void ClashRuleEditorSaved(ViewerController* vc, string title, string description)
    {
        ClashEngineState engine = ClashEngine(vc);
        if (engine.Editing == null) return;
        engine.Editing.Title = title;
        engine.Editing.Description = description;
        engine.Editing.ModifiedBy = Environment.UserName;
        if (engine.EditingIsNew) engine.Editing.Set.Rules.Add(engine.Editing);
        engine.Editing = null;
        engine.Frontend.CloseRuleEditor?.Invoke();
        ClashRulesChanged(vc);
    }

    internal static void ClashRuleEditorCancelled(ViewerController* vc)
    {
        ClashEngineState engine = ClashEngine(vc);
        if (engine.Editing != null && !engine.EditingIsNew)
        {
            NativeHeap.Fields((void*)engine.Editing.Rule).Clear();
            foreach (var flag in engine.EditingFlags) NativeHeap.Fields((void*)engine.Editing.Rule)[flag.Key] = flag.Value;
        }
        ClashEngine(vc).Editing = null;
        ClashEngine(vc).Frontend.CloseRuleEditor?.Invoke();
    }

    /// <summary>The set editor's OK: the selected set takes the name and description.</summary>
    internal static void ClashRenameSelectedSet(ViewerController* vc, string name, string description)
    {
        if (SelectedRecords(ClashEngine(vc)).FirstOrDefault() is ClashRuleSetRecord set)
        {
            set.Name = name;
            set.Description = description;
        }
    }

    // ---- runs and results -------------------------------------------------------------------

    /// <summary>The elements of a set: every element of the loaded models, or those whose class or name equals a rule's value.</summary>
    private static List<KeyValuePair<ModelRecord, IfcElement>> ClashSetElements(ViewerControllerState s, IntPtr set)
    {
        var values = NativeHeap.Items((void*)set).Select(r => ((SmartRule*)r)->Value()).Where(v => v.Length > 0).ToList();
        return s.Models.Where(m => m.Loaded && m.Ifc != null).SelectMany(m => m.Ifc.Elements.Select(e => new KeyValuePair<ModelRecord, IfcElement>(m, e)))
            .Where(p => values.Count == 0 || values.Any(v => string.Equals(v, p.Value.IfcClass, StringComparison.OrdinalIgnoreCase) || v == p.Value.Name)).ToList();
    }

    /// <summary>Runs the selected rules (all rules when none is selected) and shows their clashes.</summary>
    internal static void ClashRun(ViewerController* vc)
    {
        ClashEngineState engine = ClashEngine(vc);
        ViewerControllerState s = VcState(vc);
        var selected = SelectedRecords(engine);
        var rules = engine.Sets.SelectMany(set => set.Rules).Where(r => selected.Count == 0 || selected.Contains(r) || selected.Contains(r.Set)).ToList();
        engine.Results.Clear();
        engine.SelectedClashes.Clear();
        engine.RunRules.Clear();
        foreach (ClashRuleRecord rule in rules)
        {
            engine.RunRules.Add(rule.Guid);
            if (!Field<bool>((void*)rule.Rule, "Duplicate")) continue;
            var targets = ClashSetElements(s, rule.Target).ToLookup(p => p.Value.GlobalId);
            var seen = new HashSet<string>();
            foreach (var source in ClashSetElements(s, rule.Source))
            {
                foreach (var target in targets[source.Value.GlobalId].Where(t => t.Value != source.Value))
                {
                    string id = rule.Guid + "/" + string.Join("/", new[] { source.Key.Path + "#" + source.Value.StepId, target.Key.Path + "#" + target.Value.StepId }.OrderBy(x => x, StringComparer.Ordinal));
                    if (seen.Add(id))
                        engine.Results.Add(new ClashRecord { Id = id, RuleTitle = rule.Title, Source = source.Value, SourceModel = source.Key, Target = target.Value, TargetModel = target.Key });
                }
            }
        }
        engine.ResultsTitle = rules.Count == 1 ? rules[0].Title : string.Join(", ", rules.Select(r => r.Title));
        engine.Frontend.ShowResults?.Invoke(engine);
    }

    internal static void ClashShowResults(ViewerController* vc) => ClashEngine(vc).Frontend.ShowResults?.Invoke(ClashEngine(vc));

    internal static int ClashStatus(ViewerController* vc, string id) => ClashEngine(vc).Statuses.TryGetValue(id, out int status) ? status : 0;

    /// <summary>The selected clashes take the status (0 new, 1 ignored, 2 reported).</summary>
    internal static void ClashSetStatus(ViewerController* vc, int status)
    {
        foreach (string id in ClashEngine(vc).SelectedClashes) ClashEngine(vc).Statuses[id] = status;
    }

    /// <summary>
    /// The results tree's selection: the clashes and the components. The clash properties show the
    /// one selected component's properties, else the one selected clash's.
    /// </summary>
    internal static void ClashSelect(ViewerController* vc, IEnumerable<string> ids, List<ulong> components)
    {
        ClashEngineState engine = ClashEngine(vc);
        engine.SelectedClashes.Clear();
        engine.SelectedClashes.UnionWith(ids);
        engine.SelectedComponents = components;
        IfcElement e = components.Count == 1 ? ViewerControllerFindElement(VcState(vc), components[0]) : null;
        ClashRecord c = engine.SelectedClashes.Count == 1 ? engine.Results.FirstOrDefault(r => engine.SelectedClashes.Contains(r.Id)) : null;
        engine.PropertyRows = e != null ? new[] { new[] { "Name", e.Name }, new[] { "GlobalId", e.GlobalId }, new[] { "IFC class", e.IfcClass } }.Concat(e.PropertySets.SelectMany(set => set.Value.Select(p => new[] { p.Key, p.Value }))).ToList()
            : c != null ? new List<string[]> { new[] { "Name", c.Title }, new[] { "Status", ((IfcViewer.ManagedConflictTrackerStatus)ClashStatus(vc, c.Id)).ToString() }, new[] { "Rule", c.RuleTitle },
                new[] { "Source", Path.GetFileName(c.SourceModel.Path) + ": " + c.Source.Title }, new[] { "Target", Path.GetFileName(c.TargetModel.Path) + ": " + c.Target.Title } }
            : new List<string[]>();
        engine.Frontend.ShowProperties?.Invoke(e?.Title ?? c?.Title ?? "", engine.PropertyRows);
    }

    /// <summary>Zoom to clash: the camera fits the selected components, else both components of the selected clashes.</summary>
    internal static void ClashZoom(ViewerController* vc)
    {
        ClashEngineState engine = ClashEngine(vc);
        var entities = new HashSet<ulong>(engine.SelectedComponents.Count > 0 ? engine.SelectedComponents
            : engine.Results.Where(c => engine.SelectedClashes.Contains(c.Id)).SelectMany(c => new[] { c.Source.Entity, c.Target.Entity }));
        if (entities.Count > 0) VcFit(VcState(vc), CameraDirection, e => entities.Contains(e.Entity));
    }

    /// <summary>Copy value: the value of the clash properties' selected row (ClashPropertiesCell) to the clipboard.</summary>
    internal static void ClashCopyValue(ViewerController* vc)
    {
        List<string[]> rows = ClashEngine(vc).PropertyRows;
        int row = VcGet(vc, "ClashPropertiesCell", new[] { -1, -1 })[1];
        if (row >= 0 && row < rows.Count) ClashEngine(vc).Frontend.CopyValue?.Invoke(rows[row][1]);
    }

    /// <summary>Whether the clash was found by the last run of its rule (null when the rule has not run since).</summary>
    internal static bool? ClashFound(ViewerController* vc, string id)
    {
        ClashEngineState engine = ClashEngine(vc);
        if (!engine.RunRules.Contains(id.Split('/')[0])) return null;
        return engine.Results.Any(c => c.Id == id);
    }

    /// <summary>The group key of a clash under the grouping settings (source or target component, storey).</summary>
    internal static string ClashGroup(ViewerController* vc, ClashRecord clash)
    {
        int groupBy = ViewerControllerGetClashGrouping(vc);
        var keys = new List<string>();
        if ((groupBy & 1) != 0) keys.Add(clash.Source.Title);
        if ((groupBy & 2) != 0) keys.Add(clash.Target.Title);
        if ((groupBy & 8) != 0) { IfcElement e = clash.Source; while (e != null && e.IfcClass != "IFCBUILDINGSTOREY") e = e.Parent; keys.Add(e?.Title ?? ""); }
        var property = ViewerControllerGetValue(vc, "ClashGroupProperty") as ManagedPropertyAttributes;
        if (property?.PropertyType == PropertyType.Property)
            keys.Add(clash.Source.PropertySets.Where(s => s.Key == property.PropertySetName).SelectMany(s => s.Value).FirstOrDefault(p => p.Key == property.PropertyName).Value ?? "");
        return keys.Count == 0 ? "Duplicates" : string.Join(" / ", keys);
    }

    /// <summary>The grouping dialog's property dropdown: the property sets' properties of the loaded elements, each once.</summary>
    internal static DropdownCache* ClashGroupingDropdown(ViewerController* vc)
    {
        var cache = (DropdownCache*)NativeHeap.Alloc(8);
        var properties = VcState(vc).Models.Where(m => m.Loaded && m.Ifc != null).SelectMany(m => m.Ifc.Elements)
            .SelectMany(e => e.PropertySets.SelectMany(s => s.Value.Select(p => new KeyValuePair<string, string>(s.Key, p.Key)))).Distinct().ToList();
        var items = (long*)NativeHeap.Alloc((ulong)(8 * Math.Max(properties.Count, 1)));
        for (int i = 0; i < properties.Count; i++)
        {
            void* item = NativeHeap.Alloc(64);
            NativeString.InitWide(item, properties[i].Value);
            NativeString.InitWide((byte*)item + 32, properties[i].Key);
            NativeHeap.Fields(item)["Index"] = i;
            NativeHeap.Fields(item)["Type"] = (int)PropertyType.Property;
            items[i] = (long)item;
        }
        var vector = (long*)LoadDropdownItems(cache, 0, null, true);
        vector[0] = (long)items;
        vector[1] = vector[2] = (long)(items + properties.Count);
        return cache;
    }

    // ---- export and import of rule sets -----------------------------------------------------

    private static XElement ClashSetXml(IntPtr set) =>
        new XElement("Set", NativeHeap.Items((void*)set).Select(r => new XElement("Rule", new XAttribute("value", ((SmartRule*)r)->Value()),
            new XAttribute("property", ((SmartRule*)r)->Property()), new XAttribute("propertyName", ((SmartRule*)r)->PropertyName()),
            new XAttribute("condition", ((SmartRule*)r)->Condition()), new XAttribute("conditionType", (int)((SmartRule*)r)->ConditionType()))));

    internal static void ClashToolbarExport(ConflictToolbarViewModel* viewModel)
    {
        ViewerController* vc = ControllerOf(viewModel);
        string file = VcState(vc).Frontend.AskUserForSaveFile?.Invoke("BCR (*.bcr)|*.bcr", "ClashRules.bcr", "");
        if (string.IsNullOrEmpty(file)) return;
        new XElement("ClashRuleSets", ClashEngine(vc).Sets.Select(ClashRuleSetXml)).Save(file);
    }

    private static XElement ClashRuleSetXml(ClashRuleSetRecord set) => new XElement("ClashRuleSet",
        new XAttribute("guid", set.Guid), new XAttribute("name", set.Name), new XAttribute("description", set.Description),
        set.Rules.Select(r => new XElement("ClashRule", new XAttribute("guid", r.Guid), new XAttribute("title", r.Title), new XAttribute("description", r.Description),
            new XAttribute("modifiedBy", r.ModifiedBy), NativeHeap.Fields((void*)r.Rule).Select(f => new XAttribute(f.Key, f.Value)),
            new XElement("Source", ClashSetXml(r.Source).Elements()), new XElement("Target", ClashSetXml(r.Target).Elements()))));

    private static ClashRuleRecord ClashRuleFromXml(XElement x, ClashRuleSetRecord set)
    {
        var rule = new ClashRuleRecord { Set = set, Guid = (string)x.Attribute("guid"), Title = (string)x.Attribute("title"), Description = (string)x.Attribute("description"), ModifiedBy = (string)x.Attribute("modifiedBy") };
        foreach (XAttribute a in x.Attributes().Where(a => !new[] { "guid", "title", "description", "modifiedBy" }.Contains(a.Name.LocalName)))
            NativeHeap.Fields((void*)rule.Rule)[a.Name.LocalName] = a.Name.LocalName == "MinimumDistance" ? (object)(double)a : (bool)a;
        foreach (var part in new[] { new KeyValuePair<string, IntPtr>("Source", rule.Source), new KeyValuePair<string, IntPtr>("Target", rule.Target) })
        {
            foreach (XElement r in x.Element(part.Key).Elements("Rule"))
            {
                var smartRule = (SmartRule*)NativeHeap.Alloc(416);
                smartRule->SetValue((string)r.Attribute("value"));
                smartRule->SetProperty((int?)r.Attribute("property") ?? -1, (string)r.Attribute("propertyName") ?? "");
                smartRule->SetCondition((int?)r.Attribute("condition") ?? -1, (ConditionType)((int?)r.Attribute("conditionType") ?? (int)ConditionType.Not_Exists));
                NativeHeap.Items((void*)part.Value).Add((long)smartRule);
            }
        }
        return rule;
    }

    private static bool SameClashRule(ClashRuleRecord a, ClashRuleRecord b) =>
        a.Title == b.Title && a.Description == b.Description && NativeHeap.Fields((void*)a.Rule).OrderBy(f => f.Key).SequenceEqual(NativeHeap.Fields((void*)b.Rule).OrderBy(f => f.Key));

    /// <summary>
    /// Import: the file's rule sets join the project. A set or rule that is there already (same GUID)
    /// but differs is a conflict the user settles (keep mine, take the file's, keep both; apply to all
    /// the remaining; cancel stops the import).
    /// </summary>
    internal static void ClashToolbarImport(ConflictToolbarViewModel* viewModel)
    {
        ViewerController* vc = ControllerOf(viewModel);
        ClashEngineState engine = ClashEngine(vc);
        string file = VcState(vc).Frontend.AskUserForFile?.Invoke("bcr", "");
        if (string.IsNullOrEmpty(file) || !File.Exists(file)) return;
        var incoming = XElement.Load(file).Elements("ClashRuleSet").ToList();
        int? setAnswer = null, ruleAnswer = null;
        int remainingSets = incoming.Count(x => engine.Sets.Any(s => s.Guid == (string)x.Attribute("guid") && (s.Name != (string)x.Attribute("name") || s.Description != (string)x.Attribute("description"))));
        foreach (XElement x in incoming)
        {
            ClashRuleSetRecord set = engine.Sets.FirstOrDefault(s => s.Guid == (string)x.Attribute("guid"));
            if (set == null)
            {
                set = NewClashRuleSet(engine, (string)x.Attribute("name"));
                set.Guid = (string)x.Attribute("guid");
                set.Description = (string)x.Attribute("description");
            }
            else if (set.Name != (string)x.Attribute("name") || set.Description != (string)x.Attribute("description"))
            {
                int answer = setAnswer ?? Ask(engine.Frontend.AskRuleSetConflict?.Invoke(set.Name, set.Description, (string)x.Attribute("name"), (string)x.Attribute("description"), remainingSets--), ref setAnswer);
                if (answer == (int)IfcViewer.ManagedDialogReturnValue.CANCEL) break;
                if (answer == (int)IfcViewer.ManagedDialogReturnValue.DISCARD_LATEST_CHANGES)
                {
                    set.Name = (string)x.Attribute("name");
                    set.Description = (string)x.Attribute("description");
                }
            }
            var rules = x.Elements("ClashRule").Select(r => ClashRuleFromXml(r, set)).ToList();
            int remainingRules = rules.Count(r => set.Rules.Any(l => l.Guid == r.Guid && !SameClashRule(l, r)));
            foreach (ClashRuleRecord rule in rules)
            {
                int index = set.Rules.FindIndex(l => l.Guid == rule.Guid);
                if (index < 0) { set.Rules.Add(rule); continue; }
                if (SameClashRule(set.Rules[index], rule)) continue;
                int answer = ruleAnswer ?? Ask(engine.Frontend.AskRuleConflict?.Invoke(rule.Title, rule.ModifiedBy, remainingRules--), ref ruleAnswer);
                if (answer == (int)IfcViewer.ManagedDialogReturnValue.CANCEL) break;
                if (answer == (int)IfcViewer.ManagedDialogReturnValue.DISCARD_LATEST_CHANGES) set.Rules[index] = rule;
                if (answer == (int)IfcViewer.ManagedDialogReturnValue.KEEP_BOTH_VERSIONS) { rule.Guid = System.Guid.NewGuid().ToString(); set.Rules.Add(rule); }
            }
        }
        ClashRulesChanged(vc);
    }

    /// <summary>The user's answer; kept for the remaining conflicts when it applies to all.</summary>
    private static int Ask(KeyValuePair<int, bool>? answer, ref int? forAll)
    {
        int value = answer?.Key ?? (int)IfcViewer.ManagedDialogReturnValue.CANCEL;
        if (answer?.Value == true) forAll = value;
        return value;
    }
}
