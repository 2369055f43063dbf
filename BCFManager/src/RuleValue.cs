/*
 * Wraps a native pair of a uint id and a string value from Core_IssueFilterPINVOKE. Each access
 * goes straight to the native object, and the string accesses rethrow a pending native exception.
 * Disposal and swigRelease follow the owned-handle pattern of the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

public class RuleValue : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RuleValue(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RuleValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own the native object; otherwise clears ownership before
  /// Dispose so the object is kept, and returns its handle.
  /// </summary>
  internal static HandleRef swigRelease(RuleValue obj) {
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

  ~RuleValue() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Core_IssueFilterPINVOKE.delete_RuleValue(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public uint id {
    set {
      Core_IssueFilterPINVOKE.RuleValue_id_set(swigCPtr, value);
    } 
    get {
      uint ret = Core_IssueFilterPINVOKE.RuleValue_id_get(swigCPtr);
      return ret;
    } 
  }

  public string value {
    set {
      // Inside this setter, value names the incoming argument, not the property, so the new string
      // is what gets passed on.
      Core_IssueFilterPINVOKE.RuleValue_value_set(swigCPtr, value);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = Core_IssueFilterPINVOKE.RuleValue_value_get(swigCPtr);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Builds the native object from iid and vvalue, owned by this wrapper; a pending native
  /// exception from that construction is rethrown after the handle is stored.
  /// </summary>
  public RuleValue(uint iid, string vvalue) : this(Core_IssueFilterPINVOKE.new_RuleValue(iid, vvalue), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

}
