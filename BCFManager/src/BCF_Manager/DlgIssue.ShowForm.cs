/*
 * Runs the issue dialog in four modes: adding an issue, editing one or several issues, adding a
 * comment and editing a comment. ShowForm is the entry point. It fills the controls from the
 * active project and the passed issues, loads any existing snapshot preview, hides or shifts
 * controls by mode and login state, shows the form modally and, on OK, writes the choices back
 * through the Save helpers. The snapshot button handlers share presence and change flags plus
 * sViewpointGuid, which AddCommentAndViewpointToIssue reads at save time to decide how to build
 * the comment's viewpoint. SaveLastUsedValues records the field choices after a successful save,
 * and ApplyLastUsedValues lets a later dialog toggle those choices on and off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;

namespace BCF_Manager
{
    internal partial class DlgIssue : Form
    {
        /// <summary>
        /// Returns Cancel when the input check fails, when the user cancels, or when an exception
        /// escapes setup or saving; otherwise it returns OK. The issues list is passed by ref
        /// because in AddIssue mode element 0 is replaced by the issue created on the project.
        /// bSetToResolveAndClose is copied from bResolveAndClose as soon as the dialog closes, so
        /// it is set even when the result is Cancel.
        /// </summary>
        public DialogResult ShowForm(ref List<BC_Issue> issues, uint iCommentId, ref bool bSetToResolveAndClose,
            Globals.IssueCreationStatus todoStatus, string sTempPicturePath = "", Image newIssueSnapshot = null,
            CreateSnapshot dlgtCreateSnapshot = null, OkToSetView dlgtOkToSetView = null, SetView dlgtSetView = null,
            bool newIssueTookSnapshot = false, bool newIssueCompleteViewpoint = false, IssueLastUsedValues externalLastUsedValues = null)
        {
            // Stored so SaveLastUsedValues fills the caller's object. When null is passed,
            // SaveLastUsedValues allocates its own instance in this field instead.
            lastUsedValues = externalLastUsedValues;

            // Requires a non-null list with at least one element. A null first element is accepted
            // only for AddIssue, because that slot is filled by project.CreateIssue after the
            // dialog returns OK.
            if (issues == null ||(issues[0] == null && todoStatus != Globals.IssueCreationStatus.AddIssue))
            {
                MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_INTERNAL,"(OIIN)"), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return DialogResult.Cancel;
            }         

            // Reset on every call so that status or approval choices from an earlier showing of
            // this form start empty. newApprovalStatus is passed to SaveApprovalStatus at the end.
            newStatus = 0;
            newApprovalStatus = string.Empty;

            // In owner-drawn fixed mode each combo raises DrawItem for every entry, and these
            // handlers paint the entries.
            cmbNotification.DrawMode = DrawMode.OwnerDrawFixed;
            cmbNotification.DrawItem += cmbNotification_DrawItem;
            cmbApprovers.DrawMode = DrawMode.OwnerDrawFixed;
            cmbApprovers.DrawItem += cmbApprovers_DrawItem;

            // Both checkboxes start from the global settings, which are written back after OK, so
            // the choice carries over to the next dialog.
            chckSaveSelection.Checked = Globals.bSaveSelected;
            chckSaveColored.Checked = Globals.saveComponentColor;

            tookSnapshot = newIssueTookSnapshot;
            completeViewpointWhenDone = newIssueCompleteViewpoint;

            // Vertical distance from the top issue group to the comment/snapshot group. This
            // height is removed from the form later when the issue fields are hidden for the
            // comment modes.
            iHideIssueHeight = grpCommentSnapshot.Location.Y - grpIssueTop.Location.Y;

            btnCancel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CANCEL);
            btnOk.Visible = true;

            copyIssuesList = issues;
            // copyToDoStatus drives the window title switch near the end of setup.
            copyToDoStatus = todoStatus;

            // When logged in, the assignee must be picked from the list. When offline, a free name
            // can be typed.
            if (Globals.mWS_Params.IsEnabled)
            {
                cmbAssignedTo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                cmbAssignedTo.DropDownStyle = ComboBoxStyle.DropDown;
            }

            pbFavorites.Visible = false;
            // More than one issue means a bulk edit. Several steps below run only when exactly one
            // issue is passed.
            Boolean bSingleIssue = (issues.Count == 1);

            if (Globals.mWS_Params.IsEnabled)
            {
                // The favorites icon appears only when logged in, editing exactly one issue.
                if (bSingleIssue && (todoStatus == Globals.IssueCreationStatus.EditIssue))
                {
                    pbFavorites.Image = Globals.GetFavoritesIcon(issues[0], false);
                    pbFavorites.Visible = true;
                }
            }

            // The picture path and the delegates are kept in fields for the snapshot buttons. The
            // path is also passed directly to SaveCommentAndViewpoint.
            mPicturePath = sTempPicturePath;
            mCreateSnapshot = dlgtCreateSnapshot;
            mOkToSetView = dlgtOkToSetView;
            mSetView = dlgtSetView;
            btnTakeSnapshot.Enabled = true;
            btnChangeSnapshot.Enabled = true;
            btnPasteSnapshot.Enabled = true;

            // A snapshot captured before the dialog opened is shown at once. It marks a snapshot
            // as present, so it is saved with the comment even if the user never touches the
            // snapshot buttons.
            if (newIssueSnapshot != null)
            {
                currentImage = newIssueSnapshot;
                //Load the image
                pictPreview.Image = newIssueSnapshot;
                Globals.CropImageToFillPicturebox(ref pictPreview);
                pictPreview.Invalidate();
                bSnapshotPresent = true;
            }

            try
            {
                BC_Project project = Globals.mDataModel.GetActiveProject();
                // The extra GUI area counts as needed if any one of visibility, the two custom
                // selects, the two custom texts or approvers is enabled. The same flag decides
                // later how much height is removed in the comment modes.
                Boolean bShowMoreGui = project.GetFieldById(BC_FieldId.fieldIdVisibility).IsEnabled() ||
                    project.GetFieldById(BC_FieldId.fieldIdCustomSelect1).IsEnabled() ||
                    project.GetFieldById(BC_FieldId.fieldIdCustomSelect2).IsEnabled() ||
                    project.GetFieldById(BC_FieldId.fieldIdCustomText1).IsEnabled() ||
                    project.GetFieldById(BC_FieldId.fieldIdCustomText2).IsEnabled() ||
                    project.GetFieldById(BC_FieldId.fieldIdApprovers).IsEnabled();

                SetVisibleControls(bShowMoreGui, project);

                ToggleMandatoryStarLabels(ref project);

                // Fill assigned selection
                FillAssigned(ref project, ref issues, todoStatus);

                // The flag passed to this and the following fillers is true for every mode except
                // AddIssue.
                FillTypes(ref project, (todoStatus != Globals.IssueCreationStatus.AddIssue), ref issues);

                FillPriorities(ref project, (todoStatus != Globals.IssueCreationStatus.AddIssue), ref issues);

                FillLabels(ref project, ref issues);

                if (Globals.mWS_Params.IsEnabled)
                {
                    // Milestones, visibility, areas, notifications, approvals and custom fields
                    // are filled only when logged in. Offline, the notification controls are
                    // disabled and the custom fields go through DisableUnusedCustomFields instead.
                    FillMilestones(Globals.mDataModel, ref project, (todoStatus != Globals.IssueCreationStatus.AddIssue), ref issues);

                    FillVisibility(ref project, (todoStatus != Globals.IssueCreationStatus.AddIssue), ref issues);

                    FillAreas(project, (todoStatus != Globals.IssueCreationStatus.AddIssue), ref issues);

                    FillNotifications(ref project, ref issues);

                    FillApprovals(ref project, ref issues, todoStatus);

                    if (todoStatus != Globals.IssueCreationStatus.AddIssue)
                    {
                        if (bSingleIssue)
                        {
                            try
                            {
                                // The owner's guid selects the assignee, and an issue without an
                                // owner passes an empty string. Any exception is swallowed,
                                // leaving the combo as FillAssigned set it.
                                string sOwnerGuid = issues[0].HasOwner() ? issues[0].GetOwner().GetGuid() : "";
                                SetAssignedUserByGuid(sOwnerGuid);
                            }
                            catch (Exception) { }
                        }
                    }

                    FillCustomFields(Globals.mDataModel, ref project, (todoStatus != Globals.IssueCreationStatus.AddIssue), ref issues);
                }
                else
                {
                    this.txtNotification.Enabled = false;
                    this.cmbNotification.Enabled = false;

                    DisableUnusedCustomFields(project, ref issues);
                }

                dtpDeadline.Format = DateTimePickerFormat.Custom;
                dtpDeadline.CustomFormat = Globals.DATE_DMY_FORMAT;

                // Starts at the no-deadline marker. Only a single edited issue takes its own
                // deadline: the first ten characters of GetDeadline. A deadline string shorter
                // than ten characters throws, and the outer catch then returns Cancel.
                sCurrentDeadline = Globals.NO_DEADLINE;
                if (todoStatus != Globals.IssueCreationStatus.AddIssue)
                {
                    if (bSingleIssue)
                    {
                        sCurrentDeadline = issues[0].GetDeadline().Substring(0, 10);
                    }
                }

                SetDateControl(null);

                // Fill link object selection and, if necessary, connect with model
                String sDummy = "";
                Boolean bOkToSetView = false;
                // App_Interface reports through the ref flag, and the link-object and save
                // checkboxes below are enabled only when the flag comes back false. The text
                // returned in sDummy is not used.
                App_Interface.OkToSetView(ref sDummy, ref bOkToSetView, false);
                cmbLinkObjects.Enabled = !bOkToSetView; // Don't change access-parameters if creating a viewpoint is not possible
                chckSaveSelection.Enabled = !bOkToSetView;
                chckSaveColored.Enabled = !bOkToSetView;
                lblLinkObjects.Enabled = !bOkToSetView;

                // Starts at the first entry, then moves to the entry whose Tag equals the saved
                // Globals.sLinkObjects. If nothing matches, index 0 remains.
                cmbLinkObjects.SelectedIndex = 0;
                for ( int i = 0; i < cmbLinkObjects.Items.Count; i++ )
                {
                    if (((ListItem)cmbLinkObjects.Items[i]).Tag == Globals.sLinkObjects )
                    {
                        cmbLinkObjects.SelectedIndex = i;
                        break;
                    }
                }

                if (todoStatus != Globals.IssueCreationStatus.AddIssue)
                {
                    // Outside AddIssue, the link-object choice and the selection/color checkboxes
                    // are locked regardless of the OkToSetView result above.
                    cmbLinkObjects.Enabled = false;
                    chckSaveSelection.Enabled = false;
                    chckSaveColored.Enabled = false;
                    lblLinkObjects.Enabled = false;

                    try
                    {
                        txtSubjectTopic.Enabled = true;
                        
                        string sNewTitle = issues[0].GetTitle();

                        // OK is shown only if the first issue allows creating comments. For a bulk
                        // edit, only issues[0] is checked.
                        btnOk.Visible = issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateComment);

                        if (txtSubjectTopic.Text == sNewTitle)
                        {
                            // the event isn't fired in case the values stay equal
                            EnableDisableOKButton();
                        }
                        else
                        {
                            txtSubjectTopic.Text = sNewTitle;
                        }

                        // The stored description's Globals.NORMAL_LF sequences are replaced by
                        // Globals.WINDOWS_LF before the text box gets it.
                        string sDesc = issues[0].GetDescription().Replace(Globals.NORMAL_LF, Globals.WINDOWS_LF);
                        txtDescription.Text = sDesc;
                        // Puts the title caret at the start and moves focus to the comment box
                        // with nothing selected, so typing goes straight into a comment.
                        txtSubjectTopic.Select(0, 0);
                        lblIssueStatus.Text = PRIVIVEX.Localization.GetText(Globals.TEXT_STATUS) + " " + Globals.GetStatusString(issues[0]);
                        txtComment.Select();
                        txtComment.DeselectAll();
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                    }
                }
                else
                {
                    lblIssueStatus.Text = PRIVIVEX.Localization.GetText(Globals.TEXT_STATUS) + " " + PRIVIVEX.Localization.GetText(Globals.STATUS_ACTIVE);
                    // For a new issue, area and milestone preselect the first entry only when the
                    // field is optional; mandatory fields start at -1 so the user must choose. For
                    // example, three areas and optional give index 0, and three areas and
                    // mandatory give -1.
                    cmbArea.SelectedIndex = cmbArea.Items.Count > 0 && !project.GetFieldById(BC_FieldId.fieldIdArea).IsMandatory() ? 0 : -1;
                    cmbMilestone.SelectedIndex = cmbMilestone.Items.Count > 0 && !project.GetFieldById(BC_FieldId.fieldIdMilestone).IsMandatory() ? 0 : -1;
                    ClearMandatoryFields(project);
                }

                var bShowIssueInformation = true;
                pComm = null;
                UInt32 uiOuterLatest = 0;
                // Stays UInt32.MaxValue unless an existing comment is edited by index, and is
                // passed to SaveCommentAndViewpoint after OK.
                UInt32 uiCommentIndex = UInt32.MaxValue;
                if (todoStatus == Globals.IssueCreationStatus.AddComment)
                {
                    bShowIssueInformation = false;
                    bEditViewpointAllowed = true;
                    bAddingNewComment = true;
                    // Adding a comment starts from the viewpoint guid found on the issue's
                    // comments, so the new comment can bind that viewpoint unless a snapshot
                    // action changes it.
                    SetViewpointGuidOfOlderComment(issues[0]);
                }
                else if ((iCommentId != UInt32.MaxValue) && (todoStatus == Globals.IssueCreationStatus.EditComment))
                {
                    // In EditComment the given index selects the comment. Its text gets
                    // FormatLineFeeds and the caret is placed at the start.
                    uiCommentIndex = iCommentId;
                    pComm = issues[0].GetCommentByIndex(iCommentId);
                    string sCommentText = issues[0].GetCommentByIndex(uiCommentIndex).GetText();
                    Globals.FormatLineFeeds(ref sCommentText);
                    txtComment.Text = sCommentText;
                    bEditComment = true;
                    bShowIssueInformation = false;
                    bEditViewpointAllowed = true;
                    this.txtComment.SelectionStart = 0;
                    this.txtComment.SelectionLength = 0;
                }
                else if (todoStatus == Globals.IssueCreationStatus.EditIssue)
                {
                    bEditViewpointAllowed = true;
                    try
                    {
                        if (bSingleIssue)
                        {
                            uiCommentIndex = UInt32.MaxValue;
                            if (issues[0].GetNumberOfComments() > 0)
                            {
                                // The newest comment is located first, but both branches below
                                // clear pComm and the index. In this mode the preview instead
                                // comes from the comment that SetViewpointGuidOfOlderComment picks
                                // for a single issue.
                                issues[0].FindNewestComment(ref uiOuterLatest);
                                pComm = issues[0].GetCommentByIndex(uiOuterLatest);
                                uiCommentIndex = uiOuterLatest;
                            }

                            if (Globals.mWS_Params.IsEnabled)
                            {
                                uiCommentIndex = UInt32.MaxValue;
                                pComm = null;
                            }
                            else
                            {
                                uiCommentIndex = UInt32.MaxValue;
                                pComm = null;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                    }

                    if (bSingleIssue)
                    {
                        // Sets pComm and sViewpointGuid from the comments, which the preview block
                        // below then uses.
                        SetViewpointGuidOfOlderComment(issues[0]);
                        this.Text = (issues[0].IsOperationAllowed(BC_Operation.operationIssueActionEdit) ||
                            issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateComment)) ?
                            PRIVIVEX.Localization.GetText(Globals.GUI_EDIT_ISSUE) : PRIVIVEX.Localization.GetText(Globals.GUI_VIEW_ISSUE);
                    }
                }
                else
                {
                    // Reached for AddIssue and also for EditComment when iCommentId is
                    // UInt32.MaxValue. With a model loaded, a viewpoint is marked present so the
                    // comment gets a new viewpoint.
                    bEditViewpointAllowed = true;
                    if (App_Interface.hasModel)
                    {
                        // always create new snapshot at default first
                        bViewpointPresent = true;
                    }
                }
                // Loads the preview from the chosen comment's viewpoint, preferring the thumbnail
                // and falling back to the full image, each read into a buffer of the reported
                // size. If neither exists, the preview and presence flags stay as they were, and
                // sViewpointGuid is set only when the viewpoint has a snapshot.
                if (pComm != null && pComm.HasViewPoint())
                {
                    BC_ViewPoint edVp = pComm.GetViewPoint();
                    if (edVp.HasSnapShot())
                    {
                        currentSnapshot = edVp.GetSnapShot();
                        sViewpointGuid = edVp.GetGuid();
                        if (currentSnapshot != null)
                        {
                            UInt32 size = 0;
                            byte[] pByteSnapshot = null;
                            if (currentSnapshot.HasThumbnail())
                            {
                                size = currentSnapshot.GetThumbnailSize();
                                pByteSnapshot = new byte[size];
                                currentSnapshot.GetThumbnail(pByteSnapshot, size);
                            }
                            else if (currentSnapshot.HasImage())
                            {
                                size = currentSnapshot.GetImageSize();
                                pByteSnapshot = new byte[size];
                                currentSnapshot.GetImage(pByteSnapshot, size);
                            }
                            if (pByteSnapshot != null)
                            {
                                //Load the thumbnail
                                pictPreview.Image = Globals.ByteArrayToImage(pByteSnapshot);
                                Globals.CropImageToFillPicturebox(ref pictPreview);
                                pictPreview.Invalidate();
                                bViewpointPresent = true;
                                bSnapshotPresent = true;
                            }
                        }
                    }
                }
                // Approvers and visibility are editable when their project fields are enabled.
                // Notifications require the author to be allowed both to add and to remove
                // notified users. If an exception occurs, any flag not yet reached stays false,
                // which disables its controls.
                Boolean appEditbl = false, notifEditbl = false, visEditbl = false;
                try
                {
                    BC_User author = project.GetAuthor();
                    if (project.HasField(BC_FieldId.fieldIdApprovers))
                    {
                        appEditbl = project.GetFieldById(BC_FieldId.fieldIdApprovers).IsEnabled();
                    }
                    notifEditbl = author.IsOperationAllowed(BC_Operation.operationIssueCreateNotifiedUser) &&
                        author.IsOperationAllowed(BC_Operation.operationIssueRemoveNotifiedUser);
                    if (project.HasField(BC_FieldId.fieldIdVisibility))
                    {
                        visEditbl = project.GetFieldById(BC_FieldId.fieldIdVisibility).IsEnabled();
                    }
                }
                catch (Exception)
                { }

                // In the comment modes the issue groups are hidden, the comment/snapshot group is
                // moved up and the form shrinks by the measured height.
                if (!bShowIssueInformation)
                {
                    // We are adding a comment or editing a comment
                    grpIssueTop.Visible = false;
                    grpIssueBottom.Visible = false;

                    // Move Remarks and Snapshot to the top
                    if (!bShowMoreGui)
                    {
                        // Without the extra GUI area, the full height of the top group is removed
                        // instead of the distance measured at start.
                        iHideIssueHeight = grpIssueTop.Height;
                    }

                    MoveControl(grpCommentSnapshot);
                    // Shorten the Dialog to the remaining size by subtracting top pane from height
                    this.Height -= iHideIssueHeight;
                }
                // extra split structure needed to prevent issue when issue is reselected while dlgIssue is in edit mode.
                txtApprovers.Enabled = appEditbl;
                cmbApprovers.Enabled = appEditbl;
                txtNotification.Enabled = notifEditbl;
                cmbNotification.Enabled = notifEditbl;
                cmbVisibility.Enabled = visEditbl;
                lblVisibility.Enabled = visEditbl;

                if (!bShowIssueInformation)
                {
                    // The issue-only fields in the bottom area are hidden as well. The assignee
                    // moves 50 pixels right, and the labels panel and text each grow 10 pixels to
                    // use the freed space.
                    lblVisibility.Visible = false;
                    cmbVisibility.Visible = false;
                    lblArea.Visible = false;
                    cmbArea.Visible = false;
                    lblMilestone.Visible = false;
                    cmbMilestone.Visible = false;
                    lblDeadline.Visible = false;
                    lblDeadlineValue.Visible = false;
                    dtpDeadline.Visible = false;
                    btnClearDeadline.Visible = false;

                    lblAssignedTo.Location = new Point((lblAssignedTo.Location.X + 50), lblAssignedTo.Location.Y);
                    cmbAssignedTo.Location = new Point((cmbAssignedTo.Location.X + 50), cmbAssignedTo.Location.Y);
                    pnlLabels.Height = pnlLabels.Height + 10;
                    richTextLabels.Height = richTextLabels.Height + 10;
                }

                if (!Globals.mWS_Params.IsEnabled)
                {
                    //disable Visibility, Areas and Milestone when not logged in
                    cmbVisibility.Enabled = false;
                    cmbArea.Enabled = false;

                    // The milestone combo is switched to the editable style before it is disabled,
                    // so it can display free text such as the empty string set for new issues
                    // below.
                    cmbMilestone.DropDownStyle = ComboBoxStyle.DropDown;
                    cmbMilestone.Enabled = false;
                    lblMilestone.Enabled = false;
                    lblMilestoneStar.Enabled = false;
                }

                var bApprovalStatusButtonsVisible = false;
                // Approval and status buttons are set up only for a single edited issue. The
                // status buttons depend on whether the approval buttons are shown.
                if (todoStatus == Globals.IssueCreationStatus.EditIssue)
                {
                    if (bSingleIssue)
                    {
                        bApprovalStatusButtonsVisible = ShowHideApprovalButtons(issues[0]);
                        ShowHideStatusButtons(bApprovalStatusButtonsVisible, issues[0]);
                    }
                }
                else if (!Globals.mWS_Params.IsEnabled && todoStatus == Globals.IssueCreationStatus.AddIssue)
                {
                    // A new issue created offline starts with an empty milestone text, and the
                    // deadline-clear button is disabled.
                    cmbMilestone.Text = "";
                    btnClearDeadline.Enabled = false;
                }

                bLoadingIssue = false;
                // The last flag tells SetProperties whether this is a new issue. The viewpoint
                // buttons and the save-colored option are refreshed from the flags set above.
                SetProperties(ref issues, ref project, (todoStatus == Globals.IssueCreationStatus.AddIssue));
                SetViewpointButtons();
                EnableDisableSaveColored();

                if (todoStatus == Globals.IssueCreationStatus.EditIssue)
                {
                    if (!bSingleIssue)
                    {
                        // A bulk edit prepares the controls for several issues before
                        // EnableControlsForEditing applies the edit rules.
                        SetControlsForMultiEdit(ref issues, ref project);
                    }

                    EnableControlsForEditing(ref issues, todoStatus);
                }

                // Sets the final title. For EditIssue this replaces the earlier title: a bulk edit
                // of 3 issues formats GUI_EDIT_N_ISSUES with 3, and the view title is used when
                // the first issue allows neither editing nor commenting.
                switch (copyToDoStatus)
                {
                    case Globals.IssueCreationStatus.AddIssue:
                        this.Text = PRIVIVEX.Localization.GetText(Globals.GUI_ADD_ISSUE);
                        break;
                    case Globals.IssueCreationStatus.EditIssue:
                        this.Text = (bSingleIssue) ? PRIVIVEX.Localization.GetText(Globals.GUI_EDIT_ISSUE) : string.Format(PRIVIVEX.Localization.GetText(Globals.GUI_EDIT_N_ISSUES), issues.Count);
                        if (!issues[0].IsOperationAllowed(BC_Operation.operationIssueActionEdit) && 
                            !issues[0].IsOperationAllowed(BC_Operation.operationIssueCreateComment))
                        {
                            this.Text = PRIVIVEX.Localization.GetText(Globals.GUI_VIEW_ISSUE);
                        }
                        break;
                    case Globals.IssueCreationStatus.AddComment:
                        this.Text = PRIVIVEX.Localization.GetText(Globals.GUI_ADD_COMMENT);
                        break;
                    case Globals.IssueCreationStatus.EditComment:
                        // Runs before the title is chosen because the title depends on
                        // txtComment.ReadOnly.
                        EnableControlsForEditingComment();
                        this.Text = (txtComment.ReadOnly) ? PRIVIVEX.Localization.GetText(Globals.GUI_VIEW_COMMENT) : PRIVIVEX.Localization.GetText(Globals.GUI_EDIT_COMMENT);
                        break;
                }

                // Store all current values
                SetPropertiesToCurrentValues();
                // SetPropertiesToCurrentValues has captured the starting values before the modal
                // loop begins.
                InitializeLastUsedGroupBox(todoStatus == Globals.IssueCreationStatus.AddIssue);

                // Blocks until the form closes. All saving below runs only for a result other than
                // Cancel.
                DialogResult dlgResult = ShowDialog();
                bSetToResolveAndClose = bResolveAndClose;

                if (dlgResult == DialogResult.Cancel)
                {
                    return DialogResult.Cancel;
                }

                // The link-object, selection and color choices become the new global defaults and
                // are persisted only after a confirmed dialog.
                Globals.sLinkObjects = ((ListItem)cmbLinkObjects.Items[cmbLinkObjects.SelectedIndex]).Tag;
                Globals.bSaveSelected = chckSaveSelection.Checked;
                Globals.saveComponentColor = chckSaveColored.Checked;
                // save user and mode settings
                Globals.SaveSettings();

                if (todoStatus == Globals.IssueCreationStatus.AddIssue)
                {
                    try
                    {
                        SharedAnalytics.TrackEvent("Issue management", "Create issue");
                        // The newly created issue takes slot 0 of the caller's list. A creation
                        // error is reported to the user, and execution then continues.
                        issues[0] = project.CreateIssue();
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                        MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_INTERNAL, "(CNCNI)"),
                            Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // Issue fields are written only for add and edit. Each custom field call gets its
                // control, its field id and the matching change operation.
                if (todoStatus == Globals.IssueCreationStatus.AddIssue || todoStatus == Globals.IssueCreationStatus.EditIssue)
                {
                    // save all parameters
                    SaveLabels(ref issues);
                    SaveTitle(ref issues);
                    SaveDescription(ref issues);
                    SaveVisibility(ref issues);
                    SaveType(ref issues);
                    SaveArea(ref issues);
                    SaveMilestone(ref issues, ref project);
                    SavePriority(ref issues);
                    SaveOwner(ref issues, ref project, todoStatus);
                    SaveDeadline(ref issues);
                    SaveCustomComboField(ref issues, customField1ComboBox,
                        BC_FieldId.fieldIdCustomSelect1, BC_Operation.operationIssueChangeCustomSelectField1);
                    SaveCustomComboField(ref issues, customField2ComboBox,
                        BC_FieldId.fieldIdCustomSelect2, BC_Operation.operationIssueChangeCustomSelectField2);
                    SaveCustomTextField(ref issues, customField3TextBox,
                        BC_FieldId.fieldIdCustomText1, BC_Operation.operationIssueChangeCustomTextField1);
                    SaveCustomTextField(ref issues, customField4TextBox,
                        BC_FieldId.fieldIdCustomText2, BC_Operation.operationIssueChangeCustomTextField2);
                }

                // Runs for every mode, with uiCommentIndex set during setup.
                SaveCommentAndViewpoint(ref issues, todoStatus, sTempPicturePath, uiCommentIndex);

                // Notified users, approvers and approval status are saved only when logged in,
                // matching the controls filled during setup.
                if (Globals.mWS_Params.IsEnabled)
                {
                    SaveUsersToNotify(ref issues);
                    SaveApprovers(ref issues, ref project);
                    SaveApprovalStatus(ref issues, newApprovalStatus);
                }

                if (todoStatus == Globals.IssueCreationStatus.EditIssue)
                {
                    // Status is saved only when editing existing issues.
                    SaveStatus(ref issues);
                }

                // Recorded after every successful save, whatever the mode.
                SaveLastUsedValues();

            }
            catch (Exception e)
            {
                // Any exception in setup or saving is reported and turned into Cancel. Save steps
                // that completed before it are not undone here.
                Globals.HandleException(e);
                return DialogResult.Cancel;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Copies the current field choices into lastUsedValues for ApplyLastUsedValues. Custom
        /// fields are overwritten only when their control is enabled, so values for disabled fields
        /// keep whatever they held before.
        /// </summary>
        private void SaveLastUsedValues()
        {
            if(lastUsedValues == null)
            {
                lastUsedValues = new IssueLastUsedValues();
            }
            lastUsedValues.iType = CurrentType();
            lastUsedValues.iArea = CurrentArea();
            lastUsedValues.uiMilestone = CurrentMilestone();
            lastUsedValues.sUser = CurrentUserName();
            lastUsedValues.uiUserIndex = CurrentUserIndex();
            lastUsedValues.uiDeadline = CurrentDeadline();
            lastUsedValues.uiPriority = CurrentPriority();

            if (customField1ComboBox.Enabled)
            {
                lastUsedValues.iCustomField1 = CurrentCustomFieldValue(customField1ComboBox);
            }

            if (customField2ComboBox.Enabled)
            {
                lastUsedValues.iCustomField2 = CurrentCustomFieldValue(customField2ComboBox);
            }

            if (customField3TextBox.Enabled)
            {
                lastUsedValues.sCustomField3 = customField3TextBox.Text.Trim();
            }

            if (customField4TextBox.Enabled)
            {
                lastUsedValues.sCustomField4 = customField4TextBox.Text.Trim();
            }

            // labelItems.Changed fills aLabels by reference, comparing against an empty previous
            // list.
            List<uint> previousLabels = new List<uint>();

            labelItems.Changed(0, ref lastUsedValues.aLabels, ref previousLabels);
            lastUsedValues.uiVisibility = CurrentVisibility();
            if (currentSelectedApprovers != null)
            {
                // Approvers are stored by their position in currentSelectedApprovers; for example,
                // selected entries 0 and 2 add 0 and 2. They are appended to whatever aApprovers
                // already holds.
                for (int iIndex = 0; iIndex < currentSelectedApprovers.Length; iIndex++)
                {
                    if (currentSelectedApprovers[iIndex].Selected)
                    {
                        lastUsedValues.aApprovers.Add((UInt32)iIndex);
                    }
                }
            }

            // Marks the record as usable, which ApplyLastUsedValues and the apply button check
            // before doing anything.
            lastUsedValues.HasData = true;
        }

        /// <summary>
        /// Toggles between two states. When lastUsedValuesApplied is false, the stored last-used
        /// values are copied into the controls. When it is true, the controls go back to the
        /// original or default values. The flag is flipped at the end of each call.
        /// </summary>
        private void ApplyLastUsedValues()
        {
            if (lastUsedValues?.HasData == false)
            {
                return;
            }

            // True when the previous call applied the stored values, so this call resets them.
            bool resetValues = lastUsedValuesApplied;

            BC_Project project = Globals.mDataModel.GetActiveProject();

            if (resetValues)
            {
                // Resetting the type selects the project field's default option rather than a
                // stored original.
                BC_FieldId id = BC_FieldId.fieldIdType;
                BC_Field field = project.GetFieldById(id);
                try
                {
                    SelectComboSelectField(cmbType, field.GetDefaultOptionIndex());
                }
                catch { }
            }
            else
            {
                try
                {
                    SelectComboSelectField(cmbType, (uint)lastUsedValues.iType);
                }
                catch { }
            }

            // Change event needs to be switched-off temporarily, since it 
            // would reset the Milestone-values
            try
            {
                // Detaching before the area selection and attaching afterwards leaves exactly one
                // cmbArea_SelectedIndexChanged handler attached, because removing a handler that
                // is not attached does nothing.
                this.cmbArea.SelectedIndexChanged -= new EventHandler(this.cmbArea_SelectedIndexChanged);
            }
            catch { }

            try
            {
                SelectComboSelectField(cmbArea, (uint)(resetValues ? iOrgArea : lastUsedValues.iArea));
            }
            catch { }

            try
            {
                this.cmbArea.SelectedIndexChanged += new EventHandler(this.cmbArea_SelectedIndexChanged);
            }
            catch { }

            try
            {
                SelectComboSelectField(cmbMilestone, (resetValues ? uiOrgMilestone : lastUsedValues.uiMilestone));
            }
            catch { }

            try
            {
                // On reset, priority returns to the project's default issue priority index.
                SelectComboSelectField(cmbPriority, (resetValues ? project.GetDefaultIssuePriorityIndex() : lastUsedValues.uiPriority));
            }
            catch { }

            try
            {
                SelectComboSelectField(cmbAssignedTo, (resetValues ? uiOrgUserIndex : lastUsedValues.uiUserIndex));
            }
            catch { }

            // If the index selected nothing, the stored or original user name is typed into the
            // editable combo instead, provided it is not blank.
            if (this.cmbAssignedTo.SelectedIndex == -1)
            {
                var user = resetValues ? sOrgUser : lastUsedValues.sUser;
                if (!string.IsNullOrWhiteSpace(user))
                {
                    cmbAssignedTo.Text = user;
                }
            }

            {
                if (resetValues)
                {
                    if (uiOrgDeadline > 0)
                    {
                        try
                        {
                            // The deadline is stored as seconds since 1970-01-01 and reduced to
                            // its date. For example, 86400 gives the day after that start date,
                            // formatted as day-month-year. An out-of-range value falls into the
                            // catch and becomes no deadline.
                            DateTime epochDate = new DateTime(1970, 1, 1);
                            epochDate = epochDate.AddSeconds(uiOrgDeadline);
                            DateTime date = epochDate.Date;
                            this.sCurrentDeadline = String.Format("{0:dd-MM-yyyy}", date);
                        }
                        catch
                        {
                            this.sCurrentDeadline = Globals.NO_DEADLINE;
                        }
                    }
                    else
                    {
                        // Without an original timestamp, the original deadline string is used, or
                        // the no-deadline marker when that string is blank.
                        this.sCurrentDeadline = string.IsNullOrWhiteSpace(sOrgDeadline) ? Globals.NO_DEADLINE : sOrgDeadline;
                    }
                }
                else
                {
                    if (lastUsedValues.uiDeadline > 0)
                    {
                        try
                        {
                            DateTime epochDate = new DateTime(1970, 1, 1);
                            epochDate = epochDate.AddSeconds(lastUsedValues.uiDeadline);
                            DateTime date = epochDate.Date;
                            this.sCurrentDeadline = String.Format("{0:dd-MM-yyyy}", date);
                        }
                        catch
                        {
                            this.sCurrentDeadline = Globals.NO_DEADLINE;
                        }
                    }
                    else
                    {
                        this.sCurrentDeadline = Globals.NO_DEADLINE;
                    }
                }
                // Reapplies sCurrentDeadline to the date controls after either branch has changed
                // it.
                this.SetDateControl(null);
            }

            // OK is re-evaluated because the applied values can fill or empty mandatory fields.
            EnableDisableOKButton();

            if (customField1ComboBox.Enabled)
            {
                try
                {
                    SelectComboSelectField(customField1ComboBox, (uint)(resetValues ? iOrgCustomField1 : lastUsedValues.iCustomField1));
                }
                catch { }
            }

            if (customField2ComboBox.Enabled)
            {
                try
                {
                    SelectComboSelectField(customField2ComboBox, (uint)(resetValues ? iOrgCustomField2 : lastUsedValues.iCustomField2));
                }
                catch { }
            }

            if (customField3TextBox.Enabled)
            {
                try
                {
                    // Null stored texts become empty strings so the text box never receives null.
                    this.customField3TextBox.Text = resetValues ? sOrgCustomField3 ?? string.Empty : lastUsedValues.sCustomField3 ?? string.Empty;
                }
                catch { }
            }

            if (customField4TextBox.Enabled)
            {
                try
                {
                    this.customField4TextBox.Text = resetValues ? sOrgCustomField4 ?? string.Empty : lastUsedValues.sCustomField4 ?? string.Empty;
                }
                catch { }
            }

            {
                try
                {
                    SelectComboSelectField(cmbVisibility, (resetValues ? uiOrgVisibility : lastUsedValues.uiVisibility));
                }
                catch { }
            }

            // labels
            if (resetValues)
            {
                // Reset deselects every label item and restores the original labels text.
                foreach (LabelItem labelItem in this.labelItems.items)
                {
                    labelItem.CurrentState = SelectedState.SelectedNone;
                }

                try
                {
                    richTextLabels.Text = sOrgLabels ?? string.Empty;
                }
                catch { }
            }
            else
            {
                // Each stored label index is compared with every label item, and matching items
                // are fully selected before the dropdown is refreshed.
                foreach (UInt32 labelIndex in lastUsedValues.aLabels)
                {
                    foreach (LabelItem labelItem in labelItems.items)
                    {
                        if (labelItem.LabelIndex == labelIndex)
                        {
                            labelItem.SelectAll();
                        }
                    }
                }
                UpdateLabelsDropdown();
            }

            // approvers
            if (resetValues && currentSelectedApprovers != null)
            {
                // Reset clears both the selected and approved marks on every approver.
                foreach (BC_AddOnApprover approver in currentSelectedApprovers)
                {
                    approver.Selected = false;
                    approver.Approved = false;
                }
            }
            else
            {
                // Applying marks each stored index as selected in both the current and the
                // original approver arrays. This else branch also runs on reset when
                // currentSelectedApprovers is null.
                foreach (var approverIndex in lastUsedValues.aApprovers)
                {
                    currentSelectedApprovers[(int)approverIndex].Selected = true;
                    originalSelectedApprovers[(int)approverIndex] = true;
                }
            }
            RefreshApprovers();

            SharedAnalytics.TrackEvent("Issue management", resetValues ? "Reset last used values" : "Apply last used values");

            // Flipping here makes the next button click do the opposite action.
            this.lastUsedValuesApplied = !this.lastUsedValuesApplied;
        }

        /// <summary>
        /// After the toggle, the label and button text reflect the new state: once values are
        /// applied the button offers reset, and after a reset it offers apply again. The info label
        /// is hidden after the first click.
        /// </summary>
        private void btnApplyValues_Click(object sender, EventArgs e)
        {
            if (lastUsedValues?.HasData == false)
            {
                return;
            }
            ApplyLastUsedValues();
            this.lblTopAction.Text = NormalizeSingleLineLabelText(lastUsedValuesApplied ?  PRIVIVEX.Localization.GetText(Globals.TEXT_LAST_USED_VALUES_ARE_APPLIED) : PRIVIVEX.Localization.GetText(Globals.TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE));
            this.btnApplyValues.Text = lastUsedValuesApplied ? PRIVIVEX.Localization.GetText(Globals.GUI_RESET_VALUES) : PRIVIVEX.Localization.GetText(Globals.GUI_APPLY_VALUES);
            this.lblApplyValuesInfo.Visible = false;
            this.RearrangeTopActionsControls();
        }

        /// <summary>
        /// Walks the comments from FindOldestComment through NextOldestComment. For every comment
        /// that has a viewpoint, it overwrites pComm and sViewpointGuid, so the last one in walk
        /// order wins. If no comment has a viewpoint, both fields keep their previous values.
        /// </summary>
        private void SetViewpointGuidOfOlderComment(BC_Issue outIssue)
        {
            UInt32 uiCommentIndex = 0;
            if ((outIssue.FindOldestComment(ref uiCommentIndex)))
            {
                do
                {
                    if (outIssue.GetCommentByIndex(uiCommentIndex).HasViewPoint())
                    {
                        pComm = outIssue.GetCommentByIndex(uiCommentIndex);
                        sViewpointGuid = pComm.GetViewPointGuid();
                    }
                }
                while (outIssue.NextOldestComment(ref uiCommentIndex));
            }
        }

        /// <summary>
        /// A successful capture clears sViewpointGuid, so at save time a fresh viewpoint is built
        /// from the current view instead of binding an older one. The buttons are refreshed whether
        /// or not the capture succeeded.
        /// </summary>
        private void btnTakeSnapshot_Click(object sender, EventArgs e)
        {
            if (TakeSnapshot() == true)
            {
                // no replacement: make a new viewpoint (with snapshot), so use old viewpoint
                bSnapshotReplaced = false;

                // snapshot available
                bViewpointPresent = true;
                bSnapshotPresent = true;

                // marked changed for editing purposes
                bViewpointChanged = true;
                bSnapshotChanged = true;
                sViewpointGuid = "";
            }
            SetViewpointButtons();
        }

        /// <summary>
        /// Succeeds only when the clipboard holds an image and the preview still has an image after
        /// cropping. Clipboard exceptions are swallowed and give false. currentImage is replaced
        /// before the result is known.
        /// </summary>
        private bool PasteClipboardToSnapshot()
        {
            Boolean RetVal = false;
            try
            {
                if (Clipboard.ContainsImage())
                {
                    currentImage = Clipboard.GetImage();
                    pictPreview.Image = currentImage;
                    Globals.CropImageToFillPicturebox(ref pictPreview);
                    if (pictPreview.Image != null)
                    {
                        RetVal = true;
                    }
                }
            }
            catch { }

            return RetVal;
        }

        /// <summary>
        /// Leaves sViewpointGuid and bViewpointPresent as they are. At save, a bound guid together
        /// with bSnapshotReplaced creates a duplicate of that viewpoint carrying the new picture.
        /// </summary>
        private void btnChangeSnapshot_Click(object sender, EventArgs e)
        {
            if (ChangeSnapshot() == true)
            {
                // replacement: use only snapshot, discard viewpoint
                bSnapshotReplaced = true;
                // snapshot available
                bSnapshotPresent = true;
                // marked changed for editing purposes
                bSnapshotChanged = true;
            }
            SetViewpointButtons();
        }

        /// <summary>
        /// The flags and buttons change only on success. A failed paste leaves everything as it was
        /// and shows the paste error.
        /// </summary>
        private void btnPasteSnapshot_Click(object sender, EventArgs e)
        {
            if (PasteClipboardToSnapshot() == true)
            {
                // replacement: use only snapshot, discard viewpoint
                bSnapshotReplaced = true;
                // snapshot available
                bSnapshotPresent = true;
                // marked changed for editing purposes
                bSnapshotChanged = true;
                SetViewpointButtons();
                return;
            }
            MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ERROR_PASTING_SNAPSHOT), Globals.GUI_JALTATRA_BCF_MANAGER,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same flag handling as changing or pasting a snapshot; the buttons are refreshed in both
        /// outcomes.
        /// </summary>
        private void btnEditSnapshot_Click(object sender, EventArgs e)
        {
            if (EditSnapshot() == true)
            {
                // replacement: use only snapshot, discard viewpoint
                bSnapshotReplaced = true;
                // snapshot available
                bSnapshotPresent = true;
                // marked changed for editing purposes
                bSnapshotChanged = true;
            }
            SetViewpointButtons();
        }

        /// <summary>
        /// Clears the image, both presence flags and the guid, and marks both parts as changed and
        /// the viewpoint as deleted. A later save therefore attaches no viewpoint, only the comment
        /// text.
        /// </summary>
        private void btnDeleteSnapshot_Click(object sender, EventArgs e)
        {
            currentImage = null;
            pictPreview.Image = null;
            pictPreview.Invalidate();
            bSnapshotReplaced = false;
            bSnapshotPresent = false;
            bSnapshotChanged = true;
            // no snapshot -> no complete viewpoint
            bViewpointDeleted = true;
            bViewpointPresent = false;
            bViewpointChanged = true;
            sViewpointGuid = "";
            SetViewpointButtons();
        }

        /// <summary>
        /// Does nothing unless the issue allows creating comments. Exceptions go to
        /// Globals.HandleException instead of propagating to the caller.
        /// </summary>
        private void AddCommentAndViewpointToIssue(ref BC_Issue bcIssue, string sPicturePath)
        {
            if (bcIssue.IsOperationAllowed(BC_Operation.operationIssueCreateComment))
            {
                try
                {

                    // The text is trimmed first, so whitespace alone with no viewpoint or snapshot
                    // adds no comment.
                    if ((txtComment.Text.Trim().Length > 0) || bViewpointPresent || bSnapshotPresent)
                    {
                        // only save change
                        BC_Comment comment = bcIssue.CreateComment();
                        comment.SetText(txtComment.Text.Trim());
                        if (bViewpointPresent)
                        {
                            // A non-empty guid means an existing viewpoint is bound by reference
                            // instead of copied.
                            if (!string.IsNullOrEmpty(sViewpointGuid))
                            {
                                // only bind the complete viewpoint
                                comment.SetViewPointGuid(sViewpointGuid);

                                // possible thumbnail replacement
                                if (bSnapshotReplaced)
                                {
                                    // a new snap-shot for the repeated complete viewpoint
                                    BC_ViewPoint viewpoint = comment.CreateDuplicateViewPoint();
                                    SaveSnapshot(ref viewpoint, sPicturePath);
                                }
                            }
                            else
                            {
                                // create a new snapshot inclusive new viewpoint
                                BC_ViewPoint viewpoint = comment.CreateViewPointWithSortedComponents();
                                SaveView(ref viewpoint);
                                SaveSnapshot(ref viewpoint, sPicturePath);
                            }
                        }
                        else if (bSnapshotPresent)
                        {
                            //committing snapshot only...
                            BC_ViewPoint viewpoint = comment.CreateViewPointWithSortedComponents();
                            SaveSnapshot(ref viewpoint, sPicturePath);
                        }
                    }
                }
                catch (Exception e)
                {
                    Globals.HandleException(e);
                }
            }
        }


    }
}
