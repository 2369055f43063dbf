/*
 * Wraps a native helper type whose destructor is not accessible from managed code. Its only
 * operation is a static string comparison forwarded to native code. Disposing an instance that
 * owns its native object throws MethodAccessException. Disposing a non-owning instance just zeroes
 * the handle.
 */
using System;
using System.Runtime.InteropServices;

public class StringHelpersW : IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal StringHelpersW(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  internal static System.Runtime.InteropServices.HandleRef getCPtr(StringHelpersW obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static System.Runtime.InteropServices.HandleRef swigRelease(StringHelpersW obj) {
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

  ~StringHelpersW() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // When ownership is set, the flag is cleared and the method throws before the handle is
        // zeroed, so a later Dispose or finalizer run finds the flag false and only clears the
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static, so it needs no instance; the native result is returned unchanged unless a pending
  /// native exception is rethrown first.
  /// </summary>
  public static int CompareUnderscoreAwareCI(string strLeft, string strRight) {
    int ret = Core_IssueFilterPINVOKE.StringHelpersW_CompareUnderscoreAwareCI(strLeft, strRight);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
