// Stand-in for the native viewer core functions that IfcViewer.DNETViewerController calls with
// the core's own native types (annotation types, keys, view modes, smart view and table sets):
// an engine that cannot be had. They keep the state of the ViewerController like the other
// natives in ViewerControllerNatives.cs, and the fields of the list items like the rest of
// stubs/ZoomCore (Module1.Engine.cs). Nothing is drawn.
using System;
using System.Linq;
using Viewer;
using Zoom;

internal unsafe partial class Module1
{
    /// <summary>Starts drawing an annotation of the type; mouse clicks then place it.</summary>
    internal static void ViewerControllerDrawAnnotation(ViewerController* vc, AnnotationType type)
    {
        VcSet(vc, "DrawingAnnotation", type != AnnotationType.AnnotationType_Unknown);
        VcSet(vc, "AnnotationType", (int)type);
        VcSet(vc, "AnnotationClicks", 0);
    }

    internal static void ViewerControllerTreeViewKeyPressed(ViewerController* vc, KeyboardKey key) { VcSet(vc, "TreeLastKey", (int)key); }
    internal static void ViewerControllerInsertPressedKey(ViewerController* vc, KeyboardKey key) { VcState(vc).PressedKeys.Add((int)key); VcSet(vc, "LastPressedKey", (int)key); }
    internal static void ViewerControllerErasePressedKey(ViewerController* vc, KeyboardKey key) { VcState(vc).PressedKeys.Remove((int)key); }
    /// <summary>The key pressed last that is still held, else another held key; NoKey when none is held.</summary>
    internal static KeyboardKey ViewerControllerGetLastPressedKey(ViewerController* vc) { var keys = VcState(vc).PressedKeys; int last = VcGet(vc, "LastPressedKey", 0); return (KeyboardKey)(keys.Contains(last) ? last : keys.LastOrDefault()); }

    internal static void ViewerControllerExecuteSmartView(ViewerController* vc, SmartViewExecutionSet executionSet) { VcSet(vc, "SmartViewExecutionSet", (int)executionSet); VcCommand(vc, "ExecuteSmartView"); }

    /// <summary>Opens the settings dialog on the tab through the frontend.</summary>
    internal static void ViewerControllerShowSettingsDialog(ViewerController* vc, SettingsTab tabId)
    {
        VcSet(vc, "SettingsDialogOpen", true);
        VcState(vc).Frontend.ShowSettings?.Invoke(tabId);
    }

    internal static ClashResultViewMode ViewerControllerGetClashResultsViewMode(ViewerController* vc) { return (ClashResultViewMode)VcGet(vc, "ClashResultViewMode", (int)ClashResultViewMode.ClashResultViewMode_Regular); }
    internal static void ViewerControllerSetClashResultsViewMode(ViewerController* vc, ClashResultViewMode mode) { VcSet(vc, "ClashResultViewMode", (int)mode); }
    internal static SectionBoxMode ViewerControllerGetSectionBoxMode(ViewerController* vc) { return VcGet(vc, "SectionBoxMode", false) ? SectionBoxMode.SectionBoxMode_Model : SectionBoxMode.SectionBoxMode_None; }
    internal static FloorplansMode ViewerControllerGetFloorplansMode(ViewerController* vc) { return VcGet(vc, "FloorplansMode", false) ? FloorplansMode.FloorplansMode_Slice : FloorplansMode.FloorplansMode_None; }

    // Smart view sets, smart views, clash rule sets and tables keep their name and flags as fields
    // of the native object: "Online" for a set shared through the issue server, "Changed" for one
    // changed since it was last synchronized, "ProOnly" for one that needs the Pro mode.
    internal static bool SmartViewSetIsOnline(SmartViewSet* svs) { return Field<bool>(svs, "Online"); }
    internal static bool SmartViewSetIsChanged(SmartViewSet* svs) { return Field<bool>(svs, "Changed"); }
    internal static bool SmartViewIsChanged(SmartView* sv) { return Field<bool>(sv, "Changed"); }
    internal static bool ViewerControllerIsOnlineClashRuleNode(ClashRuleSet* crs) { return Field<bool>(crs, "Online"); }
    internal static bool ViewerControllerIsOnlineTableNode(TableSet* ts) { return Field<bool>(ts, "Online"); }
    internal static bool ypq(TableSet* ts) { return ybj(null) || !Field<bool>(ts, "ProOnly"); }
    internal static bool ypp(Table* t) { return ybj(null) || !Field<bool>(t, "ProOnly"); }
    internal static std.WideString* SmartViewSetGetName(SmartViewSet* svs) { return NameString(svs); }
    internal static std.WideString* SmartViewGetName(SmartView* sv) { return sv->Name(); }

    /// <summary>The object's name as a native string kept with the object.</summary>
    private static std.WideString* NameString(void* item)
    {
        long block = Field<long>(item, "NameString");
        string name = Field<string>(item, "Name", "");
        if (block == 0)
        {
            block = (long)NativeHeap.Alloc(32);
            SetField(item, "NameString", block);
            NativeString.InitWide((void*)block, name);
        }
        else
        {
            NativeString.AssignWide((void*)block, name);
        }
        return (std.WideString*)block;
    }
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
