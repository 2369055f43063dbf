/*
 * Bridges the WinForms tree and dialog layer to the native viewer controller. Nearly every public
 * method passes the static _viewerController pointer to a matching Module1 function, converting
 * managed enums, keys and nullable flags into native values and mapping native enum results back
 * to managed ones. Tree-related queries first pick the active managed tree view through _host,
 * then ask that view, which may in turn consult the native controller. Several clash-rule,
 * clash-result, shared-folder and smart-view-set calls go only to wrapper view fields and never
 * touch native code. Dispose stops the timers and releases the native initializer and frontend
 * objects, after which _host is null and tree lookups cannot resolve a view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IfcViewer;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IfcViewer
{
    public unsafe partial class DNETViewerController : IDisposable
    {
        // The host that is held accross all classes (the 'main' window)
        IHost _host;
        // Frontend interfaces of the native viewer
        ZoomFrontendInterfaces* _zfi;
        // Some zoom initialilzation stuff, for our log system
        ZoomCoreInitializer* _zci;
        // The ViewerController, the 'main' class of the Win branch
        static ViewerController* _viewerController = null;

        // All wrapper view's
        ManagedIfcTreeView _managedIfcTreeView;
        /// <summary>
        /// The types tree. GetActiveManagedTreeView returns it only when the host reports the types
        /// tree as active, and the scan queries accept it alongside the model tree.
        /// </summary>
        ManagedTypesTreeView _managedTypesTreeView;
        /// <summary>
        /// Cleanup sets this reference to null together with _host.
        /// </summary>
        SettingsViewModel _settingsView;
        EntityQueryEditorView _smartViewCustomControlView;
        /// <summary>
        /// Receives every ClashRule* toggle, click and validation call below; those wrappers
        /// forward the argument here without calling Module1.
        /// </summary>
        ClashRuleEditorView _clashRuleEditorView;
        EntityQueryEditorView _sourceSmartViewEditorView;
        EntityQueryEditorView _targetSmartViewEditorView;
        EntityQueryEditorView _filterSmartViewEditorView;
        EntityQueryEditorView _propertyQuerySmartViewEditorView;
        SmartViewSetEditorView _sourceSmartViewSetEditorView;
        SmartViewSetEditorView _targetSmartViewSetEditorView;
        SmartViewSetEditorView _filterSmartViewSetEditorView;
        ClashRuleSetEditorView _clashRuleSetEditorView;
        ConflictResultsView _clashResultsView;
        SmartViewTreeView _smartViewTreeView;
        SmartViewPropertiesView _smartViewPropertiesView;
        /// <summary>
        /// Target of the shared-folder OK, selection-change and validation calls; its OK result is
        /// converted to ManagedDialogReturnValue below.
        /// </summary>
        SharedFolderDialogView _sharedFolderDialogView;
        SmartViewEditorDialogView _smartViewEditorView;
        /// <summary>
        /// Supplies PropertyClashSetting for GetClashGroupingPropertyAttributes.
        /// </summary>
        ClashGroupingViewModel _clashGrouping;
        RenderPanel _renderPanel;
        /// <summary>
        /// Updated by SetSmartViewSetTitle and SetSmartViewSetDescription before the same text is
        /// stored on the native controller.
        /// </summary>
        SmartViewSetEditorView _smartViewSetEditorView;
        PointCloudCompareView _pointCloudDebugView;
        UpdateProgressView _updateProgressView;
        MarketingView _marketingView;
        NoUpdateView _noUpdateView;
        PivotTableSetEditorView _pivotTableSetEditorView;
        PivotTableEditorView _pivotTableEditorView;
        TreeViewSelectionView _pivotTableEditorPropertiesTree;
        PivotTableTreeView _pivotTableTreeView;
        PivotTablePropertiesView _pivotTablePropertiesView;
        PropertyQueryManagerView _propertyQueryManagerView;
        ConflictRulesView _conflictRulesView;
        ConflictToolbarView _conflictToolbarView;
        ProgressView _progressView;
        /// <summary>
        /// OnTimerEvent is the matching Tick handler; Cleanup only sets Enabled to false, which
        /// stops further Tick events.
        /// </summary>
        System.Windows.Forms.Timer _timer; // Timer for calling doActions function 100x per second to update UI to viewer when needed.
        /// <summary>
        /// Paired with OnToolTipTimerEvent, which forwards each tick to the native tooltip timer
        /// entry point; disabled in Cleanup.
        /// </summary>
        System.Windows.Forms.Timer _tooltipTimer;
        /// <summary>
        /// Paired with OnMouseOverTimerEvent; disabled in Cleanup like the other two timers.
        /// </summary>
        System.Windows.Forms.Timer _mouseOverTimer;
        private readonly Dictionary<string, List<string>> _selectedProperties;

        /// <summary>
        /// Tears down in a fixed order: the three timers are disabled first so their handlers stop
        /// forwarding ticks, then the initializer and frontend objects are released and deleted,
        /// and finally _host is cleared. The static _viewerController is not touched, so it stays
        /// set for every instance.
        /// </summary>
        private void Cleanup()
        {
            // Each timer is null-checked on its own, so a partly constructed instance can still be
            // cleaned up.
            if (_timer != null)
            {
                _timer.Enabled = false;
            }
            if (_tooltipTimer != null)
            {
                _tooltipTimer.Enabled = false;
            }
            if (_mouseOverTimer != null)
            {
                _mouseOverTimer.Enabled = false;
            }
            _settingsView = null;
            // Release runs before delete for both native objects. The null check plus the reset
            // right after the block let Cleanup run a second time without releasing anything
            // twice.
            if (_zci != null)
            {
                Module1.ZoomCoreInitializerRelease(_zci);
                Module1.delete(_zci, 496);
            }
            // Cleared outside the if so the field ends null whether or not it was set.
            _zci = null;
            // Same release-then-delete sequence as the initializer above, for the frontend
            // interfaces.
            if (_zfi != null)
            {
                Module1.ZoomFrontendInterfacesRelease(_zfi);
                Module1.delete(_zfi, 328);
            }
            _zfi = null;
            // Cleared last; after this, GetActiveManagedTreeView and every tree-node query that
            // depends on it would dereference a null host.
            _host = null;
        }

        /// <summary>
        /// Calls the same native entry point as OnTimerEvent, for callers that trigger a tick
        /// directly instead of through _timer.
        /// </summary>
        public unsafe void Timer()
        {
            Module1.ViewerControllerOnTimerEvent(_viewerController);
            // Keeps this instance reachable until the native call has returned; the same KeepAlive
            // closes almost every method below.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Forwarded to native code so the native side can lay out its views again; no sizes are
        /// passed from here.
        /// </summary>
        public unsafe void ResizeViews()
        {
            Module1.ViewerControllerResizeViews(_viewerController);
            GC.KeepAlive(this);
        }
        public unsafe void MovedView()
        {
            Module1.ViewerControllerMovedView(_viewerController);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Forwards to native code only; no managed tree or view field is reset here.
        /// </summary>
        public unsafe void DiscardProject()
        {
            Module1.ViewerControllerDiscardProject(_viewerController);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Resume and Suspend are forwarded as a pair; nothing in this class records which of the
        /// two was called last.
        /// </summary>
        public unsafe void Resume()
        {
            Module1.ViewerControllerResume(_viewerController);
            GC.KeepAlive(this);
        }
        public unsafe void Suspend()
        {
            Module1.ViewerControllerSuspend(_viewerController);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// When Model was loaded from reception and no shared folder was found, we want to propose to the user specifying a shared folder first.
        /// </summary>
        public unsafe void ShowSharedFolderSetup()
        {
            // Chains two Module1 calls: yrg receives the controller, and its result goes to yrh
            // together with a fixed true.
            Module1.yrh(Module1.yrg(_viewerController), true);
            GC.KeepAlive(this);
        }

        // Mouse controls
        public unsafe void MouseLeave() { Module1.ViewerControllerMouseLeave(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// ShowOrbitPoint and HideOrbitPoint are forwarded as a pair without arguments.
        /// </summary>
        public unsafe void ShowOrbitPoint() { Module1.ViewerControllerShowOrbitPoint(_viewerController); GC.KeepAlive(this); }
        public unsafe void HideOrbitPoint() { Module1.ViewerControllerHideOrbitPoint(_viewerController); GC.KeepAlive(this); }

        // Touchpad controls
        public unsafe void TrackpadEndRotate(float x, float y) { Module1.ViewerControllerTrackpadEndRotate(_viewerController, x, y); GC.KeepAlive(this); }
        /// <summary>
        /// End-of-gesture coordinates are passed to native code as floats, unchanged.
        /// </summary>
        public unsafe void TrackpadEndPanning(float x, float y) { Module1.ViewerControllerTrackpadEndPanning(_viewerController, x, y); GC.KeepAlive(this); }
        /// <summary>
        /// Begin and End magnifying bracket one trackpad gesture on the native side; both take no
        /// coordinates.
        /// </summary>
        public unsafe void TrackpadBeginMagnifying() { Module1.ViewerControllerTrackpadBeginMagnifying(_viewerController); GC.KeepAlive(this); }
        public unsafe void TrackpadEndMagnifying() { Module1.ViewerControllerTrackpadEndMagnifying(_viewerController); GC.KeepAlive(this); }

        // View
        public unsafe void RestoreView() { Module1.ViewerControllerRestoreView(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Perspective and orthographic switches are separate calls; IsCameraPerspective below
        /// reads back which one is active.
        /// </summary>
        public unsafe void UsePerspectiveCamera() { Module1.ViewerControllerUsePerspectiveCamera(_viewerController); GC.KeepAlive(this); }
        public unsafe void UseOrthographicCamera() { Module1.ViewerControllerUseOrthographicCamera(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Show* calls and the Toggle* calls further down reach different native functions; a
        /// toggle flips the current state instead of setting it.
        /// </summary>
        public unsafe void ShowFaces() { Module1.ViewerControllerShowFaces(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowMaquette() { Module1.ViewerControllerShowMaquette(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowWireframe() { Module1.ViewerControllerShowWireframe(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleWireframe() { Module1.ViewerControllerToggleWireframe(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleFaces() { Module1.ViewerControllerToggleFaces(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// The floor-plan calls below carry no arguments; the current mode can be read back through
        /// GetFloorplansMode.
        /// </summary>
        public unsafe void HideShowFloorPlansViaTree() { Module1.ViewerControllerHideShowFloorPlansViaTree(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleAutomaticFloorPlans() { Module1.ViewerControllerToggleAutomaticFloorPlans(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleFootprintOnFloorPlans() { Module1.ViewerControllerToggleFootprintOnFloorPlans(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleGridOnFloorPlans() { Module1.ViewerControllerToggleGridOnFloorPlans(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleSpaceInfoOnFloorPlans() { Module1.ViewerControllerToggleSpaceInfoOnFloorPlans(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Transparent and invisible toggles take no arguments; the transparency amount is set
        /// separately through SetTransparency.
        /// </summary>
        public unsafe void ToggleTransparent() { Module1.ViewerControllerToggleTransparent(_viewerController); GC.KeepAlive(this); }
        public unsafe void ToggleInvisible() { Module1.ViewerControllerToggleInvisible(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Each Show&lt;category&gt; call forwards to its own native function; none of them takes
        /// an argument.
        /// </summary>
        public unsafe void ShowSpaces() { Module1.ViewerControllerShowSpaces(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowSlabs() { Module1.ViewerControllerShowSlabs(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowWalls() { Module1.ViewerControllerShowWalls(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowCeilings() { Module1.ViewerControllerShowCeilings(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowRoofs() { Module1.ViewerControllerShowRoofs(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowDoors() { Module1.ViewerControllerShowDoors(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowWindows() { Module1.ViewerControllerShowWindows(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowBeams() { Module1.ViewerControllerShowBeams(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowColumns() { Module1.ViewerControllerShowColumns(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowStairs() { Module1.ViewerControllerShowStairs(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowOpenings() { Module1.ViewerControllerShowOpenings(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Enable and Disable set the openings state, and AreOpeningsEnabled reads it back from
        /// native code.
        /// </summary>
        public unsafe void EnableOpenings() { Module1.ViewerControllerEnableOpenings(_viewerController); GC.KeepAlive(this); }
        public unsafe void DisableOpenings() { Module1.ViewerControllerDisableOpenings(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// MarshalAs I1 marshals the returned bool as a single byte at the interop boundary; the
        /// same attribute appears on every bool below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool AreOpeningsEnabled() { bool unsafe_ret = Module1.ViewerControllerAreOpeningsEnabled(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Same enable, disable and query triple as for openings, applied to spaces.
        /// </summary>
        public unsafe void EnableSpaces() { Module1.ViewerControllerEnableSpaces(_viewerController); GC.KeepAlive(this); }
        public unsafe void DisableSpaces() { Module1.ViewerControllerDisableSpaces(_viewerController); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool AreSpacesEnabled() { bool unsafe_ret = Module1.ViewerControllerAreSpacesEnabled(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Forwarded without arguments, like the Show&lt;category&gt; calls above.
        /// </summary>
        public unsafe void ShowNoComponents() { Module1.ViewerControllerShowNoComponents(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowHideMEP() { Module1.ViewerControllerShowHideMEP(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Orbit and Fly switch navigation modes; IsFlying and IsCameraOrbit below report the
        /// active one.
        /// </summary>
        public unsafe void Orbit() { Module1.ViewerControllerOrbit(_viewerController); GC.KeepAlive(this); }
        public unsafe void Fly() { Module1.ViewerControllerFly(_viewerController); GC.KeepAlive(this); }
        public unsafe void ZoomToIfcOrigin() { Module1.ViewerControllerZoomToIfcOrigin(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Forwarded without a rectangle; no bounds are passed from here.
        /// </summary>
        public unsafe void ZoomToRectangle() { Module1.ViewerControllerZoomToRectangle(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Zooms to all drawn entities
        /// </summary>
        public unsafe void FitInWindow() { Module1.ViewerControllerFitInWindow(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Zooms on the native side to whatever is currently selected there; no selection is passed
        /// from here.
        /// </summary>
        public unsafe void ZoomToSelection() { Module1.ViewerControllerZoomToSelection(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Zooms to selected clash or selected clash component
        /// </summary>
        public unsafe void ZoomToClashOrClashComponent() { Module1.ViewerControllerZoomToClashOrClashComponent(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// The selection-set commands act on the native selection; only the Add, Remove and SetAs
        /// variants take a show flag.
        /// </summary>
        public unsafe void ShowSelectionSetCommand() { Module1.ViewerControllerShowSelectionSetCommand(_viewerController); GC.KeepAlive(this); }
        public unsafe void ShowSelectionSetAndMakeRestTransparentCommand() { Module1.ViewerControllerShowSelectionSetAndMakeRestTransparentCommand(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// show is forwarded unchanged; Add, Remove and SetAs share this one-flag signature.
        /// </summary>
        public unsafe void AddToSelectionSetCommand([MarshalAs(UnmanagedType.I1)] bool show) { Module1.ViewerControllerAddToSelectionSetCommand(_viewerController, show); GC.KeepAlive(this); }
        public unsafe void RemoveFromSelectionSetCommand([MarshalAs(UnmanagedType.I1)] bool show) { Module1.ViewerControllerRemoveFromSelectionSetCommand(_viewerController, show); GC.KeepAlive(this); }
        public unsafe void SetAsSelectionSetCommand([MarshalAs(UnmanagedType.I1)] bool show) { Module1.ViewerControllerSetAsSelectionSetCommand(_viewerController, show); GC.KeepAlive(this); }
        /// <summary>
        /// Forwarded without arguments, like the other selection-set commands.
        /// </summary>
        public unsafe void FilterBySelectionSet() { Module1.ViewerControllerFilterBySelectionSet(_viewerController); GC.KeepAlive(this); }

        // Clipplane manipulation
        public unsafe void AddClipPlaneOnNextMouseClick() { Module1.ViewerControllerAddClipPlaneOnNextMouseClick(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Unlike AddClipPlaneOnNextMouseClick above, this variant adds the plane at the current
        /// cursor position.
        /// </summary>
        public unsafe void AddClipPlaneAtMouseCursor() { Module1.ViewerControllerAddClipPlaneAtMouseCursor(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Always passes true as the second native argument; managed callers cannot choose another
        /// value.
        /// </summary>
        public unsafe void CreateSectionBox() { Module1.ViewerControllerCreateSectionBox(_viewerController, true); GC.KeepAlive(this); }
        public unsafe void FlipClipPlane() { Module1.ViewerControllerFlipClipPlane(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// RemoveClipPlane and RemoveClipPlanes reach different native functions; the plural one is
        /// called separately.
        /// </summary>
        public unsafe void RemoveClipPlane() { Module1.ViewerControllerRemoveClipPlane(_viewerController); GC.KeepAlive(this); }
        public unsafe void RemoveClipPlanes() { Module1.ViewerControllerRemoveClipPlanes(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Visible and enabled are queried separately, so a plane can count for one query but not
        /// the other.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsAnyClipPlaneVisible() { bool unsafe_ret = Module1.ViewerControllerIsAnyClipPlaneVisible(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsAnyClipPlaneEnabled() { bool unsafe_ret = Module1.ViewerControllerIsAnyClipPlaneEnabled(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// HideClipPlanes only hides; DisableAndHide and EnableAndShow change both states in one
        /// call.
        /// </summary>
        public unsafe void HideClipPlanes() { Module1.ViewerControllerHideClipPlanes(_viewerController); GC.KeepAlive(this); }
        public unsafe void DisableAndHideClipPlanes() { Module1.ViewerControllerDisableAndHideClipPlanes(_viewerController); GC.KeepAlive(this); }
        public unsafe void EnableAndShowClipPlanes() { Module1.ViewerControllerEnableAndShowClipPlanes(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// This count indicates how many visible clip planes are selected
        /// </summary>
        public unsafe uint GetVisibleClipPlaneSelectionCount() { uint unsafe_ret = (uint)(Module1.ViewerControllerGetVisibleClipPlaneSelectionCount(_viewerController)); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// This function checks whether a clip plane exists, also below or above a clash or between a clash
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool ClipPlaneExists() { bool unsafe_ret = Module1.ViewerControllerClipPlaneExists(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        // Annotations
        public unsafe void AnnotationsCancel() { Module1.ViewerControllerAnnotationsCancel(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Maps each of the seven managed annotation types one to one onto the native enum. Any
        /// other value, for example an integer cast to ManagedAnnotationType, is sent as
        /// AnnotationType_Unknown instead of being rejected.
        /// </summary>
        public unsafe void DrawAnnotation(ManagedAnnotationType type)
        {
            switch (type) {
            case ManagedAnnotationType.Line: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Line); break;
            case ManagedAnnotationType.Arrow: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Arrow); break;
            case ManagedAnnotationType.Circle: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Circle); break;
            case ManagedAnnotationType.Cloud: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Cloud); break;
            case ManagedAnnotationType.Rectangle: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Rectangle); break;
            case ManagedAnnotationType.Text: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Text); break;
            case ManagedAnnotationType.PropertyStamp: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_PropertyStamp); break;
            default: Module1.ViewerControllerDrawAnnotation(_viewerController, Viewer.AnnotationType.AnnotationType_Unknown); break;
            }
            // KeepAlive runs once after the switch, whichever case was taken.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The index is passed to native code as is; there is no range check here.
        /// </summary>
        public unsafe void ChangeAnnotationsLineWidth(int index) { Module1.ViewerControllerChangeAnnotationsLineWidth(_viewerController, index); GC.KeepAlive(this); }
        public unsafe void ChangeAnnotationsLineType(int index) { Module1.ViewerControllerChangeAnnotationsLineType(_viewerController, index); GC.KeepAlive(this); }
        /// <summary>
        /// Both arrow flags are forwarded in the order right, then left.
        /// </summary>
        public unsafe void ChangeAnnotationsArrowsState([MarshalAs(UnmanagedType.I1)] bool rightArrow, [MarshalAs(UnmanagedType.I1)] bool leftArrow) { Module1.ViewerControllerChangeAnnotationsArrowsState(_viewerController, rightArrow, leftArrow); GC.KeepAlive(this); }
        public unsafe void DuplicateSelectedAnnotations() { Module1.ViewerControllerDuplicateSelectedAnnotations(_viewerController); GC.KeepAlive(this); }
        public unsafe void RemoveTreeColors() { Module1.ViewerControllerRemoveTreeColors(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Always passes true as the extra native argument.
        /// </summary>
        public unsafe void RemoveLastSelectedAnnotation() { Module1.ViewerControllerRemoveLastSelectedAnnotation(_viewerController, true); GC.KeepAlive(this); }
        /// <summary>
        /// Both decolorize calls always pass true as their second native argument.
        /// </summary>
        public unsafe void DecolorizeAllColoredEntities() { Module1.ViewerControllerDecolorizeAllColoredEntities(_viewerController, true); GC.KeepAlive(this); }
        public unsafe void DecolorizeSelectedEntities() { Module1.ViewerControllerDecolorizeSelectedEntities(_viewerController, true); GC.KeepAlive(this); }
        /// <summary>
        /// Forwards both flags and a fixed false as the last native argument; e.g.
        /// RemoveAnnotations(true, false) sends (true, false, false).
        /// </summary>
        public unsafe void RemoveAnnotations([MarshalAs(UnmanagedType.I1)] bool annotations, [MarshalAs(UnmanagedType.I1)] bool dimensions) { Module1.ViewerControllerRemoveAnnotations(_viewerController, annotations, dimensions, false); GC.KeepAlive(this); }
        public unsafe void RotateAnnotation() { Module1.ViewerControllerRotateAnnotation(_viewerController); GC.KeepAlive(this); }
        public unsafe void FlipAnnotation() { Module1.ViewerControllerFlipAnnotation(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// ctrlPressed is forwarded unchanged; the removal choice it drives happens in native code.
        /// </summary>
        public unsafe void RemoveClipPlaneOrAnnotation([MarshalAs(UnmanagedType.I1)] bool ctrlPressed) { Module1.ViewerControllerRemoveClipPlaneOrAnnotation(_viewerController, ctrlPressed); GC.KeepAlive(this); }
        /// <summary>
        /// Each FindSelected* getter returns the native int unchanged; there is no mapping or range
        /// check here.
        /// </summary>
        public unsafe int FindSelectedAnnotationWidthForGUI() { int unsafe_ret = Module1.ViewerControllerFindSelectedAnnotationWidthForGUI(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int FindSelectedAnnotationLineTypeForGUI() { int unsafe_ret = Module1.ViewerControllerFindSelectedAnnotationLineTypeForGUI(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int FindSelectedAnnotationArrowEndTypeForGUI() { int unsafe_ret = Module1.ViewerControllerFindSelectedAnnotationArrowEndTypeForGUI(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int FindSelectedAnnotationArrowStyleForGUI() { int unsafe_ret = Module1.ViewerControllerFindSelectedAnnotationArrowStyleForGUI(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// The AreAll* queries and IsSelectedAnnotation return the native bool directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool AreAllSelectedAnnotationsLineOrArrow() { bool unsafe_ret = Module1.ViewerControllerAreAllSelectedAnnotationsLineOrArrow(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool AreAllSelectedAnnotationsWithLines() { bool unsafe_ret = Module1.ViewerControllerAreAllSelectedAnnotationsWithLines(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool AreAllSelectedAnnotationsText() { bool unsafe_ret = Module1.ViewerControllerAreAllSelectedAnnotationsText(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsSelectedAnnotation() { bool unsafe_ret = Module1.ViewerControllerIsSelectedAnnotation(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        // Clashes
        public unsafe void ShowSimilarTypeElements() { Module1.ViewerControllerShowHideSimilarTypeElements(_viewerController, false); GC.KeepAlive(this); }
        public unsafe void HideSimilarTypeElements() { Module1.ViewerControllerShowHideSimilarTypeElements(_viewerController, true); GC.KeepAlive(this); }
        /// <summary>
        /// ShowHideSimilar takes two flags: the first is true for hiding and the second is true for
        /// the clash-property variants, e.g. HideSimilarClashProperties sends (true, true) and
        /// ShowSimilar sends (false, false).
        /// </summary>
        public unsafe void ShowSimilar() { Module1.ViewerControllerShowHideSimilar(_viewerController, false, false); GC.KeepAlive(this); }
        public unsafe void HideSimilar() { Module1.ViewerControllerShowHideSimilar(_viewerController, true, false); GC.KeepAlive(this); }
        /// <summary>
        /// FilterSimilar sends false and FilterSimilarClashProperties below sends true to the same
        /// native function.
        /// </summary>
        public unsafe void FilterSimilar() { Module1.ViewerControllerFilterSimilar(_viewerController, false); GC.KeepAlive(this); }
        public unsafe void ShowSimilarClashProperties() { Module1.ViewerControllerShowHideSimilar(_viewerController, false, true); GC.KeepAlive(this); }
        public unsafe void HideSimilarClashProperties() { Module1.ViewerControllerShowHideSimilar(_viewerController, true, true); GC.KeepAlive(this); }
        public unsafe void FilterSimilarClashProperties() { Module1.ViewerControllerFilterSimilar(_viewerController, true); GC.KeepAlive(this); }
        /// <summary>
        /// Column comes before row in both this signature and the native call.
        /// </summary>
        public unsafe void SetSelectedCellIndexesClashProperties(int columnIndex, int rowIndex) { Module1.ViewerControllerSetSelectedCellIndexesClashProperties(_viewerController, columnIndex, rowIndex); GC.KeepAlive(this); }
        /// <summary>
        /// Takes int coordinates, while the tree and property context-menu calls elsewhere take
        /// floats.
        /// </summary>
        public unsafe void ClashProperyViewShowContextMenu(int x, int y) { Module1.ViewerControllerClashProperyViewShowContextMenu(_viewerController, x, y); GC.KeepAlive(this); }
        public unsafe void CopyValueClashProperties() { Module1.ViewerControllerCopyValueClashProperties(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// fromClashDetection is forwarded unchanged.
        /// </summary>
        public unsafe void OpenLinkProperties([MarshalAs(UnmanagedType.I1)] bool fromClashDetection) { Module1.ViewerControllerOpenLinkProperties(_viewerController, fromClashDetection); GC.KeepAlive(this); }

        // Relative view
        public unsafe void LookPerpendicular() { Module1.ViewerControllerLookPerpendicular(_viewerController); GC.KeepAlive(this); }
        public unsafe void ViewFront() { Module1.ViewerControllerViewFront(_viewerController); GC.KeepAlive(this); }
        public unsafe void ViewBack() { Module1.ViewerControllerViewBack(_viewerController); GC.KeepAlive(this); }
        public unsafe void ViewLeft() { Module1.ViewerControllerViewLeft(_viewerController); GC.KeepAlive(this); }
        public unsafe void ViewRight() { Module1.ViewerControllerViewRight(_viewerController); GC.KeepAlive(this); }
        public unsafe void ViewTop() { Module1.ViewerControllerViewTop(_viewerController); GC.KeepAlive(this); }
        public unsafe void ViewBottom() { Module1.ViewerControllerViewBottom(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Forwarded without arguments.
        /// </summary>
        public unsafe void PropertiesTabsChange() { Module1.ViewerControllerPropertiesTabsChange(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Called after setting up the controller, will proceed with some GUI inits
        /// </summary>
        public unsafe void OnGuiInitialized() { Module1.ViewerControllerOnGuiInitialized(_viewerController); GC.KeepAlive(this); }

        // Tree selection
        public unsafe void LookUpInTreeCommand() { Module1.ViewerControllerLookUpInTreeCommand(_viewerController); GC.KeepAlive(this); }
        public unsafe void TreeViewModifySelection() { Module1.ViewerControllerTreeViewModifySelection(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// The managed key is cast straight to the native KeyboardKey, so both enums must keep
        /// matching numeric values; the same cast is used for InsertPressedKey and ErasePressedKey.
        /// </summary>
        public unsafe void TreeViewKeyPressed(ManagedKeyboardKey key) { Module1.ViewerControllerTreeViewKeyPressed(_viewerController, (KeyboardKey)key); GC.KeepAlive(this); }
        /// <summary>
        /// Coordinates are forwarded as floats, unchanged.
        /// </summary>
        public unsafe void TreeViewDoubleClick(float x, float y) { Module1.ViewerControllerTreeViewDoubleClick(_viewerController, x, y); GC.KeepAlive(this); }
        /// <summary>
        /// selectedNodesNumber is passed through unchanged.
        /// </summary>
        public unsafe void TreeViewShowContextMenu(int selectedNodesNumber) { Module1.ViewerControllerTreeViewShowContextMenu(_viewerController, selectedNodesNumber); GC.KeepAlive(this); }
        /// <summary>
        /// Asks whichever tree is active, model or types, whether the node has a visible child,
        /// passing the native controller pointer along for the lookup.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsEntityForNodeVisibleInTree(RadTreeNode node) { ManagedTreeView activeTreeView = GetActiveManagedTreeView();
            bool retVal = activeTreeView.HasAnyVisibleChildren(node, _viewerController); GC.KeepAlive(this); return retVal; }
        /// <summary>
        /// The managed tree expands the node before native code is told that expansion started.
        /// </summary>
        public unsafe void TreeViewExpanding(RadTreeNode node) { GetActiveManagedTreeView().ExpandNode(node); Module1.ViewerControllerTreeViewExpanding(_viewerController); GC.KeepAlive(this); }
        public unsafe void TreeViewCollapsing() { Module1.ViewerControllerTreeViewCollapsing(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Expanding-finished and collapsing-finished are separate notifications from the expanding
        /// and collapsing calls above.
        /// </summary>
        public unsafe void TreeViewExpandingFinished() { Module1.ViewerControllerTreeViewExpandingFinished(_viewerController); GC.KeepAlive(this); }
        public unsafe void TreeViewCollapsingFinished() { Module1.ViewerControllerTreeViewCollapsingFinished(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Reload and redraw reach separate native functions.
        /// </summary>
        public unsafe void ReloadSelectedModelTreeView() { Module1.ViewerControllerReloadSelectedModelTreeView(_viewerController); GC.KeepAlive(this); }
        public unsafe void RedrawTreeView() { Module1.ViewerControllerRedrawTreeView(_viewerController); GC.KeepAlive(this); }
        public unsafe uint GetAmountOfObjectsInSelectionSet() { uint unsafe_ret = Module1.ViewerControllerGetAmountOfObjectsInSelectionSet(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// skipIssuePins is forwarded so the native count can leave issue pins out when it is true.
        /// </summary>
        public unsafe uint GetAmountOfObjectsSelected([MarshalAs(UnmanagedType.I1)] bool skipIssuePins) { uint unsafe_ret = Module1.ViewerControllerGetAmountOfObjectsSelected(_viewerController, skipIssuePins); GC.KeepAlive(this); return unsafe_ret; }

        /// <summary>
        /// Static, so it can run without an instance or controller pointer; it takes no arguments.
        /// </summary>
        public static void SetupLog() { Module1.ViewerControllerSetupLog(); }

        /// <summary>
        /// Loads the user settings from file
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public static bool UpdateUserSettings() { byte unsafe_ret = ((byte)((((Module1.ViewerControllerUpdateUserSettings()))!=(0))?1:0)); return unsafe_ret != 0; }
        /// <summary>
        /// Also static; the native bool is returned directly without the byte conversion used
        /// above.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public static bool LoadSettings() { return Module1.ViewerControllerLoadSettings(); }

        // Utility -> HELPER METHOD

        // Takes a key, and returns the string linked to the key in the current language
        public string GetString(string key)
        {
            // The lookup goes through GetStringStatic; this instance only adds the KeepAlive.
            var result = GetStringStatic(key);
            GC.KeepAlive(this);
            return result;
        }

        // SmartView

        public unsafe void ExecuteSmartViewOnVisible() { Module1.ViewerControllerExecuteSmartView(_viewerController, SmartViewExecutionSet.SmartViewExecutionSet_Visible); GC.KeepAlive(this); }
        public unsafe void ExecuteSmartViewOnAll() { Module1.ViewerControllerExecuteSmartView(_viewerController, SmartViewExecutionSet.SmartViewExecutionSet_All); GC.KeepAlive(this); }
        public unsafe void ExecuteSmartViewOnSelectionSet() { Module1.ViewerControllerExecuteSmartView(_viewerController, SmartViewExecutionSet.SmartViewExecutionSet_SelectionSet); GC.KeepAlive(this); }

        // Settings dialog

        public unsafe void ShowSettingsDialog(ManagedSettingsTab tab)
        {
            // Try to find the wanted ID in the list, and use that ID.
            // Otherwise, default to the general tab
            var activeId = SettingsTab.GeneralTabId;
            switch (tab)
            {
            case ManagedSettingsTab.KeepCurrentTab: activeId = SettingsTab.CurrentTabId; break;
            case ManagedSettingsTab.General: activeId = SettingsTab.GeneralTabId; break;
            case ManagedSettingsTab.Model: activeId = SettingsTab.ModelTabId; break;
            case ManagedSettingsTab.Navigation: activeId = SettingsTab.NavigationTabId; break;
            case ManagedSettingsTab.Numbers: activeId = SettingsTab.NumbersTabId; break;
            case ManagedSettingsTab.Properties: activeId = SettingsTab.PropertiesTabId; break;
            case ManagedSettingsTab.Connection: activeId = SettingsTab.ConnectionTabId; break;
            case ManagedSettingsTab.Licensing: activeId = SettingsTab.LicensingTabId; break;
            }
            // The resolved tab id is the only argument besides the controller.
            Module1.ViewerControllerShowSettingsDialog(_viewerController, activeId);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Dialog closing
        /// </summary>
        public unsafe void SettingsDialogClosing() { Module1.ViewerControllerSettingsDialogClosing(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// This function is called whenever a new node will be selected or deselected.
        /// </summary>
        public unsafe void TreeViewChanging([MarshalAs(UnmanagedType.I1)] bool changingNodeSelected) { Module1.ViewerControllerTreeViewChanging(_viewerController, changingNodeSelected); GC.KeepAlive(this); }

        /// <summary>
        /// Return if whole node visible in the viewer
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsEntityVisibleForNode(RadTreeNode node)
        {
            // Visibility is resolved against whichever tree the host reports as active.
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            //Special check(issue #14205): if root node is not loaded, IfcViewer might not draw the model yet.
            //In this case the node is reported as not visible.
            if (managedTreeView == _managedIfcTreeView)
            {
                // Only the model tree has this loaded-root check; with the types tree active the
                // method goes straight to the child checks.
                if (!_managedIfcTreeView.IsRootNodeLoaded(node))
                {
                    GC.KeepAlive(this);
                    return false;
                }
            }

            // When a node's children are only dummy placeholders there are no real child nodes to
            // recurse into, so the tree view answers through the native controller instead.
            if (ManagedTreeView.HasOnlyDummyNodeChildren(node))
            {
                bool retVal = managedTreeView.HasAnyVisibleChildren(node, _viewerController);
                GC.KeepAlive(this);
                return retVal;
            }
            else
            {
                bool visible = false;

                if (ManagedTreeView.HasOnlyDummyNodeChildren(node) == false)
                {
                    // Recursive case: the node counts as visible as soon as one child is visible,
                    // checked depth first in child order. E.g. with children A hidden and B
                    // visible, the loop stops at B and returns true.
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        RadTreeNode childNode = node.Nodes[i];
                        if (IsEntityVisibleForNode(childNode))
                        {
                            visible = true;
                            break;
                        }
                    }
                }
                else
                {
                    visible = managedTreeView.HasAnyVisibleChildren(node, _viewerController);
                }

                // Reached after the loop, whether it ended early on a visible child or ran through
                // every child.
                GC.KeepAlive(this);
                return visible;
            }
        }

        /// <summary> Return whether the model of the node is still available at disc </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsFileAvailableForRootNode(RadTreeNode node)
        {
            // Defaults to true, so with the types tree active every node is reported available;
            // only the model tree checks the file.
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            bool available = true;

            if (managedTreeView == _managedIfcTreeView)
                available = _managedIfcTreeView.IsFileAvailableForRoot(node) ? true : false;

            GC.KeepAlive(this);
            return available;
        }

        /// <summary> Return whether the model of the node is already loaded from the locally stored model file </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsFileLoadedForRootNode(RadTreeNode node)
        {
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            // Defaults to false, so with the types tree active every node is reported not loaded.
            bool loaded = false;

            if (managedTreeView == _managedIfcTreeView)
                loaded = _managedIfcTreeView.IsFileLoadedForRootNode(node) ? true : false;

            GC.KeepAlive(this);
            return loaded;
        }

        /// <summary>
        /// True only when the model tree is active and the root's source is
        /// ProjectFileSource_Local; any other source, or the types tree being active, gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsModelLocalForRootNode(RadTreeNode node)
        {
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            if (managedTreeView == _managedIfcTreeView)
            {
                if (_managedIfcTreeView.ModelSourceForRootNode(node) == Viewer.ProjectFileSource.ProjectFileSource_Local)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Mirror of IsModelLocalForRootNode for ProjectFileSource_Remote; a node whose source is
        /// neither makes both return false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsModelRemoteForRootNode(RadTreeNode node)
        {
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            if (managedTreeView == _managedIfcTreeView)
            {
                if (_managedIfcTreeView.ModelSourceForRootNode(node) == Viewer.ProjectFileSource.ProjectFileSource_Remote)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary> Return whether the model of the node is updated in reception server compared to local viewer version </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsFileUpdated(RadTreeNode node)
        {
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            // Defaults to false; only the model tree is asked whether its file was updated.
            bool updated = false;

            if (managedTreeView == _managedIfcTreeView)
                updated = _managedIfcTreeView.IsFileUpdated(node);

            GC.KeepAlive(this);
            return updated;
        }

        /// <summary> Needed to check whether a model or type tree node contains a scanfile, else progress won't be shown </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsScanLoadedForNode(RadTreeNode node)
        {
            // Only the model and types trees are asked. The ternary keeps false unless the tree
            // answers true, so the result equals the tree's answer.
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            bool scanLoaded = false;

            if (managedTreeView == _managedIfcTreeView ||
                managedTreeView == _managedTypesTreeView)
                scanLoaded = !managedTreeView.IsScanLoadedForNode(node) ? scanLoaded : true;

            GC.KeepAlive(this);
            return scanLoaded;
        }

        /// <summary> Needed to check whether a model or type tree node contains a scan. This is to show the category progress not only for loaded models </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsScanNode(RadTreeNode node)
        {
            // Same pattern as IsScanLoadedForNode, asking whether the node is a scan node instead
            // of whether a scan is loaded.
            ManagedTreeView managedTreeView = GetActiveManagedTreeView();

            bool containsScanNode = false;

            if (managedTreeView == _managedIfcTreeView ||
                managedTreeView == _managedTypesTreeView)
                containsScanNode = !managedTreeView.IsScanNode(node) ? containsScanNode : true;

            GC.KeepAlive(this);
            return containsScanNode;
        }

        /// <summary> Returns true when connection available and only online models are selected, used when merging clash test results </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsOnlyOnlineModelSelected()
        {
            // Returns false when the static controller is null, without calling native code.
            bool retVal = false;

            if (_viewerController != null)
                retVal = Module1.ViewerControllerIsOnlyOnlineModelSelected(_viewerController);

            GC.KeepAlive(this);

            return retVal;
        }

        /// <summary>
        /// Insert and erase keep the native pressed-key state in step with key down and key up.
        /// </summary>
        public unsafe void InsertPressedKey(ManagedKeyboardKey key) { Module1.ViewerControllerInsertPressedKey(_viewerController, (KeyboardKey)key); GC.KeepAlive(this); }
        public unsafe void ErasePressedKey(ManagedKeyboardKey key) { Module1.ViewerControllerErasePressedKey(_viewerController, (KeyboardKey)key); GC.KeepAlive(this); }
        /// <summary>
        /// The native key is cast back to ManagedKeyboardKey, which relies on the same matching
        /// numeric values as the forward casts.
        /// </summary>
        public unsafe ManagedKeyboardKey GetLastPressedKey() { var unsafe_ret = Module1.ViewerControllerGetLastPressedKey(_viewerController); GC.KeepAlive(this); return (ManagedKeyboardKey)unsafe_ret; }

        /// <summary>
        /// The IsDrawing* queries and IsFlying each return the native bool directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsFlying() { bool unsafe_ret = Module1.ViewerControllerIsFlying(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsDrawingAnnotation() { bool unsafe_ret = Module1.ViewerControllerIsDrawingAnnotation(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsDrawingRubberBand() { bool unsafe_ret = Module1.ViewerControllerIsDrawingRubberBand(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsDrawingPropertyStamp() { bool unsafe_ret = Module1.ViewerControllerIsDrawingPropertyStamp(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// The click count is returned as the native int without adjustment.
        /// </summary>
        public unsafe int AnnotationClickCount() { int unsafe_ret = Module1.ViewerControllerAnnotationClickCount(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        // Dimensions

        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool DimensionIsEnabled() { bool unsafe_ret = Module1.ViewerControllerDimensionIsEnabled(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// enabled is forwarded unchanged to native code.
        /// </summary>
        public unsafe void DimensionsSetEnabled([MarshalAs(UnmanagedType.I1)] bool enabled) { Module1.ViewerControllerDimensionsSetEnabled(_viewerController, enabled); }
        /// <summary>
        /// typeA selects between two end types; the flag is forwarded unchanged.
        /// </summary>
        public unsafe void DimensionsSetEndType([MarshalAs(UnmanagedType.I1)] bool typeA) { Module1.ViewerControllerDimensionsSetEndType(_viewerController, typeA); GC.KeepAlive(this); }

        /// <summary>Sets a minimum and maximum distance for the text height of the dimensions, and returns whether this size has changed</summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool DimensionsSetTextHeight(float min, float max) { bool unsafe_ret = Module1.ViewerControllerDimensionsSetTextHeight(_viewerController, min, max); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Returns the native bool directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool DimensionsIsSelected() { bool unsafe_ret = Module1.ViewerControllerDimensionsIsSelected(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        /// <summary>
        /// Plain managed lookup: Up, Down, W, A, S, D, PageUp and PageDown return true; every other
        /// key falls through to false. No native state is consulted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsAllowedFlyingKey(ManagedKeyboardKey key)
        {
            switch (key) {
            case ManagedKeyboardKey.Up:
            case ManagedKeyboardKey.Down:
            case ManagedKeyboardKey.W:
            case ManagedKeyboardKey.A:
            case ManagedKeyboardKey.S:
            case ManagedKeyboardKey.D:
            case ManagedKeyboardKey.PageUp:
            case ManagedKeyboardKey.PageDown:
                return true;
            }
            return false;
        }

        /// <summary>
        /// When mouse up in the model view or in the tree, we can perform an action when the last click was double clicked or not
        /// Used for selecting items
        /// </summary>
        public void TreeViewOrModelViewClicked([MarshalAs(UnmanagedType.I1)] bool doubleClicked)
        {
            // Forwards the double-click state to the active tree view only; native code is not
            // called here.
            GetActiveManagedTreeView().LastClicked(doubleClicked);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both calls are forwarded without arguments.
        /// </summary>
        public unsafe void ClearTreePropertiesSelection() { Module1.ViewerControllerClearTreePropertiesSelection(_viewerController); GC.KeepAlive(this); }
        public unsafe void ResetCommands() { Module1.ViewerControllerResetCommands(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Updates the editor view first, then stores the same string on the native controller
        /// under the key SmartViewSetName.
        /// </summary>
        public void SetSmartViewSetTitle(string name)
        {
            _smartViewSetEditorView.SetSmartViewSetName(name);
            Module1.ViewerControllerSetValue(_viewerController, "SmartViewSetName", name);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same two-step update as the title, using the key SmartViewSetDescription.
        /// </summary>
        public void SetSmartViewSetDescription(string description)
        {
            _smartViewSetEditorView.SetSmartViewSetDescription(description);
            Module1.ViewerControllerSetValue(_viewerController, "SmartViewSetDescription", description);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Orbit versus fly and perspective versus orthographic are read back separately.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsCameraOrbit() { bool unsafe_ret = Module1.ViewerControllerIsCameraOrbit(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsCameraPerspective() { bool unsafe_ret = Module1.ViewerControllerIsCameraPerspective(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// The view mode is returned as the native int; no enum mapping is done here.
        /// </summary>
        public unsafe int GetActiveViewMode() { int unsafe_ret = Module1.ViewerControllerGetActiveViewMode(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        /// <summary>
        /// The three clash-rule editor calls are forwarded without arguments.
        /// </summary>
        public unsafe void ImportClashDetectionRules() { Module1.ViewerControllerImportClashDetectionRules(_viewerController); GC.KeepAlive(this); }
        public unsafe void ClashRuleEditorCancelClicked() { Module1.ViewerControllerClashRuleEditorCancelClicked(_viewerController); GC.KeepAlive(this); }
        public unsafe void ClashRuleSetEditorOKClicked() { Module1.ViewerControllerClashRuleSetEditorOKClicked(_viewerController); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public bool IsClashTrackingFeatureOn()
        {
            // Calls xly without passing the controller pointer.
            var result = Module1.xly();
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Forwards allow to yoc together with the controller.
        /// </summary>
        public unsafe void AllowGeneratingIssues([MarshalAs(UnmanagedType.I1)] bool allow) { Module1.yoc(_viewerController, allow); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public bool ClashResultsTreeEventsBlocked()
        {
            // Answered by the clash results view, not by native code.
            var result = _clashResultsView.ClashResultsTreeEventsBlocked();
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// EnableIsClosing, EnableIsFormattingNode, EnableIsNodeEditing and EnableDrawing only pass
        /// their flag to the clash results view.
        /// </summary>
        public void EnableIsClosing([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashResultsView.EnableIsClosing(enabled);
            GC.KeepAlive(this);
        }
        public void EnableIsFormattingNode([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashResultsView.EnableIsFormattingNode(enabled);
            GC.KeepAlive(this);
        }
        public void EnableIsNodeEditing([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashResultsView.EnableIsNodeEditing(enabled);
            GC.KeepAlive(this);
        }
        public void EnableDrawing([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashResultsView.EnableDrawing(enabled);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Both clash-results refresh calls do nothing when the static controller is null, but
        /// still reach KeepAlive.
        /// </summary>
        public unsafe void ClashResultsUpdateToolbarAndContextMenu() { if (_viewerController != null) { Module1.ViewerControllerClashResultsUpdateToolbarAndContextMenu(_viewerController); } GC.KeepAlive(this); }
        public unsafe void ClashResultsTreeViewUpdateGUI() { if (_viewerController != null) { Module1.ViewerControllerClashResultsTreeViewUpdateGUI(_viewerController); } GC.KeepAlive(this); }
        /// <summary>
        /// The clash-rule methods from here to GetClashResultsViewMode forward their argument to
        /// the clash rule editor view only.
        /// </summary>
        public void ClashRuleClashTypeToggle([MarshalAs(UnmanagedType.I1)] bool enable)
        {
            _clashRuleEditorView.ClashRuleClashTypeToggle(enable);
            GC.KeepAlive(this);
        }
        public void ClashRuleDuplicateTypeToggle([MarshalAs(UnmanagedType.I1)] bool enable)
        {
            _clashRuleEditorView.ClashRuleDuplicateTypeToggle(enable);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// The sender object is forwarded unchanged, so the editor view can tell which control
        /// raised the click or validation.
        /// </summary>
        public void ClashRulePenetrationDepthClick(object sender)
        {
            _clashRuleEditorView.ClashRulePenetrationDepthClick(sender);
            GC.KeepAlive(this);
        }
        public void ClashRulePenetrationDepthValidated(object sender)
        {
            _clashRuleEditorView.ClashRulePenetrationDepthValidated(sender);
            GC.KeepAlive(this);
        }
        public void ClashRuleVolumeToleranceClick(object sender)
        {
            _clashRuleEditorView.ClashRuleVolumeToleranceClick(sender);
            GC.KeepAlive(this);
        }
        public void ClashRuleVolumeToleranceValidated(object sender)
        {
            _clashRuleEditorView.ClashRuleVolumeToleranceValidated(sender);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Like the other toggles, this only passes the flag to the editor view.
        /// </summary>
        public void ClashRuleVolumeToleranceToggle([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashRuleEditorView.ClashRuleVolumeToleranceToggle(enabled);
            GC.KeepAlive(this);
        }
        public void ClashRulePenDepthToggle([MarshalAs(UnmanagedType.I1)] bool enable)
        {
            _clashRuleEditorView.ClashRulePenDepthToggle(enable);
            GC.KeepAlive(this);
        }
        public void ClashRuleIncludeClashesComponentsWithinSameModel([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashRuleEditorView.ClashRuleIncludeClashesComponentsWithinSameModel(enabled);
            GC.KeepAlive(this);
        }
        public void ClashRuleIncludeClashesSameSystem([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashRuleEditorView.ClashRuleIncludeClashesSameSystem(enabled);
            GC.KeepAlive(this);
        }
        public void ClashRuleIncludeClashesSubpartsOfTheSameComponent([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            _clashRuleEditorView.ClashRuleIncludeClashesSubpartsOfTheSameComponent(enabled);
            GC.KeepAlive(this);
        }
        public unsafe ManagedClashResultViewMode GetClashResultsViewMode()
        {
            // Take care: This function is also performed when not in clash results mode and old clash results still in view (transparent)
            ManagedClashResultViewMode retVal;
            // Schematic and Selected map directly; every other native value, including Regular,
            // becomes Regular.
            switch (Module1.ViewerControllerGetClashResultsViewMode(_viewerController))
            {
            case Viewer.ClashResultViewMode.ClashResultViewMode_Schematic:
                retVal = ManagedClashResultViewMode.Schematic;
                break;
            case Viewer.ClashResultViewMode.ClashResultViewMode_Selected:
                retVal = ManagedClashResultViewMode.Selected;
                break;
            default:
                retVal = ManagedClashResultViewMode.Regular;
                break;
            }
            GC.KeepAlive(this);
            return retVal;
        }
        public unsafe void SetClashResultsViewMode(ManagedClashResultViewMode mode)
        {
            // Defaults to Regular, so a managed Regular or any unlisted value sends
            // ClashResultViewMode_Regular.
            Viewer.ClashResultViewMode viewMode = Viewer.ClashResultViewMode.ClashResultViewMode_Regular;
            switch (mode)
            {
            case ManagedClashResultViewMode.Schematic: viewMode = Viewer.ClashResultViewMode.ClashResultViewMode_Schematic; break;
            case ManagedClashResultViewMode.Selected: viewMode = Viewer.ClashResultViewMode.ClashResultViewMode_Selected; break;
            }
            Module1.ViewerControllerSetClashResultsViewMode(_viewerController, viewMode);
            GC.KeepAlive(this);
        }
        public unsafe ManagedSectionBoxMode GetSectionBoxMode()
        {
            ManagedSectionBoxMode unsafe_ret;
            // Only Model is mapped explicitly; None and any unlisted native value both become
            // None.
            switch (Module1.ViewerControllerGetSectionBoxMode(_viewerController))
            {
            case Viewer.SectionBoxMode.SectionBoxMode_None: unsafe_ret = ManagedSectionBoxMode.None; break;
            case Viewer.SectionBoxMode.SectionBoxMode_Model: unsafe_ret = ManagedSectionBoxMode.Model; break;
            default: unsafe_ret = ManagedSectionBoxMode.None; break;
            }
            GC.KeepAlive(this);
            return unsafe_ret;
        }
        /// <summary>
        /// Toggles on the native side; GetSectionBoxMode reads the result back.
        /// </summary>
        public unsafe void ToggleSectionBoxMode() { Module1.ViewerControllerToggleSectionBoxMode(_viewerController); GC.KeepAlive(this); }

        public unsafe ManagedFloorplansMode GetFloorplansMode()
        {
            ManagedFloorplansMode unsafe_ret;
            // Only Slice is mapped explicitly; any other native value reads as None.
            switch (Module1.ViewerControllerGetFloorplansMode(_viewerController))
            {
            case Viewer.FloorplansMode.FloorplansMode_None: unsafe_ret = ManagedFloorplansMode.None; break;
            case Viewer.FloorplansMode.FloorplansMode_Slice: unsafe_ret = ManagedFloorplansMode.Slice; break;
            default: unsafe_ret = ManagedFloorplansMode.None; break;
            }
            GC.KeepAlive(this);
            return unsafe_ret;
        }
        public unsafe void ToggleFloorplansMode() { Module1.ViewerControllerToggleFloorplansMode(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Coordinates are forwarded as floats, unchanged.
        /// </summary>
        public unsafe void PropertyViewShowContextMenu(float x, float y) { Module1.ViewerControllerPropertyViewShowContextMenu(_viewerController, x, y); GC.KeepAlive(this); }
        /// <summary>
        /// Returns false without calling native code when the static controller is null; otherwise
        /// returns the native result for the requested state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IfcOriginSetEnabled([MarshalAs(UnmanagedType.I1)] bool enabled)
        {
            bool retVal = false;
            if (_viewerController != null)
            {
                retVal = Module1.ViewerControllerIfcOriginSetEnabled(_viewerController, enabled);
            }
            GC.KeepAlive(this);
            return retVal;
        }
        /// <summary>
        /// The Load* getters return stored window and panel geometry as native ints; the Store*
        /// setters below write the same values back.
        /// </summary>
        public unsafe int LoadWindowWidth() { int unsafe_ret = Module1.ViewerControllerLoadWindowWidth(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadWindowHeight() { int unsafe_ret = Module1.ViewerControllerLoadWindowHeight(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadWindowState() { int unsafe_ret = Module1.ViewerControllerLoadWindowState(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadWindowTop() { int unsafe_ret = Module1.ViewerControllerLoadWindowTop(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadWindowLeft() { int unsafe_ret = Module1.ViewerControllerLoadWindowLeft(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadLeftHandPanelWidth() { int unsafe_ret = Module1.ViewerControllerLoadLeftHandPanelWidth(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadTreePanelHeight() { int unsafe_ret = Module1.ViewerControllerLoadTreePanelHeight(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int LoadClashResultTreePanelHeight() { int unsafe_ret = Module1.ViewerControllerLoadClashResultTreePanelHeight(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Each Store* call forwards its values unchanged; no clamping happens here.
        /// </summary>
        public unsafe void StoreLeftHandPanelWidth(int width) { Module1.ViewerControllerStoreLeftHandPanelWidth(_viewerController, width); GC.KeepAlive(this); }
        public unsafe void StoreTreePanelHeight(int height) { Module1.ViewerControllerStoreTreePanelHeight(_viewerController, height); GC.KeepAlive(this); }
        public unsafe void StoreClashResultTreePanelHeight(int height) { Module1.ViewerControllerStoreClashResultTreePanelHeight(_viewerController, height); GC.KeepAlive(this); }
        /// <summary>
        /// Parameter order is top then left, which is the reverse of x, y.
        /// </summary>
        public unsafe void StoreWindowLocation(int top, int left) { Module1.ViewerControllerStoreWindowLocation(_viewerController, top, left); GC.KeepAlive(this); }
        /// <summary>
        /// Size and both window-state flags are stored in one call.
        /// </summary>
        public unsafe void StoreWindowSize(int width, int height, [MarshalAs(UnmanagedType.I1)] bool maximized, [MarshalAs(UnmanagedType.I1)] bool minimized) { Module1.ViewerControllerStoreWindowSize(_viewerController, width, height, maximized, minimized); GC.KeepAlive(this); }
        /// <summary>
        /// Each Get* here has a Set* counterpart further down; values cross the boundary
        /// unconverted.
        /// </summary>
        public unsafe float GetCameraFieldOfView() { float unsafe_ret = Module1.ViewerControllerGetCameraFieldOfView(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetMouseYInverted() { bool unsafe_ret = Module1.ViewerControllerGetMouseYInverted(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetHighlightDelay() { float unsafe_ret = Module1.ViewerControllerGetHighlightDelay(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetShowHighlight() { bool unsafe_ret = Module1.ViewerControllerGetShowHighlight(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetAutomaticallyCheckForUpdates() { bool unsafe_ret = Module1.ViewerControllerGetAutomaticallyCheckForUpdates(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Forwards the controller to yha with no other arguments.
        /// </summary>
        public unsafe void EnableUsageTrackingInfoClick() { Module1.yha(_viewerController); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetWireframeTransparentEnabled() { bool unsafe_ret = Module1.ViewerControllerGetWireframeTransparentEnabled(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetTransparency() { float unsafe_ret = Module1.ViewerControllerGetTransparency(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetShowSectionLines() { bool unsafe_ret = Module1.ViewerControllerGetShowSectionLines(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetCutLineThickness() { float unsafe_ret = Module1.ViewerControllerGetCutLineThickness(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetWalkSpeedLevel() { float unsafe_ret = Module1.ViewerControllerGetWalkSpeedLevel(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// The four Get*Decimals getters return native ints with no range check here.
        /// </summary>
        public unsafe int GetLinearDimensionDecimals() { int unsafe_ret = Module1.ViewerControllerGetLinearDimensionDecimals(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int GetAreaDecimals() { int unsafe_ret = Module1.ViewerControllerGetAreaDecimals(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int GetVolumeDecimals() { int unsafe_ret = Module1.ViewerControllerGetVolumeDecimals(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int GetAngleDecimals() { int unsafe_ret = Module1.ViewerControllerGetAngleDecimals(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetObjectsDrawnInNavigation() { float unsafe_ret = Module1.ViewerControllerGetObjectsDrawnInNavigation(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetObjectsDrawn() { float unsafe_ret = Module1.ViewerControllerGetObjectsDrawn(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetShowPanFirst() { bool unsafe_ret = Module1.ViewerControllerGetShowPanFirst(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetCentralRotation() { bool unsafe_ret = Module1.ViewerControllerGetCentralRotation(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetWireframeGeneration() { bool unsafe_ret = Module1.ViewerControllerGetWireframeGeneration(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe float GetSpaceInfoSize() { float unsafe_ret = Module1.ViewerControllerGetSpaceInfoSize(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        /// <summary>
        /// Read from the clash grouping view model rather than from native code.
        /// </summary>
        public ManagedPropertyAttributes GetClashGroupingPropertyAttributes()
        {
            ManagedPropertyAttributes retVal = _clashGrouping.PropertyClashSetting;
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// The Set* calls pass their value through without validation; any range rules apply on the
        /// native side.
        /// </summary>
        public unsafe void SetMouseYInverted([MarshalAs(UnmanagedType.I1)] bool inverted) { Module1.ViewerControllerSetMouseYInverted(_viewerController, inverted); GC.KeepAlive(this); }
        public unsafe void SetFieldOfView(float fov) { Module1.ViewerControllerSetFieldOfView(_viewerController, fov); GC.KeepAlive(this); }
        public unsafe void SetShowHighlight([MarshalAs(UnmanagedType.I1)] bool showHighlight) { Module1.ViewerControllerSetShowHighlight(_viewerController, showHighlight); GC.KeepAlive(this); }
        public unsafe void SetAutomaticallyCheckForUpdates([MarshalAs(UnmanagedType.I1)] bool automatically) { Module1.ViewerControllerSetAutomaticallyCheckForUpdates(_viewerController, automatically); GC.KeepAlive(this); }
        public unsafe void SetWireframeTransparentEnabled([MarshalAs(UnmanagedType.I1)] bool showWireframeOnTransparent) { Module1.ViewerControllerSetWireframeTransparentEnabled(_viewerController, showWireframeOnTransparent); GC.KeepAlive(this); }
        public unsafe void SetTransparency(float transparency) { Module1.ViewerControllerSetTransparency(_viewerController, transparency); GC.KeepAlive(this); }
        public unsafe void SetShowSectionLines([MarshalAs(UnmanagedType.I1)] bool showSectionLines) { Module1.ViewerControllerSetShowSectionLines(_viewerController, showSectionLines); GC.KeepAlive(this); }
        public unsafe void SetCutLineThickness(float thickness) { Module1.ViewerControllerSetCutLineThickness(_viewerController, thickness); GC.KeepAlive(this); }
        public unsafe void SetWalkSpeedLevel(float speed) { Module1.ViewerControllerSetWalkSpeedLevel(_viewerController, speed); GC.KeepAlive(this); }
        public unsafe void SetLinearDimensionDecimals(int linearDimDecimals) { Module1.ViewerControllerSetLinearDimensionDecimals(_viewerController, linearDimDecimals); GC.KeepAlive(this); }
        public unsafe void SetAreaDecimals(int areaDecimals) { Module1.ViewerControllerSetAreaDecimals(_viewerController, areaDecimals); GC.KeepAlive(this); }
        public unsafe void SetVolumeDecimals(int volumeDecimals) { Module1.ViewerControllerSetVolumeDecimals(_viewerController, volumeDecimals); GC.KeepAlive(this); }
        public unsafe void SetAngleDecimals(int angleDecimals) { Module1.ViewerControllerSetAngleDecimals(_viewerController, angleDecimals); GC.KeepAlive(this); }
        /// <summary>
        /// Front and back plane distances can be set here but have no matching getter in this
        /// class.
        /// </summary>
        public unsafe void SetFrontPlaneDistance(float frontPlaneDistance) { Module1.ViewerControllerSetFrontPlaneDistance(_viewerController, frontPlaneDistance); GC.KeepAlive(this); }
        public unsafe void SetBackPlaneDistance(float backPlaneDistance) { Module1.ViewerControllerSetBackPlaneDistance(_viewerController, backPlaneDistance); GC.KeepAlive(this); }
        public unsafe void SetObjectsDrawnInNavigation(float objectsDrawnInNav) { Module1.ViewerControllerSetObjectsDrawnInNavigation(_viewerController, objectsDrawnInNav); GC.KeepAlive(this); }
        public unsafe void SetObjectsDrawn(float objectsDrawn) { Module1.ViewerControllerSetObjectsDrawn(_viewerController, objectsDrawn); GC.KeepAlive(this); }
        public unsafe void SetShowPanFirst([MarshalAs(UnmanagedType.I1)] bool showPanFirst) { Module1.ViewerControllerSetShowPanFirst(_viewerController, showPanFirst); GC.KeepAlive(this); }
        public unsafe void SetSpaceInfoSize(float speed) { Module1.ViewerControllerSetSpaceInfoSize(_viewerController, speed); GC.KeepAlive(this); }
        public unsafe void SetCentralRotation([MarshalAs(UnmanagedType.I1)] bool activate) { Module1.ViewerControllerSetCentralRotation(_viewerController, activate); GC.KeepAlive(this); }
        public unsafe void SetWireframeGeneration([MarshalAs(UnmanagedType.I1)] bool enabled) { Module1.ViewerControllerSetWireframeGeneration(_viewerController, enabled); GC.KeepAlive(this); }

        /// <summary>
        /// Returns true if one of the clash grouping property attributes is dependend on the clash rule values, else false
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool EnableClashSpecificGroupSettings() { bool unsafe_ret = Module1.ViewerControllerEnableClashSpecificGroupSettings(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        /// <summary>
        /// Enables / Disables the check for changes in clash session when reopening clash detection dialog
        /// </summary>
        public unsafe void SetCheckValuesForChange([MarshalAs(UnmanagedType.I1)] bool checkForChanges) { Module1.ViewerControllerSetCheckValuesForChange(_viewerController, checkForChanges); GC.KeepAlive(this); }

        [return: MarshalAs(UnmanagedType.I1)] public bool IsConnected()
        {
            // Calls native code without the controller pointer.
            var result = Module1.ViewerControllerIsConnected();
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// A smart-view node is judged by its parent's set and a set node by its own tag. If node
        /// is null or the resolved tag is not a ManagedSmartViewSet, the result is false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsOnlineSmartViewNode(RadTreeNode node)
        {
            bool retVal = false;
            ManagedSmartViewSet managedSmartViewSet;
            if (node != null)
            {
                if (node.Tag is ManagedSmartView)
                {
                    managedSmartViewSet = node.Parent.Tag as ManagedSmartViewSet;
                    
                }
                else
                {
                    managedSmartViewSet = node.Tag as ManagedSmartViewSet;
                }
                if (managedSmartViewSet != null)
                    retVal = Module1.SmartViewSetIsOnline(managedSmartViewSet.Unmanaged);
            }
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>Generates name for line in tree</summary>
        public unsafe string GetSmartViewNameWithModificationIndicator(RadTreeNode node, [MarshalAs(UnmanagedType.I1)] bool showStatus)
        {
            // Returns an empty string for a null node. Level 0 and 1 nodes carry a
            // ManagedSmartViewSet tag, level 2 nodes a ManagedSmartView whose parent holds the
            // set, and deeper nodes fall back to their own text.
            string retVal = string.Empty;
            if (node == null) return string.Empty;
            // Level 0 never gets a change marker; it only gets a read-only suffix.
            if (node.Level == 0)
            {
                SmartViewSet* svs = (node.Tag as ManagedSmartViewSet).Unmanaged;
                if (svs != null)
                {
                    retVal = Module1.WStringToManagedString(Module1.SmartViewSetGetName(svs));
                    if (showStatus)
                    {
                        // Status suffixes are only added while IsConnected reports a connection.
                        bool hasConnection = IsConnected();
                        GC.KeepAlive(this);
                        if (hasConnection)
                        {
                            // An online set the user may not edit gets a space plus the localized
                            // GUI_READ_ONLY text in parentheses appended; if editing is allowed
                            // nothing is added.
                            if (Module1.SmartViewSetIsOnline(svs))
                            {
                                //status 'read only', localized
                                retVal += IsAllowedToEditOnlineSmartViewSets() ? "" : " (" + GetStringStatic("GUI_READ_ONLY") + ")";
                            }
                        }
                    }
                }
            }
            else if (node.Level == 1)
            {
                // Level 1 set nodes get a change marker instead: e.g. an online, changed set named
                // Walls shows as Walls *.
                SmartViewSet* svs = (node.Tag as ManagedSmartViewSet).Unmanaged;
                if (svs != null)
                {
                    retVal = Module1.WStringToManagedString(Module1.SmartViewSetGetName(svs));
                    if (showStatus)
                    {
                        bool hasConnection = IsConnected();
                        GC.KeepAlive(this);
                        if (hasConnection)
                        {
                            if (Module1.SmartViewSetIsOnline(svs))
                            {
                                retVal += Module1.SmartViewSetIsChanged(svs) ? " *" : "";
                            }
                        }
                    }
                }
            }
            else if (node.Level == 2)
            {
                // The online check uses the parent set, but the change marker comes from the smart
                // view itself.
                ManagedSmartView smartView = node.Tag as ManagedSmartView;
                ManagedSmartViewSet managedSvs = node.Parent.Tag as ManagedSmartViewSet;
                SmartView* sv = smartView.Unmanaged;
                if (sv != null)
                {
                    retVal = Module1.WStringToManagedString(Module1.SmartViewGetName(sv));

                    if (showStatus)
                    {
                        bool hasConnection = IsConnected();
                        GC.KeepAlive(this);
                        if (hasConnection)
                        {
                            if (Module1.SmartViewSetIsOnline(managedSvs.Unmanaged))
                            {
                                retVal += Module1.SmartViewIsChanged(sv) ? " *" : "";
                            }
                        }
                    }
                }
            }
            else
            {
                // Levels deeper than 2 are not named through native code; the node's text is
                // returned as is.
                retVal = node.Text;
            }

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Same resolution as IsOnlineSmartViewNode: a rule node defers to its parent's rule set,
        /// and a null node or non-set tag gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsOnlineClashRuleNode(RadTreeNode node)
        {
            bool retVal = false;
            if (node != null)
            {
                ManagedClashRuleSet managedClashRuleSet;
                if (node.Tag is ManagedClashRule)
                {
                    managedClashRuleSet = node.Parent.Tag as ManagedClashRuleSet;
                }
                else
                {
                    managedClashRuleSet = node.Tag as ManagedClashRuleSet;
                }
                
                if (managedClashRuleSet != null)
                    retVal = Module1.ViewerControllerIsOnlineClashRuleNode(managedClashRuleSet.Unmanaged);
            }
            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>Enumerate to the previous view widget</summary>
        public unsafe void PreviousTab() { Module1.ViewerControllerPreviousTab(_viewerController); GC.KeepAlive(this); }

        /// <summary>Enumerate to the next view widget</summary>
        public unsafe void NextTab() { Module1.ViewerControllerNextTab(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// The clash-rule and project synchronization calls are forwarded without arguments.
        /// </summary>
        public unsafe void SynchronizeClashRules() { Module1.ViewerControllerSynchronizeClashRules(_viewerController); GC.KeepAlive(this); }
        public unsafe void DiscardAndReloadClashRules() { Module1.ViewerControllerDiscardAndReloadClashRules(_viewerController); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsOnlineClashRulesChanged() { bool unsafe_ret = Module1.ViewerControllerIsOnlineClashRulesChanged(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void ResetNewerVersionFlags() { Module1.ViewerControllerResetNewerVersionFlags(_viewerController); GC.KeepAlive(this); }
        public unsafe void SynchronizeProject() { Module1.ViewerControllerSynchronizeProject(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Connection dialog specific things
        /// </summary>
        public unsafe void LoadLicenseConnection() { Module1.yan(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Returns ybj's result for the controller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsInProMode() { bool unsafe_ret = Module1.ybj(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool ShouldShowUpdateIssues() { bool unsafe_ret = Module1.ViewerControllerShouldShowUpdateIssues(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        /// <summary>'Read only' is sometimes requested when user tries to edit pin of online issue</summary>
        [return: MarshalAs(UnmanagedType.I1)] public bool IsAllowedToEditOnlineIssues()
        {
            // Calls xzy without passing the controller pointer.
            var result = Module1.xzy();
            GC.KeepAlive(this);
            return result;
        }
        public unsafe void ShowJaltaTraAcademy() { Module1.ViewerControllerShowJaltaTraAcademy(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Chains two Module1 calls: xzv receives the controller and its result goes to xzw.
        /// </summary>
        public unsafe void ShowOnboardDialog() { Module1.xzw(Module1.xzv(_viewerController)); GC.KeepAlive(this); }

        /// <summary>
        /// Force means it shows even when viewer in splash state
        /// </summary>
        public unsafe void ShowLicenseInfo([Optional] bool? force)
        {
            // A null or omitted force becomes false; e.g. ShowLicenseInfo() and
            // ShowLicenseInfo(null) both pass false, while ShowLicenseInfo(true) passes true.
            var unsafe_arg_0 = force.HasValue ? force.Value : false;
            Module1.xzu(_viewerController, unsafe_arg_0);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Force means it shows even when viewer in splash state
        /// </summary>
        public unsafe void ShowUpdateDialog([Optional] bool? force)
        {
            // Same nullable-to-false conversion as ShowLicenseInfo.
            var unsafe_arg_0 = force.HasValue ? force.Value : false;
            Module1.ViewerControllerShowUpdateDialog(_viewerController, unsafe_arg_0);
            GC.KeepAlive(this);
        }
        public unsafe void ShowPointCloudCompareDialog() { Module1.ViewerControllerShowPointCloudCompareDialog(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// threshold and tolerance are forwarded as ints, unchanged.
        /// </summary>
        public unsafe void PointCloudCompareDialogCompareClicked(int threshold, int tolerance) { Module1.ViewerControllerPointCloudCompareDialogCompareClicked(_viewerController, threshold, tolerance); GC.KeepAlive(this); }
        /// <summary>
        /// Showing compare colors takes a flag; clearing them is a separate call.
        /// </summary>
        public unsafe void ShowPointCloudCompareColors([MarshalAs(UnmanagedType.I1)] bool showCompareColors) { Module1.ViewerControllerShowPointCloudCompareColors(_viewerController, showCompareColors); GC.KeepAlive(this); }
        public unsafe void ClearPointCloudCompareColors() { Module1.ViewerControllerClearPointCloudCompareColors(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// The update-dialog button calls below are forwarded without arguments.
        /// </summary>
        public unsafe void CheckForUpdates() { Module1.ViewerControllerCheckForUpdates(_viewerController); GC.KeepAlive(this); }
        public unsafe void UpdateDialogClickedDownload() { Module1.ViewerControllerUpdateDialogClickedDownload(_viewerController); GC.KeepAlive(this); }
        public unsafe void UpdateDialogClickedCancel() { Module1.ViewerControllerUpdateDialogClickedCancel(_viewerController); GC.KeepAlive(this); }
        public unsafe void UpdateDialogClickedRemindMeLater() { Module1.ViewerControllerUpdateDialogClickedRemindMeLater(_viewerController); GC.KeepAlive(this); }
        public unsafe void UpdateDialogSkipVersion() { Module1.ViewerControllerUpdateDialogSkipVersion(_viewerController); GC.KeepAlive(this); }

        public unsafe void ShowMarketingDialog([MarshalAs(UnmanagedType.I1)] bool production, [Optional] bool? force)
        {
            // production is forwarded as is; a null or omitted force becomes false.
            var unsafe_arg_1 = force.HasValue ? force.Value : false;
            Module1.ViewerControllerShowMarketingDialog(_viewerController, production, unsafe_arg_1);
            GC.KeepAlive(this);
        }

        /// <summary>
        ///  .Net implementation of ShowExitSharedFolderConfirmDialog, see ZoomFrontend.cpp for Win implementation of function
        /// </summary>
        public ManagedDialogReturnValue SharedFolderDialogOkClicked()
        {
            // Converts the view's DialogReturnValue one to one into ManagedDialogReturnValue; any
            // value outside the seven listed cases becomes dlgCancel.
            var unsafe_ret = _sharedFolderDialogView.SharedFolderDialogOkClicked();
            ManagedDialogReturnValue retVal;
            switch (unsafe_ret) {
            case DialogReturnValue.DialogReturnValue_No: retVal = ManagedDialogReturnValue.dlgNo; break;
            case DialogReturnValue.DialogReturnValue_Yes: retVal = ManagedDialogReturnValue.dlgYes; break;
            case DialogReturnValue.DialogReturnValue_Ok: retVal = ManagedDialogReturnValue.dlgOk; break;
            case DialogReturnValue.DialogReturnValue_Cancel: retVal = ManagedDialogReturnValue.dlgCancel; break;
            case DialogReturnValue.DialogReturnValue_Overwrite: retVal = ManagedDialogReturnValue.dlgOverwrite; break;
            case DialogReturnValue.DialogReturnValue_Discard: retVal = ManagedDialogReturnValue.dlgDiscard; break;
            case DialogReturnValue.DialogReturnValue_KeepBoth: retVal = ManagedDialogReturnValue.dlgKeepBoth; break;
            default: retVal = ManagedDialogReturnValue.dlgCancel; break;
            }
            GC.KeepAlive(this);
            return retVal;
        }

        public void SelectedSharedProjectFolderChanged()
        {
            // Only the shared folder view is notified; no native call is made.
            _sharedFolderDialogView.SelectedSharedProjectFolderChanged();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// .Net function. Validates whether the selected model project folder is valid. Called when selection is changed and when dialog opened
        /// </summary>
        public void ValidateProjectFolderLocationChange()
        {
            // Delegates validation entirely to the shared folder view.
            _sharedFolderDialogView.ValidateProjectFolderLocationChange();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same resolution as the smart-view and clash-rule checks: a table node defers to its
        /// parent's table set, and a null node or non-set tag gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsOnlineTableNode(RadTreeNode node)
        {
            bool retVal = false;
            if (node != null)
            {
                ManagedTableSet managedTableSet;
                if (node.Tag is ManagedTable)
                {
                    managedTableSet = node.Parent.Tag as ManagedTableSet;
                }
                else
                {
                    managedTableSet = node.Tag as ManagedTableSet;
                }
                
                if (managedTableSet != null)
                    retVal = Module1.ViewerControllerIsOnlineTableNode(managedTableSet.Unmanaged);
            }
            GC.KeepAlive(this);
            return retVal;
        }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsTableEnabled(RadTreeNode node)
        {
            bool retVal = false;
            // Levels 0 and 1 treat the tag as a ManagedTableSet and ask ypq, level 2 treats it as
            // a ManagedTable and asks ypp, and deeper levels return false.
            if (node.Level == 0 || node.Level == 1)
                retVal = Module1.ypq((node.Tag as ManagedTableSet).Unmanaged);
            else if (node.Level == 2)
                retVal = Module1.ypp((node.Tag as ManagedTable).Unmanaged);
            GC.KeepAlive(this);
            return retVal;
        }
        // Helpers
        private ManagedTreeView GetActiveManagedTreeView()
        {
            ManagedTreeView retVal;
            // The host decides which tree is active. TypesTreeView selects the types tree;
            // ModelTreeView and any other code select the model tree.
            var unsafe_ret = _host.GetManagedActiveTreeViewCode();
            switch (unsafe_ret)
            {
            case ManagedActiveTreeViewCode.ModelTreeView:
                retVal = _managedIfcTreeView; //default case
                break;
            case ManagedActiveTreeViewCode.TypesTreeView:
                retVal = _managedTypesTreeView;
                break;
            default:
                retVal = _managedIfcTreeView; //default case
                break;
            }
            return retVal;
        }

        // Event handler, timer called regular:
        private unsafe void OnTimerEvent(object source, EventArgs e) { Module1.ViewerControllerOnTimerEvent(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Forwards each tooltip timer tick to native code.
        /// </summary>
        private unsafe void OnToolTipTimerEvent(object source, EventArgs e) { Module1.ViewerControllerOnToolTipTimerEvent(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Forwards each mouse-over timer tick to native code.
        /// </summary>
        private unsafe void OnMouseOverTimerEvent(object source, EventArgs e) { Module1.ViewerControllerOnMouseOverTimerEvent(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Cleanup runs only when disposing is true; with false nothing is released here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            // Runs Cleanup through Dispose(true), then SuppressFinalize so the runtime skips
            // finalization for an instance that is already cleaned up.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
