/*
 * Holds a native pointer as an opaque handle, so it can only be passed on to native calls. The
 * pointer is never freed from here, and nothing in this type reads or checks what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// With no ownership flag, releasing gives back exactly what getCPtr gives and frees nothing, so
  /// the native object's lifetime is managed elsewhere.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_JaltaTra_internal__BC_SpecificationModel obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
