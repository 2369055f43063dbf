/*
 * Offers one static operation, FilterIssues, which passes a native project, filter values and an
 * issue index vector to Core_IssueFilterPINVOKE and rethrows any pending native exception. The
 * class has no public constructor, so instances come only from internal code that already holds a
 * native pointer.
 */
using System;
using System.Runtime.InteropServices;

public class IssueFiltering : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IssueFiltering(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueFiltering obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IssueFiltering obj) {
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

  ~IssueFiltering() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same once-only delete as the other wrappers: the lock together with the zero-handle test
  /// prevents a second delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IssueFilterPINVOKE.delete_IssueFiltering(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void FilterIssues(SWIGTYPE_p_JaltaTra_internal__BC_Project project, IssueFilterValues filterValues, IssueIndexVector issueIndices) {
    // Null arguments are passed on as zero handles by their getCPtr helpers; there is no
    // managed-side check.
    Core_IssueFilterPINVOKE.IssueFiltering_FilterIssues(SWIGTYPE_p_JaltaTra_internal__BC_Project.getCPtr(project), IssueFilterValues.getCPtr(filterValues), IssueIndexVector.getCPtr(issueIndices));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

}
