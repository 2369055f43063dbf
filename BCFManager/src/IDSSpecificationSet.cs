/*
 * Holds a native specification set and lets managed code read and write its numeric Id, its Name
 * and its Description. Each property passes the handle to Core_IDSPINVOKE. The string accessors
 * also rethrow any exception the native side left pending, while Id does no such check. Ownership
 * follows the same flag-and-release scheme as the other wrappers: only an owning instance deletes
 * the native set when it is disposed or finalized.
 */
using System;
using System.Runtime.InteropServices;

public class IDSSpecificationSet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDSSpecificationSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSSpecificationSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After this returns, the wrapper holds a zero handle, so reading or writing its properties
  /// passes a null pointer to the native layer.
  /// </summary>
  internal static HandleRef swigRelease(IDSSpecificationSet obj) {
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

  ~IDSSpecificationSet() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_IDSSpecificationSet(swigCPtr);
        }
        // Zeroed even for a non-owning wrapper, so later Dispose calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long Id {
    set {
      Core_IDSPINVOKE.IDSSpecificationSet_Id_set(swigCPtr, value);
    } 
    get {
      long ret = Core_IDSPINVOKE.IDSSpecificationSet_Id_get(swigCPtr);
      return ret;
    } 
  }

  public string Name {
    set {
      Core_IDSPINVOKE.IDSSpecificationSet_Name_set(swigCPtr, value);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IDSPINVOKE.IDSSpecificationSet_Name_get(swigCPtr);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string Description {
    set {
      Core_IDSPINVOKE.IDSSpecificationSet_Description_set(swigCPtr, value);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IDSPINVOKE.IDSSpecificationSet_Description_get(swigCPtr);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public IDSSpecificationSet() : this(Core_IDSPINVOKE.new_IDSSpecificationSet(), true) {
  }

}
