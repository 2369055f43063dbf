/*
 * Holds a native pointer as an opaque handle with no members of its own. It can only be handed
 * back to native calls, as SelectedIssueFilterRules.ConvertFromFilterValues and
 * ConvertToFilterValues do with their project argument.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_JaltaTra_internal__BC_Project {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_JaltaTra_internal__BC_Project(IntPtr cPtr, bool futureUse) {
    // Passing this as the wrapper keeps the instance reachable while a native call that uses the
    // handle is running.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_JaltaTra_internal__BC_Project() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_JaltaTra_internal__BC_Project obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_JaltaTra_internal__BC_Project obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
