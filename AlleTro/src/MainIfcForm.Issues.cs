/*
 * Routes the main form's toolbar, menu, keyboard and activation events to the 3D viewer
 * (`_viewer`) and the issue panel adapter (`_ICSIssuePanelAdapter`), covering BCF issue handling,
 * project connection and recent-connection menus, markup annotations and dimensions, and toolbar
 * layout on resize. Many handlers return at once while `_loading` is set, and many skip their work
 * when the viewer or adapter is null. Annotation handlers share `LastUsedAnnotation`:
 * `AdaptAnnotationSegmentCell` writes it and `DrawAnnotation` calls read it, so the type must be
 * chosen before drawing starts. Connecting, picking a recent connection and importing a BCF file
 * first ask the viewer to close or synchronize the current project, and go on only if that call
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes.Windows8;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;

using Microsoft.Win32;
using IfcViewer;
using System.Drawing;
using System.Text;
using AlleTro.Events;
using BCF_Manager;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// ToolbarPanel width follows the container, and ResizeToolbar later compares this width
        /// with its threshold to choose absolute or percent column sizes.
        /// </summary>
        private void ContentContainerPanel_SizeChanged(object sender, EventArgs e)
        {
            ToolbarPanel.Width = ContentContainerPanel.Width;
        }

        private void FootprintOnFloorplansMenuItem_Click(object sender, EventArgs e)
        {
            // Floor-plan toggles are ignored while a load is in progress, so the viewer is not
            // changed halfway through loading.
            if (_loading) return;
            if (_viewer != null)
                _viewer.ToggleFootprintOnFloorPlans();  
        }

        private void GridOnFloorplansMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            if (_viewer != null)
                _viewer.ToggleGridOnFloorPlans();
        }

        /// <summary>
        /// Entering the left panel switches dimension mode off and cancels any annotation being
        /// drawn, so no markup tool stays active while the user works in that panel.
        /// </summary>
        private void panelMainLeft_Enter(object sender, EventArgs e)
        {
            _viewer.DimensionsSetEnabled(false);
            _viewer.AnnotationsCancel();
        }

        private void SpaceInfoOnFloorplansMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            if (_viewer != null)
                _viewer.ToggleSpaceInfoOnFloorPlans();  
        }

        /*************************************************************MAIN_MENU************************************************************************************/
        private void SaveFile_Click(object sender, EventArgs e)
        {
            //saves the project
            if (_loading) return;
            // Saving is skipped while loading and when no viewer exists.
            if (_viewer != null)
                _viewer.SaveProject();  
        }

        /// <summary>
        /// Autosync is toggled on the adapter with no `_loading` check, so it can be switched
        /// during a load.
        /// </summary>
        private void tb_ToggleAutosync_Click(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ICSIssuePanelAdapter.ToggleAutosync();
            }
        }

        private void tb_DiscardAndReload_Click(object sender, EventArgs e)
        {


            if (_loading) return;
            // The current connection data is read before DiscardProject so the same project can be
            // selected again once the discard has run.
            ManagedBcConnectionData connectionData = GetSelectedProjectInfo();
            _viewer.DiscardProject();
            SelectProjectByBCPFileData(connectionData, true);

        }

        private void ConnectToJaltaTra_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            // When the main part of the split button is clicked while its drop-down is open, the
            // popup is hidden first so it does not stay over the connect dialog.
            if (sender != null && sender is CommandBarSplitButton)
            {
                var splitButton = sender as CommandBarSplitButton;
                RadItemsPopupControl popupControl = (splitButton.DropDownMenu as RadItemsPopupControl);
                if (popupControl != null && popupControl.IsVisible)
                    popupControl.Hide();
            }

            // The shared method is also reachable without a split button sender, in which case the
            // popup step is skipped.
            ConnectToJaltaTra();
        }

        /// <summary>
        /// Opens the connection dialog only after CloseCurrentProject(false, true) returns true, so
        /// a close that returns false leaves the current project open and shows no dialog.
        /// </summary>
        private void ConnectToJaltaTra()
        {
            if (_loading) return;

            if (_ICSIssuePanelAdapter != null)
            {
                if (_viewer.CloseCurrentProject(false, true))
                {
                    // The Win11 speedups flag is set only for the time the connect dialog is open
                    // and reset to false right after it returns.
                    SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);
                    _ICSIssuePanelAdapter.ShowConnectDialog();
                    SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);
                }
            }
        }

        /// <summary>
        /// Rebuilds the connect drop-down each time it opens, so it always shows the adapter's
        /// current recent-project list instead of a cached one.
        /// </summary>
        private void ConnectToJaltaTra_DropDownOpening(object sender, CancelEventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                tb_Connect.Items.Clear();
                List<string> MruList = _ICSIssuePanelAdapter.GetProjectMruList();
                // Each recent item's Tag holds its list position, which tb_Connect_MRU_Click reads
                // back to pick the entry; for the list ["A", "B"] the tags are 0 and 1, followed
                // by a separator and a Clear item.
                int index = 0;
                foreach (var item in MruList)
                {
                    RadMenuItem MruItem = new RadMenuItem();
                    MruItem.Text = item;
                    MruItem.Tag = index;
                    MruItem.Click += tb_Connect_MRU_Click;
                    tb_Connect.Items.Add(MruItem);
                    index++;
                }
                // With an empty list, no separator or Clear item is added; only one disabled
                // placeholder item appears.
                if (MruList.Count > 0)
                {
                    tb_Connect.Items.Add(new RadMenuSeparatorItem());
                    RadMenuItem ClearMruItem = new RadMenuItem();
                    ClearMruItem.Text = _viewer.GetString("GUI_CLEAR_MENU");
                    ClearMruItem.Click += tb_BC_ClearProjectMRUs_Click;
                    tb_Connect.Items.Add(ClearMruItem);
                }
                else
                {
                    RadMenuItem NoMruItem = new RadMenuItem();
                    NoMruItem.Text = _viewer.GetString("GUI_NO_SAVED_CONNECTIONS_YET");
                    NoMruItem.Enabled = false;
                    tb_Connect.Items.Add(NoMruItem);
                }
            }
        }
        /// <summary>
        /// Shows the hourglass cursor while the chosen recent project is opened and restores the
        /// default cursor after the attempt, whether or not the current project closed.
        /// </summary>
        private void tb_Connect_MRU_Click(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ClientCallback.DisplayHourGlassCursor();
                // Stays -1 when the sender is neither a RadMenuItem nor a ToolStripMenuItem, and
                // that value is then passed on to SelectProjectMRU.
                int mruIndex = -1;
                if (sender is RadMenuItem)
                {
                    mruIndex = (int)(sender as RadMenuItem).Tag;
                }
                else if (sender is ToolStripMenuItem)
                {
                    mruIndex = (int)(sender as ToolStripMenuItem).Tag;
                }
                // The recent project is selected only if closing the current one returns true.
                if (_viewer.CloseCurrentProject(false, true))
                {
                    _ICSIssuePanelAdapter.SelectProjectMRU(mruIndex);
                }
                _ClientCallback.DisplayDefaultCursor();
            }
        }

        private void tb_BC_ClearProjectMRUs_Click(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ICSIssuePanelAdapter.ClearProjectMrus();
            }
        }

        /// <summary>
        /// Synchronizes the whole project through the viewer; issue-only synchronization goes
        /// through tbmi_BC_SynchronizeAllIssues.
        /// </summary>
        private void tb_BC_Sync_Click(object sender, EventArgs e)
        {
            if (_loading) return; 
            if (_viewer != null)
                    _viewer.SynchronizeProject();
        }


        /// <summary>
        /// Makes the view drop-down act like a radio group: the button takes the clicked item's
        /// image, all four view items are unchecked, and then only the clicked item is checked.
        /// </summary>
        private void UpdateBC_ViewMenu(RadMenuItem clickedItem)
        {
            tb_BC_View.Image = clickedItem.Image;
            tbmi_BC_ListView.IsChecked = false;
            tbmi_BC_TileViewSmall.IsChecked = false;
            tbmi_BC_TileViewMedium.IsChecked = false;
            tbmi_BC_TileViewLarge.IsChecked = false;
            clickedItem.IsChecked = true;
        }

        private void tb_BC_ListView_Click(object sender, EventArgs e)
        {
            Show_BC_ListView();
        }

        /// <summary>
        /// The menu check marks change only when an adapter exists, so without one the menu keeps
        /// showing the previous view.
        /// </summary>
        private void Show_BC_ListView()
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ICSIssuePanelAdapter.ShowIssueListView();
                UpdateBC_ViewMenu(tbmi_BC_ListView);
            }
        }
        /// <summary>
        /// The tile size enum is passed to the adapter as its int value, and the matching menu item
        /// becomes the checked one.
        /// </summary>
        private void Show_BC_TileView(DlgMain.TileViewSize size, RadMenuItem clickedItem)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ICSIssuePanelAdapter.ShowIssueTileView((int)size);
                UpdateBC_ViewMenu(clickedItem);
            }
        }

        private void tb_BC_TileViewSmall_Click(object sender, EventArgs e)
        {
            Show_BC_TileView(DlgMain.TileViewSize.SMALL, tbmi_BC_TileViewSmall);
        }

        private void tb_BC_TileViewMedium_Click(object sender, EventArgs e)
        {
            Show_BC_TileView(DlgMain.TileViewSize.MEDIUM, tbmi_BC_TileViewMedium);
        }

        private void tb_BC_TileViewLarge_Click(object sender, EventArgs e)
        {
            Show_BC_TileView(DlgMain.TileViewSize.LARGE, tbmi_BC_TileViewLarge);
        }

        private void tb_UpdateIssues_Click(object sender, EventArgs e)
        {
            _ICSIssuePanelAdapter.ShowUpdateConflictIssuesDialog();
        }

        /// <summary>
        /// Each issue-changing handler calls TryRefreshSynchronizationButton after the adapter, so
        /// the synchronize button is refreshed once the change has been made.
        /// </summary>
        private void tb_EditIssue_Click(object sender, EventArgs e)
        {
            _ICSIssuePanelAdapter.ChangeIssue();
            TryRefreshSynchronizationButton();
        }

        private void tb_AddIssue_Click(object sender, EventArgs e)
        {
            _ICSIssuePanelAdapter.AddIssue();
            TryRefreshSynchronizationButton();
        }

        private void tb_DeleteIssue_Click(object sender, EventArgs e)
        {
            _ICSIssuePanelAdapter.DeleteIssue();
            TryRefreshSynchronizationButton();
        }

        /// <summary>
        /// The filter is applied only when Return is released, not on each keystroke.
        /// </summary>
        private void tb_BC_SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (_ICSIssuePanelAdapter != null && e.KeyCode == Keys.Return)
            {
                _ICSIssuePanelAdapter.SetFilterText(tb_BC_SearchTextBox.Text);
            }
        }

        private void tbmi_BC_ExportBCF_Click(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ICSIssuePanelAdapter.ExportBcfFile();
            }
        }

        /// <summary>
        /// Import runs only if SynchronizeProjectOnClosing(true) returns true; a false result skips
        /// the import.
        /// </summary>
        private void tbmi_BC_ImportBCF_Click(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                {
                    if (_viewer.SynchronizeProjectOnClosing(true))
                    {
                        _ICSIssuePanelAdapter.ImportBcfFile();
                    }
                }
            }
        }

        /// <summary>
        /// Creates an offline project through the adapter, with no `_loading` check.
        /// </summary>
        private void tbmi_BC_NewOfflineProject_Click(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                {
                    _ICSIssuePanelAdapter.CreateNewOfflineProject();
                }
            }
        }

        /// <summary>
        /// Checks pro mode each time the menu opens, so the table import and export items are
        /// enabled only in pro mode.
        /// </summary>
        private void TableExtraDropDownMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            ddb_ImportTables.Enabled = _viewer.IsInProMode();
            ddb_ExportAllTables.Enabled = _viewer.IsInProMode();
        }

        /// <summary>
        /// Rebuilds the extra BCF menu on every opening: the open item is always enabled, and the
        /// save item is enabled only when the viewer reports no connection.
        /// </summary>
        private void DropDownMenu_DropDownOpening(object sender, CancelEventArgs e)
        {
            tb_BC_Extra.Items.Clear();
            bool isConnected = _viewer.IsConnected();

            RadMenuItem tbmi_BC_OpenBCF = new RadMenuItem();
            tbmi_BC_OpenBCF.Text = _viewer.GetString("GUI_OPEN_BCF_FILE");
            tbmi_BC_OpenBCF.Click += tbmi_BC_ImportBCF_Click;
            tb_BC_Extra.Items.Add(tbmi_BC_OpenBCF);


            RadMenuItem tbmi_BC_SaveBCF = new RadMenuItem();
            tbmi_BC_SaveBCF.Text = _viewer.GetString("GUI_SAVE_BCF_FILE");
            tbmi_BC_SaveBCF.Click += tbmi_BC_ExportBCF_Click;
            // Example: when IsConnected returns true, "save BCF file" appears greyed out, while
            // "open BCF file" stays enabled.
            tbmi_BC_SaveBCF.Enabled = !isConnected;
            tb_BC_Extra.Items.Add(tbmi_BC_SaveBCF);


        }

        /// <summary>
        /// Synchronizes issues, refreshes the synchronize button, and then logs the analytics
        /// event, so the event is recorded after the synchronization call returns.
        /// </summary>
        private void tbmi_BC_SynchronizeAllIssues(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                _ICSIssuePanelAdapter.Synchronize();
                TryRefreshSynchronizationButton();
                FeatureTrackEvent(ManagedAnalyticsCategories.JaltaTra, ManagedAnalyticsEvents.SynchronizeIP);
            }
        }

        /// <summary>
        /// Unlike synchronize, this handler logs its analytics event before discarding and
        /// reloading the issues.
        /// </summary>
        private void tbmi_BC_DiscardAndReloadIssues(object sender, EventArgs e)
        {
            if (_loading) return;
            if (_ICSIssuePanelAdapter != null)
            {
                FeatureTrackEvent(ManagedAnalyticsCategories.JaltaTra, ManagedAnalyticsEvents.DiscardAndReloadIP);
                _ICSIssuePanelAdapter.DiscardAndReloadIssues();
                TryRefreshSynchronizationButton();
            }
        }

        /// <summary>
        /// Lays out the form on resize and skips minimized windows, which leaves the last layout as
        /// it was; an exception in any step is caught and ignored, and the later steps do not run.
        /// </summary>
        private void MainIfcForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
                return;
            try
            {
                ResizeToolbar();

                //resize splitter and content splitter panel - content splitter needs to be resized first
                ContentSplitterContainer.Width = ContentContainerPanel.Width;
                // Content height is the client height minus the menu, toolbar and status bar; for
                // example, a client height of 900 with bars of 24, 60 and 26 gives 790.
                ContentSplitterContainer.Height = this.ClientRectangle.Height - (MainMenu.Height + ToolbarPanel.Height + StatusBarPanel.Height);
                Control panelContentIssues = this.panelContentIssues;
                SplitContainer TreeTabSplitterContainerControl = this.TreeTabSplitterContainer;
                SplitContainer SmartViewSplitterContainerControl = this.SmartViewSplitter;
                {
                    // One chained assignment gives the clash detection and tables splitters the
                    // content height and stores it in `height` for the remaining panels.
                    var height = ClashDetectionTabSplitterContainer.Height = TablesSplitter.Height = ContentSplitterContainer.Height;
                    SmartViewSplitterContainerControl.Height = height;
                    TreeTabSplitterContainerControl.Height = height;
                    panelContentIssues.Height = height;
                    // The property containers are sized from the Panel2 client heights after the
                    // splitters have their new heights, and SetPropertiesHeight runs last using
                    // those sizes.
                    PropertiesContainerSV.Height = SmartViewSplitter.Panel2.ClientSize.Height;
                    PropertiesContainerCD.Height = ClashDetectionTabSplitterContainer.Panel2.ClientSize.Height;
                    SetPropertiesHeight();
                    // The issue manager and issue panel get the content area minus one more status
                    // bar height, for example 790 − 26 = 764, with drawing suspended around
                    // SetBounds and resumed afterwards.
                    if (_BCM_Main != null)
                    {
                        SuspendControlDrawing(_BCM_Main);
                        _BCM_Main.SetBounds(0, 0, ContentSplitterContainer.Panel1.Width, ContentSplitterContainer.Height - StatusBarPanel.Height);
                        panelContentIssues.SetBounds(0, 0, ContentSplitterContainer.Panel1.Width, ContentSplitterContainer.Height - StatusBarPanel.Height);
                        ResumeControlDrawing(_BCM_Main);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The four base column widths 185, 450, 210 and 420 add up to 1265, which is also the
        /// threshold before scaling. At or below the threshold the columns use fixed scaled widths;
        /// above it they switch to percentages (about 14.62, 35.57, 16.60 and 33.20), so at the
        /// threshold both layouts fill the panel the same way. With scale 1.5 the threshold is
        /// 1897.5, and the fixed widths are 277.5, 675, 315 and 630.
        /// </summary>
        private void ResizeToolbar()
        {
            var scale = _scale;
            float threshold = 1265 * scale;
            float nullData = 185;
            float HeaderData = 450;
            float ControlData = 210;
            float ViewerData = 420;

            float sum = nullData + HeaderData + ControlData + ViewerData;

            float SToolbarWidth = nullData / sum * 100;
            float AssemblyWidth = HeaderData / sum * 100;
            float PartWidth = ControlData / sum * 100;
            float ManufacturerWidth = ViewerData / sum * 100;

            // The threshold is truncated to int, so 1897.5 becomes 1897 and a 1897-pixel panel
            // still gets the fixed widths.
            if (ToolbarPanel.Width <= (int)threshold)
            {
                ToolbarPanel.ColumnStyles[0].SizeType = SizeType.Absolute;
                ToolbarPanel.ColumnStyles[0].Width = nullData * scale;
                ToolbarPanel.ColumnStyles[1].SizeType = SizeType.Absolute;
                ToolbarPanel.ColumnStyles[1].Width = HeaderData * scale;
                ToolbarPanel.ColumnStyles[2].SizeType = SizeType.Absolute;
                ToolbarPanel.ColumnStyles[2].Width = ControlData * scale;
                ToolbarPanel.ColumnStyles[3].SizeType = SizeType.Absolute;
                ToolbarPanel.ColumnStyles[3].Width = ViewerData * scale;
            }
            else
            {
                ToolbarPanel.ColumnStyles[0].SizeType = SizeType.Percent;
                ToolbarPanel.ColumnStyles[0].Width = SToolbarWidth;
                ToolbarPanel.ColumnStyles[1].SizeType = SizeType.Percent;
                ToolbarPanel.ColumnStyles[1].Width = AssemblyWidth;
                ToolbarPanel.ColumnStyles[2].SizeType = SizeType.Percent;
                ToolbarPanel.ColumnStyles[2].Width = PartWidth;
                ToolbarPanel.ColumnStyles[3].SizeType = SizeType.Percent;
                ToolbarPanel.ColumnStyles[3].Width = ManufacturerWidth;
            }
        }

        /// <summary>
        /// Maps the key with GetKeyboardKeyEx and checks each shortcut in a separate if, so more
        /// than one can apply: Escape focuses the model, Ctrl+F focuses the search box, and Alt
        /// with Left, Right or Up is passed to the viewer.
        /// </summary>
        private void MainIfcForm_KeyUp(object sender, KeyEventArgs e)
        {
            var key = GetKeyboardKeyEx(e.Shift, e.KeyValue);

            // escape focuses model panel
            if (key == ManagedKeyboardKey.ESC)
            {
                ModelPanel.Focus();
            }

            // ctrl+f focuses the search bar
            if (ModifierKeys.HasFlag(Keys.Control) && key == ManagedKeyboardKey.F)
            {
                tb_SearchTextBox.TextBoxElement.Focus();
            }

            // alt+arrow
            if (ModifierKeys.HasFlag(Keys.Alt))
            {
                // Only Left, Right and Up are forwarded with Alt; Alt+Down and every other key are
                // ignored here.
                switch (key)
                {
                    case ManagedKeyboardKey.LEFT:
                    case ManagedKeyboardKey.RIGHT:
                    case ManagedKeyboardKey.UP:
                        // The modifier flags are read from ModifierKeys when the key is released,
                        // in the order Control, Shift, Alt.
                        _viewer.KeyUp(key, new ManagedModifierFlags(
                            ModifierKeys.HasFlag(Keys.Control),
                            ModifierKeys.HasFlag(Keys.Shift),
                            ModifierKeys.HasFlag(Keys.Alt)));
                        break;
                }
            }
        }


        /*************************************************************MAIN_MENU************************************************************************************/
        private void radCommandBar1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A click on the toolbar, the second command bar or the main menu resets any viewer
        /// command in progress.
        /// </summary>
        private void Toolbar_Click(object sender, EventArgs e)
        {
            _viewer.ResetCommands();
        }

        private void radCommandBar2_Click(object sender, EventArgs e)
        {
            _viewer.ResetCommands();
        }


        private void MainMenu_Click(object sender, EventArgs e)
        {
            _viewer.ResetCommands();
        }
        /*************************************************************MAIN_MENU************************************************************************************/

        /*********************************************************TOOLBAR_BUTTON***********************************************************************************/
        private void tb_OrbitMode_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            (sender as CommandBarToggleButton).ToggleState = OrbitMode ? ToggleState.On : ToggleState.Off;
        }

        /// <summary>
        /// The button's toggle state is forced to match WalkMode, so a click alone cannot leave it
        /// out of step with the property; the orbit handler does the same with OrbitMode.
        /// </summary>
        private void tb_WalkMode_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            (sender as CommandBarToggleButton).ToggleState = WalkMode ? ToggleState.On : ToggleState.Off;
        }
        /*********************************************************TOOLBAR_BUTTON***********************************************************************************/

        /***********************************************************BC_LISTENER************************************************************************************/
        private void MainIfcForm_Activated(object sender, EventArgs e)
        {
            // Activating the main form resumes the viewer and raises ActivatableRegionChangedEvent
            // with true; deactivating suspends it and raises the event with false.
            if (_viewer != null)
                _viewer.Resume();
            ActivatableRegionChangedEvent?.Invoke(this, true);
        }

        private void MainIfcForm_Deactivate(object sender, EventArgs e)
        {
            if (_viewer != null)
                _viewer.Suspend();
            ActivatableRegionChangedEvent?.Invoke(this, false);
        }

        /// <summary>
        /// These handlers resume and suspend the viewer like the main form's handlers but raise no
        /// region event.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            if (_viewer != null)
                _viewer.Resume();
        }

        private void Form_Deactivate(object sender, EventArgs e)
        {
            if (_viewer != null)
                _viewer.Suspend();
        }
        /***********************************************************BC_LISTENER************************************************************************************/
        /***********************************************************MARKUP_TOOLS***********************************************************************************/
        private void Annotation_Click(object sender, EventArgs e)
        {
            // Maps the clicked button to an annotation type, and any sender not matched falls
            // through to Freehand.
            if (_loading) return;
            if (sender == at_Annotation_Circle)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Circle);
            }
            else if (sender == at_Annotation_Line)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Line);
            }
            else if (sender == at_Annotation_Arrow)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Arrow);
            }
            else if (sender == at_Annotation_Cloud)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Cloud);
            }
            else if (sender == at_Annotation_PropertyStamp)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.PropertyStamp);
            }
            else if (sender == at_Annotation_Rectangle)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Rectangle);
            }
            else if (sender == at_Annotation_Text)
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Text);
            }
            else
            {
                AdaptAnnotationSegmentCell(ManagedAnnotationType.Freehand);
            }
            // Focus goes back to the model and running commands are reset before drawing starts
            // with the type that AdaptAnnotationSegmentCell has just stored in LastUsedAnnotation.
            ModelPanel.Focus();
            _viewer.ResetCommands();
            _viewer.DrawAnnotation(LastUsedAnnotation);
        }

        /// <summary>
        /// Opens the viewer settings on the BCF tab.
        /// </summary>
        private void PropertyStampSettings_Click(object sender, EventArgs e)
        {
            _viewer.ShowSettingsDialog(ManagedSettingsTab.BCF);
        }

        /// <summary>
        /// Commands are reset first, then the dimensions button is switched on and dimension mode
        /// is enabled.
        /// </summary>
        private void Dimensions_Button_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            ModelPanel.Focus();
            _viewer.ResetCommands();
            at_Dimensions.ToggleState = ToggleState.On;
            _viewer.DimensionsSetEnabled(true);
        }

        /// <summary>
        /// The main annotation button turns off dimensions and starts drawing with the last type
        /// chosen, not a fixed default.
        /// </summary>
        private void Annotation_Button_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            ModelPanel.Focus();

            _viewer.DimensionsSetEnabled(false);
            _viewer.ResetCommands();
            _viewer.DrawAnnotation(LastUsedAnnotation);
        }

        /// <summary>
        /// A full line is sent as 0 and a dashed line as 1; any other sender sends -1.
        /// </summary>
        private void Annotation_Line_Type_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            int state = -1;
            if (sender == ap_FullLine)
                state = 0;
            else if (sender == ap_DashedLine)
                state = 1;
            _viewer.ChangeAnnotationsLineType(state);

        }

        /// <summary>
        /// Same line-type mapping as the panel buttons, for the strip menu items.
        /// </summary>
        private void Annotation_Strip_Line_Type_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            int state = -1;
            if (sender == mv_AnnoFullLine)
                state = 0;
            else if (sender == mv_AnnoDashedLine)
                state = 1;
            _viewer.ChangeAnnotationsLineType(state);
        }

        /// <summary>
        /// Passes true only for the strip's end-type A item; every other sender passes false.
        /// </summary>
        private void Dimension_Strip_Line_End_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            _viewer.DimensionsSetEndType(sender == mv_DimEndA);
        }

        /// <summary>
        /// The six width buttons map to indices 0 to 5 and any other sender gives -1, which is
        /// passed to the viewer as is.
        /// </summary>
        private void Annotation_Width_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            int width = -1;
            if (sender == ap_Width1)
                width = 0;
            else if (sender == ap_Width2)
                width = 1;
            else if (sender == ap_Width3)
                width = 2;
            else if (sender == ap_Width4)
                width = 3;
            else if (sender == ap_Width5)
                width = 4;
            else if (sender == ap_Width6)
                width = 5;
            _viewer.ChangeAnnotationsLineWidth(width);

        }

        private void Annotation_Strip_Width_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            int width = -1;
            if (sender == mv_AnnoWidth1)
                width = 0;
            else if (sender == mv_AnnoWidth2)
                width = 1;
            else if (sender == mv_AnnoWidth3)
                width = 2;
            else if (sender == mv_AnnoWidth4)
                width = 3;
            else if (sender == mv_AnnoWidth5)
                width = 4;
            else if (sender == mv_AnnoWidth6)
                width = 5;
            _viewer.ChangeAnnotationsLineWidth(width);
        }

        /// <summary>
        /// The arrow pairs passed are: no arrow (false, false), left (false, true), right (true,
        /// false) and both (true, true); an unmatched sender makes no call.
        /// </summary>
        private void Annotation_Arrows_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            if (sender == ap_NoArrow)
            {
                _viewer.ChangeAnnotationsArrowsState(false, false);
            }
            else if (sender == ap_LeftArrow)
            {
                _viewer.ChangeAnnotationsArrowsState(false, true);
            }
            else if (sender == ap_RightArrow)
            {
                _viewer.ChangeAnnotationsArrowsState(true, false);
            }
            else if (sender == ap_BothArrows)
            {
                _viewer.ChangeAnnotationsArrowsState(true, true);
            }
        }

        private void Annotation_Strip_Arrows_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            if (sender == mv_AnnoNoArrow)
            {
                _viewer.ChangeAnnotationsArrowsState(false, false);
            }
            else if (sender == mv_AnnoLeftArrow)
            {
                _viewer.ChangeAnnotationsArrowsState(false, true);
            }
            else if (sender == mv_AnnoRightArrow)
            {
                _viewer.ChangeAnnotationsArrowsState(true, false);
            }
            else if (sender == mv_AnnoBothArrows)
            {
                _viewer.ChangeAnnotationsArrowsState(true, true);
            }
        }

        /// <summary>
        /// Sets the annotation button's icon from a resource name with the DPI suffix appended, and
        /// its tooltip with the type's shortcut. Freehand has no branch, so the icon and tooltip
        /// stay as they were, but LastUsedAnnotation is still updated.
        /// </summary>
        private void AdaptAnnotationSegmentCell(ManagedAnnotationType type)
        {
            string DPI = IconHelper.GetIconSuffix(this.Handle);
            var rm = Properties.Resources.ResourceManager;
            string tooltip = _viewer.GetString("GUI_TLTP_CREATE_ANNOTATIONS");
            if (type == ManagedAnnotationType.Circle)
            {
                // If the resource is missing or is not an Image, the as cast makes the button
                // image null.
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_Circle" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+E)";
            }
            else if (type == ManagedAnnotationType.Line)
            {
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_Line" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+L)";
            }
            else if (type == ManagedAnnotationType.Arrow)
            {
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_Arrow" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+A)";
            }
            else if (type == ManagedAnnotationType.Cloud)
            {
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_Cloud" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+C)";
            }
            else if (type == ManagedAnnotationType.PropertyStamp)
            {
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_PropertyStamp" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+S)";
            }
            else if (type == ManagedAnnotationType.Rectangle)
            {
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_Rectangle" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+R)";
            }
            else if (type == ManagedAnnotationType.Text)
            {
                tb_AnnotationsType.Image = (rm.GetObject("MarkUpTools_Text" + DPI) as Image);
                tb_AnnotationsType.ToolTipText = tooltip + "(Ctrl+Alt+T)";
            }
            LastUsedAnnotation = type;
        }

        /// <summary>
        /// Passes true only for the end-type A button and false for any other sender.
        /// </summary>
        private void Dimension_End_Type_Click(object sender, EventArgs e)
        {
            if (_loading) return;
            _viewer.DimensionsSetEndType(sender == ap_DimEndA);
        }
        #region INotifyActivatableRegionChangedEvent
        /// <summary>
        /// Without an adapter this returns true, so a caller can go on as if there were no issues
        /// to save.
        /// </summary>
        public bool SaveIssuesOnExit(bool showCancel)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                return _ICSIssuePanelAdapter.SaveIssuesAndClean(showCancel);
            }
            return true;
        }

        public bool IsCheckedSaveConnectionToProjectFile()
        {
            return _ICSIssuePanelAdapter != null && _ICSIssuePanelAdapter.IsCheckedSaveConnectionToProjectFile();
        }

        /// <summary>
        /// Returns a default-constructed ManagedBcConnectionData when there is no adapter;
        /// otherwise returns the adapter's data.
        /// </summary>
        public ManagedBcConnectionData GetSelectedProjectInfo()
        {
            ManagedBcConnectionData connectionData = new ManagedBcConnectionData();
            if (_ICSIssuePanelAdapter != null)
            {
                connectionData = _ICSIssuePanelAdapter.GetSelectedProjectInfo();
            }
            return connectionData;
        }

        /// <summary>
        /// Always selects synchronously and as a first call by passing false for both flags.
        /// </summary>
        public bool SelectProjectByBCPFileData(ManagedBcConnectionData managedBcConnectionData, bool discardAndReload = false)
        {
            bool result = false;
            if (_ICSIssuePanelAdapter != null)
            {
                result = _ICSIssuePanelAdapter.SelectProjectByBCPFileData(managedBcConnectionData, false, false);
            }
            return result;
        }

        /// <summary>
        /// The parameters are forwarded in the adapter's order (data, async, secondCall), which
        /// differs from this method's order (data, secondCall, async).
        /// </summary>
        public bool SelectProjectByBCPFileDataAsync(ManagedBcConnectionData managedBcConnectionData, bool secondCall, bool @async)
        {
            bool result = false;
            if (_ICSIssuePanelAdapter != null)
            {
                result = _ICSIssuePanelAdapter.SelectProjectByBCPFileData(managedBcConnectionData, @async, secondCall);
            }
            return result;
        }
        #endregion
    }
}
