// Stand-in for the native viewer core functions that IfcViewer.DNETViewerController calls (an
// engine that cannot be had). Each keeps the state of its ViewerController (see
// ViewerControllerTypes.cs): a value set is the value read, commands change the modes, selection,
// visibility, colours, annotations and section planes the getters report, and the user settings
// are kept in the user data folder. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static ViewerControllerState VcState(ViewerController* vc) { return ViewerControllerState.Of(vc); }
    private static void VcSet(ViewerController* vc, string key, object value) { VcState(vc).Set(key, value); }
    private static T VcGet<T>(ViewerController* vc, string key, T defaultValue) { return VcState(vc).Get(key, defaultValue); }
    private static void VcCommand(ViewerController* vc, string name) { VcState(vc).Set("LastCommand", name); ItemsCommand(vc, name); }

    // Life cycle: the initializer and the frontend interfaces are released by ysh / ysg before
    // their blocks are deleted; the controller by ViewerController_Destroy.
    internal static void ysh(ZoomCoreInitializer* zci) { ViewerControllerState.Initializers.Remove((IntPtr)zci); }
    internal static void ysg(ZoomFrontendInterfaces* zfi) { ViewerControllerState.Frontends.Remove((IntPtr)zfi); }

    /// <summary>The log is set up by the core before any controller exists; it has nothing to open here.</summary>
    internal static void xyt() { }
    /// <summary>Reads the user settings file again; non-zero when it was read.</summary>
    internal static int xyz() { return ZoomUserData.LoadSettings() ? 1 : 0; }
    internal static bool xys() { return ZoomUserData.LoadSettings(); }

    // Timers: the regular tick runs pending actions, the others end the tooltip and mouse-over waits.
    internal static void ysd(ViewerController* vc) { var s = VcState(vc); s.Set("Ticks", s.Get("Ticks", 0L) + 1); VcTick(s); }
    internal static void ysc(ViewerController* vc) { VcSet(vc, "TooltipPending", false); }
    internal static void ysb(ViewerController* vc) { VcSet(vc, "MouseOverPending", false); }

    internal static void you(ViewerController* vc) { VcCommand(vc, "ResizeViews"); }
    internal static void yot(ViewerController* vc) { VcCommand(vc, "MovedView"); }
    internal static void ypc(ViewerController* vc) { var s = VcState(vc); s.ProjectModified = false; VcSet(vc, "ProjectDiscarded", true); }
    internal static void ymh(ViewerController* vc) { VcSet(vc, "Suspended", false); }
    internal static void ymg(ViewerController* vc) { VcSet(vc, "Suspended", true); }
    /// <summary>The project controller of the viewer controller; the core keeps both in one object.</summary>
    internal static ViewerController* yrg(ViewerController* vc) { return vc; }

    // Mouse and trackpad
    internal static void ynj(ViewerController* vc) { VcSet(vc, "MouseInView", false); }
    internal static void yng(ViewerController* vc) { VcSet(vc, "OrbitPointVisible", true); }
    internal static void ynf(ViewerController* vc) { VcSet(vc, "OrbitPointVisible", false); }
    internal static void ync(ViewerController* vc, float x, float y) { VcSet(vc, "Trackpad", "None"); VcSet(vc, "MousePosition", new[] { x, y }); }
    internal static void ymz(ViewerController* vc, float x, float y) { VcSet(vc, "Trackpad", "None"); VcSet(vc, "MousePosition", new[] { x, y }); }
    internal static void ymy(ViewerController* vc) { VcSet(vc, "Trackpad", "Magnifying"); }
    internal static void ymx(ViewerController* vc) { VcSet(vc, "Trackpad", "None"); }

    // Camera and display modes
    internal static void ymi(ViewerController* vc) { VcCommand(vc, "RestoreView"); VcRestoreView(VcState(vc)); }
    internal static void ymf(ViewerController* vc) { VcSet(vc, "Perspective", true); VcState(vc).Frontend.Notify?.Invoke("PerspectiveCamera"); }
    internal static void yme(ViewerController* vc) { VcSet(vc, "Perspective", false); VcState(vc).Frontend.Notify?.Invoke("OrthographicCamera"); }
    internal static void ymd(ViewerController* vc) { VcSet(vc, "ViewMode", 0); }
    internal static void ymc(ViewerController* vc) { VcSet(vc, "ViewMode", 1); }
    internal static void ymb(ViewerController* vc) { VcSet(vc, "ViewMode", 2); }
    internal static void yma(ViewerController* vc) { VcSet(vc, "ViewMode", VcGet(vc, "ViewMode", 0) == 2 ? 0 : 2); }
    internal static void ylz(ViewerController* vc) { VcSet(vc, "ViewMode", VcGet(vc, "ViewMode", 0) == 0 ? 1 : 0); }
    internal static void yly(ViewerController* vc) { VcHideShowFloorPlan(vc); }
    internal static void ylx(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("AutomaticFloorPlans", VcState(vc).Toggle("AutomaticFloorPlans", false)); }
    internal static void ylw(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("FootprintOnFloorPlans", VcState(vc).Toggle("FootprintOnFloorPlans", false)); }
    internal static void ylv(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("GridOnFloorPlans", VcState(vc).Toggle("GridOnFloorPlans", false)); }
    internal static void ylu(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("SpaceInfoOnFloorPlans", VcState(vc).Toggle("SpaceInfoOnFloorPlans", false)); }

    /// <summary>The selected entities (and those below them) become transparent, or opaque again when all already were.</summary>
    internal static void ylt(ViewerController* vc)
    {
        var s = VcState(vc);
        var objects = VcSelectedAndBelow(s);
        if (s.Transparent.IsSupersetOf(objects)) s.Transparent.ExceptWith(objects); else s.Transparent.UnionWith(objects);
        VcRefresh(s);
    }

    /// <summary>The selected entities are hidden, or shown again when all already were.</summary>
    internal static void yls(ViewerController* vc)
    {
        var s = VcState(vc);
        if (s.Selection.IsSubsetOf(s.Hidden)) s.Hidden.ExceptWith(s.Selection); else s.Hidden.UnionWith(s.Selection);
        VcRefresh(s);
    }

    internal static void ylr(ViewerController* vc) { VcShowClass(vc, "Spaces"); }
    internal static void ylq(ViewerController* vc) { VcShowClass(vc, "Slabs"); }
    internal static void ylp(ViewerController* vc) { VcShowClass(vc, "Walls"); }
    internal static void ylo(ViewerController* vc) { VcShowClass(vc, "Ceilings"); }
    internal static void yln(ViewerController* vc) { VcShowClass(vc, "Roofs"); }
    internal static void ylm(ViewerController* vc) { VcShowClass(vc, "Doors"); }
    internal static void yll(ViewerController* vc) { VcShowClass(vc, "Windows"); }
    internal static void ylk(ViewerController* vc) { VcShowClass(vc, "Beams"); }
    internal static void ylj(ViewerController* vc) { VcShowClass(vc, "Columns"); }
    internal static void yli(ViewerController* vc) { VcShowClass(vc, "Stairs"); }
    internal static void ylh(ViewerController* vc) { VcShowClass(vc, "Openings"); }
    internal static void ylg(ViewerController* vc) { VcSet(vc, "OpeningsEnabled", true); VcRefresh(VcState(vc)); }
    internal static void ylf(ViewerController* vc) { VcSet(vc, "OpeningsEnabled", false); VcRefresh(VcState(vc)); }
    internal static bool yle(ViewerController* vc) { return VcGet(vc, "OpeningsEnabled", false); }
    internal static void yld(ViewerController* vc) { VcSet(vc, "SpacesEnabled", true); VcRefresh(VcState(vc)); }
    internal static void ylc(ViewerController* vc) { VcSet(vc, "SpacesEnabled", false); VcRefresh(VcState(vc)); }
    internal static bool ylb(ViewerController* vc) { return VcGet(vc, "SpacesEnabled", false); }
    internal static void ykz(ViewerController* vc) { var s = VcState(vc); foreach (var m in s.Models) s.Hidden.Add(m.Root); VcRefresh(s); }
    internal static void yky(ViewerController* vc) { VcShowClass(vc, "MEP"); }
    internal static void ykx(ViewerController* vc) { VcSet(vc, "Orbit", true); VcState(vc).Frontend.Notify?.Invoke("Orbit"); }
    internal static void ykw(ViewerController* vc) { VcSet(vc, "Orbit", false); VcState(vc).Frontend.Notify?.Invoke("Walk"); }
    internal static void ykv(ViewerController* vc) { VcCommand(vc, "ZoomToIfcOrigin"); Look(Vec(0, 0, 0), CameraDirection, cameraDistance); }
    internal static void yku(ViewerController* vc) { VcSet(vc, "DrawingRubberBand", true); }
    internal static void yks(ViewerController* vc) { VcCommand(vc, "FitInWindow"); VcFit(VcState(vc), CameraDirection, e => true); }
    internal static void ykr(ViewerController* vc) { VcCommand(vc, "ZoomToSelection"); var s = VcState(vc); VcFit(s, CameraDirection, e => s.Selection.Contains(e.Entity)); }
    internal static void ykt(ViewerController* vc) { VcCommand(vc, "ZoomToClashOrClashComponent"); ClashZoom(vc); }

    // View set: the selection can be made, added to or removed from the set; showing the set
    // hides (or makes transparent) what is not in it (VisibilityNatives.cs).
    internal static void ykq(ViewerController* vc) { VcShowOnly(vc, false); }
    internal static void ykp(ViewerController* vc) { VcShowOnly(vc, true); }
    internal static void yko(ViewerController* vc, bool show) { VcState(vc).SelectionSet.UnionWith(VcSelectedOrShown(VcState(vc))); if (show) VcShowOnly(vc, false); else VcRefresh(VcState(vc)); }
    internal static void ykn(ViewerController* vc, bool show) { VcState(vc).SelectionSet.ExceptWith(VcSelectedOrShown(VcState(vc))); if (show) VcShowOnly(vc, false); else VcRefresh(VcState(vc)); }
    internal static void ykm(ViewerController* vc, bool show) { VcState(vc).SelectionSet.Clear(); yko(vc, show); }
    internal static void ykk(ViewerController* vc) { VcSet(vc, "FilterBySelectionSet", !VcGet(vc, "FilterBySelectionSet", false)); VcRefresh(VcState(vc)); }
    internal static uint yij(ViewerController* vc) { return (uint)VcState(vc).SelectionSet.Count; }
    internal static uint yii(ViewerController* vc, bool skipIssuePins) { return (uint)VcState(vc).Selection.Count; }

    // Section planes: each plane is kept with its enabled flag; the box adds six.
    internal static void yjz(ViewerController* vc) { VcSet(vc, "AddClipPlaneOnClick", true); }
    internal static void yjy(ViewerController* vc) { VcState(vc).ClipPlanes.Add(true); VcSet(vc, "ClipPlanesVisible", true); VcSet(vc, "SelectedClipPlanes", 1); }
    internal static void yjx(ViewerController* vc, bool fitToModels) { for (int i = 0; i < 6; i++) VcState(vc).ClipPlanes.Add(true); VcSet(vc, "SectionBox", true); VcSet(vc, "ClipPlanesVisible", true); }
    internal static void yjw(ViewerController* vc) { VcSet(vc, "ClipPlaneFlipped", !VcGet(vc, "ClipPlaneFlipped", false)); }
    internal static void yjv(ViewerController* vc) { var p = VcState(vc).ClipPlanes; if (p.Count > 0 && yjo(vc) > 0) p.RemoveAt(p.Count - 1); if (p.Count == 0) VcSet(vc, "SectionBox", false); VcSet(vc, "SelectedClipPlanes", 0); }
    internal static void yju(ViewerController* vc) { VcState(vc).ClipPlanes.Clear(); VcSet(vc, "SectionBox", false); VcSet(vc, "SelectedClipPlanes", 0); }
    internal static bool yjt(ViewerController* vc) { return VcState(vc).ClipPlanes.Count > 0 && VcGet(vc, "ClipPlanesVisible", true); }
    internal static bool yjs(ViewerController* vc) { return VcState(vc).ClipPlanes.Contains(true); }
    internal static void yjr(ViewerController* vc) { VcSet(vc, "ClipPlanesVisible", false); }
    internal static void yjq(ViewerController* vc) { var p = VcState(vc).ClipPlanes; for (int i = 0; i < p.Count; i++) p[i] = false; VcSet(vc, "ClipPlanesVisible", false); }
    internal static void yjp(ViewerController* vc) { var p = VcState(vc).ClipPlanes; for (int i = 0; i < p.Count; i++) p[i] = true; VcSet(vc, "ClipPlanesVisible", true); }
    internal static uint yjo(ViewerController* vc) { return VcGet(vc, "ClipPlanesVisible", true) ? (uint)VcGet(vc, "SelectedClipPlanes", 0) : 0u; }
    internal static bool yjn(ViewerController* vc) { return VcState(vc).ClipPlanes.Count > 0; }

    // Annotations: each is kept with its type and text; the selected one is the last added.
    internal static void ycu(ViewerController* vc) { VcSet(vc, "DrawingAnnotation", false); VcSet(vc, "AnnotationClicks", 0); }
    internal static void ycs(ViewerController* vc, int index) { VcSet(vc, "AnnotationLineWidth", index); }
    // The menus pass the line type's index (0 full, 1 dashed); the core keeps its line type (1 continuous, 0 dashed).
    internal static void ycr(ViewerController* vc, int index) { if (index == 0 || index == 1) VcSet(vc, "AnnotationLineType", 1 - index); }
    // The arrow style the menus show: 0 none, 1 left, 2 right, 3 both.
    internal static void ycq(ViewerController* vc, bool rightArrow, bool leftArrow) { VcSet(vc, "AnnotationArrowStyle", (leftArrow ? 1 : 0) + (rightArrow ? 2 : 0)); }
    internal static void ycn(ViewerController* vc) { var s = VcState(vc); var a = s.Annotations; if (VcGet(vc, "AnnotationSelected", false) && a.Count > 0) { a.Add(a[a.Count - 1]); s.AnnotationTexts.Add(s.AnnotationTexts[a.Count - 2]); } }
    internal static void yay(ViewerController* vc) { VcState(vc).Colors.Clear(); VcRefresh(VcState(vc)); }
    internal static void ycm(ViewerController* vc, bool undoable) { var s = VcState(vc); if (s.Annotations.Count > 0) { s.Annotations.RemoveAt(s.Annotations.Count - 1); s.AnnotationTexts.RemoveAt(s.AnnotationTexts.Count - 1); } VcSet(vc, "AnnotationSelected", false); }
    internal static void ycl(ViewerController* vc, bool undoable) { VcState(vc).Colors.Clear(); VcRefresh(VcState(vc)); }
    internal static void yck(ViewerController* vc, bool undoable) { var s = VcState(vc); foreach (var e in VcSelectedAndBelow(s)) s.Colors.Remove(e); VcRefresh(s); }
    internal static void ycj(ViewerController* vc, bool annotations, bool dimensions, bool undoable)
    {
        if (annotations) { VcState(vc).Annotations.Clear(); VcState(vc).AnnotationTexts.Clear(); }
        if (dimensions) { VcSet(vc, "Dimensions", 0); VcSet(vc, "DimensionSelected", false); }
        VcSet(vc, "AnnotationSelected", false);
    }
    internal static void yci(ViewerController* vc) { VcSet(vc, "AnnotationRotation", (VcGet(vc, "AnnotationRotation", 0) + 90) % 360); }
    internal static void ych(ViewerController* vc) { VcSet(vc, "AnnotationFlipped", !VcGet(vc, "AnnotationFlipped", false)); }
    internal static void ycg(ViewerController* vc, bool ctrlPressed) { if (VcGet(vc, "AnnotationSelected", false)) ycm(vc, true); else yjv(vc); }
    internal static int ycf(ViewerController* vc) { return VcGet(vc, "AnnotationLineWidth", 0); }
    internal static int yce(ViewerController* vc) { return VcGet(vc, "AnnotationLineType", 0); }
    /// <summary>The dimension end type the menus show: 1 for end A, 2 for end B.</summary>
    internal static int ycd(ViewerController* vc) { return ZoomUserData.GetBool("DimensionEndTypeA", true) ? 1 : 2; }
    internal static int ycc(ViewerController* vc) { return VcGet(vc, "AnnotationArrowStyle", 0); }
    private static int VcSelectedAnnotationType(ViewerController* vc) { var a = VcState(vc).Annotations; return VcGet(vc, "AnnotationSelected", false) && a.Count > 0 ? a[a.Count - 1] : -1; }
    // Annotation types in the core's order: line 0, arrow 1, circle 2, cloud 3, rectangle 4, text 5, property stamp 6.
    internal static bool ycb(ViewerController* vc) { int t = VcSelectedAnnotationType(vc); return t == 0 || t == 1; }
    internal static bool yca(ViewerController* vc) { int t = VcSelectedAnnotationType(vc); return t >= 0 && t <= 4; }
    internal static bool ybz(ViewerController* vc) { int t = VcSelectedAnnotationType(vc); return t == 5 || t == 6; }
    internal static bool yby(ViewerController* vc) { return VcSelectedAnnotationType(vc) >= 0; }
    internal static bool yde(ViewerController* vc) { return VcGet(vc, "DrawingAnnotation", false); }
    internal static bool ydd(ViewerController* vc) { return VcGet(vc, "DrawingRubberBand", false); }
    internal static bool ydc(ViewerController* vc) { return VcGet(vc, "DrawingAnnotation", false) && VcGet(vc, "AnnotationType", -1) == 6; }
    internal static int ydb(ViewerController* vc) { return VcGet(vc, "AnnotationClicks", 0); }

    // Dimensions
    internal static bool yda(ViewerController* vc) { return VcGet(vc, "DimensionsEnabled", false); }
    internal static void ycz(ViewerController* vc, bool enabled) { VcSet(vc, "DimensionsEnabled", enabled); }
    internal static void ycy(ViewerController* vc, bool typeA) { ZoomUserData.SetBool("DimensionEndTypeA", typeA); }
    internal static bool ycx(ViewerController* vc, float min, float max)
    {
        bool changed = ZoomUserData.GetFloat("DimensionTextHeightMin", 0.1f) != min || ZoomUserData.GetFloat("DimensionTextHeightMax", 1f) != max;
        ZoomUserData.SetFloat("DimensionTextHeightMin", min);
        ZoomUserData.SetFloat("DimensionTextHeightMax", max);
        return changed;
    }
    internal static bool ycv(ViewerController* vc) { return VcGet(vc, "DimensionSelected", false); }

    // Clash properties and similar elements
    internal static void yau(ViewerController* vc, bool hide) { VcSimilarType(vc, hide); }
    internal static void yat(ViewerController* vc, bool hide, bool clashProperties) { if (clashProperties) VcSet(vc, "SimilarClashPropertiesHidden", hide); else VcSimilarProperty(vc, hide ? "Hide" : "Show"); }
    internal static void yas(ViewerController* vc, bool clashProperties) { if (clashProperties) VcSet(vc, "FilterSimilarClashProperties", true); else VcSimilarProperty(vc, "Filter"); }
    internal static void yar(ViewerController* vc, int columnIndex, int rowIndex) { VcSet(vc, "ClashPropertiesCell", new[] { columnIndex, rowIndex }); }
    internal static void yaq(ViewerController* vc, int x, int y) { VcSet(vc, "ContextMenuAt", new[] { x, y }); }
    internal static void yap(ViewerController* vc) { VcCommand(vc, "CopyValueClashProperties"); ClashCopyValue(vc); }
    internal static void yao(ViewerController* vc, bool fromClashDetection) { VcCommand(vc, "OpenLinkProperties"); if (!fromClashDetection) ViewerControllerOpenSelectedLink(vc); }

    // Relative views: each side looks at the models' box along its direction (front looks north, along Y).
    private static void VcViewDirection(ViewerController* vc, string direction, double[] d = null) { VcSet(vc, "ViewDirection", direction); if (d != null) VcLookTo(VcState(vc), d); }
    internal static void yjm(ViewerController* vc) { VcViewDirection(vc, "Perpendicular"); }
    internal static void yjl(ViewerController* vc) { VcViewDirection(vc, "Front", Vec(0, 1, 0)); }
    internal static void yjk(ViewerController* vc) { VcViewDirection(vc, "Back", Vec(0, -1, 0)); }
    internal static void yjj(ViewerController* vc) { VcViewDirection(vc, "Left", Vec(1, 0, 0)); }
    internal static void yji(ViewerController* vc) { VcViewDirection(vc, "Right", Vec(-1, 0, 0)); }
    internal static void yjh(ViewerController* vc) { VcViewDirection(vc, "Top", Vec(0, 0, -1)); }
    internal static void yjg(ViewerController* vc) { VcViewDirection(vc, "Bottom", Vec(0, 0, 1)); }

    internal static void yit(ViewerController* vc) { VcCommand(vc, "PropertiesTabsChange"); ShowPropertyTab(VcState(vc)); }
    internal static void yin(ViewerController* vc) { VcSet(vc, "GuiInitialized", true); VcState(vc).Frontend.LoadRecentLists?.Invoke(); }

    // Trees
    internal static void yjf(ViewerController* vc) { VcCommand(vc, "LookUpInTree"); VcState(vc).Frontend.SelectInTrees?.Invoke(new List<ulong>(VcState(vc).Selection)); }
    /// <summary>A double click in a tree zooms to the double-clicked (selected) element, as zoom to selection.</summary>
    internal static void yjc(ViewerController* vc, float x, float y) { ykr(vc); }
    internal static void yjb(ViewerController* vc, int selectedNodesNumber) { VcSet(vc, "TreeSelectedNodes", selectedNodesNumber); }
    internal static void yiz(ViewerController* vc) { VcSet(vc, "TreeExpanding", true); }
    internal static void yiy(ViewerController* vc) { VcSet(vc, "TreeCollapsing", true); }
    internal static void yix(ViewerController* vc) { VcSet(vc, "TreeExpanding", false); }
    internal static void yiw(ViewerController* vc) { VcSet(vc, "TreeCollapsing", false); }
    internal static void yho(ViewerController* vc) { VcCommand(vc, "ReloadSelectedModelTreeView"); }
    internal static void yhn(ViewerController* vc) { VcCommand(vc, "RedrawTreeView"); }
    internal static void yhk(ViewerController* vc, bool changingNodeSelected) { VcSet(vc, "TreeChanging", changingNodeSelected); }
    internal static void yiv(ViewerController* vc) { VcState(vc).Selection.Clear(); }
    internal static void yiu(ViewerController* vc) { VcSet(vc, "DrawingAnnotation", false); VcSet(vc, "DrawingRubberBand", false); VcSet(vc, "AddClipPlaneOnClick", false); }
    /// <summary>True when connected and every selected model is an online one; this core keeps local models only.</summary>
    internal static bool yja(ViewerController* vc) { return false; }

    internal static void yor(ViewerController* vc) { VcSet(vc, "SettingsDialogOpen", false); }

    // Flying and keys
    internal static bool ydf(ViewerController* vc) { return !VcGet(vc, "Orbit", true) && VcState(vc).PressedKeys.Count > 0; }

    // Camera state
    internal static bool yax(ViewerController* vc) { return VcGet(vc, "Orbit", true); }
    internal static bool yaw(ViewerController* vc) { return VcGet(vc, "Perspective", true); }
    internal static int yav(ViewerController* vc) { return VcGet(vc, "ViewMode", 0); }

    // Clash detection
    internal static void yoq(ViewerController* vc) { VcCommand(vc, "ImportClashDetectionRules"); }
    internal static void yon(ViewerController* vc) { VcSet(vc, "ClashRuleEditorOpen", false); ClashRuleEditorCancelled(vc); }
    internal static void yom(ViewerController* vc) { VcSet(vc, "ClashRuleSetEditorOpen", false); }
    /// <summary>Clash tracking is a licensed feature; the stand-in licence service grants no feature.</summary>
    internal static bool xly() { return false; }
    internal static void yoc(ViewerController* vc, bool allow) { VcSet(vc, "AllowGeneratingIssues", allow); }
    internal static void ynw(ViewerController* vc) { ClashToolbarChanged(ClashEngine(vc)); }
    internal static void ynv(ViewerController* vc) { VcCommand(vc, "ClashResultsTreeViewUpdateGUI"); }
    internal static void ynr(ViewerController* vc) { VcState(vc).Toggle("SectionBoxMode", false); }
    internal static void ynp(ViewerController* vc) { VcState(vc).Toggle("FloorplansMode", false); }
    internal static void xyk(ViewerController* vc, float x, float y) { VcSet(vc, "ContextMenuAt", new[] { (int)x, (int)y }); }
    /// <summary>Shows or hides the IFC origin's axes; returns whether they were shown before.</summary>
    internal static bool ybe(ViewerController* vc, bool enabled) { bool was = VcGet(vc, "IfcOrigin", false); VcSet(vc, "IfcOrigin", enabled); return was; }
    internal static bool ydv(ViewerController* vc) { var g = VcGet(vc, "ClashGroupBy", 0); return (g & 3) != 0; }
    internal static void ydu(ViewerController* vc, bool checkForChanges) { VcSet(vc, "CheckValuesForChange", checkForChanges); }

    // Window layout, kept in the user settings
    internal static int ymv(ViewerController* vc) { return ZoomUserData.GetInt("WindowWidth", 1280); }
    internal static int ymu(ViewerController* vc) { return ZoomUserData.GetInt("WindowHeight", 800); }
    internal static int ymt(ViewerController* vc) { return ZoomUserData.GetInt("WindowState", 0); }
    internal static int yms(ViewerController* vc) { return ZoomUserData.GetInt("WindowTop", 40); }
    internal static int ymr(ViewerController* vc) { return ZoomUserData.GetInt("WindowLeft", 40); }
    internal static int ymq(ViewerController* vc) { return ZoomUserData.GetInt("LeftHandPanelWidth", 300); }
    internal static int ymp(ViewerController* vc) { return ZoomUserData.GetInt("TreePanelHeight", 400); }
    internal static int ymo(ViewerController* vc) { return ZoomUserData.GetInt("ClashResultTreePanelHeight", 200); }
    internal static void ymn(ViewerController* vc, int width) { ZoomUserData.SetInt("LeftHandPanelWidth", width); }
    internal static void ymm(ViewerController* vc, int height) { ZoomUserData.SetInt("TreePanelHeight", height); }
    internal static void yml(ViewerController* vc, int height) { ZoomUserData.SetInt("ClashResultTreePanelHeight", height); }
    internal static void ymk(ViewerController* vc, int top, int left) { ZoomUserData.SetInt("WindowTop", top); ZoomUserData.SetInt("WindowLeft", left); }
    internal static void ymj(ViewerController* vc, int width, int height, bool maximized, bool minimized)
    {
        ZoomUserData.SetInt("WindowWidth", width);
        ZoomUserData.SetInt("WindowHeight", height);
        ZoomUserData.SetInt("WindowState", maximized ? 2 : minimized ? 1 : 0);
    }

    // User settings
    internal static float yhj(ViewerController* vc) { return ZoomUserData.GetFloat("FieldOfView", 45f); }
    internal static bool yhi(ViewerController* vc) { return ZoomUserData.GetBool("MouseYInverted", false); }
    internal static float yhe(ViewerController* vc) { return ZoomUserData.GetFloat("HighlightDelay", 0.5f); }
    internal static bool yhd(ViewerController* vc) { return ZoomUserData.GetBool("ShowHighlight", true); }
    internal static bool yhc(ViewerController* vc) { return ZoomUserData.GetBool("AutomaticallyCheckForUpdates", true); }
    internal static void yha(ViewerController* vc) { VcCommand(vc, "EnableUsageTrackingInfo"); }
    internal static bool ygy(ViewerController* vc) { return ZoomUserData.GetBool("WireframeTransparentEnabled", false); }
    internal static float ygx(ViewerController* vc) { return ZoomUserData.GetFloat("Transparency", 0.5f); }
    internal static bool ygw(ViewerController* vc) { return ZoomUserData.GetBool("ShowSectionLines", true); }
    internal static float ygs(ViewerController* vc) { return ZoomUserData.GetFloat("CutLineThickness", 1f); }
    internal static float ygr(ViewerController* vc) { return ZoomUserData.GetFloat("WalkSpeedLevel", 1f); }
    internal static int ygn(ViewerController* vc) { return ZoomUserData.GetInt("LinearDimensionDecimals", 2); }
    internal static int ygl(ViewerController* vc) { return ZoomUserData.GetInt("AreaDecimals", 2); }
    internal static int ygj(ViewerController* vc) { return ZoomUserData.GetInt("VolumeDecimals", 2); }
    internal static int ygh(ViewerController* vc) { return ZoomUserData.GetInt("AngleDecimals", 2); }
    internal static float ygf(ViewerController* vc) { return ZoomUserData.GetFloat("ObjectsDrawnInNavigation", 50f); }
    internal static float yge(ViewerController* vc) { return ZoomUserData.GetFloat("ObjectsDrawn", 100f); }
    internal static bool ygd(ViewerController* vc) { return ZoomUserData.GetBool("ShowPanFirst", false); }
    internal static bool yfy(ViewerController* vc) { return ZoomUserData.GetBool("CentralRotation", false); }
    internal static bool yfw(ViewerController* vc) { return ZoomUserData.GetBool("WireframeGeneration", true); }
    internal static float yfz(ViewerController* vc) { return ZoomUserData.GetFloat("SpaceInfoSize", 1f); }
    internal static void yfn(ViewerController* vc, bool inverted) { ZoomUserData.SetBool("MouseYInverted", inverted); }
    internal static void yfm(ViewerController* vc, float fov) { ZoomUserData.SetFloat("FieldOfView", fov); }
    internal static void yfi(ViewerController* vc, bool showHighlight) { ZoomUserData.SetBool("ShowHighlight", showHighlight); }
    internal static void yfg(ViewerController* vc, bool automatically) { ZoomUserData.SetBool("AutomaticallyCheckForUpdates", automatically); }
    internal static void yfd(ViewerController* vc, bool enabled) { ZoomUserData.SetBool("WireframeTransparentEnabled", enabled); }
    internal static void yfc(ViewerController* vc, float transparency) { ZoomUserData.SetFloat("Transparency", transparency); }
    internal static void yfb(ViewerController* vc, bool showSectionLines) { ZoomUserData.SetBool("ShowSectionLines", showSectionLines); }
    internal static void yez(ViewerController* vc, float thickness) { ZoomUserData.SetFloat("CutLineThickness", thickness); }
    internal static void yey(ViewerController* vc, float speed) { ZoomUserData.SetFloat("WalkSpeedLevel", speed); }
    internal static void yes(ViewerController* vc, int decimals) { ZoomUserData.SetInt("LinearDimensionDecimals", decimals); }
    internal static void yeq(ViewerController* vc, int decimals) { ZoomUserData.SetInt("AreaDecimals", decimals); }
    internal static void yem(ViewerController* vc, int decimals) { ZoomUserData.SetInt("VolumeDecimals", decimals); }
    internal static void yeo(ViewerController* vc, int decimals) { ZoomUserData.SetInt("AngleDecimals", decimals); }
    internal static void yel(ViewerController* vc, float distance) { ZoomUserData.SetFloat("FrontPlaneDistance", distance); }
    internal static void yek(ViewerController* vc, float distance) { ZoomUserData.SetFloat("BackPlaneDistance", distance); }
    internal static void yej(ViewerController* vc, float objectsDrawn) { ZoomUserData.SetFloat("ObjectsDrawnInNavigation", objectsDrawn); }
    internal static void yei(ViewerController* vc, float objectsDrawn) { ZoomUserData.SetFloat("ObjectsDrawn", objectsDrawn); }
    internal static void yeh(ViewerController* vc, bool showPanFirst) { ZoomUserData.SetBool("ShowPanFirst", showPanFirst); }
    internal static void yed(ViewerController* vc, float size) { ZoomUserData.SetFloat("SpaceInfoSize", size); }
    internal static void yec(ViewerController* vc, bool activate) { ZoomUserData.SetBool("CentralRotation", activate); }
    internal static void yea(ViewerController* vc, bool enabled) { ZoomUserData.SetBool("WireframeGeneration", enabled); }

    // Connection to the issue server (one for the process)
    internal static bool ConnectedToServer;
    internal static bool ydq() { return ConnectedToServer; }

    internal static void xyi(ViewerController* vc) { VcSet(vc, "ViewTab", VcGet(vc, "ViewTab", 0) - 1); }
    internal static void xyh(ViewerController* vc) { VcSet(vc, "ViewTab", VcGet(vc, "ViewTab", 0) + 1); }
    internal static void ydk(ViewerController* vc) { SynchronizeShared(vc, "ClashRule"); }
    internal static void yrf(ViewerController* vc) { VcSet(vc, "ClashRulesChanged", false); DiscardAndReloadShared(vc, "ClashRule"); }
    internal static bool ypg(ViewerController* vc) { return VcGet(vc, "ClashRulesChanged", false); }
    internal static void ydj(ViewerController* vc) { VcSet(vc, "NewerVersion", false); }
    internal static void ypd(ViewerController* vc) { SynchronizeProject(vc); }
    internal static void yan(ViewerController* vc) { VcCommand(vc, "LoadLicenseConnection"); }
    /// <summary>Pro mode comes with a valid licence; the stand-in licence service grants none.</summary>
    internal static bool ybj(ViewerController* vc) { return false; }
    internal static bool xzz(ViewerController* vc) { return ConnectedToServer && VcGet(vc, "ConflictIssuesChanged", false); }
    internal static bool xzy() { return false; }
    /// <summary>The onboarding controller; the core keeps it in the viewer controller.</summary>
    internal static ViewerController* xzv(ViewerController* vc) { return vc; }
    internal static void xzk(ViewerController* vc, bool show) { VcSet(vc, "PointCloudCompareColors", show); }
    internal static void xzj(ViewerController* vc) { VcState(vc).Values.Remove("PointCloudCompare"); VcSet(vc, "PointCloudCompareColors", false); }
    internal static void xzq(ViewerController* vc) { VcSet(vc, "UpdateDialogShown", false); VcSet(vc, "UpdateDownloadCancelled", true); }
    internal static void xzp(ViewerController* vc) { ZoomUserData.Set("UpdateRemindAfter", DateTime.Now.AddDays(1).ToString("o")); View<UpdateProgressView>(vc, "UpdateProgress").CloseWindow(); }
    internal static void xzo(ViewerController* vc) { ZoomUserData.Set("UpdateSkipped", "true"); View<UpdateProgressView>(vc, "UpdateProgress").CloseWindow(); }
}
