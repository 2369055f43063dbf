// Stands in for the native viewer core's own types (smart views, tables, rules, property values,
// tree nodes, adapters, containers) that the bridge code handles only through pointers. Each is an
// opaque block of the size the bridge allocates and frees.
using System.Runtime.InteropServices;

/// <summary>Where an analytics event comes from: a one-byte index (0 to 4).</summary>
public enum AnalyticsLocation : sbyte { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct AutoColorSortState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct BaseArgument { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct BaseArgumentAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct BlockArray { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct BufferGuard { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct CommonMessageBox { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ComparatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ComparatorHolderAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuItem { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuItemAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuItemBufferGuard { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuItemVector { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuItemVectorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuList { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuStripVisitor { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ContextMenuTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 32)]
public partial struct DataNodeTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct DeletableBlock { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct DeletableBlockAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct DownloadProgressViewModel { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct DropdownCache { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntityQueryGridModel { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntityQueryGridModelRow { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntryAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntryAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntryLocation { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntryVectorBase { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct EntryVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ExtraViewsInfo { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct FormHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct GuiLicenseInfoHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct HandleSlot { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ICommonMessageBox { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ICursorFacade { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct IMessageBoxHandler { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct IPointCloudCompareView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct IPropertyQueryEditorView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ISmartViewsEditorController { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct IViewerView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ItemAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ItemAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ItemVectorBase { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ItemVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ListAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ListConstIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ListIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ListNode { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ListNodeAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ListValueHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct LoadingController { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeBlockHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeEntry { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeHandle4 { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeItem { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeObjectHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeRecord { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeSlot { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NativeTableHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NodeContainer { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NodeContainerAlt { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NodeList { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NodeRef { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NodeSlot { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct NodeTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct OpaqueLongBlock8 { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PivotTableTreeHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PivotTableTreeViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PointCloudCompareHandle { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PointerLess { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PropertyAttributes { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PropertyQueryNodeAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PropertyQueryNodeBufferGuard { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PropertyQueryNodeVector { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PropertyQueryNodeVectorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct PropertyValue { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct RuleCondition { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SelectedNodeParameters { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SmartRule { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 64)]
public partial struct SmartView { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SmartViewPropertiesViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 64)]
public partial struct SmartViewSet { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct SmartViewsPropertiesController { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct StorageConstIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct StorageCore { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct StorageIterator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct StoragePair { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct StringList { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct StringTree { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableSetAllocator { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableSetAllocatorHolder { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableSetPointerBox { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableSetTuple { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableSetVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TableVectorState { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TreeViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 64)]
public partial struct TreeViewNodeItem { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct TypesTreeConstructionTypeNodeInfo { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct ViewerViewAdapter { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct WindowRecord { private long data; }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public partial struct type_info { private long data; }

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

/// <summary>
/// Pivot tables and their sets (the views name them with and without the namespace). The GUID
/// string is kept in the first 32 bytes, the rest in the stand-in's dictionary.
/// </summary>
namespace IfcParamTables
{
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public unsafe struct Table
	{
		private long data;

		/// <summary>FLAT tables are list tables.</summary>
		public enum TableType { FLAT, PIVOT, TREE, LIST_TABLE = FLAT, PIVOT_TABLE = PIVOT }

		public std.WideString* GetGuid()
		{
			fixed (Table* self = &this)
				return (std.WideString*)self;
		}

		public TableType GetTableType()
		{
			fixed (Table* self = &this)
				return NativeHeap.Fields(self).TryGetValue("Type", out object v) ? (TableType)v : TableType.FLAT;
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public unsafe struct TableSet
	{
		private long data;

		public std.WideString* GetGuid()
		{
			fixed (TableSet* self = &this)
				return (std.WideString*)self;
		}
	}
}

/// <summary>The core's 64-byte entity entry of a tree node (not ManagedTreeView.TreeNodeEntityInfo).</summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
public partial struct TreeNodeEntityInfo { private long data; }
