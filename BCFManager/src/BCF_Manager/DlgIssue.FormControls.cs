using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;
using JaltaTra.Zoom.IssueAPI;
using JaltaTra.Zoom.BCFSnapshot;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using DialogResult = System.Windows.Forms.DialogResult;
using TreeView = System.Windows.Forms.TreeView;
using TreeNode = System.Windows.Forms.TreeNode;
using JaltaTra.BCFServerModels;
using ui = System.Windows.Controls;
using static BCF_Manager.Globals;

namespace BCF_Manager
{
    internal partial class DlgIssue : Form
    {
#if DLGISSUE_FIELDS_REPEAT // these fields are declared in DlgIssue.cs and DlgIssue.Designer.cs; this repeat stays out
        private Globals.IssueCreationStatus copyToDoStatus;
        private IssueLastUsedValues lastUsedValues;
        private bool topActionsLayoutInitialized;
        private Point baseGrpIssueTopLocation;
        private Point baseGrpCommentSnapshotLocation;
        private Point baseGrpIssueBottomLocation;
        private Point basePbFavoritesLocation;
        private Point baseLblIssueStatusLocation;
		private Panel grpTopActions;
		private Button btnApplyValues;
		private Label lblApplyValuesInfo;
		private Label lblTopAction;
		private ComboBox cmbType;
		private Panel grpIssueTop;
		private ComboBox cmbAssignedTo;
		private ComboBox cmbMilestone;
		private ComboBox cmbArea;
		private ComboBox cmbPriority;
		private Label lblIssueStatus;
		private Panel grpCommentSnapshot;
		private ComboBox cmbVisibility;
		private PictureBox pbFavorites;
		private Label customField1Label;
		private Label customField2Label;
		private ComboBox customField1ComboBox;
		private Label customField3Label;
		private ComboBox customField2ComboBox;
		private TextBox customField4TextBox;
		private Label customField4Label;
		private TextBox customField3TextBox;
		private Label lblTitleStar;
		private Label customField4Star;
		private Label customField3Star;
		private Label customField2Star;
		private Label customField1Star;
		private Label lblDeadlineStar;
		private Label lblAssignedToStar;
		private Label lblPriorityStar;
		private Label lblLabelsStar;
		private Label lblMilestoneStar;
		private Label lblAreaStar;
		private Label lblTypeStar;
		private RichTextBox richTextLabels;
		private Panel grpIssueBottom;

        private string sEnumError;
        private string sCurrentDeadline;
#endif

        //Dynamic combo filling functions
        private void FillTypes(ref BC_Project project, bool editMode, ref List<BC_Issue> issues)
        {
	        var comboItems = new List<BC_ListItem>();
	        int selectedIndex = -1;
	        int deciSelectedIndex = -1;
	        uint selectedValue  = UInt32.MaxValue;
	        cmbType.Items.Clear();

	        var types_id = BC_FieldId.fieldIdType;
	        var types_field = project.GetFieldById(types_id);
	        uint numberOfTypes = types_field.GetNumberOfOptions();

	        bool bPublishEnumError = false;

			if (editMode)
			{
                bPublishEnumError = issues[0].HasActiveError() && issues[0].GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueType;
			}

            if ( numberOfTypes > 0 )
            {
                // uint.MaxValue means "no option", both here and as the field default. When
                // several issues are selected, the field default is used instead of any issue's
                // value.
                selectedValue = (editMode && issues.Count == 1) ? issues[0].GetIssueType() : types_field.GetDefaultOptionIndex();
                // An optional field with no default falls back to option 0.
                if( !types_field.IsMandatory() && selectedValue == uint.MaxValue)
                {
                    selectedValue = 0;
                }

                for ( uint i = 0; i < numberOfTypes; i++ )
                {
                    var optionEnumeration = types_field.GetOptionByIndex(i);
					string label = optionEnumeration.GetLabel();
                    if ( !String.IsNullOrEmpty(label))
                    {
                        // With several issues, no issue value applies and no preselection is
                        // computed here. The position found after sorting still uses the default.
                        if (issues.Count > 1)
                        {
                            if (optionEnumeration.IsActive() || i == selectedValue)
                            {
                                //Multi-selection
                                comboItems.Add(new BC_ListItem(label, i, ""));
                                selectedIndex++;
                            }
                        }
                        else if(bPublishEnumError && selectedValue == i)
                        {
                            sEnumError = PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(TEXT_ISSUE_TYPE) , label);
                            selectedValue = 0;
                        }
                        else
                        {
                            if (optionEnumeration.IsActive() || i == selectedValue)
                            {
                                //Single selection
                                comboItems.Add(new BC_ListItem(label, i, ""));
                                selectedIndex++;
                            }

                            if (i == selectedValue)
                            {
                                deciSelectedIndex = selectedIndex;
                            }
                        }
                    }
                }
            }
	        comboItems.Sort(new BC_ListItem_UnderscoreAwareComparer());
	        // After sorting, the earlier position count no longer matches, so the selection is
	        // looked up again by option index. If the selected option was not added, because it
	        // was inactive or reported as a publish error, this yields -1.
	        deciSelectedIndex = comboItems.FindIndex(li => li.Index == selectedValue);
            // In add mode a mandatory type starts with nothing selected, so the user has to choose
            // one even when a default exists.
            if (copyToDoStatus == Globals.IssueCreationStatus.AddIssue && types_field.IsMandatory())
            {
	            deciSelectedIndex = -1;
            }
	        cmbType.BeginUpdate();
            cmbType.Items.Clear();
            cmbType.Items.AddRange( comboItems.Cast<Object>().ToArray() );
            cmbType.EndUpdate();
            cmbType.SelectedIndex = deciSelectedIndex;
        }


        private void FillPriorities(ref BC_Project project, bool editMode, ref List<BC_Issue> issues)
        {
            List<BC_ListItem> comboItems = new List<BC_ListItem>();

            int selectedIndex = -1;
            int deciSelectedIndex = -1;

            cmbPriority.Items.Clear();

            uint nPriorities = project.GetNumberOfIssuePriorities();

            for (uint i = 0; i < nPriorities; i++)
            {
                string label = project.GetIssuePriorityLabelByIndex( i );
                if ( !String.IsNullOrEmpty(label))
                {
                    // With several issues every labelled priority is listed, including inactive
                    // ones.
                    if (issues.Count > 1)
                    {
                        //Multi-selection
                        comboItems.Add(new BC_ListItem(label, i, ""));
                        selectedIndex++;
                    }
                    else
                    {
                        //Single selection
	                    uint selectedPriority = editMode ? issues[0].GetPriority() : project.GetDefaultIssuePriorityIndex();

                        // The position is counted before any sorting. Priorities keep project
                        // order, so deciSelectedIndex stays valid for the DataSource list.
                        if (selectedPriority == i || project.GetIssuePriorityActiveByIndex(i))
                        {
                            comboItems.Add(new BC_ListItem(label, i, ""));
                            selectedIndex++;
                        }

                        if (i == selectedPriority)
                        {
                            deciSelectedIndex = selectedIndex;
                        }
                    }
                }
            }

            // Binding replaces the items. The Items.Clear above works only while no DataSource is
            // set; once one is bound, Windows Forms throws on Items.Clear.
            cmbPriority.DataSource = comboItems;
            cmbPriority.DisplayMember = "Label";
            cmbPriority.ValueMember = "Index";
            cmbPriority.SelectedIndex = deciSelectedIndex;
        }


        private void FillAreas(BC_Project project, bool editMode, ref List<BC_Issue> issues)
        {
            cmbArea.Items.Clear();

            uint numberOfAreas = project.GetNumberOfAreas();

            bool isSingleSelected = (issues.Count == 1);

            var comboItems = new List<BC_ListItem>();
            int selectedIndex = -1;
            int selectedValue = -1;

            bool isMandatory = project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory();
            uint indexOfEmptyValue = 0; // the first index is always reserved for the empty value

	        if (isSingleSelected)
	        {
		        // -1 matches no index, so in add mode or with several issues nothing is
		        // preselected by value.
		        selectedValue = editMode ? (int)issues[0].GetArea() : -1;
	        }

	        bool bPublishEnumError = false;
	        // Non-short-circuit & on bools: both sides are cheap flags, and issues[0] is evaluated
	        // only when the condition holds.
	        if (editMode & isSingleSelected)
	        {
		        bPublishEnumError = issues[0].HasActiveError() && issues[0].GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea;
	        }

	        for (uint i = 0; i < numberOfAreas; i++)
            {
	            var label = project.GetAreaLabelByIndex(i);

                if (issues.Count > 1)
                {
                    if ( project.GetAreaActiveByIndex(i) || selectedValue == i )
                    {
                        //Multi-selection
                        comboItems.Add(new BC_ListItem( label, i, ""));
                    }
                }
                else
                {
                    //Single selection

                    if ( selectedValue == i || project.GetAreaActiveByIndex(i))
                    {
                        // The area rejected at publish is not offered. With nothing matching, the
                        // empty entry gets selected below if the field is optional.
                        if (bPublishEnumError && selectedValue == i)
                        {
                            sEnumError = PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(TEXT_AREA), label);
                        }
                        else if( !isMandatory || i != indexOfEmptyValue)
                        {
                            comboItems.Add(new BC_ListItem( label, i, ""));
                        }
                    }
                }
            }

            // Sort the combobox items
            BC_ListItem[] areasArray = comboItems.ToArray();
            // Index 0 stays in place and only the rest is sorted, so the reserved empty value
            // stays first. This assumes the empty value was actually added; when the area is
            // mandatory it is filtered out, and then the first real area is the one left unsorted.
            comboItems
                .Skip(1)
                .Take(comboItems.Count - 1)
                .OrderBy(o => o, new BC_ListItem_UnderscoreAwareComparer())
                .ToArray()
                .CopyTo(areasArray, 1);
            cmbArea.DataSource = areasArray;
	        cmbArea.DisplayMember = "Label";
            cmbArea.ValueMember = "Index";

            selectedIndex = 0;

            // Setting the DataSource auto-selects the first item, so the selection is reset before
            // searching by value.
            cmbArea.SelectedIndex = -1;
            foreach (BC_ListItem item in cmbArea.Items)
            {
                if ((long)item.Index == selectedValue)
                {
                    try
                    {
                        cmbArea.SelectedIndex = selectedIndex;
                        break;
                    }
                    catch (Exception ex)
                    {
                        Globals.HandleException(ex);
                    }
                }

                selectedIndex++;
            }

            // An optional area with no match falls back to the first entry, which is the empty
            // value when that is present.
            if (cmbArea.SelectedIndex == -1 && !isMandatory)
            {
	            try
	            {
		            cmbArea.SelectedIndex = 0;
	            }
	            catch (Exception ex)
	            {
		            Globals.HandleException(ex);
	            }
            }
        }


        private void FillVisibility(ref BC_Project project, bool editMode, ref List<BC_Issue> issues)
        {
            List<BC_ListItem> comboItems = new List<BC_ListItem>();

            int selectedIndex = -1;
            int deciSelectedIndex = -1;
            bool hasIssue = (issues.Count == 1);

            cmbVisibility.Items.Clear();

            bool bPublishEnumError = false;
            if (editMode & hasIssue)
            {
                bPublishEnumError = issues[0].HasActiveError() && issues[0].GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility;
            }

            uint nVisibilities = project.GetNumberOfIssueVisibilities();

            if (nVisibilities > 0)
            {
                for (uint i = 0; i < nVisibilities; i++)
                {
                    string label = project.GetIssueVisibilityLabelByIndex(i);
                    if ( !String.IsNullOrEmpty(label))
                    {
                        if (issues.Count > 1)
                        {
                            //Multi-selection
                            comboItems.Add(new BC_ListItem(label, i, ""));
                            selectedIndex++;
                        }
                        else
                        {
                            //Single selection
                            uint selectedVisibility = (uint)(editMode ? (int)issues[0].GetVisibility() : 0);

                            if (selectedVisibility == i || project.GetIssueVisibilityActiveByIndex(i))
                            {
                                if (bPublishEnumError && selectedVisibility == i)
                                {
                                    sEnumError = PRIVIVEX.Localization.GetText (TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(TEXT_VISIBILITY_TYPE), label);
                                    // The error hides the rejected visibility and forces position
                                    // 0, the first item that was added.
                                    deciSelectedIndex = 0;
                                }
                                else
                                {
                                    comboItems.Add(new BC_ListItem(label, i, ""));
                                    selectedIndex++;

                                    if (i == selectedVisibility)
                                    {
                                        deciSelectedIndex = selectedIndex;
                                    }
                                }
                            }
                        }
                    }
                }

                // When there are no visibilities the combo is left unbound and empty.
                cmbVisibility.DataSource = comboItems;
                cmbVisibility.DisplayMember = "Label";
                cmbVisibility.ValueMember = "Index";
                cmbVisibility.SelectedIndex = deciSelectedIndex;
            }
        }


        private void SetVisibleControls(bool customFieldsVisible, BC_Project project)
        {
            if (customFieldsVisible)
            {
	            grpIssueBottom.Visible = true;
	            return;
            }

            // The comment/snapshot group is moved up by the bottom group's height plus an 8 px
            // gap, and the form shrinks by the same amount. Calling this twice with false would
            // shift the layout twice.
            grpCommentSnapshot.Location = new Point(grpCommentSnapshot.Location.X, grpCommentSnapshot.Location.Y - grpIssueBottom.Height - 8);
            grpIssueBottom.Visible = false;
            Size = new Size(Width, Height - grpIssueBottom.Height);
        }

        private void ToggleMandatoryStarLabels(ref BC_Project project)
        {
            // Without the web service parameters enabled, only the title is shown as required.
            if (Globals.mWS_Params.IsEnabled && project != null)
            {
                lblTitleStar.Visible = project.GetFieldById(BC_FieldId.fieldIdTitle).IsMandatory();
                lblTypeStar.Visible = project.GetFieldById(BC_FieldId.fieldIdType).IsMandatory();
                lblAreaStar.Visible = project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory();
                lblMilestoneStar.Visible = project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory();
                lblLabelsStar.Visible = project.GetFieldById(BC_FieldId.fieldIdLabels).IsMandatory();
                lblPriorityStar.Visible = project.GetFieldById(BC_FieldId.fieldIdPriority).IsMandatory();
                lblAssignedToStar.Visible = project.GetFieldById(BC_FieldId.fieldIdOwner).IsMandatory();
                lblDeadlineStar.Visible = project.GetFieldById(BC_FieldId.fieldIdDeadline).IsMandatory();
                customField1Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsMandatory();
                customField2Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsMandatory();
                customField3Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomText1).IsMandatory();
                customField4Star.Visible = project.GetFieldById(BC_FieldId.fieldIdCustomText2).IsMandatory();
            }
            else
            {
                lblTitleStar.Visible = true;
                lblAssignedToStar.Visible = false;
                lblTypeStar.Visible = false;
                lblAreaStar.Visible = false;
                lblMilestoneStar.Visible = false;
                lblLabelsStar.Visible = false;
                lblPriorityStar.Visible = false;
                lblDeadlineStar.Visible = false;
                customField1Star.Visible = false;
                customField2Star.Visible = false;
                customField3Star.Visible = false;
                customField4Star.Visible = false;
            }
        }

        private void ClearMandatoryFields(BC_Project project)
        {
	        // Only selections are cleared, for fields flagged mandatory, so the user must enter
	        // them. The custom text fields are not touched here.
	        if(project is null) return;

            // Only clears the fields that exist and are mandatory
            if (project.GetFieldById(BC_FieldId.fieldIdType).IsMandatory())
            {
                cmbType.SelectedIndex = -1;
            }

            if (project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory())
            {
                cmbArea.SelectedIndex = -1;
            }

            if (project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory())
            {
                cmbMilestone.SelectedIndex = -1;
            }

            if (project.GetFieldById(BC_FieldId.fieldIdLabels).IsMandatory())
            {
                richTextLabels.Clear();
            }

            if (project.GetFieldById(BC_FieldId.fieldIdPriority).IsMandatory())
            {
                cmbPriority.SelectedIndex = -1;
            }

            if (project.GetFieldById(BC_FieldId.fieldIdOwner).IsMandatory())
            {
                cmbAssignedTo.SelectedIndex = -1;
                cmbAssignedTo.Text = "";
            }

            if (project.GetFieldById(BC_FieldId.fieldIdDeadline).IsMandatory())
            {
                // The deadline is reset both in the stored value and in the date control.
                sCurrentDeadline = Globals.NO_DEADLINE;
                SetDateControl(null);
            }

            if (project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsMandatory())
            {
                customField1ComboBox.SelectedIndex = -1;
            }

            if (project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsMandatory())
            {
                customField2ComboBox.SelectedIndex = -1;
            }
        }

        private void DisableUnusedCustomFields(BC_Project project, ref List<BC_Issue> issues)
        {
            var e1 = project.GetFieldById(BC_FieldId.fieldIdCustomSelect1);
            var e2 = project.GetFieldById(BC_FieldId.fieldIdCustomSelect2);
            var t1 = project.GetFieldById(BC_FieldId.fieldIdCustomText1);
            var t2 = project.GetFieldById(BC_FieldId.fieldIdCustomText2);

            // Per-issue permissions apply only when an issue exists. In add mode only the
            // project-level enabled flag decides.
            bool isIssue = ( issues.Count > 0 && issues[0] != null );

            // Controls are disabled here but never re-enabled, so they stay off for the lifetime
            // of this dialog.
            if ( !e1.IsEnabled() || (isIssue && !issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomSelectField1)))
            {
                customField1ComboBox.Enabled = false;
                customField1Label.Enabled = false;
            }

            if ( !e2.IsEnabled() || (isIssue && !issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomSelectField2)))
            {
                customField2ComboBox.Enabled = false;
                customField2Label.Enabled = false;
            }

            if ( !t1.IsEnabled() || (isIssue && !issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomTextField1)))
            {
                customField3TextBox.Enabled = false;
                customField3Label.Enabled = false;
            }

            if ( !t2.IsEnabled() || (isIssue && !issues[0].IsOperationAllowed(BC_Operation.operationIssueChangeCustomTextField2)))
            {
                customField4TextBox.Enabled = false;
                customField4Label.Enabled = false;
            }
        }

        private void FillCustomSelectField(BC_ProjectManager dm, ref BC_Project project, bool editMode, ref List<BC_Issue> issues, BC_FieldId id, BC_Field field, ComboBox box)
        {
            List<BC_ListItem> comboItems = new List<BC_ListItem>();

            box.Items.Clear();

            bool isIssue = (issues.Count == 1);
            bool isMandatory = project.GetFieldById(id).IsMandatory();
            uint indexOfEmptyValue = 0; // the first index is always reserved for the empty value

            bool bPublishEnumError = false;
            if (editMode &  isIssue)
            {
                // Each custom select field reacts only to its own publish error code, so one
                // field's error never flags the other.
                bool badCustomField1 = id == BC_FieldId.fieldIdCustomSelect1 && issues[0].HasActiveError() && issues[0].GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1;
                bool badCustomField2 = id == BC_FieldId.fieldIdCustomSelect2 && issues[0].HasActiveError() && issues[0].GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2;
                bPublishEnumError = issues[0].HasActiveError() && (badCustomField1 || badCustomField2);
            }

            uint nCustomValues = field.GetNumberOfOptions();

            if (nCustomValues > 0)
            {
                int i2 = 0;
                uint defaultValue = field.GetDefaultOptionIndex();
                if ( !field.IsMandatory() && defaultValue == uint.MaxValue)
                {
                    defaultValue = 0;
                }

                // In edit mode, issues[0] is read even when several issues are selected. In add
                // mode the field default is used.
                uint selectedValue = (editMode && issues[0].HasCustomSelectField(id)) ? issues[0].GetCustomSelectFieldValueById(id) : defaultValue;

                for (uint i = 0; i < nCustomValues; i++)
                {
                    BC_Enumeration optionEnumeration = field.GetOptionByIndex(i);
                    string label = optionEnumeration.GetLabel();
                    if ( !String.IsNullOrEmpty(label))
                    {
                        if (issues.Count > 1)
                        {
                            if (optionEnumeration.IsActive() || i == selectedValue)
                            {
                                //Multi-selection
                                comboItems.Add(new BC_ListItem(label, i, ""));
                                if (i == 0) { i2 = 1; }
                            }
                        }
                        else
                        {
                            // Unlike area and milestone, the rejected value here is still added
                            // when active or selected, and only the error text is recorded.
                            if (bPublishEnumError && selectedValue == i)
                            {
                                sEnumError = PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, field.GetLabel(), label);
                            }

                            if (optionEnumeration.IsActive() || i == selectedValue)
                            {
                                //Single selection
                                if ( !isMandatory || i != indexOfEmptyValue)
                                {
                                    comboItems.Add(new BC_ListItem(label, i, ""));
                                    if (i == 0) { i2 = 1; }
                                }
                            }
                        }
                    }
                }

                // Sort the combobox items
                BC_ListItem[] customFieldArray = comboItems.ToArray();
                // i2 is 1 only when option 0 made it into the list, so the empty entry stays on
                // top. When option 0 is absent, all items are sorted. Example: options
                // {0:"",1:"B",2:"A"} not mandatory gives ["", "A", "B"].
                comboItems
                    .Skip(i2)
                    .Take(comboItems.Count - i2)
                    .OrderBy(o => o, new BC_ListItem_UnderscoreAwareComparer())
                    .ToArray()
                    .CopyTo(customFieldArray, i2);
                box.DataSource = customFieldArray;
                box.DisplayMember = "Label";
                box.ValueMember = "Index";

                int selectedIndex2 = 0;

                box.SelectedIndex = -1;
                foreach (BC_ListItem item in box.Items)
                {
                    if (item.Index == selectedValue)
                    {
                        try
                        {
                            box.SelectedIndex = selectedIndex2;
                            break;
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                        }
                    }

                    selectedIndex2++;
                }
            }
        }

        private void FillCustomFields(BC_ProjectManager dm, ref BC_Project project, bool editMode, ref List<BC_Issue> issues)
        {
            var e1 = project.GetFieldById(BC_FieldId.fieldIdCustomSelect1);
            var e2 = project.GetFieldById(BC_FieldId.fieldIdCustomSelect2);
            var t1 = project.GetFieldById(BC_FieldId.fieldIdCustomText1);
            var t2 = project.GetFieldById(BC_FieldId.fieldIdCustomText2);

            customField1Label.Text = e1.GetLabel() == string.Empty ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE) : e1.GetLabel();
            customField2Label.Text = e2.GetLabel() == string.Empty ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO) : e2.GetLabel();
            customField3Label.Text = t1.GetLabel() == string.Empty ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_THREE) : t1.GetLabel();
            customField4Label.Text = t2.GetLabel() == string.Empty ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_FOUR) : t2.GetLabel();

            FillCustomSelectField(dm, ref project, editMode, ref issues, BC_FieldId.fieldIdCustomSelect1, e1, customField1ComboBox);
            FillCustomSelectField(dm, ref project, editMode, ref issues, BC_FieldId.fieldIdCustomSelect2, e2, customField2ComboBox);

            if (issues.Count > 0 && issues[0] != null)
            {
                customField3TextBox.Text = issues[0].HasCustomTextField(BC_FieldId.fieldIdCustomText1) ? issues[0].GetCustomTextFieldValueById(BC_FieldId.fieldIdCustomText1) : "";
                customField4TextBox.Text = issues[0].HasCustomTextField(BC_FieldId.fieldIdCustomText2) ? issues[0].GetCustomTextFieldValueById(BC_FieldId.fieldIdCustomText2) : "";
            }

            DisableUnusedCustomFields(project, ref issues);
        }

        private void FillMilestones(BC_ProjectManager dm, ref BC_Project project, bool editMode, ref List<BC_Issue> issues)
        {
            this.cmbMilestone.Items.Clear();

            var numberOfMilestones = project.GetNumberOfMilestones();
            var isSingleIssue = issues.Count == 1;

            // A null first issue, as in add mode, falls back to milestone 0.
            var issueMilestone = issues[0]?.GetMilestone() ?? 0;
            // True when a single issue is shown or all selected issues share one milestone. Only
            // then is that milestone preselected in edit mode.
            var isMultipleMilestone = isSingleIssue || issues.All(issue => issue.GetMilestone().Equals(issueMilestone));

                int selectedValue = (editMode && isMultipleMilestone) ? (int)issueMilestone : -1;
            bool isMandatory = project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory();
            uint indexOfEmptyValue = 0; // the first index is always reserved for the empty value

            bool bPublishEnumError = false;
            if (editMode & isSingleIssue)
            {
	            bPublishEnumError = issues[0].HasActiveError() && issues.First().GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone;
            }
            for (uint i = 0; i < numberOfMilestones; i++)
            {
	            var label = project.GetMilestoneLabelByIndex(i);

                if ( !String.IsNullOrEmpty(label))
                {
                    if (selectedValue == i || project.GetMilestoneActiveByIndex(i))
                    {
                        if (bPublishEnumError && selectedValue == i)
                        {
                            sEnumError = PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE, PRIVIVEX.Localization.GetText(TEXT_MILESTONE), label);
                        }
                        else if ((project.GetMilestoneActiveByIndex(i) || selectedValue == i) && (!isMandatory || i != indexOfEmptyValue))
                        {
	                        // Items are inserted in sorted position from index 1 on, so the first
	                        // added item stays on top. Normally that is the empty value at index
	                        // 0.
	                        var newItemIndex = -1;
	                        if (cmbMilestone.Items.Count > 1)
	                        {
		                        for (var itemIndex = 1; itemIndex < cmbMilestone.Items.Count; itemIndex++)
		                        {
			                        var itemBefore = (BC_ListItem)cmbMilestone.Items[itemIndex];
			                        // Goes past items whose label sorts before or equal to the new
			                        // one, case-insensitively and underscore-aware, so equal
			                        // labels keep project order.
			                        if (StringHelpersW.CompareUnderscoreAwareCI(itemBefore.Label, label) <= 0) continue;
			                        newItemIndex = itemIndex;
			                        break;
		                        }
	                        }

	                        if (newItemIndex <= -1)
	                        {
		                        this.cmbMilestone.Items.Add(new BC_ListItem(label, i, ""));
		                        continue;
	                        }

	                        cmbMilestone.Items.Insert(newItemIndex, new BC_ListItem(label, i, ""));
                        }
                    }
                }
            }
            cmbMilestone.DisplayMember = "Label";
            cmbMilestone.ValueMember = "Index";

            int selectedIndex = 0;

            cmbMilestone.SelectedIndex = -1;
            foreach (BC_ListItem item in cmbMilestone.Items)
            {
                if (item.Index == selectedValue)
                {
                    try
                    {
                        // Selects by item rather than position. The selectedIndex counter is not
                        // used for the selection here.
                        cmbMilestone.SelectedItem = item;
                        break;
                    }
                    catch (Exception)
                    {
                    }
                }

                selectedIndex++;
            }

            if (cmbMilestone.SelectedIndex == -1 && !isMandatory)
            {
                try
                {
                    cmbMilestone.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    Globals.HandleException(ex);
                }
            }
            //Dirty fix to disable the combobox when no milestones are available
            cmbMilestone.Enabled = Globals.mWS_Params.IsEnabled && numberOfMilestones != 0;
        }



        private void InitializeLastUsedGroupBox(bool isAddMode)
		{
			bool displayTopActions = isAddMode;
			if (displayTopActions)
			{
				RearrangeTopActionsControls();
			}
			// Base positions are captured once, on the first call, so repeated calls shift from
			// the original layout instead of stacking shifts.
			if (!topActionsLayoutInitialized)
			{
				baseGrpIssueTopLocation = grpIssueTop.Location;
				baseGrpCommentSnapshotLocation = grpCommentSnapshot.Location;
				baseGrpIssueBottomLocation = grpIssueBottom.Location;
				basePbFavoritesLocation = pbFavorites.Location;
				baseLblIssueStatusLocation = lblIssueStatus.Location;
				topActionsLayoutInitialized = true;
			}

			grpTopActions.Visible = displayTopActions;
			// With the top actions hidden, every group moves up by that panel's height. When
			// shown, the captured positions are used unchanged.
			int yShift = displayTopActions ? 0 : grpTopActions.Height;
			grpIssueTop.Location = new Point(baseGrpIssueTopLocation.X, baseGrpIssueTopLocation.Y - yShift);
			grpCommentSnapshot.Location = new Point(baseGrpCommentSnapshotLocation.X, baseGrpCommentSnapshotLocation.Y - yShift);
			grpIssueBottom.Location = new Point(baseGrpIssueBottomLocation.X, baseGrpIssueBottomLocation.Y - yShift);
			pbFavorites.Location = new Point(basePbFavoritesLocation.X, basePbFavoritesLocation.Y - yShift);
			lblIssueStatus.Location = new Point(baseLblIssueStatusLocation.X, baseLblIssueStatusLocation.Y - yShift);

			if (displayTopActions)
			{
				lblTopAction.Text = NormalizeSingleLineLabelText(PRIVIVEX.Localization.GetText(TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE));
				// Copying is possible only after last-used values exist, and the hint text is
				// shown exactly while the button is disabled.
				bool hasLastUsedData = lastUsedValues?.HasData ?? false;
				btnApplyValues.Enabled = hasLastUsedData;
				lblApplyValuesInfo.Text = NormalizeSingleLineLabelText("(" + PRIVIVEX.Localization.GetText(TEXT_AVAILABLE_AFTER_CREATING_YOUR_FIRST_ISSUE) + ")");
				lblApplyValuesInfo.Visible = !hasLastUsedData;
				// Layout runs again after the label texts change, since their sizes may have
				// changed.
				RearrangeTopActionsControls();
			}
		}
    }
}
