/*
 * Wraps a native issue-filter record in a disposable managed object. The object holds a handle to
 * native memory, and each accessor passes that handle, plus any argument, to a matching
 * Core_IssueFilterPINVOKE entry point. After each native call the wrapper checks
 * SWIGPendingException.Pending and rethrows the stored exception, so native errors appear as
 * managed exceptions in the caller. Whether Dispose frees the native memory depends on the
 * ownership flag given at construction: the public constructor takes ownership, and the internal
 * one lets its caller decide. Once disposed, the handle is zero, and any later accessor call
 * passes that zero handle to the native side.
 */
using System;
using System.Runtime.InteropServices;

public class IssueFilterValues : IDisposable {
  /// <summary>
  /// Handle to the native object. Because it is a HandleRef, this wrapper stays reachable for the
  /// length of each native call, so the finalizer cannot free the memory while a call is in
  /// progress. It is reset to a zero handle on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so the native delete runs at most once per wrapper.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false, the wrapper never deletes the memory
  /// and the object must be freed by whoever owns it. With true, Dispose or the finalizer deletes
  /// it.
  /// </summary>
  internal IssueFilterValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a possibly null wrapper into a handle for native calls: null becomes a zero handle
  /// instead of throwing. IsDifferentThan uses this for its argument.
  /// </summary>
  internal static HandleRef getCPtr(IssueFilterValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It still frees
  /// owned native memory, but at a time the garbage collector chooses.
  /// </summary>
  ~IssueFilterValues() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native memory has already been released, so finalization is skipped to avoid a second
    // pass through Dispose(false).
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls check and clear the handle one at a time. Only the
  /// first caller sees a non-zero handle, so the owned object is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper is already disposed, so repeated Dispose calls do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          // Ownership is dropped before the delete call, so the flag never says "owned" for memory
          // that may already be gone.
          swigCMemOwnBase = false;
          Core_IssueFilterPINVOKE.delete_IssueFilterValues(swigCPtr);
        }
        // Cleared for non-owning wrappers too, so a disposed wrapper no longer refers to memory it
        // does not manage.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a fresh native filter record and takes ownership of it. Call Dispose to release it
  /// promptly instead of waiting for the finalizer.
  /// </summary>
  public IssueFilterValues() : this(Core_IssueFilterPINVOKE.new_IssueFilterValues(), true) {
  }

  public UInt32 GetFavoriteSet() {
    UInt32 ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetFavoriteSet(swigCPtr);
    // The pending check runs after the native call returns. If an exception was recorded, it is
    // thrown and the value read in the line above is discarded. Every accessor below follows the
    // same call-then-check order.
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFavoriteSet(UInt32 favoriteSet) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetFavoriteSet(swigCPtr, favoriteSet);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSearchText() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetSearchText(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSearchText(string searchText) {
    // The string is handed to the interop layer for marshaling. This method makes no null or
    // length check of its own.
    Core_IssueFilterPINVOKE.IssueFilterValues_SetSearchText(swigCPtr, searchText);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsSearchComments() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsSearchComments(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSearchComments(bool searchComments) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetSearchComments(swigCPtr, searchComments);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsShowActive() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsShowActive(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each flag setter stores one boolean on the native record. Nothing here ties it to the other
  /// Show flags, so any combination can be set.
  /// </summary>
  public void SetShowActive(bool filterShowActive) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetShowActive(swigCPtr, filterShowActive);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsShowResolved() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsShowResolved(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShowResolved(bool filterShowResolved) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetShowResolved(swigCPtr, filterShowResolved);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsShowClosed() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsShowClosed(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShowClosed(bool filterShowClosed) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetShowClosed(swigCPtr, filterShowClosed);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsShowToApprove() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsShowToApprove(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShowToApprove(bool filterShowToApprove) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetShowToApprove(swigCPtr, filterShowToApprove);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsHideInvisibleForAll() {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsHideInvisibleForAll(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHideInvisibleForAll(bool filterHideInvisibleForAll) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetHideInvisibleForAll(swigCPtr, filterHideInvisibleForAll);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index accessors exchange plain signed ints. No range check is done on the managed side, so
  /// negative or out-of-range values go to the native record unchanged.
  /// </summary>
  public int GetAreaIndex() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetAreaIndex(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is forwarded as given. What the native side does with an index that matches no entry
  /// is not decided in this class.
  /// </summary>
  public void SetAreaIndex(int filterAreaIndex) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetAreaIndex(swigCPtr, filterAreaIndex);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetMilestoneIndex() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetMilestoneIndex(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMilestoneIndex(int filterMilestoneIndex) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetMilestoneIndex(swigCPtr, filterMilestoneIndex);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetLabelIndex() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetLabelIndex(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelIndex(int filterLabelIndex) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetLabelIndex(swigCPtr, filterLabelIndex);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTypeIndex() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetTypeIndex(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTypeIndex(int filterTypeIndex) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetTypeIndex(swigCPtr, filterTypeIndex);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCustom1Index() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetCustom1Index(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCustom1Index(int filterCustom1Index) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetCustom1Index(swigCPtr, filterCustom1Index);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetCustom2Index() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetCustom2Index(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCustom2Index(int filterCustom2Index) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetCustom2Index(swigCPtr, filterCustom2Index);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetPriorityIndex() {
    int ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetPriorityIndex(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPriorityIndex(int filterPriorityIndex) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetPriorityIndex(swigCPtr, filterPriorityIndex);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatorType GetPriorityOperator() {
    // Casting the native int to OperatorType does not validate it. A number that matches no
    // declared member still produces an OperatorType holding that number, without an error.
    OperatorType ret = (OperatorType)Core_IssueFilterPINVOKE.IssueFilterValues_GetPriorityOperator(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPriorityOperator(OperatorType filterPriorityOperator) {
    // The enum is passed as its underlying int, so the native side and OperatorType must agree on
    // the numbering.
    Core_IssueFilterPINVOKE.IssueFilterValues_SetPriorityOperator(swigCPtr, (int)filterPriorityOperator);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The same 32-bit unsigned type as UInt32 elsewhere in this class, written with its namespace.
  /// </summary>
  public System.UInt32 GetDeadline() {
    System.UInt32 ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetDeadline(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The deadline and its operator are set by two separate native calls. A caller updating both
  /// makes two calls, and either one can throw on its own.
  /// </summary>
  public void SetDeadline(UInt32 filterDeadline) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetDeadline(swigCPtr, filterDeadline);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public OperatorType GetDeadlineOperator() {
    OperatorType ret = (OperatorType)Core_IssueFilterPINVOKE.IssueFilterValues_GetDeadlineOperator(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDeadlineOperator(OperatorType filterDeadlineOperator) {
    // As with the priority operator, only the numeric value of the enum crosses to the native
    // side.
    Core_IssueFilterPINVOKE.IssueFilterValues_SetDeadlineOperator(swigCPtr, (int)filterDeadlineOperator);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetApprovalEmail() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetApprovalEmail(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The email filter setters forward the string as given. This class does no format check or
  /// normalisation.
  /// </summary>
  public void SetApprovalEmail(string filterApprovalEmail) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetApprovalEmail(swigCPtr, filterApprovalEmail);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAssignedToEmail() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetAssignedToEmail(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAssignedToEmail(string filterAssignedToEmail) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetAssignedToEmail(swigCPtr, filterAssignedToEmail);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetCreatedByEmail() {
    string ret = Core_IssueFilterPINVOKE.IssueFilterValues_GetCreatedByEmail(swigCPtr);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreatedByEmail(string filterCreatedByEmail) {
    Core_IssueFilterPINVOKE.IssueFilterValues_SetCreatedByEmail(swigCPtr, filterCreatedByEmail);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The comparison is done entirely by the native side on the two records. A null or already
  /// disposed other is passed as a zero handle, not rejected here.
  /// </summary>
  public bool IsDifferentThan(IssueFilterValues other) {
    bool ret = Core_IssueFilterPINVOKE.IssueFilterValues_IsDifferentThan(swigCPtr, IssueFilterValues.getCPtr(other));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
