#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_ControllableData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_ControllableData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_ControllableData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_ControllableData() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_ControllableDataPINVOKE.delete_BC_ControllableData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BC_ControllableData() : this(JaltaTra_ControllableDataPINVOKE.new_BC_ControllableData(), true) {
  }

}
