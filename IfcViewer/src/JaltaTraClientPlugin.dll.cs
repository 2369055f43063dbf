/*
 * Provides the pointer-level helpers that native container, iterator and allocator code in the
 * viewer plugin calls, plus bridges from native handles to managed view objects. Most helpers
 * treat the first eight bytes of a struct as a stored pointer: constructors write a node or
 * container address there, and the advance, compare, dereference and exchange helpers read or
 * update that same slot. Allocation turns an element count into bytes with a fixed element size,
 * guards the larger sizes against overflow, and calls AllocateBytesChecked. Frees hand the block
 * to ooi with a per-element size, so the count passed to a free must equal the count that was
 * allocated. Managed objects are reached through GCHandle values kept in native slots, which must
 * hold a live handle before any getter reads them.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Copies only the 8-byte pointer value from source into _Location and returns _Location so the
    /// call can be chained; the cde object itself is not touched, and both slots then refer to it.
    /// </summary>
    internal static unsafe std.cde** StoreCdePointer(std.cde** _Location, std.cde** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    /// <summary>
    /// Returns the same address; no bwh object is copied or moved.
    /// </summary>
    internal static unsafe std.bwh* ForwardBwh(std.bwh* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty body, so it leaves the memory at _Location as it is, whatever pointer it gets.
    /// </summary>
    internal static unsafe void DestroyCid(std.cid* _Location)
    {
    }

    /// <summary>
    /// The same 8-byte pointer copy as StoreCdePointer, but for cge and with no result.
    /// </summary>
    internal static unsafe void CopyCgePointer(std.cge** _Obj, std.cge** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std._Ref_count_base** ForwardRefCountBase(std._Ref_count_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ICommonMessageBox** ForwardCommonMessageBox(ICommonMessageBox** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ICursorFacade** ForwardCursorFacade(ICursorFacade** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the bwh address as an AnalyticsLocation with no offset or conversion, so both
    /// views share one address; AsAnalyticsLocation does exactly the same.
    /// </summary>
    internal static unsafe AnalyticsLocation* ToAnalyticsLocation(std.bwh* _Val)
    {
        return (AnalyticsLocation*)_Val;
    }

    internal static unsafe std.ciz* AsCiz(std.cke* self)
    {
        return (std.ciz*)self;
    }

    /// <summary>
    /// The allocator argument is not read, so every cgg reports the same limit.
    /// </summary>
    internal static unsafe ulong GetCggMaxSize(std.cgg* allocator)
    {
        // This is the element-count limit for 56-byte cde elements and is the same bound that
        // AllocateCde checks.
        return 329406144173384850u;
    }

    /// <summary>
    /// The allocator is not consulted, and the block goes straight to ooi.
    /// </summary>
    internal static unsafe void DeallocateCde(std.cgg* allocator, std.cde* _Ptr, ulong _Count)
    {
        // The size passed must match the allocation, _Count * 56, the same element size used by
        // AllocateCde.
        ooi((void*)_Ptr, _Count * 56);
    }

    /// <summary>
    /// A plain cast with no offset, so the cgg view starts at the same address as the KeyedSource.
    /// </summary>
    internal static unsafe std.cgg* GetCggFromKeyedSource(std.KeyedSource* self)
    {
        return (std.cgg*)self;
    }

    /// <summary>
    /// The allocator argument is not read; the size depends only on _Count.
    /// </summary>
    internal static unsafe std.cge* AllocateCge(std.CarSource* allocator, ulong _Count)
    {
        // Guards the multiplication below. 256204778801521550 * 72 stays within 64 bits, so larger
        // counts go to ols() before the byte size can wrap around.
        if (_Count > 256204778801521550L)
        {
            ols();
        }

        // Each cge element occupies 72 bytes. For example, 3 elements request 216 bytes.
        return (std.cge*)AllocateBytesChecked(_Count * 72);
    }

    /// <summary>
    /// The allocator is ignored here too; only the pointer and the byte size reach ooi.
    /// </summary>
    internal static unsafe void DeallocateCge(std.CarSource* allocator, std.cge* _Ptr, ulong _Count)
    {
        // Frees _Count * 72 bytes, which must match AllocateCge for the same count.
        ooi((void*)_Ptr, _Count * 72);
    }

    internal static unsafe std.CarSource* ForwardCarSource(std.CarSource* self)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the ckj address as a slot holding a void pointer, so code that works on untyped
    /// pointer slots can read or write it.
    /// </summary>
    internal static unsafe void** VoidifyCkj(std.ckj* _Val)
    {
        return (void**)_Val;
    }

    /// <summary>
    /// Empty body: nothing runs for any element from _First to _Last, so an empty range is handled
    /// like any other.
    /// </summary>
    internal static unsafe void DestroyIaRange(std.ia* _First, std.ia* _Last)
    {
    }

    internal static unsafe std.bwp* ForwardBwp(std.bwp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe AnalyticsLocation* AsAnalyticsLocation(std.bwh* _Val)
    {
        return (AnalyticsLocation*)_Val;
    }

    /// <summary>
    /// Copy-constructs the bwh at _Ptr from source through wna; the allocator is not used.
    /// </summary>
    internal static unsafe void ConstructBwh(std.CarSource* allocator, std.bwh* _Ptr, std.bwh* source)
    {
        wna(_Ptr, source);
    }

    /// <summary>
    /// The same 8-byte pointer copy as CopyCgePointer.
    /// </summary>
    internal static unsafe void ConstructCgePointer(std.cge** _Obj, std.cge** source)
    {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe std.cge** AddressOfCgePointer(std.cge** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cge** ForwardCgePointer(std.cge** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same chaining store as StoreCdePointer, for a cge pointer slot.
    /// </summary>
    internal static unsafe std.cge** StoreCgePointer(std.cge** _Location, std.cge** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    internal static unsafe std.cge* ExchangeCgePointer(std.cge** _Val, void** _New_val)
    {
        // Returns the old pointer and stores the new one. The read happens before the write, so
        // the old value is never lost.
        var result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        // For example, with the slot holding node A and _New_val holding B, the slot now holds B
        // and the call returns A.
        return (std.cge*)result;
    }

    internal static unsafe std.bwt* ForwardBwt(std.bwt* _It)
    {
        return _It;
    }

    /// <summary>
    /// Copies the byte range from _First up to _Last to _Dest through wew and returns whatever wew
    /// returns, unlike UninitializedCopyBytes, which works out the end itself.
    /// </summary>
    internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest)
    {
        return wew(_First, _Last, _Dest);
    }

    /// <summary>
    /// Stores the container address in the first eight bytes, which is where AppendBytes later
    /// reads it back.
    /// </summary>
    internal static unsafe std.bwp* ConstructBwp(std.bwp* self, std.ccy* _Cont)
    {
        *(long*)self = (long)_Cont;
        return self;
    }

    internal static unsafe std.cgg* AsCggFromCiy(std.ciy* self)
    {
        return (std.cgg*)self;
    }

    /// <summary>
    /// The allocator is not read. Blocks from here are released through DeallocateCde with the same
    /// count.
    /// </summary>
    internal static unsafe std.cde* AllocateCde(std.cgg* allocator, ulong _Count)
    {
        // The same guard for 56-byte cde elements. The limit equals GetCggMaxSize, so a count
        // within max size cannot overflow _Count * 56.
        if (_Count > 329406144173384850L)
        {
            ols();
        }

        // Each cde element is 56 bytes. For example, 4 elements request 224 bytes.
        return (std.cde*)AllocateBytesChecked(_Count * 56);
    }

    /// <summary>
    /// Only the node pointer is stored; _Plist is ignored, so the result holds no link to its list.
    /// </summary>
    internal static unsafe std.ckz* ConstructCkz(std.ckz* self, std.cge* _Pnode, std.CarTarget* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe std.CarTarget* AsCarTarget(std.CarHandle* self)
    {
        return (std.CarTarget*)self;
    }

    internal static unsafe std.cfj* AsCfj(std.CarHandle* self)
    {
        return (std.cfj*)self;
    }

    /// <summary>
    /// self is not read; the limit is a constant for every handle.
    /// </summary>
    internal static unsafe ulong GetCarMaxSize(std.CarHandle* self)
    {
        // This is the limit for 72-byte elements and matches the bound in AllocateCge.
        return 256204778801521550u;
    }

    /// <summary>
    /// self is not read. Because the byte is read as signed, a first byte of 0x80 (-128) orders
    /// before 0x05 (5).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessThan(std.cfj* self, AnalyticsLocation* _Left, AnalyticsLocation* _Right)
    {
        // Compares only the first signed byte of each location. This means the ordering follows
        // that byte, not the whole object.
        return (sbyte)(*(sbyte*)_Left < *(sbyte*)_Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// Stores the node pointer that IsEqual later compares; _Plist is not kept.
    /// </summary>
    internal static unsafe std.bwt* ConstructBwt(std.bwt* self, std.cka* _Pnode, std.cla* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }

    internal static unsafe std.cla* AsClaFromCjn(std.cjn* self)
    {
        return (std.cla*)self;
    }

    internal static unsafe std.bap* AsBap(std.cjn* self)
    {
        return (std.bap*)self;
    }

    /// <summary>
    /// The offset is in bytes and may be negative. For example, a cursor at address p advanced by 3
    /// and then read with GetCursorPointer yields p + 3.
    /// </summary>
    internal static unsafe std.ByteCursor* Advance(std.ByteCursor* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off;
        return self;
    }

    /// <summary>
    /// Reads back the address that Advance updates.
    /// </summary>
    internal static unsafe byte* GetCursorPointer(std.ByteCursor* self)
    {
        return (byte*)*(long*)self;
    }

    /// <summary>
    /// Empty body: nothing is done for the bytes between first and last, and the container is not
    /// changed.
    /// </summary>
    internal static unsafe void DestroyByteRange(std.ccy* container, byte* first, byte* last)
    {
    }

    /// <summary>
    /// For example, self storing p + 10 and _Right storing p + 4 yields 6.
    /// </summary>
    internal static unsafe long Distance(std.ia* self, std.ia* _Right)
    {
        // Returns the signed byte difference between the two stored pointers. The result is
        // negative when self lies before _Right.
        return *(long*)self - *(long*)_Right;
    }

    /// <summary>
    /// Reads the tuple's first eight bytes as the address of its int element.
    /// </summary>
    internal static unsafe int* GetTupleInt(std.qd* _Tuple)
    {
        return (int*)*(long*)_Tuple;
    }

    internal static unsafe std.cka** ForwardCkaPointer(std.cka** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the same address; the source is not cleared or changed.
    /// </summary>
    internal static unsafe std.bwp* MoveBwp(std.bwp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cge** MoveCgePointer(std.cge** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same 8-byte store as StoreCgePointer, returning the slot.
    /// </summary>
    internal static unsafe std.cge** PlaceCgePointer(std.cge** _Location, std.cge** source)
    {
        *(long*)_Location = *(long*)source;
        return _Location;
    }

    /// <summary>
    /// Empty body, so no bwt in the range is touched.
    /// </summary>
    internal static unsafe void DestroyBwtRange(std.bwt* _First, std.bwt* _Last)
    {
    }

    internal static unsafe byte* ForwardByte(byte* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ccy* AddressOfCcy(std.ccy* _Val)
    {
        return _Val;
    }

    internal static unsafe std.CarTarget* AddressOfCarTarget(std.CarTarget* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cla* AddressOfCla(std.cla* _Val)
    {
        return _Val;
    }

    internal static unsafe std.bwp* DereferenceInserter(std.bwp* self)
    {
        return self;
    }

    internal static unsafe std.bwp* IncrementInserter(std.bwp* self)
    {
        return self;
    }

    internal static unsafe std.bwp* AppendBytes(std.bwp* self, byte* _Val)
    {
        // The inserter's first eight bytes point to the target container, and each byte is
        // appended there. Dereferencing and incrementing the inserter return it unchanged, so only
        // this call has any effect.
        woo((std.ccy*)*(long*)self, _Val);
        // Returning self lets the copy loop keep using the same inserter, which still points at
        // the same container.
        return self;
    }

    internal static unsafe std.cfj* AsCfjFromCgm(std.cgm* self)
    {
        return (std.cfj*)self;
    }

    /// <summary>
    /// The allocator is not read.
    /// </summary>
    internal static unsafe ulong GetCdqMaxSize(std.CarSource* allocator)
    {
        // Same 72-byte element limit as GetCarMaxSize.
        return 256204778801521550u;
    }

    internal static unsafe std.CarSource* AsCarSource(std.CarHandle* self)
    {
        return (std.CarSource*)self;
    }

    internal static unsafe std.bap* AsBapFromCli(std.cli* self)
    {
        return (std.bap*)self;
    }

    /// <summary>
    /// Only the node pointer written by ConstructBwt takes part. Two iterators on the same node
    /// compare equal, since no list pointer is stored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.bwt* self, std.bwt* _Right)
    {
        // Two iterators are equal when their stored node pointers are identical.
        return (sbyte)(*(long*)self == *(long*)_Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// The same byte-offset update as Advance, on a bwq cursor.
    /// </summary>
    internal static unsafe std.bwq* AdvanceBwq(std.bwq* self, long _Off)
    {
        *(long*)self = *(long*)self + _Off;
        return self;
    }

    /// <summary>
    /// Reads back the address that AdvanceBwq updates.
    /// </summary>
    internal static unsafe byte* GetBwqPointer(std.bwq* self)
    {
        return (byte*)*(long*)self;
    }

    /// <summary>
    /// Stores only the node address; the list argument is not kept.
    /// </summary>
    internal static unsafe std.clj* ConstructClj(std.clj* self, std.cka* node, std.cla* list)
    {
        *(long*)self = (long)node;
        return self;
    }

    internal static unsafe std.qd* ForwardTuple(std.qd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.CarSource* AsCarSourceFromChj(std.chj* self)
    {
        return (std.CarSource*)self;
    }

    /// <summary>
    /// Empty body: calling it leaves both the list and the node unchanged.
    /// </summary>
    internal static unsafe void OrphanCka(std.cla* self, std.cka* _Ptr)
    {
    }

    /// <summary>
    /// A cast with no offset; GetClkFromCjn views the same cjn address as a clk, so both views
    /// alias one object.
    /// </summary>
    internal static unsafe std.cla* GetClaFromCjn(std.cjn* self)
    {
        return (std.cla*)self;
    }

    internal static unsafe std.clk* GetClkFromCjn(std.cjn* self)
    {
        return (std.clk*)self;
    }

    /// <summary>
    /// Empty body, so any offset passes, negative or large, and AdvanceBwq applies it as given.
    /// </summary>
    internal static unsafe void VerifyOffset(std.bwq* self, long _Off)
    {
    }

    /// <summary>
    /// The same woo call that AppendBytes makes, but on the container directly rather than through
    /// an inserter.
    /// </summary>
    internal static unsafe void PushBackByte(std.ccy* self, byte* _Val)
    {
        woo(self, _Val);
    }

    internal static unsafe std.cka* ExchangeCkaPointer(std.cka** _Val, std.cka** _New_val)
    {
        // Same exchange order: the old node pointer is read before it is overwritten.
        var result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.cka*)result;
    }

    internal static unsafe std.ckj* AddressOfCkj(std.ckj* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The allocator is not read; the call is the same as DestroyCkjAt.
    /// </summary>
    internal static unsafe void DestroyCkj(std.clk* allocator, std.ckj* _Ptr)
    {
        wpc(_Ptr, 0u);
    }

    /// <summary>
    /// _Al is not read. This is the same as DeallocateCka with a count of 1.
    /// </summary>
    internal static unsafe void FreeCkaNode(std.clk* _Al, std.cka* _Ptr)
    {
        // Frees exactly one 136-byte cka node.
        ooi((void*)_Ptr, 136);
    }

    internal static unsafe std.cla* ForwardCla(std.cla* _Val)
    {
        return _Val;
    }

    internal static unsafe std.clk* GetClkFromClu(std.clu* self)
    {
        return (std.clk*)self;
    }

    internal static unsafe void DestroyCkjAt(std.ckj* _Location)
    {
        wpc(_Location, 0u);
    }

    /// <summary>
    /// Views the clw as a cly and runs wpv, so clw and cly share one address and one destruction
    /// path with DestroyCly.
    /// </summary>
    internal static unsafe void DestroyClw(std.clw* self)
    {
        wpv((std.cly*)self);
    }

    /// <summary>
    /// Empty body; the pointed-to node is not freed here.
    /// </summary>
    internal static unsafe void DestroyCkaPointer(std.cka** _Obj)
    {
    }

    internal static unsafe byte* MoveByte(byte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// _Al is not read; the size is worked out only from _Count.
    /// </summary>
    internal static unsafe void DeallocateCka(std.clk* _Al, std.cka* _Ptr, ulong _Count)
    {
        // Frees _Count nodes of 136 bytes each. For example, 2 nodes release 272 bytes.
        ooi((void*)_Ptr, _Count * 136);
    }

    internal static unsafe void CopyByte(byte* _Obj, byte* source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// The count is read through a pointer. Elements are one byte each, so the count is the byte
    /// size and no multiplication can overflow.
    /// </summary>
    internal static unsafe byte* AllocateBytesFromCount(std.cek* _Al, ulong* _Count)
    {
        return (byte*)AllocateBytesChecked(*_Count);
    }

    internal static unsafe byte* UnfancyByte(byte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The allocator is not read; exactly one byte is copied.
    /// </summary>
    internal static unsafe void ConstructByte(std.cek* allocator, byte* _Ptr, byte* source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// When _First equals _Last the returned end is _Dest itself. _Al is not used.
    /// </summary>
    internal static unsafe byte* UninitializedCopyBytes(byte* _First, byte* _Last, byte* _Dest, std.cek* _Al)
    {
        wew(_First, _Last, _Dest);
        // Returns the end of the copied range. For example, copying 5 bytes to dest returns dest +
        // 5, whatever wew returns.
        return (byte*)(_Last - _First + _Dest);
    }

    internal static unsafe void DestroyCly(std.cly* self)
    {
        wpv(self);
    }

    /// <summary>
    /// self is not read.
    /// </summary>
    internal static unsafe void DeallocateCkaNodes(std.clk* self, std.cka* _Ptr, ulong _Count)
    {
        // Same size rule as DeallocateCka: 136 bytes per node.
        ooi((void*)_Ptr, _Count * 136);
    }

    internal static unsafe ulong GetCcyMaxSize(std.ccy* self)
    {
        // Capacity limit for byte containers: the largest signed 64-bit value.
        return long.MaxValue;
    }

    internal static unsafe byte* AddressOfByte(byte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one byte and returns the destination so the call can be chained.
    /// </summary>
    internal static unsafe byte* AssignByte(byte* _Location, byte* source)
    {
        *_Location = *source;
        return _Location;
    }

    /// <summary>
    /// Empty body, so disposing a clz changes nothing.
    /// </summary>
    internal static unsafe void DisposeClz(std.clz* self)
    {
    }

    /// <summary>
    /// The full unsigned range, which is twice long.MaxValue plus one, the value GetCcyMaxSize
    /// returns for the container.
    /// </summary>
    internal static unsafe ulong GetCekMaxSize(std.cek* allocator)
    {
        return ulong.MaxValue;
    }

    internal static unsafe std.cek* GetCekFromCcy(std.ccy* self)
    {
        return (std.cek*)self;
    }

    /// <summary>
    /// self is not read; with one-byte elements the count goes to AllocateBytesChecked unchanged as
    /// the byte size.
    /// </summary>
    internal static unsafe byte* AllocateBytes(std.cek* self, ulong _Count)
    {
        return (byte*)AllocateBytesChecked(_Count);
    }

    internal static unsafe std.cek* GetCekFromCel(std.cel* self)
    {
        return (std.cek*)self;
    }

    /// <summary>
    /// Returns null for every self and typeInfo.
    /// </summary>
    internal static unsafe void* GetTypeInfoPointer(std._Ref_count_base* self, type_info* typeInfo)
    {
        return null;
    }

    /// <summary>
    /// Writes nothing and returns self, so the object's memory keeps whatever it held.
    /// </summary>
    internal static unsafe std._Nontrivial_dummy_type* ConstructNontrivialDummy(std._Nontrivial_dummy_type* self)
    {
        return self;
    }

    /// <summary>
    /// Empty body: no count is changed and nothing is destroyed here.
    /// </summary>
    internal static unsafe void ReleaseRefCount(std._Ref_count_base* self)
    {
    }

    /// <summary>
    /// Keeps only the low 8 bits. For example, 300 becomes 44, and -1 stays -1.
    /// </summary>
    internal static sbyte ToSByte(int _Meta)
    {
        return (sbyte)_Meta;
    }

    internal static int GetNoPosition()
    {
        // -1 is used as the no-position sentinel.
        return -1;
    }

    /// <summary>
    /// For example, -1 becomes 255 and 65 stays 65.
    /// </summary>
    internal static int ToByte(sbyte _Ch)
    {
        // Casting through byte makes negative chars map to 128 to 255 instead of negative ints.
        return (byte)_Ch;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreIntsEqual(int _Left, int _Right)
    {
        return (_Left == _Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// The copy itself is done by acgx; self is returned so assignments can be chained.
    /// </summary>
    internal static unsafe std.Utf8String* AssignString(std.Utf8String* self, std.Utf8String* _Right)
    {
        acgx(self, _Right);
        return self;
    }

    /// <summary>
    /// Does nothing to pointer or place; it pairs with PlacementNew, which allocates nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, ce.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Returns the caller's storage as given; size and tag are not read, so the caller must supply
    /// enough room. The other PlacementNew overloads differ only in the tag type.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, ce.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void DestroyBlp(std.blp* self)
    {
        wrb(self);
    }

    /// <summary>
    /// Reads the SelectedNodeParameters pointer from the asv's first eight bytes;
    /// SetSelectedNodeParameters changes it through wqw.
    /// </summary>
    internal static unsafe SelectedNodeParameters* GetSelectedNodeParameters(std.asv* self)
    {
        return (SelectedNodeParameters*)*(long*)self;
    }

    internal static unsafe void SetSelectedNodeParameters(std.asv* self, SelectedNodeParameters* _Val)
    {
        wqw(self, _Val);
    }

    internal static unsafe SelectedNodeParameters* Identity(SelectedNodeParameters* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.asu* ForwardAsu(std.asu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// With the slot holding X and _New_val holding Y, the slot ends up holding Y and X is
    /// returned.
    /// </summary>
    internal static unsafe SelectedNodeParameters* ExchangeSelectedNodeParameters(SelectedNodeParameters** _Val, void** _New_val)
    {
        // Same exchange pattern, used for the SelectedNodeParameters pointer.
        var result = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (SelectedNodeParameters*)result;
    }

    internal static unsafe SelectedNodeParameters* ForwardSelectedNodeParameters(SelectedNodeParameters* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SelectedNodeParameters** ForwardSelectedNodeParametersPointer(SelectedNodeParameters** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bmh* GetBmhFromBlp(std.blp* self)
    {
        return (std.bmh*)self;
    }

    /// <summary>
    /// self is not read.
    /// </summary>
    internal static unsafe void DeallocateBlk(std.bmh* self, std.blk* _Ptr, ulong _Count)
    {
        // blk elements are freed at 56 bytes each.
        ooi((void*)_Ptr, _Count * 56);
    }

    internal static unsafe std.asu* GetAsuReference(std.asu* self)
    {
        return self;
    }

    /// <summary>
    /// Loads the pointer stored in the slot _It points to.
    /// </summary>
    internal static unsafe SelectedNodeParameters* DereferenceSelectedNodeParameters(SelectedNodeParameters** _It)
    {
        return (SelectedNodeParameters*)*(long*)_It;
    }

    internal static unsafe std.blk* AddressOfBlk(std.blk* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Destroys the blk at _Ptr through wrw; the allocator is not used.
    /// </summary>
    internal static unsafe void DestroyBlk(std.bmh* allocator, std.blk* _Ptr)
    {
        wrw(_Ptr);
    }

    internal static unsafe std.bmh* GetBmhFromBlv(std.blv* self)
    {
        return (std.bmh*)self;
    }

    /// <summary>
    /// Empty body, so nothing between first and last is touched.
    /// </summary>
    internal static unsafe void DestroySelectedNodeParametersRange(std.asv* self, SelectedNodeParameters* first, SelectedNodeParameters* last)
    {
    }

    internal static unsafe SelectedNodeParameters* MoveSelectedNodeParameters(SelectedNodeParameters* _Arg)
    {
        return _Arg;
    }

    internal static unsafe SelectedNodeParameters* AddressOfSelectedNodeParameters(SelectedNodeParameters* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Destruction is handed to wse.
    /// </summary>
    internal static unsafe void DestroyWf(std.wf* self)
    {
        wse(self);
    }

    /// <summary>
    /// Empty body for the whole range; the allocator is not read.
    /// </summary>
    internal static unsafe void DestroyIfcObjectTypeRange(Viewer.IfcObjectType* _First, Viewer.IfcObjectType* _Last, std.xg* _Al)
    {
    }

    internal static unsafe std.xg* GetXgFromWf(std.wf* self)
    {
        return (std.xg*)self;
    }

    internal static unsafe void DeallocateIfcObjectTypes(std.xg* self, Viewer.IfcObjectType* _Ptr, ulong _Count)
    {
        // IfcObjectType elements are four bytes each. For example, 10 elements release 40 bytes.
        ooi((void*)_Ptr, _Count * 4);
    }

    internal static unsafe std.xg* GetXgFromUu(std.uu* self)
    {
        return (std.xg*)self;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, ak.__clr_placement_new_t tag)
    {
        return _Where;
    }

    [SecuritySafeCritical]
    internal static unsafe TreeViewSelectionView GetTreeViewSelectionView(NativeRefHandle* self)
    {
        // The first eight bytes of the native handle hold a GCHandle value. Converting it back
        // yields the managed view, so the handle must still be allocated when this runs.
        var intPtr = new IntPtr(*(long*)self);
        // A zero slot makes this conversion throw InvalidOperationException, so the handle must
        // have been stored first.
        var gcHandle = (GCHandle)intPtr;
        // A handle whose Target is null yields null here rather than throwing.
        return (TreeViewSelectionView)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe MarketingView GetMarketingView(NativeOwnerHandle* self)
    {
        // Same pattern as the tree view accessor. The stored handle must target a MarketingView,
        // or the cast throws.
        var intPtr = new IntPtr(*(long*)self);
        // A zero slot throws on this conversion, as in the tree view accessor.
        var gcHandle = (GCHandle)intPtr;
        return (MarketingView)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe MarketingView GetMarketingViewTarget(NativeOwnerHandle* self)
    {
        // Identical to GetMarketingView; both read the same handle slot and return the same
        // object.
        var intPtr = new IntPtr(*(long*)self);
        var gcHandle = (GCHandle)intPtr;
        return (MarketingView)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe UpdateProgressView GetUpdateProgressView(NativeHandle5* self)
    {
        // Reads the GCHandle stored in the native handle and casts its target to
        // UpdateProgressView.
        var intPtr = new IntPtr(*(long*)self);
        // The conversion throws when the slot holds zero.
        var gcHandle = (GCHandle)intPtr;
        return (UpdateProgressView)gcHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe UpdateProgressView GetUpdateProgressViewTarget(NativeHandle5* self)
    {
        // Identical to GetUpdateProgressView; both return the same target.
        var intPtr = new IntPtr(*(long*)self);
        var gcHandle = (GCHandle)intPtr;
        return (UpdateProgressView)gcHandle.Target;
    }

    internal static unsafe DialogReturnValue ConvertDialogReturnValue(IfcViewer.ManagedDialogReturnValue* valueToConvert)
    {
        // Only the six named results map one to one. Every other value, including any value added
        // to the managed enum later, becomes Cancel.
        DialogReturnValue result = (*valueToConvert) switch
        {
            IfcViewer.ManagedDialogReturnValue.Ok => DialogReturnValue.Ok,
            IfcViewer.ManagedDialogReturnValue.Yes => DialogReturnValue.Yes,
            IfcViewer.ManagedDialogReturnValue.No => DialogReturnValue.No,
            IfcViewer.ManagedDialogReturnValue.Abort => DialogReturnValue.Abort,
            IfcViewer.ManagedDialogReturnValue.Retry => DialogReturnValue.Retry,
            IfcViewer.ManagedDialogReturnValue.Ignore => DialogReturnValue.Ignore,
            _ => DialogReturnValue.Cancel,
        };
        // The pointed-to value is only read, never changed.
        return result;
    }

    /// <summary>
    /// Empty body: destroying an IViewerView through this hook frees nothing and calls nothing.
    /// </summary>
    internal static unsafe void DestroyViewerView(IViewerView* self)
    {
    }

    /// <summary>
    /// Empty body, as for the other interface destroy hooks.
    /// </summary>
    internal static unsafe void DestroyMessageBoxHandler(IMessageBoxHandler* self)
    {
    }

    /// <summary>
    /// Empty body; the handler's memory is not released here.
    /// </summary>
    internal static unsafe void DestroyFileDialogHandler(Zoom.UI.Component.IFileDialogHandler* self)
    {
    }

    /// <summary>
    /// Empty body; the progress bar object is not touched.
    /// </summary>
    internal static unsafe void DestroyProgressBar(Zoom.UI.Component.IProgressBar* self)
    {
    }

    /// <summary>
    /// The viewer settings hooks below accept their values and discard them. IsEnabled always
    /// reports false, whatever SetEnabled received.
    /// </summary>
    internal static unsafe void SetEnabled(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool enabled)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEnabled(ViewerViewAdapter* self)
    {
        // The result does not depend on self or on any earlier call.
        return false;
    }

    /// <summary>
    /// Views the cob as a cok and runs xbh, the same path as DestroyCok.
    /// </summary>
    internal static unsafe void DestroyCob(std.cob* self)
    {
        xbh((std.cok*)self);
    }

    internal static unsafe void SetDisplay(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool display)
    {
    }

    internal static unsafe void SetFieldOfView(ViewerViewAdapter* self, float fov)
    {
    }

    internal static unsafe void SetBackgroundColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetBackgroundGradientColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetSelectionColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetShowWireframeOnTransparent(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool showWireframeOnTransparent)
    {
    }

    internal static unsafe void SetPanFirst(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool panFirst)
    {
    }

    internal static unsafe void SetLineThickness(ViewerViewAdapter* self, float thickness)
    {
    }

    internal static unsafe void SetLineColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetShowHighlight(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool showHighlight)
    {
    }

    internal static unsafe void SetHighlightDelay(ViewerViewAdapter* self, float delay)
    {
    }

    internal static unsafe void SetTransparency(ViewerViewAdapter* self, float transparency)
    {
    }

    /// <summary>
    /// The username string is not read, so its contents play no part in any later call here.
    /// </summary>
    internal static unsafe void SetUsername(ViewerViewAdapter* self, std.Utf8String* username)
    {
    }

    /// <summary>
    /// The password string is neither read nor copied.
    /// </summary>
    internal static unsafe void SetPassword(ViewerViewAdapter* self, std.Utf8String* password)
    {
    }

    internal static unsafe void SetMeasurementColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetMeasurementTextColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetLinearDimUnit(ViewerViewAdapter* self, std.Utf8String* linearDimUnit)
    {
    }

    /// <summary>
    /// No range is checked; a negative count is accepted and dropped like any other.
    /// </summary>
    internal static unsafe void SetLinearDimDecimals(ViewerViewAdapter* self, int linearDimDecimals)
    {
    }

    internal static unsafe void SetAreaUnit(ViewerViewAdapter* self, std.Utf8String* areaUnit)
    {
    }

    internal static unsafe void SetAreaDecimals(ViewerViewAdapter* self, int areaDecimals)
    {
    }

    internal static unsafe void SetVolumeUnit(ViewerViewAdapter* self, std.Utf8String* volumeUnit)
    {
    }

    internal static unsafe void SetVolumeDecimals(ViewerViewAdapter* self, int volumeDecimals)
    {
    }

    internal static unsafe void SetAngleUnit(ViewerViewAdapter* self, std.Utf8String* angleUnit)
    {
    }

    internal static unsafe void SetAngleDecimals(ViewerViewAdapter* self, int angleDecimals)
    {
    }

    internal static unsafe void SetFrontPlaneDistance(ViewerViewAdapter* self, float frontPlaneDistance)
    {
    }

    internal static unsafe void SetBackPlaneDistance(ViewerViewAdapter* self, float backPlaneDistance)
    {
    }

    internal static unsafe void SetObjectsDrawnInNavigation(ViewerViewAdapter* self, float objectsDrawnInNav)
    {
    }

    internal static unsafe void SetObjectsDrawn(ViewerViewAdapter* self, float objectsDrawn)
    {
    }

    internal static unsafe void SetShowSectionLines(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool showSectionLines)
    {
    }

    internal static unsafe void SetSectionLevel(ViewerViewAdapter* self, float level)
    {
    }

    internal static unsafe void SetSectionColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetSectionLineColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetProjectPath(ViewerViewAdapter* self, std.Utf8String* projectPath)
    {
    }

    internal static unsafe void SetLanguage(ViewerViewAdapter* self, std.Utf8String* language)
    {
    }

    /// <summary>
    /// Since no setter stores anything, there is no state here for Reset to clear.
    /// </summary>
    internal static unsafe void Reset(ViewerViewAdapter* self)
    {
    }

    internal static unsafe void SetTwoFingersZoom(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool twoFingersZoom)
    {
    }

    internal static unsafe void SetActivate(ViewerViewAdapter* self, [MarshalAs(UnmanagedType.U1)] bool activate)
    {
    }

    internal static unsafe void SetPointColor(ViewerViewAdapter* self, Viewer.Color* color)
    {
    }

    internal static unsafe void SetSize(ViewerViewAdapter* self, float size)
    {
    }

    /// <summary>
    /// Passes the function, the bound adapter pointer and the four arguments to xbg, which builds
    /// the callable at self; self is returned for chaining.
    /// </summary>
    internal static unsafe std.coc* ConstructCoc(std.coc* self, d.cod* function, ViewerViewAdapter** thisArg, std.coe* arg1,
        std.cof* arg2, std.cog* arg3, bool* arg4)
    {
        xbg(self, function, thisArg, arg1, arg2, arg3, arg4);
        return self;
    }

    /// <summary>
    /// Passes a default _Exact_args_t tag with the two int pointers and the string to xbp; the body
    /// is the same as ConstructCoiFromThisArg.
    /// </summary>
    internal static unsafe std.coi* ConstructCoiWithArgs(std.coi* self, int* first, int* second, std.WideString* text)
    {
        std._Exact_args_t exactArgs = default(std._Exact_args_t);
        xbp(self, exactArgs, first, second, text);
        return self;
    }

    internal static unsafe d.cod* GetCodFromCoj(std.coj* self)
    {
        return (d.cod*)self;
    }

    /// <summary>
    /// The same xbh call that DestroyCob makes.
    /// </summary>
    internal static unsafe void DestroyCok(std.cok* self)
    {
        xbh(self);
    }

    [SecuritySafeCritical]
    internal static unsafe IfcViewer.ViewerView GetViewerView(NativeBufferHandle* self)
    {
        // The native buffer handle stores a GCHandle to the managed ViewerView in its first eight
        // bytes.
        var intPtr = new IntPtr(*(long*)self);
        var gcHandle = (GCHandle)intPtr;
        return (IfcViewer.ViewerView)gcHandle.Target;
    }

    /// <summary>
    /// A cast with no offset, so the message box begins at the storage's own address.
    /// </summary>
    internal static unsafe CommonMessageBox* GetCommonMessageBox(std.MessageBoxStorage* self)
    {
        return (CommonMessageBox*)self;
    }

    /// <summary>
    /// The character is appended through xdl; self is returned so appends can be chained.
    /// </summary>
    internal static unsafe std.Utf8String* AppendChar(std.Utf8String* self, sbyte _Ch)
    {
        xdl(self, _Ch);
        return self;
    }

    internal static unsafe std.coi* ForwardCoi(std.coi* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The tuple is ignored; the adapter pointer passed in is returned as is.
    /// </summary>
    internal static unsafe ViewerViewAdapter** GetViewerViewAdapterFromTuple(ViewerViewAdapter** _Tid, std.coi* _Ut)
    {
        return _Tid;
    }

    /// <summary>
    /// _Tid is ignored; the string pointer is read from the tuple's first eight bytes, the same
    /// read as SelectWideString and GetWideString.
    /// </summary>
    internal static unsafe std.WideString* GetWideStringFromTuple(std.cog* _Tid, std.coi* _Ut)
    {
        return (std.WideString*)*(long*)_Ut;
    }

    /// <summary>
    /// The bool sits at the start of the coh, so its address is the tuple's own address.
    /// </summary>
    internal static unsafe bool* GetBoolFromTuple(std.coh* _Tuple)
    {
        return (bool*)(void*)_Tuple;
    }

    internal static unsafe bool* SelectBoolFromTuple(bool* _Tid, std.coi* _Ut)
    {
        return _Tid;
    }

    internal static unsafe d.cod* ForwardCod(d.cod* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ViewerViewAdapter** ForwardViewerViewAdapter(ViewerViewAdapter** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.coe* ForwardCoe(std.coe* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cof* ForwardCof(std.cof* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.cog* ForwardCog(std.cog* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same body as ConstructCoiWithArgs, with _This_arg in the first int position.
    /// </summary>
    internal static unsafe std.coi* ConstructCoiFromThisArg(std.coi* self, int* _This_arg, int* second, std.WideString* text)
    {
        std._Exact_args_t exactArgs = default(std._Exact_args_t);
        xbp(self, exactArgs, _This_arg, second, text);
        return self;
    }

    internal static unsafe std.coc* ForwardCoc(std.coc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe CommonMessageBox* AddressOfCommonMessageBox(CommonMessageBox* _Val)
    {
        return _Val;
    }

    internal static unsafe ViewerViewAdapter** SelectViewerViewAdapter(ViewerViewAdapter** _Tid, std.coi* tuple)
    {
        return _Tid;
    }

    /// <summary>
    /// Identical to GetWideStringFromTuple.
    /// </summary>
    internal static unsafe std.WideString* SelectWideString(std.cog* tag, std.coi* _Ut)
    {
        return (std.WideString*)*(long*)_Ut;
    }

    internal static unsafe bool* SelectBool(bool* _Tid, std.coi* tuple)
    {
        return _Tid;
    }

    /// <summary>
    /// Returns true for any argument, including a callable that was never constructed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReady(std.coc* _Arg)
    {
        return true;
    }

    internal static unsafe void DeallocateIfRequested(std.cos* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            // Frees the object itself with its 40-byte size, and only when the caller asks for it.
            // Otherwise only the destruction path runs and the storage stays with its owner.
            delete((void*)self, 40uL);
        }
    }

    internal static unsafe std.cot* ForwardCot(std.cot* self)
    {
        return self;
    }

    internal static unsafe std.WideString* GetWideString(std.coi* _Tuple)
    {
        return (std.WideString*)*(long*)_Tuple;
    }

    /// <summary>
    /// Stores the int pointer in the first eight bytes.
    /// </summary>
    internal static unsafe std.coz* ConstructCoz(std.coz* self, int* _Arg)
    {
        *(long*)self = (long)_Arg;
        return self;
    }

    internal static unsafe std.coc* AddressOfCoc(std.coc* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Invokes the callable through wxk with both int pointers and the string.
    /// </summary>
    internal static unsafe void InvokeCoc(std.coc* _Obj, int* _Arg1, int* arg2, std.WideString* arg3)
    {
        wxk(_Obj, _Arg1, arg2, arg3);
    }

    internal static unsafe std.coc* MoveCoc(std.coc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.coc* ForwardCocArg(std.coc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Only the flag's byte is copied into the first byte of self; _This_arg, second and third are
    /// not read.
    /// </summary>
    internal static unsafe std.cou* ConstructCou(std.cou* self, std._Exact_args_t tag, std.coe* _This_arg, std.cof* second,
        std.cog* third, bool* flag)
    {
        *(byte*)self = *(byte*)flag;
        return self;
    }

    /// <summary>
    /// Copies the adapter pointer value from the slot _Arg points to into the first eight bytes.
    /// </summary>
    internal static unsafe std.cpa* ConstructCpa(std.cpa* self, ViewerViewAdapter** _Arg)
    {
        *(long*)self = *(long*)_Arg;
        return self;
    }

    /// <summary>
    /// Same pattern as ConstructCou: only the flag byte is stored.
    /// </summary>
    internal static unsafe std.cov* ConstructCov(std.cov* self, std._Exact_args_t tag, std.cof* _This_arg, std.cog* second, bool* flag)
    {
        *(byte*)self = *(byte*)flag;
        return self;
    }

    /// <summary>
    /// Writes nothing into self; the coe argument is not read.
    /// </summary>
    internal static unsafe std.cpb* ConstructCpb(std.cpb* self, std.coe* _Arg)
    {
        return self;
    }

    /// <summary>
    /// Stores only the flag byte; _This_arg is ignored.
    /// </summary>
    internal static unsafe std.cow* ConstructCow(std.cow* self, std._Exact_args_t tag, std.cog* _This_arg, bool* flag)
    {
        *(byte*)self = *(byte*)flag;
        return self;
    }

    /// <summary>
    /// Writes nothing into self.
    /// </summary>
    internal static unsafe std.cpc* ConstructCpc(std.cpc* self, std.cof* _Arg)
    {
        return self;
    }

    /// <summary>
    /// The bool passed as _This_arg is the only value stored.
    /// </summary>
    internal static unsafe std.cox* ConstructCox(std.cox* self, std._Exact_args_t tag, bool* _This_arg)
    {
        *(byte*)self = *(byte*)_This_arg;
        return self;
    }

    /// <summary>
    /// Writes nothing into self.
    /// </summary>
    internal static unsafe std.cpd* ConstructCpd(std.cpd* self, std.cog* _Arg)
    {
        return self;
    }

    /// <summary>
    /// Copies the single bool byte into the first byte of self.
    /// </summary>
    internal static unsafe std.cpe* ConstructCpe(std.cpe* self, bool* _Arg)
    {
        *(byte*)self = *(byte*)_Arg;
        return self;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, af.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Stores the index in the first four bytes, which is where MatchesUniquePropertyIndex reads
    /// it. A negative index is accepted here and then matches nothing.
    /// </summary>
    internal static unsafe Zoom.UniquePropertyAttributesByIndexComparer* SetUniquePropertyIndex(Zoom.UniquePropertyAttributesByIndexComparer* self, int index)
    {
        *(int*)self = index;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MatchesUniquePropertyIndex(Zoom.UniquePropertyAttributesByIndexComparer* self, Viewer.UniquePropertyAttributes* o)
    {
        // A negative index never matches. This check also keeps the widening cast below from
        // turning, for example, -1 into 18446744073709551615, which could then equal a real id.
        if (*(int*)self < 0)
        {
            return false;
        }

        // Sign extension is safe here because the value is known to be non-negative. An index of 5
        // compares equal only to attribute id 5.
        var index = (ulong) (*(int*)self);
        return ((sbyte)((GetUniquePropertyAttributesId(o) == index) ? 1 : 0)) != 0;
    }

    internal static unsafe Zoom.PropertyDropdownItem* AddressOfPropertyDropdownItem(Zoom.PropertyDropdownItem* _Val)
    {
        return _Val;
    }

    [SecuritySafeCritical]
    internal static unsafe PropertyDropdownConverterVisitorNet GetPropertyDropdownConverterVisitor(msclr.cpk* self)
    {
        // Rebuilds the GCHandle from the value stored by SetPropertyDropdownConverterVisitor. The
        // cast assumes the handle target is a PropertyDropdownConverterVisitorNet; any other
        // target throws InvalidCastException.
        var intPtr = new IntPtr(*(long*)self);
        var gcHandle = (GCHandle)intPtr;
        return (PropertyDropdownConverterVisitorNet)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreePropertyDropdownConverterVisitor(msclr.cpk* self)
    {
        // Frees the GC handle stored in the slot. The slot must hold a handle allocated by
        // SetPropertyDropdownConverterVisitor; freeing it twice or freeing an unset slot is not
        // guarded here.
        var intPtr = new IntPtr(*(long*)self);
        var gcHandle = (GCHandle)intPtr;
        // After Free the handle value is invalid, so the slot is zeroed next. A later
        // GetPropertyDropdownConverterVisitor on this slot would then build a GCHandle from zero
        // instead of a stale handle.
        gcHandle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Each call allocates a new handle and overwrites the slot, so a slot that is already set must
    /// be freed through FreePropertyDropdownConverterVisitor before it is set again.
    /// </summary>
    internal static unsafe msclr.cpk* SetPropertyDropdownConverterVisitor(msclr.cpk* self, PropertyDropdownConverterVisitorNet t)
    {
        // Allocates a normal (non-pinned) GC handle, which keeps the visitor alive until
        // FreePropertyDropdownConverterVisitor runs. The raw handle value, not an object address,
        // is stored in the first eight bytes of the slot.
        var intPtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)self = (long)intPtr.ToPointer();
        return self;
    }

    /// <summary>
    /// Moves the stored address forward by one 8-byte step; for example, p becomes p + 8.
    /// </summary>
    internal static unsafe OpaqueLongBlock8* AdvanceCursor(OpaqueLongBlock8* self)
    {
        *(long*)self += 8L;
        return self;
    }

    /// <summary>
    /// Moves to the next pointer-sized slot, so after one step GetPropertyDropdownItem reads the
    /// following item pointer.
    /// </summary>
    internal static unsafe std.cnt* AdvancePropertyDropdownItem(std.cnt* self)
    {
        *(long*)self += 8L;
        return self;
    }

    internal static unsafe std.cnu* GetPropertyDropdownItem(std.cnt* self)
    {
        // Loads the item pointer at the current cursor position.
        return (std.cnu*)*(long*)self;
    }

    /// <summary>
    /// A second dereference: the item's first eight bytes hold its interface pointer.
    /// </summary>
    internal static unsafe Zoom.IPropertyDropdownItem* GetPropertyDropdownItemInterface(std.cnu* self)
    {
        return (Zoom.IPropertyDropdownItem*)*(long*)self;
    }

    /// <summary>
    /// The same read as GetPropertyDropdownItem.
    /// </summary>
    internal static unsafe std.cnu* ReadPropertyDropdownItem(std.cnt* self)
    {
        return (std.cnu*)*(long*)self;
    }

    /// <summary>
    /// The same read as GetPropertyDropdownItemInterface.
    /// </summary>
    internal static unsafe Zoom.IPropertyDropdownItem* ReadPropertyDropdownItemInterface(std.cnu* self)
    {
        return (Zoom.IPropertyDropdownItem*)*(long*)self;
    }

    /// <summary>
    /// Returns _Where unchanged; size and tag are not read.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, ba.__clr_placement_new_t tag)
    {
        return _Where;
    }
}
