namespace JaltaTra.Layers {

using System;

using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_2DPoint : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_2DPoint(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_2DPointPINVOKE.BC_2DPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_2DPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_2DPoint() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_2DPointPINVOKE.delete_BC_2DPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_2DPoint(double x, double y) : this(JaltaTra_2DPointPINVOKE.new_BC_2DPoint(x, y), true) {
  }

  public double GetX() {
    double ret = JaltaTra_2DPointPINVOKE.BC_2DPoint_GetX(swigCPtr);
    return ret;
  }

  public double GetY() {
    double ret = JaltaTra_2DPointPINVOKE.BC_2DPoint_GetY(swigCPtr);
    return ret;
  }

}

}
