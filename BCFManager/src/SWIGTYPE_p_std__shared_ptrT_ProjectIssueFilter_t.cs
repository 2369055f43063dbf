/*
 * Holds a native pointer as an opaque handle that managed code cannot read into. It is only stored
 * and passed back to native calls, and it never frees the pointer itself.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to IntPtr.Zero, so native code sees a null pointer rather than a managed exception
  /// being raised here.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
