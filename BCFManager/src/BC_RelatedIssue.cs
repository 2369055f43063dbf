  using System;
  using System.Runtime.InteropServices;
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("SWIG", "3.0.2")]
  public class BC_RelatedIssue : global::System.IDisposable
{
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal BC_RelatedIssue(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(BC_RelatedIssue obj)
    {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~BC_RelatedIssue() {
        Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            JaltaTra_HelperPINVOKE.delete_BC_RelatedIssue(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public string GetAttributeGuid() {
      string ret = JaltaTra_HelperPINVOKE.BC_RelatedIssue_GetAttributeGuid(swigCPtr);
      return ret;
    }

    public void SetAttributeGuid(string value) {
      JaltaTra_HelperPINVOKE.BC_RelatedIssue_SetAttributeGuid(swigCPtr, value);
      if (JaltaTra_HelperPINVOKE.SWIGPendingException.Pending) throw JaltaTra_HelperPINVOKE.SWIGPendingException.Retrieve();
    }

    public BC_RelatedIssue() : this(JaltaTra_HelperPINVOKE.new_BC_RelatedIssue(), true) {
    }

  }
