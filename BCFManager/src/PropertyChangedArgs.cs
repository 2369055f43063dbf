/*
 * Wraps a native argument object carrying one string, PropertyChanged, which is read and written
 * through Core_IDSPINVOKE with a pending-exception check after each access. swigCMemOwn decides
 * whether Dispose or the finalizer deletes the native object, and swigRelease passes that duty to
 * another owner.
 */
using System;
using System.Runtime.InteropServices;

public class PropertyChangedArgs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PropertyChangedArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChangedArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only an owning wrapper can release; the flag is cleared before Dispose so the native object
  /// survives and its handle goes to the new owner.
  /// </summary>
  internal static HandleRef swigRelease(PropertyChangedArgs obj) {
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

  ~PropertyChangedArgs() {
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
        Core_IDSPINVOKE.delete_PropertyChangedArgs(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public string PropertyChanged {
    set {
      Core_IDSPINVOKE.PropertyChangedArgs_PropertyChanged_set(swigCPtr, value);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IDSPINVOKE.PropertyChangedArgs_PropertyChanged_get(swigCPtr);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object owned by this wrapper.
  /// </summary>
  public PropertyChangedArgs() : this(Core_IDSPINVOKE.new_PropertyChangedArgs(), true) {
  }

}
