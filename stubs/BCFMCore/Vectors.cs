// Stand-in for the native BCF core's std::vector wrappers (IssueIndexVector, wstring_vector,
// IDSModelIndices): each vector is an NObj holding a managed list of its items.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static partial class BcfCore
{
    public static List<object> Items(HandleRef h) => Items(Obj(h));
    public static List<object> Items(NObj o)
    {
        if (o == null) return new List<object>();
        object v;
        if (!o.P.TryGetValue("items", out v)) o.P["items"] = v = new List<object>();
        return (List<object>)v;
    }
}

internal partial class Core_IssueFilterPINVOKE
{
    public static uint IssueIndexVector_size(HandleRef self) { return (uint)BcfCore.Items(self).Count; }
    public static uint IssueIndexVector_getitem(HandleRef self, int index) { return (uint)BcfCore.Items(self)[index]; }
    public static void IssueIndexVector_Add(HandleRef self, uint x) { BcfCore.Items(self).Add(x); }
    public static void IssueIndexVector_Clear(HandleRef self) { BcfCore.Items(self).Clear(); }
}

internal partial class Core_IDSPINVOKE
{
    public static uint wstring_vector_size(HandleRef self) { return (uint)BcfCore.Items(self).Count; }
    public static string wstring_vector_getitem(HandleRef self, int index) { return (string)BcfCore.Items(self)[index]; }
    public static void wstring_vector_Add(HandleRef self, string x) { BcfCore.Items(self).Add(x); }
    public static void wstring_vector_Clear(HandleRef self) { BcfCore.Items(self).Clear(); }
    public static uint IDSModelIndices_size(HandleRef self) { return (uint)BcfCore.Items(self).Count; }
    public static IntPtr IDSModelIndices_getitem(HandleRef self, int index) { return BcfCore.Ptr((NObj)BcfCore.Items(self)[index]); }
    public static void IDSModelIndices_Add(HandleRef self, HandleRef x) { BcfCore.Items(self).Add(BcfCore.Obj(x)); }
    public static void IDSModelIndices_Clear(HandleRef self) { BcfCore.Items(self).Clear(); }
}
