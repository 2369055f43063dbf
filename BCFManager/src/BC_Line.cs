using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Line : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_Line(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_CommentPINVOKE.BC_Line_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Line obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Line() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_CommentPINVOKE.delete_BC_Line(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_Line() : this(JaltaTra_CommentPINVOKE.new_BC_Line(), true) {
  }

  public BC_3DPoint GetStartPoint() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Line_GetStartPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetEndPoint() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Line_GetEndPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
