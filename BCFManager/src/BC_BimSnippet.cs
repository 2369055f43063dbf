#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_BimSnippet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_BimSnippet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_BimSnippet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_BimSnippet() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_HelperPINVOKE.delete_BC_BimSnippet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string GetElementReference() {
    string ret = JaltaTra_HelperPINVOKE.BC_BimSnippet_GetElementReference(swigCPtr);
    return ret;
  }

  public void SetElementReference(string value) {
    JaltaTra_HelperPINVOKE.BC_BimSnippet_SetElementReference(swigCPtr, value);
  if (JaltaTra_HelperPINVOKE.SWIGPendingException.Pending) throw JaltaTra_HelperPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetElementReferenceSchema() {
    string ret = JaltaTra_HelperPINVOKE.BC_BimSnippet_GetElementReferenceSchema(swigCPtr);
    return ret;
  }

  public void SetElementReferenceSchema(string value) {
    JaltaTra_HelperPINVOKE.BC_BimSnippet_SetElementReferenceSchema(swigCPtr, value);
  if (JaltaTra_HelperPINVOKE.SWIGPendingException.Pending) throw JaltaTra_HelperPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAttributeSnippetType() {
    string ret = JaltaTra_HelperPINVOKE.BC_BimSnippet_GetAttributeSnippetType(swigCPtr);
    return ret;
  }

  public void SetAttributeSnippetType(string value) {
    JaltaTra_HelperPINVOKE.BC_BimSnippet_SetAttributeSnippetType(swigCPtr, value);
  if (JaltaTra_HelperPINVOKE.SWIGPendingException.Pending) throw JaltaTra_HelperPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetAttributeIsExternal() {
    bool ret = JaltaTra_HelperPINVOKE.BC_BimSnippet_GetAttributeIsExternal(swigCPtr);
    return ret;
  }

  public void SetAttributeIsExternal(bool value) {
    JaltaTra_HelperPINVOKE.BC_BimSnippet_SetAttributeIsExternal(swigCPtr, value);
  }

  public BC_BimSnippet() : this(JaltaTra_HelperPINVOKE.new_BC_BimSnippet(), true) {
  }

}
