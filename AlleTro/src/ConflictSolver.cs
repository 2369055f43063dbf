using System;
using IfcViewer;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using AlleTro.Properties;
using Telerik.WinControls;

namespace AlleTro
{
    /// <summary>
    /// Class that shows the conflict resolver dialog
    /// </summary>
    public partial class ConflictSolver : Form
    {

        private ManagedDialogReturnValue _returnDialog;
        private bool _panelCollapsed;
        private bool _applyToAll;

        private readonly Size _originalSize;
        private readonly Point _originalMoreInfoLocation;
        private readonly Size _originalMoreInfoSize;

        /// <summary>
        /// Creates a conflict solver dialog
        /// </summary>
        public ConflictSolver()
        {
            InitializeComponent();

            // These baselines are taken right after InitializeComponent, before any Init* method
            // shrinks the form. Init restores them on every call, so one instance can be reused
            // across conflicts without the reductions piling up.
            _originalSize = Size;
            _originalMoreInfoLocation = pnl_MoreInfo.Location;
            _originalMoreInfoSize = pnl_MoreInfo.Size;
        }

        /// <summary>
        /// Gets the result of the dialog
        /// </summary>
        /// <returns></returns>
        public ManagedDialogReturnValue GetReturnValue()
        {
            // Read after the dialog closes. It holds whatever OK or Cancel stored.
            return _returnDialog;
        }

        /// <summary>
        /// Gets whether the result of the dialog has been applied to all conflicts
        /// </summary>
        /// <returns></returns>
        public bool GetApplyToAllValue()
        {
            // Meaningful only after OK. It is true only if the visible apply-to-all box was
            // checked.
            return _applyToAll;
        }

        /// <summary>
        /// Disables the close button of the form.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x200 is the Win32 CS_NOCLOSE class style, which greys out the title bar close
                // box. The user must leave through OK or Cancel, so a conflict always ends with an
                // explicit result.
                cp.ClassStyle |= 0x200;
                return cp;
            }
        }

        /// <summary>
        /// Initializes the dialog by giving every element the correct text and default selection
        /// </summary>
        private void Init()
        {
            Icon = Resources.JaltaTra_Icon;

            rb_Discard.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DISCARD");
            rb_Omit.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_OMIT_LATEST_CHANGES");
            lbl_MoreInfo.Text = global::IfcViewer.DNETViewerController.GetStringStatic("GUI_MOREINFO");
            lbl_SyncVersion.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_SYNC_VERSION");
            lbl_YourChanges.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_YOUR_CHANGES");
            buttonOK.Text = global::IfcViewer.DNETViewerController.GetStringStatic("GUI_OK");
            buttonCancel.Text = global::IfcViewer.DNETViewerController.GetStringStatic("GUI_CANCEL");

            // Set default values
            chk_DoThisForAll.Checked = false;
            rb_KeepBoth.Visible = true;
            pnl_MoreInfo.Visible = true;
            pnl_Collapsible.Visible = true;
            // Restore the designer geometry first. Each Init* method then subtracts from this
            // baseline, never from the shape left by the previous conflict.
            Size = _originalSize;
            pnl_MoreInfo.Size = _originalMoreInfoSize;
            pnl_MoreInfo.Location = _originalMoreInfoLocation;
            // pnl_Collapsible was just made visible at full size, so the flag must say expanded.
            // Otherwise the next CollapseExpandPanel call would grow the form instead of shrinking
            // it.
            _panelCollapsed = false;
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a smart view
        /// </summary>
        /// <param name="svName">Name of the conflicting smart view</param>
        /// <param name="modifiedBy">Name of the other user that modified the smart view</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitSmartView(string svName, string modifiedBy, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_SV");
            // The localized text takes the quoted item name as {0} and the other user as {1}.
            lbl_question.Text = string.Format(question, "\"" + svName + "\"", modifiedBy); 
            rb_KeepBoth.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_KEEP_BOTH_SV");
            // The count is appended only when more than one conflict remains, e.g. 3 gives "…
            // (3)". With 1 or fewer the box is hidden, and because Init unchecked it the result
            // applies to this conflict only.
            if (remainingConflicts > 1) {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_SV") +
                                        " (" +  remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else {
                chk_DoThisForAll.Visible = false;
            }

            // Make the dialog a bit smaller
            pnl_MoreInfo.Visible = false;
            // Single items have no name/description details, so the whole more-info panel is
            // removed. The form shrinks by its height, 203 in the designer.
            Height -= pnl_MoreInfo.Height;

            // Single items default to keeping both versions, so nothing is lost if the user just
            // presses OK.
            rb_KeepBoth.Checked = true;
            rb_Discard.Checked = false;
            rb_Omit.Checked = false;
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a smart view set
        /// </summary>
        /// <param name="setName">Name of the conflicting smart view set</param>
        /// <param name="setDescription">Description of the conflicting smart view set</param>
        /// <param name="newSetName">Name for the new smart view set</param>
        /// <param name="newSetDescription">Description of the new smart view set</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitSmartViewSet(string setName, string setDescription, string newSetName, string newSetDescription, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_SVS");
            // Set questions take only the quoted set name as {0}, with no user.
            lbl_question.Text = string.Format(question, "\"" + setName + "\"");

            var many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            // The "sync version" block shows the incoming name and description. The "your changes"
            // block below shows the local ones.
            lbl_SyncVersionName.Text = string.Format(many, newSetName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_SyncVersionDescription.Text = string.Format(many, newSetDescription);

            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_YourChangesName.Text = string.Format(many, setName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_YourChangesDescription.Text = string.Format( many, setDescription);


            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_SVS") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            // Make the dialog a bit smaller            
            rb_KeepBoth.Visible = false;
            // Keep-both is not offered for sets. The more-info panel moves up into the radio
            // button's slot, e.g. Y 125 → 108 with a 17-pixel button.
            pnl_MoreInfo.Location = new Point(pnl_MoreInfo.Location.X, pnl_MoreInfo.Location.Y - rb_KeepBoth.Height);
            // The form loses the radio button's height.
            Height -= rb_KeepBoth.Height;
            // pnl_MoreInfo is anchored top and bottom, so the form shrink above also shrinks it.
            // Adding the height back keeps its content from being clipped.
            pnl_MoreInfo.Height += rb_KeepBoth.Height;


            // Sets default to discarding local changes, since keep-both is hidden for them.
            rb_Discard.Checked = true;
            rb_Omit.Checked = false;
            if (!_panelCollapsed)
            {
                // Set conflicts open with the details collapsed. Init always leaves the panel
                // expanded, so this branch runs on every call.
                CollapseExpandPanel();
            }
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a clash rule
        /// </summary>
        /// <param name="svName">Name of the conflicting clash rule</param>
        /// <param name="modifiedBy">Name of the other user that modified the clash rule</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitClashRule(string svName, string modifiedBy, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_CR");
            lbl_question.Text = string.Format(question, "\"" + svName + "\"", modifiedBy); 
            rb_KeepBoth.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_KEEP_BOTH_CR");

            // Make the dialog a bit smaller
            pnl_MoreInfo.Visible = false;
            // Clash rules show no details. The form drops the more-info panel's height.
            Height -= pnl_MoreInfo.Height;

            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_CR") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            rb_KeepBoth.Checked = true;
            rb_Discard.Checked = false;
            rb_Omit.Checked = false;
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a clash rule set
        /// </summary>
        /// <param name="setName">Name of the conflicting clash rule set</param>
        /// <param name="setDescription">Description of the conflicting clash rule set</param>
        /// <param name="newSetName">Name for the new clash rule set</param>
        /// <param name="newSetDescription">Description of the new clash rule set</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitClashRuleSet(string setName, string setDescription, string newSetName, string newSetDescription, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_CRS");
            lbl_question.Text = string.Format(question, "\"" + setName + "\"");

            var many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_SyncVersionName.Text = string.Format(many, newSetName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_SyncVersionDescription.Text = string.Format( many, newSetDescription);

            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_YourChangesName.Text = string.Format(many, setName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_YourChangesDescription.Text = string.Format(many, setDescription);


            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_CRS") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            // Make the dialog a bit smaller            
            rb_KeepBoth.Visible = false;
            // Same layout step as for smart view sets: the more-info panel moves up by the height
            // of the hidden keep-both button.
            pnl_MoreInfo.Location = new Point(pnl_MoreInfo.Location.X, pnl_MoreInfo.Location.Y - rb_KeepBoth.Height);
            // The form loses the hidden radio button's height.
            Height -= rb_KeepBoth.Height;
            // Compensate for the anchor-driven shrink of the top-and-bottom anchored panel.
            pnl_MoreInfo.Height += rb_KeepBoth.Height;


            rb_Discard.Checked = true;
            rb_Omit.Checked = false;
            if (!_panelCollapsed)
            {
                // Start collapsed. This always runs, because Init resets _panelCollapsed.
                CollapseExpandPanel();
            }
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a table that you both modified.
        /// </summary>
        /// <param name="tName">Name of the conflicting table</param>
        /// <param name="modifiedBy">Name of the other user that modified the table</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitTable(string tName, string modifiedBy, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_TABLE");
            lbl_question.Text = string.Format(question, "\"" + tName + "\"", modifiedBy);
            rb_KeepBoth.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_KEEP_BOTH_TABLES");
            

            // Make the dialog a bit smaller
            pnl_MoreInfo.Visible = false;
            // Tables show no details. The form drops the more-info panel's height.
            Height -= pnl_MoreInfo.Height;

            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_TABLES") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            rb_KeepBoth.Checked = true;
            rb_Discard.Checked = false;
            rb_Omit.Checked = false;
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a table set that you both modified.
        /// </summary>
        /// <param name="setName">Name of the conflicting table set</param>
        /// <param name="setDescription">Description of the conflicting table set</param>
        /// <param name="newSetName">Name for the new table set</param>
        /// <param name="newSetDescription">Description of the new table set</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitTableSet(string setName, string setDescription, string newSetName, string newSetDescription, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_TABLESETS");
            lbl_question.Text = string.Format(question, "\"" + setName + "\"");

            var many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_SyncVersionName.Text = string.Format(many, newSetName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_SyncVersionDescription.Text = string.Format(many, newSetDescription);

            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_YourChangesName.Text = string.Format(many, setName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_YourChangesDescription.Text = string.Format(many, setDescription);


            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_TS") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            // Make the dialog a bit smaller            
            rb_KeepBoth.Visible = false;
            // The more-info panel moves up into the slot of the hidden keep-both button.
            pnl_MoreInfo.Location = new Point(pnl_MoreInfo.Location.X, pnl_MoreInfo.Location.Y - rb_KeepBoth.Height);
            // The form loses the hidden radio button's height.
            Height -= rb_KeepBoth.Height;
            // Compensate for the anchor-driven shrink of the top-and-bottom anchored panel.
            pnl_MoreInfo.Height += rb_KeepBoth.Height;


            rb_Discard.Checked = true;
            rb_Omit.Checked = false;
            if (!_panelCollapsed)
            {
                // Start collapsed. This always runs, because Init resets _panelCollapsed.
                CollapseExpandPanel();
            }
        }


        /// <summary>
        /// Initializes the dialog to show a conflict for a smart proprty that you both modified.
        /// </summary>
        /// <param name="tName">Name of the conflicting smart property</param>
        /// <param name="modifiedBy">Name of the other user that modified the smart property</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitSmartProperty(string tName, string modifiedBy, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_SMART_PROPERTY");
            lbl_question.Text = string.Format(question, "\"" + tName + "\"", modifiedBy);
            rb_KeepBoth.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_KEEP_BOTH_SMART_PROPERTIES");


            // Make the dialog a bit smaller
            pnl_MoreInfo.Visible = false;
            // Smart properties show no details. The form drops the more-info panel's height.
            Height -= pnl_MoreInfo.Height;

            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_SMART_PROPERTIES") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            rb_KeepBoth.Checked = true;
            rb_Discard.Checked = false;
            rb_Omit.Checked = false;
        }

        /// <summary>
        /// Initializes the dialog to show a conflict for a smart property set
        /// </summary>
        /// <param name="setName">Name of the conflicting smart property set</param>
        /// <param name="setDescription">Description of the conflicting smart property set</param>
        /// <param name="newSetName">Name for the new smart property set</param>
        /// <param name="newSetDescription">Description of the new smart property set</param>
        /// <param name="remainingConflicts">Number of conflicts remaining after handling this one</param>
        public void InitSmartPropertySet(string setName, string setDescription, string newSetName, string newSetDescription, int remainingConflicts)
        {
            // Initialize the dialog
            Init();

            // Adapt text
            var question = global::IfcViewer.DNETViewerController.GetStringStatic("CS_QUESTION_SMART_PROPERTY_SETS");
            lbl_question.Text = string.Format(question, "\"" + setName + "\"");

            var many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_SyncVersionName.Text = string.Format(many, newSetName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_SyncVersionDescription.Text = string.Format(many, newSetDescription);

            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_NAME");
            lbl_YourChangesName.Text = string.Format(many, setName);
            many = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DESC");
            lbl_YourChangesDescription.Text = string.Format(many, setDescription);


            // Same rule: the apply-to-all box is shown only when more than one conflict remains.
            if (remainingConflicts > 1)
            {
                chk_DoThisForAll.Text = global::IfcViewer.DNETViewerController.GetStringStatic("CS_DO_THIS_FOR_ALL_SMART_PROPERTY_SETS") +
                                        " (" + remainingConflicts.ToString() + ")";
                chk_DoThisForAll.Visible = true;
            }
            else
            {
                chk_DoThisForAll.Visible = false;
            }

            // Make the dialog a bit smaller
            rb_KeepBoth.Visible = false;
            // The more-info panel moves up into the slot of the hidden keep-both button.
            pnl_MoreInfo.Location = new Point(pnl_MoreInfo.Location.X, pnl_MoreInfo.Location.Y - rb_KeepBoth.Height);
            // The form loses the hidden radio button's height.
            Height -= rb_KeepBoth.Height;
            // Compensate for the anchor-driven shrink of the top-and-bottom anchored panel.
            pnl_MoreInfo.Height += rb_KeepBoth.Height;


            rb_Discard.Checked = true;
            rb_Omit.Checked = false;
            if (!_panelCollapsed)
            {
                // Start collapsed. This always runs, because Init resets _panelCollapsed.
                CollapseExpandPanel();
            }
        }


        /// <summary>
        /// Collapses or expands the more info panel
        /// </summary>
        private void CollapseExpandPanel()
        {
            // Flip the state first. The image, label, height and visibility below are all derived
            // from the new value.
            _panelCollapsed = !_panelCollapsed;


            // Adapt PNG suffix for dark/light themes
            var suffix = IconHelper.GetIconSuffix(Handle);

            //Retrieve the ResourceManager
            var resourceMgr = Resources.ResourceManager;

            // The button shows "Add" while collapsed, inviting the user to expand, and "Remove"
            // while expanded. The theme suffix picks the light or dark variant of the resource.
            btn_ExpandCollapse.Image = resourceMgr.GetObject((_panelCollapsed ? "MainDialog_Add" : "MainDialog_Remove") + suffix) as Image;
            lbl_MoreInfo.Text = _panelCollapsed ? global::IfcViewer.DNETViewerController.GetStringStatic("CS_MORE_INFO") : global::IfcViewer.DNETViewerController.GetStringStatic("CS_LESS_INFO");
            // The form grows or shrinks by exactly the collapsible panel's height (160 in the
            // designer). Collapsing then expanding returns the form to the same height.
            Height += _panelCollapsed ? -pnl_Collapsible.Height : pnl_Collapsible.Height;
            pnl_Collapsible.Visible = !_panelCollapsed;
        }

        /// <summary>
        /// OK button event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Every Init* method leaves exactly one option checked, and the click handlers keep it
            // that way, so one of these branches sets the result.
            if (rb_Discard.Checked)
            {
                _returnDialog = ManagedDialogReturnValue.DISCARD_LATEST_CHANGES;
            }
            else if (rb_Omit.Checked)
            {
                _returnDialog = ManagedDialogReturnValue.KEEP_LATEST_CHANGES;
            }
            else if (rb_KeepBoth.Checked)
            {
                _returnDialog = ManagedDialogReturnValue.KEEP_BOTH_VERSIONS;
            }
            // The checkbox is read only on OK. Cancel leaves _applyToAll as it was.
            _applyToAll = chk_DoThisForAll.Checked;
            Close();
        }

        /// <summary>
        /// Cancel button event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // CANCEL is reported separately from the three resolutions so the caller can stop
            // handling conflicts.
            _returnDialog = ManagedDialogReturnValue.CANCEL;
            Close();
        }

        private void rb_Discard_Click(object sender, EventArgs e)
        {
            // Each click handler checks its own option and clears the other two, keeping exactly
            // one selected.
            rb_Discard.Checked = true;
            rb_Omit.Checked = false;
            rb_KeepBoth.Checked = false;
        }

        private void btn_ExpandCollapse_Click(object sender, EventArgs e)
        {
            CollapseExpandPanel();
        }

        private void rb_Omit_Click(object sender, EventArgs e)
        {
            rb_Discard.Checked = false;
            rb_Omit.Checked = true;
            rb_KeepBoth.Checked = false;
        }

        private void rb_KeepBoth_Click(object sender, EventArgs e)
        {
            rb_Discard.Checked = false;
            rb_Omit.Checked = false;
            rb_KeepBoth.Checked = true;
        }
    }
}
