using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Component : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_Component(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_CommentPINVOKE.BC_Component_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Component obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Component() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_CommentPINVOKE.delete_BC_Component(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_Component() : this(JaltaTra_CommentPINVOKE.new_BC_Component(), true) {
  }

  public string GetIfcGlobalId() {
    string ret = JaltaTra_CommentPINVOKE.BC_Component_GetIfcGlobalId(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetColor() {
    string ret = JaltaTra_CommentPINVOKE.BC_Component_GetColor(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSelected() {
    bool ret = JaltaTra_CommentPINVOKE.BC_Component_IsSelected(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsVisible() {
    bool ret = JaltaTra_CommentPINVOKE.BC_Component_IsVisible(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
