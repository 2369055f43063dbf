  using System;
  using System.Runtime.InteropServices;
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
  public class BC_SynchronizationObject : global::System.IDisposable
{
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BC_SynchronizationObject(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BC_SynchronizationObject obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~BC_SynchronizationObject() {
        Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            JaltaTra_SynchronizationObjectPINVOKE.delete_BC_SynchronizationObject(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public BC_SynchronizationObject() : this(JaltaTra_SynchronizationObjectPINVOKE.new_BC_SynchronizationObject(), true) {
    }

    public string GetData() {
      string ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetData(swigCPtr);
      return ret;
    }

    public void SetData(string data) {
      JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_SetData(swigCPtr, data);
      if (JaltaTra_SynchronizationObjectPINVOKE.SWIGPendingException.Pending) throw JaltaTra_SynchronizationObjectPINVOKE.SWIGPendingException.Retrieve();
    }

    public BC_User GetCreator() {
      global::System.IntPtr cPtr = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetCreator(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new BC_User(cPtr, false);
    }

    public uint GetCreatorIndex() {
      uint ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetCreatorIndex(swigCPtr);
      return ret;
    }

    public string GetISOCreatedOn() {
      string ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetISOCreatedOn(swigCPtr);
      return ret;
    }

    public ulong GetEpochMicroSecCreatedOn() {
      ulong ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetEpochMicroSecCreatedOn(swigCPtr);
      return ret;
    }

    public BC_User GetModifier() {
      global::System.IntPtr cPtr = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetModifier(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new BC_User(cPtr, false);
    }

    public uint GetModifierIndex() {
      uint ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetModifierIndex(swigCPtr);
      return ret;
    }

    public string GetISOModifiedOn() {
      string ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_GetISOModifiedOn(swigCPtr);
      return ret;
    }

    public bool IsOperationAllowed(BC_Operation operation) {
      bool ret = JaltaTra_SynchronizationObjectPINVOKE.BC_SynchronizationObject_IsOperationAllowed(swigCPtr, (int)operation);
      return ret;
    }

  }
