  using System;
  using System.Runtime.InteropServices;
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
  public class BC_User : global::System.IDisposable
{
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BC_User(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BC_User obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~BC_User() {
        Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            JaltaTra_UserPINVOKE.delete_BC_User(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public string GetName() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetName(swigCPtr);
      return ret;
    }

    public string GetFirstName() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetFirstName(swigCPtr);
      return ret;
    }

    public string GetLastName() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetLastName(swigCPtr);
      return ret;
    }

    public string GetEmail() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetEmail(swigCPtr);
      return ret;
    }

    public string GetGuid() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetGuid(swigCPtr);
      return ret;
    }

    public bool CanBecomeOwner() {
      bool ret = JaltaTra_UserPINVOKE.BC_User_CanBecomeOwner(swigCPtr);
      return ret;
    }

    public bool CanBecomeApprover() {
      bool ret = JaltaTra_UserPINVOKE.BC_User_CanBecomeApprover(swigCPtr);
      return ret;
    }

    public bool CanBeNotified() {
      bool ret = JaltaTra_UserPINVOKE.BC_User_CanBeNotified(swigCPtr);
      return ret;
    }

    public bool IsDeleted() {
      bool ret = JaltaTra_UserPINVOKE.BC_User_IsDeleted(swigCPtr);
      return ret;
    }

    public bool IsProjectLeader() {
      bool ret = JaltaTra_UserPINVOKE.BC_User_IsProjectLeader(swigCPtr);
      return ret;
    }

    public string GetInitials() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetInitials(swigCPtr);
      return ret;
    }

    public bool IsOperationAllowed(BC_Operation operation) {
      bool ret = JaltaTra_UserPINVOKE.BC_User_IsOperationAllowed(swigCPtr, (int)operation);
      return ret;
    }

    public BC_TeamMemberRole GetRole() {
      BC_TeamMemberRole ret = (BC_TeamMemberRole)JaltaTra_UserPINVOKE.BC_User_GetRole(swigCPtr);
      return ret;
    }

    public string GetCompany() {
      string ret = JaltaTra_UserPINVOKE.BC_User_GetCompany(swigCPtr);
      return ret;
    }

    public BC_Avatar GetAvatar() {
      BC_Avatar ret = new BC_Avatar(JaltaTra_UserPINVOKE.BC_User_GetAvatar(swigCPtr), true);
      return ret;
    }

    public BC_User() : this(JaltaTra_UserPINVOKE.new_BC_User(), true) {
    }

  }
