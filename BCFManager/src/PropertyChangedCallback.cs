/*
 * Lets a .NET subclass receive native property-change calls by overriding OnModelPropertyChanged.
 * The constructor creates the native object, then connects it: reflection checks whether the
 * runtime type overrides that method, and only then is a delegate built and passed to the native
 * side, which calls back through SwigDirectorMethodOnModelPropertyChanged. Without an override, a
 * null delegate is passed.
 */
using System;
using System.Runtime.InteropServices;

public class PropertyChangedCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PropertyChangedCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyChangedCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PropertyChangedCallback obj) {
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

  ~PropertyChangedCallback() {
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
        Core_IDSPINVOKE.delete_PropertyChangedCallback(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public virtual void OnModelPropertyChanged(PropertyChangedArgs e) {
    // When the runtime type overrides this method, the base call goes to the Explicit native entry
    // point instead of the plain one.
    if (SwigDerivedClassHasMethod("OnModelPropertyChanged", swigMethodTypes0)) Core_IDSPINVOKE.PropertyChangedCallback_OnModelPropertyChangedSwigExplicitPropertyChangedCallback(swigCPtr, PropertyChangedArgs.getCPtr(e)); else Core_IDSPINVOKE.PropertyChangedCallback_OnModelPropertyChanged(swigCPtr, PropertyChangedArgs.getCPtr(e));
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public PropertyChangedCallback() : this(Core_IDSPINVOKE.new_PropertyChangedCallback(), true) {
    // Must run after the native object exists, since the connect call passes swigCPtr.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnModelPropertyChanged", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePropertyChangedCallback_0(SwigDirectorMethodOnModelPropertyChanged);
    Core_IDSPINVOKE.PropertyChangedCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      // Considers public and non-public instance methods with this name whose parameter types
      // match exactly, here one PropertyChangedArgs.
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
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
      // True only for a virtual match declared in a subclass that differs from its base
      // definition's declaring type, so the base method alone or a new virtual method gives false.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(PropertyChangedCallback)) &&
          methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnModelPropertyChanged(global::System.IntPtr e) {
    // The incoming pointer is wrapped as owning, so that wrapper's Dispose or finalizer deletes
    // the native argument object.
    OnModelPropertyChanged(new PropertyChangedArgs(e, true));
  }

  public delegate void SwigDelegatePropertyChangedCallback_0(global::System.IntPtr e);

  /// <summary>
  /// Held in a field so the delegate given to native code stays reachable as long as this wrapper
  /// does.
  /// </summary>
  private SwigDelegatePropertyChangedCallback_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(PropertyChangedArgs) };
}
