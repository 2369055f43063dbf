/*
 * Shows a dialog that edits how clash results are grouped and writes the result back to the viewer
 * controller. Init must run first: it stores the controller, sets every caption from localized
 * strings, takes a snapshot of the current group settings and fills the controls from it.
 * SetWindowLocation stores a point that the Load handler applies, and Load also raises
 * ActivatableRegionChangedEvent with true. OK builds a new settings object from the controls and
 * the controller's property attributes, passes it to the controller when it compares unequal to
 * the snapshot, and closes the form; Cancel closes without touching the controller.
 */
using AlleTro.Events;
using IfcViewer;
using System;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI.Data;

namespace AlleTro
{
    /// <summary>
    ///     The clash grouping form
    /// </summary>
    public partial class ConflictGrouping : Form, IGuiClashGroupingView, INotifyActivatableRegionChanged, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Set by Init and used again in buttonOK_Click, so Init must have run before OK can be
        /// pressed.
        /// </summary>
        private DNETViewerController _viewer;
        /// <summary>
        /// Snapshot of the settings as they were when Init ran; OK compares the newly built
        /// settings against it to decide whether to push them.
        /// </summary>
        private ManagedClashResultsGroupSettings _initialManagedClashResultsGroupSettings;
        /// <summary>
        /// Stays at (0, 0) unless SetWindowLocation is called before the form loads, because
        /// ClashGrouping_Load copies this value into Location.
        /// </summary>
        private System.Drawing.Point _location = new System.Drawing.Point(0, 0);

        /// <summary>
        ///     Constructor
        /// </summary>
        public ConflictGrouping()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs bit 512 into the window class style that the base returns, leaving every
                // other style bit as the base set it.
                createParams.ClassStyle = createParams.ClassStyle | 512;
                return createParams;
            }
        }

        /// <inheritdoc />
        public Telerik.WinControls.UI.RadDropDownButton GetPropertyDropdown()
        {
            return ddbProperty;
        }

        /// <inheritdoc />
        public Label GetPropertySetLabel()
        {
            return lbl_PropertySet;
        }

        /// <inheritdoc />
        public void Init(DNETViewerController viewer)
        {
            this._viewer = viewer;
            base.Icon = Properties.Resources.JaltaTra_Icon;
            base.Text = DNETViewerController.GetStringStatic("CD_CONFLICT_GROUPING");
            this.chk_Guid.Text = DNETViewerController.GetStringStatic("CD_COMPONENT");
            this.rb_SourceComponent.Text = DNETViewerController.GetStringStatic("CD_SOURCE_COMPONENT");
            this.rb_TargetComponent.Text = DNETViewerController.GetStringStatic("CD_TARGET_COMPONENT");
            this.chk_NearestGrid.Text = DNETViewerController.GetStringStatic("GUI_CLASH_IMPORT_NEAREST_GRID");
            this.chk_StoryLevel.Text = DNETViewerController.GetStringStatic("GUI_CLASH_IMPORT_STOREY_LEVEL");
            this.lblProperty.Text = DNETViewerController.GetStringStatic("PROP_PROPERTY");
            this.gb_CommonSettings.Text = DNETViewerController.GetStringStatic("CD_COMMON_SETTINGS");
            this.gb_ClashSpecificSettings.Text = DNETViewerController.GetStringStatic("CD_CLASHES_SPECIFIC_SETTINGS");
            this.buttonOK.Text = DNETViewerController.GetStringStatic("GUI_OK");
            this.buttonCancel.Text = DNETViewerController.GetStringStatic("GUI_CANCEL");
            // The snapshot drives the check boxes and radios below. The controller fills the
            // property dropdown, and at OK time it also supplies the chosen attributes.
            this._initialManagedClashResultsGroupSettings = this._viewer.GetClashResultsGroupSettings();
            this._viewer.InitializeClashGroupingPropertyDropdown();
            // Either component flag ticks the component box and enables both radios. Source wins
            // when both flags are set: source=true and target=true selects only the source radio.
            if (this._initialManagedClashResultsGroupSettings._bySourceComponent || this._initialManagedClashResultsGroupSettings._byTargetComponent)
            {
                this.chk_Guid.Checked = true;
                this.rb_SourceComponent.Enabled = true;
                this.rb_TargetComponent.Enabled = true;
                if (this._initialManagedClashResultsGroupSettings._bySourceComponent)
                {
                    this.rb_SourceComponent.Checked = true;
                    this.rb_TargetComponent.Checked = false;
                }
                else
                {
                    this.rb_SourceComponent.Checked = false;
                    this.rb_TargetComponent.Checked = true;
                }
            }
            else
            {
                // With no component grouping the radios are disabled but source stays selected, so
                // ticking the box later starts from the source option.
                this.chk_Guid.Checked = false;
                this.rb_SourceComponent.Enabled = false;
                this.rb_TargetComponent.Enabled = false;
                this.rb_SourceComponent.Checked = true;
                this.rb_TargetComponent.Checked = false;
            }
            this.chk_NearestGrid.Checked = this._initialManagedClashResultsGroupSettings._byGrid;
            this.chk_StoryLevel.Checked = this._initialManagedClashResultsGroupSettings._byStory;
        }

        /// <inheritdoc />
        public void SetWindowLocation(System.Drawing.Point location)
        {
            this._location = location;
        }

        private void ClashGrouping_Load(object sender, EventArgs e)
        {
            base.Location = this._location;
            // This form only ever raises true. The null-conditional call lets the event have no
            // handlers.
            ActivatableRegionChangedEvent?.Invoke(this, true);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ManagedClashResultsGroupSettings managedClashResultsGroupSettings = new ManagedClashResultsGroupSettings();
            // An unticked component box clears both flags whatever the radios show. For example,
            // box off with target selected gives source=false and target=false.
            if (this.chk_Guid.Checked)
            {
                managedClashResultsGroupSettings._bySourceComponent = this.rb_SourceComponent.Checked;
                managedClashResultsGroupSettings._byTargetComponent = this.rb_TargetComponent.Checked;
            }
            else
            {
                managedClashResultsGroupSettings._bySourceComponent = false;
                managedClashResultsGroupSettings._byTargetComponent = false;
            }
            // Property attributes come from the controller rather than from a control on this
            // form.
            managedClashResultsGroupSettings._PropertyAttributes = this._viewer.GetClashGroupingPropertyAttributes();
            managedClashResultsGroupSettings._byGrid = this.chk_NearestGrid.Checked;
            managedClashResultsGroupSettings._byStory = this.chk_StoryLevel.Checked;
            // The controller is updated only when the new settings compare unequal to the Init
            // snapshot; the form closes either way.
            if (this._initialManagedClashResultsGroupSettings != managedClashResultsGroupSettings)
            {
                this._viewer.SetClashResultsGroupSettings(managedClashResultsGroupSettings);
            }
            base.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void chk_Guid_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps both radios enabled exactly when the component box is ticked, matching the
            // enabled state that Init sets.
            this.rb_SourceComponent.Enabled = this.chk_Guid.Checked;
            this.rb_TargetComponent.Enabled = this.chk_Guid.Checked;
        }

        public event EventHandler<bool> ActivatableRegionChangedEvent;
    }
}
