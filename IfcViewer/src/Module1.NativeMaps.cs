/*
 * Low-level helpers on Module1 that work directly on native memory: they copy, exchange and swap
 * pointer-sized slots, allocate and release fixed-size nodes, address elements by fixed stride,
 * keep managed views behind GCHandle slots, and binary-search RadTreeNode collections by text.
 * Most helpers return their argument or reinterpret the same address as another type, because a
 * container's data, comparer and allocator are all read from the container's own starting address.
 * Each Allocate* helper checks the count against a cap and then calls AllocateBytesChecked with
 * count times the element size. The matching Deallocate/Release helper passes ooi the same
 * product, so the same count and stride must be used on both sides. Handle slots must go through
 * Allocate, then Assign or Get, then Free, in that order.
 */
using System;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;

internal partial class Module1
{
	/// <summary>
	/// Has no managed body. FindLastOfChars passes its haystack and needle pointers and their
	/// lengths straight through, and gets back a position rather than a pointer.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong __std_find_last_of_trivial_pos_2(void* p0, ulong p1, void* p2, ulong p3);

	/// <summary>
	/// FindLastChar passes the range bounds and the character, widened to ushort, and casts the
	/// returned address back to char*.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* __std_find_last_trivial_2(void* p0, void* p1, ushort p2);

	/// <summary>
	/// Returns the pointer unchanged with no copy or check, so null comes back as null; the other
	/// Forward, Move, Unwrap and AddressOf helpers below behave the same way.
	/// </summary>
	internal unsafe static std.boi* ForwardKeyCompare(std.boi* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bob* ForwardLargeNodeAllocator(std.bob* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the old pointer before overwriting the slot with the raw 64-bit word at _New_val.
	/// Reversing those two steps would return the new pointer instead of the old one. _New_val
	/// itself is left as it was.
	/// </summary>
	internal unsafe static std.bom* ExchangeLargeNode(std.bom** _Val, void** _New_val)
	{
		std.bom* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static std.bnv* ExchangeSmallNode(std.bnv** _Val, void** _New_val)
	{
		std.bnv* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// The body is empty, so destroying a stored value has no effect; node memory is reclaimed only
	/// through the Deallocate/Release helpers.
	/// </summary>
	internal unsafe static void DestroyNodeValue(std.bnz* unused, std.bpc* _Ptr)
	{
	}

	/// <summary>
	/// Swaps through a temporary. If both arguments point at the same slot, the value comes out
	/// unchanged.
	/// </summary>
	internal unsafe static void SwapSmallNodes(std.bnv** _Left, std.bnv** _Right)
	{
		std.bnv* _Tmp = *_Left;
		*(long*)_Left = *(long*)_Right;
		*_Right = _Tmp;
	}

	internal unsafe static void SwapLargeNodes(std.bom** _Left, std.bom** _Right)
	{
		std.bom* _Tmp = *_Left;
		*(long*)_Left = *(long*)_Right;
		*_Right = _Tmp;
	}

	/// <summary>
	/// Hands ooi the block with a byte size of _Count * 48, so _Count must match the count given to
	/// AllocateSmallNodes; for example, 3 nodes give 144 bytes. The allocator argument is never
	/// read.
	/// </summary>
	internal unsafe static void DeallocateSmallNodes(std.bnz* _Al, std.bnv* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 48);
	}

	/// <summary>
	/// No offset is applied, so the tree's data, its comparer (GetSmallTreeCompare) and its
	/// allocator (GetSmallNodeAllocator) all resolve to the tree's own address.
	/// </summary>
	internal unsafe static std.bnw* GetSmallTreeData(std.bnr* self)
	{
		return (std.bnw*)self;
	}

	internal unsafe static std.boi* GetSmallTreeCompare(std.bnr* self)
	{
		return (std.boi*)self;
	}

	/// <summary>
	/// Does not read self. This is (2^64 - 1) / 48 rounded down: 384307168202282325 * 48 =
	/// 18446744073709551600, which still fits in a ulong. AllocateSmallNodes checks the same cap.
	/// </summary>
	internal unsafe static ulong SmallTreeMaxSize(std.bnr* self)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Large nodes use a 64-byte stride, so _Count = 2 passes 128 bytes. Keep this multiplier in
	/// step with AllocateLargeNodes and ReleaseLargeNodes.
	/// </summary>
	internal unsafe static void DeallocateLargeNodes(std.bob* _Al, std.bom* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 64);
	}

	internal unsafe static std.boa* GetLargeTreeData(std.bnt* self)
	{
		return (std.boa*)self;
	}

	internal unsafe static std.boi* GetLargeTreeCompare(std.bnt* self)
	{
		return (std.boi*)self;
	}

	/// <summary>
	/// This is (2^64 - 1) / 64 rounded down, which is 2^58 - 1, matching the 64-byte stride.
	/// </summary>
	internal unsafe static ulong LargeTreeMaxSize(std.bnt* self)
	{
		return 288230376151711743uL;
	}

	/// <summary>
	/// Orders by the stored SmartViewSet* addresses, compared as unsigned 64-bit values, not by
	/// content. Two slots holding the same pointer are not less than each other, so they count as
	/// equivalent keys.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SmartViewSetLess(std.boi* self, SmartViewSet** _Left, SmartViewSet** _Right)
	{
		return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right)) ? true : false;
	}

	/// <summary>
	/// No validation of first or last is performed.
	/// </summary>
	internal unsafe static void VerifySmartViewSetRange(std.bnl* self, SmartViewSet** first, SmartViewSet** last)
	{
	}

	/// <summary>
	/// This is (2^64 - 1) / 8 rounded down, which is 2^61 - 1, because each element is one 8-byte
	/// pointer (see AllocateSmartViewSets).
	/// </summary>
	internal unsafe static ulong SmartViewSetVectorMaxSize(std.bnl* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static void VerifySmartViewRange(std.bnk* self, SmartView** first, SmartView** last)
	{
	}

	internal unsafe static ulong SmartViewVectorMaxSize(std.bnk* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Ignores other and returns self, so copying this allocator transfers no state.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.bnz* SmallNodeAllocatorCopy(std.bnz* self, std.bnz* other)
	{
		return self;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.bob* LargeNodeAllocatorCopy(std.bob* self, std.bob* other)
	{
		return self;
	}

	internal unsafe static std.bnv** ForwardSmallNodePointer(std.bnv** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Writes the source pointer into storage at _Location as one raw word. The Construct, Place,
	/// Assign and Initialize helpers for pointer slots all perform this same one-word copy.
	/// </summary>
	internal unsafe static std.bnv** ConstructSmallNodePointer(std.bnv** _Location, std.bnv** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	/// <summary>
	/// Stores the address _This_arg itself, not the SmartViewSet* it points to, so the tuple refers
	/// to the caller's slot. GetSmartViewSetFromTuple reads that address back, and it is valid only
	/// while the slot exists.
	/// </summary>
	internal unsafe static std.boo* ConstructSmartViewSetTuple(std.boo* self, std._Exact_args_t unused, SmartViewSet** _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static std.bom** ForwardLargeNodePointer(std.bom** _Val)
	{
		return _Val;
	}

	internal unsafe static std.bom** MoveLargeNodePointer(std.bom** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bom** ConstructLargeNodePointer(std.bom** _Location, std.bom** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static SmartViewSet** ForwardSmartViewSet(SmartViewSet** _Val)
	{
		return _Val;
	}

	internal unsafe static SmartViewSet** ConstructSmartViewSet(SmartViewSet** _Location, SmartViewSet** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	/// <summary>
	/// Unlike the Forward helpers, this performs one load: it returns the SmartViewSet** stored at
	/// _Val.
	/// </summary>
	internal unsafe static SmartViewSet** DereferenceSmartViewSet(SmartViewSet*** _Val)
	{
		return *_Val;
	}

	internal unsafe static SmartView** ForwardSmartView(SmartView** _Val)
	{
		return _Val;
	}

	internal unsafe static SmartView** ConstructSmartView(SmartView** _Location, SmartView** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static SmartView** DereferenceSmartView(SmartView*** _Val)
	{
		return *_Val;
	}

	internal unsafe static SmartView** PlaceSmartView(SmartView** _Location, SmartView** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static void DestroyNodeValueAt(std.bpc* _Location)
	{
	}

	internal unsafe static void AssignSmallNodePointer(std.bnv** _Obj, std.bnv** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.bnv** MoveSmallNodePointer(std.bnv** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignLargeNodePointer(std.bom** _Obj, std.bom** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.bom** AddressOfLargeNodePointer(std.bom** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bnw* ForwardSmallTreeData(std.bnw* _Val)
	{
		return _Val;
	}

	internal unsafe static std.boa* ForwardLargeTreeData(std.boa* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Empty, as is ReleaseLargeTreeProxy, so releasing either tree proxy frees nothing.
	/// </summary>
	internal unsafe static void ReleaseSmallTreeProxy(std.bpk* self)
	{
	}

	internal unsafe static void ReleaseLargeTreeProxy(std.bpj* self)
	{
	}

	internal unsafe static std.boi* GetCompareFromSmallTraits(std.boq* self)
	{
		return (std.boi*)self;
	}

	internal unsafe static ulong SmallNodeAllocatorMaxSize(std.bnz* allocator)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// The count is checked before the multiply, so whenever the check passes, _Count * 48 cannot
	/// wrap past 2^64. Above the cap, ols is called first. For _Count = 4 the request to
	/// AllocateBytesChecked is 192 bytes.
	/// </summary>
	internal unsafe static std.bnv* AllocateSmallNodes(std.bnz* self, ulong _Count)
	{
		if (_Count > 384307168202282325uL)
		{
			ols();
		}
		return (std.bnv*)AllocateBytesChecked(_Count * 48);
	}

	/// <summary>
	/// Performs the same byte computation as DeallocateSmallNodes; both must receive the count that
	/// was used at allocation.
	/// </summary>
	internal unsafe static void ReleaseSmallNodes(std.bnz* self, std.bnv* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 48);
	}

	internal unsafe static std.bnz* SmallNodeAllocatorCopy(std.bnz* self)
	{
		return self;
	}

	/// <summary>
	/// Same address as the tree, like every other accessor on a container part.
	/// </summary>
	internal unsafe static std.bnz* GetSmallNodeAllocator(std.bnr* self)
	{
		return (std.bnz*)self;
	}

	internal unsafe static std.boi* GetCompareFromLargeTraits(std.bor* self)
	{
		return (std.boi*)self;
	}

	internal unsafe static ulong LargeNodeAllocatorMaxSize(std.bob* allocator)
	{
		return 288230376151711743uL;
	}

	/// <summary>
	/// Uses the same guard at 64 bytes per node: _Count = 2 requests 128 bytes, and any count up to
	/// 2^58 - 1 multiplies without wrapping.
	/// </summary>
	internal unsafe static std.bom* AllocateLargeNodes(std.bob* self, ulong _Count)
	{
		if (_Count > 288230376151711743uL)
		{
			ols();
		}
		return (std.bom*)AllocateBytesChecked(_Count * 64);
	}

	internal unsafe static void ReleaseLargeNodes(std.bob* self, std.bom* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 64);
	}

	internal unsafe static std.bob* LargeNodeAllocatorCopy(std.bob* self)
	{
		return self;
	}

	internal unsafe static std.bob* GetLargeNodeAllocator(std.bnt* self)
	{
		return (std.bob*)self;
	}

	internal unsafe static ulong SmartViewSetAllocatorMaxSize(std.bod* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong SmartViewAllocatorMaxSize(std.bof* allocator)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static std.bod* GetSmartViewSetAllocator(std.bnl* self)
	{
		return (std.bod*)self;
	}

	/// <summary>
	/// Requests _Count pointer slots of 8 bytes each; for example, 10 sets request 80 bytes. This
	/// routine writes no slot itself; ConstructSmartViewSet fills them one at a time.
	/// </summary>
	internal unsafe static SmartViewSet** AllocateSmartViewSets(std.bod* self, ulong _Count)
	{
		if (_Count > 2305843009213693951uL)
		{
			ols();
		}
		return (SmartViewSet**)AllocateBytesChecked(_Count * 8);
	}

	internal unsafe static std.bof* GetSmartViewAllocator(std.bnk* self)
	{
		return (std.bof*)self;
	}

	/// <summary>
	/// Works like AllocateSmartViewSets, with the same 8-byte stride and cap.
	/// </summary>
	internal unsafe static SmartView** AllocateSmartViews(std.bof* self, ulong _Count)
	{
		if (_Count > 2305843009213693951uL)
		{
			ols();
		}
		return (SmartView**)AllocateBytesChecked(_Count * 8);
	}

	/// <summary>
	/// The iterator is a single word holding the element address, so copying or comparing iterators
	/// copies or compares positions.
	/// </summary>
	internal unsafe static std.bpl* ConstructSmartViewSetIterator(std.bpl* self, SmartViewSet** _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	internal unsafe static SmartViewSet** UnwrapSmartViewSet(SmartViewSet** _Val)
	{
		return _Val;
	}

	internal unsafe static SmartViewSet*** ForwardSmartViewSetPointer(SmartViewSet*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static SmartView** UnwrapSmartView(SmartView** _Val)
	{
		return _Val;
	}

	internal unsafe static SmartView*** ForwardSmartViewPointer(SmartView*** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bnv** AddressOfSmallNodePointer(std.bnv** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bnv** PlaceSmallNodePointer(std.bnv** _Location, std.bnv** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static std.bom** PlaceLargeNodePointer(std.bom** _Location, std.bom** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static std.bnz* GetSmallNodeAllocatorFromHolder(std.bov* self)
	{
		return (std.bnz*)self;
	}

	internal unsafe static std.bob* GetLargeNodeAllocatorFromHolder(std.bow* self)
	{
		return (std.bob*)self;
	}

	internal unsafe static std.bod* GetSmartViewSetAllocatorFromHolder(std.boe* self)
	{
		return (std.bod*)self;
	}

	internal unsafe static std.bof* GetSmartViewAllocatorFromHolder(std.bog* self)
	{
		return (std.bof*)self;
	}

	/// <summary>
	/// Reads the tuple's first word back as the slot address stored by ConstructSmartViewSetTuple.
	/// </summary>
	internal unsafe static SmartViewSet** GetSmartViewSetFromTuple(std.boo* _Tuple)
	{
		return *(SmartViewSet***)_Tuple;
	}

	internal unsafe static std.boo* ForwardSmartViewSetTuple(std.boo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Obtains no memory: _Where is returned as given and size is ignored, and the caller
	/// constructs into that storage.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, l.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Empty: x and y are discarded and the adapter is not touched.
	/// </summary>
	internal unsafe static void SetSmartViewPropertiesPosition(SmartViewPropertiesViewAdapter* self, float x, float y)
	{
	}

	/// <summary>
	/// The slot holds a GCHandle stored as a raw 64-bit value. It is rebuilt with the explicit
	/// IntPtr conversion, and its Target is cast to SmartViewPropertiesView. A null target returns
	/// null, and a target of another type throws InvalidCastException. A zero slot throws
	/// InvalidOperationException during the conversion, so the slot must hold a live handle.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static SmartViewPropertiesView GetSmartViewPropertiesView(NativeHandle4* self)
	{
		GCHandle handle = (GCHandle)new IntPtr((void*)(*(long*)self));
		return (SmartViewPropertiesView)handle.Target;
	}

	/// <summary>
	/// Copies by target, not by handle. It reads r's view and sets it as the Target of self's
	/// existing handle, so the two slots keep separate handles to the same object. self must
	/// already hold an allocated handle.
	/// </summary>
	internal unsafe static NativeHandle4* AssignSmartViewPropertiesHandle(NativeHandle4* self, NativeHandle4* r)
	{
		SmartViewPropertiesView sVPropsView = ReadSmartViewPropertiesView(r);
		GCHandle handle = (GCHandle)new IntPtr((void*)(*(long*)self));
		handle.Target = sVPropsView;
		return self;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot, so a later Get or Free on the same slot throws
	/// InvalidOperationException on the zero conversion instead of reusing a freed handle value.
	/// </summary>
	[System.Security.SecurityCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeSmartViewPropertiesHandle(NativeHandle4* self)
	{
		GCHandle handle = (GCHandle)new IntPtr((void*)(*(long*)self));
		handle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Creates a normal handle with a null target and stores its IntPtr in the slot. Until Assign
	/// sets a target, GetSmartViewPropertiesView returns null. Call Free once when finished.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	[System.Diagnostics.DebuggerStepThrough]
	internal unsafe static NativeHandle4* AllocateSmartViewPropertiesHandle(NativeHandle4* self)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(null);
		*(long*)self = (long)((void*)handlePointer);
		return self;
	}

	/// <summary>
	/// The buffer start is the first word of self, and the address is start + _Pos * 16; for
	/// example, _Pos = 3 gives start + 48. No bounds check is made.
	/// </summary>
	internal unsafe static Viewer.Color* ColorAt(std.bpo* self, ulong _Pos)
	{
		return (Viewer.Color*)((long)_Pos * 16L + (long)(*(long*)self));
	}

	/// <summary>
	/// Unlike its neighbours, this adds _Pos without scaling, so _Pos acts as a byte offset: _Pos =
	/// 3 gives start + 3.
	/// </summary>
	internal unsafe static AutoColorSortState* SortStateAt(std.RuleBuffer* self, ulong _Pos)
	{
		return (AutoColorSortState*)((long)_Pos + (long)(*(long*)self));
	}

	/// <summary>
	/// Uses a 32-byte stride, so _Pos = 2 gives start + 64.
	/// </summary>
	internal unsafe static std.WideString* WideStringAt(std.BlockHeader* self, ulong _Pos)
	{
		return (std.WideString*)((long)_Pos * 32L + (long)(*(long*)self));
	}

	/// <summary>
	/// Uses a 4-byte stride, so _Pos = 5 gives start + 20. IntData returns the start itself, which
	/// equals IntAt(self, 0).
	/// </summary>
	internal unsafe static int* IntAt(std.RawStorage* self, ulong _Pos)
	{
		return (int*)((long)_Pos * 4L + (long)(*(long*)self));
	}

	internal unsafe static int* IntData(std.RawStorage* self)
	{
		return (int*)(*(long*)self);
	}

	/// <summary>
	/// Passes the storage and the value's address to uht.
	/// </summary>
	internal unsafe static void PushBackInt(std.RawStorage* self, int* _Val)
	{
		uht(self, _Val);
	}

	internal unsafe static int* ExchangeIntPointer(int** _Val, void** _New_val)
	{
		int* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Performs the same decode as GetSmartViewPropertiesView. AssignSmartViewPropertiesHandle uses
	/// this one to read the source view.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static SmartViewPropertiesView ReadSmartViewPropertiesView(NativeHandle4* self)
	{
		GCHandle handle = (GCHandle)new IntPtr((void*)(*(long*)self));
		return (SmartViewPropertiesView)handle.Target;
	}

	internal unsafe static std.RawAllocator* ForwardRawAllocator(std.RawAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static int** ForwardIntPointer(int** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructInt(int* _Obj, int* source)
	{
		*_Obj = *source;
	}

	internal unsafe static void* PlacementNew(ulong size, void* _Where, q.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Tears down the base part first. Only when bit 0 of flags is set does it call delete on self
	/// with a 16-byte size. self is returned in both cases, so with flags 0 the object is torn down
	/// but its storage is left to the caller.
	/// </summary>
	internal unsafe static void* DeleteNativeEntityTable(std.NativeEntityTable* self, uint flags)
	{
		DestroyNativeEntityBase((std.NativeEntityBase*)self);
		if ((flags & 1u) != 0u)
		{
			delete(self, 16uL);
		}
		return self;
	}

	/// <summary>
	/// Performs the same base teardown as DeleteNativeEntityTable with flags 0, and never deletes
	/// the storage.
	/// </summary>
	internal unsafe static void DestroyNativeEntityTable(std.NativeEntityTable* self)
	{
		DestroyNativeEntityBase((std.NativeEntityBase*)self);
	}

	/// <summary>
	/// Orders nodes by Text, ignoring case, under current-culture rules; a null Text sorts before
	/// any string. LowerBound and UpperBound assume the collection is sorted by this same ordering.
	/// </summary>
	internal static int Compare(RadTreeNode a, RadTreeNode b)
	{
		string leftText = a.Text;
		string rightText = b.Text;
		return string.Compare(leftText, rightText, ignoreCase: true);
	}

	/// <summary>
	/// Binary search for the first index whose text is not less than node.Text. count is the width
	/// of the window that starts at first. Example with [a, b, b, c] and key b: middle 2 (b) gives
	/// count 2; middle 1 (b) gives count 1; middle 0 (a, less) gives first 1 and count 0; the
	/// result is 1. An empty collection returns 0, and a key above every text returns nodes.Count.
	/// </summary>
	internal static int LowerBound(RadTreeNodeCollection nodes, RadTreeNode node)
	{
		int count = nodes.Count;
		int half;
		int first;
		if (count <= 0)
		{
			first = 0;
		}
		else
		{
			first = 0;
			do
			{
				half = count / 2;
				int middle = half + first;
				if (string.Compare(nodes[middle].Text, node.Text, ignoreCase: true) < 0)
				{
					first = middle + 1;
					// Drops the middle element and everything before it, so the new window starts
					// just past middle and is count - half - 1 wide.
					count += -1 - half;
				}
				else
				{
					count = half;
				}
			}
			while (count > 0);
		}
		return first;
	}

	/// <summary>
	/// Mirror of LowerBound that returns the first index whose text is greater than node.Text,
	/// stepping over equal texts. With [a, b, b, c] and key b: middle 2 (b, not greater) gives
	/// first 3 and count 1; middle 3 (c) gives count 0; the result is 3. LowerBound up to
	/// UpperBound therefore spans the equal run, here indices 1 and 2.
	/// </summary>
	internal static int UpperBound(RadTreeNodeCollection nodes, RadTreeNode node)
	{
		int count = nodes.Count;
		int half;
		int first;
		if (count <= 0)
		{
			first = 0;
		}
		else
		{
			first = 0;
			do
			{
				half = count / 2;
				int middle = half + first;
				if (string.Compare(nodes[middle].Text, node.Text, ignoreCase: true) > 0)
				{
					count = half;
				}
				else
				{
					first = middle + 1;
					count += -1 - half;
				}
			}
			while (count > 0);
		}
		return first;
	}

	/// <summary>
	/// Reinterprets self as the list type at the same address. ReleaseRowIndices does the same for
	/// its list argument and ignores the adapter.
	/// </summary>
	internal unsafe static void DestroyRowIndices(std.bqb* self)
	{
		DestroyRowIndexList((std.bqe*)self);
	}

	internal unsafe static void ReleaseRowIndices(TreeViewAdapter* self, std.bqb* rowIndices)
	{
		DestroyRowIndexList((std.bqe*)rowIndices);
	}

	/// <summary>
	/// Empty: the entity value is discarded.
	/// </summary>
	internal unsafe static void HandleEntity(TreeViewAdapter* self, ulong entity)
	{
	}

	/// <summary>
	/// A vector iterator is one word holding the element address, and this loads that word.
	/// </summary>
	internal unsafe static ulong* GetVectorIteratorPointer(std.bpw* _It)
	{
		return *(ulong**)_It;
	}

	/// <summary>
	/// Passes the same address to uli as both the list data and its allocator.
	/// </summary>
	internal unsafe static void DestroyRowIndexList(std.bqe* self)
	{
		uli((std.bqp*)self, (std.RangeView*)self);
	}

	/// <summary>
	/// Passes the same address to ulk as both the entity data and its allocator.
	/// </summary>
	internal unsafe static void DestroyNativeEntityBase(std.NativeEntityBase* self)
	{
		ulk((std.bqt*)self, (std.ValueRangeView*)self);
	}

	/// <summary>
	/// Uses a 16-byte stride from the buffer start held in self's first word, with no bounds check.
	/// </summary>
	internal unsafe static Viewer.EntityRelationship* EntityRelationshipAt(std.bqh* self, ulong _Pos)
	{
		return (Viewer.EntityRelationship*)((long)_Pos * 16L + (long)(*(long*)self));
	}

	internal unsafe static ExtraViewsInfo* GetExtraViewsInfo(std.tt* self)
	{
		return (ExtraViewsInfo*)(*(long*)self);
	}

	/// <summary>
	/// Performs the same handle decode as for the properties view, but casts to ManagedTreeView.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal unsafe static ManagedTreeView GetManagedTreeView(NativeEntityBlock* self)
	{
		GCHandle handle = (GCHandle)new IntPtr((void*)(*(long*)self));
		return (ManagedTreeView)handle.Target;
	}

	/// <summary>
	/// Allocates a new normal handle to r's target instead of copying r's handle value. Each slot
	/// therefore owns its own handle and must be freed separately, and r must hold a live handle.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	internal unsafe static NativeEntityBlock* CopyManagedTreeHandle(NativeEntityBlock* self, NativeEntityBlock* r)
	{
		IntPtr handlePointer = (IntPtr)GCHandle.Alloc(((GCHandle)new IntPtr((void*)(*(long*)r))).Target);
		*(long*)self = (long)((void*)handlePointer);
		return self;
	}

	/// <summary>
	/// Passes both lists to ulw and returns self for chaining.
	/// </summary>
	internal unsafe static std.bqb* AssignRowIndices(std.bqb* self, std.bqb* _Right)
	{
		ulw((std.bqe*)self, (std.bqe*)_Right);
		return self;
	}

	/// <summary>
	/// Compares only the stored node addresses.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool PropertyIteratorsEqual(std.bqm* self, std.bqm* _Right)
	{
		return (*(long*)self == *(long*)_Right) ? true : false;
	}

	/// <summary>
	/// Stores the pointer ulm returns for _Keyval as the iterator in result.
	/// </summary>
	internal unsafe static std.bqm* FindProperty(std.NativePropertyVectorBase* self, std.bqm* result, ulong* _Keyval)
	{
		*(long*)result = (long)ulm(self, _Keyval);
		return result;
	}

	/// <summary>
	/// The end iterator is the container's first word, which is the value InitializePropertyHead
	/// writes there.
	/// </summary>
	internal unsafe static std.bqm* PropertyEnd(std.NativePropertyVectorBase* self, std.bqm* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Loads the buffer start from the holder's first word; ConflictRangeBegin wraps the same word
	/// in an iterator.
	/// </summary>
	internal unsafe static ulong* ConflictRangeData(std.NativeConflictRangeHolder* self)
	{
		return *(ulong**)self;
	}

	internal unsafe static std.bpw* ConflictRangeBegin(std.NativeConflictRangeHolder* self, std.bpw* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void PushBackConflict(std.NativeConflictRangeHolder* self, ulong* _Val)
	{
		ConflictRangeHolderPushBack(self, _Val);
	}

	/// <summary>
	/// Stores only the node address and drops owner, so the iterator keeps no link to its list.
	/// </summary>
	internal unsafe static std.bqn* ConstructRowIndexIterator(std.bqn* self, std.bqo* node, std.bqp* owner)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static std.bqm* ConstructPropertyIterator(std.bqm* self, std.NativePropertyValueNode* node, std.NativePropertyVectorProxy* owner)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// No check is made that _First and _Last belong to the same range.
	/// </summary>
	internal unsafe static void VerifyConflictRange(std.bpw* _First, std.bpw* _Last)
	{
	}

	internal unsafe static std.bqb* ForwardRowIndices(std.bqb* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ulong* ForwardUlongPointer(ulong* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.pq* ForwardTraitsHolder(std.pq* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bqz* ConstructRowIndexConstIterator(std.bqz* self, std.bqo* _Pnode, std.bqp* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static std.bqp* GetRowIndexListData(std.bqe* self)
	{
		return (std.bqp*)self;
	}

	internal unsafe static std.RangeView* GetRowIndexAllocator(std.bqe* self)
	{
		return (std.RangeView*)self;
	}

	internal unsafe static void OrphanPointerSlot(std.bqt* self, std.PointerSlot* _Ptr)
	{
	}

	internal unsafe static std.bqt* GetEntityData(std.NativeEntityBase* self)
	{
		return (std.bqt*)self;
	}

	internal unsafe static std.ValueRangeView* GetEntityAllocator(std.NativeEntityBase* self)
	{
		return (std.ValueRangeView*)self;
	}

	internal unsafe static ulong* UnwrapVectorIterator(std.bpw* self)
	{
		return *(ulong**)self;
	}

	/// <summary>
	/// Like the other iterator constructors, this stores only the element pointer; _Pvector is
	/// ignored.
	/// </summary>
	internal unsafe static std.bpw* ConstructVectorIterator(std.bpw* self, ulong* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static std.brf* ConstructPropertyConstIterator(std.brf* self, std.NativePropertyValueNode* _Pnode, std.NativePropertyVectorProxy* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.bqd* CopyRowIndexAllocator(std.bqd* self, std.bqd* other)
	{
		return self;
	}

	internal unsafe static std.bqn* ForwardRowIndexIterator(std.bqn* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// A row index node is 32 bytes, the same stride AllocateRowIndexNodes uses; entity nodes are
	/// 48 bytes.
	/// </summary>
	internal unsafe static void FreeRowIndexNode(std.RangeView* _Al, std.bqo* _Ptr)
	{
		ooi(_Ptr, 32uL);
	}

	internal unsafe static std.PointerSlot* ExchangePointerSlot(std.PointerSlot** _Val, std.PointerSlot** _New_val)
	{
		std.PointerSlot* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	/// <summary>
	/// Frees one entity node, 48 bytes. ReleaseEntityNode below computes the same size.
	/// </summary>
	internal unsafe static void FreeEntityNode(std.ValueRangeView* _Al, std.PointerSlot* _Ptr)
	{
		ooi(_Ptr, 48uL);
	}

	internal unsafe static void ReleaseEntityNode(std.ValueRangeView* _Al, std.PointerSlot* _Ptr)
	{
		ooi(_Ptr, 48uL);
	}

	internal unsafe static ulong* MoveUlongPointer(ulong* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PointerCell* ConstructPointerCell(std.PointerCell* self, ulong* value)
	{
		*(long*)self = (long)value;
		return self;
	}

	/// <summary>
	/// Passes the range and the character's UTF-16 code unit to the unmanaged search and casts the
	/// returned address back to char*.
	/// </summary>
	internal unsafe static char* FindLastChar(char* _First, char* _Last, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char _Val)
	{
		return (char*)__std_find_last_trivial_2(_First, _Last, _Val);
	}

	/// <summary>
	/// Lengths are passed through unchanged, and the return value is a position, not a pointer.
	/// </summary>
	internal unsafe static ulong FindLastOfChars(char* _Haystack, ulong _Haystack_length, char* _Needle, ulong _Needle_length)
	{
		return __std_find_last_of_trivial_pos_2(_Haystack, _Haystack_length, _Needle, _Needle_length);
	}

	internal unsafe static std.bqp* ForwardRowIndexListData(std.bqp* _Val)
	{
		return _Val;
	}

	internal unsafe static std.RangeView* ForwardRangeView(std.RangeView* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bqt* ForwardEntityData(std.bqt* _Val)
	{
		return _Val;
	}

	internal unsafe static uint* ForwardUint(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static std.RangeView* GetRangeViewFromHandle(std.RangeHandle* self)
	{
		return (std.RangeView*)self;
	}

	/// <summary>
	/// Writes the pointer upr returns for the list's own address into the list's first word.
	/// </summary>
	internal unsafe static void InitializeRowIndexHead(std.bqe* self)
	{
		*(long*)self = (long)upr((std.RangeView*)self);
	}

	/// <summary>
	/// Leaves result as it was passed: UintLess never reads its comparer argument, so there is
	/// nothing to copy.
	/// </summary>
	internal unsafe static std.bra* GetRowIndexCompare(std.bqe* self, std.bra* result)
	{
		return result;
	}

	internal unsafe static std.ValueRangeView* GetValueRangeViewFromHandle(std.ValueRangeHandle* self)
	{
		return (std.ValueRangeView*)self;
	}

	/// <summary>
	/// Writes the pointer upt returns into the entity container's first word, at the same address
	/// it reads from.
	/// </summary>
	internal unsafe static void InitializeEntityHead(std.NativeEntityBase* self)
	{
		*(long*)self = (long)upt((std.ValueRangeView*)self);
	}

	/// <summary>
	/// PropertyEnd later reads the word written here as the end iterator.
	/// </summary>
	internal unsafe static void InitializePropertyHead(std.NativePropertyVectorBase* self)
	{
		*(long*)self = (long)otl((std.NativePropertyAllocator*)self);
	}

	/// <summary>
	/// Compares exact code units, so 'a' and 'A' are not equal.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool CharsEqual([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char _Left, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char _Right)
	{
		return (_Left == _Right) ? true : false;
	}

	internal unsafe static uint* MoveUint(uint* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies 32 bits; the allocator argument is never read.
	/// </summary>
	internal unsafe static void ConstructUint(std.RangeView* unused, uint* _Ptr, uint* source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	internal unsafe static void AssignRowIndexNodePointer(std.bqo** _Obj, std.bqo** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.bqo** ForwardRowIndexNodePointer(std.bqo** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bqo** MoveRowIndexNodePointer(std.bqo** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the old node pointer after the slot takes the new one; see ExchangeLargeNode for why
	/// the read comes first.
	/// </summary>
	internal unsafe static std.bqo* ExchangeRowIndexNode(std.bqo** _Val, std.bqo** _New_val)
	{
		std.bqo* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static void ReleaseRowIndexNode(std.RangeView* _Al, std.bqo* _Ptr)
	{
		ooi(_Ptr, 32uL);
	}

	internal unsafe static void DestroyRowIndexNodePointer(std.bqo** _Obj)
	{
	}

	internal unsafe static std.bsd* ForwardEntityPair(std.bsd* _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyEntityPair(std.ValueRangeView* unused, std.bsd* _Ptr)
	{
	}

	internal unsafe static void DestroyPointerSlotPointer(std.PointerSlot** _Obj)
	{
	}

	/// <summary>
	/// The key is the pair's first member, so the pair's address is also the key's address.
	/// </summary>
	internal unsafe static ulong* GetEntityPairKey(std.bsd* _Val)
	{
		return (ulong*)_Val;
	}

	internal unsafe static std.PointerCell* InitializePointerCell(std.PointerCell* self, ulong* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static std.PointerCell* ForwardPointerCell(std.PointerCell* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Passes the piecewise tag and both argument packs to uqw; the allocator argument is never
	/// read.
	/// </summary>
	internal unsafe static void ConstructEntityPair(std.ValueRangeView* unused, std.bsd* _Ptr, std.piecewise_construct_t* tag, std.PointerCell* keyArgs, std.QkHandle* valueArgs)
	{
		uqw(_Ptr, tag, keyArgs, valueArgs);
	}

	internal unsafe static void AssignPointerSlotPointer(std.PointerSlot** _Obj, std.PointerSlot** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.PointerSlot** ForwardPointerSlotPointer(std.PointerSlot** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PointerSlot** MovePointerSlotPointer(std.PointerSlot** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignUlong(ulong* _Obj, ulong* source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static void ConstructIndex(std.IndexBuffer* unused, ulong* _Ptr, ulong* source)
	{
		*(long*)_Ptr = *(long*)source;
	}

	internal unsafe static std.bra* ForwardRowIndexCompare(std.bra* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.RangeView* MoveRangeView(std.RangeView* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.bra* MoveRowIndexCompare(std.bra* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativePropertyValueIterator* ForwardPropertyValueIterator(std.NativePropertyValueIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Works like ExchangePointerSlot but takes the new value through a void**.
	/// </summary>
	internal unsafe static std.PointerSlot* ReplacePointerSlot(std.PointerSlot** _Val, void** _New_val)
	{
		std.PointerSlot* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static std.bqo* ReplaceRowIndexNode(std.bqo** _Val, void** _New_val)
	{
		std.bqo* result = *_Val;
		*(long*)_Val = *(long*)_New_val;
		return result;
	}

	internal unsafe static void DestroyUint(std.RangeView* unused, uint* _Ptr)
	{
	}

	/// <summary>
	/// A self-swap leaves the node pointer unchanged.
	/// </summary>
	internal unsafe static void SwapRowIndexNodes(std.bqo** _Left, std.bqo** _Right)
	{
		std.bqo* _Tmp = *_Left;
		*(long*)_Left = *(long*)_Right;
		*_Right = _Tmp;
	}

	/// <summary>
	/// Uses 32 bytes per node, so _Count = 4 passes 128 bytes.
	/// </summary>
	internal unsafe static void DeallocateRowIndexNodes(std.RangeView* _Al, std.bqo* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 32);
	}

	internal unsafe static std.bqp* GetRowIndexListStorage(std.bqe* self)
	{
		return (std.bqp*)self;
	}

	internal unsafe static std.bra* GetRowIndexListCompare(std.bqe* self)
	{
		return (std.bra*)self;
	}

	/// <summary>
	/// This is (2^64 - 1) / 32 rounded down, which is 2^59 - 1, matching the 32-byte row index
	/// nodes.
	/// </summary>
	internal unsafe static ulong RowIndexListMaxSize(std.bqe* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static uint* AddressOfUint(uint* _Val)
	{
		return _Val;
	}

	internal unsafe static void DeallocateEntityNodes(std.ValueRangeView* _Al, std.PointerSlot* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 48);
	}

	internal unsafe static std.bqt* GetEntityStorage(std.NativeEntityBase* self)
	{
		return (std.bqt*)self;
	}

	internal unsafe static std.NativePropertyValueIterator* GetEntityKeyCompare(std.NativeEntityBase* self)
	{
		return (std.NativePropertyValueIterator*)self;
	}

	/// <summary>
	/// The same cap as the 48-byte entity nodes in EntityNodeAllocatorMaxSize.
	/// </summary>
	internal unsafe static ulong EntityMaxSize(std.NativeEntityBase* self)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// Compares the two 32-bit values as unsigned, so 4294967295 sorts above 1. self is never read.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool UintLess(std.bra* self, uint* _Left, uint* _Right)
	{
		return ((uint)(*(int*)_Left) < (uint)(*(int*)_Right)) ? true : false;
	}

	internal unsafe static ulong* AddressOfUlong(ulong* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Performs the same unsigned ordering on 64-bit keys, so any comparer instance behaves
	/// identically.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool UlongLess(std.NativePropertyValueIterator* self, ulong* _Left, ulong* _Right)
	{
		return ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right)) ? true : false;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.RangeView* CopyRangeView(std.RangeView* self, std.RangeView* other)
	{
		return self;
	}

	internal unsafe static void ConstructPropertyKey(std.NativePropertyAllocator* unused, ulong* _Ptr, ulong* source)
	{
		*(long*)_Ptr = *(long*)source;
	}

	internal unsafe static std.bqo** AddressOfRowIndexNodePointer(std.bqo** _Val)
	{
		return _Val;
	}

	internal unsafe static std.bqo** PlaceRowIndexNodePointer(std.bqo** _Location, std.bqo** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static void DestroyEntityPairAt(std.bsd* _Location)
	{
	}

	/// <summary>
	/// Stores _This_arg's address as one word, just as InitializePointerCell does.
	/// </summary>
	internal unsafe static std.PointerCell* ConstructPointerCellTuple(std.PointerCell* self, std._Exact_args_t unused, ulong* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static std.PointerSlot** AddressOfPointerSlotPointer(std.PointerSlot** _Val)
	{
		return _Val;
	}

	internal unsafe static std.PointerSlot** UnwrapPointerSlotPointer(std.PointerSlot** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PointerSlot** PlacePointerSlotPointer(std.PointerSlot** _Location, std.PointerSlot** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static ulong* PlaceUlong(ulong* _Location, ulong* source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}

	internal unsafe static void DestroyUintAt(uint* _Location)
	{
	}

	internal unsafe static void InitializeRowIndexNodePointer(std.bqo** _Obj, std.bqo** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.bqo** UnwrapRowIndexNodePointer(std.bqo** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void InitializePointerSlotPointer(std.PointerSlot** _Obj, std.PointerSlot** source)
	{
		*(long*)_Obj = *(long*)source;
	}

	internal unsafe static std.bqp* UnwrapRowIndexListData(std.bqp* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bqt* UnwrapEntityData(std.bqt* _Val)
	{
		return _Val;
	}

	internal unsafe static std.bra* GetRowIndexCompareFromTraits(std.bro* self)
	{
		return (std.bra*)self;
	}

	internal unsafe static ulong RowIndexNodeAllocatorMaxSize(std.RangeView* allocator)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// For example, _Count = 5 requests 160 bytes; release the block with the same count.
	/// </summary>
	internal unsafe static std.bqo* AllocateRowIndexNodes(std.RangeView* self, ulong _Count)
	{
		if (_Count > 576460752303423487uL)
		{
			ols();
		}
		return (std.bqo*)AllocateBytesChecked(_Count * 32);
	}

	internal unsafe static void ReleaseRowIndexNodes(std.RangeView* self, std.bqo* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 32);
	}

	internal unsafe static std.RangeView* CopyRangeView(std.RangeView* self)
	{
		return self;
	}

	internal unsafe static std.RangeView* GetRowIndexNodeAllocator(std.bqe* self)
	{
		return (std.RangeView*)self;
	}

	internal unsafe static std.NativePropertyValueIterator* GetEntityCompareFromTraits(std.brp* self)
	{
		return (std.NativePropertyValueIterator*)self;
	}

	internal unsafe static ulong EntityNodeAllocatorMaxSize(std.ValueRangeView* allocator)
	{
		return 384307168202282325uL;
	}

	/// <summary>
	/// For example, _Count = 2 requests 96 bytes; ReleaseEntityNodes must be given the same count.
	/// </summary>
	internal unsafe static std.PointerSlot* AllocateEntityNodes(std.ValueRangeView* self, ulong _Count)
	{
		if (_Count > 384307168202282325uL)
		{
			ols();
		}
		return (std.PointerSlot*)AllocateBytesChecked(_Count * 48);
	}

	internal unsafe static void ReleaseEntityNodes(std.ValueRangeView* self, std.PointerSlot* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 48);
	}

	internal unsafe static std.ValueRangeView* CopyValueRangeView(std.ValueRangeView* self)
	{
		return self;
	}

	internal unsafe static std.ValueRangeView* GetEntityNodeAllocator(std.NativeEntityBase* self)
	{
		return (std.ValueRangeView*)self;
	}

	internal unsafe static std.NativePropertyAllocator* PropertyAllocatorPassThrough(std.NativePropertyAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// A fixed cap returned without reading self.
	/// </summary>
	internal unsafe static ulong PropertyVectorMaxSize(std.NativePropertyVectorBase* self)
	{
		return 461168601842738790uL;
	}

	/// <summary>
	/// Stores _Arg's address in the tuple's single word.
	/// </summary>
	internal unsafe static std.bsl* ConstructKeyTuple(std.bsl* self, ulong* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	internal unsafe static std.bqo** PassRowIndexNodePointer(std.bqo** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Uses the same one-word copy as the other Place and Construct helpers and returns _Location.
	/// </summary>
	internal unsafe static std.bqo** StoreRowIndexNodePointer(std.bqo** _Location, std.bqo** source)
	{
		*(long*)_Location = *(long*)source;
		return _Location;
	}
}
