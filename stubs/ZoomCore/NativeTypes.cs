// Stands in for the native viewer core's own types (smart views, tables, rules, property values,
// tree nodes, adapters, containers) that the bridge code handles only through pointers. Each is an
// opaque block of the size the bridge allocates and frees.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AnalyticsLocation { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct AutoColorSortState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct BaseArgument { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct BaseArgumentAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct BlockArray { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct BufferGuard { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct CommonMessageBox { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ComparatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ComparatorHolderAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuItem { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuItemAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuItemBufferGuard { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuItemVector { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuItemVectorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuList { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuStripVisitor { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ContextMenuTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DataNodeTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DeletableBlock { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DeletableBlockAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DownloadProgressViewModel { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct DropdownCache { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntityQueryGridModel { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntityQueryGridModelRow { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntryAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntryAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntryLocation { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntryVectorBase { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct EntryVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ExtraViewsInfo { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct FormHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct GuiLicenseInfoHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct HandleSlot { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ICommonMessageBox { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ICursorFacade { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IMessageBoxHandler { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IPointCloudCompareView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IPropertyQueryEditorView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ISmartViewsEditorController { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct IViewerView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ItemAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ItemAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ItemVectorBase { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ItemVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListConstIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListNode { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListNodeAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ListValueHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct LoadingController { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeBlockHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeEntry { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeHandle4 { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeItem { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeObjectHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeRecord { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeSlot { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NativeTableHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NodeContainer { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NodeContainerAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NodeList { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NodeRef { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NodeSlot { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct NodeTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct OpaqueLongBlock8 { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PivotTableTreeHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PivotTableTreeViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PointCloudCompareHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PointerLess { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PropertyAttributes { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PropertyQueryNodeAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PropertyQueryNodeBufferGuard { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PropertyQueryNodeVector { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PropertyQueryNodeVectorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct PropertyValue { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct RuleCondition { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SelectedNodeParameters { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SmartRule { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SmartView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SmartViewPropertiesViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SmartViewSet { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SmartViewsPropertiesController { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StorageConstIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StorageCore { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StorageIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StoragePair { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StringList { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct StringTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableSet { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableSetAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableSetAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableSetPointerBox { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableSetTuple { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableSetVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TableVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TreeViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TreeViewNodeItem { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct TypesTreeConstructionTypeNodeInfo { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ViewerViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct WindowRecord { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct type_info { private long data; }

public struct ab { public struct __clr_placement_new_t { } }

public struct af { public struct __clr_placement_new_t { } }

public struct ak { public struct __clr_placement_new_t { } }

public struct an { public struct __clr_placement_new_t { } }

public struct ba { public struct __clr_placement_new_t { } }

public struct bf { public struct __clr_placement_new_t { } }

public struct bk { public struct __clr_placement_new_t { } }

public struct ce { public struct __clr_placement_new_t { } }

public struct l { public struct __clr_placement_new_t { } }

public struct q { public struct __clr_placement_new_t { } }

public struct ContextMenuScope { public struct __clr_placement_new_t { } }

public struct PivotTableScope { public struct __clr_placement_new_t { } }

public struct PointCloudScope { public struct __clr_placement_new_t { } }

public struct QueryEditorScope { public struct __clr_placement_new_t { } }

public struct cd { public struct __clr_placement_new_t { } }

public struct cr { public struct __l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] public struct AssignableBvx { private long data; } } }

public struct h { public struct __l2 { [StructLayout(LayoutKind.Sequential, Size = 8)] public struct NativeIteratorBase { private long data; } } }

public struct d { [StructLayout(LayoutKind.Sequential, Size = 8)] public struct cod { private long data; } }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Table
{
	private long data;

	public enum TableType { FLAT, PIVOT, TREE }
}

namespace IfcParamTables
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct Table { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TableSet { private long data; }
}
