// Stand-in for the viewer core's visibility, view set and colour functions (an engine that cannot
// be had). Each object's state is kept per entity in its controller's state: hidden, transparent,
// colour (ViewerControllerState.Colors, entity to ARGB) and membership of the view set; an object
// is also hidden while its component kind is hidden or the view set filter leaves it out. The
// trees grey what is not shown, the properties panel lists an object's colour and transparency,
// and after each command the host updates its trees, menus and status bar. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

internal unsafe partial class Module1
{
    /// <summary>The IFC classes (by the start of the class name) of each component kind the view menus show or hide.</summary>
    private static readonly Dictionary<string, string[]> ComponentKinds = new Dictionary<string, string[]>
    {
        { "Spaces", new[] { "IFCSPACE" } }, { "Openings", new[] { "IFCOPENINGELEMENT" } },
        { "Slabs", new[] { "IFCSLAB" } }, { "Walls", new[] { "IFCWALL", "IFCCURTAINWALL" } },
        { "Ceilings", new[] { "IFCCOVERING" } }, { "Roofs", new[] { "IFCROOF" } },
        { "Doors", new[] { "IFCDOOR" } }, { "Windows", new[] { "IFCWINDOW" } },
        { "Beams", new[] { "IFCBEAM" } }, { "Columns", new[] { "IFCCOLUMN" } }, { "Stairs", new[] { "IFCSTAIR" } },
        { "MEP", new[] { "IFCFLOW", "IFCDISTRIBUTION", "IFCENERGYCONVERSIONDEVICE" } },
    };

    /// <summary>Spaces and openings are shown once enabled; the other kinds until hidden.</summary>
    private static bool VcKindShown(ViewerControllerState s, string kind)
    {
        return kind == "Spaces" || kind == "Openings" ? s.Get(kind + "Enabled", false) : s.Get("Show" + kind, true);
    }

    /// <summary>Whether the object, or an object above it, or its model, is in the set.</summary>
    private static bool VcInOrBelow(HashSet<ulong> set, ModelRecord model, IfcElement e)
    {
        for (; e != null; e = e.Parent) if (set.Contains(e.Entity)) return true;
        return set.Contains(model.Root);
    }

    /// <summary>
    /// An object is hidden when it, an object above it or its model is hidden, when its component
    /// kind is hidden, or, while the view is filtered by the view set, when it holds nothing and is not in the set.
    /// </summary>
    internal static bool VcHidden(ViewerControllerState s, ulong entity)
    {
        var model = s.Models.FirstOrDefault(m => m.Ifc != null && m.Ifc.ByEntity.ContainsKey(entity));
        if (model == null) return s.Hidden.Contains(entity);
        IfcElement e = model.Ifc.ByEntity[entity];
        if (s.Get("FilterBySelectionSet", false) && e.Children.Count == 0 && !VcInOrBelow(s.SelectionSet, model, e)) return true;
        return ComponentKinds.Any(k => !VcKindShown(s, k.Key) && k.Value.Any(c => e.IfcClass.StartsWith(c))) || VcInOrBelow(s.Hidden, model, e);
    }

    /// <summary>The panel rows of an object's own colour and transparency, when it has them.</summary>
    private static IEnumerable<string[]> VcStateRows(ViewerControllerState s, IfcElement e)
    {
        int argb;
        if (s.Colors.TryGetValue(e.Entity, out argb)) yield return new[] { "Colour", "#" + (argb & 0xFFFFFF).ToString("X6"), "" };
        if (s.Transparent.Contains(e.Entity)) yield return new[] { "Transparent", "Yes", "" };
    }

    /// <summary>The selected objects and every object below them (all of a model for its root).</summary>
    private static List<ulong> VcSelectedAndBelow(ViewerControllerState s)
    {
        Func<IfcElement, IEnumerable<IfcElement>> below = null;
        below = e => new[] { e }.Concat(e.Children.SelectMany(below));
        return s.Selection.Select(e => ViewerControllerFindElement(s, e)).Where(e => e != null).SelectMany(below)
            .Concat(s.Models.Where(m => m.Ifc != null && s.Selection.Contains(m.Root)).SelectMany(m => m.Ifc.Elements)).Select(e => e.Entity).Distinct().ToList();
    }

    /// <summary>After a change of what is shown: the panel shows the selected object again, and the host updates its trees, menus and status bar.</summary>
    private static void VcRefresh(ViewerControllerState s)
    {
        IfcElement selected = s.Selection.Select(e => ViewerControllerFindElement(s, e)).FirstOrDefault(e => e != null);
        if (selected != null) ShowProperties(s, selected);
        s.Frontend.UpdateGUI?.Invoke();
    }

    /// <summary>Hides a component kind, or shows it again.</summary>
    private static void VcShowClass(ViewerController* vc, string kind)
    {
        var s = VcState(vc);
        s.Set(kind == "Spaces" || kind == "Openings" ? kind + "Enabled" : "Show" + kind, !VcKindShown(s, kind));
        VcRefresh(s);
    }

    /// <summary>
    /// Shows only the view set: every other object that holds nothing is hidden, or made
    /// transparent; the objects holding them stay, so the set shows in its place.
    /// </summary>
    private static void VcShowOnly(ViewerController* vc, bool transparentRest)
    {
        var s = VcState(vc);
        s.Hidden.Clear();
        s.Transparent.Clear();
        foreach (var m in s.Models.Where(m => m.Ifc != null))
        {
            foreach (var e in m.Ifc.Elements.Where(e => e.Children.Count == 0 && !VcInOrBelow(s.SelectionSet, m, e)))
                (transparentRest ? s.Transparent : s.Hidden).Add(e.Entity);
        }
        VcRefresh(s);
    }

    /// <summary>
    /// The objects like the selected ones are hidden ("Hide"), or are the only ones shown
    /// ("Show"), or the only ones left of those shown ("Filter"); the objects holding them stay.
    /// </summary>
    private static void VcSimilar(ViewerControllerState s, Func<IfcElement, bool> similar, string how)
    {
        if (how == "Show") s.Hidden.Clear();
        foreach (var e in s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements))
        {
            if (how == "Hide" ? similar(e) : e.Children.Count == 0 && !similar(e)) s.Hidden.Add(e.Entity);
        }
        VcRefresh(s);
    }

    /// <summary>Objects of the selected objects' IFC classes.</summary>
    private static void VcSimilarType(ViewerController* vc, bool hide)
    {
        var s = VcState(vc);
        var classes = new HashSet<string>(s.Selection.Select(e => ViewerControllerFindElement(s, e)).Where(e => e != null).Select(e => e.IfcClass));
        VcSimilar(s, e => classes.Contains(e.IfcClass), hide ? "Hide" : "Show");
    }

    /// <summary>Objects with the value of the properties panel's selected row; nothing changes when no row is selected.</summary>
    private static void VcSimilarProperty(ViewerController* vc, string how)
    {
        var s = VcState(vc);
        int row = s.Frontend.GetSelectedPropertyRow?.Invoke() ?? -1;
        if (row < 0 || row >= s.PropertyRows.Count) return;
        string[] selected = s.PropertyRows[row];
        VcSimilar(s, e => VcPropertyValue(s, e, selected[0], selected[2]) == selected[1], how);
    }

    /// <summary>The value an object shows in the panel's row of this name and group; null when it has no such row.</summary>
    private static string VcPropertyValue(ViewerControllerState s, IfcElement e, string name, string group)
    {
        var rows = new List<string[]> { new[] { "Name", e.Name, "" }, new[] { "GlobalId", e.GlobalId, "" }, new[] { "IFC class", e.IfcClass, "" } };
        rows.AddRange(VcStateRows(s, e));
        rows.AddRange(e.PropertySets.SelectMany(set => set.Value.Select(p => new[] { p.Key, p.Value, set.Key })));
        return rows.Where(r => r[0] == name && r[2] == group).Select(r => r[1]).FirstOrDefault();
    }
}
