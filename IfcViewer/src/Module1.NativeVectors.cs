/*
 * Low-level helpers that back the native containers and managed-view handles used elsewhere in
 * Module1, working directly on raw memory through pointer casts. The allocator helpers check an
 * element count against a fixed limit before multiplying it by the element size (48, 64, 72, 112
 * or 8 bytes), so the byte size stays within a ulong. DeallocateBytes is then given the same size
 * to free. A second group stores a GCHandle as the first 64-bit word of a native struct and
 * provides allocate, get-target, copy and free operations that let native code hold managed views
 * such as PivotTableTreeView, PointCloudCompareView, PropertiesView and PropertyQueryEditorView.
 * The remaining helpers cover context-menu lists, context-menu item vectors, property-query node
 * vectors and string and node trees, mostly by forwarding to other Module1 methods or by pointer
 * arithmetic on a buffer whose start is held in the struct's first word.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Zoom;

internal partial class Module1
{
	/// <summary>
	/// Treats the slot as a raw 64-bit word, overwrites it with the word at _New_val and returns
	/// the old address, so the caller can take over whatever was stored there before. If both
	/// arguments name the same slot, the slot is unchanged and its current value is returned.
	/// </summary>
	internal unsafe static NativeItem* ExchangeAddress(NativeItem** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeItem*)previous;
	}
	/// <summary>
	/// Same word exchange as ExchangeAddress, typed for entry pointers instead of item pointers.
	/// </summary>
	internal unsafe static NativeEntry* ExchangeAddressAlt(NativeEntry** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (NativeEntry*)previous;
	}
	/// <summary>
	/// Does nothing; the location is left exactly as it is and the allocator is not read.
	/// </summary>
	internal unsafe static void NoOpDestroyAllocator(EntryAllocator* allocator, EntryLocation* _Ptr)
	{
	}
	/// <summary>
	/// Three-step swap through a temporary; swapping a slot with itself leaves it unchanged.
	/// </summary>
	internal unsafe static void SwapPointers(NativeEntry** _Left, NativeEntry** _Right)
	{
		NativeEntry* previous = *_Left;
		*_Left = *_Right;
		*_Right = previous;
	}
	internal unsafe static void SwapPointersAlt(NativeItem** _Left, NativeItem** _Right)
	{
		NativeItem* previous = *_Left;
		*_Left = *_Right;
		*_Right = previous;
	}
	/// <summary>
	/// Only reinterprets the address: the result points at the same bytes as self, so callers rely
	/// on the node base data starting at offset zero of the container.
	/// </summary>
	internal unsafe static NodeRef* CastToNodeBase(NodeContainer* self)
	{
		return (NodeRef*)self;
	}
	/// <summary>
	/// The byte size passed on is _Count * 48, the same per-entry size AllocateEntries uses. For
	/// example, 3 entries release 144 bytes, so _Count must be the count that was allocated. The
	/// allocator argument is not read.
	/// </summary>
	internal unsafe static void DeallocateEntries(EntryAllocator* _Al, NativeEntry* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 48UL);
	}
	internal unsafe static EntryVectorBase* CastToVectorBase(EntryVectorState* self)
	{
		return (EntryVectorBase*)self;
	}
	/// <summary>
	/// Reinterprets the vector state as the comparator at the same address; no fields are read.
	/// </summary>
	internal unsafe static PointerLess* CastToIterator(EntryVectorState* self)
	{
		return (PointerLess*)self;
	}
	/// <summary>
	/// This is the largest count whose byte size still fits in a ulong at 48 bytes per entry:
	/// 384307168202282325 * 48 = 18446744073709551600, just below 2^64 - 1.
	/// </summary>
	internal unsafe static ulong GetMaxEntryCount(EntryVectorState* self)
	{
		return 384307168202282325UL;
	}
	/// <summary>
	/// Item storage is 64 bytes per element, so 10 items release 640 bytes; the allocator argument
	/// is not read.
	/// </summary>
	internal unsafe static void DeallocateItems(ItemAllocator* _Al, NativeItem* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 64UL);
	}
	internal unsafe static ItemVectorBase* CastToItemBase(ItemVectorState* self)
	{
		return (ItemVectorBase*)self;
	}
	internal unsafe static PointerLess* CastToIteratorAlt(ItemVectorState* self)
	{
		return (PointerLess*)self;
	}
	/// <summary>
	/// 288230376151711743 is 2^58 - 1, so the largest allowed count times 64 is 2^64 - 64 and does
	/// not wrap.
	/// </summary>
	internal unsafe static ulong GetMaxItemCount(ItemVectorState* self)
	{
		return 288230376151711743UL;
	}
	/// <summary>
	/// Orders table sets by comparing their addresses as unsigned integers, giving a strict
	/// less-than that the comparator object itself never reads. Two equal addresses compare as
	/// not-less in either direction.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessThan(PointerLess* self, TableSet** _Left, TableSet** _Right)
	{
		return (ulong)(*_Left) < (ulong)(*_Right);
	}
	/// <summary>
	/// Ignores the range entirely; nothing is assigned to the vector state.
	/// </summary>
	internal unsafe static void NoOpTableSetAssign(TableSetVectorState* self, TableSet** first, TableSet** last)
	{
	}
	/// <summary>
	/// 2305843009213693951 is 2^61 - 1; at 8 bytes per pointer slot, the largest count times 8 is
	/// 2^64 - 8.
	/// </summary>
	internal unsafe static ulong GetMaxTableSetCount(TableSetVectorState* self)
	{
		return 2305843009213693951UL;
	}
	internal unsafe static void NoOpTableAssign(TableVectorState* self, Table** first, Table** last)
	{
	}
	internal unsafe static ulong GetMaxTableCount(TableVectorState* self)
	{
		return 2305843009213693951UL;
	}
	/// <summary>
	/// Copies nothing from other and returns self, so assigning one entry allocator to another has
	/// no effect.
	/// </summary>
	[SpecialName]
	internal unsafe static EntryAllocator* AssignAllocator(EntryAllocator* self, EntryAllocator* other)
	{
		return self;
	}
	[SpecialName]
	internal unsafe static ItemAllocator* AssignItemAllocator(ItemAllocator* self, ItemAllocator* other)
	{
		return self;
	}
	/// <summary>
	/// Identity helper: the argument comes back unchanged.
	/// </summary>
	internal unsafe static NativeEntry** ReturnSelfEntry(NativeEntry** _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Copies the pointer value into the destination slot and returns that slot, so the call can be
	/// chained or used as an in-place construction.
	/// </summary>
	internal unsafe static NativeEntry** CopyEntryPointer(NativeEntry** _Location, NativeEntry** source)
	{
		*_Location = *source;
		return _Location;
	}
	/// <summary>
	/// Stores the address of the caller's slot in the tuple's first field, not the table-set
	/// pointer it holds, so that slot must stay valid while the tuple is used.
	/// DereferenceTableSetArgument reads the address back.
	/// </summary>
	internal unsafe static TableSetTuple* ConstructWithTableSet(TableSetTuple* self, _Exact_args_t tag, TableSet** _This_arg)
	{
		*(TableSet***)self = _This_arg;
		return self;
	}
	internal unsafe static NativeItem** ReturnSelfAddress(NativeItem** _Val)
	{
		return _Val;
	}
	internal unsafe static NativeItem** ReturnSelfArgument(NativeItem** _Arg)
	{
		return _Arg;
	}
	internal unsafe static NativeItem** CopyAddressPointer(NativeItem** _Location, NativeItem** source)
	{
		*_Location = *source;
		return _Location;
	}
	internal unsafe static TableSet** ReturnSelfTableSet(TableSet** _Val)
	{
		return _Val;
	}
	internal unsafe static TableSet** CopyTableSetPointer(TableSet** _Location, TableSet** source)
	{
		*_Location = *source;
		return _Location;
	}
	/// <summary>
	/// Removes one level of indirection and returns the slot address held at _Val.
	/// </summary>
	internal unsafe static TableSet** DereferenceTableSet(TableSet*** _Val)
	{
		return *_Val;
	}
	internal unsafe static Table** ReturnSelfTable(Table** _Val)
	{
		return _Val;
	}
	internal unsafe static Table** CopyTablePointer(Table** _Location, Table** source)
	{
		*_Location = *source;
		return _Location;
	}
	internal unsafe static Table** DereferenceTable(Table*** _Val)
	{
		return *_Val;
	}
	internal unsafe static Table** CopyTablePointerAlt(Table** _Location, Table** source)
	{
		*_Location = *source;
		return _Location;
	}
	/// <summary>
	/// Does nothing; the location is left as it is.
	/// </summary>
	internal unsafe static void NoOpDestroyLocation(EntryLocation* _Location)
	{
	}
	/// <summary>
	/// Plain pointer assignment with no return value; source is not cleared.
	/// </summary>
	internal unsafe static void AssignEntryPointer(NativeEntry** _Obj, NativeEntry** source)
	{
		*_Obj = *source;
	}
	internal unsafe static NativeEntry** ReturnEntryArgument(NativeEntry** _Arg)
	{
		return _Arg;
	}
	internal unsafe static void AssignAddressPointer(NativeItem** _Obj, NativeItem** source)
	{
		*_Obj = *source;
	}
	internal unsafe static NativeItem** ReturnAddressArgument(NativeItem** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Identity helper for the entry vector base; the pointer comes back unchanged.
	/// </summary>
	internal unsafe static EntryVectorBase* ReturnSelfIterator(EntryVectorBase* _Val)
	{
		return _Val;
	}
	internal unsafe static ItemVectorBase* ReturnSelfIteratorAlt(ItemVectorBase* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Does nothing; the handle slot is not read or cleared.
	/// </summary>
	internal unsafe static void NoOpDestroyHandle(HandleSlot* self)
	{
	}
	internal unsafe static void NoOpDestroyNode(NodeSlot* self)
	{
	}
	internal unsafe static NodeRef* CastToNodeBaseAlt(NodeContainerAlt* self)
	{
		return (NodeRef*)self;
	}
	internal unsafe static PointerLess* CastToIteratorSecond(ComparatorHolder* self)
	{
		return (PointerLess*)self;
	}
	/// <summary>
	/// Same limit as GetMaxEntryCount, exposed on the allocator instead of the vector state.
	/// </summary>
	internal unsafe static ulong GetMaxEntryCountAlt(EntryAllocator* self)
	{
		return 384307168202282325UL;
	}
	/// <summary>
	/// Counts above the 48-byte limit go to ThrowBadArrayLength before any multiplication, so the
	/// size handed to AllocateBytesChecked cannot wrap. For example, 2 entries request 96 bytes.
	/// </summary>
	internal unsafe static NativeEntry* AllocateEntries(EntryAllocator* self, ulong _Count)
	{
		if (_Count > 384307168202282325UL)
		{
			ThrowBadArrayLength();
		}
		return (NativeEntry*)AllocateBytesChecked(_Count * 48UL);
	}
	/// <summary>
	/// Matches DeallocateEntries: 48 bytes per entry, so 5 entries release 240 bytes.
	/// </summary>
	internal unsafe static void DeallocateEntriesAlt(EntryAllocator* self, NativeEntry* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 48UL);
	}
	internal unsafe static EntryAllocator* ReturnSelfAllocator(EntryAllocator* self)
	{
		return self;
	}
	/// <summary>
	/// Reinterprets the vector state as its allocator at the same address; no data is copied.
	/// </summary>
	internal unsafe static EntryAllocator* CastToEntryAllocator(EntryVectorState* self)
	{
		return (EntryAllocator*)self;
	}
	internal unsafe static PointerLess* CastToIteratorThird(ComparatorHolderAlt* self)
	{
		return (PointerLess*)self;
	}
	internal unsafe static ulong GetMaxItemCountAlt(ItemAllocator* self)
	{
		return 288230376151711743UL;
	}
	/// <summary>
	/// Same guard-then-multiply pattern as AllocateEntries at 64 bytes per item. For example, 3
	/// items request 192 bytes; counts above 2^58 - 1 go to ThrowBadArrayLength instead.
	/// </summary>
	internal unsafe static NativeItem* AllocateItems(ItemAllocator* self, ulong _Count)
	{
		if (_Count > 288230376151711743UL)
		{
			ThrowBadArrayLength();
		}
		return (NativeItem*)AllocateBytesChecked(_Count * 64UL);
	}
	/// <summary>
	/// Matches DeallocateItems: 64 bytes per item, so 4 items release 256 bytes.
	/// </summary>
	internal unsafe static void DeallocateItemsAlt(ItemAllocator* self, NativeItem* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 64UL);
	}
	internal unsafe static ItemAllocator* ReturnSelfItemAllocator(ItemAllocator* self)
	{
		return self;
	}
	internal unsafe static ItemAllocator* CastToItemAllocator(ItemVectorState* self)
	{
		return (ItemAllocator*)self;
	}
	/// <summary>
	/// Same 2^61 - 1 limit as GetMaxTableSetCount, exposed on the allocator.
	/// </summary>
	internal unsafe static ulong GetMaxTableSetCountAlt(TableSetAllocator* self)
	{
		return 2305843009213693951UL;
	}
	internal unsafe static ulong GetMaxTableCountAlt(TableAllocator* self)
	{
		return 2305843009213693951UL;
	}
	internal unsafe static TableSetAllocator* CastToTableSetAllocator(TableSetVectorState* self)
	{
		return (TableSetAllocator*)self;
	}
	/// <summary>
	/// Each slot is one 8-byte pointer, so 4 table sets request 32 bytes; counts above 2^61 - 1 go
	/// to ThrowBadArrayLength first.
	/// </summary>
	internal unsafe static TableSet** AllocateTableSets(TableSetAllocator* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			ThrowBadArrayLength();
		}
		return (TableSet**)AllocateBytesChecked(_Count * 8UL);
	}
	internal unsafe static TableAllocator* CastToTableAllocator(TableVectorState* self)
	{
		return (TableAllocator*)self;
	}
	/// <summary>
	/// Same pattern as AllocateTableSets for table pointers: 8 bytes per slot after the 2^61 - 1
	/// check.
	/// </summary>
	internal unsafe static Table** AllocateTables(TableAllocator* self, ulong _Count)
	{
		if (_Count > 2305843009213693951UL)
		{
			ThrowBadArrayLength();
		}
		return (Table**)AllocateBytesChecked(_Count * 8UL);
	}
	/// <summary>
	/// Like ConstructWithTableSet, this stores the argument's address rather than the pointer it
	/// holds in the box's first field, and returns the box.
	/// </summary>
	internal unsafe static TableSetPointerBox* AssignTableSetPointer(TableSetPointerBox* self, TableSet** _Arg)
	{
		*(TableSet***)self = _Arg;
		return self;
	}
	internal unsafe static TableSet** ReturnSelfTableSetPointer(TableSet** _Val)
	{
		return _Val;
	}
	internal unsafe static TableSet*** ReturnSelfTableSetPointerPointer(TableSet*** _Arg)
	{
		return _Arg;
	}
	internal unsafe static Table** ReturnSelfTablePointer(Table** _Val)
	{
		return _Val;
	}
	internal unsafe static Table*** ReturnSelfTablePointerPointer(Table*** _Arg)
	{
		return _Arg;
	}
	internal unsafe static NativeEntry** ReturnEntryArgumentAlt(NativeEntry** _Arg)
	{
		return _Arg;
	}
	internal unsafe static NativeEntry** CopyEntryPointerAlt(NativeEntry** _Location, NativeEntry** source)
	{
		*_Location = *source;
		return _Location;
	}
	internal unsafe static NativeItem** CopyAddressPointerAlt(NativeItem** _Location, NativeItem** source)
	{
		*_Location = *source;
		return _Location;
	}
	/// <summary>
	/// Same guard as AllocateEntries but only computes the size. For example, 5 entries give 240
	/// bytes; counts above the limit go to ThrowBadArrayLength.
	/// </summary>
	internal static ulong ComputeEntryBytes(ulong _Count)
	{
		if (_Count > 384307168202282325UL)
		{
			ThrowBadArrayLength();
		}
		return _Count * 48UL;
	}
	/// <summary>
	/// Size-only version of the item check: 5 items give 320 bytes; counts above 2^58 - 1 go to
	/// ThrowBadArrayLength.
	/// </summary>
	internal static ulong ComputeItemBytes(ulong _Count)
	{
		if (_Count > 288230376151711743UL)
		{
			ThrowBadArrayLength();
		}
		return _Count * 64UL;
	}
	/// <summary>
	/// Reinterprets the holder as its entry allocator at the same address.
	/// </summary>
	internal unsafe static EntryAllocator* CastToEntryAllocatorAlt(EntryAllocatorHolder* self)
	{
		return (EntryAllocator*)self;
	}
	internal unsafe static ItemAllocator* CastToItemAllocatorAlt(ItemAllocatorHolder* self)
	{
		return (ItemAllocator*)self;
	}
	internal unsafe static TableSetAllocator* CastToTableSetAllocatorAlt(TableSetAllocatorHolder* self)
	{
		return (TableSetAllocator*)self;
	}
	internal unsafe static TableAllocator* CastToTableAllocatorAlt(TableAllocatorHolder* self)
	{
		return (TableAllocator*)self;
	}
	/// <summary>
	/// Reads back the slot address that ConstructWithTableSet stored in the tuple's first field.
	/// </summary>
	internal unsafe static TableSet** DereferenceTableSetArgument(TableSetTuple* _Tuple)
	{
		return *(TableSet***)_Tuple;
	}
	internal unsafe static TableSetTuple* ReturnSelfConstructArg(TableSetTuple* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Placement form: returns _Where unchanged and allocates nothing, and size is ignored. The
	/// caller must already own at least size bytes at _Where.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PivotTableScope.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Does nothing; the adapter's memory is not touched.
	/// </summary>
	internal unsafe static void NoOpDestroyAdapter(PivotTableTreeViewAdapter* self)
	{
	}
	/// <summary>
	/// The struct's first 64-bit word is a GCHandle. Converting it back and reading Target yields
	/// the tree view. If the word is zero, as after FreeGCHandle, the IntPtr-to-GCHandle conversion
	/// throws InvalidOperationException, and a target of another type fails the cast.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PivotTableTreeView GetPivotTableTreeView(PivotTableTreeHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (PivotTableTreeView)gcHandle.Target;
	}
	/// <summary>
	/// Frees the handle so the view is no longer kept alive through it, then zeros the word. A
	/// later get or free on this struct then fails at the conversion instead of reaching a released
	/// handle.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreeGCHandle(PivotTableTreeHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Allocates a second handle to the same target instead of copying the word, so self and source
	/// each own a separate handle that must be freed once. Whatever self held before is overwritten
	/// without being freed.
	/// </summary>
	[SpecialName]
	internal unsafe static PivotTableTreeHandle* CopyPivotTableTreeViewHandle(PivotTableTreeHandle* self, PivotTableTreeHandle* source)
	{
		IntPtr intPtr = new IntPtr(*(long*)source);
		object target = ((GCHandle)intPtr).Target;
		intPtr = (IntPtr)GCHandle.Alloc(target);
		*(void**)self = intPtr.ToPointer();
		return self;
	}
	/// <summary>
	/// Placement form for the point-cloud scope: returns _Where and allocates nothing.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, PointCloudScope.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Does nothing; the view interface memory is left untouched.
	/// </summary>
	internal unsafe static void NoOpDestroyPointCloudView(IPointCloudCompareView* self)
	{
	}
	/// <summary>
	/// Reads the GCHandle in the first word and casts its target; a zero word throws at the
	/// conversion.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PointCloudCompareView GetPointCloudCompareView(PointCloudCompareHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (PointCloudCompareView)gcHandle.Target;
	}
	/// <summary>
	/// Same steps as GetPointCloudCompareView: handle from the first word, then cast of its target.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PointCloudCompareView GetPointCloudCompareViewAlt(PointCloudCompareHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (PointCloudCompareView)gcHandle.Target;
	}
	/// <summary>
	/// Releases the handle and zeros the word so the struct no longer refers to the view.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreePointCloudCompareViewHandle(PointCloudCompareHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Gives self its own new handle to source's target, so freeing one struct's handle leaves the
	/// other valid; self's previous word is overwritten.
	/// </summary>
	[SpecialName]
	internal unsafe static PointCloudCompareHandle* CopyPointCloudCompareViewHandle(PointCloudCompareHandle* self, PointCloudCompareHandle* source)
	{
		IntPtr intPtr = new IntPtr(*(long*)source);
		object target = ((GCHandle)intPtr).Target;
		intPtr = (IntPtr)GCHandle.Alloc(target);
		*(void**)self = intPtr.ToPointer();
		return self;
	}
	/// <summary>
	/// Only ToggleState.On counts as checked; Off and Indeterminate both give false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsToggleButtonChecked(RadToggleButton radToggleButton)
	{
		return radToggleButton.ToggleState == ToggleState.On;
	}
	/// <summary>
	/// Elements are 24 bytes apart starting at the address in self's first word. For example, _Pos
	/// 3 gives start + 72. _Pos is not checked against any size.
	/// </summary>
	internal unsafe static BlockHeader* GetIteratorAtPosition(BlockArray* self, ulong _Pos)
	{
		return (BlockHeader*)((long)(_Pos * 24UL) + *(long*)self);
	}
	/// <summary>
	/// Handle in the first word, target cast to PropertiesView; the target may be null if only
	/// AllocatePropertiesViewHandle has run.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PropertiesView GetPropertiesView(NativeHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (PropertiesView)gcHandle.Target;
	}
	/// <summary>
	/// Unlike the Copy helpers, this keeps self's existing handle and only changes its Target to
	/// source's view, so no new handle is allocated. Self must already hold a live handle, for
	/// example from AllocatePropertiesViewHandle.
	/// </summary>
	internal unsafe static NativeHandle* AssignPropertiesViewHandle(NativeHandle* self, NativeHandle* source)
	{
		PropertiesView propertiesView = GetPropertiesViewAlt(source);
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Target = propertiesView;
		return self;
	}
	/// <summary>
	/// Releases the handle and zeros the word; a second free on the same struct then throws at the
	/// conversion.
	/// </summary>
	[DebuggerStepThrough, SecurityCritical]
	internal unsafe static void FreePropertiesViewHandle(NativeHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Allocates a handle whose target is null, so the slot holds a live handle before any view
	/// exists. GetPropertiesView returns null until AssignPropertiesViewHandle sets a target.
	/// </summary>
	[SecuritySafeCritical, DebuggerStepThrough]
	internal unsafe static NativeHandle* AllocatePropertiesViewHandle(NativeHandle* self)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)self = intPtr.ToPointer();
		return self;
	}
	internal unsafe static StoragePair* ReturnSelfPointerArg(StoragePair* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Same lookup as GetPropertiesView; AssignPropertiesViewHandle uses it to read the source
	/// view.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PropertiesView GetPropertiesViewAlt(NativeHandle* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (PropertiesView)gcHandle.Target;
	}
	/// <summary>
	/// Single-element insert: forwards to InsertCopies with a count of 1 and returns the iterator
	/// that call fills in.
	/// </summary>
	internal unsafe static StorageIterator* InsertAtPosition(StoragePair* self, StorageIterator* result, StorageConstIterator _Where, bool* _Val)
	{
		InsertCopies(self, result, _Where, 1UL, _Val);
		return result;
	}
	/// <summary>
	/// Copies nothing from _Al and returns self.
	/// </summary>
	internal unsafe static NativeEqualityOperator* ReturnSelfQueueAlloc(NativeEqualityOperator* self, NativeEqualityOperator* _Al)
	{
		return self;
	}
	internal unsafe static NativeEqualityOperator* ReturnSelfQueue(NativeEqualityOperator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static uint** ReturnSelfUintPointer(uint** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Returns the address the iterator slot holds; nothing is read through it.
	/// </summary>
	internal unsafe static uint* DereferenceUintIterator(uint** _It)
	{
		return *_It;
	}
	internal unsafe static uint* DereferenceUintSentinel(uint** _Se)
	{
		return *_Se;
	}
	/// <summary>
	/// The guard's first word is a buffer address, and zero means there is nothing to release.
	/// FreeStorageBuffer runs only for a non-zero address, and the word is not cleared afterwards.
	/// </summary>
	internal unsafe static void FreeBufferIfAllocated(BufferGuard* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0UL)
		{
			FreeStorageBuffer(buffer);
		}
	}
	/// <summary>
	/// Capacities above MaxElementCount go to ThrowStorageLengthError before any memory is touched;
	/// otherwise ReallocateStorage performs the resize to exactly _Newcapacity.
	/// </summary>
	internal unsafe static void ReserveCapacity(StorageCore* self, ulong _Newcapacity)
	{
		if (_Newcapacity > MaxElementCount(self))
		{
			ThrowStorageLengthError();
		}
		ReallocateStorage(self, _Newcapacity);
	}
	internal unsafe static uint* ReturnSelfUint(uint* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// The allocator is not read; this copies one 32-bit value into place.
	/// </summary>
	internal unsafe static void AssignUintValue(NativeEqualityOperator* allocator, uint* _Ptr, uint* source)
	{
		*_Ptr = *source;
	}
	/// <summary>
	/// Copies the value and returns the destination, so the call can be chained.
	/// </summary>
	internal unsafe static uint* CopyUintValue(uint* _Location, uint* source)
	{
		*_Location = *source;
		return _Location;
	}
	/// <summary>
	/// Placement form for the query-editor scope: returns _Where and allocates nothing.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, QueryEditorScope.__clr_placement_new_t tag)
	{
		return _Where;
	}
	internal unsafe static void NoOpDestroyQueryEditorView(IPropertyQueryEditorView* self)
	{
	}
	/// <summary>
	/// The handle in the record's first word is turned back into the editor view; a zero word
	/// throws at the conversion.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PropertyQueryEditorView GetPropertyQueryEditorView(WindowRecord* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (PropertyQueryEditorView)gcHandle.Target;
	}
	/// <summary>
	/// Releases the handle and zeros the word, ending this record's hold on the view.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeQueryEditorViewHandle(WindowRecord* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// A normal GCHandle keeps the view alive until FreeQueryEditorViewHandle runs on this record.
	/// Any word already in the record is overwritten without being freed.
	/// </summary>
	internal unsafe static WindowRecord* AllocateQueryEditorViewHandle(WindowRecord* self, PropertyQueryEditorView view)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(view);
		*(void**)self = intPtr.ToPointer();
		return self;
	}
	/// <summary>
	/// Casts the handle target to the interface, so any object implementing
	/// IGuiPropertyQueryEditorView is accepted; a null target yields null.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static IfcViewer.IGuiPropertyQueryEditorView GetGuiPropertyQueryEditorView(NativeBuffer* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		return (IfcViewer.IGuiPropertyQueryEditorView)gcHandle.Target;
	}
	/// <summary>
	/// Frees the handle and zeros the buffer's first word.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal unsafe static void FreeGuiQueryEditorViewHandle(NativeBuffer* self)
	{
		IntPtr intPtr = new IntPtr(*(long*)self);
		GCHandle gcHandle = (GCHandle)intPtr;
		gcHandle.Free();
		*(long*)self = 0L;
	}
	/// <summary>
	/// Gives self a new handle to source's target, so each buffer must be freed separately.
	/// </summary>
	[SpecialName]
	internal unsafe static NativeBuffer* CopyGuiQueryEditorViewHandle(NativeBuffer* self, NativeBuffer* source)
	{
		IntPtr intPtr = new IntPtr(*(long*)source);
		object target = ((GCHandle)intPtr).Target;
		intPtr = (IntPtr)GCHandle.Alloc(target);
		*(void**)self = intPtr.ToPointer();
		return self;
	}
	/// <summary>
	/// Placement delete pairs with the placement new below; because nothing was allocated there,
	/// there is nothing to release.
	/// </summary>
	internal unsafe static void delete(void* _Where, void* _Ptr, ContextMenuScope.__clr_placement_new_t tag)
	{
	}
	internal unsafe static void* PlacementNew(ulong size, void* _Where, ContextMenuScope.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// The list's memory is treated as a ContextMenuTree, and destruction is clearing that tree.
	/// </summary>
	internal unsafe static void DestroyContextMenuList(ContextMenuList* self)
	{
		ClearContextMenuTree((ContextMenuTree*)self);
	}
	/// <summary>
	/// The context menu is treated as starting with its item vector. Assignment copies source's
	/// items into self through CopyContextMenuItems and returns self.
	/// </summary>
	[SpecialName]
	internal unsafe static Zoom.ContextMenu* AssignContextMenu(Zoom.ContextMenu* self, Zoom.ContextMenu* source)
	{
		CopyContextMenuItems((ContextMenuItemVector*)self, (ContextMenuItemVector*)source);
		return self;
	}
	internal unsafe static void DestroyContextMenu(Zoom.ContextMenu* self)
	{
		DestroyContextMenuItems((ContextMenuItemVector*)self);
	}
	internal unsafe static Zoom.ContextMenu* CastToContextMenu(ContextMenuHolder* self)
	{
		return (Zoom.ContextMenu*)self;
	}
	/// <summary>
	/// The iterator's first word is a node address, and the node's value lies 32 bytes past it.
	/// That value is returned as a WideString pointer.
	/// </summary>
	internal unsafe static WideString* GetContextMenuHead(ListConstIterator* self)
	{
		return (WideString*)(*(long*)self + 32L);
	}
	/// <summary>
	/// The same address is passed as both the value holder and the node allocator, because
	/// FreeListNodes needs both views of one tree.
	/// </summary>
	internal unsafe static void ClearContextMenuTree(ContextMenuTree* self)
	{
		FreeListNodes((ListValueHolder*)self, (ListNodeAllocator*)self);
	}
	/// <summary>
	/// Forwards the whole copy to CopyContextMenuTree and returns self for chaining.
	/// </summary>
	internal unsafe static ContextMenuList* AssignContextMenuList(ContextMenuList* self, ContextMenuList* _Right)
	{
		CopyContextMenuTree((ContextMenuTree*)self, (ContextMenuTree*)_Right);
		return self;
	}
	/// <summary>
	/// The vector's first word is the address of its first item.
	/// </summary>
	internal unsafe static ContextMenuItem* GetContextMenuItemHead(ContextMenuItemVector* self)
	{
		return *(ContextMenuItem**)self;
	}
	internal unsafe static void DestroyContextMenuItemList(ContextMenuItemVector* self)
	{
		DestroyContextMenuItems(self);
	}
	/// <summary>
	/// Nodes are 112 bytes apart from the start address in the first word. For example, _Pos 2
	/// gives start + 224. _Pos is not range-checked.
	/// </summary>
	internal unsafe static PropertyQueryTreeNode* GetPropertyQueryNodeAt(PropertyQueryNodeVector* self, ulong _Pos)
	{
		return (PropertyQueryTreeNode*)((long)(_Pos * 112UL) + *(long*)self);
	}
	internal unsafe static PropertyQueryTreeNode* GetPropertyQueryNodeHead(PropertyQueryNodeVector* self)
	{
		return *(PropertyQueryTreeNode**)self;
	}
	internal unsafe static void DestroyPropertyQueryNodeList(PropertyQueryNodeVector* self)
	{
		DestroyPropertyQueryNodes(self);
	}
	/// <summary>
	/// Only the node pointer is stored; the list argument is ignored.
	/// </summary>
	internal unsafe static ListIterator* InitializeTreeIterator(ListIterator* self, ListNode* node, ListValueHolder* list)
	{
		*(ListNode**)self = node;
		return self;
	}
	/// <summary>
	/// Item destruction always runs. Bit 0 of flags additionally frees the 24-byte object itself.
	/// Self is returned in both cases, so after a call with that bit set the returned pointer must
	/// not be dereferenced.
	/// </summary>
	internal unsafe static void* DeleteContextMenu(Zoom.ContextMenu* self, uint flags)
	{
		DestroyContextMenuItems((ContextMenuItemVector*)self);
		if ((flags & 1U) != 0U)
		{
			delete(self, 24UL);
		}
		return self;
	}
	/// <summary>
	/// Same pattern as DeleteContextMenu: DisposeMessageBox always runs, and bit 0 of flags also
	/// frees the 40-byte block.
	/// </summary>
	internal unsafe static void* DeleteMessageBox(CommonMessageBox* self, uint flags)
	{
		DisposeMessageBox(self);
		if ((flags & 1U) != 0U)
		{
			delete(self, 40UL);
		}
		return self;
	}
	internal unsafe static void DestroyStringList(StringList* self)
	{
		ClearStringTree((StringTree*)self);
	}
	internal unsafe static void DestroyNodeList(NodeList* self)
	{
		ClearNodeTree((NodeTree*)self);
	}
	internal unsafe static CommonMessageBox* ReturnSelfMessageBox(CommonMessageBox* _Arg)
	{
		return _Arg;
	}
	internal unsafe static ContextMenuList* ReturnSelfContextMenuList(ContextMenuList* _Arg)
	{
		return _Arg;
	}
	internal unsafe static ContextMenuItem* ReturnSelfContextMenuItem(ContextMenuItem* _Ptr)
	{
		return _Ptr;
	}
	internal unsafe static PropertyQueryTreeNode* ReturnSelfQueryTreeNode(PropertyQueryTreeNode* _Ptr)
	{
		return _Ptr;
	}
	/// <summary>
	/// Both tree destructors reduce to clearing the tree; no extra memory is freed here.
	/// </summary>
	internal unsafe static void DestroyNodeTree(NodeTree* self)
	{
		ClearNodeTree(self);
	}
	internal unsafe static void DestroyStringTree(StringTree* self)
	{
		ClearStringTree(self);
	}
	/// <summary>
	/// Stores only the node pointer; the list argument is ignored.
	/// </summary>
	internal unsafe static ListConstIterator* InitializeListIterator(ListConstIterator* self, ListNode* _Pnode, ListValueHolder* _Plist)
	{
		*(ListNode**)self = _Pnode;
		return self;
	}
	internal unsafe static ListNodeAllocator* ReturnSelfListAlloc(ListNodeAllocator* self, ListNodeAllocator* _Al)
	{
		return self;
	}
	/// <summary>
	/// Reinterprets the tree as its value holder at the same address.
	/// </summary>
	internal unsafe static ListValueHolder* CastToTreeNode(ContextMenuTree* self)
	{
		return (ListValueHolder*)self;
	}
	internal unsafe static ListValueHolder* CastToTreeNodeAlt(ContextMenuTree* self)
	{
		return (ListValueHolder*)self;
	}
	/// <summary>
	/// Reinterprets the tree as its node allocator at the same address, the second view
	/// ClearContextMenuTree passes to FreeListNodes.
	/// </summary>
	internal unsafe static ListNodeAllocator* CastToListNode(ContextMenuTree* self)
	{
		return (ListNodeAllocator*)self;
	}
	internal unsafe static ListNodeAllocator* CastToListNodeAlt(ContextMenuTree* self)
	{
		return (ListNodeAllocator*)self;
	}
	internal unsafe static ContextMenuItemAllocator* ReturnSelfVectorAlloc(ContextMenuItemAllocator* self, ContextMenuItemAllocator* _Al)
	{
		return self;
	}
	internal unsafe static ContextMenuItemAllocator* CastToContextMenuItemList(ContextMenuItemVector* self)
	{
		return (ContextMenuItemAllocator*)self;
	}
	internal unsafe static PropertyQueryNodeAllocator* ReturnSelfQueryAlloc(PropertyQueryNodeAllocator* self, PropertyQueryNodeAllocator* _Al)
	{
		return self;
	}
	internal unsafe static PropertyQueryNodeAllocator* CastToQueryTreeNodeList(PropertyQueryNodeVector* self)
	{
		return (PropertyQueryNodeAllocator*)self;
	}
	/// <summary>
	/// The three allocator assignments below copy nothing and return self.
	/// </summary>
	[SpecialName]
	internal unsafe static ContextMenuItemAllocator* AssignVectorAllocator(ContextMenuItemAllocator* self, ContextMenuItemAllocator* other)
	{
		return self;
	}
	[SpecialName]
	internal unsafe static PropertyQueryNodeAllocator* AssignQueryAllocator(PropertyQueryNodeAllocator* self, PropertyQueryNodeAllocator* other)
	{
		return self;
	}
	[SpecialName]
	internal unsafe static ListNodeAllocator* AssignListAllocator(ListNodeAllocator* self, ListNodeAllocator* other)
	{
		return self;
	}
	internal unsafe static ListIterator* ReturnSelfTreeIterator(ListIterator* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// A single list node is always 64 bytes, the same size DeallocateListNodes uses per node.
	/// </summary>
	internal unsafe static void DeallocateListNode(ListNodeAllocator* _Al, ListNode* _Ptr)
	{
		DeallocateBytes(_Ptr, 64UL);
	}
	internal unsafe static ListNodeAllocator* ReturnSelfListArg(ListNodeAllocator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static ContextMenuItemAllocator* ReturnSelfVectorArg(ContextMenuItemAllocator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static ContextMenuItem** ReturnSelfContextMenuItemPointer(ContextMenuItem** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Returns the item address held by the iterator slot.
	/// </summary>
	internal unsafe static ContextMenuItem* DereferenceContextMenuItemIterator(ContextMenuItem** _It)
	{
		return *_It;
	}
	internal unsafe static ContextMenuItem* DereferenceContextMenuItemSentinel(ContextMenuItem** _Se)
	{
		return *_Se;
	}
	internal unsafe static PropertyQueryNodeAllocator* ReturnSelfQueryArg(PropertyQueryNodeAllocator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static PropertyQueryTreeNode** ReturnSelfQueryNodePointer(PropertyQueryTreeNode** _Arg)
	{
		return _Arg;
	}
	internal unsafe static PropertyQueryTreeNode* DereferenceQueryNodeIterator(PropertyQueryTreeNode** _It)
	{
		return *_It;
	}
	internal unsafe static PropertyQueryTreeNode* DereferenceQueryNodeSentinel(PropertyQueryTreeNode** _Se)
	{
		return *_Se;
	}
	internal unsafe static ListValueHolder* ReturnSelfTreeNode(ListValueHolder* _Val)
	{
		return _Val;
	}
	internal unsafe static ListValueHolder* ReturnSelfTreeNodeAlt(ListValueHolder* _Val)
	{
		return _Val;
	}
	internal unsafe static ListNodeAllocator* ReturnSelfListNode(ListNodeAllocator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static WideString* ReturnSelfValue(WideString* _Val)
	{
		return _Val;
	}
	internal unsafe static ListNodeAllocator* CastToListNodeSecond(ListAllocatorHolder* self)
	{
		return (ListNodeAllocator*)self;
	}
	internal unsafe static ListNodeAllocator* CastToListNodeThird(ListAllocatorHolder* self)
	{
		return (ListNodeAllocator*)self;
	}
	/// <summary>
	/// Overwrites the tree's first word with a fresh head node from AllocateListHead. Any head
	/// previously stored there is not released by this call.
	/// </summary>
	internal unsafe static void ResetContextMenuTreeHead(ContextMenuTree* self)
	{
		*(ListNode**)self = AllocateListHead((ListNodeAllocator*)self);
	}
	internal unsafe static NodeRef* ReturnSelfTreeBase(ContextMenuTree* self, NodeRef* node)
	{
		return node;
	}
	internal unsafe static ContextMenuItemAllocator* CastToVectorNode(ContextMenuItemVectorHolder* self)
	{
		return (ContextMenuItemAllocator*)self;
	}
	/// <summary>
	/// Only a non-zero first word is treated as an item vector and destroyed; the word itself is
	/// left as it is.
	/// </summary>
	internal unsafe static void FreeVectorBufferIfAllocated(ContextMenuItemBufferGuard* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0UL)
		{
			DestroyContextMenuItems((ContextMenuItemVector*)buffer);
		}
	}
	internal unsafe static ContextMenuItemAllocator* CastToContextMenuItemListAlt(ContextMenuItemVector* self)
	{
		return (ContextMenuItemAllocator*)self;
	}
	/// <summary>
	/// Capacities above GetMaxContextMenuItemCount go to ThrowContextMenuLengthError before
	/// ReallocateContextMenuItems runs.
	/// </summary>
	internal unsafe static void ReserveContextMenuItemCapacity(ContextMenuItemVector* self, ulong _Newcapacity)
	{
		if (_Newcapacity > GetMaxContextMenuItemCount(self))
		{
			ThrowContextMenuLengthError();
		}
		ReallocateContextMenuItems(self, _Newcapacity);
	}
	/// <summary>
	/// Context-menu items are 72 bytes each, so 4 items release 288 bytes.
	/// </summary>
	internal unsafe static void DeallocateContextMenuItems(ContextMenuItemAllocator* self, ContextMenuItem* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 72UL);
	}
	internal unsafe static PropertyQueryNodeAllocator* CastToQueryList(PropertyQueryNodeVectorHolder* self)
	{
		return (PropertyQueryNodeAllocator*)self;
	}
	/// <summary>
	/// Same guard as FreeVectorBufferIfAllocated, applied to a property-query node vector.
	/// </summary>
	internal unsafe static void FreeQueryBufferIfAllocated(PropertyQueryNodeBufferGuard* self)
	{
		ulong buffer = (ulong)(*(long*)self);
		if (buffer != 0UL)
		{
			DestroyPropertyQueryNodes((PropertyQueryNodeVector*)buffer);
		}
	}
	internal unsafe static PropertyQueryNodeAllocator* CastToQueryListAlt(PropertyQueryNodeVector* self)
	{
		return (PropertyQueryNodeAllocator*)self;
	}
	/// <summary>
	/// Capacities above GetMaxPropertyQueryNodeCount go to ThrowQueryNodeLengthError; otherwise
	/// ReallocatePropertyQueryNodes resizes.
	/// </summary>
	internal unsafe static void ReservePropertyQueryNodeCapacity(PropertyQueryNodeVector* self, ulong _Newcapacity)
	{
		if (_Newcapacity > GetMaxPropertyQueryNodeCount(self))
		{
			ThrowQueryNodeLengthError();
		}
		ReallocatePropertyQueryNodes(self, _Newcapacity);
	}
	/// <summary>
	/// Property-query nodes are 112 bytes each, so 3 nodes release 336 bytes.
	/// </summary>
	internal unsafe static void DeallocatePropertyQueryNodes(PropertyQueryNodeAllocator* self, PropertyQueryTreeNode* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 112UL);
	}
	/// <summary>
	/// The allocator is not read; the string is constructed in place through ConstructWideString.
	/// </summary>
	internal unsafe static void ConstructListValue(ListNodeAllocator* allocator, WideString* _Ptr, WideString* source)
	{
		ConstructWideString(_Ptr, source);
	}
	internal unsafe static void AssignNodePointer(ListNode** _Obj, ListNode** source)
	{
		*_Obj = *source;
	}
	internal unsafe static ListNode** ReturnSelfNodePointer(ListNode** _Arg)
	{
		return _Arg;
	}
	internal unsafe static ListNode** ReturnSelfNodePointerAlt(ListNode** _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Same shape as ConstructListValue, but it goes through ConstructWideStringMove instead of
	/// ConstructWideString.
	/// </summary>
	internal unsafe static void ConstructListValueAlt(ListNodeAllocator* allocator, WideString* _Ptr, WideString* source)
	{
		ConstructWideStringMove(_Ptr, source);
	}
	/// <summary>
	/// Word exchange for list-node slots: stores the new pointer and returns the one it replaced.
	/// </summary>
	internal unsafe static ListNode* ExchangeNodePointer(ListNode** _Val, ListNode** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (ListNode*)previous;
	}
	internal unsafe static void NoOpDestroyNodePointer(ListNode** _Obj)
	{
	}
	internal unsafe static Utf8String* ReturnSelfFlagArg(Utf8String* _Arg)
	{
		return _Arg;
	}
	internal unsafe static StringList* ReturnSelfStringArg(StringList* _Arg)
	{
		return _Arg;
	}
	internal unsafe static Utf8String* ReturnSelfFlagArgAlt(Utf8String* _Arg)
	{
		return _Arg;
	}
	internal unsafe static StringList* ReturnSelfStringArgAlt(StringList* _Arg)
	{
		return _Arg;
	}
	internal unsafe static NodeList* ReturnSelfNodeArg(NodeList* _Arg)
	{
		return _Arg;
	}
	internal unsafe static NodeList* ReturnSelfNodeArgAlt(NodeList* _Arg)
	{
		return _Arg;
	}
	internal unsafe static ContextMenuItem** ReturnSelfContextMenuItemArg(ContextMenuItem** _Arg)
	{
		return _Arg;
	}
	internal unsafe static PropertyQueryTreeNode** ReturnSelfQueryNodeArg(PropertyQueryTreeNode** _Arg)
	{
		return _Arg;
	}
	internal unsafe static ContextMenuItem* ReturnSelfContextMenuItemValue(ContextMenuItem* _Ptr)
	{
		return _Ptr;
	}
	/// <summary>
	/// Calls DeleteContextMenuItem with flags 0 rather than freeing memory here; the vector's
	/// buffer is released separately through DeallocateContextMenuItems.
	/// </summary>
	internal unsafe static void ClearContextMenuItem(ContextMenuItemAllocator* allocator, ContextMenuItem* _Ptr)
	{
		DeleteContextMenuItem(_Ptr, 0U);
	}
	internal unsafe static PropertyQueryTreeNode* ReturnSelfQueryNodeValue(PropertyQueryTreeNode* _Ptr)
	{
		return _Ptr;
	}
	/// <summary>
	/// The allocator is not read; cleanup is left to DisposePropertyQueryTreeNode.
	/// </summary>
	internal unsafe static void DisposeQueryNodeItem(PropertyQueryNodeAllocator* allocator, PropertyQueryTreeNode* _Ptr)
	{
		DisposePropertyQueryTreeNode(_Ptr);
	}
	/// <summary>
	/// Same exchange as ExchangeNodePointer, taking the new value through an untyped pointer.
	/// </summary>
	internal unsafe static ListNode* ExchangeNodePointerAlt(ListNode** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (ListNode*)previous;
	}
	/// <summary>
	/// Swap through a temporary; passing the same slot twice leaves it unchanged.
	/// </summary>
	internal unsafe static void SwapNodePointers(ListNode** _Left, ListNode** _Right)
	{
		ListNode* previous = *_Left;
		*_Left = *_Right;
		*_Right = previous;
	}
	/// <summary>
	/// The 16-byte block is freed only when _Dealloc is true; otherwise the call does nothing.
	/// </summary>
	internal unsafe static void FreeBlockIfRequested(DeletableBlock* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(self, 16UL);
		}
	}
	internal unsafe static void FreeBlockIfRequestedAlt(DeletableBlockAlt* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(self, 16UL);
		}
	}
	/// <summary>
	/// The self-check matters: clearing first and then copying from the same list would empty
	/// _Right before CopyNodeTree reads it. Self-assignment therefore leaves the list as it is.
	/// </summary>
	internal unsafe static NodeList* AssignNodeList(NodeList* self, NodeList* _Right)
	{
		if (self != _Right)
		{
			ClearNodeTree((NodeTree*)self);
			CopyNodeTree((NodeTree*)self, (NodeTree*)_Right);
		}
		return self;
	}
	/// <summary>
	/// 64 bytes per list node, so 5 nodes release 320 bytes.
	/// </summary>
	internal unsafe static void DeallocateListNodes(ListNodeAllocator* _Al, ListNode* _Ptr, ulong _Count)
	{
		DeallocateBytes(_Ptr, _Count * 64UL);
	}
	internal unsafe static NodeRef* CastToTreeBase(ContextMenuTree* self)
	{
		return (NodeRef*)self;
	}
	/// <summary>
	/// 2^58 - 1 pairs with 64-byte list nodes, so the largest count times 64 still fits in a ulong.
	/// </summary>
	internal unsafe static ulong GetMaxTreeNodeCount(ContextMenuTree* self)
	{
		return 288230376151711743UL;
	}
	internal unsafe static WideString* ReturnSelfValueAlt(WideString* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Same clear-then-copy with a self-check as AssignNodeList, applied to string trees.
	/// </summary>
	internal unsafe static StringList* AssignStringList(StringList* self, StringList* _Right)
	{
		if (self != _Right)
		{
			ClearStringTree((StringTree*)self);
			CopyStringTree((StringTree*)self, (StringTree*)_Right);
		}
		return self;
	}
	internal unsafe static ContextMenuItemAllocator* CastToVectorNodeAlt(ContextMenuItemVectorHolder* self)
	{
		return (ContextMenuItemAllocator*)self;
	}
	/// <summary>
	/// 256204778801521550 * 72 = 18446744073709551600, the largest count of 72-byte items whose
	/// byte size fits in a ulong.
	/// </summary>
	internal unsafe static ulong GetMaxContextMenuItemCount(ContextMenuItemVector* self)
	{
		return 256204778801521550UL;
	}
	internal unsafe static PropertyQueryNodeAllocator* CastToQueryListSecond(PropertyQueryNodeVectorHolder* self)
	{
		return (PropertyQueryNodeAllocator*)self;
	}
	/// <summary>
	/// 164703072086692425 * 112 = 18446744073709551600, the largest count of 112-byte query nodes
	/// whose byte size fits in a ulong.
	/// </summary>
	internal unsafe static ulong GetMaxPropertyQueryNodeCount(PropertyQueryNodeVector* self)
	{
		return 164703072086692425UL;
	}
	internal unsafe static BaseArgument* ReturnSelfBaseArg(BaseArgument* self)
	{
		return self;
	}
	internal unsafe static BaseArgumentAlt* ReturnSelfBaseArgAlt(BaseArgumentAlt* self)
	{
		return self;
	}
}
