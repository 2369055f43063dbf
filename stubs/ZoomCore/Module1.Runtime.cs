// Stands in for the C runtime and C++ standard library functions of the native viewer core that
// the bridge code calls under short names (operator new/delete, memmove, wmemcmp, the length
// errors, and the std::string/wstring, vector, list, map and set members). Strings are real
// (see NativeString); vectors are the native {first, last, end} triple; the node-based
// containers (lists, maps, sets, trees) keep their elements in the stand-in's dictionary.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
	// ---- heap --------------------------------------------------------------------------------

	internal static void* @new(ulong size) => NativeHeap.Alloc(size);

	internal static void delete(void* pointer, ulong size) => NativeHeap.Free(pointer);

	/// <summary>The allocation path for blocks of 4096 bytes and more.</summary>
	internal static void* olf(ulong size) => NativeHeap.Alloc(size);

	internal static void ooi(void* pointer, ulong size) => NativeHeap.Free(pointer);

	internal static void ooi(void* pointer, int size) => NativeHeap.Free(pointer);

	internal static void DeallocateBytes(void* pointer, ulong size) => NativeHeap.Free(pointer);

	internal static void FreeStorageBuffer(ulong buffer) => NativeHeap.Free((void*)buffer);

	internal static int* malloc(ulong size) => (int*)NativeHeap.Alloc(size);

	internal static void free(void* pointer) => NativeHeap.Free(pointer);

	internal static int* ClrAlloc(ulong size) => (int*)NativeHeap.Alloc(size);

	internal static void ClrFree(int* pointer) => NativeHeap.Free(pointer);

	internal static int* AllocateNative(ulong size) => (int*)NativeHeap.Alloc(size);

	internal static void FreeNative(void* pointer) => NativeHeap.Free(pointer);

	internal static void memmove(void* destination, void* source, ulong count)
	{
		Buffer.MemoryCopy(source, destination, count, count);
	}

	internal static int wmemcmp(char* left, char* right, ulong count)
	{
		for (ulong i = 0; i < count; i++)
		{
			if (left[i] != right[i])
				return left[i] < right[i] ? -1 : 1;
		}
		return 0;
	}

	/// <summary>Copies [first, last) to dest and returns the end of the copy.</summary>
	internal static uint* wes(uint* first, uint* last, uint* dest)
	{
		long n = last - first;
		Buffer.MemoryCopy(first, dest, n * 4, n * 4);
		return dest + n;
	}

	internal static uint* wey(uint* first, uint* last, uint* dest) => wes(first, last, dest);

	internal static byte* wew(byte* first, byte* last, byte* dest)
	{
		long n = last - first;
		Buffer.MemoryCopy(first, dest, n, n);
		return dest + n;
	}

	// ---- length errors -----------------------------------------------------------------------

	internal static void ols() => throw new InvalidOperationException("string too long");

	/// <summary>
	/// The stub throws a .NET InvalidOperationException here and in the other "too long" helpers
	/// below, whereas the C++ library reports these length errors with std::length_error.
	/// </summary>
	internal static void otm() => throw new InvalidOperationException("vector too long");

	/// <summary>
	/// The C++ library throws std::bad_array_new_length here; the stub throws a .NET
	/// OutOfMemoryException instead.
	/// </summary>
	internal static void ThrowBadArrayLength() => throw new OutOfMemoryException("bad array new length");

	internal static void ThrowContextMenuLengthError() => throw new InvalidOperationException("vector too long");

	internal static void ThrowQueryNodeLengthError() => throw new InvalidOperationException("vector too long");

	internal static void ThrowStorageLengthError() => throw new InvalidOperationException("vector too long");

	// ---- strings -----------------------------------------------------------------------------

	internal static char* acgz(std.NativeWideStringNode* s) => NativeString.WideChars(s);

	internal static sbyte* acgy(std.NativeStringNode* s) => NativeString.NarrowChars(s);

	/// <summary>Copy-constructs a wide string.</summary>
	internal static void ache(std.WideString* s, std.WideString* source) => NativeString.InitWide(s, NativeString.ReadWide(source));

	internal static void ConstructWideString(std.WideString* s, std.WideString* source) => ache(s, source);

	internal static void ConstructWideStringMove(std.WideString* s, std.WideString* source) => NativeString.MoveRaw(s, source);

	/// <summary>Assigns a wide string.</summary>
	internal static void uux(std.WideString* s, std.WideString* source) => NativeString.AssignWide(s, NativeString.ReadWide(source));

	internal static void AssignNodeLinks(std.WideString* s, std.WideString* source) => uux(s, source);

	/// <summary>Assigns a narrow string.</summary>
	internal static void acgx(std.Utf8String* s, std.Utf8String* source) => NativeString.AssignNarrow(s, NativeString.ReadNarrow(source));

	/// <summary>Appends one byte to a narrow string.</summary>
	internal static void xdl(std.Utf8String* s, sbyte ch)
	{
		// Unlike std::string::push_back, which stores the byte as it is, this rebuilds the whole
		// string through a UTF-8 decode. A byte that does not complete a valid UTF-8 sequence is
		// therefore not kept as the raw byte.
		int n = (int)NativeString.Length(s);
		byte[] bytes = new byte[n + 1];
		System.Runtime.InteropServices.Marshal.Copy((IntPtr)NativeString.NarrowChars(s), bytes, 0, n);
		bytes[n] = (byte)ch;
		NativeString.AssignNarrow(s, System.Text.Encoding.UTF8.GetString(bytes));
	}

	internal static bool opz(std.WideString* left, std.WideString* right) => NativeString.ReadWide(left) == NativeString.ReadWide(right);

	internal static bool web(std.Utf8String* left, std.Utf8String* right) => NativeString.ReadNarrow(left) == NativeString.ReadNarrow(right);

	// ---- vectors: {first, last, end} ---------------------------------------------------------

	/// <summary>Moves a vector's elements into a new buffer of newCapacity elements.</summary>
	private static void ReallocateVector(void* vector, ulong newCapacity, ulong stride)
	{
		byte** v = (byte**)vector;
		ulong used = (ulong)(v[1] - v[0]);
		byte* buffer = (byte*)NativeHeap.Alloc(newCapacity * stride);
		if (v[0] != null)
		{
			Buffer.MemoryCopy(v[0], buffer, used, used);
			NativeHeap.Free(v[0]);
		}
		v[0] = buffer;
		v[1] = buffer + used;
		v[2] = buffer + newCapacity * stride;
	}

	private static void FreeVector(void* vector)
	{
		byte** v = (byte**)vector;
		NativeHeap.Free(v[0]);
		v[0] = v[1] = v[2] = null;
	}

	private static void CopyVector(void* vector, void* source)
	{
		byte** v = (byte**)vector;
		byte** s = (byte**)source;
		ulong used = (ulong)(s[1] - s[0]);
		v[0] = (byte*)NativeHeap.Alloc(used);
		Buffer.MemoryCopy(s[0], v[0], used, used);
		v[1] = v[2] = v[0] + used;
	}

	internal static void ReallocateContextMenuItems(ContextMenuItemVector* self, ulong newCapacity) => ReallocateVector(self, newCapacity, 72);

	internal static void ReallocatePropertyQueryNodes(PropertyQueryNodeVector* self, ulong newCapacity) => ReallocateVector(self, newCapacity, 112);

	internal static void ReallocateStorage(StorageCore* self, ulong newCapacity) => ReallocateVector(self, newCapacity, 4);

	internal static ulong MaxElementCount(StorageCore* self) => ulong.MaxValue / 4;

	internal static void ovs(std.NativePropertyVector* self, ulong newCapacity) => ReallocateVector(self, newCapacity, 8);

	internal static void DestroyContextMenuItems(ContextMenuItemVector* self) => FreeVector(self);

	internal static void DestroyPropertyQueryNodes(PropertyQueryNodeVector* self) => FreeVector(self);

	internal static void ose(std.NativePropertyVector* self) => FreeVector(self);

	/// <summary>Releases the object an owner handle holds.</summary>
	internal static void ose(ulong owned) => NativeHeap.Free((void*)owned);

	internal static void osb(std.NativePropertyVectorProxy* self, std.NativePropertyAllocator* allocator) => FreeVector(self);

	internal static void CopyContextMenuItems(ContextMenuItemVector* self, ContextMenuItemVector* source) => CopyVector(self, source);

	/// <summary>Destroys one menu item in place.</summary>
	internal static void DeleteContextMenuItem(ContextMenuItem* item, uint flags) => NativeHeap.Drop(item);

	/// <summary>vector&lt;bool&gt;::insert: count copies of *value at where.</summary>
	internal static void InsertCopies(StoragePair* self, StorageIterator* result, StorageConstIterator where, ulong count, bool* value)
	{
		List<long> items = NativeHeap.Items(self);
		for (ulong i = 0; i < count; i++)
			items.Add(*value ? 1 : 0);
		*(StorageConstIterator*)result = where;
	}

	// ---- node-based containers: a head node, elements kept by the stand-in -------------------

	private static long NewHead(void* container, ulong nodeSize)
	{
		NativeHeap.Items(container).Clear();
		return (long)NativeHeap.Alloc(nodeSize);
	}

	private static void Add(void* container, long value) => NativeHeap.Items(container).Add(value);

	/// <summary>The node of a kept element, or the head (end) when there is none.</summary>
	private static long Find(void* container, long key)
	{
		// Unlike a real map or set lookup, which returns the node that holds the key, this hands
		// back the key value itself as the "node" when it is kept. Only a miss gives the head
		// pointer read from the container's first field.
		return NativeHeap.Items(container).Contains(key) ? key : *(long*)container;
	}

	private static void DestroyContainer(void* container)
	{
		NativeHeap.Drop(container);
	}

	internal static ListNode* AllocateListHead(ListNodeAllocator* self) => (ListNode*)NewHead(self, 24);

	internal static long upr(std.RangeView* self) => NewHead(self, 32);

	internal static long upt(std.ValueRangeView* self) => NewHead(self, 32);

	internal static long otl(std.NativePropertyAllocator* self) => NewHead(self, 48);

	internal static std.NativePropertyValueNode* ouu(std.NativePropertyAllocator* self, long head, ulong* value)
	{
		var node = (std.NativePropertyValueNode*)NativeHeap.Alloc(48);
		*(ulong*)((byte*)node + 32) = *value;
		Add(self, *(long*)value);
		return node;
	}

	internal static void FreeListNodes(ListValueHolder* self, ListNodeAllocator* allocator) => DestroyContainer(self);

	internal static void ClearNodeTree(NodeTree* self) => DestroyContainer(self);

	internal static void ClearStringTree(StringTree* self) => DestroyContainer(self);

	internal static void CopyNodeTree(NodeTree* self, NodeTree* source) => NativeHeap.CopyState(self, source);

	internal static void CopyStringTree(StringTree* self, StringTree* source) => NativeHeap.CopyState(self, source);

	internal static void CopyContextMenuTree(ContextMenuTree* self, ContextMenuTree* source) => NativeHeap.CopyState(self, source);

	internal static void uli(std.bqp* self, std.RangeView* range) => DestroyContainer(self);

	internal static void ulk(std.bqt* self, std.ValueRangeView* range) => DestroyContainer(self);

	internal static long ulm(std.NativePropertyVectorBase* self, ulong* key) => Find(self, (long)*key);

	internal static void ConflictRangeHolderPushBack(std.NativeConflictRangeHolder* self, ulong* value) => Add(self, (long)*value);

	internal static void ulw(std.bqe* self, std.bqe* source) => NativeHeap.CopyState(self, source);

	internal static void uht(std.RawStorage* self, int* value) => Add(self, *value);

	/// <summary>
	/// Only the key's first eight bytes are copied into the pair. The value argument is ignored,
	/// whereas std::pair's piecewise constructor builds both members.
	/// </summary>
	internal static void uqw(std.bsd* pair, std.piecewise_construct_t* tag, std.PointerCell* key, std.QkHandle* value)
	{
		*(long*)pair = *(long*)key;
	}

	/// <summary>Constructs a type-tree record (entity, object type, name) at the node.</summary>
	internal static std.NodeRecord* uya(std.NodeRecord* node, ulong* entity, Viewer.IfcObjectType* type, std.WideString* name)
	{
		NativeHeap.Set(node, new object[] { *entity, *type, NativeString.ReadWide(name) });
		return node;
	}

	internal static std.NodeRecord* utx(std.NodeAllocator* allocator, ulong* entity, Viewer.IfcObjectType* type, std.WideString* name)
	{
		var node = (std.NodeRecord*)NativeHeap.Alloc(64);
		Add(allocator, (long)node);
		return uya(node, entity, type, name);
	}

	internal static void uyr(std.NodeRecord* left, std.NodeRecord* right)
	{
		NativeHeap.TryGet(left, out object[] l);
		NativeHeap.TryGet(right, out object[] r);
		if (r != null) NativeHeap.Set(left, r); else NativeHeap.Drop(left);
		if (l != null) NativeHeap.Set(right, l); else NativeHeap.Drop(right);
	}

	internal static void uyy(std.NodeRecord* node, std.NodeRecord* source) => NativeHeap.MoveState(node, source);

	internal static void uuo(std.NodeAllocator* self) => DestroyContainer(self);

	internal static TreeNodeEntityInfo* uuc(std.EntityAllocator* self, TreeNodeEntityInfo* info)
	{
		Add(self, (long)info);
		return info;
	}

	internal static void uur(std.btf* self, std.btf* source) => NativeHeap.MoveState(self, source);

	internal static void uuu(std.EntityAllocator* self) => DestroyContainer(self);

	internal static void vbc(std.TypesNodeAllocator* self) => DestroyContainer(self);

	internal static long wbw(std.KeyedSource* self, int* key) => Find(self, *key);

	internal static void wbx(std.CarTarget* self, std.CarSource* source) => DestroyContainer(self);

	internal static void wda(std.CauHandle* self) => DestroyContainer(self);

	internal static void wna(std.bwh* self, std.bwh* source) => NativeHeap.CopyState(self, source);

	internal static void woo(std.ccy* self, byte* value) => Add(self, *value);

	internal static void wpc(std.ckj* self, uint value) => Add(self, value);

	internal static void wpv(std.cly* self) => DestroyContainer(self);

	internal static void wqw(std.asv* self, SelectedNodeParameters* value) => Add(self, (long)value);

	internal static void wrb(std.blp* self) => DestroyContainer(self);

	internal static void wrw(std.blk* self) => DestroyContainer(self);

	internal static void wse(std.wf* self) => DestroyContainer(self);

	internal static void xbh(std.cok* self) => DestroyContainer(self);

	/// <summary>Stores a bound call's arguments (two ints and a text).</summary>
	internal static void xbp(std.coi* self, std._Exact_args_t tag, int* first, int* second, std.WideString* text)
	{
		NativeHeap.Set(self, new object[] { *first, *second, NativeString.ReadWide(text) });
	}

	internal static void wxk(std.coc* self, int* first, int* second, std.WideString* text)
	{
		NativeHeap.Set(self, new object[] { *first, *second, NativeString.ReadWide(text) });
	}

	internal static void xbg(std.coc* self, d.cod* function, ViewerViewAdapter** target, std.coe* first, std.cof* second, std.cog* third, bool* flag)
	{
		NativeHeap.Set(self, new object[] { (long)function, (long)*target, *flag });
	}

	// ---- conflict maps and sets --------------------------------------------------------------

	internal static void ozs(ContextMenuStripVisitor* visitor, std.NativeConflictVisitorHolder* holder) => Add(visitor, (long)holder);

	internal static ulong* ozt(std.NativeConflictRangeHolder* holder, ulong* offset)
	{
		*offset += 1;
		return offset;
	}

	internal static void ozu(std.NativeConflictGroupSetNode* self, std.NativeConflictGroupSetHead* head) => DestroyContainer(self);

	internal static void ozw(std.FloatValue* self, std.NativeConflictTypeIterator* result, ulong* value)
	{
		Add(self, (long)*value);
		*(ulong*)result = *value;
	}

	internal static void pak(std.ConflictGroupBuffer* self, Viewer.ConflictGroup** value) => Add(self, (long)*value);

	internal static void paq(std.ConflictTypeBuffer* self, Viewer.ConflictType* value) => Add(self, (long)value);

	internal static long pav(std.EntryRaw* self, std.NativeConflictKeyValue* key) => Find(self, *(long*)key);

	internal static void paw(std.NativeConflictRecordBase* self, std.EntryBuffer* buffer) => DestroyContainer(self);

	internal static long paz(std.NativeConflictRecordSet* self, Viewer.ConflictGroup** key) => Find(self, (long)*key);

	internal static void pba(std.NativeConflictRecordSetBase* self, std.NativeConflictRecordSetNode* node) => DestroyContainer(self);

	internal static void pbi(std.NativeConflictGroupVector* self, std.NativeConflictKeyValue* value) => Add(self, *(long*)value);

	internal static void pbz(std.NativeConflictGroupSetBase* self, std.NativeConflictGroupSetBase* source) => NativeHeap.CopyState(self, source);

	internal static void pcb(std.LargeBuffer* self) => DestroyContainer(self);

	internal static void pcc(std.NativeConflictTypeNode* self) => DestroyContainer(self);

	internal static void pcd(std.FloatValue* self, std.FloatValue* source) => NativeHeap.CopyState(self, source);

	internal static void pch(std.NativeConflictGroupList* self) => DestroyContainer(self);

	internal static void pcj(std.NativeConflictTypeBaseVector* self) => DestroyContainer(self);

	internal static void pcl(std.ConflictGroupBuffer* self) => DestroyContainer(self);

	internal static void pcn(std.ConflictTypeBuffer* self) => DestroyContainer(self);

	internal static void pcr(std.EntryRaw* self, std.EntryRaw* source) => NativeHeap.CopyState(self, source);

	internal static void pcv(std.NativeConflictRecordSet* self, std.NativeConflictRecordSet* source) => NativeHeap.CopyState(self, source);

	internal static void pcy(std.NativeConflictGroupStorage* self) => DestroyContainer(self);

	internal static void pdb(std.NativeConflictGroupVector* self) => DestroyContainer(self);
}
