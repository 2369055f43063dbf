namespace IfcViewer
{
    /// <summary>
    /// The host and the view wrappers the core drives for smart views, tables and smart properties
    /// (the native core held them as the controller's views).
    /// </summary>
    public unsafe partial class DNETViewerController
    {
        internal IHost Host => _host;
        internal EntityQueryEditorView SmartViewEditor => _smartViewCustomControlView;
        internal SmartViewEditorDialogView SmartViewEditorDialog => _smartViewEditorView;
        internal SmartViewSetEditorView SmartViewSetEditor => _smartViewSetEditorView;
        internal SmartViewTreeView SmartViewTree => _smartViewTreeView;
        internal PivotTableTreeView PivotTableTree => _pivotTableTreeView;
        internal PivotTableEditorView PivotTableEditor => _pivotTableEditorView;
        internal TreeViewSelectionView PivotTableProperties => _pivotTableEditorPropertiesTree;
        internal EntityQueryEditorView PivotTableFilterEditor => _filterSmartViewEditorView;
    }
}
