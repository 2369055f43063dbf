using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// View class for the shared folder dialog.
/// </summary>
public class SharedFolderDialogView : IDisposable
{
    /// <summary>
    /// Holds the dialog controls passed in; this class does not create them.
    /// </summary>
    private Form _sharedFolderDialogForm;
    private TextBox _projectFolderLocation;
    private RadTreeView _sharedFoldersTreeView;
    private bool _readOnly;
    private string _projectFolderLocationString;

    /// <summary>
    /// The constructor! Many args. So respect.
    /// </summary>
    /// <param name="dialog"> The shared folder dialog.</param>
    /// <param name="projectFolderLocation">The shared folder location text field.</param>
    /// <param name="sharedFoldersTreeView">The shared folder tree view.</param>
    public SharedFolderDialogView( Form dialog, TextBox projectFolderLocation , RadTreeView sharedFoldersTreeView)
    {
        _sharedFolderDialogForm = dialog;
        _projectFolderLocation = projectFolderLocation;
        _sharedFoldersTreeView = sharedFoldersTreeView;
        // The view starts in read-only mode.
        _readOnly = true;
    }

    /// <summary>
    /// Fills the shared folder dialog with the given nodes.
    /// </summary>
    /// <param name="dataNodes">The nodes to show in the tree.</param>
    private unsafe void CreateTreeGUI(DataNodeTree* dataNodes)
    {
        // BeginUpdate defers redrawing while the tree is cleared and refilled, so it repaints
        // once.
        _sharedFoldersTreeView.BeginUpdate();
        _sharedFoldersTreeView.Nodes.Clear();
        _sharedFoldersTreeView.SelectedNodes.Clear();
        Module1.FillSubTree(_sharedFoldersTreeView.Nodes, dataNodes);
        _sharedFoldersTreeView.EndUpdate();
        // Selection is cleared again after EndUpdate, so no node is left selected once the fill is
        // done.
        _sharedFoldersTreeView.SelectedNodes.Clear();
    }

    /// <summary>
    /// Shows the dialog on the project location the core gives; returns the location chosen with
    /// OK, or null when the dialog is cancelled.
    /// </summary>
    public string Show(string location)
    {
        _projectFolderLocation.Text = location;
        ValidateProjectFolderLocationChange();
        return _sharedFolderDialogForm.ShowDialog() == DialogResult.OK ? _projectFolderLocationString : null;
    }

    /// <summary>
    /// OK leaves the dialog when the location names an existing folder; otherwise the dialog stays
    /// open.
    /// </summary>
    public DialogReturnValue SharedFolderDialogOkClicked()
    {
        ValidateProjectFolderLocationChange();
        return _projectFolderLocationString != null ? DialogReturnValue.DialogReturnValue_Ok : DialogReturnValue.DialogReturnValue_No;
    }

    /// <summary>The location box holds a newly picked folder.</summary>
    public void SelectedSharedProjectFolderChanged()
    {
        ValidateProjectFolderLocationChange();
    }

    /// <summary>
    /// Keeps the location when it names an existing folder, and forgets it otherwise; the tree
    /// shows the sub folders the core finds there.
    /// </summary>
    public unsafe void ValidateProjectFolderLocationChange()
    {
        string location = _projectFolderLocation.Text;
        _projectFolderLocationString = System.IO.Directory.Exists(location) ? location : null;
        DataNodeTree* folders = Module1.CreateSharedFolderTree(_projectFolderLocationString);
        CreateTreeGUI(folders);
        Module1.DeleteSharedFolderTree(folders);
    }

    /// <summary>
    /// The controls are not disposed here; they belong to the dialog passed in.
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
