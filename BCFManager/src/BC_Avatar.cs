#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Avatar : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Avatar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Avatar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Avatar() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_AvatarPINVOKE.delete_BC_Avatar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void GetImageBuffer(byte[] pData, uint size) {
    JaltaTra_AvatarPINVOKE.BC_Avatar_GetImageBuffer(swigCPtr, pData, size);
  }

  public uint GetImageSize() {
    uint ret = JaltaTra_AvatarPINVOKE.BC_Avatar_GetImageSize(swigCPtr);
    return ret;
  }

  public bool HasImage() {
    bool ret = JaltaTra_AvatarPINVOKE.BC_Avatar_HasImage(swigCPtr);
    return ret;
  }

  public AvatarType GetType() {
    AvatarType ret = (AvatarType)JaltaTra_AvatarPINVOKE.BC_Avatar_GetType(swigCPtr);
    return ret;
  }

  public bool IsLoaded() {
    bool ret = JaltaTra_AvatarPINVOKE.BC_Avatar_IsLoaded(swigCPtr);
    return ret;
  }

  public BC_Avatar() : this(JaltaTra_AvatarPINVOKE.new_BC_Avatar(), true) {
  }

}
