#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_ClippingPlane : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_ClippingPlane(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_ClippingPlanePINVOKE.BC_ClippingPlane_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_ClippingPlane obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_ClippingPlane() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_ClippingPlanePINVOKE.delete_BC_ClippingPlane(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_ClippingPlane() : this(JaltaTra_ClippingPlanePINVOKE.new_BC_ClippingPlane(), true) {
  }

  public BC_3DPoint GetDirection() {
    IntPtr cPtr = JaltaTra_ClippingPlanePINVOKE.BC_ClippingPlane_GetDirection(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
  }

  public BC_3DPoint GetLocation() {
    IntPtr cPtr = JaltaTra_ClippingPlanePINVOKE.BC_ClippingPlane_GetLocation(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
  }

}
