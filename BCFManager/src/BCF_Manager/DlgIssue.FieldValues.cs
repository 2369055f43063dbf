/*
 * Manages the issue dialog's fields: it places the bottom buttons and the status label, reads each
 * field's current value from its control, and fills the assignee, notification and approver lists
 * for adding or editing issues. The notification and approver combo boxes act as multi-select
 * lists: clicking an item toggles a flag in an array that runs parallel to the combo's items. A
 * Refresh method then rewrites the matching read-only text box from those flags. Almost every
 * change handler ends in EnableDisableOKButton. SetProperties records the starting values as the
 * sOrg/iOrg/uiOrg fields, and the MultiEdit methods set shared values, or blank controls and
 * sentinels, when several issues are edited together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
    partial class DlgIssue : Form
    {
        /// <summary>
        /// Lays the bottom controls out from right to left, starting at the right edge of
        /// grpCommentSnapshot. Each visible control's right edge is placed on the running position,
        /// which then moves left by that control's width plus 8. The call order sets the visual
        /// order: btnCancel ends up rightmost and lblMandatoryFields leftmost. Hidden buttons take
        /// no space, so the visible ones close up without gaps.
        /// </summary>
        private void RearrangeIssueButtons()
        {
            int iRightPosition = 0;
            int iWidth = 0;
            GetControlPosition(grpCommentSnapshot, ref iRightPosition, ref iWidth);

            // Starts one pixel past the group box's right edge. For example, a group at X=400 with
            // width 100 gives 501, so btnCancel's right edge is placed at 501.
            iRightPosition = iRightPosition + 1;
            iRightPosition = MoveVisibleButtonPosition(btnCancel, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnSetDisapproved, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnSetApproved, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnSetReopen, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnSetClosed, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnSetActive, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnResolveAndClose, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnSetResolved, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(btnOk, iRightPosition);
            iRightPosition = MoveVisibleButtonPosition(lblMandatoryFields, iRightPosition);
            // The mandatory-field labels are hidden only after the layout above. If
            // lblMandatoryFields was visible, it was still moved; it just does not show in comment
            // modes.
            if (copyToDoStatus == Globals.IssueCreationStatus.AddComment || copyToDoStatus == Globals.IssueCreationStatus.EditComment)
            {
                lblMandatoryFields.Visible = false;
                lblMandatoryFieldsStar.Visible = false;
            }
            // Places the star just left of lblMandatoryFields, with a 1-pixel gap and the same Y.
            // The star's width is measured from its text and font, so it stays attached after the
            // label moves.
            int starSize = TextRenderer.MeasureText(lblMandatoryFieldsStar.Text, lblMandatoryFieldsStar.Font).Width;
            lblMandatoryFieldsStar.Location = new Point(lblMandatoryFields.Location.X - starSize - 1, lblMandatoryFields.Location.Y);
        }

        /// <summary>
        /// Puts the favorites icon 5 pixels right of the help button, lowered by 5 pixels, with the
        /// status label 5 pixels after it. When the icon has no image, it is hidden and the status
        /// label takes its place next to the help button.
        /// </summary>
        private void RearangeIssueStatusAndFavorites()
        {
            const int buttonSpacing = 5;
            if (pbFavorites.Image == null)
            {
                pbFavorites.Visible = false;
                lblIssueStatus.Location = new Point(btnHelp.Location.X + btnHelp.Width + buttonSpacing, btnHelp.Location.Y + 5);
                return;
            }

            pbFavorites.Visible = true;
            pbFavorites.Location = new Point(btnHelp.Location.X + btnHelp.Width + buttonSpacing, btnHelp.Location.Y + 5);
            lblIssueStatus.Location = new Point(pbFavorites.Location.X + pbFavorites.Width + buttonSpacing, pbFavorites.Location.Y);
        }

        /// <summary>
        /// Returns a control's right edge (X plus width) and its width through the ref parameters.
        /// </summary>
        private void GetControlPosition(Control ctrl, ref int iRightPosition, ref int iWidth)
        {
            iRightPosition = ctrl.Location.X + ctrl.Width;
            iWidth = ctrl.Width;
        }

        /// <summary>
        /// Moves a visible control horizontally so its right edge sits on iRightPosition. It
        /// returns the right edge for the next control to the left. An invisible control is not
        /// moved, and the position comes back unchanged.
        /// </summary>
        private int MoveVisibleButtonPosition(Control ctrl, int iRightPosition)
        {
            // align to the right position
            int iNewRightPosition = iRightPosition;
            if (ctrl.Visible)
            {
                int iOldRightPosition = 0;
                int iOldWidth = 0;
                GetControlPosition(ctrl, ref iOldRightPosition, ref iOldWidth);

                // Only the X coordinate shifts. With a right edge of 480 and a target of 501, the
                // control moves 21 pixels right. The returned position is then 501 minus the width
                // minus 8.
                int iMoveX = iRightPosition - iOldRightPosition;
                ctrl.Location = new Point(ctrl.Location.X + iMoveX, ctrl.Location.Y);
                iNewRightPosition = iNewRightPosition - iOldWidth;
                iNewRightPosition = iNewRightPosition - 8; // add spacing between buttons
            }

            return iNewRightPosition;
        }

        private string CurrentTitle()
        {
            return txtSubjectTopic.Text;
        }
        /// <summary>
        /// Returns the description with Globals.WINDOWS_LF replaced by Globals.NORMAL_LF. This is
        /// the reverse of the replacement SetDescriptionControlForMultiEdit makes when it loads the
        /// text box.
        /// </summary>
        private string CurrentDescription()
        {
            string sDescription = txtDescription.Text;
            sDescription = sDescription.Replace(Globals.WINDOWS_LF, Globals.NORMAL_LF);
            return sDescription;
        }
        /// <summary>
        /// Returns the bound value of the selected visibility entry, or 0 when the list is empty or
        /// the value can't be unboxed to uint.
        /// </summary>
        private uint CurrentVisibility()
        {
            uint visibility = 0;
            if (cmbVisibility.Items.Count > 0)
            {
                try
                {
                    // SelectedValue is an object and must hold a boxed uint for the cast to work.
                    // Any exception is swallowed, and visibility keeps its default of 0.
                    visibility = (uint)(cmbVisibility.SelectedValue != null ? cmbVisibility.SelectedValue : 0);
                }
                catch (Exception) { }
            }
            return visibility;
        }
        /// <summary>
        /// Returns the selected type's list-item Index as an int, or -1 when the list is empty or
        /// nothing is selected. With SelectedIndex at -1, the item lookup throws, and the catch
        /// keeps -1.
        /// </summary>
        private int CurrentType()
        {
            int type = -1;
            if (cmbType.Items.Count > 0)
            {
                try
                {
                    type = (int)((BC_ListItem)cmbType.Items[cmbType.SelectedIndex]).Index;
                }
                catch (Exception) { }
            }
            return type;
        }
        /// <summary>
        /// Works like CurrentType for a custom select field: the selected item's Index, or -1 for
        /// an empty list or no selection.
        /// </summary>
        private int CurrentCustomFieldValue(ComboBox customFieldBox)
        {
            int iValue = -1;
            if (customFieldBox.Items.Count > 0)
            {
                try
                {
                    iValue = (int)((BC_ListItem)customFieldBox.Items[customFieldBox.SelectedIndex]).Index;
                }
                catch (Exception) { }
            }
            return iValue;
        }
        /// <summary>
        /// Returns the selected area's Index. It returns -1 for an empty list or no selection,
        /// including after SetAreaControlForMultiEdit clears the combo for differing areas.
        /// </summary>
        private int CurrentArea()
        {
            int iNewArea = -1;
            if (cmbArea.Items.Count > 0)
            {
                try
                {
                    iNewArea = (int)((BC_ListItem)cmbArea.Items[cmbArea.SelectedIndex]).Index;
                }
                catch (Exception) { }
            }
            return iNewArea;
        }
        /// <summary>
        /// Returns the selected milestone's Index. It returns 0 when the list is empty or nothing
        /// is selected, so 0 here can mean either index 0 or no selection.
        /// </summary>
        private uint CurrentMilestone()
        {
            uint milestone = 0;
            if (cmbMilestone.Items.Count > 0)
            {
                try
                {
                     milestone = ((BC_ListItem)cmbMilestone.Items[cmbMilestone.SelectedIndex]).Index;
                }
                catch (Exception) { }
            }
            return milestone;
        }
        /// <summary>
        /// Reads priority through SelectedValue, which follows the combo's ValueMember, rather than
        /// through an item's Index. A failed unbox or an empty list gives 0.
        /// </summary>
        private uint CurrentPriority()
        {
            uint priority = 0;
            if (cmbPriority.Items.Count > 0)
            {
                try
                {
                    priority = (uint)cmbPriority.SelectedValue;
                }
                catch (Exception) { }
            }
            return priority;
        }
        /// <summary>
        /// Returns the selected assignee entry, or null when the list is empty or nothing is
        /// selected. Unlike the other readers, it checks SelectedIndex before indexing, and it
        /// reports unexpected failures through Globals.HandleException.
        /// </summary>
        private BC_ListItem CurrentUser()
        {
            BC_ListItem currentUser = null;
            if (cmbAssignedTo.Items.Count > 0 && cmbAssignedTo.SelectedIndex != -1)
            {
                try
                {
                    currentUser = (BC_ListItem)cmbAssignedTo.Items[cmbAssignedTo.SelectedIndex];
                }
                catch (Exception ex) { Globals.HandleException(ex); }
            }
            return currentUser;
        }
        /// <summary>
        /// Gives the selected assignee's label, or the trimmed typed text of the editable combo
        /// when no entry is selected.
        /// </summary>
        private string CurrentUserName()
        {
            string sUsername = "";
            BC_ListItem assignedUser = CurrentUser();
            if (assignedUser != null)
            {
                sUsername = assignedUser.Label;
            }
            else
            {
                sUsername = cmbAssignedTo.Text.Trim();
            }
            return sUsername;
        }
        /// <summary>
        /// Gives the selected assignee's Index. With no selection, it looks for an entry whose
        /// label exactly equals the trimmed typed text.
        /// </summary>
        private uint CurrentUserIndex()
        {
            uint index = 0;
            BC_ListItem assignedUser = CurrentUser();
            if (assignedUser != null)
            {
                index = assignedUser.Index;
            }
            else
            {
                // The loop doesn't stop at the first match, so with duplicate labels the last one
                // wins. When nothing matches, the result stays 0, which is also a real user index.
                foreach (BC_ListItem item in cmbAssignedTo.Items)
                {
                    if (string.Equals(item.Label, cmbAssignedTo.Text.Trim()))
                    {
                        index = item.Index;
                    }
                }
            }

            return index;
        }
        /// <summary>
        /// Returns the deadline as whole seconds since 1970-01-01 at midnight of the picked day. It
        /// returns 0 when the picker is disabled or IssueHasNoDeadline reports no deadline.
        /// </summary>
        private uint CurrentDeadline()
        {
            uint ui_currentDeadline = 0;
            if (dtpDeadline.Enabled == true && !IssueHasNoDeadline())
            {
                try
                {
                    // Date drops the time of day, so 1970-01-02 15:30 yields 86400.
                    TimeSpan deadline = (dtpDeadline.Value.Date - new DateTime(1970, 1, 1));
                    ui_currentDeadline = (uint)deadline.TotalSeconds;
                }
                catch (Exception) { }
            }
            return ui_currentDeadline;
        }
        private string CurrentComment()
        {
            return txtComment.Text;
        }
        /// <summary>
        /// Labels are trimmed, so leading or trailing spaces alone don't count as a change when
        /// compared with sOrgLabels.
        /// </summary>
        private string CurrentLabels()
        {
            return richTextLabels.Text.Trim();
        }
        private string CurrentNotifiedUsers()
        {
            return txtNotification.Text;
        }
        private string CurrentApprovers()
        {
            return txtApprovers.Text;
        }

        /// <summary>
        /// This handler and the similar ones below only re-run EnableDisableOKButton, so the OK
        /// button always reflects the latest field values.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void customField1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void customField2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void customField3TextBox_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void customField4TextBox_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void cmbPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        /// <summary>
        /// When a new issue is being added, choosing an area assigns that area's responsible user,
        /// if there is one who can become owner. In edit and comment modes the assignee is left
        /// alone, but the OK state is still re-checked.
        /// </summary>
        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            BC_ListItem selectedArea = (BC_ListItem)cmbArea.SelectedItem;
            if (selectedArea != null && copyToDoStatus == Globals.IssueCreationStatus.AddIssue)
            {
                uint selectedAreaIndex = selectedArea.Index;
                string areaResponsibleUserGuid = GetResponsibleUserGuidByAreaIndex(selectedAreaIndex);
                if (!string.IsNullOrEmpty(areaResponsibleUserGuid))
                {
                    // Changing cmbAssignedTo.SelectedIndex inside SetAssignedUserByGuid raises the
                    // assignee change handler as well.
                    SetAssignedUserByGuid(areaResponsibleUserGuid);
                }
            }
            EnableDisableOKButton();
        }

        /// <summary>
        /// Selects the first assignee entry with the given GUID. If no entry matches, the current
        /// selection is kept.
        /// </summary>
        private void SetAssignedUserByGuid(string Guid)
        {
            for (int i = 0; i < cmbAssignedTo.Items.Count; i++)
            {
                if (Guid == ((BC_ListItem)cmbAssignedTo.Items[i]).GUID)
                {
                    cmbAssignedTo.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Looks the area up in the active project. It returns an empty string when the area has no
        /// responsible user, or when that user can't become owner.
        /// </summary>
        private string GetResponsibleUserGuidByAreaIndex(uint areaIndex)
        {
            string areaResponsibleUserGuid = string.Empty;
            BC_Project selectedProject = Globals.mDataModel.GetActiveProject();
            if (selectedProject.HasAreaResponsibleUserByIndex(areaIndex) && selectedProject.GetAreaResponsibleUserByIndex(areaIndex).CanBecomeOwner())
            {
                areaResponsibleUserGuid = selectedProject.GetAreaResponsibleUserByIndex(areaIndex).GetGuid();
            }
            return areaResponsibleUserGuid;
        }

        private void cmbAssignedTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void cmbAssignedTo_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void cmbVisibility_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        private void txtComment_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        /// <summary>
        /// Owner-draws a combo item, drawing its label in bold when its flag in currentSelection is
        /// true. Callers pass e.Index, so the flag array must run parallel to the combo's items.
        /// Drawing errors, such as e.Index of -1 for an empty list, are swallowed.
        /// </summary>
        private void HighlightComboItems(ComboBox combo, bool[] currentSelection, DrawItemEventArgs e, int Index)
        {
            try
            {
                using (SolidBrush br = new SolidBrush(e.ForeColor))
                {
                    Font fontToUse = e.Font;
                    if (currentSelection != null && currentSelection[Index])
                    {
                        fontToUse = new Font(fontToUse, FontStyle.Bold);
                    }
                    // The background is drawn before the text and the focus rectangle after it, so
                    // selection highlighting and keyboard focus still show in owner-draw mode.
                    e.DrawBackground();
                    BC_ListItem item = (BC_ListItem)combo.Items[e.Index];
                    e.Graphics.DrawString(item.Label, fontToUse, br, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the notification list from the project's users. A user is listed only if they
        /// can be notified and may both add and remove notified users. Each entry's Index is the
        /// user's project index. The flag array is sized to the final list, and it is pre-marked
        /// from the issue's notified users only when a single existing issue is shown.
        /// RefreshNotifications then fills the text box.
        /// </summary>
        private void FillNotifications(ref BC_Project project, ref List<BC_Issue> issues)
        {
            uint num = project.GetNumberOfUsers();
            cmbNotification.Items.Clear();
            txtNotification.Clear();
            bool issuesBundleContainsSingleIssue = issues.Count == 1;
            for (uint i = 0; i < num; i++)
            {
                BC_User user = project.GetUserByIndex(i);
                if (user.CanBeNotified() &&
                    user.IsOperationAllowed(BC_Operation.operationIssueCreateNotifiedUser) &&
                    user.IsOperationAllowed(BC_Operation.operationIssueRemoveNotifiedUser))
                {
                    string item = Globals.GetUserName(project, i, true);
                    int insertAtIndex = -1;
                    if (cmbNotification.Items.Count > 0)
                    {
                        for (int j = 0; j < cmbNotification.Items.Count; j++)
                        {
                            // Insertion sort by label: each new entry goes before the first label
                            // that compares greater. Existing ["Anna", "Carl"] plus "Bob" gives
                            // ["Anna", "Bob", "Carl"]. Equal labels keep the project's user order.
                            if (((BC_ListItem)cmbNotification.Items[j]).Label.CompareTo(item) > 0)
                            {
                                insertAtIndex = j;
                                break;
                            }
                        }
                    }
                    if (insertAtIndex > -1)
                    {
                        cmbNotification.Items.Insert(insertAtIndex, new BC_ListItem(item, i, user.GetGuid()));
                    }
                    else
                    {
                        cmbNotification.Items.Add(new BC_ListItem(item, i, user.GetGuid()));
                    }
                }
            }
            cmbNotification.DisplayMember = "Label";
            cmbNotification.ValueMember = "Index";
            Globals.SetDropDownWidth(ref cmbNotification, 170);
            // Parallel to cmbNotification's items. It must be recreated here because the item
            // count changes on every fill.
            currentSelectedNotifications = new bool[cmbNotification.Items.Count];
            // When adding an issue, or when editing several issues, no user starts flagged.
            // Otherwise each notified user of the issue is matched by GUID; a notified user who
            // isn't listed is skipped.
            if (issuesBundleContainsSingleIssue && copyToDoStatus != Globals.IssueCreationStatus.AddIssue)
            {
                for (uint k = 0; k < issues[0].GetNumberOfNotifiedUsers(); k++)
                {
                    string itemGuid = issues[0].GetNotifiedUserByIndex(k).GetGuid();
                    for (int j = 0; j < cmbNotification.Items.Count; j++)
                    {
                        if (((BC_ListItem)cmbNotification.Items[j]).GUID == itemGuid)
                        {
                            currentSelectedNotifications[j] = true;
                            break;
                        }
                    }
                }
            }
            RefreshNotifications();
        }

        /// <summary>
        /// Picking an entry toggles that user's flag instead of replacing a single choice, so the
        /// combo works as a multi-select list. Failures, such as an index of -1, go to
        /// Globals.HandleException.
        /// </summary>
        private void cmbNotification_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                uint selectedIndex = (uint)cmbNotification.SelectedIndex;
                currentSelectedNotifications[selectedIndex] = !currentSelectedNotifications[selectedIndex];
                RefreshNotifications();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Rewrites txtNotification from the flags in list order, separated by commas. Flags [true,
        /// false, true] over A, B, C give "A, C". Runs EnableDisableOKButton afterwards.
        /// </summary>
        private void RefreshNotifications()
        {
            txtNotification.Text = "";
            for (uint i = 0; i < currentSelectedNotifications.Length; i++)
            {
                if (currentSelectedNotifications[i] == true)
                {
                    string labelCurrentNotification = ((BC_ListItem)cmbNotification.Items[(int)i]).Label;
                    if (Globals.IsNullOrWhiteSpace(txtNotification.Text))
                    {
                        txtNotification.Text = txtNotification.Text + labelCurrentNotification;
                    }
                    else
                    {
                        txtNotification.Text = txtNotification.Text + ", " + labelCurrentNotification;
                    }
                }
            }
            EnableDisableOKButton();
        }

        /// <summary>
        /// Draws flagged notification users in bold by passing currentSelectedNotifications to
        /// HighlightComboItems.
        /// </summary>
        private void cmbNotification_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ComboBox comboSender = (ComboBox)sender;
                int itemIndex = e.Index;
                HighlightComboItems(comboSender, currentSelectedNotifications, e, itemIndex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the assignee list and picks the entry to preselect. selectName holds the GUID of
        /// the user to select; it starts as the project author. The list holds every user who can
        /// become owner. Outside add mode it also holds the preselected user, so an existing owner
        /// without that right still appears. An optional unassigned entry is kept at the top, and
        /// the rest is sorted.
        /// </summary>
        private void FillAssigned(ref BC_Project project, ref List<BC_Issue> issues, Globals.IssueCreationStatus todoStatus)
        {
            cmbAssignedTo.Items.Clear();
            List<BC_ListItem> items = new List<BC_ListItem>();

            // issuesHaveAllNoOwner is only computed when editing, so in other modes the unassigned
            // entry depends only on the project allowing it and on the owner field not being
            // mandatory.
            bool ownerBecomesMandatory = project.GetFieldById(BC_FieldId.fieldIdOwner).IsMandatory();
            bool issuesHaveAllNoOwner = false;

            sEnumError = string.Empty;
            int num_assignedItems =  0;
            uint num_users = project.GetNumberOfUsers();
            string selectName = project.GetAuthor().GetGuid();

            // When editing, the common owner is preselected if every issue shares issues[0]'s
            // owner index; otherwise the author is. If issues[0] has no owner, selectName becomes
            // empty, which matches the unassigned entry's empty GUID.
            if (todoStatus == Globals.IssueCreationStatus.EditIssue)
            {
                issuesHaveAllNoOwner = issues.All(i => !i.HasOwner());
                if (issues[0].HasOwner())
                {
                    uint assigned = issues[0].GetOwnerIndex();
                    selectName = issues.All(i => i.HasOwner() && i.GetOwnerIndex() == assigned) ? issues[0].GetOwner().GetGuid() : project.GetAuthor().GetGuid();
                }
                else
                {
                    selectName = "";
                }
            }
            bool revokedError = false;

            bool issuesBundleContainsSingleIssue = issues.Count == 1;
            // The revoked-assign-right case is detected only for a single existing issue and only
            // when Globals.mWS_Params.IsEnabled. In add mode, the project's responsible user is
            // preselected instead, if they can become owner.
            if (todoStatus != Globals.IssueCreationStatus.AddIssue)
            {
                if (Globals.mWS_Params.IsEnabled)
                {
                    if (issuesBundleContainsSingleIssue)
                    {
                        if (issues[0].HasActiveError() && issues[0].GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedAssignRightRevoked)
                        {
                            revokedError = true;
                        }
                    }
                }
            }
            else
            {
                if (project.HasResponsibleUser())
                {
                    BC_User responsibleUser = project.GetResponsibleUser();
                    if (responsibleUser.CanBecomeOwner())
                    {
                        selectName = responsibleUser.GetGuid();
                    }
                }
            }

            for (uint i = 0; i < num_users; i++)
            {
                BC_User user = project.GetUserByIndex(i);
                if (user.CanBecomeOwner() || ((user.GetGuid() == selectName) && (todoStatus != Globals.IssueCreationStatus.AddIssue)))
                {
                    string userName = Globals.GetUserName(project, i, true);

                    // With the revoked error, the preselected user is left out of the list and
                    // sEnumError is set to a localized message with their name. sEnumError is
                    // cleared at the start of each fill.
                    if (revokedError && (user.GetGuid() == selectName))
                    {
                        sEnumError = PRIVIVEX.Localization.GetText(Globals.TEXT_PUBLISH_ERROR_ASSIGN, userName);
                    }
                    else
                    {
                        items.Add(new BC_ListItem(userName, i, user.GetGuid()));
                        num_assignedItems++;
                    }
                }
            }

            int nSort = 0;
            // The unassigned entry gets Index num_users, one past the last real user index, and an
            // empty GUID. nSort = 1 keeps it out of the sort below.
            if (project.IsUnassignedIssueAllowed() && (!ownerBecomesMandatory || issuesHaveAllNoOwner))
            {
                items.Insert(0, new BC_ListItem(PRIVIVEX.Localization.GetText(Globals.GUI_UNASSIGNED), num_users, ""));
                nSort = 1;
            }
            BC_ListItem[] sortedItems = items.ToArray();
            // Sorts every entry after the first nSort using BC_ListItem's own ordering and copies
            // the result back at offset nSort. The unassigned entry stays at position 0.
            items.Skip(nSort).Take(items.Count - nSort).OrderBy(o => o).ToArray().CopyTo(sortedItems, nSort);

            cmbAssignedTo.DataSource = sortedItems;
            cmbAssignedTo.ValueMember = "Index";
            cmbAssignedTo.DisplayMember = "Label";

            // Selects the first bound entry whose GUID equals selectName. When nothing matches,
            // this loop sets no selection.
            int selectIndex = 0;
            foreach (BC_ListItem item in cmbAssignedTo.Items)
            {
                if (item.GUID == selectName)
                {
                    try
                    {
                        cmbAssignedTo.SelectedIndex = selectIndex;
                        break;
                    }
                    catch (Exception ex) 
                    { 
                        Globals.HandleException(ex);
                    }
                }
                selectIndex++;
            }
        }

        /// <summary>
        /// Builds the approver list and two parallel arrays. currentSelectedApprovers holds each
        /// entry's selected and approved state, and originalSelectedApprovers records which entries
        /// began selected. Users are listed if they can become approvers or already approve the
        /// single edited issue.
        /// </summary>
        private void FillApprovals(ref BC_Project project, ref List<BC_Issue> issues, Globals.IssueCreationStatus todoStatus)
        {
            cmbApprovers.Items.Clear();
            txtApprovers.Clear();
            bool issuesBundleContainsSingleIssue = issues.Count == 1;
            uint num_users = project.GetNumberOfUsers();
            List<BC_ListItem> items = new List<BC_ListItem>();
            BC_ListItem[] sortedItems;

            // The array of current approver GUIDs is empty unless exactly one issue is being
            // edited. In that case it has one slot per approver of issues[0].
            string[] currentSelectedApproversGuids = new string[(issuesBundleContainsSingleIssue && todoStatus == Globals.IssueCreationStatus.EditIssue) ? issues[0].GetNumberOfApprovers() : 0];
            if (issuesBundleContainsSingleIssue && todoStatus == Globals.IssueCreationStatus.EditIssue)
            {
                for (uint i = 0; i < issues[0].GetNumberOfApprovers(); i++)
                {
                    currentSelectedApproversGuids[i] = issues[0].GetApproverByIndex(i).m_pUser.GetGuid();
                }
            }

            for (uint i = 0; i < num_users; i++)
            {
                BC_User user = project.GetUserByIndex(i);
                //check if (1) user can become an approver or (2) user is previously selected as approver 
                if (user.CanBecomeApprover() || currentSelectedApproversGuids.Contains(user.GetGuid()))
                {
                    BC_ListItem userItem = new BC_ListItem(Globals.GetUserName(project, i, true), i, user.GetGuid());
                    // Skips an entry that BC_ListItem's equality already finds in the list.
                    if (!items.Contains(userItem))
                    {
                        items.Add(userItem);
                    }
                }
            }

            sortedItems = items.ToArray();
            // Sorts all entries in BC_ListItem's own ordering; the approver list has no fixed
            // first entry.
            items.OrderBy(o => o).ToArray().CopyTo(sortedItems, 0);
            cmbApprovers.DataSource = sortedItems;
            cmbApprovers.DisplayMember = "Label";
            cmbApprovers.ValueMember = "Index";
            Globals.SetDropDownWidth(ref cmbApprovers, 170);

            // Both arrays are sized to the bound item count, and every entry starts unselected and
            // unapproved.
            currentSelectedApprovers = new BC_AddOnApprover[cmbApprovers.Items.Count];
            originalSelectedApprovers = new List<bool>();
            for (uint i = 0; i < cmbApprovers.Items.Count; i++)
            {
                currentSelectedApprovers[i] = new BC_AddOnApprover(false, false);
                originalSelectedApprovers.Add(false);
            }
            // In edit mode the approvers of issues[0] are matched to entries by GUID. Matches are
            // marked selected, keep their approval state and are recorded as originally selected.
            // GUIDs not in the list are skipped.
            if (todoStatus == Globals.IssueCreationStatus.EditIssue)
            {
                for (uint i = 0; i < issues[0].GetNumberOfApprovers(); i++)
                {
                    BC_Approver approver = issues[0].GetApproverByIndex(i);
                    string currentSelectedApproverGuid = approver.m_pUser.GetGuid();
                    for (int j = 0; j < cmbApprovers.Items.Count; j++)
                    {
                        if (((BC_ListItem)cmbApprovers.Items[j]).GUID == currentSelectedApproverGuid)
                        {
                            currentSelectedApprovers[j].Selected = true;
                            currentSelectedApprovers[j].Approved = approver.m_hasApproved;
                            originalSelectedApprovers[j] = true;
                            break;
                        }
                    }
                }
            }
            RefreshApprovers();
        }

        /// <summary>
        /// Toggles only the Selected flag of the picked approver, so an existing approval is kept
        /// if the user is picked again. The null check covers change events raised before
        /// FillApprovals has created the array.
        /// </summary>
        private void cmbApprovers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (currentSelectedApprovers != null)
                {
                    uint selectedIndex = (uint)cmbApprovers.SelectedIndex;
                    currentSelectedApprovers[selectedIndex].Selected = !currentSelectedApprovers[selectedIndex].Selected;
                    RefreshApprovers();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Rewrites txtApprovers from the selected approvers in list order, marking those who
        /// already approved with a check. For A (approved) and B selected, the text is "A✔, B".
        /// Ends with EnableDisableOKButton.
        /// </summary>
        private void RefreshApprovers()
        {
            txtApprovers.Text = "";
            if (currentSelectedApprovers == null)
            {
                return;
            }
            for (uint i = 0; i < currentSelectedApprovers.Length; i++)
            {
                if (currentSelectedApprovers[i].Selected == true)
                {
                    string labelCurrentApprover = ((BC_ListItem)cmbApprovers.Items[(int)i]).Label;
                    if (currentSelectedApprovers[i].Approved)
                    {
                        labelCurrentApprover = labelCurrentApprover + "✔";
                    }
                    if (!Globals.IsNullOrWhiteSpace(txtApprovers.Text))
                    {
                        txtApprovers.Text = txtApprovers.Text + ", ";
                    }
                    txtApprovers.Text = txtApprovers.Text + labelCurrentApprover;
                }
            }
            EnableDisableOKButton();
        }

        /// <summary>
        /// Copies each approver's Selected flag into a bool array so HighlightComboItems can bold
        /// the picked approvers. The approved state doesn't affect the drawing.
        /// </summary>
        private void cmbApprovers_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                ComboBox comboSender = (ComboBox)sender;
                int itemIndex = e.Index;
                bool[] approvedStates = new bool[currentSelectedApprovers.Length];
                for (uint i = 0; i < currentSelectedApprovers.Length; i++)
                {
                    approvedStates[i] = currentSelectedApprovers[i].Selected;
                }
                HighlightComboItems(comboSender, approvedStates, e, itemIndex);
            }
            catch (Exception)
            {
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                string sLanguageCode = SettingsLanguage.GetUrlApplicationLanguageCode();
                // Opens the help center URL with the current language code appended through the
                // shell, with the whole URL in quotes. Any failure to start it is ignored.
                Process.Start(new ProcessStartInfo("\"" + Globals.TEXT_URL_JALTATRA_HELPCENTER + sLanguageCode + "\"") { UseShellExecute = true });
            }
            catch (Exception)
            {
            }
        }

        private void cmbMilestone_TextChanged(object sender, EventArgs e)
        {
            EnableDisableOKButton();
        }

        #region use-case snapshot
        /// <summary>
        /// Records the starting value of each field so later edits can be compared against it.
        /// Title, description, deadline, comment, labels, notified users and approvers are read
        /// from the controls, so the controls must already be filled. The other values come from
        /// issues[0], or are zero or empty when adding.
        /// </summary>
        private void SetProperties(ref List<BC_Issue> issues, ref BC_Project project, bool addIssue)
        {
            sOrgTitle = this.CurrentTitle();
            sOrgDescription = this.CurrentDescription();
            // In add mode every numeric original is 0 and every text original is empty, regardless
            // of the controls.
            uiOrgVisibility = addIssue == true ? 0 : issues[0].GetVisibility();
            iOrgType = addIssue == true ? 0 : (int)issues[0].GetIssueType();
            iOrgArea = addIssue == true ? 0 : (int)issues[0].GetArea();
            uiOrgMilestone = addIssue == true ? 0 : issues[0].GetMilestone();
            sOrgMilestone = addIssue == true ? string.Empty : project.GetMilestoneLabelByIndex(issues[0].GetMilestone());
            uiOrgPriority = addIssue == true ? 0 : issues[0].GetPriority();
            iOrgCustomField1 = addIssue == true ? 0 : (issues[0].HasCustomSelectField(BC_FieldId.fieldIdCustomSelect1) == true ? (int)issues[0].GetCustomSelectFieldValueById(BC_FieldId.fieldIdCustomSelect1) : 0);
            iOrgCustomField2 = addIssue == true ? 0 : (issues[0].HasCustomSelectField(BC_FieldId.fieldIdCustomSelect2) == true ? (int)issues[0].GetCustomSelectFieldValueById(BC_FieldId.fieldIdCustomSelect2) : 0);
            sOrgCustomField3 = addIssue == true ? "" : (issues[0].HasCustomTextField(BC_FieldId.fieldIdCustomText1) == true ? issues[0].GetCustomTextFieldValueById(BC_FieldId.fieldIdCustomText1) : "");
            sOrgCustomField4 = addIssue == true ? "" : (issues[0].HasCustomTextField(BC_FieldId.fieldIdCustomText2) == true ? issues[0].GetCustomTextFieldValueById(BC_FieldId.fieldIdCustomText2) : "");
            if (addIssue == true)
            {
                uiOrgUserIndex = 0;
                sOrgUser = string.Empty;
            }
            else if (issues[0].HasOwner())
            {
                uiOrgUserIndex = issues[0].GetOwnerIndex();
                sOrgUser = Globals.GetUserName(project, uiOrgUserIndex, true);
            }
            else
            {
                // An existing issue with no owner is recorded with user index uint.MaxValue,
                // distinct from the 0 used when adding.
                uiOrgUserIndex = uint.MaxValue;
                sOrgUser = string.Empty;
            }
            uiOrgDeadline = CurrentDeadline();
            // Keeps only the first 10 characters of the issue's deadline text; Substring throws if
            // the text is shorter. When adding, Globals.NO_DEADLINE is recorded instead.
            sOrgDeadline = addIssue == true ? Globals.NO_DEADLINE : issues[0].GetDeadline().Substring(0, 10);
            sOrgComment = CurrentComment();
            sOrgLabels = CurrentLabels();
            sOrgNotifiedUsers = CurrentNotifiedUsers();
            sOrgApprovers = CurrentApprovers();
            sOrgViewpointGuid = sViewpointGuid;
            bOrgSnapshotReplaced = bSnapshotReplaced;
            bOrgViewpointDeleted = bViewpointDeleted;
        }
        /// <summary>
        /// Prepares the controls for editing several issues at once. Each MultiEdit method shows a
        /// value only when all issues share it and otherwise blanks the control. Several of them
        /// overwrite originals recorded by SetProperties, so calling SetProperties after this would
        /// replace the multi-edit values.
        /// </summary>
        private void SetControlsForMultiEdit(ref List<BC_Issue> issues, ref BC_Project project)
        {
            SetTitleControlForMultiEdit();
            SetStatusControlForMultiEdit(ref issues);
            SetDescriptionControlForMultiEdit(ref issues);
            SetTypeControlForMultiEdit(ref issues);
            SetAreaControlForMultiEdit(ref issues);
            SetMilestoneControlForMultiEdit(ref issues, ref project);
            SetPriorityControlForMultiEdit(ref issues);
            SetAssignedControlForMultiEdit(ref issues, ref project);
            SetApprovalControlForMultiEdit(ref issues);
            SetDateControlForMultiEdit(ref issues);
            SetCustomSelectControlForMultiEdit(ref issues, BC_FieldId.fieldIdCustomSelect1, customField1ComboBox, ref iOrgCustomField1);
            SetCustomSelectControlForMultiEdit(ref issues, BC_FieldId.fieldIdCustomSelect2, customField2ComboBox, ref iOrgCustomField2);
            SetCustomFieldControlForMultiEdit(ref issues, BC_FieldId.fieldIdCustomText1, customField3TextBox, ref sOrgCustomField3);
            SetCustomFieldControlForMultiEdit(ref issues, BC_FieldId.fieldIdCustomText2, customField4TextBox, ref sOrgCustomField4);
        }
        private void SetTitleControlForMultiEdit()
        {
            this.txtSubjectTopic.Text = string.Empty;
        }
        /// <summary>
        /// newStatus is the shared status of all issues, or uint.MaxValue when they differ. In that
        /// case the label shows the status caption with an empty value.
        /// </summary>
        private void SetStatusControlForMultiEdit(ref List<BC_Issue> issues)
        {
            uint multiStatus = uint.MaxValue; //default value
            uint multiSelectionStatus = issues[0].GetStatus();
            this.newStatus = issues.All(i => i.GetStatus() == multiSelectionStatus) ? multiSelectionStatus : multiStatus;
            string statusDisplay = (this.newStatus == multiStatus) ? (string.Empty) : (Globals.GetStatusString(issues[0]));
            this.lblIssueStatus.Text = PRIVIVEX.Localization.GetText(Globals.TEXT_STATUS) + " " + statusDisplay;
        }
        /// <summary>
        /// The original description is the shared description, or empty when any issue differs. The
        /// text box gets it with Globals.NORMAL_LF turned into Globals.WINDOWS_LF.
        /// </summary>
        private void SetDescriptionControlForMultiEdit(ref List<BC_Issue> issues)
        {
            string multiSelectionDescription = issues[0].GetDescription();
            this.sOrgDescription = issues.All(i => i.GetDescription() == multiSelectionDescription) ? (multiSelectionDescription) : (string.Empty);
            this.txtDescription.Text = this.sOrgDescription.Replace(Globals.NORMAL_LF, Globals.WINDOWS_LF);
        }
        /// <summary>
        /// When all issues share issues[0]'s type, iOrgType holds it and the combo selects it.
        /// Otherwise iOrgType becomes -1, which is also what CurrentType returns for the cleared
        /// combo.
        /// </summary>
        private void SetTypeControlForMultiEdit(ref List<BC_Issue> issues)
        {
            int multiSelectionType = -1;
            int multiType = (int)issues[0].GetIssueType();
            this.iOrgType = issues.All(i => (uint)i.GetIssueType() == multiType) ? (multiType) : (multiSelectionType);
            if (this.iOrgType != multiSelectionType)
            {
                this.SelectComboSelectField(this.cmbType, (uint)this.iOrgType);
            }
            else
            {
                // ResetText and SelectedIndex = -1 leave the combo blank, so no type is shown for
                // mixed selections.
                this.cmbType.ResetText();
                this.cmbType.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Does nothing unless Globals.mWS_Params.IsEnabled, which leaves iOrgArea as SetProperties
        /// recorded it. Otherwise a shared area is selected; when the areas differ, iOrgArea
        /// becomes int.MaxValue and the combo is cleared.
        /// </summary>
        private void SetAreaControlForMultiEdit(ref List<BC_Issue> issues)
        {
            if (!Globals.mWS_Params.IsEnabled)
            {
                return;
            }
            int multiSelectionArea = int.MaxValue; //default value
            uint multiArea = issues[0].GetArea();
            this.iOrgArea = issues.All(i => (uint)i.GetArea() == multiArea) ? ((int)multiArea) : (multiSelectionArea);
            if (this.iOrgArea != multiSelectionArea)
            {
                // The change handler is detached while the area is selected in code, so the
                // selection doesn't run cmbArea_SelectedIndexChanged. It is attached again right
                // after.
                this.cmbArea.SelectedIndexChanged -= new System.EventHandler(this.cmbArea_SelectedIndexChanged);
                this.SelectComboSelectField(this.cmbArea, (uint)this.iOrgArea);
                this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            }
            else
            {
                this.cmbArea.ResetText();
                this.cmbArea.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// A shared milestone sets both uiOrgMilestone and sOrgMilestone and is selected by its
        /// label. When the milestones differ, uiOrgMilestone is uint.MaxValue and the combo is
        /// cleared.
        /// </summary>
        private void SetMilestoneControlForMultiEdit(ref List<BC_Issue> issues, ref BC_Project project)
        {
            uint multiSelectionMilestone = uint.MaxValue; //default value
            uint multiMilestone = issues[0].GetMilestone();
            this.uiOrgMilestone = issues.All(i => i.GetMilestone() == multiMilestone) ? (multiMilestone) : (multiSelectionMilestone);
            if (this.uiOrgMilestone != multiSelectionMilestone)
            {
                this.sOrgMilestone = project.GetMilestoneLabelByIndex(issues[0].GetMilestone());
                this.cmbMilestone.SelectedItem = this.sOrgMilestone;
            }
            else
            {
                this.cmbMilestone.ResetText();
                this.cmbMilestone.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// A shared priority is selected through SelectComboSelectField. When priorities differ,
        /// uiOrgPriority is uint.MaxValue and the combo is left blank.
        /// </summary>
        private void SetPriorityControlForMultiEdit(ref List<BC_Issue> issues)
        {
            uint multiSelectionPriority = uint.MaxValue; //default value
            uint multiPriority = issues[0].GetPriority();
            this.uiOrgPriority = issues.All(i => i.GetPriority() == multiPriority) ? (multiPriority) : (multiSelectionPriority);
            if (this.uiOrgPriority != multiSelectionPriority)
            {
                this.SelectComboSelectField(this.cmbPriority, this.uiOrgPriority);
            }
            else
            {
                this.cmbPriority.ResetText();
                this.cmbPriority.SelectedIndex = -1;
            }
        }
        #endregion
    }
}
