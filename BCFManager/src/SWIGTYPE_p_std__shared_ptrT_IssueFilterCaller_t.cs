/*
 * Holds a native pointer as an opaque handle that can only be passed back to native calls. Because
 * it never frees the pointer, a null or zero handle is simply forwarded as IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument becomes a zero handle instead of throwing, so native code receives a null
  /// pointer.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
