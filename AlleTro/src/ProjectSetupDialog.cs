/*
 * Drives a project folder dialog whose labels, checkbox rules and close decision all come from the
 * viewer controller passed to Init. The caller constructs the form, calls Init, reads or fills the
 * path box and tree through the two getters, then shows it. Browsing, pressing Enter or leaving
 * the path box each notify the controller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlleTro
{
    public partial class ProjectSetupDialog : Form
    {
        private IfcViewer.DNETViewerController _viewer;
        private bool _isFormattingNode=false;

        /// <summary>
        /// Must run before the dialog is shown, because the Shown, formatting, OK, browse and text
        /// box handlers all call into _viewer, which is null until then. The label and OK texts set
        /// here are replaced again on Shown.
        /// </summary>
        public void Init(IfcViewer.DNETViewerController v, float scaleDpi)
        {  
            _viewer = v;

            lbl_ProjectFolderLocation.Text = _viewer.GetString("SF_YOUR_PROJECT_LOCATION");
            this.Text = _viewer.GetString("GUI_PROJECT_FOLDER");
            btn_OK.Text = _viewer.GetString("GUI_SHARE");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
            lbl_BIMFileLocationsInfo.Text = _viewer.GetString("SF_SHARED_PROJECT_FOLDERS");
            ProjectFolderSelectDialog.Description = _viewer.GetString("SF_SELECT_SHARED_PROJECT_FOLDER");
            _isFormattingNode = false;
            _scaleDpi = scaleDpi;
        }

        private float _scaleDpi = 1.0f;


        public ProjectSetupDialog()
        {
            this.Icon = Properties.Resources.JaltaTra_Icon;
            InitializeComponent();
        }

        /// <summary>
        /// Returns the live control rather than a copy of its text, so callers read and set the
        /// path directly.
        /// </summary>
        public TextBox GetProjectFolderLocation()
        {
            return tb_ProjectFolderLocation;
        }

        public Telerik.WinControls.UI.RadTreeView GetSharedFoldersTreeView()
        {
            return tv_SharedFoldersTreeView;
        }

        private void tv_SharedFoldersTreeView_NodeFormatting(object sender, Telerik.WinControls.UI.TreeNodeFormattingEventArgs e)
        {
            // A NodeFormatting call that arrives while this handler is still running returns at
            // once.
            if (_isFormattingNode)
                return;

            _isFormattingNode = true;

            // Update node icon
            string iconSuffix = IconHelper.GetIconSuffix(this.Handle);
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;

            CommonUI.FormatTreeNodeContentElement(e.NodeElement, _scaleDpi);
            e.NodeElement.ImageElement.Margin = new Padding(2, 0, 0, 0);

            // Resource name is a fixed prefix plus the suffix chosen for this window handle; the
            // as cast leaves the image null if the resource is missing or not an image.
            e.Node.Image = rm.GetObject("MainDialog_Folder" + iconSuffix) as Image;

            // The type check keeps the cast from failing when the third child is not a checkbox;
            // checkboxes are enabled only under the same edit-and-pro-mode test used in the Shown
            // handler.
            if (e.NodeElement.Children[2] is Telerik.WinControls.UI.TreeNodeCheckBoxElement)
                ((Telerik.WinControls.UI.TreeNodeCheckBoxElement)e.NodeElement.Children[2]).Enabled = _viewer.IsAllowedToEditSharedFolders() && _viewer.IsInProMode();

            _isFormattingNode = false;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Any result other than Ok or Cancel leaves the dialog open.
            IfcViewer.ManagedDialogReturnValue res = _viewer.SharedFolderDialogOkClicked();

            if (res == IfcViewer.ManagedDialogReturnValue.Ok)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else if (res == IfcViewer.ManagedDialogReturnValue.Cancel)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_SelectFolder_Click(object sender, EventArgs e)
        {
            // Opens the browser at the typed path; cancelling or choosing a blank path leaves the
            // text box and controller untouched.
            ProjectFolderSelectDialog.SelectedPath = tb_ProjectFolderLocation.Text;

            string sharedProjectFolderLocation = string.Empty;

            if ( (ProjectFolderSelectDialog.ShowDialog() == DialogResult.OK) && !string.IsNullOrWhiteSpace(ProjectFolderSelectDialog.SelectedPath) )
            {
                // Unicode form C makes composed and decomposed spellings of the same path
                // identical.
                sharedProjectFolderLocation = ProjectFolderSelectDialog.SelectedPath.Normalize(System.Text.NormalizationForm.FormC);

                // The path always ends with a separator; for example C:\Proj becomes C:\Proj\.
                if (sharedProjectFolderLocation[sharedProjectFolderLocation.Length - 1] != System.IO.Path.DirectorySeparatorChar)
                {
                    sharedProjectFolderLocation += System.IO.Path.DirectorySeparatorChar;                   
                }

                tb_ProjectFolderLocation.Text = sharedProjectFolderLocation;

                _viewer.SelectedSharedProjectFolderChanged();
            }
        }

        private void SharedFolderDialog_Shown(object sender, EventArgs e)
        {
            if (_viewer.IsAllowedToEditSharedFolders() && _viewer.IsInProMode())
            {
                lbl_BIMFileLocationsInfo.Text = _viewer.GetString("SF_SHARED_PROJECT_FOLDERS");
                btn_OK.Text = _viewer.GetString("GUI_SHARE");
            }
            else
            {
                // Read-only case: the label gets a suffix and the OK button is relabeled, but
                // clicking it still asks the controller.
                lbl_BIMFileLocationsInfo.Text = _viewer.GetString("SF_SHARED_PROJECT_FOLDERS") + " (" + _viewer.GetString("GUI_READ_ONLY") + ")";
                btn_OK.Text = _viewer.GetString("GUI_OK");
            }

            this.FixScalingIssues();
        }

        private void tb_ProjectFolderLocation_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter validates at once, and SuppressKeyPress keeps the key from reaching the text
            // box; leaving the box later validates again.
            if (e.KeyCode == Keys.Return)
            {
                _viewer.ValidateProjectFolderLocationChange();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void tb_ProjectFolderLocation_Leave(object sender, EventArgs e)
        {
            _viewer.ValidateProjectFolderLocationChange();
        }

        /// <summary>
        /// With the designer values the browse button becomes 20 + 2 = 22 high at Y 24, the bottom
        /// margin is 560 - (525 + 23) = 12, the tree gets height 525 - 12 - 77 = 436 and width 569
        /// - 2 * 12 = 545, and the label lands at 77 - (25 - 9) = 61.
        /// </summary>
        private void FixScalingIssues()
        {
            Size buttonSize = btn_SelectFolder.Size;
            buttonSize.Height = tb_ProjectFolderLocation.Size.Height + 2;
            btn_SelectFolder.Size = buttonSize;

            Point buttonLocation = btn_SelectFolder.Location;
            buttonLocation.Y = tb_ProjectFolderLocation.Location.Y - 1;
            btn_SelectFolder.Location = buttonLocation;

            tv_SharedFoldersTreeView.Height = (this.btn_OK.Location.Y -( this.ClientSize.Height - (this.btn_OK.Bottom))) - this.tv_SharedFoldersTreeView.Top;
            tv_SharedFoldersTreeView.Width = this.ClientSize.Width - (2 * this.tv_SharedFoldersTreeView.Left);

            this.lbl_BIMFileLocationsInfo.Top = this.tv_SharedFoldersTreeView.Top - (this.tb_ProjectFolderLocation.Top - this.lbl_ProjectFolderLocation.Top);
        }
    }
}
