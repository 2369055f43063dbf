/*
 * Wraps a native object that takes a PropertyChangedCallback through SetCallback, clears it
 * through ResetCallback, and receives PropertyChangedArgs through NotifyPropertyChanged, each
 * passing handles to Core_IDSPINVOKE. Ownership and disposal follow the same flag-and-handle
 * pattern as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class PropertyChangedCaller : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PropertyChangedCaller(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChangedCaller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PropertyChangedCaller obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~PropertyChangedCaller() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Core_IDSPINVOKE.delete_PropertyChangedCaller(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public PropertyChangedCaller() : this(Core_IDSPINVOKE.new_PropertyChangedCaller(), true) {
  }

  public void ResetCallback() {
    Core_IDSPINVOKE.PropertyChangedCaller_ResetCallback(swigCPtr);
  }

  public void SetCallback(PropertyChangedCallback cb) {
    // Only cb's handle is passed and no managed reference to cb is kept here, so keeping cb alive
    // falls to the code that passed it; a null cb passes a zero handle.
    Core_IDSPINVOKE.PropertyChangedCaller_SetCallback(swigCPtr, PropertyChangedCallback.getCPtr(cb));
  }

  public void NotifyPropertyChanged(PropertyChangedArgs e) {
    Core_IDSPINVOKE.PropertyChangedCaller_NotifyPropertyChanged(swigCPtr, PropertyChangedArgs.getCPtr(e));
    // Only this call checks for a pending native exception; SetCallback and ResetCallback do not.
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

}
