/*
 * Wraps a native event-argument object with one unsigned field, _refreshHint, read and written
 * through Core_IssueFilterPINVOKE; neither accessor checks for a pending native exception. Dispose
 * or the finalizer deletes the native object only while swigCMemOwn is set, and swigRelease hands
 * that ownership on.
 */
using System;
using System.Runtime.InteropServices;

public class RefreshIssueFilterPanelEventArgs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RefreshIssueFilterPanelEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RefreshIssueFilterPanelEventArgs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RefreshIssueFilterPanelEventArgs obj) {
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

  ~RefreshIssueFilterPanelEventArgs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the cleared flag mean repeated Dispose calls delete at most once; the handle is
  /// zeroed either way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Core_IssueFilterPINVOKE.delete_RefreshIssueFilterPanelEventArgs(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public uint _refreshHint {
    set {
      Core_IssueFilterPINVOKE.RefreshIssueFilterPanelEventArgs__refreshHint_set(swigCPtr, value);
    } 
    get {
      uint ret = Core_IssueFilterPINVOKE.RefreshIssueFilterPanelEventArgs__refreshHint_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new owned native object; _refreshHint starts with whatever the native constructor
  /// sets.
  /// </summary>
  public RefreshIssueFilterPanelEventArgs() : this(Core_IssueFilterPINVOKE.new_RefreshIssueFilterPanelEventArgs(), true) {
  }

}
