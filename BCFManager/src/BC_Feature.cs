using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Feature : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Feature(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Feature obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Feature() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_FeaturePINVOKE.delete_BC_Feature(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool IsActive() {
    bool ret = JaltaTra_FeaturePINVOKE.BC_Feature_IsActive(swigCPtr);
    return ret;
  }

  public BC_FeatureLimitType GetLimitType() {
    BC_FeatureLimitType ret = (BC_FeatureLimitType)JaltaTra_FeaturePINVOKE.BC_Feature_GetLimitType(swigCPtr);
    return ret;
  }

  public int GetLimit() {
    int ret = JaltaTra_FeaturePINVOKE.BC_Feature_GetLimit(swigCPtr);
    return ret;
  }

  public BC_Feature() : this(JaltaTra_FeaturePINVOKE.new_BC_Feature(), true) {
  }

}
