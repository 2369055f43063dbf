#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Approver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Approver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Approver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Approver() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_IssuePINVOKE.delete_BC_Approver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BC_User m_pUser {
    set {
      JaltaTra_IssuePINVOKE.BC_Approver_m_pUser_set(swigCPtr, BC_User.getCPtr(value));
    } 
    get {
      IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Approver_m_pUser_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    } 
  }

  public bool m_hasApproved {
    set {
      JaltaTra_IssuePINVOKE.BC_Approver_m_hasApproved_set(swigCPtr, value);
    } 
    get {
      bool ret = JaltaTra_IssuePINVOKE.BC_Approver_m_hasApproved_get(swigCPtr);
      return ret;
    } 
  }

  public BC_Approver() : this(JaltaTra_IssuePINVOKE.new_BC_Approver(), true) {
  }

}
