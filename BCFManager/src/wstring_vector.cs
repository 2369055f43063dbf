using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class wstring_vector : IDisposable, IEnumerable<string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal wstring_vector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(wstring_vector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~wstring_vector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_wstring_vector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public wstring_vector() : this(Core_IDSPINVOKE.new_wstring_vector(), true) {
  }

  public int Count {
    get {
      return (int)Core_IDSPINVOKE.wstring_vector_size(swigCPtr);
    }
  }

  public string this[int index] {
    get {
      if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
      return Core_IDSPINVOKE.wstring_vector_getitem(swigCPtr, index);
    }
  }

  public void Add(string x) {
    Core_IDSPINVOKE.wstring_vector_Add(swigCPtr, x);
  }

  public void Clear() {
    Core_IDSPINVOKE.wstring_vector_Clear(swigCPtr);
  }

  public IEnumerator<string> GetEnumerator() {
    for (int i = 0; i < Count; i++) yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
