// Stand-in for the native BCF core (the C++ library behind the SWIG wrappers of BCFManager): its objects
// (project manager, projects, issues, comments, viewpoints, users, fields, filters...) are managed
// NObj instances kept in a handle table keyed by an IntPtr handed out here. Entry points whose name
// is a plain accessor share the generic property storage below (a value set is the value read);
// the entry points that do work are written out in the other files of this folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>A native object of the core: its type name and its properties.</summary>
internal class NObj
{
    public string Type;
    public IntPtr H;
    public readonly Dictionary<string, object> P = new Dictionary<string, object>();
    public NObj(string type) { Type = type; }
    public T Get<T>(string key, T def = default(T)) { object v; return P.TryGetValue(key, out v) && v is T ? (T)v : def; }
    public List<object> List(string key)
    {
        object v;
        if (!P.TryGetValue(key, out v) || !(v is List<object>)) P[key] = v = new List<object>();
        return (List<object>)v;
    }
    public string Str(string key) { object v; return P.TryGetValue(key, out v) && v != null ? v.ToString() : ""; }
}

internal static partial class BcfCore
{
    static readonly Dictionary<IntPtr, NObj> table = new Dictionary<IntPtr, NObj>();
    static long nextHandle = 0x10000;
    [ThreadStatic] static Exception pending;

    public static bool Pending => pending != null;
    public static Exception Retrieve() { var e = pending; pending = null; return e; }

    public static IntPtr Alloc(NObj o)
    {
        lock (table)
        {
            // An object freed through a deleted wrapper but still kept by another object (setters
            // keep the object given, where the core keeps a copy) gets its handle back.
            if (o.H != IntPtr.Zero) { table[o.H] = o; return o.H; }
            o.H = new IntPtr(nextHandle += 16);
            table[o.H] = o;
            return o.H;
        }
    }
    public static IntPtr Ptr(NObj o) => o == null ? IntPtr.Zero : Alloc(o);
    public static NObj Obj(IntPtr p) { lock (table) { NObj o; return p != IntPtr.Zero && table.TryGetValue(p, out o) ? o : null; } }
    public static NObj Obj(HandleRef h) => Obj(h.Handle);
    public static NObj New(string type) { var o = new NObj(type); Alloc(o); return o; }
    public static void Free(IntPtr p) { lock (table) table.Remove(p); }

    public static T Ret<T>(object v)
    {
        if (typeof(T) == typeof(IntPtr)) return (T)(object)(v is NObj n ? Ptr(n) : v is IntPtr p ? p : IntPtr.Zero);
        if (typeof(T) == typeof(string)) return (T)(object)(v == null ? "" : v.ToString());
        if (v == null || v is NObj) return default(T);
        if (v is T t) return t;
        try { return (T)Convert.ChangeType(v, typeof(T)); } catch { return default(T); }
    }

    /// <summary>Splits "BC_Issue_GetTitle__SWIG_1" into type "BC_Issue" and member "GetTitle".</summary>
    static void Split(string entry, out string type, out string member)
    {
        int sw = entry.IndexOf("__SWIG_", StringComparison.Ordinal);
        if (sw > 0) entry = entry.Substring(0, sw);
        int start = entry.StartsWith("BC_") ? 3 : 0;
        int us = entry.IndexOf('_', start);
        type = us < 0 ? entry : entry.Substring(0, us);
        member = us < 0 ? "" : entry.Substring(us + 1);
    }

    static object Arg(object a) => a is HandleRef h ? (object)Obj(h) : a;

    /// <summary>An issue changed by a setter (its own or one of its comments') has changes to save.</summary>
    static void MarkChanged(NObj o, string key)
    {
        var issue = o.Type == "BC_Issue" ? o : o.Type == "BC_Comment" ? o.Get<NObj>("Issue") : null;
        if (issue == null) return;
        issue.P["Changes"] = true;
        if (o == issue && !key.Contains("ModifiedOn")) issue.P["ModifiedOn"] = Now();
    }

    /// <summary>The project an object belongs to (itself for a project).</summary>
    public static NObj ProjectOf(NObj o)
    {
        for (int depth = 0; o != null && depth < 5; depth++)
        {
            if (o.Type == "BC_Project") return o;
            o = o.Get<NObj>("Project") ?? o.Get<NObj>("Issue");
        }
        return null;
    }

    /// <summary>SetOwnerByIndex, AddNotifiedUserByIndex...: the project's user at that index.</summary>
    static object ProjectItem(NObj self, string key, object index)
    {
        var project = ProjectOf(self);
        if (project == null) return null;
        var users = project.List("Users");
        int i = Convert.ToInt32(index);
        return i >= 0 && i < users.Count ? users[i] : null;
    }

    /// <summary>Generic entry point: handles the plain accessors, counts, adds and removes by name;
    /// entry points with real work are written out (they are not routed here).</summary>
    public static object Call(string entry, params object[] args)
    {
        if (entry.StartsWith("new_"))
        {
            string t = entry.Substring(4); int sw = t.IndexOf("__SWIG_"); if (sw > 0) t = t.Substring(0, sw);
            var o = New(t);
            for (int i = 0; i < args.Length; i++) o.P["ctor" + i] = Arg(args[i]);
            return o;
        }
        if (entry.StartsWith("delete_")) { if (args.Length > 0 && args[0] is HandleRef h0) Free(h0.Handle); return null; }
        string type, m; Split(entry, out type, out m);
        if (m == "SWIGUpcast") return Obj((IntPtr)args[0]);
        NObj self = args.Length > 0 ? Arg(args[0]) as NObj : null;
        if (self == null) return null;
        var rest = args.Skip(1).Select(Arg).ToArray();
        if (m.EndsWith("_set") && rest.Length == 1) { self.P[m.Substring(0, m.Length - 4)] = rest[0]; return null; }
        if (m.EndsWith("_get")) return self.Get<object>(m.Substring(0, m.Length - 4));
        if (m == "director_connect") { self.P["director"] = rest; return null; }
        if (m.StartsWith("Set") && rest.Length >= 1)
        {
            string key = m.Substring(3) + string.Concat(rest.Take(rest.Length - 1).Select(x => ":" + x));
            if (key.EndsWith("ByIndex") && rest.Length == 1) { key = key.Substring(0, key.Length - 7); self.P[key] = ProjectItem(self, key, rest[0]) ?? rest[0]; }
            else self.P[key] = rest[rest.Length - 1];
            MarkChanged(self, key);
            return null;
        }
        if (m.StartsWith("GetNumberOf"))
        {
            string key = m.Substring(11);
            if (self.P.TryGetValue(key, out var n) && !(n is List<object>)) return n;
            return (uint)self.List(key).Count;
        }
        if (m.StartsWith("Get") && m.EndsWith("Index") && !m.EndsWith("ByIndex") && rest.Length == 0)
        {
            // GetOwnerIndex, GetCreatorIndex...: the index of the stored user in the project's users.
            string key = m.Substring(3, m.Length - 8);
            var project = ProjectOf(self);
            if (project != null && self.P.TryGetValue(key, out var item) && item is NObj)
                return (uint)Math.Max(0, project.List("Users").IndexOf(item));
        }
        if (m.StartsWith("Get"))
        {
            string key = m.Substring(3);
            if (key.EndsWith("ByIndex") && rest.Length == 1) key = key.Substring(0, key.Length - 7);
            if (rest.Length == 1 && (rest[0] is uint || rest[0] is int))
            {
                int i = Convert.ToInt32(rest[0]);
                if (self.P.TryGetValue(key + "s", out var lv) && lv is List<object> l1) return i >= 0 && i < l1.Count ? l1[i] : null;
                if (self.P.TryGetValue(key, out var lv2) && lv2 is List<object> l2) return i >= 0 && i < l2.Count ? l2[i] : null;
            }
            return self.Get<object>(key + string.Concat(rest.Select(x => ":" + x)));
        }
        foreach (var pre in new[] { "Is", "Has", "Can" })
            if (m.StartsWith(pre))
            {
                string key = m.Substring(pre.Length) + string.Concat(rest.Select(x => ":" + x));
                object v;
                if (self.P.TryGetValue(m, out v) || self.P.TryGetValue(key, out v) || self.P.TryGetValue(pre + key, out v))
                    return v is bool ? v : v is string s ? (object)(s.Length > 0) : v is IList li ? li.Count > 0 : v != null;
                return false;
            }
        if (m.StartsWith("Add") && rest.Length == 1)
        {
            string key = m.Substring(3);
            object item = rest[0];
            if (key.EndsWith("ByIndex")) { key = key.Substring(0, key.Length - 7); item = ProjectItem(self, key, item); }
            var list = self.List(key + "s");
            if (item != null && !list.Contains(item)) list.Add(item);
            return null;
        }
        if (m.StartsWith("Create") && rest.Length == 0)
        {
            // CreateIfcFile...: a new child object, kept in the parent's list of them.
            var child = New("BC_" + m.Substring(6));
            child.P["Project"] = self;
            self.List(m.Substring(6) + "s").Add(child);
            MarkChanged(self, m);
            return child;
        }
        if (m.StartsWith("RemoveAll")) { self.List(m.Substring(9)).Clear(); return null; }
        if (m.StartsWith("Remove") && m.EndsWith("ByIndex") && rest.Length == 1)
        {
            var list = self.List(m.Substring(6, m.Length - 13) + "s");
            int i = Convert.ToInt32(rest[0]);
            if (i >= 0 && i < list.Count) list.RemoveAt(i);
            return null;
        }
        if (m.StartsWith("Remove") && rest.Length == 1) { self.List(m.Substring(6) + "s").Remove(rest[0]); return null; }
        if (m.StartsWith("Remove") && rest.Length == 0) { self.P.Remove(m.Substring(6)); return null; }
        // Any other call is an action with no result here: it is recorded so its effect can be read.
        self.P["last:" + m] = rest;
        return null;
    }
}
