#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Comment : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_Comment(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_CommentPINVOKE.BC_Comment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Comment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Comment() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_CommentPINVOKE.delete_BC_Comment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string GetText() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetText(swigCPtr);
    return ret;
  }

  public void SetText(string commentText) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetText(swigCPtr, commentText);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetCreatedOn() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetCreatedOn(swigCPtr);
    return ret;
  }

  public string GetISOCreatedOn() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetISOCreatedOn(swigCPtr);
    return ret;
  }

  public uint GetEpochCreatedOn() {
    uint ret = JaltaTra_CommentPINVOKE.BC_Comment_GetEpochCreatedOn(swigCPtr);
    return ret;
  }

  public ulong GetEpochMicroSecCreatedOn() {
    ulong ret = JaltaTra_CommentPINVOKE.BC_Comment_GetEpochMicroSecCreatedOn(swigCPtr);
    return ret;
  }

  public void SetCreatedOn(string createdOn) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetCreatedOn(swigCPtr, createdOn);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEpochCreatedOn(uint createdOn) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetEpochCreatedOn(swigCPtr, createdOn);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_Issue GetIssue() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_GetIssue(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new BC_Issue(cPtr, false);
  }

  public bool HasViewPoint() {
    bool ret = JaltaTra_CommentPINVOKE.BC_Comment_HasViewPoint(swigCPtr);
    return ret;
  }

  public BC_ViewPoint GetViewPoint() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_GetViewPoint(swigCPtr);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetViewPointGuid() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetViewPointGuid(swigCPtr);
    return ret;
  }

  public BC_ViewPoint CreateViewPointWithSortedComponents() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_CreateViewPointWithSortedComponents__SWIG_0(swigCPtr);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_ViewPoint CreateViewPointWithSortedComponents(string viewpointGuid) {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_CreateViewPointWithSortedComponents__SWIG_1(swigCPtr, viewpointGuid);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_ViewPoint CreateDuplicateViewPoint() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_CreateDuplicateViewPoint(swigCPtr);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetViewPoint(BC_ViewPoint pViewPoint) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetViewPoint(swigCPtr, BC_ViewPoint.getCPtr(pViewPoint));
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetViewPointGuid(string viewPointGuid) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetViewPointGuid(swigCPtr, viewPointGuid);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveViewPoint() {
    JaltaTra_CommentPINVOKE.BC_Comment_RemoveViewPoint(swigCPtr);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsOperationAllowed(BC_Operation operation) {
    bool ret = JaltaTra_CommentPINVOKE.BC_Comment_IsOperationAllowed(swigCPtr, (int)operation);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_User GetModifier() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_GetModifier(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetModifierIndex() {
    uint ret = JaltaTra_CommentPINVOKE.BC_Comment_GetModifierIndex(swigCPtr);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifier(BC_User pModifier) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetModifier(swigCPtr, BC_User.getCPtr(pModifier));
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetModifierByIndex(uint idx) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetModifierByIndex(swigCPtr, idx);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetModifiedOn() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetModifiedOn(swigCPtr);
    return ret;
  }

  public string GetISOModifiedOn() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetISOModifiedOn(swigCPtr);
    return ret;
  }

  public uint GetEpochModifiedOn() {
    uint ret = JaltaTra_CommentPINVOKE.BC_Comment_GetEpochModifiedOn(swigCPtr);
    return ret;
  }

  public ulong GetEpochMicroSecModifiedOn() {
    ulong ret = JaltaTra_CommentPINVOKE.BC_Comment_GetEpochMicroSecModifiedOn(swigCPtr);
    return ret;
  }

  public void SetModifiedOn(string modifiedOn) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetModifiedOn(swigCPtr, modifiedOn);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEpochModifiedOn(uint modifiedOn) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetEpochModifiedOn(swigCPtr, modifiedOn);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetGuid() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetGuid(swigCPtr);
    return ret;
  }

  public BC_User GetCreator() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_Comment_GetCreator(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCreatorIndex() {
    uint ret = JaltaTra_CommentPINVOKE.BC_Comment_GetCreatorIndex(swigCPtr);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreator(BC_User pModifier) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetCreator(swigCPtr, BC_User.getCPtr(pModifier));
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCreatorByIndex(uint idx) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetCreatorByIndex(swigCPtr, idx);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPublished() {
    bool ret = JaltaTra_CommentPINVOKE.BC_Comment_IsPublished(swigCPtr);
    return ret;
  }

  public string GetExtendedData() {
    string ret = JaltaTra_CommentPINVOKE.BC_Comment_GetExtendedData(swigCPtr);
    return ret;
  }

  public void SetExtendedData(string data) {
    JaltaTra_CommentPINVOKE.BC_Comment_SetExtendedData(swigCPtr, data);
  if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_Comment() : this(JaltaTra_CommentPINVOKE.new_BC_Comment(), true) {
  }

}
