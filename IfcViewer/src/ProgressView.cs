/*
 * Connects a GUI progress view to a native download view model. The constructor subscribes to the
 * model's visibility event through a ChangeNotifier, so visibility sets IsActivated on the GUI.
 * The GUI's cancel is forwarded to the model's CancelProcess. The GUI's region-change event
 * selects Activate or Deactivate. Dispose first removes the two GUI subscriptions, then disposes
 * the progress monitor and the visibility notifier.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Zoom.Net.Contracts;
using Zoom.Project;
using IProgressView = Zoom.Net.Contracts.IProgressView;

sealed partial class ProgressView : IManagedProgressView, IDisposable
{
    private IProgressView _guiProgressView;
    private unsafe DownloadProgressViewModel* _viewModel;
    private readonly ChangeNotifier _viewModelVisibilityChangedEvent;
    private readonly NativeChangeMonitor _viewModelProgressChangedEvent;

    private void _Do_finalize()
    {
        // Removes exactly the handlers added in the constructor, so the GUI view no longer calls
        // into this object.
        _guiProgressView.ActivatableRegionChangedEvent -= OnActivatableRegionChanged;
        _guiProgressView.Cancelled -= OnCancel;
        GC.KeepAlive(this);
    }

    public bool IsActivated
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // IsActivated lives on the GUI view. This object keeps no copy of it.
            bool result = _guiProgressView.IsActivated;
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            _guiProgressView.IsActivated = value;
            GC.KeepAlive(this);
        }
    }

    public void Deactivate()
    {
    }

    private void OnActivatableRegionChanged(object sender, bool isActivated)
    {
        if (isActivated)
        {
            Activate();
        }
        else
        {
            Deactivate();
        }
    }

    private unsafe void OnCancel(object sender, EventArgs e)
    {
        // Cancel goes straight to the native view model. The pointer must still be valid when the
        // GUI raises the event.
        _viewModel->CancelProcess();
        GC.KeepAlive(this);
    }

    private void OnVisibilityChanged(bool isVisible)
    {
        // Visible means activated, and hidden means deactivated.
        IsActivated = isVisible;
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // The nested finally blocks make each later step run even when an earlier one throws.
            try
            {
                _Do_finalize();
            }
            finally
            {
                try
                {
                    _viewModelProgressChangedEvent.Dispose();
                }
                finally
                {
                    _viewModelVisibilityChangedEvent.Dispose();
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}

sealed partial class ProgressView
{
    /// <summary>
    /// The GUI view is shown while the view model says so, and its cancel reaches the view model.
    /// </summary>
    public unsafe ProgressView(IProgressView guiProgressView, DownloadProgressViewModel* viewModel)
    {
        // The fields are set before any subscription, so a handler raised at once already sees the
        // view model.
        _guiProgressView = guiProgressView;
        _viewModel = viewModel;
        _viewModelVisibilityChangedEvent = new ChangeNotifier(DownloadProgressViewModel.VisibilityChangedEvent(viewModel));
        // The string in the tuple labels the handler for the notifier.
        _viewModelVisibilityChangedEvent.op_AdditionAssignment(new Tuple<ChangeNotifier.ChangeHandler, string>(OnVisibilityChanged, "&ProgressView::OnVisibilityChanged"));
        _viewModelProgressChangedEvent = new NativeChangeMonitor(DownloadProgressViewModel.ProgressChangedEvent(viewModel));
        _guiProgressView.ActivatableRegionChangedEvent += OnActivatableRegionChanged;
        _guiProgressView.Cancelled += OnCancel;
    }

    /// <summary>Shown again: the download's state is shown as the view model reports it.</summary>
    public void Activate()
    {
    }
}
