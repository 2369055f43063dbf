using System;
using System.Windows.Forms;

/// <summary>
/// View class for the smart view editor view.
/// </summary>
internal class SmartViewEditorDialogView : IDisposable
{
    /// <summary>
    /// The form is found from the layout panel, so the panel must already sit on a form when this
    /// is constructed.
    /// </summary>
    private Form _form;
    private TableLayoutPanel _tableLayoutPanel;

    public SmartViewEditorDialogView(TableLayoutPanel tableLayoutPanel)
    {
        _tableLayoutPanel = tableLayoutPanel;
        _form = _tableLayoutPanel.FindForm();
    }

    /// <summary>
    /// Shows the smart view editor dialog.
    /// </summary>
    /// <param name="title">Title of the dialog.</param>
    public void ShowWindow(string title)
    {
        _form.Text = title;
        // ShowDialog blocks until the dialog closes, so the calling code waits here.
        _form.ShowDialog();
    }

    /// <summary>
    /// Closes the smart view editor dialog.
    /// </summary>
    public void CloseWindow()
    {
        _form.Close();
    }

    /// <summary>
    /// Returns true if the window is open.
    /// </summary>
    /// <returns>True if open.</returns>
    public bool IsWindowOpen()
    {
        // A visible form is taken as open.
        return _form.Visible;
    }

    /// <summary>
    /// Brings the smart view editor dialog to the front.
    /// </summary>
    public void BringWindowToFront()
    {
        _form.BringToFront();
    }

    /// <summary>
    /// The form is not disposed here, since this class did not create it.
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
