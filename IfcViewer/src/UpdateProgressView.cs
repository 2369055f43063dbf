/*
 * Wraps an update progress dialog. Show, hide, visibility and bring-to-front calls act on the
 * Form. Progress reports, the form's default, in-progress and finished states and the release
 * notes link are passed on unchanged to the IGuiUpdateProgressView.
 */
using System;
using System.Windows.Forms;
using static IfcViewer.IHost;

public class UpdateProgressView : IDisposable
{
    private IGuiUpdateProgressView _updateProgressForm;
    private Form _updateProgressDialog;

    public UpdateProgressView(IGuiUpdateProgressView updateProgressForm, Form dialog)
    {
        _updateProgressForm = updateProgressForm;
        _updateProgressDialog = dialog;
    }

    public void Show()
    {
        // ShowDialog blocks the caller until the dialog is hidden or closed.
        _updateProgressDialog.ShowDialog();
    }

    public void ReportProgress(long downloaded, long totalToDownload)
    {
        _updateProgressForm.ReportProgress(downloaded, totalToDownload);
    }

    public void CloseWindow()
    {
        // The dialog is hidden, not closed, so the same instance can be shown again later; hiding
        // also ends the blocking ShowDialog call.
        _updateProgressDialog.Hide();
    }

    public bool IsWindowOpen()
    {
        return _updateProgressDialog.Visible;
    }

    public void BringWindowToFront()
    {
        _updateProgressDialog.BringToFront();
    }

    public void SetFormToDefault()
    {
        _updateProgressForm.SetFormToDefault();
    }

    public void SetFormToDownloadInProgress()
    {
        _updateProgressForm.SetFormToDownloadInProgress();
    }

    public void SetFormToFinishedDownload()
    {
        _updateProgressForm.SetFormToFinishedDownload();
    }

    public void SetReleaseNotesUrl(string url)
    {
        _updateProgressForm.SetReleaseNotesUrl(url);
    }

    public void Dispose()
    {
    }
}
