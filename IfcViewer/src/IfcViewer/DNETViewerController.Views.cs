namespace IfcViewer
{
    /// <summary>
    /// The host and the view wrappers the core drives for the properties panel, smart views, tables and smart properties
    /// (the native core held them as the controller's views).
    /// </summary>
    public unsafe partial class DNETViewerController
    {
        internal IHost Host => _host;
        internal PropertiesView Properties => _propertiesView;
        internal EntityQueryEditorView SmartViewEditor => _smartViewCustomControlView;
        internal SmartViewEditorDialogView SmartViewEditorDialog => _smartViewEditorView;
        internal SmartViewSetEditorView SmartViewSetEditor => _smartViewSetEditorView;
        internal SmartViewTreeView SmartViewTree => _smartViewTreeView;
        internal PivotTableTreeView PivotTableTree => _pivotTableTreeView;
        internal PivotTableEditorView PivotTableEditor => _pivotTableEditorView;
        internal TreeViewSelectionView PivotTableProperties => _pivotTableEditorPropertiesTree;
        internal EntityQueryEditorView PivotTableFilterEditor => _filterSmartViewEditorView;
        internal EntityQueryEditorView PropertyQueryEditor => _propertyQuerySmartViewEditorView;
        internal PropertyQueryEditorView PropertyQueryEditorDialog => _propertyQueryEditorView;

        PropertyQueryMenuView _propertyQueryMenuView;
        PropertyQueryEditorView _propertyQueryEditorView;

        /// <summary>The smart property manager, its menu items and editor dialog over the core's presenter and controller.</summary>
        private void CreatePropertyQueryViews()
        {
            Zoom.PropertyQueryManagerController* controller;
            Viewer.Events.NativeEventHandler* proStatusChanged;
            Zoom.PropertyQueryManagerPresenter* presenter = Module1.PropertyQueryManager(_viewerController, out controller, out proStatusChanged);
            _propertyQueryManagerView = new PropertyQueryManagerView(_host.GetIGuiPropertyQueryManagerView(), controller, presenter, _host.GetResourceManager(), _host.GetSuffix());
            _propertyQueryMenuView = new PropertyQueryMenuView(_host.GetIGuiPropertyQueryMenuView(), presenter, controller, proStatusChanged);
            _propertyQueryEditorView = new PropertyQueryEditorView((IGuiPropertyQueryEditorView)_host.GetIGuiPropertyQueryEditorView().GetTableLayoutPanel().FindForm());
        }
    }
}
