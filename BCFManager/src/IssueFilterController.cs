/*
 * Drives a native issue-filter controller that is bound at construction to a presenter, a token,
 * an assembly file version and an app client id. Managed code then initializes the view for a
 * project index, updates it, selects, deletes, resets or saves filters, and reads the selected
 * filter values. Each call passes the handle to Core_IssueFilterPINVOKE and rethrows any exception
 * left pending. FilterIssues is static and needs no controller. Ownership uses a private flag and
 * there is no swigRelease, so ownership cannot be handed to another holder.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
///  Issue filter controller that connects the issue filter panel
/// with the user's change in the filter selection 
/// </summary>
public class IssueFilterController : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IssueFilterController(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueFilterController obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IssueFilterController() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Core_IssueFilterPINVOKE.delete_IssueFilterController(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native controller exists before the pending check runs. If the check throws, the caller
  /// never receives the wrapper, and the finalizer deletes the native object.
  /// </summary>
  public IssueFilterController(IssueFilterPresenter presenter, string token, string assemblyFileVersion, string appClientId) : this(Core_IssueFilterPINVOKE.new_IssueFilterController(IssueFilterPresenter.getCPtr(presenter), token, assemblyFileVersion, appClientId), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InitializeView(int selectedProjectIndex) {
    // The project index is passed as given; the managed side does no range test.
    Core_IssueFilterPINVOKE.IssueFilterController_InitializeView(swigCPtr, selectedProjectIndex);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void UpdateView() {
    Core_IssueFilterPINVOKE.IssueFilterController_UpdateView(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SelectFilterForProject(string guid) {
    Core_IssueFilterPINVOKE.IssueFilterController_SelectFilterForProject(swigCPtr, guid);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SelectFilterForFilterValues(IssueFilterValues filterValues) {
    Core_IssueFilterPINVOKE.IssueFilterController_SelectFilterForFilterValues(swigCPtr, IssueFilterValues.getCPtr(filterValues));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void DeleteProjectFilter(string guid) {
    Core_IssueFilterPINVOKE.IssueFilterController_DeleteProjectFilter(swigCPtr, guid);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ResetProjectFilterToDefaults() {
    Core_IssueFilterPINVOKE.IssueFilterController_ResetProjectFilterToDefaults(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveFilterProject(string filterName, bool overwrite) {
    Core_IssueFilterPINVOKE.IssueFilterController_SaveFilterProject(swigCPtr, filterName, overwrite);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public IssueFilterValues GetSelectedIssueFilterValues() {
    IntPtr cPtr = Core_IssueFilterPINVOKE.IssueFilterController_GetSelectedIssueFilterValues(swigCPtr);
    // A null native pointer yields null; otherwise the wrapper owns the values and the caller
    // should dispose it. Because the wrapper is created before the pending check, a throw leaves
    // it to the finalizer.
    IssueFilterValues ret = (cPtr == IntPtr.Zero) ? null : new IssueFilterValues(cPtr, true);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works without an instance. The project is chosen by index, unlike IssueFiltering.FilterIssues,
  /// which takes a project object.
  /// </summary>
  public static void FilterIssues(int selectedProjectIndex, IssueFilterValues filterValues, IssueIndexVector issueIndices) {
    Core_IssueFilterPINVOKE.IssueFilterController_FilterIssues(selectedProjectIndex, IssueFilterValues.getCPtr(filterValues), IssueIndexVector.getCPtr(issueIndices));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

}
