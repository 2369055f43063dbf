using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

[System.CodeDom.Compiler.GeneratedCode("SWIG", "3.0.2")]
public class IssueIndexVector : IDisposable, IEnumerable<uint> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IssueIndexVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IssueIndexVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IssueIndexVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IssueFilterPINVOKE.delete_IssueIndexVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IssueIndexVector() : this(Core_IssueFilterPINVOKE.new_IssueIndexVector(), true) {
  }

  public int Count {
    get {
      return (int)Core_IssueFilterPINVOKE.IssueIndexVector_size(swigCPtr);
    }
  }

  public uint this[int index] {
    get {
      if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
      return Core_IssueFilterPINVOKE.IssueIndexVector_getitem(swigCPtr, index);
    }
  }

  public void Add(uint x) {
    Core_IssueFilterPINVOKE.IssueIndexVector_Add(swigCPtr, x);
  }

  public void Clear() {
    Core_IssueFilterPINVOKE.IssueIndexVector_Clear(swigCPtr);
  }

  public IEnumerator<uint> GetEnumerator() {
    for (int i = 0; i < Count; i++) yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}
