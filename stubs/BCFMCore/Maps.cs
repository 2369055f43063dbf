// Stand-in for the native BCF core's std::map wrappers (ValuesById: id to text, LocalizationMap:
// key to text): each map is a sorted managed dictionary; an iterator is a position in its keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal static partial class BcfCore
{
    public static SortedDictionary<TKey, string> Map<TKey>(HandleRef h)
    {
        var o = Obj(h);
        if (!(o.P.TryGetValue("map", out var m) && m is SortedDictionary<TKey, string>)) o.P["map"] = m = new SortedDictionary<TKey, string>();
        return (SortedDictionary<TKey, string>)m;
    }

    public static IntPtr NewMap<TKey>(string type, HandleRef copyFrom)
    {
        var o = New(type);
        o.P["map"] = copyFrom.Handle == IntPtr.Zero ? new SortedDictionary<TKey, string>() : new SortedDictionary<TKey, string>(Map<TKey>(copyFrom));
        return o.H;
    }

    /// <summary>An iterator over a map's keys, taken when it is created.</summary>
    public static IntPtr NewIterator<TKey>(HandleRef map)
    {
        var it = New("map_iterator");
        // The keys are copied when the iterator is made, so entries added or removed later are not
        // seen; the SWIG std::map iterator this imitates walks the live map instead.
        it.P["keys"] = Map<TKey>(map).Keys.ToList();
        it.P["pos"] = 0;
        return it.H;
    }

    public static TKey NextKey<TKey>(IntPtr iterator)
    {
        var it = Obj(iterator);
        var keys = (List<TKey>)it.P["keys"];
        int pos = it.Get<int>("pos");
        it.P["pos"] = pos + 1;
        // This stub throws when read past the end, while SWIG's get_next_key only advances the
        // native iterator, with no such check.
        if (pos >= keys.Count) throw new IndexOutOfRangeException("The iterator is past the end.");
        return keys[pos];
    }
}

internal partial class Core_IssueFilterPINVOKE
{
    public static IntPtr new_ValuesById__SWIG_0() => BcfCore.NewMap<uint>("ValuesById", new HandleRef(null, IntPtr.Zero));
    public static IntPtr new_ValuesById__SWIG_1(HandleRef other) => BcfCore.NewMap<uint>("ValuesById", other);
    public static uint ValuesById_size(HandleRef self) => (uint)BcfCore.Map<uint>(self).Count;
    public static bool ValuesById_empty(HandleRef self) => BcfCore.Map<uint>(self).Count == 0;
    public static void ValuesById_Clear(HandleRef self) => BcfCore.Map<uint>(self).Clear();
    public static bool ValuesById_ContainsKey(HandleRef self, uint key) => BcfCore.Map<uint>(self).ContainsKey(key);
    public static bool ValuesById_Remove(HandleRef self, uint key) => BcfCore.Map<uint>(self).Remove(key);
    public static void ValuesById_Add(HandleRef self, uint key, string value) => BcfCore.Map<uint>(self).Add(key, value);
    public static void ValuesById_setitem(HandleRef self, uint key, string value) => BcfCore.Map<uint>(self)[key] = value;
    /// <summary>
    /// A missing key throws KeyNotFoundException in this stub, while SWIG's getitem throws
    /// std::out_of_range, which reaches C# as ArgumentOutOfRangeException.
    /// </summary>
    public static string ValuesById_getitem(HandleRef self, uint key) =>
        BcfCore.Map<uint>(self).TryGetValue(key, out var v) ? v : throw new KeyNotFoundException(key.ToString());
    public static IntPtr ValuesById_create_iterator_begin(HandleRef self) => BcfCore.NewIterator<uint>(self);
    public static uint ValuesById_get_next_key(HandleRef self, IntPtr iterator) => BcfCore.NextKey<uint>(iterator);
    public static void ValuesById_destroy_iterator(HandleRef self, IntPtr iterator) => BcfCore.Free(iterator);
}

internal partial class Core_IDSPINVOKE
{
    public static IntPtr new_LocalizationMap__SWIG_0() => BcfCore.NewMap<string>("LocalizationMap", new HandleRef(null, IntPtr.Zero));
    public static IntPtr new_LocalizationMap__SWIG_1(HandleRef other) => BcfCore.NewMap<string>("LocalizationMap", other);
    public static uint LocalizationMap_size(HandleRef self) => (uint)BcfCore.Map<string>(self).Count;
    public static bool LocalizationMap_empty(HandleRef self) => BcfCore.Map<string>(self).Count == 0;
    public static void LocalizationMap_Clear(HandleRef self) => BcfCore.Map<string>(self).Clear();
    public static bool LocalizationMap_ContainsKey(HandleRef self, string key) => BcfCore.Map<string>(self).ContainsKey(key);
    public static bool LocalizationMap_Remove(HandleRef self, string key) => BcfCore.Map<string>(self).Remove(key);
    public static void LocalizationMap_Add(HandleRef self, string key, string value) => BcfCore.Map<string>(self).Add(key, value);
    public static void LocalizationMap_setitem(HandleRef self, string key, string value) => BcfCore.Map<string>(self)[key] = value;
    public static string LocalizationMap_getitem(HandleRef self, string key) =>
        BcfCore.Map<string>(self).TryGetValue(key, out var v) ? v : throw new KeyNotFoundException(key);
    public static IntPtr LocalizationMap_create_iterator_begin(HandleRef self) => BcfCore.NewIterator<string>(self);
    public static string LocalizationMap_get_next_key(HandleRef self, IntPtr iterator) => BcfCore.NextKey<string>(iterator);
    public static void LocalizationMap_destroy_iterator(HandleRef self, IntPtr iterator) => BcfCore.Free(iterator);
}
