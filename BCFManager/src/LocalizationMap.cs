/*
 * Presents a native string-to-string map as a .NET IDictionary<string, string>, forwarding every
 * read, write and lookup through Core_IDSPINVOKE on the handle in swigCPtr. swigCMemOwn decides
 * whether Dispose or the finalizer deletes the native map, and swigRelease hands that duty to
 * another owner. Keys walks a native iterator, and the nested enumerator, Values and CopyTo all
 * work from that key snapshot, looking each value up again through the indexer. After each native
 * call that can fail, a pending native exception is rethrown on the managed side.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class LocalizationMap : IDisposable, IDictionary<string, string>, ICollection<KeyValuePair<string, string>>, IEnumerable<KeyValuePair<string, string>> {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while a native call using the pointer runs; it becomes
  /// a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native map; it is cleared before deletion or release,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal LocalizationMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LocalizationMap obj) {
    // A null wrapper yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(LocalizationMap obj) {
    if (obj != null) {
      // Only an owning wrapper can give up the native map. Clearing the flag before Dispose makes
      // Dispose zero the handle without deleting, and the saved handle goes to the new owner.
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

  ~LocalizationMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on the wrapper keeps two Dispose paths from both deleting; a second call finds the
  /// flag cleared and only resets the handle, and non-owning wrappers never delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        Core_IDSPINVOKE.delete_LocalizationMap(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public string this[string key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Costs two native calls, ContainsKey then the indexer; a missing key gives null and false
  /// instead of an exception.
  /// </summary>
  public bool TryGetValue(string key, out string value) {
    if (this.ContainsKey(key)) {
      value = this[key];
      return true;
    }
    value = null;
    return false;
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public ICollection<string> Keys {
    get {
      // Reads Count first and calls get_next_key exactly that many times, e.g. three entries give
      // three calls; an empty map creates no native iterator, and the iterator is destroyed after
      // the loop.
      ICollection<string> keys = new List<string>();
      int size = this.Count;
      if (size > 0) {
        IntPtr iter = this.create_iterator_begin();
        for (int i = 0; i < size; i++) {
          keys.Add(this.get_next_key(iter));
        }
        this.destroy_iterator(iter);
      }
      return keys;
    }
  }

  public ICollection<string> Values {
    get {
      ICollection<string> vals = new List<string>();
      foreach (KeyValuePair<string, string> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<string, string> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(KeyValuePair<string, string> item) {
    // Removes only when both key and value match, e.g. ("a","x") does nothing if "a" maps to "y".
    if (Contains(item))
      return Remove(item.Key);
    else
      return false;
  }

  public bool Contains(KeyValuePair<string, string> item) {
    string value;
    if (TryGetValue(item.Key, out value) && value == item.Value)
      return true;
    else
      return false;
  }

  public void CopyTo(KeyValuePair<string, string>[] array) {
    CopyTo(array, 0);
  }

  public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Example: array length 5, arrayIndex 3 and Count 3 give 6 > 5, so it throws before writing
    // anything.
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Pair i is written at arrayIndex + i, with each value fetched again through the indexer.
    IList<string> keyList = new List<string>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      string currentKey = keyList[i];
      array.SetValue(new KeyValuePair<string, string>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<KeyValuePair<string, string>> System.Collections.Generic.IEnumerable<KeyValuePair<string, string>>.GetEnumerator() {
    return new LocalizationMapEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new LocalizationMapEnumerator(this);
  }

  public LocalizationMapEnumerator GetEnumerator() {
    return new LocalizationMapEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class LocalizationMapEnumerator : System.Collections.IEnumerator,
      System.Collections.Generic.IEnumerator<KeyValuePair<string, string>>
  {
    private LocalizationMap collectionRef;
    /// <summary>
    /// Keys copied once at construction; MoveNext walks them by position.
    /// </summary>
    private IList<string> keyCollection;
    private int currentIndex;
    /// <summary>
    /// The boxed current pair, or null after a failed MoveNext or a Reset, which makes Current
    /// throw.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count recorded at construction; MoveNext stops once the live Count differs.
    /// </summary>
    private int currentSize;

    public LocalizationMapEnumerator(LocalizationMap collection) {
      collectionRef = collection;
      keyCollection = new List<string>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public KeyValuePair<string, string> Current {
      // Checks run in order: not started, past the end, no current pair. After MoveNext returns
      // false at the end, currentIndex stays on the last entry, so Current throws with the
      // "Collection modified." message.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<string, string>)currentObject;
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
      // Example with two entries: the index goes from -1 to 0, then 1, then 2 < 2 fails and false
      // is returned.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	string currentKey = keyCollection[currentIndex];
	currentObject = new KeyValuePair<string, string>(currentKey, collectionRef[currentKey]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      // Position is cleared before the size check, so even when Reset throws the enumerator is
      // back at its start.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }
  public LocalizationMap() : this(Core_IDSPINVOKE.new_LocalizationMap__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other passes a zero handle; a pending native exception is rethrown.
  /// </summary>
  public LocalizationMap(LocalizationMap other) : this(Core_IDSPINVOKE.new_LocalizationMap__SWIG_1(LocalizationMap.getCPtr(other)), true) {
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return Core_IDSPINVOKE.LocalizationMap_size(swigCPtr);
  }

  public bool empty() {
    return Core_IDSPINVOKE.LocalizationMap_empty(swigCPtr);
  }

  public void Clear() {
    Core_IDSPINVOKE.LocalizationMap_Clear(swigCPtr);
  }

  private string getitem(string key) {
    string ret = Core_IDSPINVOKE.LocalizationMap_getitem(swigCPtr, key);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, string x) {
    Core_IDSPINVOKE.LocalizationMap_setitem(swigCPtr, key, x);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = Core_IDSPINVOKE.LocalizationMap_ContainsKey(swigCPtr, key);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, string value) {
    Core_IDSPINVOKE.LocalizationMap_Add(swigCPtr, key, value);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = Core_IDSPINVOKE.LocalizationMap_Remove(swigCPtr, key);
    if (Core_IDSPINVOKE.SWIGPendingException.Pending) throw Core_IDSPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These wrap the native iterator Keys uses; each iterator from create_iterator_begin must go to
  /// destroy_iterator.
  /// </summary>
  private IntPtr create_iterator_begin() {
    return Core_IDSPINVOKE.LocalizationMap_create_iterator_begin(swigCPtr);
  }

  private string get_next_key(IntPtr swigiterator) {
    return Core_IDSPINVOKE.LocalizationMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(IntPtr swigiterator) {
    Core_IDSPINVOKE.LocalizationMap_destroy_iterator(swigCPtr, swigiterator);
  }

}
