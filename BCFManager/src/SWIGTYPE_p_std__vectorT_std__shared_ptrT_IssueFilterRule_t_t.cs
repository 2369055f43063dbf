/*
 * Holds a native pointer as an opaque handle. SelectedIssueFilterRules.GetFilterRules returns it
 * without ownership, so it refers to data held on the native side. It offers no way to enumerate
 * that data from managed code.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null becomes IntPtr.Zero instead of throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
