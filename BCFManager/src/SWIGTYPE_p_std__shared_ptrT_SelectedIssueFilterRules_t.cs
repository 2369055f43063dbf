/*
 * Holds a native pointer as an opaque handle, separate from the SelectedIssueFilterRules wrapper,
 * which owns and deletes its own object. This type has no members to read the pointee and never
 * frees it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A zero handle here behaves like null when passed to getCPtr.
  /// </summary>
  protected SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
