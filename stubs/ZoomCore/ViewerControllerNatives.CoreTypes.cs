// Stand-in for the native viewer core functions that IfcViewer.DNETViewerController calls with
// the core's own native types (annotation types, keys, view modes, smart view and table sets):
// an engine that cannot be had. They keep the state of the ViewerController like the other
// natives in ViewerControllerNatives.cs. Nothing is drawn.
using System;
using Viewer;
using Zoom;

internal unsafe partial class Module1
{
    /// <summary>Starts drawing an annotation of the type; mouse clicks then place it.</summary>
    internal static void yct(ViewerController* vc, AnnotationType type)
    {
        VcSet(vc, "DrawingAnnotation", type != AnnotationType.AnnotationType_Unknown);
        VcSet(vc, "AnnotationType", (int)type);
        VcSet(vc, "AnnotationClicks", 0);
    }

    internal static void yjd(ViewerController* vc, KeyboardKey key) { VcSet(vc, "TreeLastKey", (int)key); }
    internal static void ydi(ViewerController* vc, KeyboardKey key) { VcState(vc).PressedKeys.Add((int)key); VcSet(vc, "LastPressedKey", (int)key); }
    internal static void ydh(ViewerController* vc, KeyboardKey key) { VcState(vc).PressedKeys.Remove((int)key); }
    internal static KeyboardKey ydg(ViewerController* vc) { return (KeyboardKey)VcGet(vc, "LastPressedKey", 0); }

    internal static void yhl(ViewerController* vc, SmartViewExecutionSet executionSet) { VcSet(vc, "SmartViewExecutionSet", (int)executionSet); VcCommand(vc, "ExecuteSmartView"); }

    /// <summary>Opens the settings dialog on the tab through the frontend.</summary>
    internal static void yos(ViewerController* vc, SettingsTab tabId)
    {
        VcSet(vc, "SettingsDialogOpen", true);
        VcState(vc).Frontend.ShowSettings?.Invoke(tabId);
    }

    internal static ClashResultViewMode ynu(ViewerController* vc) { return (ClashResultViewMode)VcGet(vc, "ClashResultViewMode", (int)ClashResultViewMode.ClashResultViewMode_Regular); }
    internal static void ynt(ViewerController* vc, ClashResultViewMode mode) { VcSet(vc, "ClashResultViewMode", (int)mode); }
    internal static SectionBoxMode yns(ViewerController* vc) { return VcGet(vc, "SectionBoxMode", false) ? SectionBoxMode.SectionBoxMode_Model : SectionBoxMode.SectionBoxMode_None; }
    internal static FloorplansMode ynq(ViewerController* vc) { return VcGet(vc, "FloorplansMode", false) ? FloorplansMode.FloorplansMode_Slice : FloorplansMode.FloorplansMode_None; }

    // Online state of smart view sets, clash rule sets and tables: this core's lists are kept on
    // this machine, so none is online and none is changed against a server copy.
    internal static bool xvv(SmartViewSet* svs) { return false; }
    internal static bool xvu(SmartViewSet* svs) { return false; }
    internal static bool xvr(SmartView* sv) { return false; }
    internal static bool ydp(ClashRuleSet* crs) { return false; }
    internal static bool xqf(TableSet* ts) { return false; }
    internal static bool ypq(TableSet* ts) { return ts != null; }
    internal static bool ypp(Table* t) { return t != null; }
}
