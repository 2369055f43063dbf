// Stand-in for the native viewer core's issue API entry points for the components of a viewpoint
// (an engine that cannot be had): a component is an object of a loaded model, named by its IFC
// GlobalId (two models can share one). The selection and the hidden objects are the viewer's own,
// the ones its trees, search and hide command change; selecting components shows them in the trees.
using System.Collections.Generic;
using System.Linq;

internal unsafe partial class Module1
{
    private static IEnumerable<IfcElement> IssueApiObjects(ViewerControllerState s) => s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements);

    private static List<ulong> IssueApiFind(ViewerControllerState s, IEnumerable<string> guids)
    {
        var set = new HashSet<string>(guids);
        return IssueApiObjects(s).Where(e => set.Contains(e.GlobalId)).Select(e => e.Entity).ToList();
    }

    /// <summary>How many of the GlobalIds name no object of a loaded model (0: all found).</summary>
    internal static int IssueApi_FindComponents(ViewerController* vc, List<string> guids)
    {
        var found = new HashSet<string>(IssueApiObjects(IssueApiViewer(vc)).Select(e => e.GlobalId));
        return guids.Count(g => !found.Contains(g));
    }

    /// <summary>The objects with these GlobalIds become the selection, shown in the trees.</summary>
    internal static void IssueApi_SelectComponents(ViewerController* vc, IEnumerable<string> guids)
    {
        var s = IssueApiViewer(vc);
        var found = IssueApiFind(s, guids);
        s.Frontend.SelectInTrees?.Invoke(found);
        s.Selection.Clear();
        s.Selection.UnionWith(found);
    }

    /// <summary>Hides the objects with these GlobalIds (with hideOthers: every other object) and shows the rest.</summary>
    internal static void IssueApi_HideComponents(ViewerController* vc, IEnumerable<string> guids, bool hideOthers)
    {
        var s = IssueApiViewer(vc);
        var listed = new HashSet<ulong>(IssueApiFind(s, guids));
        s.Hidden.Clear();
        s.Hidden.UnionWith(IssueApiObjects(s).Select(e => e.Entity).Where(e => listed.Contains(e) == !hideOthers));
    }

    /// <summary>Each GlobalId of the loaded models' objects, whether an object with it is shown and whether one is selected.</summary>
    internal static List<(string Guid, bool Shown, bool Selected)> IssueApi_GetComponents(ViewerController* vc)
    {
        var s = IssueApiViewer(vc);
        return s.Models.Where(m => m.Ifc != null).SelectMany(m => m.Ifc.Elements.Select(e => (e, Shown: !s.Hidden.Contains(e.Entity) && !s.Hidden.Contains(m.Root))))
            .GroupBy(p => p.e.GlobalId).Select(g => (g.Key, g.Any(p => p.Shown), g.Any(p => s.Selection.Contains(p.e.Entity)))).ToList();
    }

    /// <summary>The IFC class of the loaded models' object with this GlobalId; "" when none has it.</summary>
    internal static string IssueApi_GetIfcClass(ViewerController* vc, string guid) =>
        IssueApiObjects(IssueApiViewer(vc)).FirstOrDefault(e => e.GlobalId == guid)?.IfcClass ?? "";
}
