  using System;
  using System.Runtime.InteropServices;
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
  public class BC_ProjectManager : global::System.IDisposable
{
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BC_ProjectManager(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BC_ProjectManager obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~BC_ProjectManager() {
        Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            JaltaTra_ProjectManagerPINVOKE.delete_BC_ProjectManager(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public static BC_ProjectManager GetInstance(string token, string addOnVersion, string clientId) {
      global::System.IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetInstance(token, addOnVersion, clientId);
      BC_ProjectManager ret = (cPtr == global::System.IntPtr.Zero) ? null : new BC_ProjectManager(cPtr, false);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void StartGetAvailableAddOnVersion() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_StartGetAvailableAddOnVersion(swigCPtr);
    }

    public string GetAPIVersionString() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetAPIVersionString(swigCPtr);
      return ret;
    }

    public string GetWSVersionString() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetWSVersionString(swigCPtr);
      return ret;
    }

    public string GetDBVersionString() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetDBVersionString(swigCPtr);
      return ret;
    }

    public void SetActiveUser(string userLastName, string userFirstName, string userPassword, string userEmail, string userInitials) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetActiveUser__SWIG_0(swigCPtr, userLastName, userFirstName, userPassword, userEmail, userInitials);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetActiveUser(string userEmail, string userPassword) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetActiveUser__SWIG_1(swigCPtr, userEmail, userPassword);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public BC_ConnectMode GetConnectedMode() {
      BC_ConnectMode ret = (BC_ConnectMode)JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetConnectedMode(swigCPtr);
      return ret;
    }

    public void SetConnectData(string sessionId, BC_ConnectMode connectMode) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetConnectData__SWIG_0(swigCPtr, sessionId, (int)connectMode);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetConnectData(string sessionId, BC_ConnectMode connectMode, int loginFormWidth, int loginFormHeight) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetConnectData__SWIG_1(swigCPtr, sessionId, (int)connectMode, loginFormWidth, loginFormHeight);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Connect(string server, string token, bool switchUser) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_Connect(swigCPtr, server, token, switchUser);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public BC_ConnectionSetupType ConnectSetupConnection(string server, bool switchUser) {
      int ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ConnectSetupConnection(swigCPtr, server, switchUser);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return (BC_ConnectionSetupType)ret;
    }

    public bool ConnectStartAuthentication() {
      bool ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ConnectStartAuthentication(swigCPtr);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool ConnectIsInteractionPhaseDone() {
      bool ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ConnectIsInteractionPhaseDone(swigCPtr);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void ConnectFinalize() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ConnectFinalize(swigCPtr);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void ConnectCancel() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ConnectCancel(swigCPtr);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public string ConnectGetSessionId() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ConnectGetSessionId(swigCPtr);
      return ret;
    }

    public uint GetNumberOfProjects() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetNumberOfProjects(swigCPtr);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public BC_Project GetProjectByIndex(uint idx) {
      global::System.IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetProjectByIndex(swigCPtr, idx);
      BC_Project ret = (cPtr == global::System.IntPtr.Zero) ? null : new BC_Project(cPtr, false);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SelectProjectByIndex(uint idx) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SelectProjectByIndex(swigCPtr, idx);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SelectProjectByIndexAsync(uint idx) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SelectProjectByIndexAsync(swigCPtr, idx);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetIssueSelectionFilter(bool mineOnly, bool active, bool resolved, bool closed) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetIssueSelectionFilter(swigCPtr, mineOnly, active, resolved, closed);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public BC_Project GetActiveProject() {
      global::System.IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetActiveProject(swigCPtr);
      BC_Project ret = (cPtr == global::System.IntPtr.Zero) ? null : new BC_Project(cPtr, false);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetRefreshToken() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetRefreshToken(swigCPtr);
      return ret;
    }

    public uint CreateFileProject() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_CreateFileProject(swigCPtr);
      return ret;
    }

    public uint CreateBcfImportExportProject() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_CreateBcfImportExportProject(swigCPtr);
      return ret;
    }

    public uint CreateCsvImportProject() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_CreateCsvImportProject(swigCPtr);
      return ret;
    }

    public void Discard() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_Discard(swigCPtr);
    }

    public uint GetTimestampFormatMode() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetTimestampFormatMode(swigCPtr);
      return ret;
    }

    public string GetTimestampFormatString() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetTimestampFormatString(swigCPtr);
      return ret;
    }

    public void SetTimestampFormat(uint mode, string format) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetTimestampFormat__SWIG_0(swigCPtr, mode, format);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetTimestampFormat(uint mode) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetTimestampFormat__SWIG_1(swigCPtr, mode);
    }

    public void SetProxy(string host, uint port, string user, string password) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_SetProxy(swigCPtr, host, port, user, password);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void ForceProxy(string host, uint port, string user, string password) {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ForceProxy(swigCPtr, host, port, user, password);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
    }

    public void ClearProxy() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ClearProxy(swigCPtr);
    }

    public int TestConnection(string server) {
      int ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_TestConnection(swigCPtr, server);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetVersionCheckStatus() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetVersionCheckStatus(swigCPtr);
      return ret;
    }

    public string GetAvailableAddOnVersion() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetAvailableAddOnVersion(swigCPtr);
      return ret;
    }

    public string GetAddOnDownloadUrl() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetAddOnDownloadUrl(swigCPtr);
      return ret;
    }

    public bool IsOnlineMode() {
      bool ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_IsOnlineMode(swigCPtr);
      return ret;
    }

    public bool IsOfflineMode() {
      bool ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_IsOfflineMode(swigCPtr);
      return ret;
    }

    public uint GetNumberOfComponentsInViewpointWarnLimit() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetNumberOfComponentsInViewpointWarnLimit(swigCPtr);
      return ret;
    }

    public uint GetNumberOfComponentsInViewpointUpperLimit() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetNumberOfComponentsInViewpointUpperLimit(swigCPtr);
      return ret;
    }

    public uint GetMaxNumberOfLinesInViewpoint() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetMaxNumberOfLinesInViewpoint(swigCPtr);
      return ret;
    }

    public uint GetMaxNumberOfClippingPlanesInViewpoint() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetMaxNumberOfClippingPlanesInViewpoint(swigCPtr);
      return ret;
    }

    public uint GetMaxNumberOfAnnotationsInViewpoint() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetMaxNumberOfAnnotationsInViewpoint(swigCPtr);
      return ret;
    }

    public uint GetMaxNumberOfDimensionsInViewpoint() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetMaxNumberOfDimensionsInViewpoint(swigCPtr);
      return ret;
    }

    public bool IsPublishActive() {
      bool ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_IsPublishActive(swigCPtr);
      return ret;
    }

    public void WaitForPublishToFinish() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_WaitForPublishToFinish(swigCPtr);
    }

    public uint GetNumberOfMessages() {
      uint ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetNumberOfMessages(swigCPtr);
      return ret;
    }

    public string GetMessageByIndex(uint idx) {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetMessageByIndex(swigCPtr, idx);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool HasFeature(BC_FeatureId featureId) {
      bool ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_HasFeature(swigCPtr, (int)featureId);
      return ret;
    }

    public BC_Feature GetFeatureById(BC_FeatureId featureId) {
      global::System.IntPtr cPtr = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetFeatureById(swigCPtr, (int)featureId);
      BC_Feature ret = (cPtr == global::System.IntPtr.Zero) ? null : new BC_Feature(cPtr, false);
      if (JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Pending) throw JaltaTra_ProjectManagerPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetActiveUser() {
      string ret = JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_GetActiveUser(swigCPtr);
      return ret;
    }

    public void ToggleUniformLogin() {
      JaltaTra_ProjectManagerPINVOKE.BC_ProjectManager_ToggleUniformLogin(swigCPtr);
    }

    public BC_ProjectManager() : this(JaltaTra_ProjectManagerPINVOKE.new_BC_ProjectManager(), true) {
    }

  }
