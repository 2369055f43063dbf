#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_ConflictsInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_ConflictsInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_ConflictsInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_ConflictsInfo() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_IssuePINVOKE.delete_BC_ConflictsInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int m_nrReported {
    set {
      JaltaTra_IssuePINVOKE.BC_ConflictsInfo_m_nrReported_set(swigCPtr, value);
    } 
    get {
      int ret = JaltaTra_IssuePINVOKE.BC_ConflictsInfo_m_nrReported_get(swigCPtr);
      return ret;
    } 
  }

  public int m_nrResolved {
    set {
      JaltaTra_IssuePINVOKE.BC_ConflictsInfo_m_nrResolved_set(swigCPtr, value);
    } 
    get {
      int ret = JaltaTra_IssuePINVOKE.BC_ConflictsInfo_m_nrResolved_get(swigCPtr);
      return ret;
    } 
  }

  public BC_ConflictsInfo() : this(JaltaTra_IssuePINVOKE.new_BC_ConflictsInfo(), true) {
  }

}
