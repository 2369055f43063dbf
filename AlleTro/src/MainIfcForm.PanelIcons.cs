/*
 * Sets the images of the clash detection and tables toolbars, drop-downs and context menus on the
 * main form. Each image is looked up in the project's resource manager by a base name plus a
 * suffix that IconHelper derives from the form's window handle. InitClashDetectionIcons and
 * InitTablesIcons each fetch that suffix and the resource manager themselves, so either can run
 * without the other, but both need their controls to exist already. Reading this.Handle creates
 * the window handle if it does not exist yet. AddImageToList adds a named resource to an ImageList
 * only when that resource is an image.
 */
using System;
using System.Windows.Forms;
using CefSharp;
using CefSharp.DevTools.Page;
using CefSharp.WinForms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;
using System.ServiceModel;
using System.Drawing;
using AlleTro.Events;
using ZOOM;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        private void InitClashDetectionIcons()
        {
            // The suffix is computed once here and reused for every lookup below, so all clash
            // detection images come from the same variant set.
            string iconSuffix = IconHelper.GetIconSuffix(this.Handle);
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            // Every lookup casts with "as", so a resource name that is missing (GetObject returns
            // null) or does not hold an image leaves the property null instead of throwing.
            RunValidateMenu.Image = rm.GetObject("SmartViews_Run" + iconSuffix) as System.Drawing.Image;
            ReportClashesOfflineValidateMenu.Image = rm.GetObject("ClashDetection_GenerateIssues" + iconSuffix) as System.Drawing.Image;
            ReportConflictValidateMenu.Image = rm.GetObject("ClashTracking_Reported" + iconSuffix) as System.Drawing.Image;
            IgnoreConflictValidateMenu.Image = rm.GetObject("ClashTracking_Ignored" + iconSuffix) as System.Drawing.Image;
            ReactivateClashValidateMenu.Image = rm.GetObject("ClashTracking_New" + iconSuffix) as System.Drawing.Image;
            // The connection status control shows its picture through BackgroundImage rather than
            // Image, and it starts from the offline cloud picture.
            tb_ConnectionStatusIconCD.BackgroundImage = rm.GetObject("MainDialog_Cloud_offline" + iconSuffix) as System.Drawing.Image;
            tb_EditCD.Image = rm.GetObject("MainDialog_Edit" + iconSuffix) as System.Drawing.Image;
            tb_ShowSpecification.Image = rm.GetObject("IDS_Palette_Button" + iconSuffix) as System.Drawing.Image;
            tb_AddRuleCD.Image = rm.GetObject("MainDialog_Add" + iconSuffix) as System.Drawing.Image;
            tb_RemoveRuleCD.Image = rm.GetObject("MainDialog_Remove" + iconSuffix) as System.Drawing.Image;
            // This uses the same resource as RunValidateMenu, so the toolbar button and the menu
            // item for running show the same picture.
            tb_RunSelectedCD.Image = rm.GetObject("SmartViews_Run" + iconSuffix) as System.Drawing.Image;
            tb_OptionsDropDownCD.Image = rm.GetObject("MainDialog_OperationMenu" + iconSuffix) as System.Drawing.Image;
            ddb_ImportClashRuleSetCD.Image = rm.GetObject("File_Open" + iconSuffix) as System.Drawing.Image;
            ddb_ExportAllClashRuleSetsCD.Image = rm.GetObject("File_Save" + iconSuffix) as System.Drawing.Image;
            tb_ClashGroupingCD.Image = rm.GetObject("MainDialog_ClashGrouping" + iconSuffix) as System.Drawing.Image;


            // Tree View Menu items
            tv_tsmiCDResultsGenerateIssuesOffline.Image = rm.GetObject("ClashDetection_GenerateIssues" + iconSuffix) as System.Drawing.Image;
            // The tree view context menu reuses the four clash-tracking images of the validate
            // menu, so each action has the same picture wherever it appears.
            tv_tsmiCDResultsGenerateIssues.Image = rm.GetObject("ClashTracking_Reported" + iconSuffix) as System.Drawing.Image;
            tv_tsmiCDResultsIgnore.Image = rm.GetObject("ClashTracking_Ignored" + iconSuffix) as System.Drawing.Image;
            tv_tsmiCDResultsUnignore.Image = rm.GetObject("ClashTracking_New" + iconSuffix) as System.Drawing.Image;

            // MultiView Tree View Menu items
            mv_tsmiCDResultsGenerateIssuesOffline.Image = rm.GetObject("ClashDetection_GenerateIssues" + iconSuffix) as System.Drawing.Image;
            // The multi-view context menu uses the same four images in the same order as the tree
            // view menu above.
            mv_tsmiCDResultsGenerateIssues.Image = rm.GetObject("ClashTracking_Reported" + iconSuffix) as System.Drawing.Image;
            mv_tsmiCDResultsIgnore.Image = rm.GetObject("ClashTracking_Ignored" + iconSuffix) as System.Drawing.Image;
            mv_tsmiCDResultsUnignore.Image = rm.GetObject("ClashTracking_New" + iconSuffix) as System.Drawing.Image;
            // END context menu item icons

            // Filter Menu Icons
            tb_ReportOfflineClashes.Image = rm.GetObject("ClashDetection_GenerateIssues" + iconSuffix) as System.Drawing.Image;
            // The filter toolbar buttons repeat the same report, ignore and mark-as-new images
            // once more.
            tb_ReportConflicts.Image = rm.GetObject("ClashTracking_Reported" + iconSuffix) as System.Drawing.Image;
            tb_IgnoreConflicts.Image = rm.GetObject("ClashTracking_Ignored" + iconSuffix) as System.Drawing.Image;
            tb_MarkAsNew.Image = rm.GetObject("ClashTracking_New" + iconSuffix) as System.Drawing.Image;

            tb_FilterDropDownCD.Image = rm.GetObject("MainDialog_ChooseFilterOptions" + iconSuffix) as System.Drawing.Image;

            tb_VisualizationSettingsDropDownCD.Image = rm.GetObject("ClashDetection_ViewModes" + iconSuffix) as System.Drawing.Image;
            

            // The float comparison is exact, so only a scale of exactly 2.0 changes the row
            // height; a scale such as 1.5 leaves both trees unchanged.
            if (_scaleDpi.Equals(2.0f)) // do a bit of manual DPI scaling that was not working for line heights in treeview
            {
                // The division is done in float and then truncated to int. For example, with an
                // item height of 37: (37 + 4) / 2.0 = 20.5, which becomes 20.
                int newItemHeight = (int)((ConflictRulesTreeView.ItemHeight + 4) / _scaleDpi);

                // Both trees receive the height derived from ConflictRulesTreeView, so the
                // previous ClashResultsTreeView height is not used.
                ConflictRulesTreeView.ItemHeight = newItemHeight;
                ClashResultsTreeView.ItemHeight = newItemHeight;
            }
            
        }

        private void InitTablesIcons()
        {
            // This repeats the suffix and resource lookup, so the tables panel can be set up on
            // its own.
            string iconSuffix = IconHelper.GetIconSuffix(this.Handle);
            System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
            tb_ConnectionStatusIconTables.BackgroundImage = rm.GetObject("MainDialog_Cloud_offline" + iconSuffix) as System.Drawing.Image;
            tb_EditTable.Image = rm.GetObject("MainDialog_Edit" + iconSuffix) as System.Drawing.Image;
            tb_AddTable.Image = rm.GetObject("MainDialog_Add" + iconSuffix) as System.Drawing.Image;
            tb_DeleteTable.Image = rm.GetObject("MainDialog_Remove"+ iconSuffix) as System.Drawing.Image;
            tb_RunTables.Image = rm.GetObject("SmartViews_Run" + iconSuffix) as System.Drawing.Image;
            tb_OptionsDropDownTable.Image = rm.GetObject("MainDialog_OperationMenu" + iconSuffix) as System.Drawing.Image;
            //Run and export scenario
            rmiRunTable.Image = rm.GetObject("SmartViews_Run" + iconSuffix) as System.Drawing.Image;
            // The show-for-view-set item uses the RunSelection variant, which separates it from
            // the plain run item above.
            rmiRunTableShowForViewSet.Image = rm.GetObject("SmartViews_RunSelection" + iconSuffix) as System.Drawing.Image;
            rmiEditTable.Image = rm.GetObject("MainDialog_Edit" + iconSuffix) as System.Drawing.Image;
            rmiRemoveTable.Image = rm.GetObject("MainDialog_Remove" + iconSuffix) as System.Drawing.Image;
            rmiCopyTable.Image = rm.GetObject("MainDialog_Copy" + iconSuffix) as System.Drawing.Image;
            rmiExportTableSet.Image = rm.GetObject("File_Save" + iconSuffix) as System.Drawing.Image;
        }

        /// <summary>
        /// Adds an image to the image list if the resource is indeed an image
        /// </summary>
        /// <param name="rm">The resource manager holding all the images</param>
        /// <param name="imageList">The image list</param>
        /// <param name="imageName">The name of the image to add</param>
        private void AddImageToList(System.Resources.ResourceManager rm, System.Windows.Forms.ImageList imageList, string imageName)
        {
            // The "is" test fails for both a missing resource and a non-image resource, so in
            // those cases nothing is added.
            if (rm.GetObject(imageName) is System.Drawing.Image)
            {
                // The image is added under its resource name as its key, so later code can find it
                // in the list by that same name.
                imageList.Images.Add(imageName, rm.GetObject(imageName) as System.Drawing.Image);
            }
        }

    }
}
