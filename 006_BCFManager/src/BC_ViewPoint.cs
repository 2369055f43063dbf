using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_ViewPoint : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_ViewPoint(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_CommentPINVOKE.BC_ViewPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_ViewPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_ViewPoint() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_CommentPINVOKE.delete_BC_ViewPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_ViewPoint() : this(JaltaTra_CommentPINVOKE.new_BC_ViewPoint(), true) {
  }

}
