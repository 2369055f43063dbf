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
    internal static void ZoomCoreInitializerRelease(ZoomCoreInitializer* zci) { ViewerControllerState.Initializers.Remove((IntPtr)zci); }
    internal static void ZoomFrontendInterfacesRelease(ZoomFrontendInterfaces* zfi) { ViewerControllerState.Frontends.Remove((IntPtr)zfi); }

    /// <summary>The log is set up by the core before any controller exists; it has nothing to open here.</summary>
    internal static void ViewerControllerSetupLog() { }
    /// <summary>Reads the user settings file again; non-zero when it was read.</summary>
    internal static int ViewerControllerUpdateUserSettings() { return ZoomUserData.LoadSettings() ? 1 : 0; }
    internal static bool ViewerControllerLoadSettings() { return ZoomUserData.LoadSettings(); }

    // Timers: the regular tick runs pending actions, the others end the tooltip and mouse-over waits.
    internal static void ViewerControllerOnTimerEvent(ViewerController* vc) { var s = VcState(vc); s.Set("Ticks", s.Get("Ticks", 0L) + 1); VcTick(s); }
    internal static void ViewerControllerOnToolTipTimerEvent(ViewerController* vc) { VcSet(vc, "TooltipPending", false); }
    internal static void ViewerControllerOnMouseOverTimerEvent(ViewerController* vc) { VcSet(vc, "MouseOverPending", false); }

    internal static void ViewerControllerResizeViews(ViewerController* vc) { VcCommand(vc, "ResizeViews"); }
    internal static void ViewerControllerMovedView(ViewerController* vc) { VcCommand(vc, "MovedView"); }
    internal static void ViewerControllerDiscardProject(ViewerController* vc) { var s = VcState(vc); s.ProjectModified = false; VcSet(vc, "ProjectDiscarded", true); }
    internal static void ViewerControllerResume(ViewerController* vc) { VcSet(vc, "Suspended", false); }
    internal static void ViewerControllerSuspend(ViewerController* vc) { VcSet(vc, "Suspended", true); }
    /// <summary>The project controller of the viewer controller; the core keeps both in one object.</summary>
    internal static ViewerController* yrg(ViewerController* vc) { return vc; }

    // Mouse and trackpad
    internal static void ViewerControllerMouseLeave(ViewerController* vc) { VcSet(vc, "MouseInView", false); }
    internal static void ViewerControllerShowOrbitPoint(ViewerController* vc) { VcSet(vc, "OrbitPointVisible", true); }
    internal static void ViewerControllerHideOrbitPoint(ViewerController* vc) { VcSet(vc, "OrbitPointVisible", false); }
    internal static void ViewerControllerTrackpadEndRotate(ViewerController* vc, float x, float y) { VcSet(vc, "Trackpad", "None"); VcSet(vc, "MousePosition", new[] { x, y }); }
    internal static void ViewerControllerTrackpadEndPanning(ViewerController* vc, float x, float y) { VcSet(vc, "Trackpad", "None"); VcSet(vc, "MousePosition", new[] { x, y }); }
    internal static void ViewerControllerTrackpadBeginMagnifying(ViewerController* vc) { VcSet(vc, "Trackpad", "Magnifying"); }
    internal static void ViewerControllerTrackpadEndMagnifying(ViewerController* vc) { VcSet(vc, "Trackpad", "None"); }

    // Camera and display modes
    internal static void ViewerControllerRestoreView(ViewerController* vc) { VcCommand(vc, "RestoreView"); VcRestoreView(VcState(vc)); }
    internal static void ViewerControllerUsePerspectiveCamera(ViewerController* vc) { VcSet(vc, "Perspective", true); VcState(vc).Frontend.Notify?.Invoke("PerspectiveCamera"); }
    internal static void ViewerControllerUseOrthographicCamera(ViewerController* vc) { VcSet(vc, "Perspective", false); VcState(vc).Frontend.Notify?.Invoke("OrthographicCamera"); }
    internal static void ViewerControllerShowFaces(ViewerController* vc) { VcSet(vc, "ViewMode", 0); }
    internal static void ViewerControllerShowMaquette(ViewerController* vc) { VcSet(vc, "ViewMode", 1); }
    internal static void ViewerControllerShowWireframe(ViewerController* vc) { VcSet(vc, "ViewMode", 2); }
    internal static void ViewerControllerToggleWireframe(ViewerController* vc) { VcSet(vc, "ViewMode", VcGet(vc, "ViewMode", 0) == 2 ? 0 : 2); }
    internal static void ViewerControllerToggleFaces(ViewerController* vc) { VcSet(vc, "ViewMode", VcGet(vc, "ViewMode", 0) == 0 ? 1 : 0); }
    internal static void ViewerControllerHideShowFloorPlansViaTree(ViewerController* vc) { VcHideShowFloorPlan(vc); }
    internal static void ViewerControllerToggleAutomaticFloorPlans(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("AutomaticFloorPlans", VcState(vc).Toggle("AutomaticFloorPlans", false)); }
    internal static void ViewerControllerToggleFootprintOnFloorPlans(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("FootprintOnFloorPlans", VcState(vc).Toggle("FootprintOnFloorPlans", false)); }
    internal static void ViewerControllerToggleGridOnFloorPlans(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("GridOnFloorPlans", VcState(vc).Toggle("GridOnFloorPlans", false)); }
    internal static void ViewerControllerToggleSpaceInfoOnFloorPlans(ViewerController* vc) { VcState(vc).Frontend.SetState?.Invoke("SpaceInfoOnFloorPlans", VcState(vc).Toggle("SpaceInfoOnFloorPlans", false)); }

    /// <summary>The selected entities (and those below them) become transparent, or opaque again when all already were.</summary>
    internal static void ViewerControllerToggleTransparent(ViewerController* vc)
    {
        var s = VcState(vc);
        var objects = VcSelectedAndBelow(s);
        if (s.Transparent.IsSupersetOf(objects)) s.Transparent.ExceptWith(objects); else s.Transparent.UnionWith(objects);
        VcRefresh(s);
    }

    /// <summary>The selected entities are hidden, or shown again when all already were.</summary>
    internal static void ViewerControllerToggleInvisible(ViewerController* vc)
    {
        var s = VcState(vc);
        if (s.Selection.IsSubsetOf(s.Hidden)) s.Hidden.ExceptWith(s.Selection); else s.Hidden.UnionWith(s.Selection);
        VcRefresh(s);
    }

    internal static void ViewerControllerShowSpaces(ViewerController* vc) { VcShowClass(vc, "Spaces"); }
    internal static void ViewerControllerShowSlabs(ViewerController* vc) { VcShowClass(vc, "Slabs"); }
    internal static void ViewerControllerShowWalls(ViewerController* vc) { VcShowClass(vc, "Walls"); }
    internal static void ViewerControllerShowCeilings(ViewerController* vc) { VcShowClass(vc, "Ceilings"); }
    internal static void ViewerControllerShowRoofs(ViewerController* vc) { VcShowClass(vc, "Roofs"); }
    internal static void ViewerControllerShowDoors(ViewerController* vc) { VcShowClass(vc, "Doors"); }
    internal static void ViewerControllerShowWindows(ViewerController* vc) { VcShowClass(vc, "Windows"); }
    internal static void ViewerControllerShowBeams(ViewerController* vc) { VcShowClass(vc, "Beams"); }
    internal static void ViewerControllerShowColumns(ViewerController* vc) { VcShowClass(vc, "Columns"); }
    internal static void ViewerControllerShowStairs(ViewerController* vc) { VcShowClass(vc, "Stairs"); }
    internal static void ViewerControllerShowOpenings(ViewerController* vc) { VcShowClass(vc, "Openings"); }
    internal static void ViewerControllerEnableOpenings(ViewerController* vc) { VcSet(vc, "OpeningsEnabled", true); VcRefresh(VcState(vc)); }
    internal static void ViewerControllerDisableOpenings(ViewerController* vc) { VcSet(vc, "OpeningsEnabled", false); VcRefresh(VcState(vc)); }
    internal static bool ViewerControllerAreOpeningsEnabled(ViewerController* vc) { return VcGet(vc, "OpeningsEnabled", false); }
    internal static void ViewerControllerEnableSpaces(ViewerController* vc) { VcSet(vc, "SpacesEnabled", true); VcRefresh(VcState(vc)); }
    internal static void ViewerControllerDisableSpaces(ViewerController* vc) { VcSet(vc, "SpacesEnabled", false); VcRefresh(VcState(vc)); }
    internal static bool ViewerControllerAreSpacesEnabled(ViewerController* vc) { return VcGet(vc, "SpacesEnabled", false); }
    internal static void ViewerControllerShowNoComponents(ViewerController* vc) { var s = VcState(vc); foreach (var m in s.Models) s.Hidden.Add(m.Root); VcRefresh(s); }
    internal static void ViewerControllerShowHideMEP(ViewerController* vc) { VcShowClass(vc, "MEP"); }
    internal static void ViewerControllerOrbit(ViewerController* vc) { VcSet(vc, "Orbit", true); VcState(vc).Frontend.Notify?.Invoke("Orbit"); }
    internal static void ViewerControllerFly(ViewerController* vc) { VcSet(vc, "Orbit", false); VcState(vc).Frontend.Notify?.Invoke("Walk"); }
    internal static void ViewerControllerZoomToIfcOrigin(ViewerController* vc) { VcCommand(vc, "ZoomToIfcOrigin"); Look(Vec(0, 0, 0), CameraDirection, cameraDistance); }
    internal static void ViewerControllerZoomToRectangle(ViewerController* vc) { VcSet(vc, "DrawingRubberBand", true); }
    internal static void ViewerControllerFitInWindow(ViewerController* vc) { VcCommand(vc, "FitInWindow"); VcFit(VcState(vc), CameraDirection, e => true); }
    internal static void ViewerControllerZoomToSelection(ViewerController* vc) { VcCommand(vc, "ZoomToSelection"); var s = VcState(vc); VcFit(s, CameraDirection, e => s.Selection.Contains(e.Entity)); }
    internal static void ViewerControllerZoomToClashOrClashComponent(ViewerController* vc) { VcCommand(vc, "ZoomToClashOrClashComponent"); ClashZoom(vc); }

    // View set: the selection can be made, added to or removed from the set; showing the set
    // hides (or makes transparent) what is not in it (VisibilityNatives.cs).
    internal static void ViewerControllerShowSelectionSetCommand(ViewerController* vc) { VcShowOnly(vc, false); }
    internal static void ViewerControllerShowSelectionSetAndMakeRestTransparentCommand(ViewerController* vc) { VcShowOnly(vc, true); }
    internal static void ViewerControllerAddToSelectionSetCommand(ViewerController* vc, bool show) { VcState(vc).SelectionSet.UnionWith(VcSelectedOrShown(VcState(vc))); if (show) VcShowOnly(vc, false); else VcRefresh(VcState(vc)); }
    internal static void ViewerControllerRemoveFromSelectionSetCommand(ViewerController* vc, bool show) { VcState(vc).SelectionSet.ExceptWith(VcSelectedOrShown(VcState(vc))); if (show) VcShowOnly(vc, false); else VcRefresh(VcState(vc)); }
    internal static void ViewerControllerSetAsSelectionSetCommand(ViewerController* vc, bool show) { VcState(vc).SelectionSet.Clear(); ViewerControllerAddToSelectionSetCommand(vc, show); }
    internal static void ViewerControllerFilterBySelectionSet(ViewerController* vc) { VcSet(vc, "FilterBySelectionSet", !VcGet(vc, "FilterBySelectionSet", false)); VcRefresh(VcState(vc)); }
    internal static uint ViewerControllerGetAmountOfObjectsInSelectionSet(ViewerController* vc) { return (uint)VcState(vc).SelectionSet.Count; }
    internal static uint ViewerControllerGetAmountOfObjectsSelected(ViewerController* vc, bool skipIssuePins) { return (uint)VcState(vc).Selection.Count; }

    // Section planes: each plane is kept with its enabled flag; the box adds six.
    internal static void ViewerControllerAddClipPlaneOnNextMouseClick(ViewerController* vc) { VcSet(vc, "AddClipPlaneOnClick", true); }
    internal static void ViewerControllerAddClipPlaneAtMouseCursor(ViewerController* vc) { VcState(vc).ClipPlanes.Add(true); VcSet(vc, "ClipPlanesVisible", true); VcSet(vc, "SelectedClipPlanes", 1); }
    internal static void ViewerControllerCreateSectionBox(ViewerController* vc, bool fitToModels) { for (int i = 0; i < 6; i++) VcState(vc).ClipPlanes.Add(true); VcSet(vc, "SectionBox", true); VcSet(vc, "ClipPlanesVisible", true); }
    internal static void ViewerControllerFlipClipPlane(ViewerController* vc) { VcSet(vc, "ClipPlaneFlipped", !VcGet(vc, "ClipPlaneFlipped", false)); }
    internal static void ViewerControllerRemoveClipPlane(ViewerController* vc) { var p = VcState(vc).ClipPlanes; if (p.Count > 0 && ViewerControllerGetVisibleClipPlaneSelectionCount(vc) > 0) p.RemoveAt(p.Count - 1); if (p.Count == 0) VcSet(vc, "SectionBox", false); VcSet(vc, "SelectedClipPlanes", 0); }
    internal static void ViewerControllerRemoveClipPlanes(ViewerController* vc) { VcState(vc).ClipPlanes.Clear(); VcSet(vc, "SectionBox", false); VcSet(vc, "SelectedClipPlanes", 0); }
    internal static bool ViewerControllerIsAnyClipPlaneVisible(ViewerController* vc) { return VcState(vc).ClipPlanes.Count > 0 && VcGet(vc, "ClipPlanesVisible", true); }
    internal static bool ViewerControllerIsAnyClipPlaneEnabled(ViewerController* vc) { return VcState(vc).ClipPlanes.Contains(true); }
    internal static void ViewerControllerHideClipPlanes(ViewerController* vc) { VcSet(vc, "ClipPlanesVisible", false); }
    internal static void ViewerControllerDisableAndHideClipPlanes(ViewerController* vc) { var p = VcState(vc).ClipPlanes; for (int i = 0; i < p.Count; i++) p[i] = false; VcSet(vc, "ClipPlanesVisible", false); }
    internal static void ViewerControllerEnableAndShowClipPlanes(ViewerController* vc) { var p = VcState(vc).ClipPlanes; for (int i = 0; i < p.Count; i++) p[i] = true; VcSet(vc, "ClipPlanesVisible", true); }
    internal static uint ViewerControllerGetVisibleClipPlaneSelectionCount(ViewerController* vc) { return VcGet(vc, "ClipPlanesVisible", true) ? (uint)VcGet(vc, "SelectedClipPlanes", 0) : 0u; }
    internal static bool ViewerControllerClipPlaneExists(ViewerController* vc) { return VcState(vc).ClipPlanes.Count > 0; }

    // Annotations: each is kept with its type and text; the selected one is the last added.
    internal static void ViewerControllerAnnotationsCancel(ViewerController* vc) { VcSet(vc, "DrawingAnnotation", false); VcSet(vc, "AnnotationClicks", 0); }
    internal static void ViewerControllerChangeAnnotationsLineWidth(ViewerController* vc, int index) { VcSet(vc, "AnnotationLineWidth", index); }
    // The menus pass the line type's index (0 full, 1 dashed); the core keeps its line type (1 continuous, 0 dashed).
    internal static void ViewerControllerChangeAnnotationsLineType(ViewerController* vc, int index) { if (index == 0 || index == 1) VcSet(vc, "AnnotationLineType", 1 - index); }
    // The arrow style the menus show: 0 none, 1 left, 2 right, 3 both.
    internal static void ViewerControllerChangeAnnotationsArrowsState(ViewerController* vc, bool rightArrow, bool leftArrow) { VcSet(vc, "AnnotationArrowStyle", (leftArrow ? 1 : 0) + (rightArrow ? 2 : 0)); }
    internal static void ViewerControllerDuplicateSelectedAnnotations(ViewerController* vc) { var s = VcState(vc); var a = s.Annotations; if (VcGet(vc, "AnnotationSelected", false) && a.Count > 0) { a.Add(a[a.Count - 1]); s.AnnotationTexts.Add(s.AnnotationTexts[a.Count - 2]); } }
    internal static void ViewerControllerRemoveTreeColors(ViewerController* vc) { VcState(vc).Colors.Clear(); VcRefresh(VcState(vc)); }
    internal static void ViewerControllerRemoveLastSelectedAnnotation(ViewerController* vc, bool undoable) { var s = VcState(vc); if (s.Annotations.Count > 0) { s.Annotations.RemoveAt(s.Annotations.Count - 1); s.AnnotationTexts.RemoveAt(s.AnnotationTexts.Count - 1); } VcSet(vc, "AnnotationSelected", false); }
    internal static void ViewerControllerDecolorizeAllColoredEntities(ViewerController* vc, bool undoable) { VcState(vc).Colors.Clear(); VcRefresh(VcState(vc)); }
    internal static void ViewerControllerDecolorizeSelectedEntities(ViewerController* vc, bool undoable) { var s = VcState(vc); foreach (var e in VcSelectedAndBelow(s)) s.Colors.Remove(e); VcRefresh(s); }
    internal static void ViewerControllerRemoveAnnotations(ViewerController* vc, bool annotations, bool dimensions, bool undoable)
    {
        if (annotations) { VcState(vc).Annotations.Clear(); VcState(vc).AnnotationTexts.Clear(); }
        if (dimensions) { VcSet(vc, "Dimensions", 0); VcSet(vc, "DimensionSelected", false); }
        VcSet(vc, "AnnotationSelected", false);
    }
    internal static void ViewerControllerRotateAnnotation(ViewerController* vc) { VcSet(vc, "AnnotationRotation", (VcGet(vc, "AnnotationRotation", 0) + 90) % 360); }
    internal static void ViewerControllerFlipAnnotation(ViewerController* vc) { VcSet(vc, "AnnotationFlipped", !VcGet(vc, "AnnotationFlipped", false)); }
    internal static void ViewerControllerRemoveClipPlaneOrAnnotation(ViewerController* vc, bool ctrlPressed) { if (VcGet(vc, "AnnotationSelected", false)) ViewerControllerRemoveLastSelectedAnnotation(vc, true); else ViewerControllerRemoveClipPlane(vc); }
    internal static int ViewerControllerFindSelectedAnnotationWidthForGUI(ViewerController* vc) { return VcGet(vc, "AnnotationLineWidth", 0); }
    internal static int ViewerControllerFindSelectedAnnotationLineTypeForGUI(ViewerController* vc) { return VcGet(vc, "AnnotationLineType", 0); }
    /// <summary>The dimension end type the menus show: 1 for end A, 2 for end B.</summary>
    internal static int ViewerControllerFindSelectedAnnotationArrowEndTypeForGUI(ViewerController* vc) { return ZoomUserData.GetBool("DimensionEndTypeA", true) ? 1 : 2; }
    internal static int ViewerControllerFindSelectedAnnotationArrowStyleForGUI(ViewerController* vc) { return VcGet(vc, "AnnotationArrowStyle", 0); }
    private static int VcSelectedAnnotationType(ViewerController* vc) { var a = VcState(vc).Annotations; return VcGet(vc, "AnnotationSelected", false) && a.Count > 0 ? a[a.Count - 1] : -1; }
    // Annotation types in the core's order: line 0, arrow 1, circle 2, cloud 3, rectangle 4, text 5, property stamp 6.
    internal static bool ViewerControllerAreAllSelectedAnnotationsLineOrArrow(ViewerController* vc) { int t = VcSelectedAnnotationType(vc); return t == 0 || t == 1; }
    internal static bool ViewerControllerAreAllSelectedAnnotationsWithLines(ViewerController* vc) { int t = VcSelectedAnnotationType(vc); return t >= 0 && t <= 4; }
    internal static bool ViewerControllerAreAllSelectedAnnotationsText(ViewerController* vc) { int t = VcSelectedAnnotationType(vc); return t == 5 || t == 6; }
    internal static bool ViewerControllerIsSelectedAnnotation(ViewerController* vc) { return VcSelectedAnnotationType(vc) >= 0; }
    internal static bool ViewerControllerIsDrawingAnnotation(ViewerController* vc) { return VcGet(vc, "DrawingAnnotation", false); }
    internal static bool ViewerControllerIsDrawingRubberBand(ViewerController* vc) { return VcGet(vc, "DrawingRubberBand", false); }
    internal static bool ViewerControllerIsDrawingPropertyStamp(ViewerController* vc) { return VcGet(vc, "DrawingAnnotation", false) && VcGet(vc, "AnnotationType", -1) == 6; }
    internal static int ViewerControllerAnnotationClickCount(ViewerController* vc) { return VcGet(vc, "AnnotationClicks", 0); }

    // Dimensions
    internal static bool ViewerControllerDimensionIsEnabled(ViewerController* vc) { return VcGet(vc, "DimensionsEnabled", false); }
    internal static void ViewerControllerDimensionsSetEnabled(ViewerController* vc, bool enabled) { VcSet(vc, "DimensionsEnabled", enabled); }
    internal static void ViewerControllerDimensionsSetEndType(ViewerController* vc, bool typeA) { ZoomUserData.SetBool("DimensionEndTypeA", typeA); }
    internal static bool ViewerControllerDimensionsSetTextHeight(ViewerController* vc, float min, float max)
    {
        bool changed = ZoomUserData.GetFloat("DimensionTextHeightMin", 0.1f) != min || ZoomUserData.GetFloat("DimensionTextHeightMax", 1f) != max;
        ZoomUserData.SetFloat("DimensionTextHeightMin", min);
        ZoomUserData.SetFloat("DimensionTextHeightMax", max);
        return changed;
    }
    internal static bool ViewerControllerDimensionsIsSelected(ViewerController* vc) { return VcGet(vc, "DimensionSelected", false); }

    // Clash properties and similar elements
    internal static void ViewerControllerShowHideSimilarTypeElements(ViewerController* vc, bool hide) { VcSimilarType(vc, hide); }
    internal static void ViewerControllerShowHideSimilar(ViewerController* vc, bool hide, bool clashProperties) { if (clashProperties) VcSet(vc, "SimilarClashPropertiesHidden", hide); else VcSimilarProperty(vc, hide ? "Hide" : "Show"); }
    internal static void ViewerControllerFilterSimilar(ViewerController* vc, bool clashProperties) { if (clashProperties) VcSet(vc, "FilterSimilarClashProperties", true); else VcSimilarProperty(vc, "Filter"); }
    internal static void ViewerControllerSetSelectedCellIndexesClashProperties(ViewerController* vc, int columnIndex, int rowIndex) { VcSet(vc, "ClashPropertiesCell", new[] { columnIndex, rowIndex }); }
    internal static void ViewerControllerClashProperyViewShowContextMenu(ViewerController* vc, int x, int y) { VcSet(vc, "ContextMenuAt", new[] { x, y }); }
    internal static void ViewerControllerCopyValueClashProperties(ViewerController* vc) { VcCommand(vc, "CopyValueClashProperties"); ClashCopyValue(vc); }
    internal static void ViewerControllerOpenLinkProperties(ViewerController* vc, bool fromClashDetection) { VcCommand(vc, "OpenLinkProperties"); if (!fromClashDetection) ViewerControllerOpenSelectedLink(vc); }

    // Relative views: each side looks at the models' box along its direction (front looks north, along Y).
    private static void VcViewDirection(ViewerController* vc, string direction, double[] d = null) { VcSet(vc, "ViewDirection", direction); if (d != null) VcLookTo(VcState(vc), d); }
    internal static void ViewerControllerLookPerpendicular(ViewerController* vc) { VcViewDirection(vc, "Perpendicular"); }
    internal static void ViewerControllerViewFront(ViewerController* vc) { VcViewDirection(vc, "Front", Vec(0, 1, 0)); }
    internal static void ViewerControllerViewBack(ViewerController* vc) { VcViewDirection(vc, "Back", Vec(0, -1, 0)); }
    internal static void ViewerControllerViewLeft(ViewerController* vc) { VcViewDirection(vc, "Left", Vec(1, 0, 0)); }
    internal static void ViewerControllerViewRight(ViewerController* vc) { VcViewDirection(vc, "Right", Vec(-1, 0, 0)); }
    internal static void ViewerControllerViewTop(ViewerController* vc) { VcViewDirection(vc, "Top", Vec(0, 0, -1)); }
    internal static void ViewerControllerViewBottom(ViewerController* vc) { VcViewDirection(vc, "Bottom", Vec(0, 0, 1)); }

    internal static void ViewerControllerPropertiesTabsChange(ViewerController* vc) { VcCommand(vc, "PropertiesTabsChange"); ShowPropertyTab(VcState(vc)); }
    internal static void ViewerControllerOnGuiInitialized(ViewerController* vc) { VcSet(vc, "GuiInitialized", true); VcState(vc).Frontend.LoadRecentLists?.Invoke(); }

    // Trees
    internal static void ViewerControllerLookUpInTreeCommand(ViewerController* vc) { VcCommand(vc, "LookUpInTree"); VcState(vc).Frontend.SelectInTrees?.Invoke(new List<ulong>(VcState(vc).Selection)); }
    /// <summary>A double click in a tree zooms to the double-clicked (selected) element, as zoom to selection.</summary>
    internal static void ViewerControllerTreeViewDoubleClick(ViewerController* vc, float x, float y) { ViewerControllerZoomToSelection(vc); }
    internal static void ViewerControllerTreeViewShowContextMenu(ViewerController* vc, int selectedNodesNumber) { VcSet(vc, "TreeSelectedNodes", selectedNodesNumber); }
    internal static void ViewerControllerTreeViewExpanding(ViewerController* vc) { VcSet(vc, "TreeExpanding", true); }
    internal static void ViewerControllerTreeViewCollapsing(ViewerController* vc) { VcSet(vc, "TreeCollapsing", true); }
    internal static void ViewerControllerTreeViewExpandingFinished(ViewerController* vc) { VcSet(vc, "TreeExpanding", false); }
    internal static void ViewerControllerTreeViewCollapsingFinished(ViewerController* vc) { VcSet(vc, "TreeCollapsing", false); }
    internal static void ViewerControllerReloadSelectedModelTreeView(ViewerController* vc) { VcCommand(vc, "ReloadSelectedModelTreeView"); }
    internal static void ViewerControllerRedrawTreeView(ViewerController* vc) { VcCommand(vc, "RedrawTreeView"); }
    internal static void ViewerControllerTreeViewChanging(ViewerController* vc, bool changingNodeSelected) { VcSet(vc, "TreeChanging", changingNodeSelected); }
    internal static void ViewerControllerClearTreePropertiesSelection(ViewerController* vc) { VcState(vc).Selection.Clear(); }
    internal static void ViewerControllerResetCommands(ViewerController* vc) { VcSet(vc, "DrawingAnnotation", false); VcSet(vc, "DrawingRubberBand", false); VcSet(vc, "AddClipPlaneOnClick", false); }
    /// <summary>True when connected and every selected model is an online one; this core keeps local models only.</summary>
    internal static bool ViewerControllerIsOnlyOnlineModelSelected(ViewerController* vc) { return false; }

    internal static void ViewerControllerSettingsDialogClosing(ViewerController* vc) { VcSet(vc, "SettingsDialogOpen", false); }

    // Flying and keys
    internal static bool ViewerControllerIsFlying(ViewerController* vc) { return !VcGet(vc, "Orbit", true) && VcState(vc).PressedKeys.Count > 0; }

    // Camera state
    internal static bool ViewerControllerIsCameraOrbit(ViewerController* vc) { return VcGet(vc, "Orbit", true); }
    internal static bool ViewerControllerIsCameraPerspective(ViewerController* vc) { return VcGet(vc, "Perspective", true); }
    internal static int ViewerControllerGetActiveViewMode(ViewerController* vc) { return VcGet(vc, "ViewMode", 0); }

    // Clash detection
    internal static void ViewerControllerImportClashDetectionRules(ViewerController* vc) { VcCommand(vc, "ImportClashDetectionRules"); }
    internal static void ViewerControllerClashRuleEditorCancelClicked(ViewerController* vc) { VcSet(vc, "ClashRuleEditorOpen", false); ClashRuleEditorCancelled(vc); }
    internal static void ViewerControllerClashRuleSetEditorOKClicked(ViewerController* vc) { VcSet(vc, "ClashRuleSetEditorOpen", false); }
    /// <summary>Clash tracking is a licensed feature; the stand-in licence service grants no feature.</summary>
    internal static bool xly() { return false; }
    internal static void yoc(ViewerController* vc, bool allow) { VcSet(vc, "AllowGeneratingIssues", allow); }
    internal static void ViewerControllerClashResultsUpdateToolbarAndContextMenu(ViewerController* vc) { ClashToolbarChanged(ClashEngine(vc)); }
    internal static void ViewerControllerClashResultsTreeViewUpdateGUI(ViewerController* vc) { VcCommand(vc, "ClashResultsTreeViewUpdateGUI"); }
    internal static void ViewerControllerToggleSectionBoxMode(ViewerController* vc) { VcState(vc).Toggle("SectionBoxMode", false); }
    internal static void ViewerControllerToggleFloorplansMode(ViewerController* vc) { VcState(vc).Toggle("FloorplansMode", false); }
    internal static void ViewerControllerPropertyViewShowContextMenu(ViewerController* vc, float x, float y) { VcSet(vc, "ContextMenuAt", new[] { (int)x, (int)y }); }
    /// <summary>Shows or hides the IFC origin's axes; returns whether they were shown before.</summary>
    internal static bool ViewerControllerIfcOriginSetEnabled(ViewerController* vc, bool enabled) { bool was = VcGet(vc, "IfcOrigin", false); VcSet(vc, "IfcOrigin", enabled); return was; }
    internal static bool ViewerControllerEnableClashSpecificGroupSettings(ViewerController* vc) { var g = VcGet(vc, "ClashGroupBy", 0); return (g & 3) != 0; }
    internal static void ViewerControllerSetCheckValuesForChange(ViewerController* vc, bool checkForChanges) { VcSet(vc, "CheckValuesForChange", checkForChanges); }

    // Window layout, kept in the user settings
    internal static int ViewerControllerLoadWindowWidth(ViewerController* vc) { return ZoomUserData.GetInt("WindowWidth", 1280); }
    internal static int ViewerControllerLoadWindowHeight(ViewerController* vc) { return ZoomUserData.GetInt("WindowHeight", 800); }
    internal static int ViewerControllerLoadWindowState(ViewerController* vc) { return ZoomUserData.GetInt("WindowState", 0); }
    internal static int ViewerControllerLoadWindowTop(ViewerController* vc) { return ZoomUserData.GetInt("WindowTop", 40); }
    internal static int ViewerControllerLoadWindowLeft(ViewerController* vc) { return ZoomUserData.GetInt("WindowLeft", 40); }
    internal static int ViewerControllerLoadLeftHandPanelWidth(ViewerController* vc) { return ZoomUserData.GetInt("LeftHandPanelWidth", 300); }
    internal static int ViewerControllerLoadTreePanelHeight(ViewerController* vc) { return ZoomUserData.GetInt("TreePanelHeight", 400); }
    internal static int ViewerControllerLoadClashResultTreePanelHeight(ViewerController* vc) { return ZoomUserData.GetInt("ClashResultTreePanelHeight", 200); }
    internal static void ViewerControllerStoreLeftHandPanelWidth(ViewerController* vc, int width) { ZoomUserData.SetInt("LeftHandPanelWidth", width); }
    internal static void ViewerControllerStoreTreePanelHeight(ViewerController* vc, int height) { ZoomUserData.SetInt("TreePanelHeight", height); }
    internal static void ViewerControllerStoreClashResultTreePanelHeight(ViewerController* vc, int height) { ZoomUserData.SetInt("ClashResultTreePanelHeight", height); }
    internal static void ViewerControllerStoreWindowLocation(ViewerController* vc, int top, int left) { ZoomUserData.SetInt("WindowTop", top); ZoomUserData.SetInt("WindowLeft", left); }
    internal static void ViewerControllerStoreWindowSize(ViewerController* vc, int width, int height, bool maximized, bool minimized)
    {
        ZoomUserData.SetInt("WindowWidth", width);
        ZoomUserData.SetInt("WindowHeight", height);
        ZoomUserData.SetInt("WindowState", maximized ? 2 : minimized ? 1 : 0);
    }

    // User settings
    internal static float ViewerControllerGetCameraFieldOfView(ViewerController* vc) { return ZoomUserData.GetFloat("FieldOfView", 45f); }
    internal static bool ViewerControllerGetMouseYInverted(ViewerController* vc) { return ZoomUserData.GetBool("MouseYInverted", false); }
    internal static float ViewerControllerGetHighlightDelay(ViewerController* vc) { return ZoomUserData.GetFloat("HighlightDelay", 0.5f); }
    internal static bool ViewerControllerGetShowHighlight(ViewerController* vc) { return ZoomUserData.GetBool("ShowHighlight", true); }
    internal static bool ViewerControllerGetAutomaticallyCheckForUpdates(ViewerController* vc) { return ZoomUserData.GetBool("AutomaticallyCheckForUpdates", true); }
    internal static void yha(ViewerController* vc) { VcCommand(vc, "EnableUsageTrackingInfo"); }
    internal static bool ViewerControllerGetWireframeTransparentEnabled(ViewerController* vc) { return ZoomUserData.GetBool("WireframeTransparentEnabled", false); }
    internal static float ViewerControllerGetTransparency(ViewerController* vc) { return ZoomUserData.GetFloat("Transparency", 0.5f); }
    internal static bool ViewerControllerGetShowSectionLines(ViewerController* vc) { return ZoomUserData.GetBool("ShowSectionLines", true); }
    internal static float ViewerControllerGetCutLineThickness(ViewerController* vc) { return ZoomUserData.GetFloat("CutLineThickness", 1f); }
    internal static float ViewerControllerGetWalkSpeedLevel(ViewerController* vc) { return ZoomUserData.GetFloat("WalkSpeedLevel", 1f); }
    internal static int ViewerControllerGetLinearDimensionDecimals(ViewerController* vc) { return ZoomUserData.GetInt("LinearDimensionDecimals", 2); }
    internal static int ViewerControllerGetAreaDecimals(ViewerController* vc) { return ZoomUserData.GetInt("AreaDecimals", 2); }
    internal static int ViewerControllerGetVolumeDecimals(ViewerController* vc) { return ZoomUserData.GetInt("VolumeDecimals", 2); }
    internal static int ViewerControllerGetAngleDecimals(ViewerController* vc) { return ZoomUserData.GetInt("AngleDecimals", 2); }
    internal static float ViewerControllerGetObjectsDrawnInNavigation(ViewerController* vc) { return ZoomUserData.GetFloat("ObjectsDrawnInNavigation", 50f); }
    internal static float ViewerControllerGetObjectsDrawn(ViewerController* vc) { return ZoomUserData.GetFloat("ObjectsDrawn", 100f); }
    internal static bool ViewerControllerGetShowPanFirst(ViewerController* vc) { return ZoomUserData.GetBool("ShowPanFirst", false); }
    internal static bool ViewerControllerGetCentralRotation(ViewerController* vc) { return ZoomUserData.GetBool("CentralRotation", false); }
    internal static bool ViewerControllerGetWireframeGeneration(ViewerController* vc) { return ZoomUserData.GetBool("WireframeGeneration", true); }
    internal static float ViewerControllerGetSpaceInfoSize(ViewerController* vc) { return ZoomUserData.GetFloat("SpaceInfoSize", 1f); }
    internal static void ViewerControllerSetMouseYInverted(ViewerController* vc, bool inverted) { ZoomUserData.SetBool("MouseYInverted", inverted); }
    internal static void ViewerControllerSetFieldOfView(ViewerController* vc, float fov) { ZoomUserData.SetFloat("FieldOfView", fov); }
    internal static void ViewerControllerSetShowHighlight(ViewerController* vc, bool showHighlight) { ZoomUserData.SetBool("ShowHighlight", showHighlight); }
    internal static void ViewerControllerSetAutomaticallyCheckForUpdates(ViewerController* vc, bool automatically) { ZoomUserData.SetBool("AutomaticallyCheckForUpdates", automatically); }
    internal static void ViewerControllerSetWireframeTransparentEnabled(ViewerController* vc, bool enabled) { ZoomUserData.SetBool("WireframeTransparentEnabled", enabled); }
    internal static void ViewerControllerSetTransparency(ViewerController* vc, float transparency) { ZoomUserData.SetFloat("Transparency", transparency); }
    internal static void ViewerControllerSetShowSectionLines(ViewerController* vc, bool showSectionLines) { ZoomUserData.SetBool("ShowSectionLines", showSectionLines); }
    internal static void ViewerControllerSetCutLineThickness(ViewerController* vc, float thickness) { ZoomUserData.SetFloat("CutLineThickness", thickness); }
    internal static void ViewerControllerSetWalkSpeedLevel(ViewerController* vc, float speed) { ZoomUserData.SetFloat("WalkSpeedLevel", speed); }
    internal static void ViewerControllerSetLinearDimensionDecimals(ViewerController* vc, int decimals) { ZoomUserData.SetInt("LinearDimensionDecimals", decimals); }
    internal static void ViewerControllerSetAreaDecimals(ViewerController* vc, int decimals) { ZoomUserData.SetInt("AreaDecimals", decimals); }
    internal static void ViewerControllerSetVolumeDecimals(ViewerController* vc, int decimals) { ZoomUserData.SetInt("VolumeDecimals", decimals); }
    internal static void ViewerControllerSetAngleDecimals(ViewerController* vc, int decimals) { ZoomUserData.SetInt("AngleDecimals", decimals); }
    internal static void ViewerControllerSetFrontPlaneDistance(ViewerController* vc, float distance) { ZoomUserData.SetFloat("FrontPlaneDistance", distance); }
    internal static void ViewerControllerSetBackPlaneDistance(ViewerController* vc, float distance) { ZoomUserData.SetFloat("BackPlaneDistance", distance); }
    internal static void ViewerControllerSetObjectsDrawnInNavigation(ViewerController* vc, float objectsDrawn) { ZoomUserData.SetFloat("ObjectsDrawnInNavigation", objectsDrawn); }
    internal static void ViewerControllerSetObjectsDrawn(ViewerController* vc, float objectsDrawn) { ZoomUserData.SetFloat("ObjectsDrawn", objectsDrawn); }
    internal static void ViewerControllerSetShowPanFirst(ViewerController* vc, bool showPanFirst) { ZoomUserData.SetBool("ShowPanFirst", showPanFirst); }
    internal static void ViewerControllerSetSpaceInfoSize(ViewerController* vc, float size) { ZoomUserData.SetFloat("SpaceInfoSize", size); }
    internal static void ViewerControllerSetCentralRotation(ViewerController* vc, bool activate) { ZoomUserData.SetBool("CentralRotation", activate); }
    internal static void ViewerControllerSetWireframeGeneration(ViewerController* vc, bool enabled) { ZoomUserData.SetBool("WireframeGeneration", enabled); }

    // Connection to the issue server (one for the process)
    internal static bool ConnectedToServer;
    internal static bool ViewerControllerIsConnected() { return ConnectedToServer; }

    internal static void ViewerControllerPreviousTab(ViewerController* vc) { VcSet(vc, "ViewTab", VcGet(vc, "ViewTab", 0) - 1); }
    internal static void ViewerControllerNextTab(ViewerController* vc) { VcSet(vc, "ViewTab", VcGet(vc, "ViewTab", 0) + 1); }
    internal static void ViewerControllerSynchronizeClashRules(ViewerController* vc) { SynchronizeShared(vc, "ClashRule"); }
    internal static void ViewerControllerDiscardAndReloadClashRules(ViewerController* vc) { VcSet(vc, "ClashRulesChanged", false); DiscardAndReloadShared(vc, "ClashRule"); }
    internal static bool ViewerControllerIsOnlineClashRulesChanged(ViewerController* vc) { return VcGet(vc, "ClashRulesChanged", false); }
    internal static void ViewerControllerResetNewerVersionFlags(ViewerController* vc) { VcSet(vc, "NewerVersion", false); }
    internal static void ViewerControllerSynchronizeProject(ViewerController* vc) { SynchronizeProject(vc); }
    internal static void yan(ViewerController* vc) { VcCommand(vc, "LoadLicenseConnection"); }
    /// <summary>Pro mode comes with a valid licence; the stand-in licence service grants none.</summary>
    internal static bool ybj(ViewerController* vc) { return false; }
    internal static bool ViewerControllerShouldShowUpdateIssues(ViewerController* vc) { return ConnectedToServer && VcGet(vc, "ConflictIssuesChanged", false); }
    internal static bool xzy() { return false; }
    /// <summary>The onboarding controller; the core keeps it in the viewer controller.</summary>
    internal static ViewerController* xzv(ViewerController* vc) { return vc; }
    internal static void ViewerControllerShowPointCloudCompareColors(ViewerController* vc, bool show) { VcSet(vc, "PointCloudCompareColors", show); }
    internal static void ViewerControllerClearPointCloudCompareColors(ViewerController* vc) { VcState(vc).Values.Remove("PointCloudCompare"); VcSet(vc, "PointCloudCompareColors", false); }
    internal static void ViewerControllerUpdateDialogClickedCancel(ViewerController* vc) { VcSet(vc, "UpdateDialogShown", false); VcSet(vc, "UpdateDownloadCancelled", true); }
    internal static void ViewerControllerUpdateDialogClickedRemindMeLater(ViewerController* vc) { ZoomUserData.Set("UpdateRemindAfter", DateTime.Now.AddDays(1).ToString("o")); View<UpdateProgressView>(vc, "UpdateProgress").CloseWindow(); }
    internal static void ViewerControllerUpdateDialogSkipVersion(ViewerController* vc) { ZoomUserData.Set("UpdateSkipped", "true"); View<UpdateProgressView>(vc, "UpdateProgress").CloseWindow(); }
}
