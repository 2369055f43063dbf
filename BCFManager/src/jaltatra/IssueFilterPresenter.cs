/*
 * Wraps a native issue-filter presenter object in a disposable managed class and forwards every
 * operation through Core_IssueFilterPINVOKE, passing the stored handle. The public constructor
 * creates the native object and takes ownership of it. Dispose or the finalizer deletes it at most
 * once and then zeroes the handle. After each native call, every public instance method except
 * Dispose checks SWIGPendingException and rethrows anything the native side recorded, so native
 * failures reach the caller as managed exceptions. Getters expose labels, enabled states, dropdown
 * items, check boxes, the deadline and saved filters, while the setters and the Select/Update
 * calls push the user's choices back to the native object.
 */
namespace jaltatra {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds only a handle to native state. All presenter data lives on the native side, so two
/// wrappers built from the same pointer see the same state.
/// </summary>
public class IssueFilterPresenter : global::System.IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef, so this wrapper cannot be collected while a call that
  /// receives the handle is still running. It is IntPtr.Zero once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// deleting, so a second Dispose cannot delete the object again.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Adopts an existing native pointer. cMemoryOwn decides whether disposing this wrapper deletes
  /// the native object, so pass false for pointers that another owner will free.
  /// </summary>
  internal IssueFilterPresenter(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the raw handle to pass to native calls. A null wrapper becomes a zero
  /// pointer rather than throwing, so native functions receive a null pointer in that case.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IssueFilterPresenter obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback for wrappers that were never disposed. It runs the same release path as
  /// Dispose, because Dispose(bool) does not branch on the flag.
  /// </summary>
  ~IssueFilterPresenter() {
    Dispose(false);
  }

  /// <summary>
  /// Deterministic release. The finalizer is suppressed afterwards because the native object is
  /// already gone and the handle is zero.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared by Dispose and the finalizer. The lock serialises concurrent disposal, and the
  /// zero-handle check makes repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. A non-owning wrapper just forgets the
        // pointer, leaving deletion to the real owner.
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          Core_IssueFilterPINVOKE.delete_IssueFilterPresenter(swigCPtr);
        }
        // Zeroing the handle makes later calls on this wrapper hand a null pointer to native code
        // instead of a freed one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates the native presenter from the two display strings and passes true so that this wrapper
  /// owns it. If the native constructor recorded an exception, it is thrown here after the wrapper
  /// has been built.
  /// </summary>
  public IssueFilterPresenter(string guiStringAll, string guiStringUnassigned) : this(Core_IssueFilterPINVOKE.new_IssueFilterPresenter(guiStringAll, guiStringUnassigned), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the opaque native vector by pointer, without copying it in managed code. A null
  /// argument reaches native code as a null pointer through getCPtr.
  /// </summary>
  public void SetAvailableProjectFilters(SWIGTYPE_p_std__vectorT_SavedFilterEntry_t savedFilters) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SetAvailableProjectFilters(swigCPtr, SWIGTYPE_p_std__vectorT_SavedFilterEntry_t.getCPtr(savedFilters));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The filter is an opaque native shared pointer. This wrapper does not take or release ownership
  /// of it and only passes its handle.
  /// </summary>
  public void SelectProjectFilter(SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t filter) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SelectProjectFilter(swigCPtr, SWIGTYPE_p_std__shared_ptrT_ProjectIssueFilter_t.getCPtr(filter));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sends the chosen rule values as an opaque native shared pointer. Any validation happens
  /// natively, and a recorded failure is rethrown after the call.
  /// </summary>
  public void SelectFilterValues(SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t filterValues) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SelectFilterValues(swigCPtr, SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t.getCPtr(filterValues));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public void UnselectSelectedFilter() {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_UnselectSelectedFilter(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same rule type as SelectFilterValues but goes through a separate native entry point.
  /// Only the native side distinguishes the two.
  /// </summary>
  public void UpdateProjectFilter(SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t filter) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_UpdateProjectFilter(swigCPtr, SWIGTYPE_p_std__shared_ptrT_SelectedIssueFilterRules_t.getCPtr(filter));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards a request to the native presenter with no arguments. Any resulting view notifications
  /// are produced natively.
  /// </summary>
  public void UpdateView() {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_UpdateView(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both strings are marshalled to native code unchanged. Their effect on the dropdown labels is
  /// decided natively.
  /// </summary>
  public void SetCustomSelectLabels(string custom1, string custom2) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SetCustomSelectLabels(swigCPtr, custom1, custom2);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each label getter and IsXxxEnabled query asks the native presenter afresh on every call, so
  /// values reflect its current state rather than a cached copy.
  /// </summary>
  public string GetDeleteButtonLabel() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDeleteButtonLabel(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetResetButtonLabel() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetResetButtonLabel(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSaveButtonLabel() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetSaveButtonLabel(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetOKButtonLabel() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetOKButtonLabel(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDeleteButtonEnabled() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsDeleteButtonEnabled(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsResetButtonEnabled() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsResetButtonEnabled(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSaveButtonEnabled() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsSaveButtonEnabled(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOKButtonEnabled() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsOKButtonEnabled(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The deadline label and its enabled state are read from native state in the same way as the
  /// button queries above.
  /// </summary>
  public string GetDeadlineLabel() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDeadlineLabel(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDeadlineEnabled() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsDeadlineEnabled(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Days are a whole-day count held in a uint, so negative offsets cannot be expressed. For
  /// example, ten days after the epoch is passed as 10.
  /// </summary>
  public void SetDeadlineInDaysSinceEpoch(uint days) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SetDeadlineInDaysSinceEpoch(swigCPtr, days);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the stored whole-day count as a uint. ClearDeadline is the separate call for removing
  /// a deadline, since no special day value for that is handled here.
  /// </summary>
  public uint GetDeadlineInDaysSinceEpoch() {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDeadlineInDaysSinceEpoch(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void ClearDeadline() {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_ClearDeadline(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Number of saved filters currently known natively. Use it as the bound when reading the GUIDs
  /// and names by index below.
  /// </summary>
  public uint GetAvailableSavedFilterCount() {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetAvailableSavedFilterCount(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code without any managed range check. Bounds handling is
  /// entirely native, and a recorded error is rethrown here.
  /// </summary>
  public string GetAvailableSavedFilterGuidAt(uint index) {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetAvailableSavedFilterGuidAt(swigCPtr, index);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetAvailableSavedFilterNameAt(uint index) {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetAvailableSavedFilterNameAt(swigCPtr, index);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetSelectedSavedFilterGuid() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetSelectedSavedFilterGuid(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Dropdowns are addressed by a numeric id rather than by objects. The same id selects the label,
  /// enabled state, item count, items and selection in the methods that follow.
  /// </summary>
  public string GetDropdownLabel(uint dropdownId) {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDropdownLabel(swigCPtr, dropdownId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDropdownEnabled(uint dropdownId) {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsDropdownEnabled(swigCPtr, dropdownId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDropdownItemsCount(uint dropdownId) {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDropdownItemsCount(swigCPtr, dropdownId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new DropdownItemPair and passes true as its ownership flag, so the returned wrapper
  /// is responsible for the native pair it receives. Each call yields a fresh wrapper.
  /// </summary>
  public DropdownItemPair GetDropdownItemAt(uint dropdownId, uint index) {
    DropdownItemPair ret = new DropdownItemPair(Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDropdownItemAt(swigCPtr, dropdownId, index), true);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an item by its string value instead of by position. The result is wrapped with the
  /// ownership flag set to true, as in GetDropdownItemAt.
  /// </summary>
  public DropdownItemPair GetDropdownItemByValue(uint dropdownId, string value) {
    DropdownItemPair ret = new DropdownItemPair(Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDropdownItemByValue(swigCPtr, dropdownId, value), true);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the selected item's id as a uint. It can be compared with the special ids from the
  /// static GetIdDropdownItem methods, which use the same type.
  /// </summary>
  public uint GetDropdownSelectedId(uint dropdownId) {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDropdownSelectedId(swigCPtr, dropdownId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDropdownSelectedValue(uint dropdownId) {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetDropdownSelectedValue(swigCPtr, dropdownId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the selection by item id. valueId uses the same uint ids that GetDropdownSelectedId
  /// returns.
  /// </summary>
  public void SetDropdownSelectedId(uint dropdownId, uint valueId) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SetDropdownSelectedId(swigCPtr, dropdownId, valueId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetCheckBoxLabel(uint checkBoxId) {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetCheckBoxLabel(swigCPtr, checkBoxId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCheckBoxEnabled(uint checkBoxId) {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsCheckBoxEnabled(swigCPtr, checkBoxId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCheckBoxChecked(uint checkBoxId) {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_IsCheckBoxChecked(swigCPtr, checkBoxId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter has a trailing underscore only because checked is a C# keyword. The value is
  /// forwarded as a plain bool.
  /// </summary>
  public void SetCheckBoxChecked(uint checkBoxId, bool checked_) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SetCheckBoxChecked(swigCPtr, checkBoxId, checked_);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it needs no presenter instance. Unlike the instance methods, the three static id
  /// getters do not check SWIGPendingException after the native call.
  /// </summary>
  public static uint GetIdDropdownItemAll() {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetIdDropdownItemAll();
    return ret;
  }

  public static uint GetIdDropdownItemUnassigned() {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetIdDropdownItemUnassigned();
    return ret;
  }

  public static uint GetIdDropdownItemNoSelection() {
    uint ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetIdDropdownItemNoSelection();
    return ret;
  }

  /// <summary>
  /// Returns a newly created wrapper around a native shared pointer, with the ownership flag set to
  /// true, so disposing it affects only that handle.
  /// </summary>
  public SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t GetEventCaller() {
    SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t ret = new SWIGTYPE_p_std__shared_ptrT_IssueFilterCaller_t(Core_IssueFilterPINVOKE.IssueFilterPresenter_GetEventCaller(swigCPtr), true);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the callback's native handle, taken through IssueFilterCallback.getCPtr. A null
  /// callback becomes a null pointer on the native side.
  /// </summary>
  public void SetEventCallback(IssueFilterCallback caller) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_SetEventCallback(swigCPtr, IssueFilterCallback.getCPtr(caller));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is cast to int, so the native side receives its underlying numeric value. Managed and
  /// native enum values must therefore stay in step.
  /// </summary>
  public void TrackAnalyticsEvent(IssueFilterAnalyticsEvent analyticsEvent) {
    Core_IssueFilterPINVOKE.IssueFilterPresenter_TrackAnalyticsEvent(swigCPtr, (int)analyticsEvent);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads back the string stored natively, which originally came from the guiStringAll constructor
  /// argument. It is marshalled into a new managed string on every call.
  /// </summary>
  public string GetGuiStringAll() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetGuiStringAll(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetGuiStringUnassigned() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterPresenter_GetGuiStringUnassigned(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
