// Stands in for the native viewer core's heap, its std::string/std::wstring storage and its
// containers. Native objects are blocks of the size the bridge code asks for (zeroed), and the
// stand-in keeps each object's state in a dictionary keyed by the block's address, so a value
// set through one call is the value a later call reads back.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

internal static unsafe class NativeHeap
{
	private static readonly Dictionary<IntPtr, object> _state = new Dictionary<IntPtr, object>();
	private static readonly Dictionary<IntPtr, Dictionary<string, object>> _fields = new Dictionary<IntPtr, Dictionary<string, object>>();
	private static readonly Dictionary<IntPtr, List<long>> _items = new Dictionary<IntPtr, List<long>>();

	/// <summary>A zeroed block of at least one byte.</summary>
	internal static void* Alloc(ulong bytes)
	{
		long size = (long)Math.Max(bytes, 1uL);
		byte* p = (byte*)Marshal.AllocHGlobal(new IntPtr(size));
		for (long i = 0; i < size; i++)
			p[i] = 0;
		return p;
	}

	internal static void Free(void* p)
	{
		if (p == null)
			return;
		Drop(p);
		Marshal.FreeHGlobal((IntPtr)p);
	}

	internal static bool TryGet<T>(void* p, out T value) where T : class
	{
		lock (_state)
		{
			_state.TryGetValue((IntPtr)p, out object o);
			value = o as T;
			return value != null;
		}
	}

	internal static void Set(void* p, object value)
	{
		lock (_state)
			_state[(IntPtr)p] = value;
	}

	internal static void Drop(void* p)
	{
		lock (_state)
		{
			_state.Remove((IntPtr)p);
			_fields.Remove((IntPtr)p);
			_items.Remove((IntPtr)p);
		}
	}

	/// <summary>The named values kept for the object at p.</summary>
	internal static Dictionary<string, object> Fields(void* p)
	{
		lock (_state)
		{
			if (!_fields.TryGetValue((IntPtr)p, out var fields))
				_fields[(IntPtr)p] = fields = new Dictionary<string, object>();
			return fields;
		}
	}

	/// <summary>Gives dst a copy of src's state (lists and dictionaries are copied, not shared).</summary>
	internal static void CopyState(void* dst, void* src)
	{
		if (dst == src)
			return;
		lock (_state)
		{
			Copy(_state, dst, src, o => o is ICloneable c ? c.Clone() : o);
			Copy(_fields, dst, src, f => new Dictionary<string, object>(f));
			Copy(_items, dst, src, l => new List<long>(l));
		}
	}

	private static void Copy<T>(Dictionary<IntPtr, T> map, void* dst, void* src, Func<T, T> clone)
	{
		if (map.TryGetValue((IntPtr)src, out T value))
			map[(IntPtr)dst] = clone(value);
		else
			map.Remove((IntPtr)dst);
	}

	/// <summary>Moves src's state to dst and leaves src empty.</summary>
	internal static void MoveState(void* dst, void* src)
	{
		if (dst == src)
			return;
		lock (_state)
		{
			Copy(_state, dst, src, o => o);
			Copy(_fields, dst, src, f => f);
			Copy(_items, dst, src, l => l);
			_state.Remove((IntPtr)src);
			_fields.Remove((IntPtr)src);
			_items.Remove((IntPtr)src);
		}
	}

	/// <summary>The values a container holds, in insertion order.</summary>
	internal static List<long> Items(void* container)
	{
		lock (_state)
		{
			if (!_items.TryGetValue((IntPtr)container, out var items))
				_items[(IntPtr)container] = items = new List<long>();
			return items;
		}
	}
}

/// <summary>
/// std::wstring and std::string as the native core lays them out (32 bytes): the characters in
/// place (8 wide or 16 narrow, with the terminator) or a pointer to a heap buffer at offset 0, the
/// length at 16, the capacity at 24. A zeroed block reads as the empty string.
/// </summary>
internal static unsafe class NativeString
{
	private const int LengthOffset = 16;
	private const int CapacityOffset = 24;

	internal static char* WideChars(void* s)
	{
		return *(ulong*)((byte*)s + CapacityOffset) > 7 ? *(char**)s : (char*)s;
	}

	internal static sbyte* NarrowChars(void* s)
	{
		return *(ulong*)((byte*)s + CapacityOffset) > 15 ? *(sbyte**)s : (sbyte*)s;
	}

	internal static ulong Length(void* s) => *(ulong*)((byte*)s + LengthOffset);

	internal static string ReadWide(void* s)
	{
		return s == null ? "" : new string(WideChars(s), 0, (int)Length(s));
	}

	internal static string ReadNarrow(void* s)
	{
		if (s == null)
			return "";
		int n = (int)Length(s);
		byte[] bytes = new byte[n];
		Marshal.Copy((IntPtr)NarrowChars(s), bytes, 0, n);
		return Encoding.UTF8.GetString(bytes);
	}

	/// <summary>Writes text into a string that holds nothing yet (a zeroed or destroyed block).</summary>
	internal static void InitWide(void* s, string text)
	{
		text = text ?? "";
		ulong n = (ulong)text.Length;
		char* chars = (char*)s;
		ulong capacity = 7;
		if (n > 7)
		{
			capacity = n;
			chars = (char*)NativeHeap.Alloc((n + 1) * 2);
			*(char**)s = chars;
		}
		for (int i = 0; i < text.Length; i++)
			chars[i] = text[i];
		chars[n] = '\0';
		*(ulong*)((byte*)s + LengthOffset) = n;
		*(ulong*)((byte*)s + CapacityOffset) = capacity;
	}

	internal static void InitNarrow(void* s, string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
		ulong n = (ulong)bytes.Length;
		sbyte* chars = (sbyte*)s;
		ulong capacity = 15;
		if (n > 15)
		{
			capacity = n;
			chars = (sbyte*)NativeHeap.Alloc(n + 1);
			*(sbyte**)s = chars;
		}
		Marshal.Copy(bytes, 0, (IntPtr)chars, bytes.Length);
		chars[n] = 0;
		*(ulong*)((byte*)s + LengthOffset) = n;
		*(ulong*)((byte*)s + CapacityOffset) = capacity;
	}

	internal static void AssignWide(void* s, string text)
	{
		DestroyWide(s);
		InitWide(s, text);
	}

	internal static void AssignNarrow(void* s, string text)
	{
		DestroyNarrow(s);
		InitNarrow(s, text);
	}

	/// <summary>Frees a heap buffer and leaves the empty string behind.</summary>
	internal static void DestroyWide(void* s)
	{
		if (*(ulong*)((byte*)s + CapacityOffset) > 7)
			NativeHeap.Free(*(void**)s);
		Clear(s);
	}

	internal static void DestroyNarrow(void* s)
	{
		if (*(ulong*)((byte*)s + CapacityOffset) > 15)
			NativeHeap.Free(*(void**)s);
		Clear(s);
	}

	private static void Clear(void* s)
	{
		for (int i = 0; i < 32; i++)
			((byte*)s)[i] = 0;
	}

	/// <summary>Takes over src's characters; src is left empty.</summary>
	internal static void MoveRaw(void* dst, void* src)
	{
		Buffer.MemoryCopy(src, dst, 32, 32);
		Clear(src);
	}
}
