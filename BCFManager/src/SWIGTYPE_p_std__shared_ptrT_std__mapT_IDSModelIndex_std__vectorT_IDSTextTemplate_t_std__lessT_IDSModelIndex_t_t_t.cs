/*
 * Holds a native pointer as an opaque handle. Managed code cannot read the pointee through this
 * type and can only pass it to native calls. Since nothing here frees the pointer, getCPtr and
 * swigRelease both return the stored handle unchanged and turn null into IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t(IntPtr cPtr, bool futureUse) {
    // The HandleRef references this instance, so the wrapper cannot be collected while a call
    // using the handle is still in progress.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__shared_ptrT_std__mapT_IDSModelIndex_std__vectorT_IDSTextTemplate_t_std__lessT_IDSModelIndex_t_t_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
