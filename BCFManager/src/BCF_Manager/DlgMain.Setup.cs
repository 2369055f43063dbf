/*
 * Builds and initialises the main BCF issue-manager control and holds the helpers it uses to
 * reset, lay out and fill its issue views. SetupForm runs the start-up sequence: it loads settings
 * and the language file before translating captions, scales toolbars and grid rows for the screen
 * DPI, wires menus and grid events, and gets the shared data model. It then starts in offline
 * mode, creating an offline project and choosing list or tile view. CheckConnection and ClearAll
 * reset the views to match the web-service login state in Globals.mWS_Params. The remaining
 * helpers resize the split panels, build sort keys and grid rows, and read user and custom-field
 * labels from the active project.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using BCF_Manager.Dialog.AddOnVersion;
using BCF_Manager.Dialog.ConflictResolution;
using BCF_Manager.Commands.CreateIssue;
using BCF_Manager.Commands.DeleteIssue;
using BCF_Manager.Commands.DeleteViewpoint;
using BCF_Manager.Commands.DiscardAndReload;
using BCF_Manager.Commands.EditIssue;
using BCF_Manager.Commands.ImportIssues;
using BCF_Manager.Commands.QuickAssign;
using BCF_Manager.Commands.QuickComment;
using BCF_Manager.Commands.QuickUpdateTopicStatus;
using BCF_Manager.Commands.SwitchAutoSyncOnOff;
using BCF_Manager.Commands.ViewpointBoundingBox;
using BCF_Manager.Commands.ViewpointEditImage;
using BCF_Manager.Commands.ViewpointMakeDefault;
using BCF_Manager.Commands.ViewpointSaveImage;
using BCF_Manager.Commands.ViewpointZoomTo;
using BCF_Manager.Commands.OpenIssue;
using BCF_Manager.Commands.ZoomToOpenIssue;
using BCF_Manager.Commands.ZoomToSelectedIssue;
using BCF_Manager.Commands.ZoomToUpdatedIssue;
using BCF_Manager.ControlExtension;
using BCF_Manager.CreateIssue;
using BCF_Manager.CreateTopic;
using BCF_Manager.Dialog.ConfigureOfflineProject;
using BCF_Manager.Dialog.Filter;
using BCF_Manager.Dialog.IssueInformation;
using BCF_Manager.Dialog.Projects;
using BCF_Manager.Dialog.BCCopyPaste;
using BCF_Manager.Dialog.LargeLists;
using BCF_Manager.Dialog.SelectViewpointImage;
using BCF_Manager.Dialog.ViewpointInfo;
using BCF_Manager.Dialog.VpOpacity;
using BCF_Manager.Dialog.ProgressDialog;
using BCF_Manager.EditIssue;
using BCF_Manager.Globalization;
using BCF_Manager.ImportIssues;
using BCF_Manager.ProjectData;
using BCF_Manager.Properties;
using BCF_Manager.BcfManagerResources;
using BCF_Manager.SelectNotifiedUsers;
using BCF_Manager.WebService;
using JetBrains.Annotations;
using PRIVIVEX;
using ZOOM.Extensions;
using System.Drawing.Imaging;
using Zoom;
using Zoom.Commands;
using Zoom.Issues;
using Zoom.Utilities;

namespace BCF_Manager
{
    public partial class DlgMain : UserControl
    {
        /// <summary>
        /// Runs once to bring the control to a usable offline state; the steps are ordered because
        /// later ones read state set by earlier ones (settings before language, language before
        /// captions, data model before timestamp format and project creation). Optional arguments
        /// override the stored language and the language file path.
        /// </summary>
        private void SetupForm(string language = "", string path = "")
        {
            Globals.ReadSettings();
            InitAnalytics();
            tsButton_NewVersion.Visible = false;
            dgvIssues.MultiSelect = true;
            lvIssueTiles.MultiSelect = true;
            // An explicit language argument wins over the stored setting, and an empty result
            // falls back to "en", so Globals.sLanguage is never empty past this point.
            if (!string.IsNullOrEmpty(language))
            {
                Globals.sLanguage = language;
            }
            if (string.IsNullOrEmpty(Globals.sLanguage))
            {
                Globals.sLanguage = "en";
            }
            string languageTextFilePath;
            // An explicit path wins; otherwise the "custom" language reads the custom file and
            // every other language reads the default file.
            if (!string.IsNullOrEmpty(path))
            {
                languageTextFilePath = path;
            }
            else
            {
                languageTextFilePath = (Globals.sLanguage.Equals("custom") ? SettingsLanguage.CUSTOM_LANGUAGE_PATH : SettingsLanguage.DEFAULT_LANGUAGE_PATH);
            }
            try
            {
                // The default file path is also passed so the localisation loader has a fallback
                // source; a load failure is handled and setup carries on with whatever text is
                // available.
                PRIVIVEX.Localization.LoadLanguageTextFile(languageTextFilePath, Globals.sLanguage, SettingsLanguage.DEFAULT_LANGUAGE_PATH);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
            Globals.CheckDefaultUsername();
            // Must follow the language load so captions are translated with the newly loaded
            // texts.
            TranslateCaptions();
            colIssueStatusActive = Color.FromArgb(76, 75, 75);
            colIssueStatusDue = Color.FromArgb(244, 111, 93);
            colIssueStatusToApprove = Color.FromArgb(113, 63, 234);
            colIssueStatusResolved = Color.FromArgb(0, 197, 229);
            colIssueStatusClosed = Color.FromArgb(204, 202, 200);
            SetDoubleBuffered(lvIssueTiles, bDoubleBuffered: true);
            SetSelectedTileSize();
            SetDoubleBuffered(dgvIssues, bDoubleBuffered: true);
            SetDoubleBuffered(ucIssueDetails, bDoubleBuffered: true);
            SetDoubleBuffered(ucQuickEditIssues, bDoubleBuffered: true);
            SetDoubleBuffered(ucQuickComment, bDoubleBuffered: true);
            ucIssueDetails.SelectionBackColor = ColorSelected.Color;
            ucIssueDetails.SelectionForeColor = ColorSelectedText;
            ucIssueDetails.SelectionBackColorNonActive = ColorSelectedNonActive.Color;
            ucIssueDetails.SelectionForeColorNonActive = ColorSelectedTextNonActive;
            try
            {
                // Adds SEM_FAILCRITICALERRORS to the process error mode only when it is missing.
                // The other error-mode bits are kept by OR-ing. With the flag set, Windows does
                // not show its critical-error message box and passes the error to the calling
                // process.
                if ((NativeMethods.GetErrorMode() & ErrorModes.SEM_FAILCRITICALERRORS) != ErrorModes.SEM_FAILCRITICALERRORS)
                {
                    NativeMethods.SetErrorMode(NativeMethods.GetErrorMode() | ErrorModes.SEM_FAILCRITICALERRORS);
                }
            }
            catch (Exception ex2)
            {
                Globals.HandleException(ex2);
            }
            // DPI scale factor for the grid heights below, e.g. a 22-pixel header at scale 1.5
            // becomes (int)33.0 = 33.
            float resizeScale = IconHelper.GetResizeScale();
            dgvIssues.RowTemplate.Height = (int)((float)dgvIssues.RowTemplate.Height * resizeScale);
            dgvIssues.ColumnHeadersHeight = (int)((float)dgvIssues.ColumnHeadersHeight * resizeScale);
            int smallIconSize = IconHelper.GetSmallIconSize();
            tsMain.ImageScalingSize = new Size(smallIconSize, smallIconSize);
            tsFilterBar.ImageScalingSize = new Size(smallIconSize, smallIconSize);
            tsViewpointManagement.ImageScalingSize = new Size(smallIconSize, smallIconSize);
            // Each entry pairs a toolbar control with an icon resource name so IconHelper can
            // assign a DPI-appropriate image. The four arrays are split by control type because
            // each type has its own setup call.
            IconToolStripButton[] array = new IconToolStripButton[16]
            {
                new IconToolStripButton(tsButton_NewOfflineProject, "Icon_New"),
                new IconToolStripButton(tsButton_Save, "Icon_Save"),
                new IconToolStripButton(tsButton_NewVersion, "Icon_UpdateAvailable"),
                new IconToolStripButton(tsButton_Large, "Icon_ArrowRight"),
                new IconToolStripButton(tsButton_Small, "Icon_ArrowDown"),
                new IconToolStripButton(tsButton_ImportIssues, "Icon_Import"),
                new IconToolStripButton(tsButton_EditIssue, "Icon_Edit"),
                new IconToolStripButton(tsButton_AddIssue, "Icon_Add"),
                new IconToolStripButton(tsButton_DeleteIssue, "Icon_Remove"),
                new IconToolStripButton(tsButton_VPViewpointInfo, "Icon_InfoViewpoint"),
                new IconToolStripButton(tsButton_VPLargeView, "Icon_LargeImage"),
                new IconToolStripButton(tsButton_VPEditImage, "Icon_Edit"),
                new IconToolStripButton(tsButton_VPMakeDefault, "Icon_OverrideIssueVP"),
                new IconToolStripButton(tsButton_VPDelete, "Icon_Delete"),
                new IconToolStripButton(tsButton_VPBoundingBox, "Icon_Boundingbox"),
                new IconToolStripButton(tsButton_VPZoomMessage, "Icon_Error")
            };
            IconToolStripSplitButton[] array2 = new IconToolStripSplitButton[5]
            {
                new IconToolStripSplitButton(tsSplitButton_Open, "Icon_Open"),
                new IconToolStripSplitButton(tsSplitButton_Connect, "Icon_BC"),
                new IconToolStripSplitButton(tsSplitButton_Publish, "Icon_Refresh2"),
                new IconToolStripSplitButton(tsSplitButton_VPZoomTo, "Icon_ZoomTo"),
                new IconToolStripSplitButton(tsSplitButton_VPCaptureViewpoint, "Icon_Camera")
            };
            IconToolStripDropDownButton[] array3 = new IconToolStripDropDownButton[3]
            {
                new IconToolStripDropDownButton(tsDropDownButton_View, "Icon_ListView"),
                new IconToolStripDropDownButton(tsDropDownButton_Filter, "Icon_Filter"),
                new IconToolStripDropDownButton(tsDropDownButton_Misc, "Icon_Misc")
            };
            IconToolStripMenuItem[] array4 = new IconToolStripMenuItem[11]
            {
                new IconToolStripMenuItem(tsMenuItemFilter, "Icon_Filter"),
                new IconToolStripMenuItem(tsMenuItemFavoritesRed, "Favorites_R"),
                new IconToolStripMenuItem(tsMenuItemFavoritesYellow, "Favorites_Y"),
                new IconToolStripMenuItem(tsMenuItemFavoritesGreen, "Favorites_G"),
                new IconToolStripMenuItem(tsMenuItem_View_List, "Icon_ListView"),
                new IconToolStripMenuItem(tsMenuItem_View_Tile_Small, "Icon_TileView_Small"),
                new IconToolStripMenuItem(tsMenuItem_View_Tile_Medium, "Icon_TileView_Medium"),
                new IconToolStripMenuItem(tsMenuItem_View_Tile_Large, "Icon_TileView_Large"),
                new IconToolStripMenuItem(tsDropDownButton_Misc_Settings, "Icon_Settings"),
                new IconToolStripMenuItem(tsDropDownButton_Misc_Info, "Icon_Info"),
                new IconToolStripMenuItem(tsDropDownButton_Misc_Help, "Icon_Help")
            };
            IconHelper.SetupDpiToolStripIcons(array);
            IconHelper.SetupDpiToolStripSplitIcons(array2);
            IconHelper.SetupDpiToolStripDropDownIcons(array3);
            IconHelper.SetupDpiToolStripMenuItems(array4);
            InitializeToolStripImages();
            // These filter and viewpoint buttons start disabled.
            tsDropDownButton_Filter.Enabled = false;
            tsButton_VPLargeView.Enabled = false;
            tsButton_VPViewpointInfo.Enabled = false;
            tsButton_VPMakeDefault.Enabled = false;
            tsMain.Renderer = new toolstripArrowRenderer();
            tsViewpointManagement.Renderer = new tsViewpointManagementRenderer();
            scaleToolstrip(ref tsMain);
            scaleToolstrip(ref tsViewpointManagement);
            SetupIssueListView();
            PrepareIssueGridColumnContextMenu();
            tsSplitButton_Publish.DropDown.ImageScalingSize = ilToolStripImages.ImageSize;
            tsSplitButton_Publish.DropDown.ImageList = ilToolStripImages;
            UpdateAutoSyncMenuItem();
            // The two zoom modes form a radio group; the stored Globals.zoomToMode selects the
            // checked item. The change handlers are attached only after this initial check, so
            // setting the start-up state does not run them.
            tsSplitButton_VPZoomTo.InitializeRadioGroup("ZoomTo", tsMenu_VPFullZoom, tsMenu_VPQuickZoom);
            switch (Globals.zoomToMode)
            {
                case ZoomToMode.FullZoom:
                    tsMenu_VPFullZoom.CheckMenuItem(check: true, applyValue: true);
                    break;
                case ZoomToMode.QuickZoom:
                    tsMenu_VPQuickZoom.CheckMenuItem(check: true, applyValue: true);
                    break;
            }
            tsMenu_VPFullZoom.AddItemCheckedChangedEventHandler(tsVPZoomToToolStripMenuItem_CheckedChanged);
            tsMenu_VPQuickZoom.AddItemCheckedChangedEventHandler(tsVPZoomToToolStripMenuItem_CheckedChanged);
            tsSplitButton_VPZoomTo.Enabled = false;
            // Seven capture modes form one radio group, and the two save options are independent
            // check items. The menu state is applied before the change handlers are attached, for
            // the same reason as the zoom group.
            tsSplitButton_VPCaptureViewpoint.InitializeRadioGroup("CaptureImage", tsMenu_VPOpenImage, tsMenu_VPCaptureOrPasteImage, tsMenu_VPSaveCameraPropertiesOnly, tsMenu_VPSaveAutoVisibleHidden, tsMenu_VPSaveVisible, tsMenu_VPSaveHidden, tsMenu_VPSaveSelected);
            tsSplitButton_VPCaptureViewpoint.InitializeCheckItems(tsMenu_VPSaveSelections, tsMenu_VPSaveOverrideColors);
            tsMenu_VPSaveAutoVisibleHidden.Available = false;
            tsMenu_VPSaveHidden.Available = false;
            tsMenu_VPSaveOverrideColors.Available = true;
            UpdateVPCaptureViewpointMenuState();
            tsMenu_VPOpenImage.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPCaptureOrPasteImage.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveCameraPropertiesOnly.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveAutoVisibleHidden.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveVisible.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveHidden.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveSelected.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveSelections.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            tsMenu_VPSaveOverrideColors.AddItemCheckedChangedEventHandler(tsVPCaptureMenuItem_CheckedChanged);
            // Gets the shared data model from the singleton factory, using the application token,
            // assembly version and client id. The version lookup started next is the one
            // GetAddOnVersion polls.
            Globals.mDataModel = BC_ProjectManager.GetInstance(App_Interface.GetToken(), Globals.GetAssemblyFileVersion(), App_Interface.GetApplicationClientId());
            Globals.mDataModel.StartGetAvailableAddOnVersion();
            App_Interface.SetShowZoomMessageDelegate(ShowZoomMessage);
            App_Interface.SetAddZoomMessageDelegate(AddZoomMessage);
            // Registers a placeholder template for the user-local timestamp format; the literal
            // fractional seconds and zero offset are part of the template as given.
            Globals.mDataModel.SetTimestampFormat(Globals.BC_TIMESTAMP_FORMAT_USER_LOCAL, "%DAY%-%MONTH%-%YEAR%T%HOUR%:%MIN%:%SEC%.000000+00.00");
            dgvIssues.ColumnDisplayIndexChanged += dgvIssues_ColumnDisplayIndexChanged;
            dgvIssues.ColumnWidthChanged += dgvIssues_ColumnWidthChanged;
            dgvIssues.ColumnStateChanged += dgvIssues_ColumnStateChanged;
            // The grid supplies cell values on demand, which is why ClearLists resets RowCount
            // instead of relying on the data table alone.
            dgvIssues.VirtualMode = true;
            iInitialDialogWidth = base.Width;
            iInitialDialogHeight = base.Height;
            // The double-click zoom tooltip is shown only when a host model is present.
            if (App_Interface.hasModel)
            {
                ToolTip1.SetToolTip(dgvIssues, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO));
                ucIssueDetails.SetCommentsToolTip(ToolTip1, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO));
            }
            tsButton_VPLargeView.ToolTipText = PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_ZOOM_SNAPSHOT);
            logoPrivivex.Visible = false;
            lblProjectTitle.Visible = false;
            lblProjectOnlineStatus.Visible = false;
            // The main toolbar is hidden, so the controls below it move up by its height plus 4
            // pixels. The border panel grows by the same amount, keeping its bottom edge fixed.
            // For example, a 25-pixel toolbar moves each control up 29 pixels and makes the panel
            // 29 pixels taller.
            tsMain.Visible = false;
            lblToolbarLine.Dock = DockStyle.Top;
            lblFilterInfo.Location = new Point(lblFilterInfo.Location.X, lblFilterInfo.Location.Y - tsMain.Height - 4);
            lblProjectTitle.Location = new Point(lblProjectTitle.Location.X, lblProjectTitle.Location.Y - tsMain.Height - 4);
            lblProjectOnlineStatus.Location = new Point(lblProjectOnlineStatus.Location.X, lblProjectOnlineStatus.Location.Y - tsMain.Height - 4);
            tsFilterBar.Location = new Point(tsFilterBar.Location.X, tsFilterBar.Location.Y - tsMain.Height - 4);
            panelIssuesBorder.Size = new Size(panelIssuesBorder.Width, panelIssuesBorder.Height + tsMain.Height + 4);
            panelIssuesBorder.Location = new Point(panelIssuesBorder.Location.X, panelIssuesBorder.Location.Y - tsMain.Height - 4);
            Color color = Color.FromArgb(160, 160, 160);
            panelIssuesBorder.BackColor = color;
            panelCommentsBorder.BackColor = color;
            tsButton_EditIssue.Visible = false;
            tsButton_AddIssue.Visible = false;
            tsButton_DeleteIssue.Visible = false;
            // Stretches the comments border to the bottom of the lower half panel.
            panelCommentsBorder.Height = panelBottomHalf.Height - panelCommentsBorder.Top;
            tsButton_VPLargeView.Visible = true;
            tsButton_VPViewpointInfo.Visible = true;
            tsButton_VPMakeDefault.Visible = true;
            tsButton_VPBoundingBox.Visible = App_Interface.hasButtonBoundingBox;
            tsButton_VPZoomMessage.Visible = false;
            bool hasButtonImportIssues = App_Interface.hasButtonImportIssues;
            bool hasButtonMinMax = App_Interface.hasButtonMinMax;
            if (!hasButtonImportIssues)
            {
                tsButton_ImportIssues.Visible = false;
            }
            if (!hasButtonMinMax)
            {
                tsButton_Large.Visible = false;
                tsButton_Small.Visible = false;
                tsDropDownButton_Misc.Margin = tsButton_Small.Margin;
            }
            // Scales both minimum panel sizes, then places the splitter so the lower panel gets
            // its minimum height. Example: height 600 at scale 1.25 with a scaled Panel2 minimum
            // of 200 gives 750 - 200 = 550. If that value is below the Panel1 minimum, the
            // splitter is clamped to that minimum.
            splitContainer1.Panel2MinSize = (int)((float)splitContainer1.Panel2MinSize * resizeScale);
            splitContainer1.Panel1MinSize = (int)((float)splitContainer1.Panel1MinSize * resizeScale);
            float num = (float)splitContainer1.Height * resizeScale - (float)splitContainer1.Panel2MinSize;
            if (num >= (float)splitContainer1.Panel1MinSize)
            {
                splitContainer1.SplitterDistance = (int)num;
            }
            else
            {
                splitContainer1.SplitterDistance = splitContainer1.Panel1MinSize;
            }
            // Replaces the scaled template height set earlier, so the final row height follows the
            // grid font: a 15-pixel font gives 21-pixel rows.
            dgvIssues.RowTemplate.Height = dgvIssues.Font.Height + 6;
            Globals.sMinimizedState = "0";
            SetDialogSizeButtons();
            sMessageBoxCaption = Globals.GUI_JALTATRA_BCF_MANAGER;
            // Discards any data-model content and sets the selection index to -1 (no project) and
            // the web-service flag to offline before any project is created.
            Globals.mDataModel.Discard();
            iSelectedProjectIndex = -1;
            Globals.mWS_Params.IsEnabled = false;
            Globals.ApplyProxySettings();
            // The handler is attached before the title is cleared, so it also runs for this
            // initial empty title.
            lblProjectTitle.TextChanged += OnProjectTitleTextChanged;
            lblProjectTitle.Text = string.Empty;
            ToolTip1.SetToolTip(lblProjectTitle, string.Empty);
            Load_MRUs();
            Load_MRUsProject();
            CheckAddOnVersion();
            Initialize_DatagridviewsColumns();
            dgvIssues.AutoResizeColumnHeadersHeight();
            // Creates and shows an empty offline project; any failure is handled so the rest of
            // setup still completes and the control appears.
            try
            {
                CreateOfflineProject(saveOnExit: false);
                RefreshIssueView(true);
                DisableButtonsForIssueData();
                InitializeIssueColumnCustomization(GetActiveProject());
            }
            catch (Exception ex3)
            {
                Globals.HandleException(ex3);
            }
            // Restores the stored view mode: tiles at the saved tile size, otherwise the list
            // view.
            if (Globals._isTileView)
            {
                ShowIssueTileView((TileViewSize)Globals.iTileSize);
            }
            else
            {
                ShowIssueListView();
            }
            AddEventsToIssueControls(splitContainer1.Panel1);
            // Forced so the issues section is applied even when it already counts as active.
            SetActiveSection(ActiveSection.IssuesSection, forceUpdate: true);
        }

        private void tb_DiscardAndReload_Click(object sender, EventArgs e)
        {
            DiscardAndReloadIssues();
        }

        private void tsMenuItem_AutoSync_Click(object sender, EventArgs e)
        {
            commandFactory.GetCmdSwitchAutoSyncOnOff(this).Execute();
        }

        /// <summary>
        /// Public entry that runs the same auto-sync switch command as the menu click handler, for
        /// callers outside this control.
        /// </summary>
        public void ToggleAutoSync()
        {
            commandFactory.GetCmdSwitchAutoSyncOnOff(this).Execute();
        }

        private void UpdateAutoSyncMenuItem()
        {
            // Image index in the item's image list: 0 when auto-sync is on, 1 when it is off.
            tsMenuItem_AutoSync.ImageIndex = (Globals.isAutoSyncEnabled ? 0 : 1);
        }

        public void UpdateSelectNotifiedUserState(bool enabled)
        {
            // The notified-user picker is enabled only when the caller allows it, the web service
            // is enabled and auto-sync is off.
            ucSelectNotifiedUsers.Enabled = (enabled && Globals.mWS_Params.IsEnabled && !Globals.isAutoSyncEnabled);
        }

        public void SplitterDistance(int splitterDistance)
        {
            splitContainer1.SplitterDistance = splitterDistance;
        }

        /// <summary>
        /// Pins Panel1 at its current size by setting its minimum and maximum to that size.
        /// Collapsing or expanding Panel2 then changes the container's free space without resizing
        /// Panel1. Layout is suspended so the change is applied in one pass.
        /// </summary>
        public void Panel2Collapse(bool collapsed)
        {
            splitContainer1.SuspendLayout();
            splitContainer1.Panel1.MaximumSize = new Size(splitContainer1.Panel1.Size.Width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.MinimumSize = new Size(splitContainer1.Panel1.Size.Width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.Size = new Size(splitContainer1.Panel1.Size.Width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel2Collapsed = collapsed;
            splitContainer1.ResumeLayout();
        }

        /// <summary>
        /// Only acts while Panel2 is collapsed; Panel1 is pinned to the new height with the same
        /// min/max technique as Panel2Collapse.
        /// </summary>
        public void ResizeTopHalfPanelHeight(int height)
        {
            if (splitContainer1.Panel2Collapsed)
            {
                splitContainer1.Panel1.MaximumSize = new Size(splitContainer1.Panel1.Size.Width, height);
                splitContainer1.Panel1.MinimumSize = new Size(splitContainer1.Panel1.Size.Width, height);
                splitContainer1.Panel1.Size = new Size(splitContainer1.Panel1.Size.Width, height);
            }
        }

        /// <summary>
        /// Pins Panel1 to the given width and keeps its current height.
        /// </summary>
        public void ResizeTopHalfPanelWidth(int width)
        {
            splitContainer1.Panel1.MaximumSize = new Size(width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.MinimumSize = new Size(width, splitContainer1.Panel1.Size.Height);
            splitContainer1.Panel1.Size = new Size(width, splitContainer1.Panel1.Size.Height);
        }

        public void ResetPanel1MinimumSize()
        {
            // A (0, 0) maximum means no upper limit in Windows Forms, which removes the pinning.
            // The minimum keeps the current width and a height of 200.
            splitContainer1.Panel1.MaximumSize = new Size(0, 0);
            splitContainer1.Panel1.MinimumSize = new Size(splitContainer1.Panel1.Size.Width, 200);
        }

        /// <summary>
        /// Lays out buttons left to right. A shown button is placed at the running position, and
        /// the x position then advances by its width plus a 6-pixel gap. A hidden button takes no
        /// space, and the y position is never changed.
        /// </summary>
        private void PlaceButton(bool bPlaceButton, Button button, ref int iButtonX, ref int iButtonY)
        {
            button.Visible = bPlaceButton;
            if (bPlaceButton)
            {
                button.Location = new Point(iButtonX, iButtonY);
                iButtonX += button.Size.Width + 6;
            }
        }

        public bool IsOnline()
        {
            return Globals.mWS_Params.IsEnabled;
        }

        /// <summary>
        /// True only when the whole form rectangle fits inside the working area of a single screen.
        /// A form that straddles two monitors or sits partly off-screen returns false.
        /// </summary>
        private bool IsOnScreen(Form form)
        {
            Screen[] allScreens = Screen.AllScreens;
            foreach (Screen screen in allScreens)
            {
                Rectangle rectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);
                if (screen.WorkingArea.Contains(rectangle))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the control by a relative offset, not to an absolute position.
        /// </summary>
        private void MoveControl(Control ctrl, int x = 0, int y = 0)
        {
            ctrl.Location = new Point(ctrl.Location.X + x, ctrl.Location.Y + y);
        }

        /// <summary>
        /// Polls the data model's version-check status while it is 0 or 1. The status is re-read up
        /// to 10 times at 100 ms intervals, so the calling thread blocks for at most about one
        /// second. After that, the latest status is returned as is.
        /// </summary>
        private uint GetAddOnVersion()
        {
            uint status = Globals.mDataModel.GetVersionCheckStatus();
            for (int retries = 10; status <= 1 && retries > 0; retries--)
            {
                Thread.Sleep(100);
                status = Globals.mDataModel.GetVersionCheckStatus();
            }
            return status;
        }

        private void CheckAddOnVersion()
        {
        }

        private void HandleProjectMRUs()
        {
            // Either records the current project in the project MRU list or only updates the MRU
            // project filter for it, depending on the stored setting.
            if (Globals.bSaveToProjectMRU)
            {
                AddToProjectMRUs(Globals.piCurrent);
            }
            else
            {
                UpdateMRUsProjectFilter(Globals.piCurrent);
            }
        }

        /// <summary>
        /// Resets the views and picks one of three states from the web-service parameters. A
        /// complete login (real user, refresh token, email, URL and the enabled flag) reloads the
        /// selected project online. A known user with the service disabled gets offline headers
        /// only. Any other case forces offline mode and saves that setting.
        /// </summary>
        private void CheckConnection()
        {
            try
            {
                if (Globals.mWS_Params.User_email != Globals.TEXT_SETTINGS_EMPTY_USERNAME && !string.IsNullOrEmpty(Globals.mWS_Params.RefreshToken) && !string.IsNullOrEmpty(Globals.mWS_Params.User_email) && !string.IsNullOrEmpty(Globals.mWS_Params.WS_URL) && Globals.mWS_Params.IsEnabled)
                {
                    ClearAll();
                    HandleProjectMRUs();
                    ProjectSelectionChange(iSelectedProjectIndex);
                    SetListColumnHeaders(isOnline: true);
                    SetButtonsForProject();
                }
                else if (Globals.mWS_Params.User_email != Globals.TEXT_SETTINGS_EMPTY_USERNAME && !string.IsNullOrEmpty(Globals.mWS_Params.User_email) && !Globals.mWS_Params.IsEnabled)
                {
                    ClearAll();
                    SetListColumnHeaders(isOnline: false);
                    SetButtonsForProject();
                }
                else
                {
                    ClearAll();
                    Globals.mWS_Params.IsEnabled = false;
                    SetListColumnHeaders(isOnline: false);
                    Globals.SaveSettings();
                    SetButtonsForProject();
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
                // The cursor is reset to the default while the message is shown and restored
                // afterwards; in robot mode the message box is skipped so nothing blocks.
                Cursor cursor = Cursor;
                Cursor = Cursors.Default;
                string text = Globals.Handle__BC_Exception(ex.Message, Globals.mWS_Params.WS_URL);
                if (!_robotModeActive)
                {
                    MessageBox.Show(text, Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                Cursor = cursor;
            }
        }

        /// <summary>
        /// The same publish-state column is labelled as an action column when online and as a
        /// modified column when offline, and it is read-only in both cases.
        /// </summary>
        private void SetListColumnHeaders(bool isOnline)
        {
            if (isOnline)
            {
                dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].HeaderText = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_ACTION);
            }
            else
            {
                dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].HeaderText = PRIVIVEX.Localization.GetText(Globals.GUI_COLUMN_MODIFIED);
            }
            dgvIssues.Columns[Globals.ISSUE_COLUMNNAME_TOPUBLISH].ReadOnly = true;
        }

        /// <summary>
        /// Resets sorting, title, buttons, lists, filters, tile cache and zoom message, keeping the
        /// cursor that was active on entry. With refreshDialog, the project buttons are set again
        /// after the repaint.
        /// </summary>
        private void ClearAll(bool refreshDialog = false, bool deleteUnzipDir = true)
        {
            Cursor cursor = Cursor;
            ResetIssueSorting();
            lblProjectTitle.Text = string.Empty;
            ToolTip1.SetToolTip(lblProjectTitle, string.Empty);
            Text = Globals.GUI_JALTATRA_BCF_MANAGER;
            SetButtonsForProject();
            SetButtonsForItemSelection();
            DisableButtonsForIssueData();
            ClearLists();
            ClearFilters();
            // Setting the virtual tile count to zero and dropping the tile cache stops the tile
            // view from asking for items that no longer exist.
            lvIssueTiles.VirtualListSize = 0;
            cacheTiles = null;
            ResetZoomMessage();
            Refresh();
            if (refreshDialog)
            {
                SetButtonsForProject();
            }
            Cursor = cursor;
            Cursor.Current = cursor;
        }

        private void ClearLists()
        {
            // Both the backing table and the virtual grid row count are reset; the grid asks for
            // cell values by row index, so a stale count would point past the cleared table.
            dataTable.Rows.Clear();
            dgvIssues.RowCount = 0;
            ClearTileCache();
            ucIssueDetails.Issues = null;
            ucIssuesTitle.Issues = null;
            ucQuickEditIssues.Issues = null;
            ucQuickIssueInfo.Issue = null;
            ucSelectNotifiedUsers.Issues = null;
            ucQuickComment.ClearComment();
        }

        private void ClearFilters()
        {
            FilterText = string.Empty;
        }

        /// <summary>
        /// Returns null when there is no active project and otherwise an array with one entry per
        /// user, in project order. The entry is the user's email, or the last name if the email is
        /// empty. Users with neither are left out, so the array can be shorter than the user count
        /// or empty.
        /// </summary>
        private string[] GetUserInfoList()
        {
            string[] result = null;
            BC_Project activeProject = Globals.mDataModel.GetActiveProject();
            if (activeProject != null)
            {
                uint numberOfUsers = activeProject.GetNumberOfUsers();
                List<string> list = new List<string>();
                for (uint num = 0u; num < numberOfUsers; num++)
                {
                    BC_User userByIndex = activeProject.GetUserByIndex(num);
                    if (userByIndex.GetEmail() != string.Empty)
                    {
                        list.Add(userByIndex.GetEmail());
                    }
                    else if (userByIndex.GetLastName() != string.Empty)
                    {
                        list.Add(userByIndex.GetLastName());
                    }
                }
                result = list.ToArray();
            }
            return result;
        }

        /// <summary>
        /// Builds a fixed 12-character key that sorts integers as text: "P" for zero and positives,
        /// "N" for negatives, then the digits zero-padded. For example, 42 gives "P00000000042" and
        /// -7 gives "N00000000007". Any int has at most 10 digits, so the padding length 12 -
        /// digits is never negative.
        /// </summary>
        private string CreateSortstring(int iNumber)
        {
            string text = iNumber.ToString();
            string text2 = "P";
            if (text.Substring(0, 1) == "-")
            {
                text2 = "N";
                text = text.Substring(1, text.Length - 1);
            }
            text2 = (text2 += "00000000000");
            text = text2.Substring(0, 12 - text.Length) + text;
            return text;
        }

        /// <summary>
        /// Null issues are skipped. The row is added only after FillDataRow succeeds, so a failure
        /// while filling leaves the table unchanged and is handled here.
        /// </summary>
        private void AddIssueToDataTable(BC_Issue issueToAdd, uint issueIndex, bool bAddAlways)
        {
            if (issueToAdd == null)
            {
                return;
            }
            try
            {
                DataRow dataRow = dataTable.NewRow();
                FillDataRow(dataRow, issueToAdd, issueIndex);
                dataTable.Rows.Add(dataRow);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Copies the X, Y and Z coordinates into a new managed point.
        /// </summary>
        private Zoom.Issues.ManagedBcPoint ConvertBC_3DPointToManagedBcPoint(BC_3DPoint point)
        {
            return new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());
        }
        
        /// <summary>
        /// Maps each option index 0..n-1 of the project's custom field to its label; the keys are
        /// the loop indices, so Add never meets a duplicate.
        /// </summary>
        private IDictionary<uint, string> GetCustomSelectFieldLabels(BC_Project project, BC_FieldId id)
        {
            Dictionary<uint, string> dictionary = new Dictionary<uint, string>();
            BC_Field field = project.GetFieldById(id);
            for (uint num = 0u; num < field.GetNumberOfOptions(); num++)
            {
                dictionary.Add(num, field.GetOptionByIndex(num).GetLabel());
            }
            return dictionary;
        }

        /// <summary>
        /// Builds the full label map on every call and returns the label for the given option
        /// index, or an empty string when the index is outside the field's options.
        /// </summary>
        private string GetCustomSelectFieldLabel(BC_Project project, BC_FieldId id, uint valueIdx)
        {
            IDictionary<uint, string> customSelectFieldLabels = GetCustomSelectFieldLabels(project, id);
            string value = string.Empty;
            if (!customSelectFieldLabels.TryGetValue(valueIdx, out value))
            {
                return string.Empty;
            }
            return value;
        }
    }
}
