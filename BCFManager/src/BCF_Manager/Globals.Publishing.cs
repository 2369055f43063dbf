/*
 * Supports publishing issues and projects and the GUI around it: it stores the most-recently-used
 * project list in the registry, turns library exception messages and issue or project message
 * codes into localized message-box text, and wraps the issue publish, overwrite and discard calls.
 * IssueOverwriteChanges calls IssuePublishNow, which calls HandlePublishIssueError when a publish
 * fails. These methods and Handle_PublishProject share the caller's publishIssueProblems
 * dictionary, keyed by issue GUID: issues that fail for conflict or field-value reasons are added
 * to it, Handle_PublishProject clears it before each check, and a successful publish removes the
 * issue from it. User helpers look users up by index or by email, either in a given project or in
 * the data model's active project. Other helpers size combo box drop-downs, read the executing
 * assembly's version and folder, and load or center-crop images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using BCF_Manager;
using PRIVIVEX;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;
using BCF_Manager.Forms;

namespace BCF_Manager
{
    public partial class Globals
    {
        /// <summary>
        /// Stores the MRU project list in the given registry key as one value per field per entry,
        /// each name ending in a 1-based slot number, so entry 0 writes names such as
        /// MRU_PROJECT_SERVICE1; the caller opens the key, and it must be writable or SetValue and
        /// DeleteValue throw.
        /// </summary>
        private static void Write_MRUs_Project(RegistryKey key)
        {
            // Clears slots 1 to MAX_MRU_PROJECT for the field names in this loop first, so a list
            // shorter than last time leaves no old numbered values under those names; the false
            // argument makes DeleteValue ignore a value that does not exist instead of throwing.
            for (int i = 0; i < MAX_MRU_PROJECT; ++i) {
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_SERVICE" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_USERNAME" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_REFRESHTOKEN" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_PROJECTNAME" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_PROJECTGUID" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_ACTIVE" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_RESOLVED" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_CLOSED" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_TO_APPROVE" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_HIDE_INVISIBLE_FOR_ALL" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_AREA_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_MILESTONE_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_LABEL_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_TYPE_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_CUSTOM1_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_CUSTOM2_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_ASSIGNED_TO" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_CREATED_BY" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_PRIORITY_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_FAVORITE_INDEX" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_DEADLINE" + (i + 1).ToString(), false);
                key.DeleteValue(sApplicationPrefixSettings + "MRU_PROJECT_SESSION_ID" + (i + 1).ToString(), false);
            }

            // Writes each current entry at slot i + 1, so the third entry writes
            // MRU_PROJECT_USERNAME3 and so on; booleans are stored as 1 or 0 ints, and SetValue
            // picks the registry value kind from each value's runtime type.
            for (int i = 0; i < MRUs_Project.Count; ++i) {
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_SERVICE" + (i + 1).ToString(), MRUs_Project[i].sService);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_USERNAME" + (i + 1).ToString(), MRUs_Project[i].sUsername);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_REFRESHTOKEN" + (i + 1).ToString(), MRUs_Project[i].sRefreshToken);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_PROJECTNAME" + (i + 1).ToString(), MRUs_Project[i].sProjectName);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_PROJECTGUID" + (i + 1).ToString(), MRUs_Project[i].sProjectGuid);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_ACTIVE" + (i + 1).ToString(), MRUs_Project[i].bShowActive ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_RESOLVED" + (i + 1).ToString(), MRUs_Project[i].bShowResolved ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_CLOSED" + (i + 1).ToString(), MRUs_Project[i].bShowClosed ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_SHOW_TO_APPROVE" + (i + 1).ToString(), MRUs_Project[i].bShowToApprove ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_HIDE_INVISIBLE_FOR_ALL" + (i + 1).ToString(), MRUs_Project[i].bHideInvisibleForAll ? 1 : 0);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_AREA_INDEX" + (i + 1).ToString(), MRUs_Project[i].iAreaFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_MILESTONE_INDEX" + (i + 1).ToString(), MRUs_Project[i].iMilestoneFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_LABEL_INDEX" + (i + 1).ToString(), MRUs_Project[i].iLabelFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_TYPE_INDEX" + (i + 1).ToString(), MRUs_Project[i].iTypeFilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_CUSTOM1_INDEX" + (i + 1).ToString(), MRUs_Project[i].iCustom1FilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_CUSTOM2_INDEX" + (i + 1).ToString(), MRUs_Project[i].iCustom2FilterIndex);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_ASSIGNED_TO" + (i + 1).ToString(), MRUs_Project[i].sAssignedToFilterEmail);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_CREATED_BY" + (i + 1).ToString(), MRUs_Project[i].sCreatedByFilterEmail);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_APPROVAL" + (i + 1).ToString(), MRUs_Project[i].sApprovalFilterEmail);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_PRIORITY_INDEX" + (i + 1).ToString(), MRUs_Project[i].iPriorityFilterIdx);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_PRIORITY_OPERATOR" + (i + 1).ToString(), MRUs_Project[i].priorityFilterOperator);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_FAVORITE_INDEX" + (i + 1).ToString(), MRUs_Project[i].iFilterFavoriteIdx);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_DEADLINE" + (i + 1).ToString(), MRUs_Project[i].iDeadlineFilter);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_DEADLINE_OPERATOR" + (i + 1).ToString(), MRUs_Project[i].deadlineFilterOperator);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_SESSION_ID" + (i + 1).ToString(), MRUs_Project[i].sSessionId);
                key.SetValue(sApplicationPrefixSettings + "MRU_PROJECT_IS_BCFAPISERVICE" + (i + 1).ToString(), MRUs_Project[i].bIsBcfApiService ? 1 : 0);
            }
        }

        /// <summary>
        /// Widens a combo box's drop-down list to fit its widest item text, measured with the
        /// combo's own font so the width matches how the text is drawn.
        /// </summary>
        public static void SetDropDownWidth(ref CustomComboBox cmb, int defValue = 0)
        {
            // Starting from defValue means the drop-down is never narrower than that value, even
            // when the list is empty.
            int width = defValue;
            int itemWidth = 50;
            foreach (var item in cmb.Items) {
                // BC_ListItem entries are measured by their Label and every other item by its
                // ToString text.
                BC_ListItem l = item as BC_ListItem;
                if (l != null)
                    itemWidth = TextRenderer.MeasureText(l.Label, cmb.Font).Width;
                else
                    itemWidth = TextRenderer.MeasureText(item.ToString(), cmb.Font).Width;
                if (itemWidth > width) {
                    width = itemWidth;
                }
            }
            // Adds 20 pixels to the widest width: with defValue 0 and items measuring 80 and 120
            // pixels, DropDownWidth becomes 140, and an empty list gives defValue + 20.
            cmb.DropDownWidth = width + 20;
        }

        /// <summary>
        /// Extracts the server exception code from exceptionMessage
        /// </summary>
        /// <param name="exceptionMessage">string containing exception code with word "code:" in front of exception code</param>
        /// <returns>integer containing exception code, -1 if error</returns>
        public static int Get_BC_ExceptionCode(string exceptionMessage)
        {
            try {
                // srxExceptionCode must capture the code digits in group 1; a null message
                // (Regex.Match throws) or a number too large for int (int.Parse throws
                // OverflowException) ends in the empty catch, so both give -1, the same as when
                // the pattern does not match.
                Match m = srxExceptionCode.Match(exceptionMessage);
                if (m.Success)
                    return int.Parse(m.Groups[1].Value);
            }
            catch (System.Exception) { }

            // -1 is the single result for every case where no code could be read.
            return -1;
        }

        /// <summary>
        /// Provides string to display in GUI dependent on the thrown exception message from DLL.
        /// </summary>
        /// <param name="exceptionMessage"></param>
        /// <param name="sURL">URL or email address required for custom error messages</param>
        /// <returns></returns>
        public static string Handle__BC_Exception(string exceptionMessage, string sURL)
        {
            // Stays empty for code 96, so callers get an empty string for that code.
            string sError = "";
            // Only messages of the form "BC_Exception: <code> <text>" are decoded; any other
            // message gets the generic ERROR_UNKNOWN text.
            if (exceptionMessage.StartsWith("BC_Exception:")) {
                // Limiting the split to three pieces keeps the trailing text whole and puts the
                // code in chunk 1: "BC_Exception: 61 no host" gives "BC_Exception:", "61" and "no
                // host".
                string[] sChunks = exceptionMessage.Split(new char[] { ' ' }, 3);

                // The code is compared as text, so "061" matches no case and goes to the default
                // branch, where TryParse reads 61 and the generic text gets "(code: 61)" appended.
                switch (sChunks[1]) {
                    case "96":
                        break;

                    case "1":
                        // The connection cases all start with ERROR_JALTATRA_CONNECT, formatted
                        // with sURL, and add the reason for that code.
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT_INTERFACE);
                        break;

                    case "2":
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT_GENERIC);
                        break;

                    case "3": {
                        // When sURL equals the TEXT_EMPTY_JALTATRA_ADDRESS constant, the
                        // authentication-join reason is used instead of the plain authentication
                        // reason.
                        if (sURL == TEXT_EMPTY_JALTATRA_ADDRESS) {
                            sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_AUTHENTICATION_JOIN);
                        } else {
                            sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_AUTHENTICATION);
                        }
                        break;
                    }

                    case "29":
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_INVALID_TOKEN);
                        break;

                    case "60":
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_NO_SERVER);
                        break;

                    case "61":
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_INVALID_SERVER);
                        break;

                    case "62":
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + " " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_UNRECOGNIZED);
                        break;

                    case "73":
                        sError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, sURL) + ". " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CLIENT_CONFIG);
                        break;

                    default: {
                        int iExc;
                        // A numeric code not listed above gets the generic data-model text with
                        // the code appended, for example "(code: 42)"; a non-numeric chunk gets
                        // the generic text alone.
                        if (int.TryParse(sChunks[1], out iExc)) {
                            sError = PRIVIVEX.Localization.GetText(ERROR_DATAMODEL_UNKNOWN) + " (code: " + iExc.ToString() + ")";
                        } else {                           
                            sError = PRIVIVEX.Localization.GetText(ERROR_DATAMODEL_UNKNOWN);
                        }
                        break;
                    }
                }
            } else {
                sError = PRIVIVEX.Localization.GetText(ERROR_UNKNOWN);
            }
            return sError;
        }

        /// <summary>
        /// Handle a general exception
        /// </summary>
        /// <param name="exceptionToHandle">exception to handle</param>
        public static void HandleException(System.Exception exceptionToHandle)
        {
        }

        /// <summary>
        /// Every dialog from HandlePublishIssueError goes through this method, so passing
        /// displayMessage as false there suppresses all of them.
        /// </summary>
        private static void ShowMessageOrSaveToLog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool showMessage)
        {
            if (showMessage)
                MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Turns a failed single-issue publish into one message chosen from the issue's active
        /// error code, and records conflict or field-value failures in publishIssueProblems by
        /// GUID; IssuePublishNow calls it only for issues that are not deleted.
        /// </summary>
        public static void HandlePublishIssueError(BC_Issue issueToPublish, Dictionary<string, BC_Issue> publishIssueProblems, bool displayMessage = true)
        {
            // When no early return happens, the switch sets exactly one of these flags, and the
            // checks after the switch use it to pick the message.
            bool bHandled = false;
            bool bIssueModified = false;
            bool bConnectionError = false;

            // Access denied, revoked edit rights and an inactive project each return at once with
            // their own text and leave publishIssueProblems unchanged.
            if (issueToPublish.HasActiveError()) {
                switch (issueToPublish.GetActiveError().GetCode()) {
                    case BC_MessageCode.messageCodeAccessDenied: {
                        ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED),
                            GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
                        return;
                    }
                    case BC_MessageCode.messageCodePublishFailedEditRightRevoked: {
                        ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED),
                            GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
                        return;
                    }
                    case BC_MessageCode.messageCodePublishFailedProjectNotActive: {
                        ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_INACTIVE),
                            GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
                        return;
                    }

                    // Conflicts with server-side changes, revoked rights, values the server has
                    // made unavailable and empty mandatory fields all share one path: record the
                    // issue and show the "modified" text.
                    case BC_MessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                    case BC_MessageCode.messageCodePublishFailedAssignRightRevoked:
                    case BC_MessageCode.messageCodePublishFailedModified:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                    case BC_MessageCode.messageCodePublishFailedClosingRightRevoked:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableFavoritesSet:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                    case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldPriority:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldVisibility:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2:
                    case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels:
                    {
                        // don't show robust error messages for issues the publish failed for, as this can become a loop
                        if (!publishIssueProblems.ContainsKey(issueToPublish.GetGuid())) {
                            // The ContainsKey guard is needed because Dictionary.Add throws on a
                            // repeated key, so an issue already recorded by an earlier failure
                            // stays as it is.
                            publishIssueProblems.Add(issueToPublish.GetGuid(), issueToPublish);
                        }
                        bIssueModified = true;
                        break;
                    }
                    // A connection error gets its own connection text after the switch.
                    case BC_MessageCode.messageCodeConnectionError: {
                        bConnectionError =  true;
                        break;
                    }
                    // Any other code, and an issue with no active error at all (the else branch),
                    // falls back to the generic single-issue text.
                    default: {
                        bHandled = true;
                        break;
                    }
                }
            } else {
                bHandled = true;
            }

            // Checks the flags in the order generic, modified, connection, and returns after the
            // first one that is set.
            if (bHandled) {
                ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE),
                    GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
                return;
            } 
            if (bIssueModified) {
                ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED),
                    GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
                return;
            } 
            
            if (bConnectionError)
            {
                ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN), GUI_JALTATRA_BCF_MANAGER,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
                return;
            }

            ShowMessageOrSaveToLog(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE),
                GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, displayMessage);
        }

        /// <summary>
        /// Check if issues and projects are publishable. When not, show message \ dialog.
        /// </summary>
        /// <param name="projectToPublish"></param>
        /// <param name="publishIssueProblems"></param>
        /// <returns>true if project can be published, false when any issue can't be published</returns>
        public static bool Handle_PublishProject(BC_Project projectToPublish, Dictionary<string, BC_Issue> publishIssueProblems)
        {
            // Stays true unless an included issue still has changes.
            bool bAllPublishable = true;

            // Project-level access, edit-right, inactive and connection errors show a dialog and
            // return false before any issue is checked; any other project error code goes on to
            // the issue loop.
            if (projectToPublish.HasActiveError()) {
                BC_MessageCode resultCode = projectToPublish.GetActiveError().GetCode();
                if (resultCode == BC_MessageCode.messageCodeAccessDenied) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (resultCode == BC_MessageCode.messageCodePublishFailedEditRightRevoked) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (resultCode == BC_MessageCode.messageCodePublishFailedProjectNotActive) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_INACTIVE), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                if (resultCode == BC_MessageCode.messageCodeConnectionError) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_CONN), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            bool bConnectionError = false;
            // Clearing first makes the dictionary hold only this check's failures; the unguarded
            // Add below depends on that and on each issue having its own GUID, because Add throws
            // on a repeated key.
            publishIssueProblems.Clear();
            BC_Issue issue = null;

            // The issue count is read again on every pass, and issues are fetched by their uint
            // position.
            for (uint i = 0; i < projectToPublish.GetNumberOfIssues(); i++) {
                issue = projectToPublish.GetIssueByIndex(i);

                // Issues not included in publishing are skipped entirely.
                if (issue.IsIncludedInPublish()) {
                    // An included issue that still reports changes counts as not publishable,
                    // whatever its error; one without changes is only taken out of the publish
                    // set.
                    if (issue.HasChanges()) {
                        if (issue.HasActiveError()) {
                            // Conflict and field-value codes add the issue to
                            // publishIssueProblems; a connection error, any other code, and
                            // changes with no active error all set bConnectionError.
                            switch (issue.GetActiveError().GetCode()) {
                                case BC_MessageCode.messageCodeConnectionError: {
                                    bConnectionError = true;
                                    break;
                                }

                                case BC_MessageCode.messageCodePublishFailedModified:
                                case BC_MessageCode.messageCodePublishFailedEditRightRevoked:
                                case BC_MessageCode.messageCodePublishFailedAssignRightRevoked:
                                case BC_MessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                                case BC_MessageCode.messageCodePublishFailedClosingRightRevoked:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableFavoritesSet:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                                case BC_MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldPriority:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldVisibility:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2:
                                case BC_MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels:
                                {
                                    // don't show robust error messages for issues the publish failed for, as this can become a loop
                                    publishIssueProblems.Add(issue.GetGuid(), issue);
                                    break;
                                }

                                default: {
                                    bConnectionError = true;
                                    break;
                                }
                            }
                        } else {
                            bConnectionError = true;
                        }

                        bAllPublishable = false;
                    } else {
                        // Unchanged issues are removed from the publish set here even when the
                        // method later returns false.
                        issue.IncludeInPublish(false);
                    }
                }
            }

            // Shows one dialog for the whole project: the connection text if any failing issue set
            // bConnectionError, otherwise the modified text. For example, one issue failing with
            // messageCodePublishFailedModified and another with no active error gives the
            // connection text, and only the first issue is added to publishIssueProblems.
            if (!bAllPublishable) {
                if (bConnectionError) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_CONN), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_MODIFIED), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            return bAllPublishable;
        }

        /// <summary>
        /// Reloads the issue to throw away local edits; returns true only when the reload ends with
        /// no active error, and in that case the issue also leaves the publish set.
        /// </summary>
        public static bool IssueDiscardChanges(BC_Issue issueToDiscard)
        {
            bool bOk = true;
            try {
                issueToDiscard.Reload();
                // An active error after Reload is reported with the reload error text and leaves
                // the issue in the publish set.
                if (issueToDiscard.HasActiveError()) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_RELOAD_ERROR_SINGLE_ISSUE), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bOk = false;
                } else {
                    issueToDiscard.IncludeInPublish(false);
                }
            } catch (System.Exception e) {
                // "BC_Exception: 2 " is the code-2 form decoded by Handle__BC_Exception; the
                // trailing space keeps codes such as 29 from matching, so only code 2 gets the
                // connection text.
                if (e.Message.Contains("BC_Exception: 2 ")) {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_RELOAD_ERROR_SINGLE_ISSUE), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Every exception from Reload gives false after the dialog and is passed to
                // HandleException.
                HandleException(e);
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// Overwrites the server's changes with the local issue, then publishes it with dialogs
        /// enabled; the publish runs only if the overwrite did not throw, and its result is the
        /// return value.
        /// </summary>
        public static bool IssueOverwriteChanges(BC_Issue issueToPublish, Dictionary<string, BC_Issue> publishIssueProblems)    
        {
            bool bOk = true;
            try {
                issueToPublish.OverwriteServerChanges();
            }
            catch (System.Exception e)
            {
                // Passes "(OSC)" as the argument for the TEXT_ERROR_INTERNAL text, which tells
                // this failure apart from other internal errors.
                MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_ERROR_INTERNAL, "(OSC)"), GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                HandleException(e);
                bOk = false;
            }

            if (bOk)
                bOk = IssuePublishNow(issueToPublish, publishIssueProblems, true);

            return bOk;
        }

        /// <summary>
        /// Publishes one issue and returns true on success or when the issue turns out to be
        /// deleted; otherwise returns false after the error has been handled.
        /// </summary>
        public static bool IssuePublishNow(BC_Issue issueToPublish, Dictionary<string, BC_Issue> publishIssueProblems, bool displayMessage = true)   
        {
            bool bOk = true;
            try {
                issueToPublish.Publish();

                if (issueToPublish.HasActiveError()) {                       
                    // A deleted issue counts as success even with an active error: no dialog is
                    // shown and publishIssueProblems is left unchanged.
                    bool bIsDeleted = issueToPublish.IsDeleted();
                    if (!bIsDeleted)
                        HandlePublishIssueError(issueToPublish, publishIssueProblems, displayMessage);
                    if (bIsDeleted) // ignore errors because issue can't be adjusted on the server anymore
                        return true;
                    else
                        bOk = false;
                }
                else {
                    // After a clean publish the issue leaves the publish set and is removed from
                    // publishIssueProblems, so a later retry no longer lists it.
                    issueToPublish.IncludeInPublish(false);
                    // remove from problems list
                    if (publishIssueProblems.ContainsKey(issueToPublish.GetGuid())) {
                        publishIssueProblems.Remove(issueToPublish.GetGuid());
                    }
                }
            }
            catch (System.Exception e) {
                    // An exception from Publish or from the checks after it gives false; this
                    // method shows no message box for it and passes it to HandleException.
                    HandleException(e);
                    bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// Get version number from built BCFManager.exe
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyFileVersion()
        {
            // Reads FileVersion from the version resource of the executing assembly's file;
            // FileVersionInfo returns null when the file has no version resource.
            string sVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            return sVersion;
        }

        /// <summary>
        /// Get path where exe is running from
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyLocation()
        {
            // Folder of the executing assembly's file, taken from its full path.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Returns true as soon as a user can become owner; a null project or a project with no
        /// users gives false.
        /// </summary>
        public static bool HasAssignableUsers(BC_Project project)
        {
            bool bUsersFound = false;

            if (project != null) {
                uint iNumberOfUsers = project.GetNumberOfUsers();

                for (int i = 0; i < iNumberOfUsers; ++i) {
                    if (project.GetUserByIndex((uint)i).CanBecomeOwner()) {
                        bUsersFound = true;
                        break;
                    }
                }
            }

            return bUsersFound;
        }

        /// <summary>
        /// Maps each user's position in the project's user list to that user's email; the keys are
        /// the positions 0 to n-1, not values read from the user, so three users give keys 0, 1 and
        /// 2, and a null project gives an empty map.
        /// </summary>
        internal static IDictionary<uint, string> GetUserEmailsById(BC_Project project)
        {
            var users = new Dictionary<uint, string>();
            if (project != null)
            {
                uint iNumberOfUsers = project.GetNumberOfUsers();
                for (uint i = 0u; i < iNumberOfUsers; ++i)
                {
                    uint index = i;
                    var currentUser = project.GetUserByIndex(index);
                    users[index] = currentUser.GetEmail();
                }
            }
            return users;
        }

        /// <summary>
        /// Returns the user's name, or the email when the name is an empty string; the
        /// appendCompanyName flag is not read in this body.
        /// </summary>
        public static string GetUserName(BC_Project project, uint uiUserIndex, bool appendCompanyName = true)
        {
            // The lookup runs before the try, so a failure here reaches the caller; only GetName
            // or GetEmail failures are caught, and then the result is whatever had been read so
            // far, which may be empty.
            BC_User user = project.GetUserByIndex(uiUserIndex);
            string name = string.Empty;
            try {
                name = user.GetName();
                if (name == string.Empty) {
                    name = user.GetEmail();
                }
            }
            catch (System.Exception e) {
                Globals.HandleException(e);
            }

            return name;
        }
        /// <summary>
        /// Finds the first user whose email matches case-insensitively, by lowercasing both sides,
        /// and returns that user's name through the index overload; no match gives an empty string.
        /// </summary>
        public static string GetUserName(BC_Project project, string userEmail, bool appendCompanyName = true)
        {
            string name = string.Empty;
            // Runs outside the try, so userEmail must not be null.
            userEmail = userEmail.ToLower();
            try
            {
                for (uint i = 0; i < project.GetNumberOfUsers(); i++)
                {
                    if (project.GetUserByIndex(i).GetEmail().ToLower() == userEmail) {
                        name = GetUserName(project, i, appendCompanyName);
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
                Globals.HandleException(e);
            }

            return name;
        }

        /// <summary>
        /// Search user in project users by email
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public static uint GetUserIndexByEmail(string email, uint notFound = uint.MaxValue)
        {
            // notFound is returned both when no email matches and when anything throws, for
            // example when there is no active project; a match with the third user returns 2.
            uint userIndex = notFound;

            try {
                BC_Project project = Globals.mDataModel.GetActiveProject();
                uint uiNoUsers = project.GetNumberOfUsers();
                bool bFound = false;

                // find user by email, index = ui
                for (uint ui = 0; ui < uiNoUsers && !bFound; ui++) {
                    // Exact, case-sensitive comparison, unlike the lowercased match in GetUserName
                    // by email.
                    if (project.GetUserByIndex(ui).GetEmail() == email) {
                        userIndex = ui;
                        bFound = true;
                    }
                }
            }
            catch (System.Exception) {
            }

            return userIndex;
        }
        public static string GetUserRoleText(string email)
        {
            // Stays empty for roles other than the four handled below and when any step throws.
            string sRole = string.Empty;
            try {
                // For an unknown email the uint.MaxValue index goes to GetUserByIndex on the next
                // line; whatever that throws is caught below.
                uint iUserIndex = Globals.GetUserIndexByEmail(email);

                switch (Globals.mDataModel.GetActiveProject().GetUserByIndex(iUserIndex).GetRole()) {
                    case BC_TeamMemberRole.teamMemberRoleProjectLeader:
                        sRole = PRIVIVEX.Localization.GetText(UI_TMR_PROJECT_LEADER);
                        break;
                    case BC_TeamMemberRole.teamMemberRoleEditor:
                        sRole = PRIVIVEX.Localization.GetText(UI_TMR_EDITOR);
                        break;
                    case BC_TeamMemberRole.teamMemberRoleViewer:
                        sRole = PRIVIVEX.Localization.GetText(UI_TMR_VIEWER);                       
                        break;
                    case BC_TeamMemberRole.teamMemberRoleReviewer:
                         sRole = PRIVIVEX.Localization.GetText(UI_TMR_REVIEWER);
                        break;
                }
            }
            catch (System.Exception e) {
                Globals.HandleException(e);
            }
            return sRole;
        }

        #region Image stuff
        /// <summary>
        /// Decodes an image from a byte array. The MemoryStream is not closed because GDI+ images
        /// read from their source stream and need it open for as long as the image is used; a null
        /// array makes the MemoryStream constructor throw, and invalid image data makes
        /// Image.FromStream throw ArgumentException.
        /// </summary>
        public static Image ByteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image image = Image.FromStream(ms);
            return image;
        }

        /// <summary>
        /// Center-crops the picture box image so its shape matches the box's client area; any
        /// exception, such as one from an empty image, is passed to HandleException and the image
        /// is left as it was.
        /// </summary>
        public static void CropImageToFillPicturebox(ref PictureBox pb)
        {
            try {
                double PicturBoxRatio = (double)pb.ClientSize.Width / (double)pb.ClientSize.Height;
                double ImageRatio = (double)pb.Image.Width / (double)pb.Image.Height;
                // Ratio above 1 means the box is relatively wider than the image, so the crop
                // keeps the full image width and trims top and bottom; otherwise it keeps the full
                // height and trims the sides.
                double Ratio = PicturBoxRatio / ImageRatio;

                Rectangle cropRect;
                double scale = 0;
                // Example: a 200x100 box and a 400x400 image give Ratio 2, scale 400/200 = 2 and a
                // 400x200 crop; a 100x200 box gives Ratio 0.5, scale 400/200 = 2 and a 200x400
                // crop.
                if (Ratio > 1) {
                    scale = (double)pb.Image.Width / (double)pb.ClientSize.Width;
                } else {
                    scale = (double)pb.Image.Height / (double)pb.ClientSize.Height;
                }

                double w = scale * pb.ClientSize.Width;
                double h = scale * pb.ClientSize.Height;

                // Half of the trimmed width or height on each side keeps the crop centered: the
                // 400x200 crop above starts at (0, 100).
                double x = (pb.Image.Width - w) / 2;
                double y = (pb.Image.Height - h) / 2;
                cropRect = new Rectangle(new Point((int)x, (int)y), new Size((int)w, (int)h));

                // Passes the rectangle to CropImage and replaces pb.Image with the result, which
                // is why pb is passed by ref.
                pb.Image = CropImage((Bitmap)pb.Image, cropRect);
            }
            catch (System.Exception e) {
                HandleException(e);
            }
        }
        #endregion
    }
}
