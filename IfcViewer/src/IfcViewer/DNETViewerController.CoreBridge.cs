/*
 * Connects the Windows Forms host to the native viewer core held in _viewerController. The
 * constructor builds the core through Module1 and gives it a FrontendCallbacks set, whose
 * delegates call back into the host, the model trees and the view wrappers. Most public methods
 * forward one user action or query to a single Module1 call, naming the target by a string key
 * such as "Area", "Selection" or "Table", and then call GC.KeepAlive(this). Tree selections become
 * entity ids in SelectedEntities and SelectedRootEntity before they reach the core. Clash grouping
 * crosses as a bit mask plus a property, which ManagedClashResultsGroupSettings packs and
 * compares.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;

namespace IfcViewer
{
    /// <summary>
    /// How clash results are grouped: by source or target component, by a property, by the nearest
    /// grid and by story. Two settings are equal when all their choices are, so the results are
    /// regrouped only when a choice changed.
    /// </summary>
    public struct ManagedClashResultsGroupSettings
    {
        /// <summary>
        /// The four flags map to bits of the core's grouping mask: source 1, target 2, grid 4 and
        /// story 8. The same layout is used by GetHashCode, GetClashResultsGroupSettings and
        /// SetClashResultsGroupSettings, so the three places must change together.
        /// </summary>
        public bool _bySourceComponent;
        public bool _byTargetComponent;
        /// <summary>
        /// May be null when grouping has no property. Equality then looks only at its set name and
        /// property name, not at the object itself or its other members.
        /// </summary>
        public ManagedPropertyAttributes _PropertyAttributes;
        public bool _byGrid;
        public bool _byStory;

        public static bool operator ==(ManagedClashResultsGroupSettings a, ManagedClashResultsGroupSettings b)
        {
            // Compares the four flags first, then both names through the null-conditional. Two
            // settings without a property are equal, and so is one whose names are both null
            // against one with no property at all. The static Equals(object, object) compares null
            // names without throwing.
            return a._bySourceComponent == b._bySourceComponent && a._byTargetComponent == b._byTargetComponent && a._byGrid == b._byGrid && a._byStory == b._byStory
                && Equals(a._PropertyAttributes?.PropertySetName, b._PropertyAttributes?.PropertySetName)
                && Equals(a._PropertyAttributes?.PropertyName, b._PropertyAttributes?.PropertyName);
        }
        public static bool operator !=(ManagedClashResultsGroupSettings a, ManagedClashResultsGroupSettings b) { return !(a == b); }
        /// <summary>
        /// A boxed settings value is compared with ==; any other type, or null, gives false.
        /// </summary>
        public override bool Equals(object obj) { return obj is ManagedClashResultsGroupSettings && this == (ManagedClashResultsGroupSettings)obj; }
        /// <summary>
        /// Uses the grouping mask's bit layout and leaves the property out, so the hash stays in
        /// 0..15. For example, source plus story gives 1|8 = 9. Settings that differ only by
        /// property share a hash, which still agrees with ==, because equal settings always have
        /// equal flags.
        /// </summary>
        public override int GetHashCode() { return (_bySourceComponent ? 1 : 0) | (_byTargetComponent ? 2 : 0) | (_byGrid ? 4 : 0) | (_byStory ? 8 : 0); }
    }

    public unsafe partial class DNETViewerController
    {
        /// <summary>
        /// Wraps the host and is handed to the core as its View. The recent files callbacks also
        /// save the list through it.
        /// </summary>
        ViewerView _viewerView;
        /// <summary>
        /// Set in CreateViews. The GetSelectedPropertyRow callback reads this field when the core
        /// calls it, not when the callbacks are built.
        /// </summary>
        PropertiesView _propertiesView;

        /// <summary>
        /// Creates the core for the host window: the log initializer, the frontend interfaces
        /// that carry the host's adapters to the core, the controller itself, the view wrappers
        /// over the host's views and the three timers.
        /// </summary>
        public DNETViewerController(IHost host)
        {
            // _host and _viewerView must be set before CreateFrontendCallbacks runs. View =
            // _viewerView is copied into the callbacks object when it is built, and several
            // delegates call _host.
            _host = host;
            _viewerView = new ViewerView(host);
            _selectedProperties = new Dictionary<string, List<string>>();
            // _zci and _zfi are both passed to CreateViewerController, so they are created first
            // and in this order.
            _zci = Module1.CreateZoomCoreInitializer();
            _zfi = Module1.CreateZoomFrontendInterfaces(CreateFrontendCallbacks());
            // From here on, _viewerController is the handle that nearly every method in this class
            // passes to Module1.
            _viewerController = Module1.CreateViewerController(_zci, _zfi);

            // CreateViews runs only after the controller exists, because the tree wrappers receive
            // _viewerController as their Controller. If the core fires a callback before this
            // line, it finds the tree fields null. The ?. in ModelAdded, ModelRemoved and
            // UpdateGUI lets those callbacks pass.
            CreateViews();

            // Windows Forms timers tick on the UI thread, so the handlers can touch controls
            // directly. The intervals are 10 ms for OnTimerEvent, 500 ms for tooltips and 100 ms
            // for mouse-over, and each timer starts as soon as its handler is attached.
            _timer = new System.Windows.Forms.Timer { Interval = 10 };
            _timer.Tick += OnTimerEvent;
            _timer.Start();
            _tooltipTimer = new System.Windows.Forms.Timer { Interval = 500 };
            _tooltipTimer.Tick += OnToolTipTimerEvent;
            _tooltipTimer.Start();
            _mouseOverTimer = new System.Windows.Forms.Timer { Interval = 100 };
            _mouseOverTimer.Tick += OnMouseOverTimerEvent;
            _mouseOverTimer.Start();
        }

        /// <summary>The host's adapters the core reports to: the model trees, the recent files and the dialogs.</summary>
        private FrontendCallbacks CreateFrontendCallbacks()
        {
            // Each delegate is a lambda over this controller, so fields such as the tree wrappers
            // and the dialog views are read when the core calls it. Only View and Controller are
            // taken as values at build time.
            return new FrontendCallbacks
            {
                View = _viewerView,
                Controller = this,
                ModelAdded = (root, path) =>
                {
                    // Both the Ifc tree and the types tree get the new model's root; a tree not
                    // yet made is skipped.
                    _managedIfcTreeView?.CreateTree(root);
                    _managedTypesTreeView?.CreateTree(root);
                },
                ModelRemoved = root =>
                {
                    // Mirrors ModelAdded, removing the model's root from both trees and passing
                    // true to each RemoveTree call.
                    _managedIfcTreeView?.RemoveTree(root, true);
                    _managedTypesTreeView?.RemoveTree(root, true);
                },
                AddToRecentFiles = path => { _host.AddToMRUList(path); _viewerView.SaveMRUList(); },
                AddToRecentlyAdded = path => { _host.AddToMRAdded(path); _host.SaveMRAList(); },
                RemoveFromRecentFiles = path => { _host.RemoveFromMRUList(path); _viewerView.SaveMRUList(); },
                LoadRecentLists = () => { _host.LoadMRUList(); _host.LoadMRAList(); },
                AskUserForFiles = title => _host.AskUserForFiles(title),
                AskUserForFilesToOpen = (title, filter) => _host.AskUserForFilesToOpen(title, filter),
                AskUserForSaveFile = (filter, name, folder) => _host.AskUserForSaveFile(filter, name, folder),
                AskUserForFile = (filter, title) => _host.AskUserForFile(filter, title, "", ""),
                AskUserToSave = question => (int)_host.ShowUserMessage(question, true, false, ManagedMessageIcon.iconQuestion),
                SelectProjectByBCPFileData = connection => _host.SelectProjectByBCPFileDataAsync(connection, false, false),
                ShowMessage = message => _host.ShowMessage(message),
                ShowErrorMessage = message => _host.ShowErrorMessage(message),
                SetApplicationTitle = title => _host.SetApplicationTitle(title),
                SetWaitCursor = wait => { if (wait) _host.DisplayHourGlassCursor(); else _host.DisplayDefaultCursor(); },
                CloseApplication = () => _host.CloseApplication(),
                RefreshConnectionStatus = (name, tooltip) => _host.RefreshConnectionStatus(name, tooltip),
                SetSynchronizationButton = hasData => _host.SetSynchronizationButton(hasData),
                ExecuteScript = (message, json) => _host.ExecuteScriptAsync(message, json),
                Notify = what =>
                {
                    // Only the four camera and navigation names press a host button; any other
                    // name falls through the switch and does nothing.
                    switch (what)
                    {
                    case "PerspectiveCamera": _host.PerspectiveCameraButtonDown(); break;
                    case "OrthographicCamera": _host.OrthographicCameraButtonDown(); break;
                    case "Orbit": _host.OrbitButtonDown(); break;
                    case "Walk": _host.WalkButtonDown(); break;
                    }
                },
                SetState = (what, enable) =>
                {
                    // Mirrors a floor plan option's state on the host's controls. As with Notify,
                    // an unknown name is silently ignored.
                    switch (what)
                    {
                    case "AutomaticFloorPlans": _host.SetAutomaticFloorPlansState(enable); break;
                    case "FootprintOnFloorPlans": _host.SetFootprintOnFloorPlansState(enable); break;
                    case "GridOnFloorPlans": _host.SetGridOnFloorPlansState(enable); break;
                    case "SpaceInfoOnFloorPlans": _host.SetSpaceInfoOnFloorPlansState(enable); break;
                    }
                },
                AskUserForAnnotationText = text => _host.AskUserForAnnotationText(text),
                AskSetConflict = (kind, name, description, newName, newDescription, remaining) =>
                {
                    // The host's dialog fills all through ref, and it is returned beside the
                    // answer rather than dropped.
                    bool all = false;
                    // A kind of "SmartView" asks through the smart view set dialog; every other
                    // kind uses the table set dialog. Both get the old and new name and
                    // description plus the remaining count.
                    var answer = kind == "SmartView" ? _host.AskUserForConflictsSmartViewSet(name, description, newName, newDescription, ref all, remaining)
                        : _host.AskUserForConflictsTableSet(name, description, newName, newDescription, ref all, remaining);
                    // The dialog's answer is cast to its int value and paired with the all flag,
                    // so the core gets both from one return value.
                    return new KeyValuePair<int, bool>((int)answer, all);
                },
                UpdateGUI = () => { _managedIfcTreeView?.Update(); _managedTypesTreeView?.Update(); _host.UpdateGUI_DEPRECATED(); },
                GetSelectedRoot = () => SelectedRootEntity(),
                GetSelectedEntities = () => SelectedEntities(),
                SelectInTrees = entities => { _managedIfcTreeView.SelectEntities(entities); _managedTypesTreeView.SelectEntities(entities); },
                OpenLink = (link, isURL) => _host.OpenLink(link, isURL),
                GetSelectedPropertyRow = () => _propertiesView.GetSelectedRow(),
                ShowSharedFolderDialog = location => _sharedFolderDialogView.Show(location),
                // The settings view is made at first use: the host's settings form is made after the
                // controller. The settings are stored when the dialog is confirmed.
                ShowSettings = tabId =>
                {
                    // The same SettingsViewModel is reused on later calls, so it keeps its state
                    // between openings.
                    _settingsView ??= new SettingsViewModel(_host.GetSettingsView());
                    // The tooltip properties are reloaded from the core on every call, before the
                    // dialog shows, so the page lists the core's current choice and not the one
                    // from the last opening.
                    _settingsView.TooltipProperties = Module1.ZoomGetTooltipProperties();
                    // tabId goes through SettingsTab and int to ManagedSettingsTab, so the two
                    // enums must give each tab the same number. Settings are saved only when the
                    // dialog returns OK; any other result discards the edits.
                    if (_settingsView.Show((ManagedSettingsTab)(int)(SettingsTab)tabId) == ManagedDialogReturnValue.OK) _settingsView.SaveSettings();
                },
                GetView = name => name switch
                {
                    "PointCloudCompare" => _pointCloudDebugView,
                    "UpdateProgress" => _updateProgressView,
                    "NoUpdate" => _noUpdateView,
                    "Marketing" => _marketingView,
                    "LicenseInfo" => (object)_host.GetIGuiLicenseInfoView(),
                    _ => null,
                },
            };
        }

        /// <summary>The entity of the root node above the active tree's selected node, or 0.</summary>
        private ulong SelectedRootEntity()
        {
            // The Ifc tree's control is used when the active wrapper is the Ifc tree wrapper, and
            // the types tree's control otherwise. The wrapper and its control must match, because
            // the wrapper maps that control's nodes to entities.
            ManagedTreeView tree = GetActiveManagedTreeView();
            RadTreeView control = _managedIfcTreeView == tree ? _host.GetIGuiTreeView().GetIfcTreeControl() : _host.GetIGuiTreeView().GetTypesTreeControl();
            // control may be null, and so may its SelectedNode; both cases leave node null.
            RadTreeNode node = control?.SelectedNode;
            // Climbs to the node with no parent. For example, a wall under a story under a model
            // ends on the model's node, whatever depth was selected.
            while (node != null && node.Parent != null)
            {
                node = node.Parent;
            }
            // A null node gives 0 without asking the wrapper.
            return node == null ? 0 : tree.GetEntity(node);
        }

        /// <summary>The wrappers over the host's views, through which the core fills them.</summary>
        private void CreateViews()
        {
            // Each tree wrapper's Controller is the core handle, which is why this method needs
            // _viewerController already set.
            IHost.IGuiTreeView treeView = _host.GetIGuiTreeView();
            _managedIfcTreeView = new ManagedIfcTreeView(treeView.GetIfcTreeControl()) { Controller = _viewerController };
            _managedTypesTreeView = new ManagedTypesTreeView(treeView.GetTypesTreeControl()) { Controller = _viewerController };
            // The properties view collects the host's property grid, name label, pages, tab
            // buttons, extra tabs button, menu strip and display scale into one wrapper.
            _propertiesView = new PropertiesView(_host.GetPropertyGrid(), _host.GetPropertyName(), _host.GetPropertyPages(), _host.GetPropertyTabButtons(), _host.GetPropertyExtraTabsButton(), _host.GetPropertiesMenuStrip(), _host.GetScale());
            // Wraps the host's model panel.
            _renderPanel = new RenderPanel(_host.GetIGuiModelView().GetModelPanel());

            // Five query editors are built by CreateEntityQueryEditorView, each over a different
            // host editor. The smart view editor's host view is used again just below for its
            // dialog's table layout panel.
            _smartViewCustomControlView = CreateEntityQueryEditorView(_host.GetIGuiSmartViewEditorView());
            _sourceSmartViewEditorView = CreateEntityQueryEditorView(_host.GetIGuiSourceEntityQueryEditorView());
            _targetSmartViewEditorView = CreateEntityQueryEditorView(_host.GetIGuiTargetEntityQueryEditorView());
            _filterSmartViewEditorView = CreateEntityQueryEditorView(_host.GetIGuiFilterEntityQueryEditorView());
            _propertyQuerySmartViewEditorView = CreateEntityQueryEditorView(_host.GetIGuiPropertyQueryEditorView());
            _smartViewEditorView = new SmartViewEditorDialogView(_host.GetIGuiSmartViewEditorView().GetTableLayoutPanel());

            // Each host view is fetched once into a local and used both as the interface and for
            // its form or controls, so the wrapper and its form come from the same host object.
            IHost.IGuiSmartViewSetEditorView smartViewSetEditor = _host.GetIGuiSmartViewSetEditorView();
            _smartViewSetEditorView = new SmartViewSetEditorView(smartViewSetEditor, smartViewSetEditor.GetSmartViewSetForm());
            IHost.IGuiSmartViewTreeView smartViewTree = _host.GetIGuiSmartViewTreeView();
            // The smart view tree wrapper takes the tree and its add, edit, remove, export and
            // import buttons plus the connection label.
            _smartViewTreeView = new SmartViewTreeView(smartViewTree.GetSmartViewTree(), smartViewTree.GetAddButton(), smartViewTree.GetEditButton(), smartViewTree.GetRemoveButton(), smartViewTree.GetExportButton(), smartViewTree.GetImportButton(), smartViewTree.GetConnectionLabel());

            // The clash rule set editor is built like the smart view set editor, from an interface
            // and its form.
            IHost.IGuiClashRuleSetEditorView clashRuleSetEditor = _host.GetClashRuleSetEditorView();
            _clashRuleSetEditorView = new ClashRuleSetEditorView(clashRuleSetEditor, clashRuleSetEditor.GetClashRuleSetEditorForm());
            IHost.IGuiClashRulesEditorView clashRules = _host.GetClashRuleEditorView();
            // The results view collects the toolbar buttons, the matching validate menu buttons,
            // the grouping and visualization drop-downs, the menu strip and the host's resources,
            // suffix and scale. It also gets a new ContextMenuStripGenerator of its own.
            _clashResultsView = new ConflictResultsView(clashRules.GetClashResultsView(), clashRules.GetReportClashesOfflineToolbarButton(), clashRules.GetReportClashesToolbarButton(),
                clashRules.GetIgnoreClashesToolbarButton(), clashRules.GetMarkAsNewToolbarButton(), clashRules.GetClashesNameLabel(), clashRules.GetFilterClashesToolbarButton(),
                clashRules.GetClashGroupingCDButton(), clashRules.GetVisualizationSettingsDropDownCDButton(), clashRules.GetReportClashesOfflineValidateMenuButton(),
                clashRules.GetReportClashesValidateMenuButton(), clashRules.GetIgnoreClashesValidateMenuButton(), clashRules.GetMarkAsNewValidateMenuButton(),
                _host.GetClashResultsMenuStrip(), _host.GetResourceManager(), _host.GetSuffix(), _host.GetScale(), new ContextMenuStripGenerator());
            // The remaining clash views are made after the results view exists.
            CreateClashViews();

            // The shared folder dialog wrapper is what the ShowSharedFolderDialog callback shows.
            IHost.IGuiSharedFolderDialogView sharedFolderDialog = _host.GetSharedFolderDialog();
            _sharedFolderDialogView = new SharedFolderDialogView(sharedFolderDialog.GetSharedFolderDialogForm(), sharedFolderDialog.GetProjectFolderLocationTextBox(), sharedFolderDialog.GetSharedFoldersTreeView());
            // These four dialog wrappers are the ones the GetView callback returns by name, along
            // with the host's licence view.
            IHost.IGuiPointCloudCompareView pointCloudCompare = _host.GetIGuiPointCloudCompareView();
            _pointCloudDebugView = new PointCloudCompareView(pointCloudCompare, pointCloudCompare.GetPointCloudCompareDialog());
            IHost.IGuiUpdateProgressView updateProgress = _host.GetIGuiUpdateProgressView();
            _updateProgressView = new UpdateProgressView(updateProgress, updateProgress.GetUpdateProgressForm());
            IHost.IGuiMarketingView marketing = _host.GetIGuiMarketingView();
            _marketingView = new MarketingView(marketing, marketing.GetMarketingForm());
            _noUpdateView = new NoUpdateView(_host.GetIGuiNoUpdateView().GetNoUpdateForm());

            // Pivot tables get a set editor, a table editor, a properties selection tree and the
            // table tree.
            IHost.IGuiTableSetEditorView tableSetEditor = _host.GetIGuiTableSetEditorView();
            _pivotTableSetEditorView = new PivotTableSetEditorView(tableSetEditor.GetNameTextBox(), tableSetEditor.GetDescriptionTextBox(), tableSetEditor.GetForm());
            IHost.IGuiTableEditorView tableEditor = _host.GetIGuiTableEditorView();
            _pivotTableEditorView = new PivotTableEditorView(tableEditor.GetNameTextBox(), tableEditor.GetDescriptionTextBox(), tableEditor.GetTypeComboBox(), tableEditor.GetSearchTextBox(), tableEditor.GetSaveButton(), tableEditor.GetCancelButton(), tableEditor.GetForm());
            // The properties selection tree sits on the table editor's form but has its own save
            // button and search box.
            _pivotTableEditorPropertiesTree = new TreeViewSelectionView(tableEditor.GetForm(), tableEditor.GetTreeViewSelectionTreeView(), tableEditor.GetTreeViewSelectionSaveButton(), tableEditor.GetTreeViewSelectionSearchTextBox());
            IHost.IGuiTableTreeView tableTree = _host.GetIGuiTableTreeView();
            _pivotTableTreeView = new PivotTableTreeView(tableTree.GetTreeView(), tableTree.GetRunAllButton(), tableTree.GetEditButton(), tableTree.GetAddButton(), tableTree.GetRemoveButton(), tableTree.GetExportButton(), tableTree.GetConnectionLabel(), _host.GetSuffix(), _host.GetResourceManager());
            // Property query views are made last.
            CreatePropertyQueryViews();
            // GC.KeepAlive(this) here and at the end of the forwarding methods keeps the
            // controller reachable until that point. The object then cannot be collected while a
            // call that uses its fields is still running.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds one query editor wrapper from a host editor's controls, adding the host's
        /// resource manager, suffix and scale. The editor type is read from the view itself, so one
        /// builder serves all five editors.
        /// </summary>
        private EntityQueryEditorView CreateEntityQueryEditorView(IHost.IGuiEntityQueryEditorView view)
        {
            return new EntityQueryEditorView(view.GetSmartViewGrid(), view.GetPropertiesITO(), view.GetOperationsITO(), view.GetNameTextBox(), view.GetDescriptionTextBox(),
                view.GetNameLabel(), view.GetDescriptionLabel(), view.GetAutocolorLabel(), view.GetDescriptionPanelHeight(), view.GetSaveButton(), view.GetCancelButton(),
                view.GetCopyButton(), view.GetRemoveButton(), view.GetAddButton(), view.GetShowButton(), view.GetExportButton(), view.GetImportButton(),
                view.GetIncludeChildNodesCheckBox(), view.GetEditorType(), _host.GetResourceManager(), _host.GetSuffix(), _host.GetScale());
        }

        // Files and the project

        public unsafe void OpenFile([MarshalAs(UnmanagedType.I1)] bool shiftPressed) { Module1.ViewerControllerOpenFileDialog(_viewerController, GetString("GUI_OPEN"), shiftPressed); GC.KeepAlive(this); }
        /// <summary>
        /// Without Shift the files are opened and loaded (load true); with Shift they are opened
        /// without loading. Neither case adds them to the project.
        /// </summary>
        public unsafe void OpenFiles(List<string> files, [MarshalAs(UnmanagedType.I1)] bool shiftPressed) { Module1.ViewerControllerOpenFiles(_viewerController, files, !shiftPressed, false); GC.KeepAlive(this); }
        /// <summary>
        /// Exposes both flags of the same core call that OpenFiles, OpenRecentlyUsedFile and
        /// AddRecentlyAddedFile use with fixed values.
        /// </summary>
        public unsafe void LoadFiles(List<string> files, [MarshalAs(UnmanagedType.I1)] bool load, [MarshalAs(UnmanagedType.I1)] bool addToProject) { Module1.ViewerControllerOpenFiles(_viewerController, files, load, addToProject); GC.KeepAlive(this); }
        /// <summary>
        /// One recent file goes the same way as OpenFiles, wrapped in a one-item list.
        /// </summary>
        public unsafe void OpenRecentlyUsedFile(string filePath, [MarshalAs(UnmanagedType.I1)] bool shiftPressed) { Module1.ViewerControllerOpenFiles(_viewerController, new List<string> { filePath }, !shiftPressed, false); GC.KeepAlive(this); }
        /// <summary>
        /// GUI_ADD is the text key for the add dialog's title; load is passed through as given.
        /// </summary>
        public unsafe void AddFiles([MarshalAs(UnmanagedType.I1)] bool load) { Module1.ViewerControllerAddFilesDialog(_viewerController, GetString("GUI_ADD"), load); GC.KeepAlive(this); }
        /// <summary>
        /// A recently added file is opened with load and addToProject both true.
        /// </summary>
        public unsafe void AddRecentlyAddedFile(string filePath) { Module1.ViewerControllerOpenFiles(_viewerController, new List<string> { filePath }, true, true); GC.KeepAlive(this); }
        /// <summary>Removes the selected model from the project.</summary>
        public unsafe void CloseFile() { Module1.ViewerControllerRemoveSelectedModel(_viewerController); GC.KeepAlive(this); }
        /// <summary>Returns false when the user declines to close the project.</summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool CloseCurrentProject([MarshalAs(UnmanagedType.I1)] bool disconnect, [MarshalAs(UnmanagedType.I1)] bool askToSave) { bool unsafe_ret = Module1.ViewerControllerCloseProject(_viewerController, disconnect, askToSave ? GetString("GUI_SAVE_CHANGES") : null); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>Returns false when the user cancels; the host then keeps running.</summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool Exit() { bool unsafe_ret = Module1.ViewerControllerCloseProject(_viewerController, false, GetString("GUI_SAVE_CHANGES")); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Differs from SaveProjectToNewFile only in the flag it passes to the core: false here,
        /// true there.
        /// </summary>
        public unsafe void SaveProject() { Module1.ViewerControllerSaveProject(_viewerController, false); GC.KeepAlive(this); }
        public unsafe void SaveProjectToNewFile([MarshalAs(UnmanagedType.I1)] bool hasSharedFolders) { Module1.ViewerControllerSaveProject(_viewerController, true); GC.KeepAlive(this); }
        /// <summary>Loads the project of the connected issue project.</summary>
        public unsafe void LoadProject() { Module1.ViewerControllerLoadConnectedProject(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// askUser goes to the core unchanged, and the core's bool result is returned to the host.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool SynchronizeProjectOnClosing([MarshalAs(UnmanagedType.I1)] bool askUser) { bool unsafe_ret = Module1.ViewerControllerSynchronizeOnClosing(_viewerController, askUser); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SynchronizeProjectStructure() { Module1.ViewerControllerSynchronizeProjectStructure(_viewerController); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool HasSharedFolders() { bool unsafe_ret = Module1.ViewerControllerHasSharedFolders(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Edit rights are asked by key: "SharedFolders" here, and "SmartViewSets", "TableSets" and
        /// "PivotTables" further on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsAllowedToEditSharedFolders() { bool unsafe_ret = Module1.ViewerControllerIsAllowedToEdit(_viewerController, "SharedFolders"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetDefaultPath() { string unsafe_ret = Module1.ViewerControllerGetDefaultPath(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetDefaultProjectPath() { string unsafe_ret = Module1.ViewerControllerGetProjectFolder(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetUserProjectPath() { string unsafe_ret = Module1.ViewerControllerGetUserProjectPath(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetUserProjectPath(string path) { Module1.ViewerControllerSetUserProjectPath(_viewerController, path); GC.KeepAlive(this); }
        /// <summary>
        /// The total and processed counts are separate core calls, each read at the moment it is
        /// made.
        /// </summary>
        public unsafe int GetTotalFiles() { int unsafe_ret = Module1.ViewerControllerGetTotalFiles(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe int GetProcessedFiles() { int unsafe_ret = Module1.ViewerControllerGetProcessedFiles(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void ProjectCacheClear() { Module1.ViewerControllerProjectCacheClear(_viewerController); GC.KeepAlive(this); }
        /// <summary>The size of the project cache folder, as text for the settings page.</summary>
        public unsafe string ProjectCacheSize() { string unsafe_ret = Module1.ViewerControllerProjectCacheSize(_viewerController); GC.KeepAlive(this); return unsafe_ret; }

        // Models: the selected model of the tree is loaded, reloaded, unloaded or updated
        public unsafe void LoadModel() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 100, false, false); GC.KeepAlive(this); }
        /// <summary>
        /// Each load variant calls the same core method with a number (10, 25, 50 or 100) and two
        /// flags: the first is true for the Scan variants, the second for the Reload variants.
        /// LoadModel is the same call as LoadModel100, and ReloadModel the same as ReloadModel100.
        /// </summary>
        public unsafe void LoadModel10() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 10, false, false); GC.KeepAlive(this); }
        public unsafe void LoadModel25() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 25, false, false); GC.KeepAlive(this); }
        public unsafe void LoadModel50() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 50, false, false); GC.KeepAlive(this); }
        public unsafe void LoadModel100() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 100, false, false); GC.KeepAlive(this); }
        public unsafe void ReloadModel() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 100, false, true); GC.KeepAlive(this); }
        public unsafe void ReloadModel10() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 10, false, true); GC.KeepAlive(this); }
        public unsafe void ReloadModel25() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 25, false, true); GC.KeepAlive(this); }
        public unsafe void ReloadModel50() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 50, false, true); GC.KeepAlive(this); }
        public unsafe void ReloadModel100() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 100, false, true); GC.KeepAlive(this); }
        /// <summary>
        /// Scan variants set the first flag. For example, LoadScan50 passes 50, true, false, and
        /// ReloadScan25 passes 25, true, true.
        /// </summary>
        public unsafe void LoadScan10() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 10, true, false); GC.KeepAlive(this); }
        public unsafe void LoadScan25() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 25, true, false); GC.KeepAlive(this); }
        public unsafe void LoadScan50() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 50, true, false); GC.KeepAlive(this); }
        public unsafe void LoadScan100() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 100, true, false); GC.KeepAlive(this); }
        public unsafe void ReloadScan10() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 10, true, true); GC.KeepAlive(this); }
        public unsafe void ReloadScan25() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 25, true, true); GC.KeepAlive(this); }
        public unsafe void ReloadScan50() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 50, true, true); GC.KeepAlive(this); }
        public unsafe void ReloadScan100() { Module1.ViewerControllerLoadSelectedModel(_viewerController, 100, true, true); GC.KeepAlive(this); }
        public unsafe void UnloadModel() { Module1.ViewerControllerUnloadSelectedModel(_viewerController); GC.KeepAlive(this); }
        public unsafe void UnloadScan() { Module1.ViewerControllerUnloadSelectedModel(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Updates the model selected in the tree; there is no node argument.
        /// </summary>
        public unsafe void UpdateModel() { Module1.ViewerControllerUpdateSelectedModel(_viewerController); GC.KeepAlive(this); }
        /// <summary>A model whose file changed on disc after it was loaded.</summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsFileDeprecatedForRootNode(RadTreeNode node) { bool unsafe_ret = Module1.ViewerControllerIsModelDeprecated(_viewerController, GetActiveManagedTreeView().GetEntity(node)); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>The prefix the selected model's names are shown with.</summary>
        public unsafe string GetPrefixOfSelectedModel() { string unsafe_ret = Module1.ViewerControllerGetModelPrefix(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetPrefixOfSelectedModel(string prefix) { Module1.ViewerControllerSetModelPrefix(_viewerController, prefix); GC.KeepAlive(this); }
        public unsafe string GetModelUnits() { string unsafe_ret = Module1.ViewerControllerGetModelUnits(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetModelUnits(string unit) { Module1.ViewerControllerSetModelUnits(_viewerController, unit); GC.KeepAlive(this); }
        /// <summary>Moves and rotates the selected model by the deltas (user units); reset is true for the deltas that undo its move.</summary>
        public unsafe void MoveRotate(double[] translation, double[] rotation, [MarshalAs(UnmanagedType.I1)] bool reset) { Module1.ViewerControllerMoveRotate(_viewerController, translation, rotation, reset); GC.KeepAlive(this); }
        /// <summary>
        /// Shows the message through the host only; nothing goes to the core.
        /// </summary>
        public void ShowMoveRotateMessage(string message) { _host.ShowMessage(message); GC.KeepAlive(this); }
        /// <summary>
        /// Placement texts are asked by kind. "Move" is asked with the flag false for the
        /// coordinated move and true for the move to display. "Rotation" and "Site" read the
        /// selected model, and "FirstSite" reads the first loaded model instead of the selection.
        /// </summary>
        public unsafe string GetCoordinatedMoveOfSelectedModel() { string unsafe_ret = Module1.ViewerControllerGetModelPlacement(_viewerController, "Move", false); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetMoveToDisplayOfSelectedModel() { string unsafe_ret = Module1.ViewerControllerGetModelPlacement(_viewerController, "Move", true); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetRotationAngleOfSelectedModel() { string unsafe_ret = Module1.ViewerControllerGetModelPlacement(_viewerController, "Rotation", false); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetSiteLocationOfSelectedModel() { string unsafe_ret = Module1.ViewerControllerGetModelPlacement(_viewerController, "Site", false); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetSiteLocationOfFirstLoadedModel() { string unsafe_ret = Module1.ViewerControllerGetModelPlacement(_viewerController, "FirstSite", false); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// The coordinate arrays use the same "Site" and "FirstSite" kinds, plus "Center" for the
        /// bounding box.
        /// </summary>
        public unsafe double[] GetSiteCoordinatesOfSelectedModel() { double[] unsafe_ret = Module1.ViewerControllerGetModelCoordinates(_viewerController, "Site"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe double[] GetSiteCoordinatesOfFirstLoadedModel() { double[] unsafe_ret = Module1.ViewerControllerGetModelCoordinates(_viewerController, "FirstSite"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe double[] GetCenterOfModelBoundingBox() { double[] unsafe_ret = Module1.ViewerControllerGetModelCoordinates(_viewerController, "Center"); GC.KeepAlive(this); return unsafe_ret; }

        // Units
        public unsafe string GetLinearDimensionUnit() { string unsafe_ret = GetStringStatic(Module1.ViewerControllerGetUnit("LinearDimension")); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Each unit getter asks the core for the unit's key, then looks up its text with
        /// GetStringStatic, so the result follows the current language. The setters pass the text
        /// back to the core unchanged.
        /// </summary>
        public unsafe string GetAreaUnit() { string unsafe_ret = GetStringStatic(Module1.ViewerControllerGetUnit("Area")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetVolumeUnit() { string unsafe_ret = GetStringStatic(Module1.ViewerControllerGetUnit("Volume")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetAngleUnit() { string unsafe_ret = GetStringStatic(Module1.ViewerControllerGetUnit("Angle")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetLinearDimensionUnit(string unitText) { Module1.ViewerControllerSetUnit("LinearDimension", unitText); GC.KeepAlive(this); }
        public unsafe void SetAreaUnit(string unitText) { Module1.ViewerControllerSetUnit("Area", unitText); GC.KeepAlive(this); }
        public unsafe void SetVolumeUnit(string unitText) { Module1.ViewerControllerSetUnit("Volume", unitText); GC.KeepAlive(this); }
        public unsafe void SetAngleUnit(string unitText) { Module1.ViewerControllerSetUnit("Angle", unitText); GC.KeepAlive(this); }
        /// <summary>"Meters", "Millimeters", "Feet" or "Inches", whatever the language.</summary>
        public unsafe string GetLinearDimensionUnitUniversal() { string unsafe_ret = Module1.ViewerControllerGetUnitUniversal("LinearDimension"); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// The symbol form is read here, rather than the localized name the getters above return.
        /// </summary>
        public unsafe string GetLinearDimensionUnitToPrint() { string unsafe_ret = Module1.ViewerControllerGetUnitSymbol("LinearDimension"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetAngleUnitToPrint() { string unsafe_ret = Module1.ViewerControllerGetUnitSymbol("Angle"); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Length and angle conversions share one core call and are told apart only by the kind
        /// string, "LinearDimension" or "Angle".
        /// </summary>
        public unsafe double FromMetreToUserUnit(double value) { double unsafe_ret = Module1.ViewerControllerToUserUnit("LinearDimension", value); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe double FromRadianToUserUnit(double value) { double unsafe_ret = Module1.ViewerControllerToUserUnit("Angle", value); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Sent as a named command through ViewerControllerCommand, like several other actions in
        /// this class that take no arguments.
        /// </summary>
        public unsafe void NotifyUnitsChanged() { Module1.ViewerControllerCommand(_viewerController, "NotifyUnitsChanged"); GC.KeepAlive(this); }

        // Settings
        public unsafe Color GetSelectionColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("Selection")); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Colours cross the boundary as ARGB ints, using Color.ToArgb going in and Color.FromArgb
        /// coming out, so alpha is kept; opaque red, for example, is 0xFFFF0000. These colour
        /// calls, like the flag settings below, take no controller handle.
        /// </summary>
        public unsafe Color GetTopColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("BackgroundTop")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe Color GetBottomColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("BackgroundBottom")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe Color GetCutLineColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("CutLine")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe Color GetFloorplanColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("Floorplan")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe Color GetGridColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("Grid")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe Color GetSpaceInfoColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("SpaceInfo")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe Color GetWireframeColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetColor("Wireframe")); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetSelectionColor(Color color) { Module1.ViewerControllerSetColor("Selection", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetTopColor(Color color) { Module1.ViewerControllerSetColor("BackgroundTop", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetBottomColor(Color color) { Module1.ViewerControllerSetColor("BackgroundBottom", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetCutLineColor(Color color) { Module1.ViewerControllerSetColor("CutLine", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetFloorplanColor(Color color) { Module1.ViewerControllerSetColor("Floorplan", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetGridColor(Color color) { Module1.ViewerControllerSetColor("Grid", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetSpaceInfoColor(Color color) { Module1.ViewerControllerSetColor("SpaceInfo", color.ToArgb()); GC.KeepAlive(this); }
        public unsafe void SetWireframeColor(Color color) { Module1.ViewerControllerSetColor("Wireframe", color.ToArgb()); GC.KeepAlive(this); }
        /// <summary>
        /// Unlike the colour settings, the highlight delay is set on this controller's own core
        /// instance.
        /// </summary>
        public unsafe void SetHighlightDelay(float delay) { Module1.ViewerControllerSetHighlightDelay(_viewerController, delay); GC.KeepAlive(this); }
        /// <summary>
        /// Each flag read passes false as its second argument, together with the setting's name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetUseGeoreferencing() { bool unsafe_ret = Module1.ViewerControllerGetFlagSetting("UseGeoreferencing", false); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetUseGeoreferencing([MarshalAs(UnmanagedType.I1)] bool use) { Module1.ViewerControllerSetFlagSetting("UseGeoreferencing", use); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetAnalyticsOptOut() { bool unsafe_ret = Module1.ViewerControllerGetFlagSetting("AnalyticsOptOut", false); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetAnalyticsOptOut([MarshalAs(UnmanagedType.I1)] bool optOut) { Module1.ViewerControllerSetFlagSetting("AnalyticsOptOut", optOut); GC.KeepAlive(this); }
        /// <summary>
        /// Both text heights come back from the core in one call through out parameters.
        /// </summary>
        public unsafe void DimensionsGetTextHeight(out float min, out float max) { Module1.ViewerControllerDimensionsGetTextHeight(_viewerController, out min, out max); GC.KeepAlive(this); }
        /// <summary>
        /// The grid properties travel as one list of bools that is read and written whole, so a
        /// caller changes one entry by writing back the full list.
        /// </summary>
        public unsafe List<bool> GetUserDefinedGridProperties() { List<bool> unsafe_ret = Module1.ViewerControllerGetFlagsSetting("UserDefinedGridProperties"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetUserDefinedGridProperties(List<bool> properties) { Module1.ViewerControllerSetFlagsSetting("UserDefinedGridProperties", properties); GC.KeepAlive(this); }
        public unsafe void SetUserDefinedTooltipProperties() { Module1.ViewerControllerCommand(_viewerController, "SetUserDefinedTooltipProperties"); GC.KeepAlive(this); }
        public unsafe void InitializeTooltipDropdowns() { Module1.ViewerControllerCommand(_viewerController, "InitializeTooltipDropdowns"); GC.KeepAlive(this); }

        // Language (static, so Program can load it before any controller exists)
        public static void CreateUserDataFolder(string productName) { Module1.ZoomCreateUserDataFolder(productName); }
        /// <summary>Returns false for an option the core does not take.</summary>
        [return: MarshalAs(UnmanagedType.I1)] public static bool SetCLIArg(string key, string value) { return Module1.ZoomSetCommandLineArgument(key, value); }
        /// <summary>
        /// The core returns a message through out and a level as the result, and ToMessageBox wraps
        /// them for the host.
        /// </summary>
        public static ManagedCommonMessageBox LoadLanguage(string languageCode) { string message; int level = Module1.ZoomLoadLanguage(languageCode, out message); return ToMessageBox(message, level); }
        /// <summary>Reads a language file (TAG,text lines) the user picked and makes it the custom language.</summary>
        public static ManagedCommonMessageBox ImportCustomLanguage(string path) { string message; int level = Module1.ZoomImportCustomLanguage(path, out message); return ToMessageBox(message, level); }
        /// <summary>
        /// Every localized text lookup in this class goes through this key-based call, including
        /// the unit names and the custom language name.
        /// </summary>
        public static string GetStringStatic(string key) { return Module1.ZoomGetText(key); }
        public static string GetCurrentLanguageCode() { return Module1.ZoomGetLanguageCode(); }
        public static void SetLanguageCode(string languageCode) { Module1.ZoomSetLanguageCode(languageCode); }
        /// <summary>
        /// The custom language code is compared against in both translate methods below, so that
        /// code and its name never reach the localization library there.
        /// </summary>
        public static string GetCustomLanguageCode() { return Module1.ZoomCustomLanguageCode; }
        public static string GetCustomLanguageName() { return GetStringStatic("SETTINGS_IMPORT_LANGUAGE_CUSTOM_NAME"); }
        public static string GetPathDefaultLanguage() { return Module1.ZoomGetLanguageFolder(false); }
        public static string GetPathCustomLanguage() { return Module1.ZoomGetLanguageFolder(true); }
        public static string GetFullBranchVersionString() { return Module1.ZoomGetBranchVersion(); }
        /// <summary>
        /// Replace swaps every "{0}" in the text. For example, "Open {0}?" with "a.ifc" gives "Open
        /// a.ifc?". Other placeholders such as "{1}" stay as they are.
        /// </summary>
        public string GetStringSingleParameter(string key, string parameter) { var result = GetStringStatic(key).Replace("{0}", parameter); GC.KeepAlive(this); return result; }
        public List<string> GetSortedApplicationLanguageNames() { var result = Module1.ZoomGetLanguageNames(); GC.KeepAlive(this); return result; }
        /// <summary>
        /// The custom code is checked first and shown with its localized custom name. Any other
        /// code goes to the localization library's name lookup.
        /// </summary>
        public string TranslateLanguageCodeToDisplayText(string languageCode) { var result = languageCode == Module1.ZoomCustomLanguageCode ? GetCustomLanguageName() : PRIVIVEX.Localization.GetLanguageName(languageCode); GC.KeepAlive(this); return result; }
        /// <summary>
        /// The reverse mapping: the custom name maps back to the custom code, and any other text
        /// goes to the library's code lookup.
        /// </summary>
        public string TranslateDisplayTextToLanguageCode(string displayText) { var result = displayText == GetCustomLanguageName() ? Module1.ZoomCustomLanguageCode : PRIVIVEX.Localization.GetLanguageCode(displayText); GC.KeepAlive(this); return result; }
        /// <summary>Sends the texts the browser pages use to the host's browser.</summary>
        public unsafe void SendJavaScriptTranslations() { Module1.ViewerControllerSendTranslations(_viewerController); GC.KeepAlive(this); }

        /// <summary>
        /// Builds the host's message box from the core's message and level.
        /// </summary>
        private static ManagedCommonMessageBox ToMessageBox(string message, int level)
        {
            var messageBox = new ManagedCommonMessageBox();
            messageBox.message = message;
            // Level 2 gives the Hand icon, 1 gives Exclamation, and any other value, 0 or negative
            // included, gives no icon. A level 1 message therefore shows with a warning icon.
            messageBox.icon = level == 2 ? ManagedCommonMessageBoxIcon.Hand : level == 1 ? ManagedCommonMessageBoxIcon.Exclamation : ManagedCommonMessageBoxIcon.None;
            return messageBox;
        }

        // Versions
        public unsafe string GetAPIVersionString() { string unsafe_ret = Module1.ViewerControllerGetVersion(_viewerController, "API"); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Versions are read from the core instance by kind: "API", "WebService" or "Database".
        /// </summary>
        public unsafe string GetWSVersionString() { string unsafe_ret = Module1.ViewerControllerGetVersion(_viewerController, "WebService"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetDBVersionString() { string unsafe_ret = Module1.ViewerControllerGetVersion(_viewerController, "Database"); GC.KeepAlive(this); return unsafe_ret; }

        // Licence connection: passed through to the settings the licence classes read
        public unsafe string GetLicenseConnectionSpace() { string unsafe_ret = Module1.ViewerControllerGetTextSetting("LicenseConnectionSpace"); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Licence connection values are global text settings keyed by name and read without the
        /// controller handle.
        /// </summary>
        public unsafe string GetLicenseConnectionCompanySpace() { string unsafe_ret = Module1.ViewerControllerGetTextSetting("LicenseConnectionCompanySpace"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetLicenseConnectionEmail() { string unsafe_ret = Module1.ViewerControllerGetTextSetting("LicenseConnectionEmail"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe string GetLicenseConnectionPassword() { string unsafe_ret = Module1.ViewerControllerGetTextSetting("LicenseConnectionPassword"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SetLicenseConnectionCompanySpace(string companySpace) { Module1.ViewerControllerSetTextSetting("LicenseConnectionCompanySpace", companySpace); GC.KeepAlive(this); }
        /// <summary>
        /// Space, email and password are written as three separate settings; the company space is
        /// written on its own by SetLicenseConnectionCompanySpace.
        /// </summary>
        public unsafe void SaveLicenseConnectionToSettings(string space, string email, string password)
        {
            Module1.ViewerControllerSetTextSetting("LicenseConnectionSpace", space);
            Module1.ViewerControllerSetTextSetting("LicenseConnectionEmail", email);
            Module1.ViewerControllerSetTextSetting("LicenseConnectionPassword", password);
            GC.KeepAlive(this);
        }
        public unsafe void SetLicenseProxy([MarshalAs(UnmanagedType.I1)] bool enabled, string server, int port, [MarshalAs(UnmanagedType.I1)] bool authentication, string name, string password)
        {
            // All proxy options go to the core in one call, without the controller handle.
            Module1.ViewerControllerSetLicenseProxy(enabled, server, port, authentication, name, password);
            GC.KeepAlive(this);
        }
        /// <summary>Passes through the licence file the licence service keeps; false when it keeps none.</summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool GetLicenseFile(out DNETLicense license)
        {
            string owner, email;
            // The owner and email come back through out parameters alongside the result.
            bool unsafe_ret = Module1.ViewerControllerGetLicenseFile(_viewerController, out owner, out email);
            // A DNETLicense is built only when the core reports a licence. Otherwise license is
            // null, so callers must check the return value before using it.
            license = unsafe_ret ? new DNETLicense { LicenseOwner = owner, Email = email } : null;
            GC.KeepAlive(this);
            return unsafe_ret;
        }

        // Connection to the issue server
        public unsafe void SetConnected(string projectGuid, string service, string projectName, string userName) { Module1.ViewerControllerSetConnected(_viewerController, projectGuid, service, projectName, userName); GC.KeepAlive(this); }
        public unsafe void SetDisconnected() { Module1.ViewerControllerSetDisconnected(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Goes straight to the host, the same as the RefreshConnectionStatus callback the core
        /// uses.
        /// </summary>
        public void RefreshConnectionStatus(string projectName, string tooltipInfo) { _host.RefreshConnectionStatus(projectName, tooltipInfo); GC.KeepAlive(this); }
        /// <summary>
        /// The core says whether there is data to publish, and the host's synchronization button
        /// follows that answer.
        /// </summary>
        public unsafe void RefreshSynchronizationButton() { _host.SetSynchronizationButton(Module1.ViewerControllerHasDataToPublish(_viewerController)); GC.KeepAlive(this); }
        public unsafe void IssueRemoved(string issueGuid) { Module1.ViewerControllerIssueRemoved(_viewerController, issueGuid); GC.KeepAlive(this); }
        /// <summary>A request from the browser page, as Json; the answer goes back to the page.</summary>
        public unsafe void ProcessRequest(string jsonData) { Module1.ViewerControllerProcessRequest(_viewerController, jsonData); GC.KeepAlive(this); }

        // Usage tracking
        public unsafe void TrackEvent(int category, int action, string label) { Module1.ViewerControllerTrackEvent(_viewerController, category, action, label); GC.KeepAlive(this); }
        /// <summary>
        /// The same tracking call as TrackEvent, with an empty label.
        /// </summary>
        public unsafe void FeatureTrackEvent(int category, int action) { Module1.ViewerControllerTrackEvent(_viewerController, category, action, ""); GC.KeepAlive(this); }
        /// <summary>The display name of the feature used most: clash detection or issue management.</summary>
        public unsafe string GetTopUsedFeature() { string unsafe_ret = GetString(Module1.ViewerControllerGetTopUsedFeature(_viewerController)); GC.KeepAlive(this); return unsafe_ret; }

        // Mouse, keys and trackpad
        public unsafe void MouseButtonDown(ManagedEventType eventType, ManagedModifierFlags flags, float x, float y) { Module1.ViewerControllerMouse(_viewerController, "Down", (int)eventType, Modifiers(flags), x, y); GC.KeepAlive(this); }
        /// <summary>
        /// Mouse events share one core call with a phase name ("Down", "Up", "DoubleClick" or
        /// "Move"), the event type as an int, the packed modifiers and the position. A move passes
        /// -1 in place of an event type.
        /// </summary>
        public unsafe void MouseButtonUp(ManagedEventType eventType, ManagedModifierFlags flags, float x, float y) { Module1.ViewerControllerMouse(_viewerController, "Up", (int)eventType, Modifiers(flags), x, y); GC.KeepAlive(this); }
        public unsafe void MouseDoubleClick(ManagedEventType eventType, ManagedModifierFlags flags, float x, float y) { Module1.ViewerControllerMouse(_viewerController, "DoubleClick", (int)eventType, Modifiers(flags), x, y); GC.KeepAlive(this); }
        public unsafe void MouseMove(ManagedModifierFlags flags, float x, float y) { Module1.ViewerControllerMouse(_viewerController, "Move", -1, Modifiers(flags), x, y); GC.KeepAlive(this); }
        /// <summary>
        /// A wheel turn is forwarded only when the pointer is over the control; otherwise the core
        /// is not called at all.
        /// </summary>
        public unsafe void MouseWheel(float delta, float x, float y, ManagedModifierFlags flags, [MarshalAs(UnmanagedType.I1)] bool mouseInControl, [MarshalAs(UnmanagedType.I1)] bool fromTrackpad) { if (mouseInControl) Module1.ViewerControllerMouseWheel(_viewerController, delta, x, y, Modifiers(flags)); GC.KeepAlive(this); }
        /// <summary>
        /// Key down and key up share one core call and differ only in the last flag, true for down.
        /// </summary>
        public unsafe void KeyDown(ManagedKeyboardKey key, ManagedModifierFlags flags) { Module1.ViewerControllerKey(_viewerController, (int)key, Modifiers(flags), true); GC.KeepAlive(this); }
        public unsafe void KeyUp(ManagedKeyboardKey key, ManagedModifierFlags flags) { Module1.ViewerControllerKey(_viewerController, (int)key, Modifiers(flags), false); GC.KeepAlive(this); }
        /// <summary>
        /// Only the modifiers are sent, with no key; Ctrl+Shift, for example, goes as 3.
        /// </summary>
        public unsafe void FlagsChanged(ManagedModifierFlags flags) { Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags)); GC.KeepAlive(this); }
        /// <summary>
        /// Trackpad gestures share one call, told apart by "Rotating" or "Panning". A begin call
        /// passes the position, a rotate passes the angle with 0, and a pan passes the deltas.
        /// </summary>
        public unsafe void TrackpadBeginRotate(ManagedModifierFlags flags, float x, float y) { Module1.ViewerControllerTrackpad(_viewerController, "Rotating", Modifiers(flags), x, y); GC.KeepAlive(this); }
        public unsafe void TrackpadRotate(ManagedModifierFlags flags, float angle) { Module1.ViewerControllerTrackpad(_viewerController, "Rotating", Modifiers(flags), angle, 0); GC.KeepAlive(this); }
        public unsafe void TrackpadBeginPanning(ManagedModifierFlags flags, float x, float y) { Module1.ViewerControllerTrackpad(_viewerController, "Panning", Modifiers(flags), x, y); GC.KeepAlive(this); }
        public unsafe void TrackpadIsPanning(ManagedModifierFlags flags, float dx, float dy) { Module1.ViewerControllerTrackpad(_viewerController, "Panning", Modifiers(flags), dx, dy); GC.KeepAlive(this); }
        public void DisplayDefaultCursor() { _host.DisplayDefaultCursor(); GC.KeepAlive(this); }
        public void DisplayHourGlassCursor() { _host.DisplayHourGlassCursor(); GC.KeepAlive(this); }

        private static int Modifiers(ManagedModifierFlags flags)
        {
            // Packs the keys as Ctrl 1, Shift 2 and Alt 4, and null flags give 0. For example,
            // Ctrl+Alt gives 5 and Shift alone gives 2.
            return flags == null ? 0 : (flags.CtrlPressed ? 1 : 0) | (flags.ShiftPressed ? 2 : 0) | (flags.AltPressed ? 4 : 0);
        }

        // Selection, visibility and colours

        /// <summary>The active tree's selected nodes become the selection, after a click at x, y.</summary>
        public unsafe void TreeViewModifySelection(ManagedEventType eventType, ManagedModifierFlags flags, float x, float y)
        {
            // The modifiers are set before the selection is passed, and the selection before the
            // tree change is applied, so each core call finds the state the one before it set.
            Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags));
            Module1.ViewerControllerSelect(_viewerController, SelectedEntities());
            Module1.ViewerControllerTreeViewModifySelection(_viewerController);
            GC.KeepAlive(this);
        }

        /// <summary>The entities of the active tree's selected nodes.</summary>
        private List<ulong> SelectedEntities()
        {
            // Chooses the control the same way as SelectedRootEntity, so the wrapper and its
            // control match.
            ManagedTreeView tree = GetActiveManagedTreeView();
            RadTreeView control = _managedIfcTreeView == tree ? _host.GetIGuiTreeView().GetIfcTreeControl() : _host.GetIGuiTreeView().GetTypesTreeControl();
            var entities = new List<ulong>();
            // Adds one entity per selected node, in the control's SelectedNodes order; no
            // selection gives an empty list.
            foreach (RadTreeNode node in control.SelectedNodes)
            {
                entities.Add(tree.GetEntity(node));
            }
            return entities;
        }
        public unsafe void ShowAll() { Module1.ViewerControllerShowAll(_viewerController); GC.KeepAlive(this); }
        public unsafe void ClearSelectionSetCommand() { Module1.ViewerControllerClearSelectionSet(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Colours the selection with the colour's ARGB value.
        /// </summary>
        public unsafe void ChangeColor(Color color) { Module1.ViewerControllerColorSelection(_viewerController, color.ToArgb()); GC.KeepAlive(this); }
        /// <summary>
        /// The core's last colour comes back as ARGB and is turned into a Color.
        /// </summary>
        public unsafe Color GetLastSelectedColor() { Color unsafe_ret = Color.FromArgb(Module1.ViewerControllerGetLastColor(_viewerController)); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void TextSearch(string text) { Module1.ViewerControllerTextSearch(_viewerController, text); GC.KeepAlive(this); }
        public unsafe string GetSelectedPropertyViewValue() { string unsafe_ret = Module1.ViewerControllerGetSelectedPropertyValue(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>
        /// Tab changes for the three property pages are plain named commands with no data.
        /// </summary>
        public unsafe void ClashDetectionPropertiesTabsChange() { Module1.ViewerControllerCommand(_viewerController, "ClashDetectionPropertiesTabsChange"); GC.KeepAlive(this); }
        public unsafe void SmartViewPropertiesTabsChange() { Module1.ViewerControllerCommand(_viewerController, "SmartViewPropertiesTabsChange"); GC.KeepAlive(this); }
        public unsafe void TablePropertiesTabsChange() { Module1.ViewerControllerCommand(_viewerController, "TablePropertiesTabsChange"); GC.KeepAlive(this); }

        // Auto colour legend
        public unsafe void AutoColorLegendSortByCount() { Module1.ViewerControllerSetValue(_viewerController, "AutoColorLegendSort", "Count"); GC.KeepAlive(this); }
        /// <summary>
        /// Sorting sets the AutoColorLegendSort value to "Count", "Value" or "InformationTakeoff".
        /// </summary>
        public unsafe void AutoColorLegendSortByValue() { Module1.ViewerControllerSetValue(_viewerController, "AutoColorLegendSort", "Value"); GC.KeepAlive(this); }
        public unsafe void AutoColorLegendSortByInformationTakeoff() { Module1.ViewerControllerSetValue(_viewerController, "AutoColorLegendSort", "InformationTakeoff"); GC.KeepAlive(this); }
        /// <summary>
        /// Clicked rows go over as an int array under AutoColorLegendRows.
        /// </summary>
        public unsafe void RowClickedAutoColorLegend(List<int> rowIndexes) { Module1.ViewerControllerSetValue(_viewerController, "AutoColorLegendRows", rowIndexes.ToArray()); GC.KeepAlive(this); }
        /// <summary>
        /// A double click sends a one-item array under the same key; row 4, for example, becomes
        /// [4].
        /// </summary>
        public unsafe void RowDoubleClickedAutoColorLegend(int rowIndex) { Module1.ViewerControllerSetValue(_viewerController, "AutoColorLegendRows", new[] { rowIndex }); GC.KeepAlive(this); }
        /// <summary>
        /// Copies on the managed side through the Windows Forms clipboard with no core call.
        /// Clipboard access needs the STA UI thread.
        /// </summary>
        public void CopyValueAutoColorLegend(string value) { System.Windows.Forms.Clipboard.SetText(value); GC.KeepAlive(this); }
        public unsafe void CopyTableAutoColorLegend() { Module1.ViewerControllerCommand(_viewerController, "CopyTableAutoColorLegend"); GC.KeepAlive(this); }
        public unsafe void ExportToCSVAutoColorLegend() { Module1.ViewerControllerCommand(_viewerController, "ExportToCSVAutoColorLegend"); GC.KeepAlive(this); }

        // Smart views
        public unsafe void NewSmartViewOrSmartViewSet(bool? newSet) { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "New", newSet ?? false); GC.KeepAlive(this); }
        public unsafe void EditSmartViewOrSmartViewSet() { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Edit", false); GC.KeepAlive(this); }
        public unsafe void CopySmartViewOrSmartViewSet() { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Copy", false); GC.KeepAlive(this); }
        public unsafe void RemoveSmartViewsOrSmartViewSets() { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Remove", false); GC.KeepAlive(this); }
        /// <summary>
        /// The all flag becomes the edit call's flag; the other smart view actions pass false.
        /// </summary>
        public unsafe void ExportSmartViewSets([MarshalAs(UnmanagedType.I1)] bool all) { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Export", all); GC.KeepAlive(this); }
        public unsafe void ImportSmartViewSets() { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Import", false); GC.KeepAlive(this); }
        public unsafe void SynchronizeSmartViews() { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Synchronize", false); GC.KeepAlive(this); }
        public unsafe void DiscardAndReloadSmartViews() { Module1.ViewerControllerEditItem(_viewerController, "SmartView", "DiscardAndReload", false); GC.KeepAlive(this); }
        /// <summary>
        /// Uses the "PropertyQuery" item kind rather than "SmartView".
        /// </summary>
        public unsafe void DiscardAndReloadPropertyQueries() { Module1.ViewerControllerEditItem(_viewerController, "PropertyQuery", "DiscardAndReload", false); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsAllowedToEditOnlineSmartViewSets() { bool unsafe_ret = Module1.ViewerControllerIsAllowedToEdit(_viewerController, "SmartViewSets"); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void SmartViewSetsTreeViewEdited(string name) { Module1.ViewerControllerRenameItem(_viewerController, "SmartView", name); GC.KeepAlive(this); }
        /// <summary>
        /// The expanded state is keyed by the node's Name; a node named Walls, for example, sends
        /// "SmartViewSetExpanded:Walls" with the flag.
        /// </summary>
        public unsafe void SmartViewSetNodeExpandedChanged(RadTreeNode node, [MarshalAs(UnmanagedType.I1)] bool expanded) { Module1.ViewerControllerSetValue(_viewerController, "SmartViewSetExpanded:" + node.Name, expanded); GC.KeepAlive(this); }
        /// <summary>
        /// Both the dragged node and the target node become core item pointers through
        /// SmartViewItem.
        /// </summary>
        public unsafe void SmartViewTreeViewDragEnding(RadTreeNode node, RadTreeNode targetNode, [MarshalAs(UnmanagedType.I1)] bool insert) { Module1.SmartViewTreeViewDragEnding(_viewerController, SmartViewItem(node), SmartViewItem(targetNode)); GC.KeepAlive(this); }
        /// <summary>
        /// A node tagged with a smart view or a smart view set gives that item's pointer as a long.
        /// A null node, an untagged node or any other tag gives 0.
        /// </summary>
        private static unsafe long SmartViewItem(RadTreeNode node) => node?.Tag is ManagedSmartView view ? (long)view.Unmanaged : node?.Tag is ManagedSmartViewSet set ? (long)set.Unmanaged : 0;
        public unsafe void SmartViewTreeViewKeyDown(ManagedKeyboardKey key, ManagedModifierFlags flags) { Module1.ViewerControllerKey(_viewerController, (int)key, Modifiers(flags), true); GC.KeepAlive(this); }
        public unsafe void SmartViewTreeViewKeyModifierSet(ManagedModifierFlags flags) { Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags)); GC.KeepAlive(this); }
        public unsafe void SmartViewTreeViewModifySelection() { Module1.ViewerControllerCommand(_viewerController, "SmartViewTreeViewModifySelection"); GC.KeepAlive(this); }
        /// <summary>
        /// A double click sets the modifiers, then edits the way EditSmartViewOrSmartViewSet does.
        /// </summary>
        public unsafe void SmartViewTreeViewMouseDoubleClick(ManagedModifierFlags flags) { Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags)); Module1.ViewerControllerEditItem(_viewerController, "SmartView", "Edit", false); GC.KeepAlive(this); }
        public unsafe void SetContextMenuForSmartViewMultiSelection() { Module1.ViewerControllerCommand(_viewerController, "SetContextMenuForSmartViewMultiSelection"); GC.KeepAlive(this); }
        public unsafe void SmartViewPropertiesSetContextMenuForMultiSelection() { Module1.ViewerControllerCommand(_viewerController, "SmartViewPropertiesSetContextMenuForMultiSelection"); GC.KeepAlive(this); }
        public unsafe void SmartViewPropertiesKeyDown(ManagedKeyboardKey key, ManagedModifierFlags flags, List<int> rowIndices, List<string> rowNames)
        {
            // The key goes in first, then the selected row indices as an int array under
            // SmartViewPropertiesRows.
            Module1.ViewerControllerKey(_viewerController, (int)key, Modifiers(flags), true);
            Module1.ViewerControllerSetValue(_viewerController, "SmartViewPropertiesRows", rowIndices.ToArray());
            GC.KeepAlive(this);
        }

        // Tables
        public unsafe void NewTableOrTableSet(bool? newSet) { Module1.ViewerControllerEditItem(_viewerController, "Table", "New", newSet ?? false); GC.KeepAlive(this); }
        public unsafe void EditTableOrTableSet() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Edit", false); GC.KeepAlive(this); }
        public unsafe void CopyTableOrTableSet() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Copy", false); GC.KeepAlive(this); }
        public unsafe void RemoveTableOrTableSet() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Remove", false); GC.KeepAlive(this); }
        public unsafe void RenameTableOrTableSet() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Rename", false); GC.KeepAlive(this); }
        public unsafe void ExportTables([MarshalAs(UnmanagedType.I1)] bool all) { Module1.ViewerControllerEditItem(_viewerController, "Table", "Export", all); GC.KeepAlive(this); }
        public unsafe void ImportTables() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Import", false); GC.KeepAlive(this); }
        public unsafe void ShareAllTables() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Share", true); GC.KeepAlive(this); }
        public unsafe void SynchronizeTables() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Synchronize", false); GC.KeepAlive(this); }
        public unsafe void DiscardAndReloadTables() { Module1.ViewerControllerEditItem(_viewerController, "Table", "DiscardAndReload", false); GC.KeepAlive(this); }
        public unsafe void RunTable() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Run", false); GC.KeepAlive(this); }
        public unsafe void RunAllTables() { Module1.ViewerControllerEditItem(_viewerController, "Table", "Run", true); GC.KeepAlive(this); }
        public unsafe void RunTableOnVisible() { Module1.ViewerControllerEditItem(_viewerController, "Table", "RunOnVisible", false); GC.KeepAlive(this); }
        public unsafe void RunTableOnSelectionSet() { Module1.ViewerControllerEditItem(_viewerController, "Table", "RunOnSelectionSet", false); GC.KeepAlive(this); }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsPivotTableEnabled() { bool unsafe_ret = Module1.ViewerControllerIsAllowedToEdit(_viewerController, "PivotTables"); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsAllowedToEditOnlineTableSets() { bool unsafe_ret = Module1.ViewerControllerIsAllowedToEdit(_viewerController, "TableSets"); GC.KeepAlive(this); return unsafe_ret; }
        /// <summary>The node's name, with " *" added to a changed table of an online set while connected.</summary>
        public string GetTableNameWithModificationIndicator(RadTreeNode node, [MarshalAs(UnmanagedType.I1)] bool showStatus)
        {
            // A null node gives an empty string and skips every check.
            if (node == null) return string.Empty;
            // The node's Value is preferred, and its Text is used only when Value is null.
            string retVal = node.Value == null ? node.Text : node.Value.ToString();
            // The " *" is added only when all five checks hold: status asked, connected, an online
            // table node, below the root level, and enabled. For example, an enabled online table
            // at level 1 named Doors shows "Doors *" while connected.
            if (showStatus && IsConnected() && IsOnlineTableNode(node) && node.Level > 0 && IsTableEnabled(node))
            {
                retVal += " *";
            }
            GC.KeepAlive(this);
            return retVal;
        }
        public unsafe void TableTreeViewEdited(string name) { Module1.ViewerControllerRenameItem(_viewerController, "Table", name); GC.KeepAlive(this); }
        /// <summary>
        /// Keyed by node Name, as for smart view sets; a node named Walls, for example, sends
        /// "TableSetExpanded:Walls".
        /// </summary>
        public unsafe void TableSetNodeExpandedChanged(RadTreeNode node, [MarshalAs(UnmanagedType.I1)] bool expanded) { Module1.ViewerControllerSetValue(_viewerController, "TableSetExpanded:" + node.Name, expanded); GC.KeepAlive(this); }
        /// <summary>
        /// Both the dragged node and the target node become core item pointers through TableItem.
        /// </summary>
        public unsafe void TablesTreeViewDragEnding(RadTreeNode node, RadTreeNode targetNode, [MarshalAs(UnmanagedType.I1)] bool afterNode) { Module1.TablesTreeViewDragEnding(_viewerController, TableItem(node), TableItem(targetNode)); GC.KeepAlive(this); }
        /// <summary>
        /// Same mapping as SmartViewItem for tables and table sets: null, untagged or other tags
        /// give 0.
        /// </summary>
        private static unsafe long TableItem(RadTreeNode node) => node?.Tag is ManagedTable table ? (long)table.Unmanaged : node?.Tag is ManagedTableSet set ? (long)set.Unmanaged : 0;
        public unsafe void TableTreeViewKeyDown(ManagedKeyboardKey key, ManagedModifierFlags flags) { Module1.ViewerControllerKey(_viewerController, (int)key, Modifiers(flags), true); GC.KeepAlive(this); }
        public unsafe void TableTreeViewKeyModifierSet(ManagedModifierFlags flags) { Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags)); GC.KeepAlive(this); }
        public unsafe void TablesTreeViewKeyModifierSet(ManagedModifierFlags flags) { Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags)); GC.KeepAlive(this); }
        public unsafe void TableTreeViewModifySelection() { Module1.ViewerControllerCommand(_viewerController, "TableTreeViewModifySelection"); GC.KeepAlive(this); }
        public unsafe void TableTreeViewMouseClick() { Module1.ViewerControllerCommand(_viewerController, "TableTreeViewMouseClick"); GC.KeepAlive(this); }
        /// <summary>
        /// A double click runs the table instead of editing it, unlike the smart view tree.
        /// </summary>
        public unsafe void TableTreeViewMouseDoubleClick(ManagedModifierFlags flags) { Module1.ViewerControllerSetModifiers(_viewerController, Modifiers(flags)); Module1.ViewerControllerEditItem(_viewerController, "Table", "Run", false); GC.KeepAlive(this); }
        public unsafe void SetContextMenuForTableMultiSelection() { Module1.ViewerControllerCommand(_viewerController, "SetContextMenuForTableMultiSelection"); GC.KeepAlive(this); }

        // Clash detection
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool CanRunConflicts() { bool unsafe_ret = Module1.ViewerControllerCanRunConflicts(_viewerController); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe void RunConflicts() { Module1.ViewerControllerRunConflicts(_viewerController); GC.KeepAlive(this); }
        /// <summary>The selected clashes go to the issue panel's clash import, as an issue each or as one issue.</summary>
        public unsafe void ReportConflicts([MarshalAs(UnmanagedType.I1)] bool asGroup, ManagedConflictReportSource source) { IssuePanelAdapter?.OpenClashImportForm(false, !asGroup); Module1.ClashShowResults(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Each status change is followed by ClashShowResults, so the results list is redrawn with
        /// the new status.
        /// </summary>
        public unsafe void IgnoreConflicts() { Module1.ViewerControllerSetConflictStatus(_viewerController, (int)ManagedConflictTrackerStatus.Ignored); Module1.ClashShowResults(_viewerController); GC.KeepAlive(this); }
        public unsafe void MarkAsNewConflicts() { Module1.ViewerControllerSetConflictStatus(_viewerController, (int)ManagedConflictTrackerStatus.Unhandled); Module1.ClashShowResults(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Regrouping is also followed by ClashShowResults, so the grouped list is shown right
        /// away.
        /// </summary>
        public unsafe void RegroupClashes() { Module1.ViewerControllerCommand(_viewerController, "RegroupClashes"); Module1.ClashShowResults(_viewerController); GC.KeepAlive(this); }
        public unsafe void GetExpandedGroups() { Module1.ViewerControllerCommand(_viewerController, "GetExpandedGroups"); GC.KeepAlive(this); }
        public unsafe void SetConflictTabFocused([MarshalAs(UnmanagedType.I1)] bool focused) { Module1.ViewerControllerSetValue(_viewerController, "ConflictTabFocused", focused); GC.KeepAlive(this); }
        public unsafe void SetSelectedClashRuleSetName(string name, string description) { Module1.ClashRenameSelectedSet(_viewerController, name, description); GC.KeepAlive(this); }
        /// <summary>The grouping dialog's property dropdown: the grouping property and the properties of the loaded models.</summary>
        public unsafe void InitializeClashGroupingPropertyDropdown()
        {
            // With no grouping property stored, the dropdown starts on an empty set name and
            // "None" as an attribute.
            _clashGrouping.PropertyClashSetting = GetClashResultsGroupSettings()._PropertyAttributes ?? new ManagedPropertyAttributes("", "None", PropertyType.Attribute);
            // The dropdown's cache pointer comes from the core and is kept on _clashGrouping.
            _clashGrouping.DropdownCachePtr = Module1.ClashGroupingDropdown(_viewerController);
            GC.KeepAlive(this);
        }
        /// <summary>Shows or hides the clash results of one status.</summary>
        public unsafe void ClashResultsTreeSetFilter(ManagedConflictTrackerStatus status) { Module1.ViewerControllerToggleConflictFilter(_viewerController, (int)status); Module1.ClashShowResults(_viewerController); GC.KeepAlive(this); }
        /// <summary>
        /// Each filter check asks the core by the status's int value, the same value
        /// ClashResultsTreeSetFilter toggles.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsClashResultsFilterUnhandledOn() { bool unsafe_ret = Module1.ViewerControllerIsConflictFilterOn(_viewerController, (int)ManagedConflictTrackerStatus.Unhandled); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsClashResultsFilterIgnoredOn() { bool unsafe_ret = Module1.ViewerControllerIsConflictFilterOn(_viewerController, (int)ManagedConflictTrackerStatus.Ignored); GC.KeepAlive(this); return unsafe_ret; }
        [return: MarshalAs(UnmanagedType.I1)] public unsafe bool IsClashResultsFilterReportedOn() { bool unsafe_ret = Module1.ViewerControllerIsConflictFilterOn(_viewerController, (int)ManagedConflictTrackerStatus.Reported); GC.KeepAlive(this); return unsafe_ret; }
        public unsafe ManagedClashResultsGroupSettings GetClashResultsGroupSettings()
        {
            // Decodes the mask; 5 (1|4), for example, means grouping by source component and by
            // grid. The property is read with "as", so anything that is not
            // ManagedPropertyAttributes becomes null.
            int groupBy = Module1.ViewerControllerGetClashGrouping(_viewerController);
            var unsafe_ret = new ManagedClashResultsGroupSettings { _bySourceComponent = (groupBy & 1) != 0, _byTargetComponent = (groupBy & 2) != 0, _byGrid = (groupBy & 4) != 0, _byStory = (groupBy & 8) != 0,
                _PropertyAttributes = Module1.ViewerControllerGetValue(_viewerController, "ClashGroupProperty") as ManagedPropertyAttributes };
            GC.KeepAlive(this);
            return unsafe_ret;
        }
        public unsafe void SetClashResultsGroupSettings(ManagedClashResultsGroupSettings settings)
        {
            // Packs the flags into the mask GetClashResultsGroupSettings reads; target plus story,
            // for example, gives 2|8 = 10.
            Module1.ViewerControllerSetClashGrouping(_viewerController, (settings._bySourceComponent ? 1 : 0) | (settings._byTargetComponent ? 2 : 0) | (settings._byGrid ? 4 : 0) | (settings._byStory ? 8 : 0));
            // The property goes in a separate call and is sent even when it is null.
            Module1.ViewerControllerSetValue(_viewerController, "ClashGroupProperty", settings._PropertyAttributes);
            GC.KeepAlive(this);
        }
    }
}
