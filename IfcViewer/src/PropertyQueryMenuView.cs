/*
 * Drives the smart property entries in the host's menus. One menu item asks the presenter to show
 * the manager, the other starts an import through the controller. A notifier on the native status
 * event enables or disables both entries by Pro mode, while Enable switches them and the separator
 * together. The notifier must exist before InitEvents registers its handler, which the constructor
 * ensures.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public partial class PropertyQueryMenuView : IDisposable
{
    // Controls
    private ToolStripSeparator _toolStripSeparator;
    private ToolStripMenuItem _toolStripMenuItem;
    private ToolStripMenuItem _importToolStripMenuItem;

    // Pointers
    private unsafe Zoom.PropertyQueryManagerPresenter* _propertyQueryManagerPresenter;
    private unsafe Zoom.PropertyQueryManagerController* _propertyQueryManagerController;
    private unsafe ICommonMessageBox* _commonMessageBox;

    // Events
    private readonly ProStatusChangedNotifier _proStatusChangedEvent;

    /// <summary>
    /// Unlike ProStatusChanged, this also switches the separator.
    /// </summary>
    public void Enable([MarshalAs(UnmanagedType.U1)] bool enable)
    {
        _toolStripSeparator.Enabled = enable;
        _toolStripMenuItem.Enabled = enable;
        _importToolStripMenuItem.Enabled = enable;
        GC.KeepAlive(this);
    }

    private void InitEvents()
    {
        _toolStripMenuItem.Click += ToolStripMenuItem_Click;
        _importToolStripMenuItem.Click += ImportToolStripMenuItem_Click;
        // The string is the key under which the handler is registered with the notifier.
        var key = "&PropertyQueryMenuView::ProStatusChanged";
        var proStatusChangedArgumentEvent = new Tuple<ProStatusChangedNotifier.ChangeHandler, string>(new ProStatusChangedNotifier.ChangeHandler(ProStatusChanged), key);
        _proStatusChangedEvent.op_AdditionAssignment(proStatusChangedArgumentEvent);
        GC.KeepAlive(this);
    }

    private unsafe void ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Zoom.PropertyQueryManagerPresenter.ShowManager(_propertyQueryManagerPresenter);
        GC.KeepAlive(this);
    }

    private unsafe void ImportToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Only the import is started here; the import result is not used, and unlike the manager's
        // import button no tree rebuild follows.
        Zoom.PropertyQueryManagerController.ImportSmartProperties(_propertyQueryManagerController);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The notifier is the only thing this view disposes; the menu items stay with the host's
        // view.
        if (disposing)
        {
            _proStatusChangedEvent.Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public partial class PropertyQueryMenuView
{
    /// <summary>The smart property items of the host's menus, opening the core's manager.</summary>
    public unsafe PropertyQueryMenuView(IfcViewer.IGuiPropertyQueryMenuView view, Zoom.PropertyQueryManagerPresenter* presenter, Zoom.PropertyQueryManagerController* controller, Viewer.Events.NativeEventHandler* proStatusChangedEvent)
    {
        _toolStripSeparator = view.GetSeparator();
        _toolStripMenuItem = view.GetMenuItem();
        _importToolStripMenuItem = view.GetImportMenuItem();
        _propertyQueryManagerPresenter = presenter;
        _propertyQueryManagerController = controller;
        // Created before InitEvents, which registers ProStatusChanged on it.
        _proStatusChangedEvent = new ProStatusChangedNotifier(proStatusChangedEvent);
        InitEvents();
    }

    /// <summary>Smart properties can be managed and imported in the Pro mode only.</summary>
    private void ProStatusChanged(ProStatusChangedArguments args)
    {
        // The separator is left as it is; only Enable changes it.
        _toolStripMenuItem.Enabled = args.IsProMode;
        _importToolStripMenuItem.Enabled = args.IsProMode;
        GC.KeepAlive(this);
    }
}
