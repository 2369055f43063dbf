/*
 * Relays a native status-changed event to managed handlers. The constructor keeps the native event
 * handler and allocates a 4-byte monitor. The first handler added pins the object with a GCHandle
 * and attaches the monitor with Fired as its callback, and Fired then calls every handler combined
 * so far. Disposing detaches the monitor if it was attached, frees it and releases the handle.
 */
using System;
using System.Runtime.InteropServices;

public class ProStatusChangedNotifier : IDisposable
{
	public delegate void ChangeHandler(ProStatusChangedArguments args);

	/// <summary>
	/// This combined delegate of all added handlers is null until the first add. It is read once
	/// into a local before invoking, so the call uses the list as it stood at that read.
	/// </summary>
	private ChangeHandler _onChangeHandler;

	private unsafe Viewer.Events.NativeEventHandler* _nativeEventHandler;

	private GCHandle _gch;

	private unsafe int* _monitor;

	private bool _attached;

	public unsafe ProStatusChangedNotifier(Viewer.Events.NativeEventHandler* nativeEventHandler)
	{
		_nativeEventHandler = nativeEventHandler;
		_monitor = (int*)Module1.ClrAlloc(4uL);
		_attached = false;
	}

	private unsafe void ReleaseNativeResources()
	{
		if (_attached)
		{
			Viewer.Events.NativeEventHandler.RemoveProStatusChangedListener(_nativeEventHandler, _monitor);
		}
		Module1.ClrFree(_monitor);
		if (_gch.IsAllocated)
		{
			_gch.Free();
		}
		GC.KeepAlive(this);
	}

	/// <summary>Adds the handler; the first one attaches the monitor to the native event.</summary>
	public unsafe void op_AdditionAssignment(Tuple<ChangeHandler, string> handler)
	{
		_onChange += handler.Item1;
		// Only the first add attaches. Later adds just join _onChangeHandler, so the native side
		// holds a single callback however many handlers are added.
		if (!_attached)
		{
			_gch = GCHandle.Alloc(this);
			Module1.AttachProStatusChangedListener(_nativeEventHandler, _monitor, new ChangeHandler(Fired));
			_attached = true;
		}
		GC.KeepAlive(this);
	}

	private void Fired(ProStatusChangedArguments a)
	{
		ChangeHandler changeHandler = _onChangeHandler;
		if (changeHandler != null)
		{
			changeHandler(a);
		}
	}

	private event ChangeHandler _onChange
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			_onChangeHandler = (ChangeHandler)Delegate.Combine(_onChangeHandler, value);
			GC.KeepAlive(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			_onChangeHandler = (ChangeHandler)Delegate.Remove(_onChangeHandler, value);
			GC.KeepAlive(this);
		}
	}

	private void RaiseOnChange(ProStatusChangedArguments value0)
	{
		ChangeHandler changeHandler = _onChangeHandler;
		if (changeHandler != null)
		{
			changeHandler(value0);
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseNativeResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
