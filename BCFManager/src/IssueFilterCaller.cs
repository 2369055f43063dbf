/*
 * Holds a native caller object. An issue-filter callback is attached to it with SetCallback and
 * removed with DeleteCallback or ResetCallback. Refresh or analytics event args are passed to it
 * through the two Call overloads, and the overload is chosen by the argument type.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
///   Nice C++ facade around the callback management...
/// </summary>
public class IssueFilterCaller : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;


  internal IssueFilterCaller(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueFilterCaller obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IssueFilterCaller obj) {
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

  ~IssueFilterCaller() {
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
          Core_IssueFilterPINVOKE.delete_IssueFilterCaller(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IssueFilterCaller() : this(Core_IssueFilterPINVOKE.new_IssueFilterCaller(), true) {
  }

  public void DeleteCallback() {
    Core_IssueFilterPINVOKE.IssueFilterCaller_DeleteCallback(swigCPtr);
  }

  public void SetCallback(IssueFilterCallback cb) {
    // Only the native pointer is handed over, and this wrapper keeps no reference to cb, so the
    // caller must keep cb reachable while it is set. When cb is finalized, its Dispose deletes the
    // native callback if it owns it.
    Core_IssueFilterPINVOKE.IssueFilterCaller_SetCallback(swigCPtr, IssueFilterCallback.getCPtr(cb));
  }

  public void ResetCallback() {
    Core_IssueFilterPINVOKE.IssueFilterCaller_ResetCallback(swigCPtr);
  }

  public void Call(RefreshIssueFilterPanelEventArgs eventArgs) {
    // Only the Call overloads check for pending exceptions; the callback-management methods return
    // without a check.
    Core_IssueFilterPINVOKE.IssueFilterCaller_Call__SWIG_0(swigCPtr, RefreshIssueFilterPanelEventArgs.getCPtr(eventArgs));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Call(TrackIssueFilterAnalyticsEventArgs eventArgs) {
    Core_IssueFilterPINVOKE.IssueFilterCaller_Call__SWIG_1(swigCPtr, TrackIssueFilterAnalyticsEventArgs.getCPtr(eventArgs));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

}
