/*
 * Wraps a native object whose handle every method passes to Core_IssueFilterPINVOKE. Instances
 * built through the public constructors own that object and delete it on Dispose or finalization.
 * Rule lookups return non-owning handle wrappers. The three typed GetFilterValue/SetFilterValue
 * pairs forward a rule type converted to int. Calls that can raise a native error check
 * SWIGPendingException afterwards and rethrow it here.
 */
using System;
using System.Runtime.InteropServices;

public class SelectedIssueFilterRules : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; when false, disposing only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal SelectedIssueFilterRules(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(SelectedIssueFilterRules obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(SelectedIssueFilterRules obj) {
    if (obj != null) {
      // A wrapper that does not own its object cannot hand ownership on, so this throws instead of
      // returning a handle the caller would wrongly treat as owned.
      if (!obj.swigCMemOwn)
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      // The flag is cleared before Dispose so disposing only zeroes this wrapper's handle and
      // leaves the native object alive for the new owner.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
  }

  ~SelectedIssueFilterRules() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the ownership check and the delete one step, so a finalizer and an explicit
    // Dispose cannot both delete the same object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means a second Dispose, or the finalizer after an explicit
          // Dispose, skips the delete.
          swigCMemOwn = false;
          Core_IssueFilterPINVOKE.delete_SelectedIssueFilterRules(swigCPtr);
        }
        // After this every method passes a zero handle, whether or not this instance owned the
        // object.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SelectedIssueFilterRules() : this(Core_IssueFilterPINVOKE.new_SelectedIssueFilterRules__SWIG_0(), true) {
  }

  /// <summary>
  /// A null copyFrom is passed as IntPtr.Zero; any native error from the copy is rethrown after
  /// construction.
  /// </summary>
  public SelectedIssueFilterRules(SelectedIssueFilterRules copyFrom) : this(Core_IssueFilterPINVOKE.new_SelectedIssueFilterRules__SWIG_1(SelectedIssueFilterRules.getCPtr(copyFrom)), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t GetFilterRules() {
    // The returned wrapper does not own the vector and holds no reference to this instance.
    return new SWIGTYPE_p_std__vectorT_std__shared_ptrT_IssueFilterRule_t_t(Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetFilterRules(swigCPtr), false);
  }

  public SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t GetFilterRule(RuleType ruleType) {
    SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t ret = new SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t(Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetFilterRule(swigCPtr, (int)ruleType), false);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t CreateFilterRule(RuleType ruleType, ValueType valueType, OperatorType operatorType) {
    return new SWIGTYPE_p_std__shared_ptrT_IssueFilterRule_t(Core_IssueFilterPINVOKE.SelectedIssueFilterRules_CreateFilterRule(swigCPtr, (int)ruleType, (int)valueType, (int)operatorType), false);
  }

  /// <summary>
  /// The overload is chosen by the type of default_: GetFilterValue(r, false) reaches the bool
  /// variant, GetFilterValue(r, 0) converts 0 to double and reaches the double variant, and
  /// GetFilterValue(r, null) reaches the string variant.
  /// </summary>
  public bool GetFilterValue(RuleType ruleType, bool default_) {
    return Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetFilterValue__SWIG_0(swigCPtr, (int)ruleType, default_);
  }

  public void SetFilterValue(RuleType ruleType, bool value) {
    Core_IssueFilterPINVOKE.SelectedIssueFilterRules_SetFilterValue__SWIG_0(swigCPtr, (int)ruleType, value);
  }

  public double GetFilterValue(RuleType ruleType, double default_) {
    return Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetFilterValue__SWIG_1(swigCPtr, (int)ruleType, default_);
  }

  public void SetFilterValue(RuleType ruleType, double value) {
    Core_IssueFilterPINVOKE.SelectedIssueFilterRules_SetFilterValue__SWIG_1(swigCPtr, (int)ruleType, value);
  }

  public string GetFilterValue(RuleType ruleType, string default_) {
    string ret = Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetFilterValue__SWIG_2(swigCPtr, (int)ruleType, default_);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFilterValue(RuleType ruleType, string value) {
    Core_IssueFilterPINVOKE.SelectedIssueFilterRules_SetFilterValue__SWIG_2(swigCPtr, (int)ruleType, value);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps a string value to a numeric id for ruleType, handing default_ to native code along with
  /// it; GetRuleValueById maps the other way.
  /// </summary>
  public uint GetFilterValueId(RuleType ruleType, string value, uint default_) {
    uint ret = Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetFilterValueId(swigCPtr, (int)ruleType, value, default_);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetRuleValueById(RuleType ruleType, uint valueId) {
    string ret = Core_IssueFilterPINVOKE.SelectedIssueFilterRules_GetRuleValueById(swigCPtr, (int)ruleType, valueId);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills this native object from filterValues and fixedValues in the context of project; null
  /// arguments become null pointers.
  /// </summary>
  public void ConvertFromFilterValues(SWIGTYPE_p_JaltaTra_internal__BC_Project project, IssueFilterValues filterValues, ValuesById fixedValues) {
    Core_IssueFilterPINVOKE.SelectedIssueFilterRules_ConvertFromFilterValues(swigCPtr, SWIGTYPE_p_JaltaTra_internal__BC_Project.getCPtr(project), IssueFilterValues.getCPtr(filterValues), ValuesById.getCPtr(fixedValues));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes this object's rules out into filterValues; any native error is rethrown here.
  /// </summary>
  public void ConvertToFilterValues(SWIGTYPE_p_JaltaTra_internal__BC_Project project, IssueFilterValues filterValues) {
    Core_IssueFilterPINVOKE.SelectedIssueFilterRules_ConvertToFilterValues(swigCPtr, SWIGTYPE_p_JaltaTra_internal__BC_Project.getCPtr(project), IssueFilterValues.getCPtr(filterValues));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }
}
