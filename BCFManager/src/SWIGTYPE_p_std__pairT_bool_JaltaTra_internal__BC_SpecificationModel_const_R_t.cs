/*
 * Holds a native pointer as an opaque handle that managed code can store and pass back to native
 * calls but cannot inspect. It has no members for reading what the pointer refers to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// The zero handle makes getCPtr on such an instance pass IntPtr.Zero, the same value it produces
  /// for a null argument.
  /// </summary>
  protected SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_std__pairT_bool_JaltaTra_internal__BC_SpecificationModel_const_R_t obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
