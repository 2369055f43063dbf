/*
 * Holds one ActionType for managed callers; it owns no native memory, so Dispose has nothing to
 * release.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for an action type.
/// </summary>
public class ManagedRuleAction : IDisposable
{
    private ActionType _type;

    public ManagedRuleAction(ActionType type)
    {
        this._type = type;
    }

    public ActionType Type => this._type;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
