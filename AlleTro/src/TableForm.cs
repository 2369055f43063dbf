using System;
using System.Windows.Forms;
using IfcViewer;
using Telerik.WinControls.UI;

namespace AlleTro
{
    /// <summary>
    /// The table (pivot table) editor: name, description and kind of table, a filter of the
    /// components to list (an entity query editor) and the properties that make the columns (a
    /// checked tree with a search box). The core drives it through PivotTableEditorView,
    /// TreeViewSelectionView and EntityQueryEditorView; Save confirms, Cancel drops the edit.
    /// The tree's save button is the form's Save, so a table can only be saved once it has a
    /// property to show.
    /// </summary>
    public partial class TableForm : Form
    {
        private DNETViewerController _viewer;

        public TableForm()
        {
            InitializeComponent();
            filterEditor.SetSaveCancelVisible(false);
        }

        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;
            nameLabel.Text = _viewer.GetString("CD_NAME");
            descriptionLabel.Text = _viewer.GetString("CD_DESCRIPTION");
            btn_Save.Text = _viewer.GetString("GUI_SAVE");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");

            descriptionTextBox.GotFocus += CommonUI.TextBoxDescription_GotFocus;
        }

        public TextBox GetNameTextBox() { return nameTextBox; }

        public TextBox GetDescriptionTextBox() { return descriptionTextBox; }

        public ComboBox GetTypeComboBox() { return typeComboBox; }

        public Button GetSaveButton() { return btn_Save; }

        public Button GetCancelButton() { return btn_Cancel; }

        public RadTreeView GetTreeViewSelectionTreeView() { return propertiesTreeView; }

        public Button GetTreeViewSelectionSaveButton() { return btn_Save; }

        public TextBox GetTreeViewSelectionSearchTextBox() { return searchTextBox; }

        public EntityQueryEditorUserControl GetEntityQueryEditorUserControl() { return filterEditor; }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // A table needs a name: Save with an empty name keeps the editor open.
            if (string.IsNullOrWhiteSpace(nameTextBox.Text))
            {
                nameTextBox.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TableForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form lives as long as the main form: when shown modeless, closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
