using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Message : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Message(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Message obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Message() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_ProjectManagerPINVOKE.delete_BC_Message(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BC_Message() : this(JaltaTra_ProjectManagerPINVOKE.new_BC_Message(), true) {
  }

  public BC_MessageCode GetCode() {
    BC_MessageCode ret = (BC_MessageCode)JaltaTra_ProjectManagerPINVOKE.BC_Message_GetCode(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetText() {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Message_GetText(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
