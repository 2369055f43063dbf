/*
 * Gives callers show, hide, visibility and bring-to-front operations on a dialog passed in from
 * outside. Show opens it modally, so the call does not return until the dialog is closed or
 * hidden.
 */
using System;
using System.Windows.Forms;

public class NoUpdateView : IDisposable
{
	private Form _noUpdateDialog;

	public NoUpdateView(Form dialog)
	{
		_noUpdateDialog = dialog;
	}

	public void Show()
	{
		_noUpdateDialog.ShowDialog();

		GC.KeepAlive(this);
	}

	public void CloseWindow()
	{
		// The dialog is hidden, not closed, so the same form can be shown again later.
		_noUpdateDialog.Hide();

		GC.KeepAlive(this);
	}

	public bool IsWindowOpen()
	{
		bool visible = _noUpdateDialog.Visible;

		GC.KeepAlive(this);

		return visible;
	}

	public void BringWindowToFront()
	{
		_noUpdateDialog.BringToFront();

		GC.KeepAlive(this);
	}

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }
}
