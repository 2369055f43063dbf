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
    /// OK leaves the dialog when the location names an existing folder (or nothing can be
    /// changed); otherwise the dialog stays open.
    /// </summary>
    public DialogReturnValue SharedFolderDialogOkClicked()
    {
        ValidateProjectFolderLocationChange();
        return _readOnly || _projectFolderLocationString != null ? DialogReturnValue.DialogReturnValue_Ok : DialogReturnValue.DialogReturnValue_Cancel;
    }

    /// <summary>The selected folder of the tree, as a path of its node names, goes into the location box.</summary>
    public void SelectedSharedProjectFolderChanged()
    {
        RadTreeNode node = _sharedFoldersTreeView.SelectedNode;
        if (node == null)
            return;
        string path = node.Text;
        for (RadTreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            path = System.IO.Path.Combine(parent.Text, path);
        _projectFolderLocation.Text = path;
        ValidateProjectFolderLocationChange();
    }

    /// <summary>Keeps the location when it names an existing folder, and forgets it otherwise.</summary>
    public void ValidateProjectFolderLocationChange()
    {
        string location = _projectFolderLocation.Text;
        _projectFolderLocationString = System.IO.Directory.Exists(location) ? location : null;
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
