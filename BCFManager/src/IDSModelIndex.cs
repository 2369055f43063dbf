using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class IDSModelIndex : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDSModelIndex(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSModelIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDSModelIndex() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_IDSModelIndex(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IDSModelIndex() : this(Core_IDSPINVOKE.new_IDSModelIndex(), true) {
  }

  public IDSModelIndex(int specificationSetIndex, int specificationIndex) : this(Core_IDSPINVOKE.new_IDSModelIndex__SWIG_1(specificationSetIndex, specificationIndex), true) {
  }

  public int GetSpecificationSetIndex() {
    int ret = Core_IDSPINVOKE.IDSModelIndex_GetSpecificationSetIndex(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSpecificationIndex() {
    int ret = Core_IDSPINVOKE.IDSModelIndex_GetSpecificationIndex(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
