using System;
using System.Windows.Forms;
using IfcViewer;
using Telerik.WinControls.UI;

namespace AlleTro
{
    /// <summary>
    /// The clash rule editor: the rule's title and description, the source and target component
    /// queries (two entity query editors), and the clash settings (clash and duplicate types,
    /// penetration depth, volume tolerance, what to include). The core reads and writes the
    /// settings through IGuiClashRulesEditorView; each change the user makes is passed on to the
    /// viewer at once. One Save and one Cancel serve the whole rule: they are the source editor's.
    /// </summary>
    public partial class ClashRuleEditorForm : Form, Zoom.Net.Contracts.IConflictRuleEditorView
    {
        private DNETViewerController _viewer;
        private float _scale = 1.0f;
        // Set while the core writes values into the controls, so that those writes are not sent
        // back to the viewer as user changes.
        private bool _settingValues;

        public ClashRuleEditorForm()
        {
            InitializeComponent();

            // The rule has one Save and one Cancel: the source editor's buttons are moved to the
            // bottom of the form and the target editor's row is hidden.
            sourceEditor.SetSaveCancelVisible(false);
            targetEditor.SetSaveCancelVisible(false);
            Button save = sourceEditor.GetSaveButton();
            Button cancel = sourceEditor.GetCancelButton();
            bottomPanel.Controls.Add(cancel);
            bottomPanel.Controls.Add(save);
            cancel.Click += CancelButton_Click;
            CancelButton = cancel;
        }

        public void Init(DNETViewerController viewer, float scale)
        {
            _viewer = viewer;
            _scale = scale;

            sourceGroupBox.Text = _viewer.GetString("CD_SOURCE_COMPONENT");
            targetGroupBox.Text = _viewer.GetString("CD_TARGET_COMPONENT");
            titleLabel.Text = _viewer.GetString("CD_NAME");
            descriptionLabel.Text = _viewer.GetString("CD_DESCRIPTION");
            sourceEditor.GetSaveButton().Text = _viewer.GetString("GUI_SAVE");
            sourceEditor.GetCancelButton().Text = _viewer.GetString("GUI_CANCEL");

            descriptionTextBox.GotFocus += CommonUI.TextBoxDescription_GotFocus;
        }

        public EntityQueryEditorUserControl GetSourceEntityQueryEditorUserControl() { return sourceEditor; }

        public EntityQueryEditorUserControl GetTargetEntityQueryEditorUserControl() { return targetEditor; }

        public RadGridView GetClashRuleEditorSourceSetGridView() { return sourceEditor.GetEntityQueryGrid(); }

        public RadGridView GetClashRuleEditorTargetSetGridView() { return targetEditor.GetEntityQueryGrid(); }

        #region Numbers in the user's format

        public string GetNumericalStringWithoutSeparators(double value, int numberDecimals)
        {
            return NumericalStringHelper.GetNumericalStringWithoutSeparators(value, numberDecimals);
        }

        public string GetNumericalStringWithSeparators(double value, int numberDecimals)
        {
            return NumericalStringHelper.GetNumericalStringWithSeparators(value, numberDecimals);
        }

        public double UnformatStringWithSeparators(string formattedString)
        {
            return NumericalStringHelper.UnformatStringWithSeparators(formattedString);
        }

        #endregion

        /// <summary>
        /// A drop-down of a grid cell took the focus; when it closes the editor window is brought
        /// back and its grid focused, so typing goes on in the rule being edited.
        /// </summary>
        public void OnSourceDropDownClosing()
        {
            Activate();
            sourceEditor.GetEntityQueryGrid().Focus();
        }

        public void OnTargetDropDownClosing()
        {
            Activate();
            targetEditor.GetEntityQueryGrid().Focus();
        }

        #region Rule settings

        public string GetTitle() { return titleTextBox.Text; }

        public bool GetClashTypeCheckBox() { return clashTypeCheckBox.Checked; }

        public bool GetDuplicateTypeCheckBox() { return duplicateTypeCheckBox.Checked; }

        public bool GetPenetrationDepthCheckBox() { return penetrationDepthCheckBox.Checked; }

        public string GetPenetrationDepth() { return penetrationDepthTextBox.Text; }

        public bool GetPenetrationDepthUseShortest() { return useShortestCheckBox.Checked; }

        public bool GetVolumeCheckBox() { return volumeCheckBox.Checked; }

        public string GetVolume() { return volumeTextBox.Text; }

        public bool GetIncludeClashesComponentsWithinTheSameModel() { return sameModelCheckBox.Checked; }

        public bool GetIncludeClashesSubpartsOfTheSameComponent() { return subpartsCheckBox.Checked; }

        public string GetDescription() { return descriptionTextBox.Text.Replace(Environment.NewLine, "\n"); }

        public void SetTitle(string title) { titleTextBox.Text = title; }

        public void SetClashTypeCheckBox(bool enabled) { SetChecked(clashTypeCheckBox, enabled); }

        public void SetDuplicateTypeCheckBox(bool enabled) { SetChecked(duplicateTypeCheckBox, enabled); }

        public void SetPenetrationDepthCheckBox(bool enabled)
        {
            SetChecked(penetrationDepthCheckBox, enabled);
            UpdateEnabledFields();
        }

        public void SetPenetrationDepth(string value) { penetrationDepthTextBox.Text = value; }

        public void SetPenetrationDepthUseShortest(bool use) { SetChecked(useShortestCheckBox, use); }

        public void SetVolumeCheckBox(bool enabled)
        {
            SetChecked(volumeCheckBox, enabled);
            UpdateEnabledFields();
        }

        public void SetVolume(string value) { volumeTextBox.Text = value; }

        public void SetIncludeClashesComponentsWithinTheSameModel(bool enabled) { SetChecked(sameModelCheckBox, enabled); }

        public void SetIncludeClashesSameSystem(bool enabled) { SetChecked(sameSystemCheckBox, enabled); }

        public void SetIncludeClashesSubpartsOfTheSameComponent(bool enabled) { SetChecked(subpartsCheckBox, enabled); }

        public void SetDescription(string description)
        {
            descriptionTextBox.Text = (description ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// A rule that may not be edited (an online rule without rights) is shown with its fields
        /// locked; Save is locked with them.
        /// </summary>
        public void SetReadOnlyForClashRules(bool readOnly)
        {
            titleTextBox.ReadOnly = readOnly;
            descriptionTextBox.ReadOnly = readOnly;
            settingsGroupBox.Enabled = !readOnly;
            sourceEditor.GetSaveButton().Enabled = !readOnly;
            UpdateEnabledFields();
        }

        private void SetChecked(CheckBox checkBox, bool value)
        {
            _settingValues = true;
            checkBox.Checked = value;
            _settingValues = false;
        }

        private void UpdateEnabledFields()
        {
            penetrationDepthTextBox.Enabled = penetrationDepthCheckBox.Checked;
            useShortestCheckBox.Enabled = penetrationDepthCheckBox.Checked;
            volumeTextBox.Enabled = volumeCheckBox.Checked;
        }

        #endregion

        #region User changes, passed on to the viewer

        private void ClashTypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!_settingValues) _viewer.ClashRuleClashTypeToggle(clashTypeCheckBox.Checked);
        }

        private void DuplicateTypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!_settingValues) _viewer.ClashRuleDuplicateTypeToggle(duplicateTypeCheckBox.Checked);
        }

        private void PenetrationDepthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledFields();
            if (!_settingValues) _viewer.ClashRulePenDepthToggle(penetrationDepthCheckBox.Checked);
        }

        private void PenetrationDepthTextBox_Click(object sender, EventArgs e)
        {
            _viewer.ClashRulePenetrationDepthClick(sender);
        }

        private void PenetrationDepthTextBox_Validated(object sender, EventArgs e)
        {
            _viewer.ClashRulePenetrationDepthValidated(sender);
        }

        private void VolumeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabledFields();
            if (!_settingValues) _viewer.ClashRuleVolumeToleranceToggle(volumeCheckBox.Checked);
        }

        private void VolumeTextBox_Click(object sender, EventArgs e)
        {
            _viewer.ClashRuleVolumeToleranceClick(sender);
        }

        private void VolumeTextBox_Validated(object sender, EventArgs e)
        {
            _viewer.ClashRuleVolumeToleranceValidated(sender);
        }

        private void SameModelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!_settingValues) _viewer.ClashRuleIncludeClashesComponentsWithinSameModel(sameModelCheckBox.Checked);
        }

        private void SameSystemCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!_settingValues) _viewer.ClashRuleIncludeClashesSameSystem(sameSystemCheckBox.Checked);
        }

        private void SubpartsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!_settingValues) _viewer.ClashRuleIncludeClashesSubpartsOfTheSameComponent(subpartsCheckBox.Checked);
        }

        /// <summary>The minimum distance of a distance rule, as shown (with its unit); setting it tells the editor view.</summary>
        public string MinimumDistance
        {
            get { return minimumDistanceTextBox.Text; }
            set { minimumDistanceTextBox.Text = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(MinimumDistance))); }
        }

        public bool IsDistanceTypeEnabled => distanceTypeCheckBox.Checked;

        public void SetDistanceTypeCheckBox(bool enabled) { SetChecked(distanceTypeCheckBox, enabled); }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<Zoom.Net.Contracts.ValidatorChangedEventArgs> ValidateChangedEvent;

        private void DistanceTypeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!_settingValues) PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsDistanceTypeEnabled)));
        }

        private void MinimumDistanceTextBox_Validated(object sender, EventArgs e)
        {
            ValidateChangedEvent?.Invoke(sender, new Zoom.Net.Contracts.ValidatorChangedEventArgs(nameof(MinimumDistance)));
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            _viewer.ClashRuleEditorCancelClicked();
        }

        private void ClashRuleEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form lives as long as the main form: when shown modeless, closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }

        #endregion
    }
}
