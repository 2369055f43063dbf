/*
 * Wraps a native SmartView pointer for managed callers and returns it through Unmanaged; its
 * Dispose releases nothing, so this wrapper never frees the view.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for SmartView.
/// </summary>
public class ManagedSmartView : IDisposable
{
    private unsafe SmartView* _smartView;

    public unsafe ManagedSmartView(SmartView* smartView)
    {
        this._smartView = smartView;
    }

    public unsafe SmartView* Unmanaged => this._smartView;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
