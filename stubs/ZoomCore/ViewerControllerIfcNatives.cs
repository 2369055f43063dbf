// Stand-in for the viewer core functions behind the model and types trees, the selection, the
// properties panel and the search (an engine that cannot be had). They answer from the objects
// the core read from each loaded model's IFC file (IfcModel.cs) and report to the host through
// the frontend interfaces. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

internal unsafe partial class Module1
{
    /// <summary>Reads the model's IFC file when it is loaded; an unloaded model keeps no objects.</summary>
    private static void ReadIfc(ModelRecord m)
    {
        m.Ifc = m.Loaded && !m.IsScan ? IfcModelData.Read(m.Path, ViewerControllerState.NewRoot) : null;
    }

    /// <summary>The object with this entity number in a loaded model of the controller; null when none.</summary>
    internal static IfcElement ViewerControllerFindElement(ViewerControllerState s, ulong entity)
    {
        foreach (var m in s.Models)
        {
            IfcElement e;
            if (m.Ifc != null && m.Ifc.ByEntity.TryGetValue(entity, out e)) return e;
        }
        return null;
    }

    /// <summary>The title of a tree node: the file name of a model's root after its prefix, else the object's name.</summary>
    internal static string ViewerControllerGetEntityTitle(ViewerController* vc, ulong entity)
    {
        var s = VcState(vc);
        var model = s.Models.FirstOrDefault(m => m.Root == entity);
        if (model != null) return (model.Prefix + " " + Path.GetFileName(model.Path)).TrimStart();
        var e = ViewerControllerFindElement(s, entity);
        return e == null ? entity.ToString() : e.Title;
    }

    /// <summary>The entities below a node: the top of a loaded model under its root, else the object's children.</summary>
    internal static List<ulong> ViewerControllerGetEntityChildren(ViewerController* vc, ulong entity)
    {
        var s = VcState(vc);
        var model = s.Models.FirstOrDefault(m => m.Root == entity);
        if (model != null) return model.Ifc == null ? new List<ulong>() : model.Ifc.Tops.Select(e => e.Entity).ToList();
        var element = ViewerControllerFindElement(s, entity);
        return element == null ? new List<ulong>() : element.Children.Select(e => e.Entity).ToList();
    }

    /// <summary>The IFC classes of the loaded models' objects, sorted, each with its objects' entities.</summary>
    internal static List<KeyValuePair<string, List<ulong>>> ViewerControllerGetTypes(ViewerController* vc)
    {
        return VcState(vc).Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements)
            .GroupBy(e => e.IfcClass).OrderBy(g => g.Key, StringComparer.OrdinalIgnoreCase)
            .Select(g => new KeyValuePair<string, List<ulong>>(g.Key, g.Select(e => e.Entity).ToList())).ToList();
    }

    /// <summary>The selection follows the active tree's selected nodes, and the panel shows the first selected object.</summary>
    internal static void ViewerControllerTreeViewModifySelection(ViewerController* vc)
    {
        var s = VcState(vc);
        VcCommand(vc, "TreeViewModifySelection");
        var entities = s.Frontend.GetSelectedEntities?.Invoke();
        if (entities == null) return;
        s.Selection.Clear();
        s.Selection.UnionWith(entities.Where(e => e != 0));
        ShowProperties(s, entities.Select(e => ViewerControllerFindElement(s, e)).FirstOrDefault(e => e != null));
    }

    /// <summary>
    /// Fills the properties panel with the object's title and a tab for each group of its rows:
    /// its attributes (name, GlobalId, class), each property set, its smart properties, its colour
    /// and transparency. The tab pressed before stays pressed when the new object has it, else the
    /// first; pressing it shows its rows (ShowPropertyTab). No object: the panel is cleared.
    /// </summary>
    private static void ShowProperties(ViewerControllerState s, IfcElement e)
    {
        var tabs = new List<KeyValuePair<string, List<string[]>>>();
        if (e != null)
        {
            tabs.Add(new KeyValuePair<string, List<string[]>>("Attributes", new List<string[]> { new[] { "Name", e.Name, "" }, new[] { "GlobalId", e.GlobalId, "" }, new[] { "IFC class", e.IfcClass, "" } }));
            tabs.AddRange(e.PropertySets.Select(set => new KeyValuePair<string, List<string[]>>(set.Key, set.Value.Select(p => new[] { p.Key, p.Value, set.Key }).ToList())));
            tabs.Add(new KeyValuePair<string, List<string[]>>("Smart properties", SmartPropertyRows(s, e)));
            tabs.Add(new KeyValuePair<string, List<string[]>>("Colour", VcStateRows(s, e).ToList()));
        }
        s.PropertyTabs = tabs.Where(t => t.Value.Count > 0).ToList();
        s.PropertyRows = new List<string[]>();
        PropertiesView view = s.Frontend.Controller?.Properties;
        if (view == null) return;
        Utf8String title = default;
        NativeString.InitNarrow(&title, e == null ? "" : e.Title);
        view.FillName(&title);
        NativeString.DestroyNarrow(&title);
        string pressed = s.Get("PropertiesTab", "");
        view.ClearTabs();
        view.ClearGrid();
        foreach (var tab in s.PropertyTabs) view.AddTab(tab.Key, tab.Key, tab.Key);
        view.SetTabIndex(Math.Max(0, s.PropertyTabs.FindIndex(t => t.Key == pressed)));
    }

    /// <summary>The pressed tab's rows in the properties panel; the tab is kept for the next object.</summary>
    internal static void ShowPropertyTab(ViewerControllerState s)
    {
        PropertiesView view = s.Frontend.Controller?.Properties;
        int index = view == null ? -1 : view.GetTabIndex();
        if (index < 0 || index >= s.PropertyTabs.Count) return;
        s.Set("PropertiesTab", s.PropertyTabs[index].Key);
        s.PropertyRows = s.PropertyTabs[index].Value;
        view.Fill(s.PropertyRows);
    }

    /// <summary>The value of the properties panel's selected row; "" when no row is selected.</summary>
    internal static string ViewerControllerGetSelectedPropertyValue(ViewerController* vc)
    {
        var s = VcState(vc);
        int row = s.Frontend.GetSelectedPropertyRow?.Invoke() ?? -1;
        return row >= 0 && row < s.PropertyRows.Count ? s.PropertyRows[row][1] : "";
    }

    /// <summary>Opens the value of the properties panel's selected row through the host: a web address, or a file or folder that exists.</summary>
    internal static void ViewerControllerOpenSelectedLink(ViewerController* vc)
    {
        string link = ViewerControllerGetSelectedPropertyValue(vc).Trim();
        bool isURL = link.Contains("://") || link.StartsWith("www.", StringComparison.OrdinalIgnoreCase);
        if (isURL || (link.Length > 0 && (File.Exists(link) || Directory.Exists(link)))) VcState(vc).Frontend.OpenLink?.Invoke(link, isURL);
    }

    /// <summary>The selected objects; with nothing selected, the objects shown (what the empty selection's menu acts on).</summary>
    private static List<ulong> VcSelectedOrShown(ViewerControllerState s)
    {
        if (s.Selection.Count > 0) return s.Selection.ToList();
        return s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements).Where(e => e.Children.Count == 0 && ViewerControllerIsShown(s, e.Entity)).Select(e => e.Entity).ToList();
    }

    /// <summary>
    /// Selects the objects of the loaded models whose name holds the text, in the trees too, and
    /// shows the first in the properties panel; no match (or an empty text) clears the selection.
    /// </summary>
    internal static void ViewerControllerTextSearch(ViewerController* vc, string text)
    {
        var s = VcState(vc);
        s.Set("SearchText", text);
        var found = s.Models.Where(m => m.Ifc != null && text.Length > 0).SelectMany(m => m.Ifc.Elements)
            .Where(e => (e.Name ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).Select(e => e.Entity).ToList();
        s.Frontend.SelectInTrees?.Invoke(found);
        s.Selection.Clear();
        s.Selection.UnionWith(found);
        ShowProperties(s, found.Select(e => ViewerControllerFindElement(s, e)).FirstOrDefault());
        s.Frontend.UpdateGUI?.Invoke();
    }

    /// <summary>An entity shows in the views while it is a model root or an object of a loaded model, and not hidden (VcHidden).</summary>
    internal static bool ViewerControllerIsShown(ViewerControllerState s, ulong entity)
    {
        return !VcHidden(s, entity) && (s.Models.Any(m => m.Root == entity && m.Loaded) || ViewerControllerFindElement(s, entity) != null);
    }
}

/// <summary>The extra views info the core hands to its trees.</summary>
public unsafe partial struct ViewerController
{
    public ExtraViewsInfo* GetExtraViewsInfo()
    {
        fixed (ViewerController* self = &this)
        {
            var s = ViewerControllerState.Of(self);
            if (s.ExtraViewsInfo == IntPtr.Zero) s.ExtraViewsInfo = (IntPtr)NativeHeap.Alloc((ulong)sizeof(ExtraViewsInfo));
            return (ExtraViewsInfo*)s.ExtraViewsInfo;
        }
    }
}
