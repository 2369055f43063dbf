/*
 * Wraps a native SmartViewSet pointer and returns it through Unmanaged; Dispose frees nothing, so
 * this wrapper never releases the set.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for SmartViewSet.
/// </summary>
public class ManagedSmartViewSet : IDisposable
{
    private unsafe SmartViewSet* _smartViewSet;

    public unsafe ManagedSmartViewSet(SmartViewSet* smartViewSet)
    {
        this._smartViewSet = smartViewSet;
    }

    public unsafe SmartViewSet* Unmanaged => this._smartViewSet;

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
