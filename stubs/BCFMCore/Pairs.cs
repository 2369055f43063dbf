// Stand-in for the native BCF core's std::pair wrapper of the filter dropdowns (DropdownItemPair).
using System;
using System.Runtime.InteropServices;

internal partial class Core_IssueFilterPINVOKE
{
    public static IntPtr new_DropdownItemPair__SWIG_1(uint first, string second)
    {
        var o = BcfCore.New("DropdownItemPair");
        o.P["first"] = first;
        o.P["second"] = second;
        return o.H;
    }
}
