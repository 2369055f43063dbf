using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Exception : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Exception(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Exception obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Exception() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_ExceptionPINVOKE.delete_BC_Exception(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BC_Exception() : this(JaltaTra_ExceptionPINVOKE.new_BC_Exception__SWIG_0(), true) {
  }

  public BC_Exception(uint index, uint size) : this(JaltaTra_ExceptionPINVOKE.new_BC_Exception__SWIG_1(index, size), true) {
  }

  public BC_Exception(int errorCode, string message) : this(JaltaTra_ExceptionPINVOKE.new_BC_Exception__SWIG_2(errorCode, message), true) {
    if (JaltaTra_ExceptionPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ExceptionPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string what() {
    string ret = JaltaTra_ExceptionPINVOKE.BC_Exception_what(swigCPtr);
    return ret;
  }

  public virtual int GetErrorCode() {
    int ret = JaltaTra_ExceptionPINVOKE.BC_Exception_GetErrorCode(swigCPtr);
    return ret;
  }

}
