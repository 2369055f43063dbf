using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class IDSModelIndices : IDisposable, IEnumerable<IDSModelIndex> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IDSModelIndices(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDSModelIndices obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDSModelIndices() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IDSPINVOKE.delete_IDSModelIndices(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IDSModelIndices() : this(Core_IDSPINVOKE.new_IDSModelIndices(), true) {
  }

  public int Count {
    get {
      return (int)Core_IDSPINVOKE.IDSModelIndices_size(swigCPtr);
    }
  }

  public IDSModelIndex this[int index] {
    get {
      if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
      return new IDSModelIndex(Core_IDSPINVOKE.IDSModelIndices_getitem(swigCPtr, index), false);
    }
  }

  public void Add(IDSModelIndex x) {
    Core_IDSPINVOKE.IDSModelIndices_Add(swigCPtr, IDSModelIndex.getCPtr(x));
  }

  public void Clear() {
    Core_IDSPINVOKE.IDSModelIndices_Clear(swigCPtr);
  }

  public IEnumerator<IDSModelIndex> GetEnumerator() {
    for (int i = 0; i < Count; i++) yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
