/*
 * Lets a managed subclass act as the native issue-filter callback: overriding Run or
 * TrackAnalyticsEvent in a class derived from IssueFilterCallback routes native calls of those
 * methods into the override. The public constructor creates the native object and then connects
 * it. It uses reflection to find which of the two methods the runtime type overrides and registers
 * a delegate only for those. Native calls arrive through the private director methods, which wrap
 * the raw argument pointer and call the virtual method, so the override receives an ordinary
 * event-args object.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
///   Callback delegate base class for the issue refresh functionality.
///   Supposed to be implemented on the caller side to register own callback from a unmanaged plugin.
/// </summary>
public class IssueFilterCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;


  internal IssueFilterCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueFilterCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IssueFilterCallback obj) {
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

  ~IssueFilterCallback() {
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
          Core_IssueFilterPINVOKE.delete_IssueFilterCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void Run(RefreshIssueFilterPanelEventArgs arg0) {
    // When an override exists, the explicit native entry point is used instead of the plain one,
    // so a base.Run call from inside the override reaches the native implementation rather than
    // looping back into the delegate.
    if (SwigDerivedClassHasMethod("Run", swigMethodTypes0)) Core_IssueFilterPINVOKE.IssueFilterCallback_RunSwigExplicitIssueFilterCallback(swigCPtr, RefreshIssueFilterPanelEventArgs.getCPtr(arg0));
    else Core_IssueFilterPINVOKE.IssueFilterCallback_Run(swigCPtr, RefreshIssueFilterPanelEventArgs.getCPtr(arg0));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void TrackAnalyticsEvent(TrackIssueFilterAnalyticsEventArgs arg0) {
    if (SwigDerivedClassHasMethod("TrackAnalyticsEvent", swigMethodTypes1)) Core_IssueFilterPINVOKE.IssueFilterCallback_TrackAnalyticsEventSwigExplicitIssueFilterCallback(swigCPtr, TrackIssueFilterAnalyticsEventArgs.getCPtr(arg0));
    else Core_IssueFilterPINVOKE.IssueFilterCallback_TrackAnalyticsEvent(swigCPtr, TrackIssueFilterAnalyticsEventArgs.getCPtr(arg0));
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public IssueFilterCallback() : this(Core_IssueFilterPINVOKE.new_IssueFilterCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Run", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIssueFilterCallback_0(SwigDirectorMethodRun);
    if (SwigDerivedClassHasMethod("TrackAnalyticsEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIssueFilterCallback_1(SwigDirectorMethodTrackAnalyticsEvent);
    // A delegate for a method that is not overridden stays null and is passed as null.
    Core_IssueFilterPINVOKE.IssueFilterCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Example: for class MyCb : IssueFilterCallback overriding Run, the Run it finds is virtual, is
  /// declared in MyCb, and has a base definition declared in IssueFilterCallback, so the result is
  /// true. On a plain IssueFilterCallback the declaring type is not a subclass, and a method hidden
  /// with new virtual is its own base definition, so both give false. Parameter types must match
  /// exactly, position by position.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null)
        continue;
      if (methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (!parametersMatch)
        continue;
      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IssueFilterCallback)) &&
          methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodRun(IntPtr arg0) {
    // The incoming pointer is wrapped with true as the ownership flag.
    Run(new RefreshIssueFilterPanelEventArgs(arg0, true));
  }

  private void SwigDirectorMethodTrackAnalyticsEvent(IntPtr arg0) {
    TrackAnalyticsEvent(new TrackIssueFilterAnalyticsEventArgs(arg0, true));
  }

  public delegate void SwigDelegateIssueFilterCallback_0(IntPtr arg0);
  public delegate void SwigDelegateIssueFilterCallback_1(IntPtr arg0);

  /// <summary>
  /// Held in fields so each delegate stays reachable as long as this object does; a delegate that
  /// only native code refers to could be collected while native code still calls it.
  /// </summary>
  private SwigDelegateIssueFilterCallback_0 swigDelegate0;
  private SwigDelegateIssueFilterCallback_1 swigDelegate1;

  /// <summary>
  /// The exact parameter lists an override must have to be detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{ typeof(RefreshIssueFilterPanelEventArgs) };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(TrackIssueFilterAnalyticsEventArgs) };
}
