/*
 * Couples a marketing form interface with the dialog that displays it; both are supplied by the
 * caller through the constructor. SetMarketingUrl hands a URL to the form, and Show opens the
 * dialog modally, returning only when it is closed.
 */
using Zoom;

using System;
using System.Windows.Forms;
using std;

public class MarketingView : IDisposable
{
	private void ReleaseResources()
	{
	}

	public void Show()
	{
		_marketingDialog.ShowDialog();

		// Keeps this instance reachable until the modal dialog has returned.
		GC.KeepAlive(this);
	}

	public void SetMarketingUrl(string url)
	{
		_marketingForm.SetMarketingUrl(url);

		GC.KeepAlive(this);
	}

	#region Interop call support

	private IfcViewer.IHost.IGuiMarketingView _marketingForm;

	private Form _marketingDialog;

    #endregion

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseResources();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	public MarketingView(IfcViewer.IHost.IGuiMarketingView marketingForm, Form dialog)
	{
		_marketingForm = marketingForm;
		_marketingDialog = dialog;
	}
}
