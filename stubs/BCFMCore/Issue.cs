// Stand-in for the native BCF core's issue entry points that do work (JaltaTra_IssuePINVOKE):
// comments in creation order, comment lookup by age.
using System;
using System.Runtime.InteropServices;

internal partial class JaltaTra_IssuePINVOKE
{
    public static bool BC_Issue_FindOldestComment(HandleRef self, ref uint index)
    {
        var comments = BcfCore.Obj(self)?.List("Comments");
        if (comments == null || comments.Count == 0) return false;
        index = 0;
        return true;
    }

    public static bool BC_Issue_FindNewestComment(HandleRef self, ref uint index)
    {
        var comments = BcfCore.Obj(self)?.List("Comments");
        if (comments == null || comments.Count == 0) return false;
        index = (uint)(comments.Count - 1);
        return true;
    }

    public static bool BC_Issue_NextOldestComment(HandleRef self, ref uint index)
    {
        var comments = BcfCore.Obj(self)?.List("Comments");
        if (comments == null || index + 1 >= comments.Count) return false;
        index++;
        return true;
    }
}
