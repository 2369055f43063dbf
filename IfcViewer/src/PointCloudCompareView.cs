/*
 * Forwards reset, result and interactivity calls to a point cloud comparison form interface, and
 * shows a separate dialog form on request.
 */
using System;

using Telerik.WinControls.UI;
using static IfcViewer.IHost;
using System.Windows.Forms;

public class PointCloudCompareView : IDisposable
{
    private IGuiPointCloudCompareView _pointCloudCompareForm;
    private Form _pointCloudCompareDialog;

    public PointCloudCompareView(
        IGuiPointCloudCompareView pointCloudCompareForm,
        Form dialog
        )
    {
        _pointCloudCompareForm = pointCloudCompareForm;
        _pointCloudCompareDialog = dialog;
    }

    /// <summary>
    /// Show opens the dialog modelessly, so the call returns at once.
    /// </summary>
    public void Show()
    {
        _pointCloudCompareDialog.Show();
    }

    public void SetFormToDefault()
    {
        _pointCloudCompareForm.SetFormToDefault();
    }

    public void SetResults(int match, int noMatch, int intersect)
    {
        _pointCloudCompareForm.SetResults(match, noMatch, intersect);
    }

    public void SetFormInteractive(bool interactive)
    {
        _pointCloudCompareForm.SetFormInteractive(interactive);
    }

    /// <summary>
    /// Does nothing, so disposing leaves the form and the dialog untouched; derived classes can
    /// override it.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
