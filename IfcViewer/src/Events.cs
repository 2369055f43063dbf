/*
 * Lets managed handlers subscribe to a native event pointer: ChangeNotifier handles events that
 * carry a bool, and VoidChangeNotifier handles events with no argument. Each constructor mallocs a
 * 4-byte native block to use as the monitor. The first op_AdditionAssignment roots the wrapper
 * with a GCHandle and passes the event, the monitor and a delegate to Fired to Module1; later
 * calls only grow the multicast delegate. Dispose undoes these steps in reverse order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public partial class ChangeNotifier : IDisposable
{
  /// <summary>
  /// Normal handle to this object, allocated on the first subscription so the garbage collector
  /// keeps the wrapper alive while Module1 holds the Fired delegate.
  /// </summary>
  private GCHandle _gch;
  private unsafe Viewer.Events.NativeValueEvent* _nativeEventHandler;
  private unsafe int* _monitor;
  /// <summary>
  /// True from the first op_AdditionAssignment until DisposeMonitor, so the monitor is attached at
  /// most once and detached only if it was attached.
  /// </summary>
  private bool _attached;

  public unsafe ChangeNotifier(Viewer.Events.NativeValueEvent* nativeEventHandler)
  {
    _nativeEventHandler = nativeEventHandler;
    _monitor = (int*)Module1.malloc(4ul);
    _attached = false;
  }
  private unsafe void DisposeMonitor()
  {
    if (_attached)
    {
      // Detaching has to come before the monitor block is freed, because the same pointer is
      // passed here; the handle is freed last so the wrapper stays rooted until then.
      Module1.DetachValueEventMonitor(_nativeEventHandler, (void*)_monitor);
      _attached = false;
    }
    // Null after the first call, so a second Dispose does not free the block again.
    if (_monitor != null)
    {
      Module1.free((void*)_monitor);
      _monitor = null;
    }
    if (_gch.IsAllocated)
    {
      _gch.Free();
    }
    GC.KeepAlive(this);
  }

  public delegate void ChangeHandler(bool value);

  private ChangeHandler _changeHandler;
  private void Fired(bool value)
  {
    if (_changeHandler != null) _changeHandler(value);
  }
  /// <summary>
  /// Synchronized accessors lock on this instance, so two threads subscribing at once cannot
  /// overwrite each other's Delegate.Combine result.
  /// </summary>
  private event ChangeHandler _onChange
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      _changeHandler = (ChangeHandler)Delegate.Combine(_changeHandler, value);
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      _changeHandler = (ChangeHandler)Delegate.Remove(_changeHandler, value);
      GC.KeepAlive(this);
    }
  }

  private void raise__onChange(bool value0)
  {
    // Copying to a local means a remove on another thread, between the check and the call, cannot
    // leave a null to invoke.
    ChangeHandler handler = _changeHandler;
    if (handler != null) handler(value0);
  }
  protected virtual void Dispose(bool disposing)
  {
    // There is no finalizer, so native memory is released only on this path; Dispose(false) does
    // nothing.
    if (disposing)
    {
      DisposeMonitor();
    }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

public partial class VoidChangeNotifier : IDisposable
{
  private GCHandle _gch;
  private unsafe Viewer.Events.NativeVoidEvent* _nativeEventHandler;
  private unsafe int* _monitor;
  private bool _attached;

  public unsafe VoidChangeNotifier(Viewer.Events.NativeVoidEvent* nativeEventHandler)
  {
    _nativeEventHandler = nativeEventHandler;
    _monitor = (int*)Module1.malloc(4ul);
    _attached = false;
  }
  private unsafe void DisposeMonitor()
  {
    if (_attached)
    {
      Module1.DetachVoidEventMonitor(_nativeEventHandler, (void*)_monitor);
      _attached = false;
    }
    if (_monitor != null)
    {
      Module1.free((void*)_monitor);
      _monitor = null;
    }
    if (_gch.IsAllocated)
    {
      _gch.Free();
    }
    GC.KeepAlive(this);
  }

  public delegate void ChangeHandler();

  private ChangeHandler _changeHandler;
  private void Fired()
  {
    if (_changeHandler != null) _changeHandler();
  }
  private event ChangeHandler _onChange
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add
    {
      _changeHandler = (ChangeHandler)Delegate.Combine(_changeHandler, value);
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove
    {
      _changeHandler = (ChangeHandler)Delegate.Remove(_changeHandler, value);
      GC.KeepAlive(this);
    }
  }

  private void raise__onChange()
  {
    ChangeHandler handler = _changeHandler;
    if (handler != null) handler();
  }
  protected virtual void Dispose(bool disposing)
  {
    if (disposing)
    {
      DisposeMonitor();
    }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

// The "+=" of the native event wrappers: the handler is added under its tag, and on the first one
// the wrapper attaches its monitor to the native event, which then calls Fired when it is raised.

public partial class ChangeNotifier
{
  public unsafe void op_AdditionAssignment(Tuple<ChangeHandler, string> handler)
  {
    _onChange += handler.Item1;
    // Only the first subscription attaches; later ones just join the multicast delegate, so one
    // native callback reaches every handler.
    if (!_attached)
    {
      _gch = GCHandle.Alloc(this);
      Module1.AttachValueEventMonitor(_nativeEventHandler, _monitor, new ChangeHandler(Fired));
      _attached = true;
    }
    GC.KeepAlive(this);
  }
}

public partial class VoidChangeNotifier
{
  public unsafe void op_AdditionAssignment(Tuple<ChangeHandler, string> handler)
  {
    _onChange += handler.Item1;
    if (!_attached)
    {
      _gch = GCHandle.Alloc(this);
      Module1.AttachVoidEventMonitor(_nativeEventHandler, _monitor, new ChangeHandler(Fired));
      _attached = true;
    }
    GC.KeepAlive(this);
  }
}
