/*
 * Holds a native pointer as an opaque handle with no members for reading its contents. The pointer
 * is never freed from here, so releasing it and getting it return the same handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_SavedFilterEntry_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_SavedFilterEntry_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Leaves the handle zero, which getCPtr then forwards as a null pointer.
  /// </summary>
  protected SWIGTYPE_p_std__vectorT_SavedFilterEntry_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__vectorT_SavedFilterEntry_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__vectorT_SavedFilterEntry_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
