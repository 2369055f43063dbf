/*
 * Static helpers that let managed code work on native strings, property-value arrays and conflict
 * containers through raw pointers. They reinterpret one address as another view, compute byte
 * sizes with overflow limits, allocate and free raw blocks, and keep managed objects reachable
 * from native structs through GCHandle slots. Allocation requests go through AllocateBytesChecked,
 * and each Free helper recomputes the same byte count its matching Allocate helper asked for, so a
 * buffer must be freed with the count it was allocated with. For each GCHandle slot, Assign or
 * Copy fills it, Get reads it, and Free releases it and zeroes it. Most container work is
 * forwarded to short-named routines defined elsewhere in the class.
 */
using System;
using System.Diagnostics;
using System.Runtime;
using System.Security;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using msclr;

internal unsafe partial class Module1
{
	/// <summary>
	/// Scales each channel from the 0..1 range by 255, and the int cast truncates toward zero:
	/// a=1.0 gives 255 and r=0.5 gives 127 (127.5 truncated). The four ints and the same output
	/// buffer then go to the int overload. Nothing here clamps, so inputs outside 0..1 reach that
	/// overload as values outside 0..255.
	/// </summary>
	internal static void ARGBtoString(double a, double r, double g, double b, sbyte* hexColor)
	{
		ARGBtoString((int)(a * 255.0), (int)(r * 255.0), (int)(g * 255.0), (int)(b * 255.0), hexColor);
	}

	/// <summary>
	/// Same scaling and truncation as the narrow version, for example g=0.25 gives 63 (63.75
	/// truncated), but it passes a wide char buffer to the int overload.
	/// </summary>
	internal static void ARGBtoWstring(double a, double r, double g, double b, char* hexColor)
	{
		ARGBtoWstring((int)(a * 255.0), (int)(r * 255.0), (int)(g * 255.0), (int)(b * 255.0), hexColor);
	}

	internal unsafe static std.Utf8String* IdentityFm(std.Utf8String* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.WideString* IdentityFn(std.WideString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.WideString* IdentityFnValue(std.WideString* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpFoPair(std.FoPair* _Left, std.FoPair* _Right)
	{
	}

	internal unsafe static std.Utf8String* IdentityFmValue(std.Utf8String* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpFpPair(std.FpWrapper* _Left, std.FpWrapper* _Right)
	{
	}

	/// <summary>
	/// Only the first 8 bytes of the holder are read, as a char pointer. The rest of the holder is
	/// never consulted.
	/// </summary>
	internal unsafe static char* ReadCharPointer(std.NativeCharPointerHolder* holder)
	{
		return *(char**)holder;
	}

	internal unsafe static sbyte* ReadBytePointer(std.NativeBytePointerHolder* holder)
	{
		return *(sbyte**)holder;
	}

	/// <summary>
	/// Copies the pointer value, not the text it points to, into the slot. It returns the slot so
	/// the caller gets back the assigned location.
	/// </summary>
	internal unsafe static sbyte** AssignBytePointerRef(sbyte** _Location, sbyte** _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	internal unsafe static sbyte** IdentityBytePointerRef(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignBytePointerTarget(sbyte** _Obj, sbyte** source)
	{
		*_Obj = *source;
	}

	internal static ulong IdentityCount(ulong _Count)
	{
		return _Count;
	}

	/// <summary>
	/// Each element is one byte, so the count is used directly as the byte size. A count of 0
	/// yields null through AllocateBytesChecked, and the allocator argument is ignored.
	/// </summary>
	internal unsafe static sbyte* AllocateNarrowBuffer(std.FpWrapper* self, ulong _Count)
	{
		return (sbyte*)AllocateBytesChecked(_Count);
	}

	internal unsafe static sbyte* AllocateNarrowBufferFromRef(std.FpWrapper* _Al, ulong* _Count)
	{
		return (sbyte*)AllocateBytesChecked(*_Count);
	}

	/// <summary>
	/// Reserves room for one element beyond the capacity. A capacity of 15 requests 16 bytes, and
	/// the decrement afterwards restores 15, so the caller's capacity value is unchanged.
	/// FreeNarrowBufferPlusOne adds the same one back when releasing.
	/// </summary>
	internal unsafe static sbyte* AllocateNarrowBufferPlusOne(std.FpWrapper* _Al, ulong* _Capacity)
	{
		*_Capacity += 1uL;
		void* result = AllocateBytesChecked(*_Capacity);
		*_Capacity -= 1uL;
		return (sbyte*)result;
	}

	/// <summary>
	/// Returns ulong.MaxValue. NarrowMaxSizeFm returns long.MaxValue instead, so the two narrow
	/// limits differ, and callers get different bounds depending on which one they consult.
	/// </summary>
	internal unsafe static ulong NarrowMaxSize(std.FpWrapper* unused)
	{
		return ulong.MaxValue;
	}

	internal unsafe static ulong NarrowMaxSizeFm(std.Utf8String* self)
	{
		return 9223372036854775807uL;
	}

	internal unsafe static char** AssignWideStringRef(char** _Location, char** _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	internal unsafe static char** IdentityWideStringRef(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignWideStringTarget(char** _Obj, char** source)
	{
		*_Obj = *source;
	}

	internal unsafe static void* AllocateRawBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static void* AllocateBytesChecked(ulong _Bytes)
	{
		if (_Bytes == 0L)
		{
			return null;
		}
		if (_Bytes >= 4096)
		{
			return olf(_Bytes);
		}
		return @new(_Bytes);
	}

	/// <summary>
	/// long.MaxValue is the largest count whose doubling still fits in a ulong (2 ×
	/// 9223372036854775807 = 18446744073709551614). Larger counts trigger ols before the
	/// multiplication runs. A count of 10 returns 20 bytes.
	/// </summary>
	internal static ulong ScaleCountToBytes(ulong _Count)
	{
		if (_Count > 9223372036854775807uL)
		{
			ols();
		}
		return _Count * 2;
	}

	/// <summary>
	/// Applies the same long.MaxValue guard as ScaleCountToBytes, then allocates two bytes per
	/// char, so 5 chars request 10 bytes. The allocator argument is not used.
	/// </summary>
	internal unsafe static char* AllocateWideBuffer(std.FoPair* self, ulong _Count)
	{
		if (_Count > 9223372036854775807uL)
		{
			ols();
		}
		return (char*)AllocateBytesChecked(_Count * 2);
	}

	internal unsafe static char* AllocateWideBufferFromRef(std.FoPair* _Al, ulong* _Count)
	{
		// The count is read once into a local, so the limit check and the multiplication use the
		// same value.
		ulong num = *_Count;
		if (num > 9223372036854775807uL)
		{
			ols();
		}
		return (char*)AllocateBytesChecked(num * 2);
	}

	/// <summary>
	/// The increment happens before the limit check, so the extra char is included in the guarded
	/// value. A capacity of 7 requests 8 chars, which is 16 bytes, and the capacity is then put
	/// back to 7.
	/// </summary>
	internal unsafe static char* AllocateWideBufferPlusOne(std.FoPair* _Al, ulong* _Capacity)
	{
		*_Capacity += 1uL;
		ulong num = *_Capacity;
		if (num > 9223372036854775807uL)
		{
			ols();
		}
		void* result = AllocateBytesChecked(num * 2);
		*_Capacity -= 1uL;
		return (char*)result;
	}

	internal unsafe static ulong WideMaxSize(std.FoPair* unused)
	{
		return 9223372036854775807uL;
	}

	/// <summary>
	/// Returns one of the two pointers, not a value. On a tie the left pointer wins, so (5,5)
	/// yields _Left, while 3 against 9 yields _Right.
	/// </summary>
	internal unsafe static ulong* MaxULongPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// On a tie this also returns the left pointer, so (4,4) yields _Left, while 9 against 3 yields
	/// _Right.
	/// </summary>
	internal unsafe static ulong* MinULongPointer(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static long LongMaxValue()
	{
		return long.MaxValue;
	}

	/// <summary>
	/// One below the value WideMaxSize returns.
	/// </summary>
	internal unsafe static ulong WideMaxSizeMinusOne(std.WideString* self)
	{
		return 9223372036854775806uL;
	}

	/// <summary>
	/// memmove copies _Count bytes correctly even when the two ranges overlap, and returns the
	/// destination pointer.
	/// </summary>
	internal unsafe static sbyte* MoveNarrowBytes(sbyte* _First1, sbyte* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count);
		return _First1;
	}

	/// <summary>
	/// The count is in chars and is doubled into bytes for memmove, so 4 chars move 8 bytes, and
	/// overlapping ranges are handled.
	/// </summary>
	internal unsafe static char* MoveWideChars(char* _First1, char* _First2, ulong _Count)
	{
		memmove(_First1, _First2, _Count * 2);
		return _First1;
	}

	/// <summary>
	/// This cast and the similar casts below only reinterpret the same address as another struct
	/// view. No data is converted or copied.
	/// </summary>
	internal unsafe static std.FpWrapper* CastStringProxyToBase(std.NativeStringProxy* source)
	{
		return (std.FpWrapper*)source;
	}

	internal unsafe static std.FpWrapper* CastFmToStringBase(std.Utf8String* source)
	{
		return (std.FpWrapper*)source;
	}

	internal static ulong IdentityLength(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static std.FoPair* CastWideProxyToAllocator(std.NativeWideStringProxy* source)
	{
		return (std.FoPair*)source;
	}

	internal unsafe static std.FoPair* CastFnToWideAllocator(std.WideString* source)
	{
		return (std.FoPair*)source;
	}

	internal unsafe static char* IdentityCharPointer(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.FoPair* IdentityWideAllocator(std.FoPair* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.FoPair* IdentityWideAllocatorRef(std.FoPair* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativeWideStringNode* IdentityWideNode(std.NativeWideStringNode* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpFnPair(std.WideString* self, std.WideString* _Right)
	{
	}

	internal unsafe static char** AssignWideRefCopy(char** _Location, char** _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	internal unsafe static char** IdentityWideRefValue(char** _Val)
	{
		return _Val;
	}

	internal unsafe static char** IdentityWideRefArg(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignWideRefTarget(char** _Obj, char** source)
	{
		*_Obj = *source;
	}

	internal unsafe static std.FoPair* CastWideProxyToWideAllocator(std.NativeWideStringProxy* source)
	{
		return (std.FoPair*)source;
	}

	internal unsafe static std.FoPair* CastFnToWideAllocatorAlt(std.WideString* source)
	{
		return (std.FoPair*)source;
	}

	/// <summary>
	/// Frees two bytes per char, mirroring AllocateWideBuffer. The count passed must be the one
	/// used to allocate the buffer.
	/// </summary>
	internal unsafe static void FreeWideBuffer(std.FoPair* self, char* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 2);
	}

	/// <summary>
	/// Adds back the extra char before doubling: a capacity of 7 frees 16 bytes, the same size
	/// AllocateWideBufferPlusOne requested for capacity 7.
	/// </summary>
	internal unsafe static void FreeWideBufferPlusOne(std.FoPair* _Al, char* _Old_ptr, ulong _Capacity)
	{
		ooi(_Old_ptr, (_Capacity + 1) * 2);
	}

	internal unsafe static void ReleaseWideStringRef(char** _Obj)
	{
	}

	internal unsafe static void ReleaseWideNodeBox(std.NativeWideStringNode.NativeWideStringNodeBox* self)
	{
	}

	internal unsafe static std.FoPair* IdentityWideAllocatorValue(std.FoPair* self)
	{
		return self;
	}

	internal unsafe static void DestroyWideNodeBox(std.NativeWideStringNode.NativeWideStringNodeBox* self)
	{
	}

	internal unsafe static void DestroyWideNode(std.NativeWideStringNode* self)
	{
	}

	internal unsafe static void DestroyWideProxy(std.NativeWideStringProxy* self)
	{
	}

	internal unsafe static void ReleaseWideNode(std.NativeWideStringNode* self)
	{
	}

	/// <summary>
	/// Copies one 16-bit unit through short pointers, so the bit pattern moves unchanged.
	/// </summary>
	internal unsafe static void AssignWideChar(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	internal unsafe static void AssignWideCharAlt(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	internal unsafe static std.FpWrapper* IdentityNarrowAllocator(std.FpWrapper* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.FpWrapper* IdentityNarrowAllocatorValue(std.FpWrapper* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativeStringNode* IdentityNarrowNode(std.NativeStringNode* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpContainerPair(std._Container_base0* self, std._Container_base0* unused)
	{
	}

	internal unsafe static void NoOpFmPair(std.Utf8String* self, std.Utf8String* _Right)
	{
	}

	internal unsafe static sbyte** AssignNarrowRef(sbyte** _Location, sbyte** _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	/// <summary>
	/// No memory is obtained here. The size is ignored and the given address is returned, so the
	/// caller constructs into storage it already owns.
	/// </summary>
	internal unsafe static void* PlacementAllocate(ulong _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static sbyte** IdentityNarrowRefValue(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static sbyte** IdentityNarrowRefArg(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignNarrowRefTarget(sbyte** _Obj, sbyte** source)
	{
		*_Obj = *source;
	}

	internal unsafe static void NoOpContainerBase(std._Container_base0* self)
	{
	}

	internal unsafe static std.FpWrapper* CastStringProxyToNarrowAllocator(std.NativeStringProxy* source)
	{
		return (std.FpWrapper*)source;
	}

	internal unsafe static std.FpWrapper* CastFmToNarrowAllocator(std.Utf8String* source)
	{
		return (std.FpWrapper*)source;
	}

	/// <summary>
	/// Narrow elements are one byte each, so the count is passed to ooi unchanged.
	/// FreeNarrowBufferPlusOne adds one to match AllocateNarrowBufferPlusOne.
	/// </summary>
	internal unsafe static void FreeNarrowBuffer(std.FpWrapper* self, sbyte* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count);
	}

	internal unsafe static void FreeNarrowBufferPlusOne(std.FpWrapper* _Al, sbyte* _Old_ptr, ulong _Capacity)
	{
		ooi(_Old_ptr, _Capacity + 1);
	}

	internal unsafe static void ReleaseNarrowStringRef(sbyte** _Obj)
	{
	}

	internal unsafe static void ReleaseNarrowNodeBox(std.NativeStringNode.NativeStringNodeBox* self)
	{
	}

	internal unsafe static std.FpWrapper* IdentityNarrowAllocatorAlt(std.FpWrapper* self)
	{
		return self;
	}

	internal unsafe static void DestroyNarrowNodeBox(std.NativeStringNode.NativeStringNodeBox* self)
	{
	}

	internal unsafe static void DestroyNarrowNode(std.NativeStringNode* self)
	{
	}

	internal unsafe static void DestroyNarrowProxy(std.NativeStringProxy* self)
	{
	}

	internal unsafe static void NoOpContainerWithAllocator(std._Container_base0* self, std._Fake_allocator* unused)
	{
	}

	internal unsafe static void ReleaseNarrowNode(std.NativeStringNode* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeverTrue()
	{
		return false;
	}

	internal unsafe static void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static void AssignNarrowCharAlt(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static sbyte* IdentityNarrowCharPointer(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// The string(char*) constructor copies characters up to the first null char, so the storage
	/// acgz returns must be null-terminated, and any text after an embedded null is dropped.
	/// </summary>
	internal static string WStringToManagedString(std.WideString* @in)
	{
		return new string(acgz((std.NativeWideStringNode*)@in));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeverFalse()
	{
		return true;
	}

	/// <summary>
	/// Returns the raw storage pointer from acgz without copying. The pointer stays tied to the
	/// native string it came from.
	/// </summary>
	internal unsafe static char* WideStringToCharPointer(std.WideString* source)
	{
		return acgz((std.NativeWideStringNode*)source);
	}

	internal unsafe static sbyte* NarrowStringToBytePointer(std.Utf8String* source)
	{
		return acgy((std.NativeStringNode*)source);
	}

	internal unsafe static std._Fake_proxy_ptr_impl* FakeProxyPointerPassThrough(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* unused, std._Container_base0* unusedContainer)
	{
		return self;
	}

	internal unsafe static void NoOpFakeProxyPointer(std._Fake_proxy_ptr_impl* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideStringsEqual(std.WideString* _Left, std.WideString* _Right)
	{
		return opz(_Left, _Right);
	}

	/// <summary>
	/// The first 8 bytes of self hold the base address, and elements sit 32 bytes apart, so _Pos 3
	/// gives base+96. Nothing here reads a size, so the caller must keep _Pos below the element
	/// count.
	/// </summary>
	internal unsafe static std.WideString* VectorElementAt(std.BlockHeader* self, ulong _Pos)
	{
		return (std.WideString*)(*(long*)self + (long)(_Pos * 32));
	}

	internal unsafe static std.FoPair* IdentityWideAllocatorPair(std.FoPair* self, std.FoPair* _Al)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WideSpansEqual(char* _Left, ulong _Left_size, char* _Right, ulong _Right_size)
	{
		// Different lengths settle the result before any memory is read: sizes 3 and 4 return
		// false immediately.
		if (_Left_size != _Right_size)
		{
			return false;
		}
		// Two empty spans are equal, and wmemcmp is not called, so neither pointer is read.
		if (_Left_size == 0L)
		{
			return true;
		}
		return CompareWideChars(_Left, _Right, _Left_size) == 0;
	}

	[SpecialName]
	internal unsafe static std.NativeRelationalOperatorA* RelationalOperatorAPassThrough(std.NativeRelationalOperatorA* self, std.NativeRelationalOperatorA* unused)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.EntryAllocator32* RelationalOperatorBPassThrough(std.EntryAllocator32* self, std.EntryAllocator32* unused)
	{
		return self;
	}

	/// <summary>
	/// wmemcmp returns 0 when the first _Count wide chars match. WideSpansEqual only tests that
	/// result for zero.
	/// </summary>
	internal unsafe static int CompareWideChars(char* _First1, char* _First2, ulong _Count)
	{
		return wmemcmp(_First1, _First2, _Count);
	}

	/// <summary>
	/// Both PlacementNew overloads ignore the size and differ only in the type of the tag argument,
	/// which keeps them apart for overload resolution.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong unused, void* _Where, bf.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static std.FpWrapper* IdentityNarrowAllocatorPair(std.FpWrapper* self, std.FpWrapper* _Al)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static h.__l2.NativeIteratorBase* IteratorPassThrough(h.__l2.NativeIteratorBase* self, h.__l2.NativeIteratorBase* unused)
	{
		return self;
	}

	internal unsafe static void ClearPropertyVector(std.NativePropertyVector* self)
	{
		ose(self);
	}

	internal unsafe static void ClearPropertyVectorBase(std.NativePropertyVectorBase* self)
	{
		// Passes one address as both the proxy view and the allocator view, because both live at
		// the start of the vector base.
		osb((std.NativePropertyVectorProxy*)self, (std.NativePropertyAllocator*)self);
	}

	[SecuritySafeCritical]
	internal unsafe static ClashPropertiesView GetGcHandleTarget(NativeBlock2* handle)
	{
		// The holder's first 8 bytes store the IntPtr form of a GCHandle, which is converted back
		// to read the target. The cast throws InvalidCastException if the target has another type,
		// and a zeroed slot, as left by FreeGcHandle, makes the conversion throw
		// InvalidOperationException.
		IntPtr value = new IntPtr(*(long*)((ulong*)handle));
		return (ClashPropertiesView)((GCHandle)value).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeGcHandle(NativeBlock2* handle)
	{
		// Releases the handle and then zeroes the slot, so a later Get or Free on the same holder
		// finds zero rather than the value of a freed handle.
		IntPtr value = new IntPtr(*(long*)((ulong*)handle));
		((GCHandle)value).Free();
		*(long*)((ulong*)handle) = 0L;
	}

	[SpecialName]
	internal unsafe static NativeBlock2* CopyGcHandle(NativeBlock2* handle, NativeBlock2* source)
	{
		// Allocates a fresh handle on the same target instead of copying the IntPtr, so each
		// holder owns its own handle and must be freed on its own. Whatever the destination slot
		// held before is overwritten without being read.
		IntPtr value = new IntPtr(*(long*)((ulong*)source));
		IntPtr value2;
		GCHandle value3 = (GCHandle)value;
		value2 = (IntPtr)GCHandle.Alloc(value3.Target);
		*(long*)((ulong*)handle) = (long)value2.ToPointer();
		return handle;
	}

	internal unsafe static std.NativePropertyVectorIterator* CastPropertyVectorToIterator(std.NativePropertyVector* source)
	{
		return (std.NativePropertyVectorIterator*)source;
	}

	internal unsafe static std.NativePropertyAllocator* IdentityPropertyAllocatorPair(std.NativePropertyAllocator* self, std.NativePropertyAllocator* _Al)
	{
		return self;
	}

	internal unsafe static std.NativePropertyVectorProxy* CastPropertyBaseToProxy(std.NativePropertyVectorBase* source)
	{
		return (std.NativePropertyVectorProxy*)source;
	}

	internal unsafe static std.NativePropertyAllocator* CastPropertyBaseToAllocator(std.NativePropertyVectorBase* source)
	{
		return (std.NativePropertyAllocator*)source;
	}

	internal unsafe static std.NativePropertyAllocator* CastPropertyBaseToAllocatorAlt(std.NativePropertyVectorBase* source)
	{
		return (std.NativePropertyAllocator*)source;
	}

	[SpecialName]
	internal unsafe static std.EntryAllocator40* PropertyValueBasePassThrough(std.EntryAllocator40* self, std.EntryAllocator40* unused)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.NativePropertyVectorIterator* PropertyIteratorPassThrough(std.NativePropertyVectorIterator* self, std.NativePropertyVectorIterator* unused)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static std.NativePropertyAllocator* PropertyAllocatorPassThrough(std.NativePropertyAllocator* self, std.NativePropertyAllocator* unused)
	{
		return self;
	}

	internal unsafe static std.NativePropertyVectorIterator* IdentityPropertyIterator(std.NativePropertyVectorIterator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void FreePropertyNodeBlock(std.NativePropertyAllocator* _Al, std.NativePropertyValueNode* _Ptr)
	{
		// Frees exactly one 40-byte node. The allocator argument is not used.
		ooi(_Ptr, 40uL);
	}

	internal unsafe static std.NativePropertyAllocator* IdentityPropertyAllocator(std.NativePropertyAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativePropertyVectorProxy* IdentityPropertyProxy(std.NativePropertyVectorProxy* _Val)
	{
		return _Val;
	}

	internal unsafe static std.NativePropertyVectorIterator* CastStorageToPropertyIterator(std.NativePropertyStorageProxy* source)
	{
		return (std.NativePropertyVectorIterator*)source;
	}

	internal unsafe static void FreePropertyValueBlock(std.NativePropertyVectorIterator* self, PropertyValue* _Ptr, ulong _Count)
	{
		// Each PropertyValue occupies 80 bytes here, so a count of 3 frees 240 bytes.
		ooi(_Ptr, _Count * 80);
	}

	internal unsafe static std.NativePropertyAllocator* CastStorageToPropertyAllocator(std.NativePropertyValueStorage* source)
	{
		return (std.NativePropertyAllocator*)source;
	}

	internal unsafe static std.NativePropertyAllocator* CastStorageToPropertyAllocatorAlt(std.NativePropertyValueStorage* source)
	{
		return (std.NativePropertyAllocator*)source;
	}

	internal unsafe static std.NativePropertyValueIterator* PropertyIteratorFromBase(std.NativePropertyVectorBase* self, std.NativePropertyValueIterator* result)
	{
		return result;
	}

	internal unsafe static PropertyValue* IdentityPropertyValue(PropertyValue* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static PropertyValue* AllocatePropertyValues(std.NativePropertyVectorIterator* _Al, ulong* _Count)
	{
		ulong num = *_Count;
		// 230584300921369395 is ulong.MaxValue divided by 80 and rounded down, so any count that
		// passes cannot wrap when multiplied by 80. A count of 3 requests 240 bytes.
		if (num > 230584300921369395uL)
		{
			ols();
		}
		return (PropertyValue*)AllocateBytesChecked(num * 80);
	}

	internal unsafe static std.NativePropertyValueNode* ExchangePropertyNode(std.NativePropertyValueNode** _Val, std.NativePropertyValueNode** _New_val)
	{
		// Stores the new pointer into _Val and returns the old one. If _Val holds A and _New_val
		// holds B, _Val ends up holding B and A is returned, while _New_val is left unchanged.
		long result = *(long*)((ulong*)_Val);
		*(long*)((ulong*)_Val) = *(long*)((ulong*)_New_val);
		return (std.NativePropertyValueNode*)result;
	}

	internal unsafe static void FreePropertyNodes(std.NativePropertyAllocator* _Al, std.NativePropertyValueNode* _Ptr)
	{
		ooi(_Ptr, 40uL);
	}

	internal unsafe static void ReleasePropertyNodeRef(std.NativePropertyValueNode** _Obj)
	{
	}

	internal unsafe static std.NativePropertyValueIterator* IdentityPropertyValueIterator(std.NativePropertyValueIterator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._One_then_variadic_args_t* IdentityVariadicTag(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyPropertyValue(std.NativePropertyVectorIterator* unused, PropertyValue* _Ptr)
	{
		// Runs xlo on the element in place. No memory is released here, so the block is freed
		// separately through FreePropertyValueBlock.
		xlo(_Ptr);
	}

	internal unsafe static ulong PropertyVectorMaxSize(std.NativePropertyVector* self)
	{
		// Uses the same bound as AllocatePropertyValues, and ReservePropertyVector checks requests
		// against it.
		return 230584300921369395uL;
	}

	internal unsafe static void FreePropertyNodeArray(std.NativePropertyAllocator* _Al, std.NativePropertyValueNode* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 40);
	}

	internal unsafe static std.NativePropertyVectorProxy* CastPropertyBaseToProxyAlt(std.NativePropertyVectorBase* source)
	{
		return (std.NativePropertyVectorProxy*)source;
	}

	internal unsafe static std.NativePropertyValueIterator* CastPropertyBaseToIterator(std.NativePropertyVectorBase* source)
	{
		return (std.NativePropertyValueIterator*)source;
	}

	internal unsafe static ulong* IdentityULongPointer(ulong* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpPropertyAllocator(std.NativePropertyAllocator* unused, ulong* _Ptr)
	{
	}

	internal unsafe static std.NativePropertyValueNode* AllocatePropertyNodeFromBase(std.NativePropertyVectorBase* self, ulong* _Val)
	{
		return AllocatePropertyNodeFromBaseAlt(self, _Val);
	}

	internal unsafe static void DestroyPropertyValueLocation(PropertyValue* _Location)
	{
		xlo(_Location);
	}

	internal unsafe static void AssignPropertyNodeRef(std.NativePropertyValueNode** _Obj, std.NativePropertyValueNode** source)
	{
		*_Obj = *source;
	}

	internal unsafe static std.NativePropertyVectorProxy* IdentityPropertyProxyAlt(std.NativePropertyVectorProxy* _Val)
	{
		return _Val;
	}

	internal unsafe static ulong PropertyIteratorMaxSize(std.NativePropertyVectorIterator* unused)
	{
		return 230584300921369395uL;
	}

	internal unsafe static std.NativePropertyVectorIterator* CastPropertyVectorToIteratorAlt(std.NativePropertyVector* source)
	{
		return (std.NativePropertyVectorIterator*)source;
	}

	internal unsafe static PropertyValue* AllocatePropertyValueArray(std.NativePropertyVectorIterator* self, ulong _Count)
	{
		if (_Count > 230584300921369395uL)
		{
			ols();
		}
		return (PropertyValue*)AllocateBytesChecked(_Count * 80);
	}

	internal unsafe static std.NativePropertyValueIterator* CastPropertyProxyToIterator(std.NativePropertyValueProxy* source)
	{
		return (std.NativePropertyValueIterator*)source;
	}

	internal unsafe static std.NativePropertyValueNode* AllocatePropertyNodeArray(std.NativePropertyAllocator* self, ulong _Count)
	{
		// 461168601842738790 is ulong.MaxValue divided by 40 and rounded down, the largest node
		// count whose size of 40 bytes per node fits in a ulong. Two nodes request 80 bytes.
		if (_Count > 461168601842738790uL)
		{
			ols();
		}
		return (std.NativePropertyValueNode*)AllocateBytesChecked(_Count * 40);
	}

	internal unsafe static void FreePropertyNodeArrayChecked(std.NativePropertyAllocator* self, std.NativePropertyValueNode* _Ptr, ulong _Count)
	{
		ooi(_Ptr, _Count * 40);
	}

	internal unsafe static void* DeletePropertyValueBlock(PropertyValue* value, uint flags)
	{
		// xlo runs on every call. Bit 0 of flags alone decides whether the 80-byte block is also
		// released: flags of 1 or 3 free it, while 0 or 2 leave the memory in place.
		xlo(value);
		if ((flags & 1) != 0)
		{
			delete(value, 80uL);
		}
		// The same address is returned whether or not it was freed, so it must not be dereferenced
		// after a call with bit 0 set.
		return value;
	}

	internal unsafe static void ReleaseULongRef(ulong* _Location)
	{
	}

	internal unsafe static std.NativePropertyValueNode* AllocatePropertyNodeFromBaseAlt(std.NativePropertyVectorBase* self, ulong* _Args)
	{
		// The first 8 bytes of self are read as a raw value and passed to ouu together with self
		// viewed as the allocator.
		long myptr = *(long*)self;
		return ouu((std.NativePropertyAllocator*)self, myptr, _Args);
	}

	internal unsafe static std.NativePropertyValueNode** IdentityPropertyNodeRef(std.NativePropertyValueNode** _Val)
	{
		return _Val;
	}

	internal unsafe static std.NativePropertyValueNode** IdentityPropertyNodeRefArg(std.NativePropertyValueNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativePropertyValueNode** AssignPropertyNodeRefTarget(std.NativePropertyValueNode** _Location, std.NativePropertyValueNode** _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	internal static ulong PropertyNodeArrayBytes(ulong _Count)
	{
		// Uses the same divided-by-40 limit as AllocatePropertyNodeArray, so the returned byte
		// count matches what that method would request.
		if (_Count > 461168601842738790uL)
		{
			ols();
		}
		return _Count * 40;
	}

	internal static ulong PropertyValueArrayBytes(ulong _Count)
	{
		// Uses the same divided-by-80 limit as AllocatePropertyValues, so 4 values return 320
		// bytes.
		if (_Count > 230584300921369395uL)
		{
			ols();
		}
		return _Count * 80;
	}

	internal unsafe static std.NativePropertyVectorIterator* CastStorageToPropertyIteratorAlt(std.NativePropertyStorageProxy* source)
	{
		return (std.NativePropertyVectorIterator*)source;
	}

	internal unsafe static ulong* IdentityULongRef(ulong* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativePropertyVectorIterator* IdentityPropertyIteratorPair(std.NativePropertyVectorIterator* self, std.NativePropertyVectorIterator* _Al)
	{
		return self;
	}

	internal unsafe static void NoOpPropertyProxyNode(std.NativePropertyVectorProxy* self, std.NativePropertyValueNode* _Ptr)
	{
	}

	[SpecialName]
	internal unsafe static std.NativeEqualityOperator* EqualityOperatorPassThrough(std.NativeEqualityOperator* self, std.NativeEqualityOperator* unused)
	{
		return self;
	}

	internal unsafe static void AssignULongRef(std.NativePropertyAllocator* unused, ulong* _Ptr, ulong* source)
	{
		*_Ptr = *source;
	}

	internal unsafe static void AssignPropertyNodeRefAlt(std.NativePropertyValueNode** _Obj, std.NativePropertyValueNode** source)
	{
		*_Obj = *source;
	}

	internal unsafe static PropertyValue** IdentityPropertyValueRef(PropertyValue** _Arg)
	{
		return _Arg;
	}

	internal unsafe static PropertyValue* DereferencePropertyValueIt(PropertyValue** _It)
	{
		return *_It;
	}

	internal unsafe static PropertyValue* DereferencePropertyValueSe(PropertyValue** _Se)
	{
		return *_Se;
	}

	internal unsafe static void FreeOwnerHandle(std.NativeOwnerHandle* handle)
	{
		// The handle's first 8 bytes are treated as the value to release. Zero means there is
		// nothing to release and is skipped. The slot keeps its value after ose runs.
		ulong num = *(ulong*)handle;
		if (num != 0)
		{
			ose(num);
		}
	}

	internal unsafe static void ReservePropertyVector(std.NativePropertyVector* self, ulong _Newcapacity)
	{
		// Requests above PropertyVectorMaxSize go to otm first. ovs is then called with the
		// requested capacity.
		if (_Newcapacity > PropertyVectorMaxSize(self))
		{
			otm();
		}
		ovs(self, _Newcapacity);
	}

	internal unsafe static ulong* AssignULongRefTarget(ulong* _Location, ulong* _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	internal unsafe static std.NativePropertyValueNode** IdentityPropertyNodeRefAlt(std.NativePropertyValueNode** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativePropertyValueNode** AssignPropertyNodeRefTargetAlt(std.NativePropertyValueNode** _Location, std.NativePropertyValueNode** _Args)
	{
		*_Location = *_Args;
		return _Location;
	}

	internal unsafe static PropertyValue** IdentityPropertyValueRefAlt(PropertyValue** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativePropertyValueNode* ExchangePropertyNodeFromVoid(std.NativePropertyValueNode** _Val, void** _New_val)
	{
		// Does the same exchange as ExchangePropertyNode, but the new value is read from an
		// untyped slot as raw 8 bytes.
		long result = *(long*)((ulong*)_Val);
		*(long*)((ulong*)_Val) = *(long*)((ulong*)_New_val);
		return (std.NativePropertyValueNode*)result;
	}

	internal unsafe static PropertyValue* IdentityPropertyValuePointer(PropertyValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructPropertyValue(std.NativePropertyVectorIterator* unused, PropertyValue* _Ptr, PropertyValue* source)
	{
		// Builds the element at _Ptr from source through xlp. The allocator argument is ignored,
		// and xlp's result is discarded, whereas ConstructPropertyValueReturn passes it on.
		xlp(_Ptr, source);
	}

	internal unsafe static PropertyValue* ConstructPropertyValueReturn(PropertyValue* _Location, PropertyValue* _Args)
	{
		return xlp(_Location, _Args);
	}

	internal unsafe static void* PlacementNew(ulong unused, void* _Where, an.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal static ulong IdentityAccumulator(ulong _Acc)
	{
		return _Acc;
	}

	internal unsafe static Zoom.UI.Component.ContextMenu.ContextMenuItem* CastToContextMenuItem(std.NativeContextMenuItemBase* _Obj)
	{
		return (Zoom.UI.Component.ContextMenu.ContextMenuItem*)_Obj;
	}

	internal unsafe static void* DeleteConflictRuleResults(Viewer.ConflictRuleResults* results, uint flags)
	{
		// Follows the same pattern as DeletePropertyValueBlock: xlq always runs, and bit 0 of
		// flags decides whether the 64-byte block is freed. The returned address is the original
		// pointer either way.
		xlq(results);
		if ((flags & 1) != 0)
		{
			delete(results, 64uL);
		}
		return results;
	}

	internal unsafe static void DestroyConflictGroupSet(std.NativeConflictGroupSet* self)
	{
		// This wrapper and the two after it forward to the base destroy routine by reinterpreting
		// the set's address. Nothing is freed directly here.
		DestroyConflictGroupSetBase((std.NativeConflictGroupSetBase*)self);
	}

	internal unsafe static void DestroyConflictTypeSet(std.NativeConflictTypeSet* self)
	{
		DestroyConflictRecordSet((std.NativeConflictRecordSet*)self);
	}

	internal unsafe static void DestroyConflictMapSet(std.NativeConflictMapSet* self)
	{
		DestroyConflictRecordTree((std.EntryRaw*)self);
	}

	internal unsafe static std.NativeConflictKeyValue* IdentityConflictKeyValue(std.NativeConflictKeyValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Viewer.PresentationConflict* GetConflictPresentation(std.NativeConflictKeyValue* keyValue)
	{
		// Reads the pointer stored at the start of the key/value entry. The rest of the entry is
		// not touched.
		return *(Viewer.PresentationConflict**)keyValue;
	}

	internal unsafe static void VisitContextMenuStrip(ContextMenuStripVisitor* _Obj, std.NativeConflictVisitorHolder* holder)
	{
		ozs(_Obj, holder);
	}

	internal unsafe static ulong* IdentityULongArg(ulong* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Viewer.ConflictTypeGroup* GetConflictTypeGroup(std.NativeConflictTypeGroupHolder* holder)
	{
		return *(Viewer.ConflictTypeGroup**)holder;
	}

	internal unsafe static Viewer.ConflictGroup* GetConflictGroup(std.ItemPtr* item)
	{
		return *(Viewer.ConflictGroup**)item;
	}

	internal unsafe static ulong* ConflictRangeAdvance(std.NativeConflictRangeHolder* holder, ulong* offset)
	{
		return ozt(holder, offset);
	}

	internal unsafe static void DestroyConflictGroupSetBase(std.NativeConflictGroupSetBase* self)
	{
		// Passes one address as both the node view and the head view to ozu, because both sit at
		// the start of the set base.
		ozu((std.NativeConflictGroupSetNode*)self, (std.NativeConflictGroupSetHead*)self);
	}

	internal unsafe static Viewer.ConflictGroup* GetConflictGroupFromHolder(std.NativeConflictGroupHolder* holder)
	{
		return *(Viewer.ConflictGroup**)holder;
	}

	internal unsafe static void DestroyConflictTypeBase(std.LargeBuffer* self)
	{
		pcb(self);
	}

	internal unsafe static void DestroyConflictTypeNode(std.NativeConflictTypeNode* self)
	{
		pcc(self);
	}

	internal unsafe static std.NativeConflictTypeIterator* InsertConflictType(std.FloatValue* self, std.NativeConflictTypeIterator* result, ulong* _Val)
	{
		// ozw writes its outcome into result, which is returned so the caller can use it in the
		// same expression.
		ozw(self, result, _Val);
		return result;
	}

	internal unsafe static Zoom.UI.Component.ContextMenu.ContextMenuItem* CastToContextMenuItemAlt(std.NativeContextMenuItemBase* source)
	{
		return (Zoom.UI.Component.ContextMenu.ContextMenuItem*)source;
	}

	[SecuritySafeCritical]
	internal unsafe static System.Windows.Forms.ToolStripItem[] GetToolStripItemsFromHandle(msclr.NativeToolStripItemsHandle* handle)
	{
		// Uses the same slot layout as GetGcHandleTarget, with the target cast to a ToolStripItem
		// array. A zeroed slot or a target of another type throws in the same way.
		IntPtr value = new IntPtr(*(long*)((ulong*)handle));
		return (System.Windows.Forms.ToolStripItem[])((GCHandle)value).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeToolStripItemsHandle(msclr.NativeToolStripItemsHandle* handle)
	{
		// Frees the handle and zeroes the slot, mirroring FreeGcHandle.
		IntPtr value = new IntPtr(*(long*)((ulong*)handle));
		((GCHandle)value).Free();
		*(long*)((ulong*)handle) = 0L;
	}

	[SpecialName]
	internal unsafe static msclr.NativeToolStripItemsHandle* CopyToolStripItemsHandle(msclr.NativeToolStripItemsHandle* handle, msclr.NativeToolStripItemsHandle* source)
	{
		// Allocates a new handle on the source's target, so the copy and the source are each freed
		// separately.
		IntPtr value = new IntPtr(*(long*)((ulong*)source));
		IntPtr value2;
		GCHandle value3 = (GCHandle)value;
		value2 = (IntPtr)GCHandle.Alloc(value3.Target);
		*(long*)((ulong*)handle) = (long)value2.ToPointer();
		return handle;
	}

	internal unsafe static msclr.NativeToolStripItemsHandle* AssignToolStripItemsHandle(msclr.NativeToolStripItemsHandle* handle, System.Windows.Forms.ToolStripItem[] items)
	{
		// Allocates a new handle for the array and writes it into the slot without reading the
		// slot's previous content. Each Assign or Copy is meant to be balanced by one
		// FreeToolStripItemsHandle.
		IntPtr value = (IntPtr)GCHandle.Alloc(items);
		*(long*)((ulong*)handle) = (long)value.ToPointer();
		return handle;
	}

	[SecuritySafeCritical]
	internal unsafe static Zoom.Net.Contracts.IIconService GetIconServiceFromHandle(msclr.NativeIconServiceHandle* handle)
	{
		// Uses the same slot layout as GetGcHandleTarget, with the target cast to the icon service
		// interface.
		IntPtr value = new IntPtr(*(long*)((ulong*)handle));
		return (Zoom.Net.Contracts.IIconService)((GCHandle)value).Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeIconServiceHandle(msclr.NativeIconServiceHandle* handle)
	{
		// Frees the handle and zeroes the slot, so reading the slot afterwards finds zero.
		IntPtr value = new IntPtr(*(long*)((ulong*)handle));
		((GCHandle)value).Free();
		*(long*)((ulong*)handle) = 0L;
	}

	[SpecialName]
	internal unsafe static msclr.NativeIconServiceHandle* CopyIconServiceHandle(msclr.NativeIconServiceHandle* handle, msclr.NativeIconServiceHandle* source)
	{
		// Allocates an independent handle on the same service object, which must be released with
		// its own FreeIconServiceHandle call.
		IntPtr value = new IntPtr(*(long*)((ulong*)source));
		IntPtr value2;
		GCHandle value3 = (GCHandle)value;
		value2 = (IntPtr)GCHandle.Alloc(value3.Target);
		*(long*)((ulong*)handle) = (long)value2.ToPointer();
		return handle;
	}

	internal unsafe static msclr.NativeIconServiceHandle* AssignIconServiceHandle(msclr.NativeIconServiceHandle* handle, Zoom.Net.Contracts.IIconService service)
	{
		// Pins nothing. It allocates a normal handle that keeps the service reachable until
		// FreeIconServiceHandle runs, and the previous slot content is overwritten.
		IntPtr value = (IntPtr)GCHandle.Alloc(service);
		*(long*)((ulong*)handle) = (long)value.ToPointer();
		return handle;
	}

	internal unsafe static std.NativeConflictSetNode* ConflictGroupListAt(std.NativeConflictGroupList* self, ulong _Pos)
	{
		// The base address sits in the first 8 bytes, and entries are 64 bytes apart, so _Pos 2
		// gives base+128. No bounds are checked here.
		return (std.NativeConflictSetNode*)(*(long*)self + (long)(_Pos * 64));
	}

	internal unsafe static void ClearConflictGroupList(std.NativeConflictGroupList* self)
	{
		pch(self);
	}

	internal unsafe static std.NativeConflictGroupSet* AssignConflictGroupSet(std.NativeConflictGroupSet* self, std.NativeConflictGroupSet* _Right)
	{
		// Forwards to pbz through the base views of both sets and returns self so assignments can
		// be chained.
		pbz((std.NativeConflictGroupSetBase*)self, (std.NativeConflictGroupSetBase*)_Right);
		return self;
	}

	internal unsafe static void ClearConflictTypeBaseVector(std.NativeConflictTypeBaseVector* self)
	{
		pcj(self);
	}

	internal unsafe static void InsertConflictGroupMap(std.ConflictGroupBuffer* self, Viewer.ConflictGroup** _Val)
	{
		pak(self, _Val);
	}

	internal unsafe static void ClearConflictGroupMap(std.ConflictGroupBuffer* self)
	{
		pcl(self);
	}

	internal unsafe static void InsertConflictTypeVector(std.ConflictTypeBuffer* self, Viewer.ConflictType* _Val)
	{
		paq(self, _Val);
	}

	internal unsafe static void ClearConflictTypeVector(std.ConflictTypeBuffer* self)
	{
		pcn(self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConflictRecordKeysEqual(std.NativeConflictRecordKey* self, std.NativeConflictRecordKey* _Right)
	{
		// Keys are equal when their first 8 bytes hold the same raw value. Nothing beyond those
		// bytes is compared.
		return *(long*)((ulong*)self) == *(long*)((ulong*)_Right);
	}

	internal unsafe static std.NativeConflictRecordMap* FindConflictRecord(std.EntryRaw* self, std.NativeConflictRecordMap* result, std.NativeConflictKeyValue* _Keyval)
	{
		*(long*)((ulong*)result) = pav(self, _Keyval);
		return result;
	}

	internal unsafe static std.NativeConflictRecordMap* CopyConflictRecordTree(std.EntryRaw* self, std.NativeConflictRecordMap* result)
	{
		*(long*)((ulong*)result) = *(long*)self;
		return result;
	}

	internal unsafe static void DestroyConflictRecordTree(std.EntryRaw* self)
	{
		// Passes the same address as both the record base view and the buffer view.
		paw((std.NativeConflictRecordBase*)self, (std.EntryBuffer*)self);
	}

	internal unsafe static std.NativeConflictMapSet* AssignConflictMapSet(std.NativeConflictMapSet* self, std.NativeConflictMapSet* _Right)
	{
		// Copies through pcr on the raw views and returns self for chaining.
		pcr((std.EntryRaw*)self, (std.EntryRaw*)_Right);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ConflictRecordKeyBoxesEqual(std.NativeConflictRecordKeyBox* self, std.NativeConflictRecordKeyBox* _Right)
	{
		// Compares the boxed keys by their first 8 bytes only, the same way
		// ConflictRecordKeysEqual does.
		return *(long*)((ulong*)self) == *(long*)((ulong*)_Right);
	}

	internal unsafe static std.NativeConflictRecordHolder* FindConflictRecordSet(std.NativeConflictRecordSet* self, std.NativeConflictRecordHolder* result, Viewer.ConflictGroup** _Keyval)
	{
		*(long*)((ulong*)result) = paz(self, _Keyval);
		return result;
	}

	internal unsafe static std.NativeConflictRecordHolder* CopyConflictRecordSet(std.NativeConflictRecordSet* self, std.NativeConflictRecordHolder* result)
	{
		*(long*)((ulong*)result) = *(long*)self;
		return result;
	}

	internal unsafe static void DestroyConflictRecordSet(std.NativeConflictRecordSet* self)
	{
		pba((std.NativeConflictRecordSetBase*)self, (std.NativeConflictRecordSetNode*)self);
	}

	internal unsafe static std.NativeConflictTypeSet* AssignConflictTypeSet(std.NativeConflictTypeSet* self, std.NativeConflictTypeSet* _Right)
	{
		pcv((std.NativeConflictRecordSet*)self, (std.NativeConflictRecordSet*)_Right);
		return self;
	}

	internal unsafe static std.NativeConflictTypeMapHolder* AssignConflictTypeMap(std.NativeConflictTypeMapHolder* self, std.NativeConflictTypeMapHolder* _Right)
	{
		pcd((std.FloatValue*)self, (std.FloatValue*)_Right);
		return self;
	}

	internal unsafe static std.NativeConflictTypeGroupHolder* GetConflictTypeHolderValue(std.NativeConflictTypeHolder* holder)
	{
		return *(std.NativeConflictTypeGroupHolder**)holder;
	}

	internal unsafe static std.ItemPtr* ConflictGroupStorageAt(std.NativeConflictGroupStorage* self, ulong _Pos)
	{
		// Entries are 16 bytes apart from the base address in the first 8 bytes, so _Pos 5 gives
		// base+80.
		return (std.ItemPtr*)(*(long*)self + (long)(_Pos * 16));
	}

	internal unsafe static void ClearConflictGroupStorage(std.NativeConflictGroupStorage* self)
	{
		pcy(self);
	}

	internal unsafe static std.NativeConflictKeyValue* ConflictGroupVectorAt(std.NativeConflictGroupVector* self, ulong _Pos)
	{
		// Uses the same 16-byte stride as ConflictGroupStorageAt, so _Pos 0 gives the same address
		// as GetConflictGroupVectorBegin.
		return (std.NativeConflictKeyValue*)(*(long*)self + (long)(_Pos * 16));
	}

	internal unsafe static std.NativeConflictKeyValue* GetConflictGroupVectorBegin(std.NativeConflictGroupVector* self)
	{
		// Reads the base address directly, which is the first element when the vector is not
		// empty.
		return *(std.NativeConflictKeyValue**)self;
	}

	internal unsafe static void PushConflictKeyValue(std.NativeConflictGroupVector* self, std.NativeConflictKeyValue* _Val)
	{
		// Forwards the entry pointer to pbi, which adds the entry to the vector.
		pbi(self, _Val);
	}

	internal unsafe static void ClearConflictGroupVector(std.NativeConflictGroupVector* self)
	{
		pdb(self);
	}
}
