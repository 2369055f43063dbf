using System;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

/// <summary>
/// Wraps a native Table pointer without copying it. Dispose releases nothing here, so the pointer
/// stays valid only as long as its owner keeps it.
/// </summary>
public class ManagedTable : IDisposable
{
    private unsafe Table* _table;

	public unsafe ManagedTable(Table* table)
    {
        _table = table;
    }

    /// <summary>
    /// Returns the same pointer given to the constructor, unchanged and possibly null.
    /// </summary>
    public unsafe Table* Unmanaged
    {
        get { return _table; }
    }

    // https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        Dispose(true);
        // when object is *properly* disposed,
        // there is no need to run the Finalizer on it
        GC.SuppressFinalize(this);
    }
};
