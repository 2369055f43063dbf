/*
 * Manages the snapshot, viewpoint, status, approval, label and deadline parts of the issue dialog.
 * A snapshot can come from the model view (TakeSnapshot), from an image file (ChangeSnapshot) or
 * from an outside editor (EditSnapshot). Each of these puts the image into currentImage and
 * pictPreview, and ReplaceCommentAndViewpointOfIssue later writes currentImage as PNG into a
 * viewpoint of the comment. The status and approval buttons only record newStatus or
 * newApprovalStatus. Many handlers call EnableDisableOKButton, which uses PropertiesChanged to
 * compare the baseline taken by SetPropertiesToCurrentValues with the current values, and checks
 * the required fields marked by visible star labels.
 */
using JaltaTra.Zoom.IssueAPI;
using PRIVIVEX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;

namespace BCF_Manager
{
    internal partial class DlgIssue : Form
    {
        /// <summary>
        /// Applies the dialog's edits to the comment passed by reference. The text is always
        /// replaced with the trimmed comment box text. Viewpoint work runs only when
        /// bViewpointChanged is set, and snapshot work only when a snapshot is both changed and
        /// present. sPicturePath is the folder prefix that SaveSnapshot uses to find the snapshot
        /// file. Each step catches its own exceptions and passes them to Globals.HandleException,
        /// so a failed viewpoint step does not stop the snapshot step.
        /// </summary>
        private void ReplaceCommentAndViewpointOfIssue(ref BC_Comment bcComment, string sPicturePath)
        {
            BC_Comment newComment = default(BC_Comment);
            newComment = bcComment;
            newComment.SetText(txtComment.Text.Trim());

            if (bViewpointChanged)
            {
                if (bViewpointPresent)
                {
                    try
                    {
                        BC_ViewPoint newVp = default(BC_ViewPoint);
                        // A comment that already has a viewpoint gets a duplicate of it; otherwise
                        // a new viewpoint with sorted components is created, so SaveView always
                        // has a viewpoint to write the view into.
                        if (newComment.HasViewPoint())
                        {
                            newVp = newComment.CreateDuplicateViewPoint();
                        }
                        else
                        {
                            newVp = newComment.CreateViewPointWithSortedComponents();
                        }
                        // SaveView fills newVp from the current model view; any error is caught
                        // below and the comment keeps whatever state the calls above left it in.
                        SaveView(ref newVp);
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                    }
                }
                else if (newComment.HasViewPoint() && bViewpointDeleted)
                {
                    try
                    {
                        // Reached only when no viewpoint is present now, the comment had one, and
                        // the user deleted it; a changed flag that matches neither branch leaves
                        // the viewpoint as it is.
                        newComment.RemoveViewPoint();
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                    }
                }
            }

            // apply snapshot
            if (bSnapshotChanged && bSnapshotPresent)
            {
                try
                {
                    BC_ViewPoint newVp = default(BC_ViewPoint);
                    if (!bcComment.HasViewPoint())
                    {
                        // Makes the same choice as the viewpoint block above, either a new
                        // viewpoint with sorted components or a duplicate, but tests bcComment;
                        // SaveSnapshot then stores the image into the snapshot of the viewpoint it
                        // gets.
                        newVp = bcComment.CreateViewPointWithSortedComponents();
                    }
                    else
                    {
                        newVp = bcComment.CreateDuplicateViewPoint();
                    }
                    SaveSnapshot(ref newVp, sPicturePath);
                }
                catch (Exception e)
                {
                    Globals.HandleException(e);
                }
            }
        }

        /// <summary>
        /// Encodes currentImage as PNG and stores the bytes, with their count, in the viewpoint's
        /// snapshot. It then deletes the snapshot file that TakeSnapshot reads from sPicturePath +
        /// FILE_SNAPSHOT. If currentImage is null, Save throws, the outer catch handles it, and the
        /// snapshot is not changed.
        /// </summary>
        private void SaveSnapshot(ref BC_ViewPoint newVp, string sPicturePath)
        {
            BC_SnapShot bcSnapShot = newVp.GetSnapShot();

            try
            {
                MemoryStream ms = new MemoryStream();
                currentImage.Save(ms, ImageFormat.Png);
                var bytes = ms.ToArray();
                // The byte count is passed as uint alongside the array; the array holds the whole
                // PNG produced by the Save call above.
                bcSnapShot.SetImage(bytes, (uint)bytes.Length);

                if (File.Exists(sPicturePath + Globals.FILE_SNAPSHOT))
                {
                    // The delete has its own try block, so a locked file only reports an error and
                    // the image already stored in the snapshot is kept.
                    try
                    {
                        File.Delete(sPicturePath + Globals.FILE_SNAPSHOT);
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                    }
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Asks mOkToSetView for the active view kind, passing false as its last argument. That
        /// call writes the twoD field by reference, and mSetView then receives !twoD, the target
        /// viewpoint and the save-colored choice. The wait cursor is shown while the view is
        /// written.
        /// </summary>
        private void SaveView(ref BC_ViewPoint newVp)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string activeView = string.Empty;
                // This call must come first because it sets twoD, which the next line reads.
                mOkToSetView(ref activeView, ref twoD, false);
                mSetView(!twoD, newVp, chckSaveColored.Checked);
                Cursor.Current = Cursors.Default;
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Creates a snapshot from the model view and loads it into the preview. It returns true
        /// only when the snapshot file was created and decoded. tookSnapshot records whether the
        /// preview now holds a snapshot taken here.
        /// </summary>
        private bool TakeSnapshot()
        {
            bool rc = false;

            string activeView = "";
            bool bTakeSnapshot = false;
            // When the view can be used, the snapshot is taken and the viewpoint is marked to be
            // completed afterwards. Otherwise the user is asked: Yes takes the snapshot without
            // completing the viewpoint, and No or any other answer takes nothing, so rc stays
            // false.
            if (mOkToSetView(ref activeView, ref twoD, true))
            {
                bTakeSnapshot = true;
                completeViewpointWhenDone = true;
            }
            else
            {
                switch (MessageBox.Show(Localization.GetText(Globals.TEXT_NEW_VIEWPOINT_ERROR), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        bTakeSnapshot = true;
                        completeViewpointWhenDone = false;
                        break;
                    case DialogResult.No:
                        bTakeSnapshot = false;
                        break;
                    default:
                        break;
                }
            }

            if (bTakeSnapshot)
            {
                // mCreateSnapshot is expected to write the file at mPicturePath + FILE_SNAPSHOT,
                // which is opened just below; if it returns false, tookSnapshot is cleared and the
                // preview is left alone.
                if (mCreateSnapshot(mPicturePath))
                {
                    // Set before the file is read and cleared in the catch below, so a decoding
                    // failure does not leave the flag claiming a snapshot.
                    tookSnapshot = true;

                    try
                    {
                        // The decoded image is copied into a new Bitmap before the stream is
                        // disposed, so a later currentImage.Save does not depend on the stream.
                        using (var fs = new FileStream(mPicturePath + Globals.FILE_SNAPSHOT, FileMode.Open, FileAccess.Read))
                        {
                            Image img;
                            using (Image src = Image.FromStream(fs))
                                img = new Bitmap(src);
                            currentImage = img;
                            pictPreview.Image = img;
                            // The preview is cropped to fill its box and then invalidated so the
                            // new image is repainted at once.
                            Globals.CropImageToFillPicturebox(ref pictPreview);
                            pictPreview.Invalidate();
                            rc = true;
                        }
                    }
                    catch (Exception e)
                    {
                        Globals.HandleException(e);
                        tookSnapshot = false;
                        MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_CREATING_SNAPSHOT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    tookSnapshot = false;
                }
            }

            return rc;
        }

        /// <summary>
        /// Lets the user pick an image file as the snapshot. It returns true only when the file was
        /// decoded and shown. Cancelling leaves fileName empty, so nothing is loaded, tookSnapshot
        /// is not touched, and the result is false.
        /// </summary>
        private bool ChangeSnapshot()
        {
            bool rc = false;
            string fileName = "";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.Filter = Localization.GetText(Globals.TEXT_FILTER_IMAGE_FILES) + Globals.FILTER_IMAGE_FILES;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The flag is set as soon as a file is chosen and cleared again below if decoding
                // or loading fails.
                tookSnapshot = true;
                fileName = ofd.FileName;
            }

            if (!Globals.IsNullOrWhiteSpace(fileName) && File.Exists(fileName))
            {
                try
                {
                    Image img = null;
                    bool bLoadImage = false;
                    using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        try
                        {
                            // Image.FromStream throws ArgumentException for data that is not a
                            // valid image. That case is caught here with a reading message, while
                            // errors such as failing to open the file reach the outer catch with a
                            // loading message.
                            using (Image src = Image.FromStream(fs))
                                img = new Bitmap(src);
                            bLoadImage = true;
                        }
                        catch (ArgumentException e)
                        {
                            tookSnapshot = false;
                            Globals.HandleException(e);
                            MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_READING_SNAPSHOT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    if (bLoadImage)
                    {
                        // currentImage and pictPreview.Image get separate Bitmap copies, so
                        // changes made through the preview's image do not touch the object that
                        // SaveSnapshot later encodes.
                        currentImage = new Bitmap(img);
                        pictPreview.Image = new Bitmap(img);
                        Globals.CropImageToFillPicturebox(ref pictPreview);
                        pictPreview.Invalidate();
                        rc = true;
                    }
                }
                catch (Exception e)
                {
                    tookSnapshot = false;
                    Globals.HandleException(e);
                    MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_LOADING_SNAPSHOT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return rc;
        }

        /// <summary>
        /// Opens the current image in an outside editor and reloads it if it was saved. When
        /// currentImage is empty, it is first decoded from currentSnapshot, taking the full image
        /// before the thumbnail. The image goes to a temporary PNG named by a new GUID, the editor
        /// is waited on, and the file is read back only if its last write time moved forward. It
        /// returns true only on that reload.
        /// </summary>
        private bool EditSnapshot()
        {
            bool rc = false;

            try
            {
                if ((currentImage == null ))
                {
                    if (currentSnapshot != null)
                    {
                        if (currentSnapshot.HasImage())
                        {
                            // The buffer is sized to the size the snapshot reports, and GetImage
                            // fills exactly that many bytes.
                            uint imageSize = currentSnapshot.GetImageSize();
                            byte[] imageBytes = new byte[imageSize];
                            currentSnapshot.GetImage(imageBytes, imageSize);
                            // The stream is not disposed, because an Image made by
                            // Image.FromStream may read from its stream for as long as the image
                            // lives.
                            MemoryStream ms = new MemoryStream(imageBytes);
                            currentImage = Image.FromStream(ms);
                        }
                        else if (currentSnapshot.HasThumbnail())
                        {
                            uint thumbnailSize = currentSnapshot.GetThumbnailSize();
                            byte[] thumbnailBytes = new byte[thumbnailSize];
                            currentSnapshot.GetThumbnail(thumbnailBytes, thumbnailSize);
                            MemoryStream ms = new MemoryStream(thumbnailBytes);
                            currentImage = Image.FromStream(ms);
                        }

                    }
                }

                if (currentImage != null)
                {
                    Image editImage = currentImage;
                    string guid = Guid.NewGuid().ToString();
                    // Each edit gets a fresh GUID file name, so a new edit never overwrites or
                    // reads back an older temporary file.
                    string filePath = Globals.sSnapshotTempPath + guid + ".png";
                    // CreateDirectory does nothing when the folder already exists, so this is
                    // harmless on repeated edits.
                    Directory.CreateDirectory(Globals.sSnapshotTempPath);
                    editImage.Save(filePath, ImageFormat.Png);
                    DateTime lastWriteTimeBefore = DateTime.UtcNow;
                    if (File.Exists(filePath))
                    {
                        // The write time is taken right after saving and compared after the editor
                        // exits. If the time is equal or earlier, the file was not saved again, so
                        // currentImage stays as it was and rc stays false.
                        lastWriteTimeBefore = File.GetLastWriteTime(filePath);
                        Process p = new Process();
                        bool bStarted = false;
                        try
                        {
                            // The quoted path is started with the "edit" verb. If that throws, the
                            // catch starts a second process and passes the quoted path as an
                            // argument instead.
                            p.StartInfo.FileName = "\"" + filePath + "\"";
                            p.StartInfo.Verb = "edit";
                            bStarted = p.Start();
                        }
                        catch (System.Exception)
                        {
                            p = new Process();
                            p.StartInfo.FileName = "mspaint";
                            p.StartInfo.Arguments = "\"" + filePath + "\"";
                            // Exceptions from this second Start are not caught here; they reach
                            // the outer catch, which shows the editing error message.
                            bStarted = p.Start();
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        // Polls every 500 ms on the calling thread, so the dialog does not respond
                        // until the editor exits. If Start returned false, no process is tracked
                        // and the file is checked at once.
                        while (bStarted && !p.HasExited)
                        {
                            Thread.Sleep(500);
                        }
                        Cursor.Current = Cursors.Default;

                        if ((File.Exists(filePath)) && (File.GetLastWriteTime(filePath) > lastWriteTimeBefore))
                        {
                            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                            {
                                Image img;
                                // The decoded image is copied into a new Bitmap before the stream
                                // is disposed, so the temporary file is not held open by
                                // currentImage.
                                using (Image src = Image.FromStream(fs))
                                    img = new Bitmap(src);
                                currentImage = img;
                                pictPreview.Image = img;
                                Globals.CropImageToFillPicturebox(ref pictPreview);
                                pictPreview.Invalidate();
                                rc = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
                MessageBox.Show(Localization.GetText(Globals.TEXT_ERROR_EDITING_SNAPSHOT), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return rc;
        }

        /// <summary>
        /// Accept button pressed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Analytics are sent only when an issue is being edited. bResolveAndClose is cleared
            // on every OK click.
            if (copyToDoStatus == Globals.IssueCreationStatus.EditIssue)
            {
                SharedAnalytics.TrackEvent("Issue management", "Edit issue");
            }
            bResolveAndClose = false;
        }

        /// <summary>
        /// Each button is shown only when the issue's current status matches and the change to the
        /// button's target status is allowed. Targets follow the SetStatus calls: Active and Reopen
        /// set 0, Resolved sets 1, Closed and Resolve-and-close set 2. Example: status 1 with
        /// approve false shows Set Active if changing to 0 is allowed, and Set Closed if changing
        /// to 2 is allowed.
        /// </summary>
        private void ShowHideStatusButtons(bool approve, BC_Issue issue)
        {
            uint status = issue.GetStatus();

            // When approval buttons are shown (approve true), Set Active stays hidden even if the
            // status change is allowed.
            btnSetActive.Visible = status == 1 && !approve && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 0);

            btnSetReopen.Visible = status == 2 && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 0);

            btnSetResolved.Visible = status == 0 && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 1);

            btnSetClosed.Visible = status == 1 && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 2);

            btnResolveAndClose.Visible = status == 0 && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, 2);
        }

        /// <summary>
        /// Both approval buttons are shown together when either action is allowed, but each is
        /// enabled only for its own action. The returned flag feeds ShowHideStatusButtons. When the
        /// web service parameters are not enabled, both buttons are hidden and false is returned.
        /// </summary>
        private bool ShowHideApprovalButtons(BC_Issue issue)
        {
            bool approve = false;

            if (Globals.mWS_Params.IsEnabled)
            {
                //only show the approve/disapprove button when the operations are available
                approve = issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove) ||
                    issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove);
                btnSetApproved.Visible = approve;
                btnSetApproved.Enabled = issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove);
                btnSetDisapproved.Visible = approve;
                btnSetDisapproved.Enabled = issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove);
            }
            else
            {
                btnSetApproved.Visible = false;
                btnSetDisapproved.Visible = false;
            }

            return approve;
        }

        #region STATUS

        private void btnSetActive_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Reactivate issue");
            // Like the other status handlers, this only records the chosen value through
            // SetStatus; the issue itself is not changed here.
            SetStatus(0);
        }

        private void btnSetResolved_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Resolve issue");
            SetStatus(1);
        }

        private void btnResolveAndClose_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Resolve and close issue");
            SetStatus(2);
        }

        private void btnSetClosed_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Close issue");
            SetStatus(2);
        }

        private void btnSetReopen_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Reopen issue");
            SetStatus(0);
        }

        private void btnSetApproved_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Approve issue");
            SetApprovalStatus(Localization.GetText(Globals.TEXT_LIST_MESSAGE_APPROVED));
        }

        private void btnSetDisapproved_Click(object sender, EventArgs e)
        {
            SharedAnalytics.TrackEvent("Issue management", "Reject issue");
            SetApprovalStatus(Localization.GetText(Globals.TEXT_LIST_MESSAGE_DISAPPROVED));
        }

        private void SetStatus(uint status)
        {
            // Stores the chosen status code; a later click overwrites an earlier choice, so only
            // the last choice is kept.
            newStatus = status;
        }

        private void SetApprovalStatus(string status)
        {
            // Stores the localized caption rather than a code, so the stored value depends on the
            // active localization.
            newApprovalStatus = status;
        }

        private void txtSubjectTopic_TextChanged(object sender, EventArgs e)
        {
            // Title edits re-run the OK check, because a non-empty title is one of the conditions
            // for a single new issue.
            EnableDisableOKButton();
        }
        #endregion

        /// <summary>
        /// The checkbox is enabled only with a viewpoint present, viewpoint editing allowed, an
        /// empty viewpoint GUID and a loaded model. When enabled it takes the global save-color
        /// preference; when disabled it is unchecked, so a greyed-out box is never left checked.
        /// </summary>
        private void EnableDisableSaveColored()
        {
            chckSaveColored.Enabled = bViewpointPresent && bEditViewpointAllowed && sViewpointGuid == "" && App_Interface.hasModel;
            if (chckSaveColored.Enabled)
            {
                chckSaveColored.Checked = Globals.saveComponentColor;
            }
            else
            {
                chckSaveColored.Checked = false;
            }
        }

        /// <summary>
        /// Recomputes whether OK and the status and approval buttons are enabled. With more than
        /// one issue, OK depends only on PropertiesChanged and the status buttons are always
        /// enabled. With a single issue, bEnableOk must also pass the base content rule and every
        /// required-field check below.
        /// </summary>
        private void EnableDisableOKButton()
        {
            bool bEnableOk = false;
            // This sets the field itself, and nothing here sets it back, so once several issues
            // are loaded the comment rule below stays in force.
            if (copyIssuesList.Count > 1)
                bAddingNewComment = true;

            if (bAddingNewComment)
            {
                // && binds tighter than ||, so this reads (snapshot present and changed) or
                // comment non-empty. For example, an empty comment with a new snapshot passes,
                // while an empty comment with no snapshot change fails.
                bEnableOk = bSnapshotPresent && bSnapshotChanged || !CurrentComment().Equals("");
            }
            else
            {
                // When not adding a comment, the rule passes if a comment is being edited, or if
                // both title and user name are non-empty.
                bEnableOk = bEditComment || (!CurrentTitle().Equals("") && !CurrentUserName().Equals(""));
            }

            // minimum requied fields check for 1|*|
            BC_Project activeProject = Globals.mDataModel.GetActiveProject();
            // Each required-field check applies only when its control is enabled and visible; a
            // SelectedIndex of -1 means nothing has been picked.
            if (cmbType.Enabled && cmbType.Visible && cmbType.SelectedIndex == -1)
            {
                bEnableOk = false;
            }
            if (cmbArea.Enabled && cmbArea.Visible && cmbArea.SelectedIndex == -1)
            {
                bEnableOk = false;
            }

            if ((Globals.mWS_Params.IsEnabled))
            {
                // The milestone is required only when web service parameters are enabled.
                if (cmbMilestone.Enabled && cmbMilestone.Visible && cmbMilestone.SelectedIndex == -1)
                {
                    bEnableOk = false;
                }
            }
            if (cmbPriority.Enabled && cmbPriority.Visible && cmbPriority.SelectedIndex == -1)
            {
                bEnableOk = false;
            }
            // For these fields, a visible star label marks the field as required, so hiding the
            // star drops the check.
            if (cmbAssignedTo.Enabled && cmbAssignedTo.Visible && lblAssignedToStar.Visible && cmbAssignedTo.Text == "")
            {
                bEnableOk = false;
            }

            // A deadline is required only when neither the issue nor the selected milestone
            // supplies one; both must equal NO_DEADLINE for the check to fail.
            if (dtpDeadline.Enabled && btnClearDeadline.Visible && sCurrentDeadline == Globals.NO_DEADLINE && GetCurrentMilestoneDeadline() == Globals.NO_DEADLINE && lblDeadlineStar.Visible)
            {
                bEnableOk = false;
            }

            if (cmbLabels.Enabled && cmbLabels.Visible && CurrentLabels() == "" && lblLabelsStar.Visible)
            {
                bEnableOk = false;
            }

            if (customField1ComboBox.Enabled && customField1ComboBox.Visible && customField1ComboBox.SelectedIndex == -1 && customField1Star.Visible)
            {
                bEnableOk = false;
            }
            if (customField2ComboBox.Enabled && customField2ComboBox.Visible && customField2ComboBox.SelectedIndex == -1 && customField2Star.Visible)
            {
                bEnableOk = false;
            }

            if (customField3TextBox.Enabled && customField3TextBox.Visible && customField3TextBox.Text == "" && customField3Star.Visible)
            {
                bEnableOk = false;
            }
            if (customField4TextBox.Enabled && customField4TextBox.Visible && customField4TextBox.Text == "" && customField4Star.Visible)
            {
                bEnableOk = false;
            }

            // Example: one issue whose title changed but whose Type combo is empty gives
            // PropertiesChanged true and bEnableOk false, so OK stays disabled. With several
            // issues, any change enables OK.
            btnOk.Enabled = copyIssuesList.Count > 1 ? PropertiesChanged() : PropertiesChanged() && bEnableOk;
            // The non-short-circuit | gives the same result as || on these bools. Status buttons
            // do not depend on PropertiesChanged, so a status can be picked without any other
            // edit.
            btnSetReopen.Enabled = (copyIssuesList.Count > 1) | bEnableOk;
            btnSetClosed.Enabled = (copyIssuesList.Count > 1) | bEnableOk;
            btnSetActive.Enabled = (copyIssuesList.Count > 1) | bEnableOk;
            btnResolveAndClose.Enabled = (copyIssuesList.Count > 1) | bEnableOk;
            btnSetResolved.Enabled = (copyIssuesList.Count > 1) | bEnableOk;

            if ((Globals.mWS_Params.IsEnabled) && copyToDoStatus == Globals.IssueCreationStatus.EditIssue)
            {
                // All evaluates over every loaded issue, and returns true for an empty list.
                // Approve is disabled when every issue is already approved, while Disapprove only
                // needs the action to be allowed on all of them.
                bool allApproved = copyIssuesList.All(i => i.GetApprovalStatus() == BC_ApprovalStatus.approvalStatusApproved);
                bool op_approve_allowed = copyIssuesList.All(i => i.IsOperationAllowed(BC_Operation.operationIssueActionApprove));
                bool op_disapprove_allowed = copyIssuesList.All(i => i.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove));
                btnSetApproved.Enabled = (copyIssuesList.Count > 1) | (bEnableOk && op_approve_allowed && !allApproved);
                btnSetDisapproved.Enabled = (copyIssuesList.Count > 1) | (bEnableOk && op_disapprove_allowed);
            }
        }

        /// <summary>
        /// Takes the current control values as the baseline that PropertiesChanged compares
        /// against, then refreshes the buttons. For AddIssue nothing is captured, so the baseline
        /// fields keep whatever values they already held.
        /// </summary>
        private void SetPropertiesToCurrentValues()
        {
            if (copyToDoStatus != Globals.IssueCreationStatus.AddIssue)
            {
                sOrgTitle = CurrentTitle();
                sOrgDescription = CurrentDescription();
                uiOrgVisibility = CurrentVisibility();
                iOrgType = CurrentType();
                iOrgArea = CurrentArea();
                iOrgCustomField1 = CurrentCustomFieldValue(customField1ComboBox);
                iOrgCustomField2 = CurrentCustomFieldValue(customField2ComboBox);
                sOrgCustomField3 = customField3TextBox.Text;
                sOrgCustomField4 = customField4TextBox.Text;
                // The milestone is stored in lower case, and PropertiesChanged lowers both sides
                // as well, so a change that is only in letter case does not count as a change.
                sOrgMilestone = cmbMilestone.Text.ToLower();
                uiOrgPriority = CurrentPriority();
                sOrgUser = CurrentUserName();
                uiOrgUserIndex = CurrentUserIndex();
                uiOrgDeadline = CurrentDeadline();
                sOrgDeadline = sCurrentDeadline;
                sOrgComment = CurrentComment();
                sOrgLabels = CurrentLabels();
                sOrgNotifiedUsers = CurrentNotifiedUsers();
                sOrgApprovers = CurrentApprovers();

                sOrgViewpointGuid = sViewpointGuid;

                bOrgSnapshotReplaced = bSnapshotReplaced;
                bOrgViewpointDeleted = bViewpointDeleted;

                EnableDisableOKButton();
            }
        }

        /// <summary>
        /// Returns false while bLoadingIssue is set, so control events fired during loading cannot
        /// mark the dialog as changed. Comment modes compare only the comment, notified users,
        /// viewpoint GUID and snapshot or viewpoint flags, while issue modes compare every field.
        /// bViewpointChanged and bSnapshotChanged are not compared with a baseline, so once set
        /// they keep reporting a change. Any other mode returns false.
        /// </summary>
        private bool PropertiesChanged()
        {
            bool rc = false;
            if (!bLoadingIssue)
            {
                switch (copyToDoStatus)
                {
                    case Globals.IssueCreationStatus.AddComment:
                    case Globals.IssueCreationStatus.EditComment:
                        rc = sOrgComment != CurrentComment() || sOrgNotifiedUsers != CurrentNotifiedUsers() || sOrgViewpointGuid != sViewpointGuid
                        || bOrgSnapshotReplaced != bSnapshotReplaced || bOrgViewpointDeleted != bViewpointDeleted || bViewpointChanged || bSnapshotChanged;
                        break;
                    case Globals.IssueCreationStatus.AddIssue:
                    case Globals.IssueCreationStatus.EditIssue:
                        rc = sOrgTitle != CurrentTitle() || sOrgDescription != CurrentDescription() || uiOrgVisibility != CurrentVisibility() || iOrgType != CurrentType() || iOrgArea != CurrentArea()
                            || iOrgCustomField1 != CurrentCustomFieldValue(customField1ComboBox)
                            || iOrgCustomField2 != CurrentCustomFieldValue(customField2ComboBox)
                            || sOrgCustomField3 != customField3TextBox.Text
                            || sOrgCustomField4 != customField4TextBox.Text
                            || sOrgMilestone.ToLower() != cmbMilestone.Text.ToLower() || uiOrgPriority != CurrentPriority() || sOrgUser != CurrentUserName()
                            || uiOrgUserIndex != CurrentUserIndex() || uiOrgDeadline != CurrentDeadline() || sOrgDeadline != sCurrentDeadline || sOrgComment != CurrentComment()
                            || sOrgLabels != CurrentLabels() || sOrgNotifiedUsers != CurrentNotifiedUsers() || sOrgApprovers != CurrentApprovers()
                            || sOrgViewpointGuid != sViewpointGuid
                            || bOrgSnapshotReplaced != bSnapshotReplaced || bOrgViewpointDeleted != bViewpointDeleted || bViewpointChanged || bSnapshotChanged;
                        break;
                    default:
                        break;
                }
            }

            return rc;
        }

        private void SetViewpointButtons()
        {
            // Taking a snapshot also needs a loaded model, while choosing or pasting a file only
            // needs viewpoint editing to be allowed.
            btnTakeSnapshot.Enabled = bEditViewpointAllowed && App_Interface.hasModel;
            btnChangeSnapshot.Enabled = bEditViewpointAllowed;
            btnPasteSnapshot.Enabled = bEditViewpointAllowed;
            btnEditSnapshot.Enabled = bSnapshotPresent && bEditViewpointAllowed;
            btnDeleteSnapshot.Enabled = (bViewpointPresent || bSnapshotPresent) && bEditViewpointAllowed;

            // Linking objects, saving the selection and saving colors are enabled only for a
            // present viewpoint without a GUID, with editing allowed and a model loaded.
            bool update_save_properties = bViewpointPresent && bEditViewpointAllowed && String.IsNullOrEmpty(sViewpointGuid) && App_Interface.hasModel;
            cmbLinkObjects.Enabled = update_save_properties;
            chckSaveSelection.Enabled = update_save_properties;
            chckSaveColored.Enabled = update_save_properties;

            lblLinkObjects.Enabled = update_save_properties;

            EnableDisableOKButton();
        }

        /// <summary>
        /// Fill the Labels cmb box and the txt box for labels.
        /// </summary>
        /// <param name="project">The project to show the issue properties from.</param>
        private void FillLabels(ref BC_Project project, ref List<BC_Issue> issues)
        {
            // Builds one LabelItem for each non-empty project label and records which of the given
            // issues carry it. The items are then sorted by caption and the dropdown is rebuilt.
            // Each item keeps the project index i as its LabelIndex, because issue labels are
            // matched by that index and not by list position. For example, project labels A,
            // empty, B give items with indexes 0 and 2.
            var issueCount = issues.Count;
            uint nrOfLabels = project.GetNumberOfIssueLabels();
            List<LabelItem> items = new List<LabelItem>((int)nrOfLabels);

            for (uint i = 0; i < nrOfLabels; i++)
            {
                string label = project.GetIssueLabelLabelByIndex(i);
                if (!String.IsNullOrEmpty(label))
                {
                    var item = new LabelItem(label, (int)i, project.GetIssueLabelActiveByIndex(i), issueCount);

                    foreach (BC_Issue issue in issues)
                    {
                        // A null issue counts as having no labels. The break after the first match
                        // makes a label repeated on one issue count that issue once.
                        uint nrOfIlabels = issue?.GetNumberOfLabels() ?? 0;
                        for (uint j = 0; j < nrOfIlabels; j++)
                        {
                            if (issue != null && issue.GetLabelByIndex(j) == i)
                            {
                                item.AddUsedBy(issue.GetIndex());
                                break;
                            }
                        }
                    }
                    items.Add(item);
                }
            }
            labelItems.items = items.OrderBy(o => o.Caption).ToList();
            UpdateLabelsDropdown();
        }

        /// <summary>
        /// Update the dropdown of the labels.
        /// </summary>
        private void UpdateLabelsDropdown()
        {
            // Rebuilds the dropdown from labelItems. Only labels that are active, or that some
            // issue already carried when loaded (OriginalState not zero), are listed, so an
            // inactive label stays visible where it is in use.
            cmbLabels.Items.Clear();
            RefreshLabels();

            foreach (LabelItem item in labelItems.items)
            {
                if (item.LabelActive || item.OriginalState != 0)
                {
                    cmbLabels.Items.Add(new ComboBoxItem(item.Caption, item.LabelIndex, item.GetImage()));
                }
            }
            cmbLabels.DropDownWidth += 15; // make box wider to compensate for added CheckBox icons
        }

        /// <summary>
        /// Builds an RTF string listing the labels that are currently selected, separated by
        /// commas, with labels selected on only some issues wrapped in an italic group. For
        /// example, A selected on all issues and B mixed give {\rtf1A, {\i B}}. It then refreshes
        /// OK, since the labels may be a required field.
        /// </summary>
        private void RefreshLabels()
        {
            richTextLabels.Clear();
            var selectedLabels = new StringBuilder(@"{\rtf1");
            bool first = true;

            foreach (LabelItem item in labelItems.items)
            {
                // Items with a negative LabelIndex are left out of the text.
                if (item.LabelIndex > -1)
                {
                    string label = item.Caption;
                    if (item.CurrentState != 0)
                    {
                        if (!first)
                        {
                            selectedLabels.Append(", ");
                        }
                        if (item.CurrentState == SelectedState.SelectedMixed)
                        {
                            selectedLabels.Append(@"{\i " + label + "}");
                        }
                        else
                        {
                            selectedLabels.Append(label);
                        }
                        first = false;
                        continue;
                    }
                }
            }
            selectedLabels.Append("}");
            richTextLabels.Rtf = selectedLabels.ToString();
            EnableDisableOKButton();
        }

        private void cmbLabels_MouseDown(object sender, MouseEventArgs e)
        {
            // this is the only way to show a Checkbox Item dropdown list
            if (cmbLabels.Items.Count > 0)
                cmbLabels.SelectedIndex = 0;
        }

        private void cmbLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes of the selected item while the list is open are ignored, so a label toggles
            // only when the list closes or Return is pressed.
            if (!cmbLabels.DroppedDown)
            {
                handleSelectedLabelIndexChanged();
            }
        }

        /// <summary>
        /// Finds the LabelItem matching the chosen combo item's Index and advances its state: None
        /// goes to All, Mixed goes to None, and All goes back to Mixed if the label was originally
        /// mixed, otherwise to None. For example, a label on some of three issues cycles Mixed,
        /// None, All, Mixed. The dropdown and the label text are then rebuilt.
        /// </summary>
        private void handleSelectedLabelIndexChanged()
        {
            var comboItem = (ComboBoxItem)cmbLabels.SelectedItem;
            if (comboItem == null)
                return;
            int index = comboItem.Index;
            foreach (LabelItem item in labelItems.items)
            {
                if (item.LabelIndex == index)
                {
                    switch (item.CurrentState)
                    {
                        case SelectedState.SelectedAll:
                            if (item.OriginalState == SelectedState.SelectedMixed)
                                item.SelectMixed();
                            else
                                item.SelectNone();
                            break;
                        case SelectedState.SelectedNone:
                            item.SelectAll();
                            break;
                        case SelectedState.SelectedMixed:
                            item.SelectNone();
                            break;
                        default:
                            break;
                    }
                    break;
                }
            }
            UpdateLabelsDropdown();
        }

        private void cmbLabels_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                handleSelectedLabelIndexChanged();
            }
        }

        // moves control up by specified height
        private void MoveControl(Control ctrl)
        {
            // Example: a control at Y 200 with iHideIssueHeight 50 moves to Y 150; X is unchanged.
            Point pt = new Point(ctrl.Location.X, ctrl.Location.Y - iHideIssueHeight);
            ctrl.Location = pt;
        }

        #region deadline
        /// <summary>
        /// Shows or hides the deadline text label beside the date picker. bLabelDeadlineShown
        /// ensures the shift is applied once per change of state. Example with a label width of 80:
        /// a picker at X 100 and width 200 becomes X 180 and width 120 when shown, and is restored
        /// when hidden.
        /// </summary>
        private void ShowDeadlineLabel(bool bShow)
        {
            if (bShow)
            {
                if (!bLabelDeadlineShown)
                {
                    dtpDeadline.Width -= lblDeadlineValue.Width;
                    Point locDtpDeadline = new Point(dtpDeadline.Location.X + lblDeadlineValue.Width, dtpDeadline.Location.Y);
                    dtpDeadline.Location = locDtpDeadline;
                }
                lblDeadlineValue.Visible = true;
                bLabelDeadlineShown = true;
            }
            else
            {
                if (bLabelDeadlineShown)
                {
                    Point locDtpDeadline = new Point(dtpDeadline.Location.X - lblDeadlineValue.Width, dtpDeadline.Location.Y);
                    dtpDeadline.Location = locDtpDeadline;
                    dtpDeadline.Width += lblDeadlineValue.Width;
                }
                lblDeadlineValue.Visible = false;
                bLabelDeadlineShown = false;
            }
        }

        private void cmbMilestone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Globals.mWS_Params.IsEnabled)
            {
                // In web service mode, picking a milestone replaces the issue deadline with the
                // milestone's deadline.
                sCurrentDeadline = GetCurrentMilestoneDeadline();
            }

            // The change is flagged only while the dialog is visible and a date exists, so setting
            // the milestone during loading does not count.
            if (Visible && (sCurrentDeadline != Globals.NO_DEADLINE))
            {
                deadlineValueChanged = true;
            }
            SetDateControl();
            EnableDisableOKButton();
        }

        private void btnClearDeadline_Click(object sender, EventArgs e)
        {
            if (dtpDeadline.Enabled)
            {
                // NO_DEADLINE makes SetDateControl treat the issue as having no deadline of its
                // own and show the milestone date instead.
                sCurrentDeadline = Globals.NO_DEADLINE;
                SetDateControl();
            }
        }

        /// <summary>
        /// An issue counts as having no deadline of its own when its deadline is blank, is
        /// NO_DEADLINE, or equals the milestone deadline, since that value is simply inherited.
        /// </summary>
        private bool IssueHasNoDeadline()
        {
            string milestoneDeadline = GetCurrentMilestoneDeadline();
            return sCurrentDeadline == milestoneDeadline || String.IsNullOrWhiteSpace(sCurrentDeadline) || sCurrentDeadline == Globals.NO_DEADLINE;
        }

        /// <summary>
        /// Returns an empty string when no milestone is selected, and NO_DEADLINE when web service
        /// parameters are disabled or the lookup throws. Otherwise it returns the first 10
        /// characters of the project milestone deadline, which keeps the date part of a longer
        /// value. A shorter string makes Substring throw, which also yields NO_DEADLINE.
        /// </summary>
        private string GetCurrentMilestoneDeadline()
        {
            if (cmbMilestone.SelectedIndex == -1)
                return string.Empty;

            if (Globals.mWS_Params.IsEnabled)
            {
                // The selected item's Index is the project milestone index, not its position in
                // the combo box.
                uint mIndex = ((BC_ListItem)cmbMilestone.Items[cmbMilestone.SelectedIndex]).Index;
                string mDeadline;
                try
                {
                    mDeadline = Globals.mDataModel.GetActiveProject().GetMilestoneDeadlineByIndex(mIndex).Substring(0, 10);
                }
                catch (Exception)
                {
                    mDeadline = Globals.NO_DEADLINE;
                }
                return mDeadline;
            }
            else
            {
                return Globals.NO_DEADLINE;
            }
        }

        /// <summary>
        /// Set the date control to the deadline date of the issue or project.
        /// </summary>
        private void SetDateControl(List<BC_Issue> issues = null)
        {
            // Normalizes and displays the deadline. A deadline equal to the milestone deadline is
            // reset to NO_DEADLINE. An issue with no deadline of its own shows the milestone date
            // in the label and disables the clear button; an issue with its own date hides the
            // label. The result is parsed with DATE_DMY_FORMAT to set the picker.
            string deadline = sCurrentDeadline;

            string milestoneDeadline = GetCurrentMilestoneDeadline();

            if (deadline == milestoneDeadline)
            {
                // deadline date is identical to deadline date of milestone when ws mode is enabled
                sCurrentDeadline = Globals.NO_DEADLINE;
                deadline = sCurrentDeadline;
            }

            if (IssueHasNoDeadline()) //NONE
            {
                deadline = GetCurrentMilestoneDeadline();
                ShowDeadlineLabel(true);
                btnClearDeadline.Enabled = false;
            }
            else // some date
            {
                ShowDeadlineLabel(false);
                btnClearDeadline.Enabled = true;
            }

            lblDeadlineValue.Text = "";

            DateTime newTime = new DateTime();
            // When parsing fails, for instance for NO_DEADLINE or an empty milestone value, the
            // label stays empty, the picker keeps its value and only the OK state is refreshed.
            if (DateTime.TryParseExact(deadline, Globals.DATE_DMY_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out newTime))
            {
                try
                {
                    // A date outside the picker's allowed range throws here; the empty catch
                    // swallows it and leaves the picker unchanged.
                    dtpDeadline.Value = newTime.Date;
                    if (deadline != Globals.NO_DEADLINE)
                    {
                        lblDeadlineValue.Text = string.Format("{0:dd-MM-yyyy}", newTime);
                    }
                }
                catch (Exception)
                { }
            }
            else
            {
                EnableDisableOKButton();
            }
        }

        private void dtpDeadline_ValueChanged(object sender, EventArgs e)
        {
            // Every value change is stored as a dd-MM-yyyy string. The clear button is enabled
            // only when that string differs from the milestone deadline, since clearing a date
            // equal to the milestone would change nothing.
            DateTime dtpDeadlineValue = dtpDeadline.Value;
            string newDeadline = $"{dtpDeadlineValue:dd-MM-yyyy}";
            sCurrentDeadline = newDeadline;

            string milestoneDeadline = GetCurrentMilestoneDeadline();

            btnClearDeadline.Enabled = newDeadline != milestoneDeadline;

            EnableDisableOKButton();
        }

        /// <summary>
        /// On leaving the picker, a date equal to the milestone deadline is stored as an empty
        /// string so it counts as no deadline of its own. SetDateControl then shows the label again
        /// as needed.
        /// </summary>
        private void dtpDeadline_Leave(object sender, EventArgs e)
        {
            DateTime dtpDeadlineValue = dtpDeadline.Value;
            string newDeadline = string.Format("{0:dd-MM-yyyy}", dtpDeadlineValue);

            string milestoneDeadline = GetCurrentMilestoneDeadline();

            if (newDeadline != milestoneDeadline)
            {
                sCurrentDeadline = newDeadline;
            }
            else
            {
                sCurrentDeadline = "";
            }
            SetDateControl();
        }

        private void lblDeadlineValue_Click(object sender, EventArgs e)
        {
            // Clicking the label only opens the picker when editing is enabled; an empty label
            // starts the picker at today's date before it gets focus.
            if (dtpDeadline.Enabled)
            {
                if (String.IsNullOrEmpty(lblDeadlineValue.Text))
                {
                    dtpDeadline.Value = DateTime.Today;
                }

                ShowDeadlineLabel(false);
                dtpDeadline.Focus();
            }
        }

        private void lblDeadlineValue_TextChanged(object sender, EventArgs e)
        {
            // Any change to the label text, including clearing it in SetDateControl, sets the
            // flag.
            deadlineValueChanged = true;
        }

        private void dtpDeadline_Enter(object sender, EventArgs e)
        {
            // Entering the picker while the label is shown but empty starts it at today's date.
            // That date is stored as the issue deadline unless it equals the milestone deadline,
            // in which case the deadline is stored as empty.
            if (lblDeadlineValue.Visible)
            {
                if (lblDeadlineValue.Text == "")
                {
                    dtpDeadline.Value = DateTime.Today;

                    string newDeadline = string.Format("{0:dd-MM-yyyy}", dtpDeadline.Value);

                    string milestoneDeadline = GetCurrentMilestoneDeadline();

                    if (newDeadline != milestoneDeadline)
                    {
                        // deadline is not the same as milestone deadline (ws mode??)
                        // -> set deadline visible at the right location
                        sCurrentDeadline = newDeadline;
                    }
                    else
                    {
                        sCurrentDeadline = "";
                    }

                }
            }

            // The label is always hidden on entry, so the picker gets back its full width while
            // the user edits.
            ShowDeadlineLabel(false);
            EnableDisableOKButton();
        }
        #endregion

        private void RearrangeDialog()
        {
            // Runs the four layout steps in a fixed order, with the comment section height first,
            // then status and favorites, buttons, and finally the star labels.
            EnsureCommentSectionHeight();
            RearangeIssueStatusAndFavorites();
            RearrangeIssueButtons();
            RearrangeStarLabels();
        }

        private void RearrangeStarLabels()
        {
            // Each required-field star is placed next to its field label. The visibility of these
            // stars is what EnableDisableOKButton reads to decide which fields are required.
            PositionStarLabel(this.lblTitleStar, this.lblTitle);
            PositionStarLabel(this.lblTypeStar, this.lblType);
            PositionStarLabel(this.lblAreaStar, this.lblArea);
            PositionStarLabel(this.lblMilestoneStar, this.lblMilestone);
            PositionStarLabel(this.lblLabelsStar, this.lblLabels);
            PositionStarLabel(this.lblPriorityStar, this.lblPriority);
            PositionStarLabel(this.lblAssignedToStar, this.lblAssignedTo);
            PositionStarLabel(this.lblDeadlineStar, this.lblDeadline);
            PositionStarLabel(this.customField1Star, this.customField1Label);
            PositionStarLabel(this.customField2Star, this.customField2Label);
            PositionStarLabel(this.customField3Star, this.customField3Label);
            PositionStarLabel(this.customField4Star, this.customField4Label);
        }
    }
}
