using System;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

/// <summary>
/// Wraps a native TableSet pointer as is. Disposing this wrapper leaves the native object
/// untouched.
/// </summary>
public class ManagedTableSet : IDisposable
{
    private unsafe TableSet* _tableSet;

    public unsafe ManagedTableSet(TableSet* tableSet)
    {
        _tableSet = tableSet;
    }

    /// <summary>
    /// Returns the pointer passed at construction, which may be null, and never changes it.
    /// </summary>
    public unsafe TableSet* Unmanaged
    {
        get { return _tableSet; }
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
