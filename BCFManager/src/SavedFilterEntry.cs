/*
 * Wraps a native entry with two strings, guid and name, read and written through
 * Core_IssueFilterPINVOKE with a pending-exception check after every call. The handle, ownership
 * flag, Dispose, finalizer and swigRelease follow the same pattern as the other wrappers: only an
 * owning wrapper deletes the native object, and only once.
 */
using System;
using System.Runtime.InteropServices;

public class SavedFilterEntry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SavedFilterEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SavedFilterEntry obj) {
    // A null entry yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SavedFilterEntry obj) {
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

  ~SavedFilterEntry() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on the wrapper serialises disposal; the handle is zeroed even when not owned, so later
  /// property calls pass a zero handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Core_IssueFilterPINVOKE.delete_SavedFilterEntry(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public string guid {
    set {
      Core_IssueFilterPINVOKE.SavedFilterEntry_guid_set(swigCPtr, value);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IssueFilterPINVOKE.SavedFilterEntry_guid_get(swigCPtr);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string name {
    set {
      Core_IssueFilterPINVOKE.SavedFilterEntry_name_set(swigCPtr, value);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IssueFilterPINVOKE.SavedFilterEntry_name_get(swigCPtr);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates an owned native entry from guid and name; the check right after rethrows a pending
  /// native exception from that construction.
  /// </summary>
  public SavedFilterEntry(string guid, string name) : this(Core_IssueFilterPINVOKE.new_SavedFilterEntry(guid, name), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

}
