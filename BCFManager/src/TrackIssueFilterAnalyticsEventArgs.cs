/*
 * Wraps a native object with a single unsigned field that is read and written straight through
 * native calls. The public constructor creates and owns the native object. Dispose, or the
 * finalizer if Dispose is never called, deletes it once under a lock. After that the handle is
 * zero.
 */
using System;
using System.Runtime.InteropServices;

public class TrackIssueFilterAnalyticsEventArgs : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal TrackIssueFilterAnalyticsEventArgs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(TrackIssueFilterAnalyticsEventArgs obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(TrackIssueFilterAnalyticsEventArgs obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
  }

  ~TrackIssueFilterAnalyticsEventArgs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or released, so repeated calls do
      // nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IssueFilterPINVOKE.delete_TrackIssueFilterAnalyticsEventArgs(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get and set is a separate native call on the stored handle, and neither checks for a
  /// pending exception. After Dispose the handle passed is zero.
  /// </summary>
  public uint _analyticEvent {
    set {
      Core_IssueFilterPINVOKE.TrackIssueFilterAnalyticsEventArgs__analyticEvent_set(swigCPtr, value);
    } 
    get {
      uint ret = Core_IssueFilterPINVOKE.TrackIssueFilterAnalyticsEventArgs__analyticEvent_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The new native object is owned by this wrapper, so Dispose or the finalizer deletes it.
  /// </summary>
  public TrackIssueFilterAnalyticsEventArgs() : this(Core_IssueFilterPINVOKE.new_TrackIssueFilterAnalyticsEventArgs(), true) {
  }

}
