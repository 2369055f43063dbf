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

/// <summary>The controller's lookups the model trees use.</summary>
public unsafe partial struct ViewerController
{
    private static readonly System.Collections.Generic.Dictionary<ulong, IntPtr> NodeInfos = new System.Collections.Generic.Dictionary<ulong, IntPtr>();
    private static readonly System.Collections.Generic.Dictionary<ulong, IntPtr> ModelFileInfos = new System.Collections.Generic.Dictionary<ulong, IntPtr>();

    private static IntPtr BlockFor(System.Collections.Generic.Dictionary<ulong, IntPtr> blocks, ulong root, int size)
    {
        IntPtr block;
        if (!blocks.TryGetValue(root, out block))
        {
            block = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) ((byte*)block)[i] = 0;
            blocks[root] = block;
        }
        return block;
    }

    /// <summary>The node info of a loaded model's root; null when the core does not know it (any more).</summary>
    public node_info_t* GetNodeInfoFromEntity(ulong root)
    {
        fixed (ViewerController* self = &this)
        {
            var model = ViewerControllerState.Of(self).Models.Find(m => m.Root == root);
            return model == null || !model.Loaded ? null : (node_info_t*)BlockFor(NodeInfos, root, sizeof(node_info_t));
        }
    }

    /// <summary>The file info of the model with this root; null when it is no model of the project.</summary>
    public ModelFileInfo* getModelFileInfo(ulong root)
    {
        fixed (ViewerController* self = &this)
        {
            var model = ViewerControllerState.Of(self).Models.Find(m => m.Root == root);
            return model == null ? null : (ModelFileInfo*)BlockFor(ModelFileInfos, root, sizeof(ModelFileInfo));
        }
    }
}
