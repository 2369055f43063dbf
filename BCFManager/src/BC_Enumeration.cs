using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Enumeration : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Enumeration(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Enumeration obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Enumeration() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_EnumerationPINVOKE.delete_BC_Enumeration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint GetValue() {
    uint ret = JaltaTra_EnumerationPINVOKE.BC_Enumeration_GetValue(swigCPtr);
    return ret;
  }

  public string GetLabel() {
    string ret = JaltaTra_EnumerationPINVOKE.BC_Enumeration_GetLabel(swigCPtr);
    return ret;
  }

  public bool IsActive() {
    bool ret = JaltaTra_EnumerationPINVOKE.BC_Enumeration_IsActive(swigCPtr);
    return ret;
  }

  public bool IsDefault() {
    bool ret = JaltaTra_EnumerationPINVOKE.BC_Enumeration_IsDefault(swigCPtr);
    return ret;
  }

  public BC_Enumeration() : this(JaltaTra_EnumerationPINVOKE.new_BC_Enumeration(), true) {
  }

}
