namespace JaltaTra.Layers {

using System;

using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_3DPoint : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_3DPoint(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_3DPointPINVOKE.BC_3DPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_3DPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_3DPoint() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_3DPointPINVOKE.delete_BC_3DPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_3DPoint(double x, double y, double z) : this(JaltaTra_3DPointPINVOKE.new_BC_3DPoint(x, y, z), true) {
  }

  public double GetX() {
    double ret = JaltaTra_3DPointPINVOKE.BC_3DPoint_GetX(swigCPtr);
    return ret;
  }

  public double GetY() {
    double ret = JaltaTra_3DPointPINVOKE.BC_3DPoint_GetY(swigCPtr);
    return ret;
  }

  public double GetZ() {
    double ret = JaltaTra_3DPointPINVOKE.BC_3DPoint_GetZ(swigCPtr);
    return ret;
  }

}

}
