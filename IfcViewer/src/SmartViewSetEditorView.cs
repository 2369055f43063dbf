using System;
using System.Windows.Forms;

/// <summary>
/// View class for the smart view set editor.
/// </summary>
public class SmartViewSetEditorView : IDisposable
{
    /// <summary>
    /// Starts null until a smart view set is assigned.
    /// </summary>
    private unsafe SmartViewSet* _smartViewSet = null;
    private IfcViewer.IHost.IGuiSmartViewSetEditorView _smartViewSetForm;
    private Form _smartViewSetDialog;

    public SmartViewSetEditorView(IfcViewer.IHost.IGuiSmartViewSetEditorView smartViewSetForm, Form dialog)
    {
        _smartViewSetForm = smartViewSetForm;
        _smartViewSetDialog = dialog;
    }

    /// <summary>
    /// Closes the smart view set editor dialog.
    /// </summary>
    public void CloseWindow()
    {
        // Closing goes through the dialog given to the constructor, not through the editor view
        // interface.
        _smartViewSetDialog.Close();
    }

    /// <summary>
    /// Returns true if the smart view set editor dialog window is open.
    /// </summary>
    /// <returns>True if open.</returns>
    public bool IsWindowOpen()
    {
        // A visible dialog is taken as open.
        return _smartViewSetDialog.Visible;
    }

    /// <summary>
    /// Shows the set's name in the editor, keeping the dialog's title.
    /// </summary>
    public void SetSmartViewSetName(string name)
    {
        _smartViewSetForm.SetNameOfSmartViewSet(name, _smartViewSetDialog.Text);
    }

    public void SetSmartViewSetDescription(string description)
    {
        _smartViewSetForm.SetDescriptionOfSmartViewSet(description);
    }

    /// <summary>
    /// Brings the smart view set editor dialog to the front.
    /// </summary>
    public void BringWindowToFront()
    {
        _smartViewSetDialog.BringToFront();
    }

    /// <summary>
    /// The dialog and the editor view are not disposed here; both are supplied by the caller.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
