/*
 * Hosts a single entity query editor in its smart-view mode, docked to fill a resizable window.
 * Init stores the controller and replaces the editor's Save and Cancel captions with localized
 * strings. GetEntityQueryEditorUserControl returns that same control, so callers drive the editor
 * directly.
 */
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// The smart view editor window: holds the entity query editor of the smart views. The core
    /// drives it through the editor's controls (EntityQueryEditorView) and shows and closes it
    /// through SmartViewEditorDialogView.
    /// </summary>
    public class SmartViewsForm : Form
    {
        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private EntityQueryEditorUserControl entityQueryEditorUserControl;

        public SmartViewsForm()
        {
            InitializeComponent();
        }

        public void Init(DNETViewerController viewer)
        {
            _viewer = viewer;
            entityQueryEditorUserControl.GetSaveButton().Text = _viewer.GetString("GUI_SAVE");
            entityQueryEditorUserControl.GetCancelButton().Text = _viewer.GetString("GUI_CANCEL");
        }

        public EntityQueryEditorUserControl GetEntityQueryEditorUserControl()
        {
            return entityQueryEditorUserControl;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// No AcceptButton is set, so Enter stays with the editor's own controls. Escape clicks the
        /// Cancel button inside the editor.
        /// </summary>
        private void InitializeComponent()
        {
            entityQueryEditorUserControl = new EntityQueryEditorUserControl(ManagedEntityQueryEditorType.SmartViewEditor);
            SuspendLayout();

            entityQueryEditorUserControl.Dock = DockStyle.Fill;
            entityQueryEditorUserControl.Name = "entityQueryEditorUserControl";
            entityQueryEditorUserControl.TabIndex = 0;

            AcceptButton = null;
            CancelButton = entityQueryEditorUserControl.GetCancelButton();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(820, 520);
            Controls.Add(entityQueryEditorUserControl);
            MinimizeBox = false;
            MinimumSize = new Size(600, 400);
            Name = "SmartViewsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Smart View";
            ResumeLayout(false);
        }
    }
}
