/*
 * Wraps a native IDS-to-HTML generator that supplies the style ids, colours and class names used
 * in its HTML output, and turns a plain message into HTML text. It is built either with defaults
 * or with a LocalizationMap. After that each getter passes the handle to Core_IDSPINVOKE and
 * returns the string. Only GetClassNameFor, GenerateSimpleMessage and the localized constructor
 * check for a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

public class IDSToHTMLGenerator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDSToHTMLGenerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSToHTMLGenerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(IDSToHTMLGenerator obj) {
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

  ~IDSToHTMLGenerator() {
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
          Core_IDSPINVOKE.delete_IDSToHTMLGenerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Selects the native constructor overload without localizations; no pending-exception check
  /// follows it.
  /// </summary>
  public IDSToHTMLGenerator() : this(Core_IDSPINVOKE.new_IDSToHTMLGenerator__SWIG_0(), true) {
  }

  /// <summary>
  /// The native object is already built when the pending check runs. If the check throws, the
  /// caller never receives the wrapper, and the finalizer deletes the native object because the
  /// ownership flag is true.
  /// </summary>
  public IDSToHTMLGenerator(LocalizationMap localizations) : this(Core_IDSPINVOKE.new_IDSToHTMLGenerator__SWIG_1(LocalizationMap.getCPtr(localizations)), true) {
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetClassNameFor(IDSModelIndex index) {
    // A null index reaches the native side as a zero handle.
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetClassNameFor(swigCPtr, IDSModelIndex.getCPtr(index));
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetFilterStylesId() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetFilterStylesId(swigCPtr);
    return ret;
  }

  public string GetSelectionStylesId() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetSelectionStylesId(swigCPtr);
    return ret;
  }

  public string GetSelectionBgColor() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetSelectionBgColor(swigCPtr);
    return ret;
  }

  public string GetSelectionTextColor() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetSelectionTextColor(swigCPtr);
    return ret;
  }

  public string GetSelectionApplicabilityColor() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetSelectionApplicabilityColor(swigCPtr);
    return ret;
  }

  public string GetSelectionRequirementColor() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetSelectionRequirementColor(swigCPtr);
    return ret;
  }

  public string GetApplicabilityClassName() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetApplicabilityClassName(swigCPtr);
    return ret;
  }

  public string GetRequirementClassName() {
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GetRequirementClassName(swigCPtr);
    return ret;
  }

  public string GenerateSimpleMessage(string message) {
    // The message string is marshalled to the native layer, and an error raised there surfaces as
    // a managed exception through the check below.
    string ret = Core_IDSPINVOKE.IDSToHTMLGenerator_GenerateSimpleMessage(swigCPtr, message);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
