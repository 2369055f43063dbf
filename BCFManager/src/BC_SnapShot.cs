using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_SnapShot : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_SnapShot(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_CommentPINVOKE.BC_SnapShot_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_SnapShot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_SnapShot() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_CommentPINVOKE.delete_BC_SnapShot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_SnapShot() : this(JaltaTra_CommentPINVOKE.new_BC_SnapShot(), true) {
  }

  public bool HasImage() {
    bool ret = JaltaTra_CommentPINVOKE.BC_SnapShot_HasImage(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetImageSize() {
    uint ret = JaltaTra_CommentPINVOKE.BC_SnapShot_GetImageSize(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetImage(byte[] pData, uint size) {
    JaltaTra_CommentPINVOKE.BC_SnapShot_GetImage(swigCPtr, pData, size);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetImage(byte[] pData, uint size) {
    JaltaTra_CommentPINVOKE.BC_SnapShot_SetImage(swigCPtr, pData, size);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasThumbnail() {
    bool ret = JaltaTra_CommentPINVOKE.BC_SnapShot_HasThumbnail(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetThumbnailSize() {
    uint ret = JaltaTra_CommentPINVOKE.BC_SnapShot_GetThumbnailSize(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetThumbnail(byte[] pData, uint size) {
    JaltaTra_CommentPINVOKE.BC_SnapShot_GetThumbnail(swigCPtr, pData, size);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

}
