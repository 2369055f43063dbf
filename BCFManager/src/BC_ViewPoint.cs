using System;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class BC_ViewPoint : BC_ControllableData {
  private HandleRef swigCPtr;

  internal BC_ViewPoint(IntPtr cPtr, bool cMemoryOwn) : base(JaltaTra_CommentPINVOKE.BC_ViewPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BC_ViewPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BC_ViewPoint() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          JaltaTra_CommentPINVOKE.delete_BC_ViewPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BC_ViewPoint() : this(JaltaTra_CommentPINVOKE.new_BC_ViewPoint(), true) {
  }

  public string GetGuid() {
    string ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetGuid(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Project GetProject() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetProject(swigCPtr);
    BC_Project ret = (cPtr == IntPtr.Zero) ? null : new BC_Project(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void MarkAsDefaultViewPoint() {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_MarkAsDefaultViewPoint(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetProjectionType() {
    uint ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetProjectionType(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProjectionType(uint projectionType) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetProjectionType(swigCPtr, projectionType);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasSnapShot() {
    bool ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_HasSnapShot(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_SnapShot GetSnapShot() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetSnapShot(swigCPtr);
    BC_SnapShot ret = (cPtr == IntPtr.Zero) ? null : new BC_SnapShot(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDrawingViewportClient() {
    string ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetDrawingViewportClient(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDrawingViewportViewName() {
    string ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetDrawingViewportViewName(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_3DPoint GetPerspectiveCameraViewPoint() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetPerspectiveCameraViewPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPerspectiveCameraViewPoint(BC_3DPoint point) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetPerspectiveCameraViewPoint(swigCPtr, BC_3DPoint.getCPtr(point));
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_3DPoint GetPerspectiveCameraDirection() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetPerspectiveCameraDirection(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPerspectiveCameraDirection(BC_3DPoint direction) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetPerspectiveCameraDirection(swigCPtr, BC_3DPoint.getCPtr(direction));
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_3DPoint GetPerspectiveCameraUpVector() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetPerspectiveCameraUpVector(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPerspectiveCameraUpVector(BC_3DPoint upVector) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetPerspectiveCameraUpVector(swigCPtr, BC_3DPoint.getCPtr(upVector));
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public double GetPerspectiveCameraFieldOfView() {
    double ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetPerspectiveCameraFieldOfView(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPerspectiveCameraFieldOfView(double fieldOfView) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetPerspectiveCameraFieldOfView(swigCPtr, fieldOfView);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_3DPoint GetOrthogonalCameraViewPoint() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetOrthogonalCameraViewPoint(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrthogonalCameraViewPoint(BC_3DPoint point) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetOrthogonalCameraViewPoint(swigCPtr, BC_3DPoint.getCPtr(point));
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_3DPoint GetOrthogonalCameraDirection() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetOrthogonalCameraDirection(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrthogonalCameraDirection(BC_3DPoint direction) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetOrthogonalCameraDirection(swigCPtr, BC_3DPoint.getCPtr(direction));
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public BC_3DPoint GetOrthogonalCameraUpVector() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetOrthogonalCameraUpVector(swigCPtr);
    BC_3DPoint ret = (cPtr == IntPtr.Zero) ? null : new BC_3DPoint(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrthogonalCameraUpVector(BC_3DPoint upVector) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetOrthogonalCameraUpVector(swigCPtr, BC_3DPoint.getCPtr(upVector));
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public double GetOrthogonalCameraViewToWorldScale() {
    double ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetOrthogonalCameraViewToWorldScale(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrthogonalCameraViewToWorldScale(double scale) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetOrthogonalCameraViewToWorldScale(swigCPtr, scale);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfComponents() {
    uint ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetNumberOfComponents(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfComponentsInSource() {
    uint ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetNumberOfComponentsInSource(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxNumberOfComponents(uint count) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetMaxNumberOfComponents(swigCPtr, count);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSetNumberOfComponentsToRetrieve() {
    bool ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_IsSetNumberOfComponentsToRetrieve(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNumberOfComponentsToRetrieve(uint count) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_SetNumberOfComponentsToRetrieve(swigCPtr, count);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public void CreateComponent(string ifcGuid, string color, bool selected, bool visible) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_CreateComponent(swigCPtr, ifcGuid, color, selected, visible);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool MoveComponentIteratorToFirst() {
    bool ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_MoveComponentIteratorToFirst(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool MoveComponentIteratorToNext() {
    bool ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_MoveComponentIteratorToNext(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Component GetComponent() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetComponent(swigCPtr);
    BC_Component ret = (cPtr == IntPtr.Zero) ? null : new BC_Component(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfClippingPlanes() {
    uint ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetNumberOfClippingPlanes(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_ClippingPlane GetClippingPlaneByIndex(uint index) {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetClippingPlaneByIndex(swigCPtr, index);
    BC_ClippingPlane ret = (cPtr == IntPtr.Zero) ? null : new BC_ClippingPlane(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_ClippingPlane CreateClippingPlane(BC_3DPoint direction, BC_3DPoint location) {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_CreateClippingPlane(swigCPtr, BC_3DPoint.getCPtr(direction), BC_3DPoint.getCPtr(location));
    BC_ClippingPlane ret = (cPtr == IntPtr.Zero) ? null : new BC_ClippingPlane(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveClippingPlaneByIndex(uint index) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_RemoveClippingPlaneByIndex(swigCPtr, index);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfAnnotations() {
    uint ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetNumberOfAnnotations(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Annotation GetAnnotationByIndex(uint index) {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetAnnotationByIndex(swigCPtr, index);
    BC_Annotation ret = (cPtr == IntPtr.Zero) ? null : new BC_Annotation(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Annotation CreateAnnotation(BC_3DPoint normal, BC_3DPoint origin, BC_3DPoint widthPoint, BC_3DPoint heightPoint, uint annotationType, double lineWidth, string color) {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_CreateAnnotation(swigCPtr, BC_3DPoint.getCPtr(normal), BC_3DPoint.getCPtr(origin), BC_3DPoint.getCPtr(widthPoint), BC_3DPoint.getCPtr(heightPoint), annotationType, lineWidth, color);
    BC_Annotation ret = (cPtr == IntPtr.Zero) ? null : new BC_Annotation(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveAnnotationByIndex(uint index) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_RemoveAnnotationByIndex(swigCPtr, index);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumberOfDimensions() {
    uint ret = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetNumberOfDimensions(swigCPtr);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Dimension GetDimensionByIndex(uint index) {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_GetDimensionByIndex(swigCPtr, index);
    BC_Dimension ret = (cPtr == IntPtr.Zero) ? null : new BC_Dimension(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BC_Dimension CreateDimension() {
    IntPtr cPtr = JaltaTra_CommentPINVOKE.BC_ViewPoint_CreateDimension(swigCPtr);
    BC_Dimension ret = (cPtr == IntPtr.Zero) ? null : new BC_Dimension(cPtr, false);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveDimensionByIndex(uint index) {
    JaltaTra_CommentPINVOKE.BC_ViewPoint_RemoveDimensionByIndex(swigCPtr, index);
    if (JaltaTra_CommentPINVOKE.SWIGPendingException.Pending) throw JaltaTra_CommentPINVOKE.SWIGPendingException.Retrieve();
  }

}
