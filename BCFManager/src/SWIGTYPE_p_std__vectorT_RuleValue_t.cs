/*
 * Holds a native pointer as an opaque handle that is never freed here. The only thing managed code
 * can do with it is pass it back into native calls through getCPtr.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__vectorT_RuleValue_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_RuleValue_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_RuleValue_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__vectorT_RuleValue_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releasing returns the stored handle and changes nothing, because this type has no ownership to
  /// give up.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__vectorT_RuleValue_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
