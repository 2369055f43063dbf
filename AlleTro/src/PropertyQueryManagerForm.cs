/*
 * A Windows Forms dialog that implements IGuiPropertyQueryManagerView by handing out its tree
 * view, itself and the toolbar buttons held in the PropertyQueryManagerFormButtons control, so
 * that another object can fill the tree and attach the button handlers. Init sets the icon and a
 * localized Close caption. Both the Close button and the user closing the window move focus to the
 * owner and hide the form.
 */
using System;
using System.Windows.Forms;

namespace AlleTro
{
    public partial class PropertyQueryManagerForm : Form, IfcViewer.IGuiPropertyQueryManagerView
    {
        public PropertyQueryManagerForm()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                return handleParam;
            }
        }

        /// <summary>
        /// Replaces the designer's "Close" caption with the text returned for key GUI_CLOSE.
        /// </summary>
        public void Init()
        {
            this.Icon = AlleTro.Properties.Resources.JaltaTra_Icon;
            buttonClose.Text = IfcViewer.DNETViewerController.GetStringStatic("GUI_CLOSE");
        }

        /// <summary>
        /// These getters pass through to buttonsUC, so callers get the same button instances shown
        /// in the top panel, and handlers attached to them act on the visible buttons.
        /// </summary>
        public System.Windows.Forms.Button GetDuplicateButton()
        {
            return this.buttonsUC.GetDuplicateButton();
        }

        public System.Windows.Forms.Button GetEditButton()
        {
            return this.buttonsUC.GetEditButton();
        }

        public System.Windows.Forms.Button GetAddButton()
        {
            return this.buttonsUC.GetAddButton();
        }

        public System.Windows.Forms.Button GetRemoveButton()
        {
            return buttonsUC.GetRemoveButton();
        }

        public Telerik.WinControls.UI.RadButtonItem GetImportButton()
        {
            return this.buttonsUC.GetImportButton();
        }

        public Telerik.WinControls.UI.RadButtonItem GetExportButton()
        {
            return this.buttonsUC.GetExportButton();
        }

        public Telerik.WinControls.UI.CommandBarDropDownButton GetOptionButton()
        {
            return this.buttonsUC.GetOptionButton();
        }

        /// <summary>
        /// The tree comes from the designer with drag-drop, in-place editing and multi-select
        /// enabled.
        /// </summary>
        public Telerik.WinControls.UI.RadTreeView GetTreeView()
        {
            return this.radTreeView;
        }

        public Form GetForm()
        {
            return this;
        }

        /// <summary>
        /// A user close is cancelled and the form only hidden, so the same instance and its tree can be
        /// shown again; Owner must be set or this throws.
        /// </summary>
        private void PropertyQueryManagerFormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Owner.Focus();
            Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Escape also reaches this handler, because the designer makes this button the form's
        /// CancelButton.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Owner.Focus();
            this.Hide();
        }
    }
}
