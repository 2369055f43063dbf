namespace JaltaTra.Layers {

using System;

using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Annotation : BC_ControllableData {
  private HandleRef swigCPtr;
  
  internal BC_Annotation(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_AnnotationPINVOKE.BC_Annotation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Annotation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Annotation() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_AnnotationPINVOKE.delete_BC_Annotation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_Annotation() : this(JaltaTra_AnnotationPINVOKE.new_BC_Annotation(), true) {
  }

  public BC_3DPoint GetNormal() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetNormal(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    return ret;
  }

  public BC_3DPoint GetOrigin() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetOrigin(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    return ret;
  }

  public BC_3DPoint GetWidthPoint() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetWidthPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    return ret;
  }

  public BC_3DPoint GetHeightPoint() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetHeightPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    return ret;
  }

  public uint GetAnnotationType() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetAnnotationType(swigCPtr);
    return ret;
  }

  public double GetLineWidth() {
    double ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetLineWidth(swigCPtr);
    return ret;
  }

  public string GetColor() {
    string ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetColor(swigCPtr);
    return ret;
  }

  public uint GetLineType() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetLineType(swigCPtr);
    return ret;
  }

  public uint GetLineStartPointSymbol() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetLineStartPointSymbol(swigCPtr);
    return ret;
  }

  public uint GetLineEndPointSymbol() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetLineEndPointSymbol(swigCPtr);
    return ret;
  }

  public string GetText() {
    string ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetText(swigCPtr);
    return ret;
  }

  public double GetCharacterWidth() {
    double ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetCharacterWidth(swigCPtr);
    return ret;
  }

  public void SetLineParameters(uint lineType, uint lineStartPointSymbol, uint lineEndPointSymbol) {
    JaltaTra_AnnotationPINVOKE.BC_Annotation_SetLineParameters(swigCPtr, lineType, lineStartPointSymbol, lineEndPointSymbol);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTextParameters(string text, double charWidth) {
    JaltaTra_AnnotationPINVOKE.BC_Annotation_SetTextParameters(swigCPtr, text, charWidth);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetExtendedData() {
    string ret = JaltaTra_AnnotationPINVOKE.BC_Annotation_GetExtendedData(swigCPtr);
    return ret;
  }

  public void SetExtendedData(string data) {
    JaltaTra_AnnotationPINVOKE.BC_Annotation_SetExtendedData(swigCPtr, data);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
