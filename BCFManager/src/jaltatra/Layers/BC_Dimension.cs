using System;
using System.Runtime.InteropServices;

namespace JaltaTra.Layers {
[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_Dimension : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_Dimension(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_AnnotationPINVOKE.BC_Dimension_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_Dimension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_Dimension() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_AnnotationPINVOKE.delete_BC_Dimension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_Dimension() : this(JaltaTra_AnnotationPINVOKE.new_BC_Dimension(), true) {
  }

  public BC_3DPoint GetFirstPoint() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetFirstPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetFirstNormal() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetFirstNormal(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetFirstVector() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetFirstVector(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFirstType() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetFirstType(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFirstPointSymbol() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetFirstPointSymbol(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetSecondPoint() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetSecondPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetSecondNormal() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetSecondNormal(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetSecondVector() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetSecondVector(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSecondType() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetSecondType(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSecondPointSymbol() {
    uint ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetSecondPointSymbol(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetUpVector() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetUpVector(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetDirToCameraVector() {
    IntPtr cPtr = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetDirToCameraVector(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetIsPointToPoint() {
    bool ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetIsPointToPoint(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetLineWidth() {
    double ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetLineWidth(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTextHeight() {
    double ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetTextHeight(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetColor() {
    string ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetColor(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetEndPointSymbolHeight() {
    double ret = JaltaTra_AnnotationPINVOKE.BC_Dimension_GetEndPointSymbolHeight(swigCPtr);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFirstPoint(BC_3DPoint point, BC_3DPoint normal, BC_3DPoint vector, uint type) {
    JaltaTra_AnnotationPINVOKE.BC_Dimension_SetFirstPoint(swigCPtr, BC_3DPoint.getCPtr(point), BC_3DPoint.getCPtr(normal), BC_3DPoint.getCPtr(vector), type);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSecondPoint(BC_3DPoint point, BC_3DPoint normal, BC_3DPoint vector, uint type) {
    JaltaTra_AnnotationPINVOKE.BC_Dimension_SetSecondPoint(swigCPtr, BC_3DPoint.getCPtr(point), BC_3DPoint.getCPtr(normal), BC_3DPoint.getCPtr(vector), type);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAdditionalParameters(bool pointToPoint, BC_3DPoint upVector, BC_3DPoint dirToCamera, string color, double lineWidth, double textHeight, uint firstPointSymbol, uint secondPointSymbol, double endPointSymbolHeight) {
    JaltaTra_AnnotationPINVOKE.BC_Dimension_SetAdditionalParameters(swigCPtr, pointToPoint, BC_3DPoint.getCPtr(upVector), BC_3DPoint.getCPtr(dirToCamera), color, lineWidth, textHeight, firstPointSymbol, secondPointSymbol, endPointSymbolHeight);
    if (JaltaTra_AnnotationPINVOKE.SWIGPendingException.Pending) throw JaltaTra_AnnotationPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
