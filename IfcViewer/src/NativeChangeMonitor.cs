/*
 * Relays a native change event to managed handlers. The constructor allocates a 4-byte native
 * block, which later identifies this monitor to the native attach and detach calls. The first
 * handler added through op_AdditionAssignment attaches Fired to the native event handler and pins
 * this object with a GCHandle. Fired then calls every combined handler. Dispose reverses this in
 * order: it detaches, frees the block, then frees the handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zoom.Project;

public class NativeChangeMonitor : IDisposable
{
    /// <summary>
    /// Multicast delegate. Every handler added here is called, in the order it was added.
    /// </summary>
    private ChangeHandler _changeHandler;
    private unsafe Viewer.Events.NativeEventHandler2* _nativeEventHandler;
    private GCHandle _gch;
    private unsafe int* _monitor;
    private bool _attached;

    private unsafe void _Do_finalize()
    {
        // Detaching happens before the block is freed, so the native side is never left holding a
        // freed block.
        if (_attached)
        {
            Module1.DetachChangeMonitor(_nativeEventHandler, (void*)_monitor);
            _attached = false;
        }

        if (_monitor != null)
        {
            Module1.FreeNative((void*)_monitor);
            // Each step is guarded and then reset, so a second call does nothing.
            _monitor = null;
        }
        if (_gch.IsAllocated)
            _gch.Free();
        GC.KeepAlive(this);
    }

    private event ChangeHandler _onChange
    {
        // The add and remove accessors lock the instance, so concurrent subscriptions do not lose
        // each other's handlers.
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

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only an explicit Dispose releases anything. The false path does nothing.
        if (disposing)
        {
            _Do_finalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }

    // Constructor.
    public unsafe NativeChangeMonitor(Viewer.Events.NativeEventHandler2* nativeEventHandler)
    {
        _nativeEventHandler = nativeEventHandler;
        _monitor = (int*)Module1.AllocateNative(4ul);
        _attached = false;
    }

    public unsafe delegate void ChangeHandler(ProgressEventArgs* args);

    private unsafe void Fired(ProgressEventArgs* args)
    {
        // Copies the delegate to a local first, so a handler removed between the null check and
        // the call cannot leave a null to invoke.
        ChangeHandler changeHandler = _changeHandler;
        if (changeHandler != null)
            changeHandler(args);
    }

    /// <summary>Adds the handler; the first one attaches the monitor to the native event.</summary>
    public unsafe void op_AdditionAssignment(Tuple<ChangeHandler, string> handler)
    {
        // Only Item1 is used. The string is not read.
        _onChange += handler.Item1;
        if (!_attached)
        {
            // A normal handle keeps this monitor from being collected while it is attached. It is
            // freed in _Do_finalize.
            _gch = GCHandle.Alloc(this);
            Module1.AttachChangeMonitor(_nativeEventHandler, _monitor, new ChangeHandler(Fired));
            _attached = true;
        }
        GC.KeepAlive(this);
    }
}
