using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Holds the dialog and its name and description boxes. The table set pointer starts null.
/// </summary>
public class PivotTableSetEditorView : IDisposable
{
    private unsafe TableSet* _tableSet;
    private TextBox _nameTextBox;
    private TextBox _descriptionTextBox;
    private Form _tableSetDialog;

    public unsafe PivotTableSetEditorView(TextBox nameTextBox, TextBox descriptionTextBox, Form dialog)
    {
        _tableSet = null;
        _nameTextBox = nameTextBox;
        _descriptionTextBox = descriptionTextBox;
        _tableSetDialog = dialog;
    }

    /// <summary>
    /// Closing the form, rather than hiding it, makes IsWindowOpen report false afterwards.
    /// </summary>
    public void CloseWindow()
    {
        _tableSetDialog.Close();
    }

    public bool IsWindowOpen()
    {
        return _tableSetDialog.Visible;
    }

    public void BringWindowToFront()
    {
        _tableSetDialog.BringToFront();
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
}
