/*
 * Takes ownership of a native SmartRule passed in by pointer and frees it on Dispose by running
 * SmartRule_Dispose and deleting 416 bytes, so the pointer must come from a block of that size and
 * must not be freed anywhere else.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for SmartRule.
/// </summary>
public class ManagedSmartRule : IDisposable
{
    private unsafe SmartRule* _smartRule;

    public unsafe ManagedSmartRule(SmartRule* smartRule)
    {
        this._smartRule = smartRule;
    }

    private unsafe void ReleaseNative()
    {
        SmartRule* block = this._smartRule;
        if (block != null)
        {
            Module1.SmartRule_Dispose(block);
            Module1.delete(block, 416UL);
        }
        this._smartRule = null;
    }

    public unsafe SmartRule* Unmanaged => this._smartRule;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
