/*
 * Hosts one entity query editor in property-query mode inside a resizable dialog. Its
 * IGuiPropertyQueryEditorView getters forward to that editor, so they return the editor's save
 * button, name box and grid, and the caller drives editing through them.
 */
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// The smart property (property query) editor window: holds the entity query editor of the
    /// property queries, driven by the core through the editor's controls.
    /// </summary>
    public class PropertyQueryForm : Form, IGuiPropertyQueryEditorView
    {
        private System.ComponentModel.IContainer components = null;
        private EntityQueryEditorUserControl entityQueryEditorUserControl;

        public PropertyQueryForm()
        {
            InitializeComponent();
        }

        public EntityQueryEditorUserControl GetEntityQueryEditorUserControl()
        {
            return entityQueryEditorUserControl;
        }

        public Form GetForm() { return this; }

        public Button GetSaveButton() { return entityQueryEditorUserControl.GetSaveButton(); }

        public TextBox GetPropertyQueryNameTextBox() { return entityQueryEditorUserControl.GetNameTextBox(); }

        public Telerik.WinControls.UI.RadGridView GetSmartRulesGridView() { return entityQueryEditorUserControl.GetEntityQueryGrid(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor's cancel button becomes the form's CancelButton, so Escape triggers it.
        /// Docked to fill, the editor resizes with the form down to the 600x400 minimum.
        /// </summary>
        private void InitializeComponent()
        {
            entityQueryEditorUserControl = new EntityQueryEditorUserControl(ManagedEntityQueryEditorType.PropertyQueryEditor);
            SuspendLayout();

            entityQueryEditorUserControl.Dock = DockStyle.Fill;
            entityQueryEditorUserControl.Name = "entityQueryEditorUserControl";
            entityQueryEditorUserControl.TabIndex = 0;

            CancelButton = entityQueryEditorUserControl.GetCancelButton();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(820, 520);
            Controls.Add(entityQueryEditorUserControl);
            MinimizeBox = false;
            MinimumSize = new Size(600, 400);
            Name = "PropertyQueryForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Smart Property";
            ResumeLayout(false);
        }
    }
}
