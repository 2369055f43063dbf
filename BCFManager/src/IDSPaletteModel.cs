using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class IDSPaletteModel : BindableModel {
  private HandleRef swigCPtr;

  internal IDSPaletteModel(IntPtr cPtr, bool cMemoryOwn) : base(Core_IDSPINVOKE.IDSPaletteModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSPaletteModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDSPaletteModel() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_IDSPaletteModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public IDSPaletteModel() : this(Core_IDSPINVOKE.new_IDSPaletteModel(), true) {
  }

  public IDSPaletteModel(LocalizationMap localizations) : this(Core_IDSPINVOKE.new_IDSPaletteModel__SWIG_1(LocalizationMap.getCPtr(localizations)), true) {
  }

  public string GeneratedHTML() {
    string ret = Core_IDSPINVOKE.IDSPaletteModel_GeneratedHTML(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGeneratedHTML(string html) {
    Core_IDSPINVOKE.IDSPaletteModel_SetGeneratedHTML(swigCPtr, html);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsConnected() {
    bool ret = Core_IDSPINVOKE.IDSPaletteModel_IsConnected(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long SelectedIDSSpecificationSetId() {
    long ret = Core_IDSPINVOKE.IDSPaletteModel_SelectedIDSSpecificationSetId(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSelectedIDSSpecificationSetId(long id) {
    Core_IDSPINVOKE.IDSPaletteModel_SetSelectedIDSSpecificationSetId(swigCPtr, id);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSpecificationSetCount() {
    uint ret = Core_IDSPINVOKE.IDSPaletteModel_GetSpecificationSetCount(swigCPtr);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetSpecificationSetAt(uint index, IDSSpecificationSet specificationSet) {
    Core_IDSPINVOKE.IDSPaletteModel_GetSpecificationSetAt(swigCPtr, index, IDSSpecificationSet.getCPtr(specificationSet));
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

}
