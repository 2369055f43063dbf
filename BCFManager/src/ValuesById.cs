/*
 * Exposes a native map from uint keys to strings as an IDictionary<uint, string>, through
 * Core_IssueFilterPINVOKE calls on a held handle. Lookups, writes, membership and removal go
 * straight to native calls. Keys walks a native iterator, and Values, CopyTo and the enumerator
 * build on that key list plus the indexer. The ownership flag decides whether disposal deletes the
 * native object. Calls that can fail natively check for a pending exception afterwards and rethrow
 * it.
 */
using System;
using System.Runtime.InteropServices;

public class ValuesById : IDisposable, System.Collections.Generic.IDictionary<uint, string> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so a
  /// second Dispose never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal ValuesById(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ValuesById obj) {
    // A null wrapper yields a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. It throws if this wrapper does not own the memory, and clears
  /// the flag before Dispose so that Dispose only zeroes the handle instead of deleting. The
  /// returned handle still points at the live native object.
  /// </summary>
  internal static HandleRef swigRelease(ValuesById obj) {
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

  ~ValuesById() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal; once the handle is zero, later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          Core_IssueFilterPINVOKE.delete_ValuesById(swigCPtr);
        }
        // Zeroed even when not owned, so the wrapper stops referring to memory it borrowed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string this[uint key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Calls ContainsKey first so getitem runs only for a key that is present, which costs two native
  /// calls per hit.
  /// </summary>
  public bool TryGetValue(uint key, out string value) {
    if (ContainsKey(key)) {
      value = this[key];
      return true;
    } else {
      value = null;
      return false;
    }
  }

  public int Count {
    get {
      // The native size is a uint, narrowed to int here.
      return (int)size();
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public System.Collections.Generic.ICollection<uint> Keys {
    get {
      System.Collections.Generic.ICollection<uint> keys = new System.Collections.Generic.List<uint>();
      // Count is read once and the iterator is advanced exactly that many times. For three entries
      // that is begin, three get_next_key calls and destroy. An empty map creates no iterator at
      // all.
      int size = Count;
      if (size > 0) {
        IntPtr iter = create_iterator_begin();
        for (int i = 0; i < size; i++)
          keys.Add(get_next_key(iter));
        destroy_iterator(iter);
      }
      return keys;
    }
  }

  public System.Collections.Generic.ICollection<string> Values {
    get {
      System.Collections.Generic.ICollection<string> vals = new System.Collections.Generic.List<string>();
      // Each value is fetched through the enumerator, which takes its own key snapshot and reads
      // values by key.
      foreach (System.Collections.Generic.KeyValuePair<uint, string> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(System.Collections.Generic.KeyValuePair<uint, string> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Removes only when the key is present with an equal value. With {5:"a"}, removing (5,"b")
  /// returns false and keeps the entry.
  /// </summary>
  public bool Remove(System.Collections.Generic.KeyValuePair<uint, string> item) {
    if (Contains(item))
      return Remove(item.Key);
    else
      return false;
  }

  public bool Contains(System.Collections.Generic.KeyValuePair<uint, string> item) {
    // Goes through TryGetValue, so a missing key gives false instead of going through getitem.
    string value;
    if (TryGetValue(item.Key, out value) && value == item.Value)
      return true;
    else
      return false;
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<uint, string>[] array) {
    CopyTo(array, 0);
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<uint, string>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // With arrayIndex 2, Count 3 and an array of length 4, 2+3 > 4, so this throws before anything
    // is written.
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // A copy of the key list is taken first, then each value is fetched by key into consecutive
    // slots starting at arrayIndex.
    System.Collections.Generic.IList<uint> keyList = new System.Collections.Generic.List<uint>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      uint currentKey = keyList[i];
      array.SetValue(new System.Collections.Generic.KeyValuePair<uint, string>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<uint,string>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<uint,string>>.GetEnumerator() {
    return new ValuesByIdEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ValuesByIdEnumerator(this);
  }

  public ValuesByIdEnumerator GetEnumerator() {
    return new ValuesByIdEnumerator(this);
  }

  // Type-safe enumerator
  // Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  // whenever the collection is modified. This has been done for changes in the size of the
  // collection but not when one of the elements of the collection is modified as it is a bit
  // tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ValuesByIdEnumerator : System.Collections.IEnumerator, 
      System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<uint,string>>
  {
    private ValuesById collectionRef;
    /// <summary>
    /// Keys captured when the enumerator is created; later additions are not seen.
    /// </summary>
    private System.Collections.Generic.IList<uint> keyCollection;
    private int currentIndex;
    /// <summary>
    /// Boxed current pair; null means not started, finished or stopped by a size change.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count at creation, compared on each MoveNext to notice additions or removals.
    /// </summary>
    private int currentSize;

    public ValuesByIdEnumerator(ValuesById collection) {
      collectionRef = collection;
      keyCollection = new System.Collections.Generic.List<uint>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public System.Collections.Generic.KeyValuePair<uint, string> Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Past the last index the enumeration is over.
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (System.Collections.Generic.KeyValuePair<uint, string>)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Moves only while keys remain and the size still matches. Otherwise it nulls currentObject,
      // so Current then throws.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        uint currentKey = keyCollection[currentIndex];
        // Reads the value live, so a value changed after the snapshot is still seen.
        currentObject = new System.Collections.Generic.KeyValuePair<uint, string>(currentKey, collectionRef[currentKey]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before the size check, so a failing Reset still leaves the
      // enumerator unstarted.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// A new, empty native map owned by this wrapper.
  /// </summary>
  public ValuesById() : this(Core_IssueFilterPINVOKE.new_ValuesById__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the other map into a new owned native map. A native failure is rethrown after
  /// construction.
  /// </summary>
  public ValuesById(ValuesById other) : this(Core_IssueFilterPINVOKE.new_ValuesById__SWIG_1(ValuesById.getCPtr(other)), true) {
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return Core_IssueFilterPINVOKE.ValuesById_size(swigCPtr);
  }

  public bool empty() {
    return Core_IssueFilterPINVOKE.ValuesById_empty(swigCPtr);
  }

  public void Clear() {
    Core_IssueFilterPINVOKE.ValuesById_Clear(swigCPtr);
  }

  private string getitem(uint key) {
    string ret = Core_IssueFilterPINVOKE.ValuesById_getitem(swigCPtr, key);
    // A failure recorded by the native call is rethrown here as a managed exception.
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(uint key, string x) {
    Core_IssueFilterPINVOKE.ValuesById_setitem(swigCPtr, key, x);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(uint key) {
    return Core_IssueFilterPINVOKE.ValuesById_ContainsKey(swigCPtr, key);
  }

  public void Add(uint key, string value) {
    Core_IssueFilterPINVOKE.ValuesById_Add(swigCPtr, key, value);
    if (Core_IssueFilterPINVOKE.SWIGPendingException.Pending) throw Core_IssueFilterPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(uint key) {
    return Core_IssueFilterPINVOKE.ValuesById_Remove(swigCPtr, key);
  }

  /// <summary>
  /// Each iterator from create_iterator_begin must be passed to destroy_iterator; Keys does both.
  /// </summary>
  private IntPtr create_iterator_begin() {
    return Core_IssueFilterPINVOKE.ValuesById_create_iterator_begin(swigCPtr);
  }

  private uint get_next_key(IntPtr swigiterator) {
    return Core_IssueFilterPINVOKE.ValuesById_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(IntPtr swigiterator) {
    Core_IssueFilterPINVOKE.ValuesById_destroy_iterator(swigCPtr, swigiterator);
  }

}
