using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Project : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_Project(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_ProjectManagerPINVOKE.BC_Project_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Project obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Project() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_ProjectManagerPINVOKE.delete_BC_Project(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_Project() : this(JaltaTra_ProjectManagerPINVOKE.new_BC_Project(), true) {
  }

  public string GetId() {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetId(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetTitle() {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetTitle(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Load(string fileName) {
    JaltaTra_ProjectManagerPINVOKE.BC_Project_Load(swigCPtr, fileName);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Save(string fileName) {
    JaltaTra_ProjectManagerPINVOKE.BC_Project_Save(swigCPtr, fileName);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Refresh() {
    JaltaTra_ProjectManagerPINVOKE.BC_Project_Refresh(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasChanges() {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_HasChanges(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOperationAllowed(BC_Operation operation) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_IsOperationAllowed(swigCPtr, (int)operation);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasActiveError() {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_HasActiveError(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Message GetActiveError() {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetActiveError(swigCPtr);
    BC_Message ret = (cPtr == IntPtr.Zero) ? null : new BC_Message(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_User GetAuthor() {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetAuthor(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasResponsibleUser() {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_HasResponsibleUser(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_User GetResponsibleUser() {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetResponsibleUser(swigCPtr);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsUnassignedIssueAllowed() {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_IsUnassignedIssueAllowed(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasField(BC_FieldId fieldId) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_HasField(swigCPtr, (int)fieldId);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Field GetFieldById(BC_FieldId fieldId) {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetFieldById(swigCPtr, (int)fieldId);
    BC_Field ret = (cPtr == IntPtr.Zero) ? null : new BC_Field(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Issue CreateIssue() {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_CreateIssue(swigCPtr);
    BC_Issue ret = (cPtr == IntPtr.Zero) ? null : new BC_Issue(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfIssues() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfIssues(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Issue GetIssueByIndex(uint index) {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueByIndex(swigCPtr, index);
    BC_Issue ret = (cPtr == IntPtr.Zero) ? null : new BC_Issue(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Issue GetIssueByGuid(string guid) {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueByGuid(swigCPtr, guid);
    BC_Issue ret = (cPtr == IntPtr.Zero) ? null : new BC_Issue(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIssueIndexByGuid(string guid) {
    int ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueIndexByGuid(swigCPtr, guid);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanRemoveIssueByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_CanRemoveIssueByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveIssueByIndex(uint index) {
    JaltaTra_ProjectManagerPINVOKE.BC_Project_RemoveIssueByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfUsers() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfUsers(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_User GetUserByIndex(uint index) {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetUserByIndex(swigCPtr, index);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUserIndexByGuid(string guid) {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetUserIndexByGuid(swigCPtr, guid);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddUser(string guid, string name, string company, string firstName, string lastName) {
    JaltaTra_ProjectManagerPINVOKE.BC_Project_AddUser(swigCPtr, guid, name, company, firstName, lastName);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfAreas() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfAreas(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetAreaLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetAreaLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetAreaActiveByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetAreaActiveByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasAreaResponsibleUserByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_HasAreaResponsibleUserByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_User GetAreaResponsibleUserByIndex(uint index) {
    IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetAreaResponsibleUserByIndex(swigCPtr, index);
    BC_User ret = (cPtr == IntPtr.Zero) ? null : new BC_User(cPtr, false);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfMilestones() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfMilestones(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint AddMilestone(uint index, string label) {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_AddMilestone(swigCPtr, index, label);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetMilestoneLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetMilestoneLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMilestoneActiveByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetMilestoneActiveByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetMilestoneDeadlineByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetMilestoneDeadlineByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetEpochMilestoneDeadlineByIndex(uint index) {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetEpochMilestoneDeadlineByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfIssueLabels() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfIssueLabels(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetIssueLabelLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueLabelLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIssueLabelActiveByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueLabelActiveByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfIssuePriorities() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfIssuePriorities(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetIssuePriorityLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssuePriorityLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIssuePriorityActiveByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssuePriorityActiveByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetIssuePriorityIndex(string label) {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssuePriorityIndex(swigCPtr, label);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDefaultIssuePriorityIndex() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetDefaultIssuePriorityIndex(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetIssueTypeLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueTypeLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIssueTypeActiveByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueTypeActiveByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetIssueTypeIndex(string label) {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueTypeIndex(swigCPtr, label);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDefaultIssueTypeIndex() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetDefaultIssueTypeIndex(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfIssueVisibilities() {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetNumberOfIssueVisibilities(swigCPtr);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetIssueVisibilityLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueVisibilityLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIssueVisibilityActiveByIndex(uint index) {
    bool ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetIssueVisibilityActiveByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetProjectionTypeLabelByIndex(uint index) {
    string ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetProjectionTypeLabelByIndex(swigCPtr, index);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetProjectionTypeIndex(string label) {
    uint ret = JaltaTra_ProjectManagerPINVOKE.BC_Project_GetProjectionTypeIndex(swigCPtr, label);
    if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
