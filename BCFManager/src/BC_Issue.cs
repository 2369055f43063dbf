using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public partial class BC_Issue : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_Issue(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_IssuePINVOKE.BC_Issue_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Issue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Issue() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_IssuePINVOKE.delete_BC_Issue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string GetGuid() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetGuid(swigCPtr);
    return ret;
  }

  public int GetIndex() {
    int ret = JaltaTra_IssuePINVOKE.BC_Issue_GetIndex(swigCPtr);
    return ret;
  }

  public string GetTitle() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetTitle(swigCPtr);
    return ret;
  }

  public void SetTitle(string title) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetTitle(swigCPtr, title);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDescription() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetDescription(swigCPtr);
    return ret;
  }

  public void SetDescription(string description) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetDescription(swigCPtr, description);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasOwner() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasOwner(swigCPtr);
    return ret;
  }

  public BC_User GetOwner() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetOwner(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetOwnerIndex() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetOwnerIndex(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOwner(BC_User pOwner) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetOwner(swigCPtr, BC_User.getCPtr(pOwner));
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOwnerByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetOwnerByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveOwner() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveOwner(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_Project GetProject() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetProject(swigCPtr);
    BC_Project ret = (cPtr == IntPtr.Zero) ? null : new BC_Project(cPtr, false);
    return ret;
  }

  public string GetModifiedOn() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetModifiedOn(swigCPtr);
    return ret;
  }

  public string GetISOModifiedOn() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetISOModifiedOn(swigCPtr);
    return ret;
  }

  public uint GetEpochModifiedOn() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetEpochModifiedOn(swigCPtr);
    return ret;
  }

  public ulong GetEpochMicroSecModifiedOn() {
    ulong ret = JaltaTra_IssuePINVOKE.BC_Issue_GetEpochMicroSecModifiedOn(swigCPtr);
    return ret;
  }

  public void SetModifiedOn(string modifiedOn) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetModifiedOn(swigCPtr, modifiedOn);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEpochModifiedOn(uint modifiedOn) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetEpochModifiedOn(swigCPtr, modifiedOn);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_User GetModifier() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetModifier(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetModifierIndex() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetModifierIndex(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetCreatedOn() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetCreatedOn(swigCPtr);
    return ret;
  }

  public string GetISOCreatedOn() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetISOCreatedOn(swigCPtr);
    return ret;
  }

  public uint GetEpochCreatedOn() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetEpochCreatedOn(swigCPtr);
    return ret;
  }

  public ulong GetEpochMicroSecCreatedOn() {
    ulong ret = JaltaTra_IssuePINVOKE.BC_Issue_GetEpochMicroSecCreatedOn(swigCPtr);
    return ret;
  }

  public void SetCreatedOn(string createdOn) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetCreatedOn(swigCPtr, createdOn);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEpochCreatedOn(uint createdOn) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetEpochCreatedOn(swigCPtr, createdOn);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDeadline() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetDeadline(swigCPtr);
    return ret;
  }

  public string GetISODeadline() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetISODeadline(swigCPtr);
    return ret;
  }

  public uint GetEpochDeadline() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetEpochDeadline(swigCPtr);
    return ret;
  }

  public ulong GetEpochMicroSecDeadline() {
    ulong ret = JaltaTra_IssuePINVOKE.BC_Issue_GetEpochMicroSecDeadline(swigCPtr);
    return ret;
  }

  public void SetDeadline(string deadline) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetDeadline(swigCPtr, deadline);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetEpochDeadline(uint deadline) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetEpochDeadline(swigCPtr, deadline);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_User GetCreator() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetCreator(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCreatorIndex() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetCreatorIndex(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreator(BC_User pCreator) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetCreator(swigCPtr, BC_User.getCPtr(pCreator));
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetCreatorByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetCreatorByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfReferenceLinks() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfReferenceLinks(swigCPtr);
    return ret;
  }

  public string GetReferenceLinkByIndex(uint idx) {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetReferenceLinkByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddReferenceLink(string referenceLink) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddReferenceLink(swigCPtr, referenceLink);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveReferenceLinkByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveReferenceLinkByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveReferenceLink(string referenceLink) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveReferenceLink(swigCPtr, referenceLink);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllReferenceLinks() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveAllReferenceLinks(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetIssueType() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetIssueType(swigCPtr);
    return ret;
  }

  public void SetIssueType(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetIssueType(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetStatus() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetStatus(swigCPtr);
    return ret;
  }

  public void SetStatus(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetStatus(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfLabels() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfLabels(swigCPtr);
    return ret;
  }

  public uint GetLabelByIndex(uint idx) {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetLabelByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddLabel(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddLabel(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveLabelByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveLabelByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveLabel(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveLabel(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllLabels() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveAllLabels(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetPriority() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetPriority(swigCPtr);
    return ret;
  }

  public void SetPriority(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetPriority(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetVisibility() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetVisibility(swigCPtr);
    return ret;
  }

  public void SetVisibility(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetVisibility(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetArea() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetArea(swigCPtr);
    return ret;
  }

  public void SetArea(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetArea(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetMilestone() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetMilestone(swigCPtr);
    return ret;
  }

  public void SetMilestone(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetMilestone(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfNotifiedUsers() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfNotifiedUsers(swigCPtr);
    return ret;
  }

  public BC_User GetNotifiedUserByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetNotifiedUserByIndex(swigCPtr, idx);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddNotifiedUser(BC_User pNotifiedUser) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddNotifiedUser(swigCPtr, BC_User.getCPtr(pNotifiedUser));
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddNotifiedUserByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddNotifiedUserByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveNotifiedUserByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveNotifiedUserByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllNotifiedUsers() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveAllNotifiedUsers(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfApprovers() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfApprovers(swigCPtr);
    return ret;
  }

  public BC_Approver GetApproverByIndex(uint idx) {
    BC_Approver ret = new BC_Approver(JaltaTra_IssuePINVOKE.BC_Issue_GetApproverByIndex(swigCPtr, idx), true);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddApprover(BC_User pApprover) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddApprover(swigCPtr, BC_User.getCPtr(pApprover));
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddApproverByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddApproverByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveApproverByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveApproverByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllApprovers() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveAllApprovers(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsApprovalComplete() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsApprovalComplete(swigCPtr);
    return ret;
  }

  public bool HaveToApprove() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HaveToApprove(swigCPtr);
    return ret;
  }

  public void IncludeInPublish(bool include) {
    JaltaTra_IssuePINVOKE.BC_Issue_IncludeInPublish(swigCPtr, include);
  }

  public bool IsIncludedInPublish() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsIncludedInPublish(swigCPtr);
    return ret;
  }

  public void OverwriteServerChanges() {
    JaltaTra_IssuePINVOKE.BC_Issue_OverwriteServerChanges(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Publish() {
    JaltaTra_IssuePINVOKE.BC_Issue_Publish(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PublishAsync(bool discard) {
    JaltaTra_IssuePINVOKE.BC_Issue_PublishAsync(swigCPtr, discard);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPublishActive() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsPublishActive(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void WaitForPublishToFinish() {
    JaltaTra_IssuePINVOKE.BC_Issue_WaitForPublishToFinish(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reload() {
    JaltaTra_IssuePINVOKE.BC_Issue_Reload(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Refresh() {
    JaltaTra_IssuePINVOKE.BC_Issue_Refresh(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfComments() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfComments(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Comment GetCommentByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetCommentByIndex(swigCPtr, idx);
    BC_Comment ret = (cPtr == IntPtr.Zero) ? null : new BC_Comment(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfViewPoints() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfViewPoints(swigCPtr);
    return ret;
  }

  public BC_ViewPoint GetViewPointByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetViewPointByIndex(swigCPtr, idx);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_ViewPoint GetViewPointByGuid(string guid) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetViewPointByGuid(swigCPtr, guid);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfSnapshots() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfSnapshots(swigCPtr);
    return ret;
  }

  public BC_SnapShot GetSnapShotByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetSnapShotByIndex(swigCPtr, idx);
    BC_SnapShot ret = (cPtr == IntPtr.Zero) ? null : new BC_SnapShot(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_SnapShot GetDefaultSnapShot() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetDefaultSnapShot(swigCPtr);
    BC_SnapShot ret = (cPtr == IntPtr.Zero) ? null : new BC_SnapShot(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasDefaultSnapShot() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasDefaultSnapShot(swigCPtr);
    return ret;
  }

  public BC_ViewPoint GetDefaultViewPoint() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetDefaultViewPoint(swigCPtr);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasDefaultViewPoint() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasDefaultViewPoint(swigCPtr);
    return ret;
  }

  public BC_Comment CreateComment() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_CreateComment(swigCPtr);
    BC_Comment ret = (cPtr == IntPtr.Zero) ? null : new BC_Comment(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanRemoveCommentByIndex(uint idx) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_CanRemoveCommentByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveCommentByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveCommentByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_ViewPoint CreateViewPointWithSortedComponents() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_CreateViewPointWithSortedComponents(swigCPtr);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_ViewPoint CreateDuplicateViewPoint(string viewpointGuid) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_CreateDuplicateViewPoint(swigCPtr, viewpointGuid);
    BC_ViewPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_ViewPoint(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasChanges() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasChanges(swigCPtr);
    return ret;
  }

  public bool HasChangedProperties() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasChangedProperties(swigCPtr);
    return ret;
  }

  public bool HasChangedHotProperties() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasChangedHotProperties(swigCPtr);
    return ret;
  }

  public bool HasChangedColdProperties() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasChangedColdProperties(swigCPtr);
    return ret;
  }

  public bool HasUpdates() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasUpdates(swigCPtr);
    return ret;
  }

  public bool FindNewestComment(ref uint INOUT) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_FindNewestComment(swigCPtr, ref INOUT);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindOldestComment(ref uint INOUT) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_FindOldestComment(swigCPtr, ref INOUT);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool NextOldestComment(ref uint INOUT) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_NextOldestComment(swigCPtr, ref INOUT);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOperationAllowed(BC_Operation operation, uint target) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsOperationAllowed__SWIG_0(swigCPtr, (int)operation, target);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOperationAllowed(BC_Operation operation) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsOperationAllowed__SWIG_1(swigCPtr, (int)operation);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Save(string sBcfPath, BC_BcfVersion sBcfVersion) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_Save(swigCPtr, sBcfPath, (int)sBcfVersion);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasActiveError() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasActiveError(swigCPtr);
    return ret;
  }

  public BC_Message GetActiveError() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetActiveError(swigCPtr);
    BC_Message ret = (cPtr == IntPtr.Zero) ? null : new BC_Message(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfMessages() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfMessages(swigCPtr);
    return ret;
  }

  public BC_Message GetMessageByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetMessageByIndex(swigCPtr, idx);
    BC_Message ret = (cPtr == IntPtr.Zero) ? null : new BC_Message(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetJaltaTraUrl() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetJaltaTraUrl(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfIfcFiles() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfIfcFiles(swigCPtr);
    return ret;
  }

  public BC_IfcFile GetIfcFileByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_GetIfcFileByIndex(swigCPtr, idx);
    BC_IfcFile ret = (cPtr == IntPtr.Zero) ? null : new BC_IfcFile(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_IfcFile CreateIfcFile() {
    IntPtr cPtr = JaltaTra_IssuePINVOKE.BC_Issue_CreateIfcFile(swigCPtr);
    BC_IfcFile ret = (cPtr == IntPtr.Zero) ? null : new BC_IfcFile(cPtr, false);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveIfcFileByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveIfcFileByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllIfcFiles() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveAllIfcFiles(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsPublished() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsPublished(swigCPtr);
    return ret;
  }

  public bool CanUserAccessThisIssue(BC_User pNotifiedUser) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_CanUserAccessThisIssue(swigCPtr, BC_User.getCPtr(pNotifiedUser));
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDeadlineStatus() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetDeadlineStatus(swigCPtr);
    return ret;
  }

  public void Approve(bool approve) {
    JaltaTra_IssuePINVOKE.BC_Issue_Approve(swigCPtr, approve);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_ApprovalStatus GetApprovalStatus() {
    BC_ApprovalStatus ret = (BC_ApprovalStatus)JaltaTra_IssuePINVOKE.BC_Issue_GetApprovalStatus(swigCPtr);
    return ret;
  }

  public uint GetNumberOfFavoritesSets() {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetNumberOfFavoritesSets(swigCPtr);
    return ret;
  }

  public uint GetFavoritesSetByIndex(uint idx) {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetFavoritesSetByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddFavoritesSet(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_AddFavoritesSet(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveFavoritesSetByIndex(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveFavoritesSetByIndex(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveFavoritesSet(uint idx) {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveFavoritesSet(swigCPtr, idx);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllFavoritesSets() {
    JaltaTra_IssuePINVOKE.BC_Issue_RemoveAllFavoritesSets(swigCPtr);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetExtendedData() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetExtendedData(swigCPtr);
    return ret;
  }

  public void SetExtendedData(string data) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetExtendedData(swigCPtr, data);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasIssueLocation() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasIssueLocation(swigCPtr);
    return ret;
  }

  public BC_3DPoint GetIssueLocation() {
    BC_3DPoint ret = new BC_3DPoint(JaltaTra_IssuePINVOKE.BC_Issue_GetIssueLocation(swigCPtr), true);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIssueLocation(BC_3DPoint point) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetIssueLocation(swigCPtr, BC_3DPoint.getCPtr(point));
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClientIssueId() {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetClientIssueId(swigCPtr);
    return ret;
  }

  public void SetClientIssueId(string clientIssueId) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetClientIssueId(swigCPtr, clientIssueId);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsDeleted() {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_IsDeleted(swigCPtr);
    return ret;
  }

  public bool HasCustomSelectField(BC_FieldId fieldId) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasCustomSelectField(swigCPtr, (int)fieldId);
    return ret;
  }

  public uint GetCustomSelectFieldValueById(BC_FieldId fieldId) {
    uint ret = JaltaTra_IssuePINVOKE.BC_Issue_GetCustomSelectFieldValueById(swigCPtr, (int)fieldId);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCustomSelectFieldValueById(BC_FieldId fieldId, uint value) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetCustomSelectFieldValueById(swigCPtr, (int)fieldId, value);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasCustomTextField(BC_FieldId fieldId) {
    bool ret = JaltaTra_IssuePINVOKE.BC_Issue_HasCustomTextField(swigCPtr, (int)fieldId);
    return ret;
  }

  public string GetCustomTextFieldValueById(BC_FieldId fieldId) {
    string ret = JaltaTra_IssuePINVOKE.BC_Issue_GetCustomTextFieldValueById(swigCPtr, (int)fieldId);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCustomTextFieldValueById(BC_FieldId fieldId, string value) {
    JaltaTra_IssuePINVOKE.BC_Issue_SetCustomTextFieldValueById(swigCPtr, (int)fieldId, value);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_ConflictsInfo GetConflictStatus() {
    BC_ConflictsInfo ret = new BC_ConflictsInfo(JaltaTra_IssuePINVOKE.BC_Issue_GetConflictStatus(swigCPtr), true);
    if (JaltaTra_IssuePINVOKE.SWIGPendingException.Pending) throw JaltaTra_IssuePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Issue() : this(JaltaTra_IssuePINVOKE.new_BC_Issue(), true) {
  }

}
