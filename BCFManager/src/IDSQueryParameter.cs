/*
 * Wraps a native inspection-parameter object behind a handle, so managed code can read and set its
 * set index, IFC class names and search text, and can ask whether it is empty. Every accessor
 * passes the stored handle to Core_IDSPINVOKE. The ownership flag decides whether disposal deletes
 * the native object, and swigRelease hands that ownership to another holder.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
///  Parameters for an inspection.
/// </summary>
public class IDSQueryParameter : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built from borrowed pointers pass false
  /// and never delete it.
  /// </summary>
  protected bool swigCMemOwn;

  internal IDSQueryParameter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSQueryParameter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership out by clearing the flag before Dispose, so Dispose only zeroes this wrapper's
  /// handle and the native object stays alive for the returned handle. A non-owning wrapper throws,
  /// and null gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(IDSQueryParameter obj) {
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

  ~IDSQueryParameter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle test make repeated or concurrent Dispose and finalizer calls
    // delete the native object at most once.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_IDSQueryParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint SetIdx {
    set {
      Core_IDSPINVOKE.IDSQueryParameter_SetIdx_set(swigCPtr, value);
    } 
    get {
      uint ret = Core_IDSPINVOKE.IDSQueryParameter_SetIdx_get(swigCPtr);
      return ret;
    } 
  }

  public wstring_vector IfcClassNames {
    set {
      Core_IDSPINVOKE.IDSQueryParameter_IfcClassNames_set(swigCPtr, wstring_vector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = Core_IDSPINVOKE.IDSQueryParameter_IfcClassNames_get(swigCPtr);
      // The vector wrapper is created with its ownership flag false, and a null native pointer
      // becomes null.
      wstring_vector ret = (cPtr == IntPtr.Zero) ? null : new wstring_vector(cPtr, false);
      return ret;
    } 
  }

  public string SearchText {
    set {
      Core_IDSPINVOKE.IDSQueryParameter_SearchText_set(swigCPtr, value);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IDSPINVOKE.IDSQueryParameter_SearchText_get(swigCPtr);
      if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsEmpty() {
    bool ret = Core_IDSPINVOKE.IDSQueryParameter_IsEmpty(swigCPtr);
    return ret;
  }

  public IDSQueryParameter() : this(Core_IDSPINVOKE.new_IDSQueryParameter(), true) {
  }
}
