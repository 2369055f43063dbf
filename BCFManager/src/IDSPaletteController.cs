using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class IDSPaletteController : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDSPaletteController(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSPaletteController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDSPaletteController() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_IDSPaletteController(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IDSPaletteController() : this(Core_IDSPINVOKE.new_IDSPaletteController(), true) {
  }

  public IDSPaletteController(IDSPaletteModel model, string disconnectedText) : this(Core_IDSPINVOKE.new_IDSPaletteController__SWIG_1(IDSPaletteModel.getCPtr(model), disconnectedText), true) {
  }

  public void ConnectedToProject(bool connected) {
    Core_IDSPINVOKE.IDSPaletteController_ConnectedToProject(swigCPtr, connected);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Synchronize() {
    Core_IDSPINVOKE.IDSPaletteController_Synchronize(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public void IDSSpecificationSetSelected() {
    Core_IDSPINVOKE.IDSPaletteController_IDSSpecificationSetSelected(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public IDSQuerySystem GetQuerySystem() {
    IntPtr cPtr = Core_IDSPINVOKE.IDSPaletteController_GetQuerySystem(swigCPtr);
    IDSQuerySystem ret = (cPtr == IntPtr.Zero) ? null : new IDSQuerySystem(cPtr, false);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
