using System;
using System.Runtime.InteropServices;

/// <summary>
/// A dropdown item of the filter presenter: a std::pair of the item id and its display text.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class DropdownItemPair : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DropdownItemPair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DropdownItemPair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DropdownItemPair() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IssueFilterPINVOKE.delete_DropdownItemPair(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public DropdownItemPair() : this(Core_IssueFilterPINVOKE.new_DropdownItemPair__SWIG_0(), true) {
  }

  public DropdownItemPair(uint first, string second) : this(Core_IssueFilterPINVOKE.new_DropdownItemPair__SWIG_1(first, second), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint first {
    set {
      Core_IssueFilterPINVOKE.DropdownItemPair_first_set(swigCPtr, value);
    }
    get {
      uint ret = Core_IssueFilterPINVOKE.DropdownItemPair_first_get(swigCPtr);
      return ret;
    }
  }

  public string second {
    set {
      Core_IssueFilterPINVOKE.DropdownItemPair_second_set(swigCPtr, value);
      if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    }
    get {
      string ret = Core_IssueFilterPINVOKE.DropdownItemPair_second_get(swigCPtr);
      return ret;
    }
  }
}
