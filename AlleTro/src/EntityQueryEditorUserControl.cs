using System.Windows.Forms;
using IfcViewer;
using Telerik.WinControls.UI;

namespace AlleTro
{
    /// <summary>
    /// The entity query editor: name, description with the auto colour (information takeoff)
    /// choices, the grid of rules with its buttons, and Save/Cancel. One instance sits in each
    /// editor form (smart view, clash rule source and target, table filter, property query); the
    /// editor type tells the core which one it is. The controls are handed to IfcViewer's
    /// EntityQueryEditorView, which does the editing.
    /// </summary>
    public partial class EntityQueryEditorUserControl : UserControl
    {
        private readonly ManagedEntityQueryEditorType _editorType;

        public EntityQueryEditorUserControl(ManagedEntityQueryEditorType editorType)
        {
            _editorType = editorType;
            InitializeComponent();
        }

        public ManagedEntityQueryEditorType GetEditorType() { return _editorType; }

        public RadGridView GetEntityQueryGrid() { return entityQueryGrid; }

        public RadDropDownButton GetPropertiesITO() { return descriptionPanel.GetPropertiesITO(); }

        public RadDropDownButton GetOperationsITO() { return descriptionPanel.GetOperationsITO(); }

        public TextBox GetNameTextBox() { return nameTextBox; }

        public TextBox GetDescriptionTextBox() { return descriptionPanel.GetDescriptionTextBox(); }

        public Label GetNameLabel() { return nameLabel; }

        public Label GetDescriptionLabel() { return descriptionPanel.GetDescriptionLabel(); }

        public Label GetAutoColorLabel() { return descriptionPanel.GetAutoColorLabel(); }

        /// <summary>
        /// Height of the description row (description text and auto colour choices).
        /// </summary>
        public int GetDescriptionPanelHeight() { return descriptionPanel.Height; }

        public TableLayoutPanel GetTableLayoutPanel() { return tableLayoutPanel; }

        public Button GetSaveButton() { return saveButton; }

        public Button GetCancelButton() { return cancelButton; }

        public Button GetShowButton() { return showButton; }

        public Button GetCopyButton() { return copyButton; }

        public Button GetAddButton() { return addButton; }

        public Button GetRemoveButton() { return removeButton; }

        public Button GetExportButton() { return exportButton; }

        public Button GetImportButton() { return importButton; }

        public CheckBox GetIncludeChildNodesCheckBox() { return includeChildNodesCheckBox; }

        /// <summary>
        /// Hides the Save and Cancel row, for forms that have their own buttons for the whole form.
        /// </summary>
        public void SetSaveCancelVisible(bool visible)
        {
            saveCancelPanel.Visible = visible;
        }
    }
}
