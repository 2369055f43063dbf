using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Field : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BC_Field(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Field obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Field() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_FieldPINVOKE.delete_BC_Field(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public bool IsEnabled() {
    bool ret = JaltaTra_FieldPINVOKE.BC_Field_IsEnabled(swigCPtr);
    return ret;
  }

  public string GetLabel() {
    string ret = JaltaTra_FieldPINVOKE.BC_Field_GetLabel(swigCPtr);
    return ret;
  }

  public bool IsMandatory() {
    bool ret = JaltaTra_FieldPINVOKE.BC_Field_IsMandatory(swigCPtr);
    return ret;
  }

  public bool IsCustom() {
    bool ret = JaltaTra_FieldPINVOKE.BC_Field_IsCustom(swigCPtr);
    return ret;
  }

  public BC_FieldType GetFieldType() {
    BC_FieldType ret = (BC_FieldType)JaltaTra_FieldPINVOKE.BC_Field_GetFieldType(swigCPtr);
    return ret;
  }

  public uint GetNumberOfOptions() {
    uint ret = JaltaTra_FieldPINVOKE.BC_Field_GetNumberOfOptions(swigCPtr);
    return ret;
  }

  public BC_Enumeration GetOptionByIndex(uint idx) {
    IntPtr cPtr = JaltaTra_FieldPINVOKE.BC_Field_GetOptionByIndex(swigCPtr, idx);
    BC_Enumeration ret = (cPtr == IntPtr.Zero) ? null : new BC_Enumeration(cPtr, false);
    return ret;
  }

  public uint GetDefaultOptionIndex() {
    uint ret = JaltaTra_FieldPINVOKE.BC_Field_GetDefaultOptionIndex(swigCPtr);
    return ret;
  }

  public BC_Field() : this(JaltaTra_FieldPINVOKE.new_BC_Field(), true) {
  }

}
