using System.Drawing;
using AlleTro.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public partial class MainIfcForm
    {
        private void InitIconsMenus()
        {
            var suffix = IconHelper.GetIconSuffix(Handle);

            System.Resources.ResourceManager resJaltatraHelper = Resources.ResourceManager;

            // File
            this.OpenFileMenu.Image = resJaltatraHelper.GetObject("File_Open" + suffix) as System.Drawing.Image;
            this.AddAndLoadFileMenu.Image = resJaltatraHelper.GetObject("File_AddToProject" + suffix) as System.Drawing.Image;
            this.SaveProjectAutoFileMenu.Image = resJaltatraHelper.GetObject("File_Save" + suffix) as System.Drawing.Image;
            this.SaveProjectFileMenu.Image = resJaltatraHelper.GetObject("File_SaveAs" + suffix) as System.Drawing.Image;


            // View
            this.PerspectiveViewMenu.Image = resJaltatraHelper.GetObject("View_Perspective1" + suffix) as System.Drawing.Image;
            this.RestoreViewViewMenu.Image = resJaltatraHelper.GetObject("View_Restore" + suffix) as System.Drawing.Image;
            this.OrthographicViewMenu.Image = resJaltatraHelper.GetObject("View_Orthographic1" + suffix) as System.Drawing.Image;
            this.ColoredShadedViewMenu.Image = resJaltatraHelper.GetObject("View_ColloredShaded" + suffix) as System.Drawing.Image;
            this.MaquetteViewMenu.Image = resJaltatraHelper.GetObject("View_Maquette" + suffix) as System.Drawing.Image;
            this.WireframeViewMenu.Image = resJaltatraHelper.GetObject("View_Wireframe" + suffix) as System.Drawing.Image;
            this.AutomaticFloorPlansMenuItem.Image = resJaltatraHelper.GetObject("View_AutomaticFloorplans" + suffix) as System.Drawing.Image;
            this.HideShowComponentViewMenu.Image = resJaltatraHelper.GetObject("ContextMenu_ShowHide" + suffix) as System.Drawing.Image;
            this.SetTransparentOpqueViewMenu.Image = resJaltatraHelper.GetObject("ContextMenu_SetTransparentOpaque" + suffix) as System.Drawing.Image;
            HideShowSpacesShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowSpace" + suffix) as System.Drawing.Image;
            HideShowWallsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowWall" + suffix) as System.Drawing.Image;
            HideShowSlabsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowSlab" + suffix) as System.Drawing.Image;
            HideShowRoofsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowRoof" + suffix) as System.Drawing.Image;
            HideShowColumnsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowColumn" + suffix) as System.Drawing.Image;
            HideShowBeamsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowBeam" + suffix) as System.Drawing.Image;
            HideShowSuspendedCeilingsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowCeiling" + suffix) as System.Drawing.Image;
            HideShowStairsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowStairs" + suffix) as System.Drawing.Image;
            HideShowDoorsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowDoor" + suffix) as System.Drawing.Image;
            HideShowWindowsShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowWindow" + suffix) as System.Drawing.Image;
            ShowHideOpeningsViewMenu.Image = resJaltatraHelper.GetObject("FeatureElement_Opening" + suffix) as System.Drawing.Image;
            ShowAllShowComponentsViewMenu.Image = resJaltatraHelper.GetObject("View_HideShowAll" + suffix) as System.Drawing.Image;


            // Navigate
            this.OrbitNavigateMenu.Image = resJaltatraHelper.GetObject("Navigate_Rotation" + suffix) as System.Drawing.Image;
            this.FlyNavigateMenu.Image = resJaltatraHelper.GetObject("Navigate_Plane" + suffix) as System.Drawing.Image;
            this.ZoomToFitNavigateMenu.Image = resJaltatraHelper.GetObject("Navigate_ZoomToFit" + suffix) as System.Drawing.Image;
            this.tb_Update.Image = resJaltatraHelper.GetObject("BFCConnector_UpdateAvaible" + suffix) as System.Drawing.Image;
            this.ZoomToSelectionNavigateMenu.Image = resJaltatraHelper.GetObject("Navigate_ZoomToSelection" + suffix) as System.Drawing.Image;
            this.ZoomToAreaNavigateMenu.Image = resJaltatraHelper.GetObject("Navigate_ZoomToArea" + suffix) as System.Drawing.Image;


            // Look To
            this.LookToPerpendicularLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Perpendicular" + suffix) as System.Drawing.Image;
            this.FrontLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Front" + suffix) as System.Drawing.Image;
            this.BackLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Back" + suffix) as System.Drawing.Image;
            this.LeftLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Left" + suffix) as System.Drawing.Image;
            this.RightLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Right" + suffix) as System.Drawing.Image;
            this.TopLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Top" + suffix) as System.Drawing.Image;
            this.BottomLookToViewMenu.Image = resJaltatraHelper.GetObject("View_Bottom" + suffix) as System.Drawing.Image;


            // Selection Set
            this.ShowAllSelectionSetMenu.Image = resJaltatraHelper.GetObject("View_HideShowAll" + suffix) as System.Drawing.Image;
            this.ShowSelectionSetSelectionSetMenu.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionSet" + suffix) as System.Drawing.Image;
            this.ShowSelectionSetWithRestTransparentSelectionSetMenu.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionWithRestDimmed" + suffix) as System.Drawing.Image;
            this.AddToSelectionSetSelectionSetMenu.Image = resJaltatraHelper.GetObject("SelectionSet_AddToSelection" + suffix) as System.Drawing.Image;
            this.RemoveFromSelectionSetSelectionSetMenu.Image = resJaltatraHelper.GetObject("SelectionSet_RemoveFromSelection" + suffix) as System.Drawing.Image;
            this.SetAsSelectionSetSelectionSetMenu.Image = resJaltatraHelper.GetObject("SelectionSet_SetAsSelectionSet" + suffix) as System.Drawing.Image;
            this.ClearSelectionSetSelectionSetMenu.Image = resJaltatraHelper.GetObject("SelectionSet_ClearSelection" + suffix) as System.Drawing.Image;


            // Clipping Planes
            this.ClickToCreateClippingPlaneClippingPlanesMenu.Image = resJaltatraHelper.GetObject("ClippingPlanes_Create" + suffix) as System.Drawing.Image;
            this.CreateSectionBoxClippingPlanesMenu.Image = resJaltatraHelper.GetObject("ClippingPlanes_CreateSectionBox" + suffix) as System.Drawing.Image;
            this.FlipClippingPlaneClippingPlanesMenu.Image = resJaltatraHelper.GetObject("ClippingPlanes_FlipClippingPlanes" + suffix) as System.Drawing.Image;
            this.DeleteClippingPlaneClippingPlanesMenu.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteClippingPlane" + suffix) as System.Drawing.Image;
            this.DeleteAllClippingPlanesClippingPlanesMenu.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteAll" + suffix) as System.Drawing.Image;
            this.suspendClippingPlanesToolStripMenuItem.Image = resJaltatraHelper.GetObject("ClippingPlanes_SwitchOn" + suffix) as System.Drawing.Image;
            this.HideShowAllClippingPlanesClippingPlanesMenu.Image = resJaltatraHelper.GetObject("ClippingPlanes_ShowHide" + suffix) as System.Drawing.Image;


            // Extras
            SettingsExtraMenu.Image = resJaltatraHelper.GetObject("MainDialog_ChooseSettings" + suffix) as System.Drawing.Image;


            //
            // TOOLBAR
            //

            #region Buttons

            // Open, Add & Save Files
            this.tb_FileOpen.Image = resJaltatraHelper.GetObject("File_Open" + suffix) as System.Drawing.Image;
            this.tb_FileSave.Image = resJaltatraHelper.GetObject("File_Save" + suffix) as System.Drawing.Image;

            #endregion

            #region BC

            // BC
            this.tb_Connect.Image = resJaltatraHelper.GetObject("MainDialog_ConnectToOnlineProject" + suffix) as System.Drawing.Image;
            this.tb_BC_Sync.Image = resJaltatraHelper.GetObject("MainDialog_SynchronizeToOnlineProject" + suffix) as System.Drawing.Image;

            #endregion

            #region Selection Set

            // 1

            // Selection Set
            this.tb_AddToSelection.Image = resJaltatraHelper.GetObject("SelectionSet_AddToSelection" + suffix) as System.Drawing.Image;

            this.tb_RemoveFromSelection.Image = resJaltatraHelper.GetObject("SelectionSet_RemoveFromSelection" + suffix) as System.Drawing.Image;
            this.tb_SetAsSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_SetAsSelectionSet" + suffix) as System.Drawing.Image;
            this.tb_ShowInSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionSet" + suffix) as System.Drawing.Image;
            this.tb_ShowSelectionWithRestTransparent.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionWithRestDimmed" + suffix) as System.Drawing.Image;

            // 2

            // Show/Hide
            tb_ToggleGroupsVisibility.Image = resJaltatraHelper.GetObject("View_HideShowAll" + suffix) as System.Drawing.Image;
            tb_ShowAllMenuItem.Image = resJaltatraHelper.GetObject("View_HideShowAll" + suffix) as System.Drawing.Image;
            tb_HideShowSpaces.Image = resJaltatraHelper.GetObject("View_HideShowSpace" + suffix) as System.Drawing.Image;
            tb_HideShowWalls.Image = resJaltatraHelper.GetObject("View_HideShowWall" + suffix) as System.Drawing.Image;
            tb_HideShowSlabs.Image = resJaltatraHelper.GetObject("View_HideShowSlab" + suffix) as System.Drawing.Image;
            tb_HideShowRoofs.Image = resJaltatraHelper.GetObject("View_HideShowRoof" + suffix) as System.Drawing.Image;
            tb_HideShowColumns.Image = resJaltatraHelper.GetObject("View_HideShowColumn" + suffix) as System.Drawing.Image;
            tb_HideShowBeams.Image = resJaltatraHelper.GetObject("View_HideShowBeam" + suffix) as System.Drawing.Image;
            tb_HideShowSuspendedCeilings.Image = resJaltatraHelper.GetObject("View_HideShowCeiling" + suffix) as System.Drawing.Image;
            tb_HideShowStairs.Image = resJaltatraHelper.GetObject("View_HideShowStairs" + suffix) as System.Drawing.Image;
            tb_HideShowDoors.Image = resJaltatraHelper.GetObject("View_HideShowDoor" + suffix) as System.Drawing.Image;
            tb_HideShowWindows.Image = resJaltatraHelper.GetObject("View_HideShowWindow" + suffix) as System.Drawing.Image;
            tb_ShowHideOpenings.Image = resJaltatraHelper.GetObject("FeatureElement_Opening" + suffix) as System.Drawing.Image;
            tb_ToggleVisibility.Image = resJaltatraHelper.GetObject("ContextMenu_ShowHide" + suffix) as System.Drawing.Image;
            tb_ToggleTransparency.Image = resJaltatraHelper.GetObject("ContextMenu_SetTransparentOpaque" + suffix) as System.Drawing.Image;


            // 3

            // Navigation Mode & Ortho /Persp Images ~ except for Undo & Apply Cam View
            this.tb_SwichToPerspective.Image = resJaltatraHelper.GetObject("View_Perspective1" + suffix) as System.Drawing.Image;
            this.tb_SwitchToOrthographic.Image = resJaltatraHelper.GetObject("View_Orthographic1" + suffix) as System.Drawing.Image;
            this.tb_OrbitMode.Image = resJaltatraHelper.GetObject("Navigate_Rotation" + suffix) as System.Drawing.Image;
            this.tb_WalkMode.Image = resJaltatraHelper.GetObject("Navigate_Plane" + suffix) as System.Drawing.Image;


            // 4
            // Annotations
            // Add, Properties, etc. . . 

            // Annotations
            this.tb_Dimensions.Image = resJaltatraHelper.GetObject("MarkUpTools_Dimensions" + suffix) as System.Drawing.Image;
            this.at_Dimensions.Image = resJaltatraHelper.GetObject("MarkUpTools_Dimensions" + suffix) as System.Drawing.Image;
            this.at_DimensionsDeleteAll.Image = resJaltatraHelper.GetObject("MarkupTools_EraseAllAnnotations" + suffix) as System.Drawing.Image;

            this.tb_AnnotationsType.Image = resJaltatraHelper.GetObject("MarkUpTools_Circle" + suffix) as System.Drawing.Image;
            this.at_Annotation_Line.Image = resJaltatraHelper.GetObject("MarkUpTools_Line" + suffix) as System.Drawing.Image;
            this.at_Annotation_Arrow.Image = resJaltatraHelper.GetObject("MarkUpTools_Arrow" + suffix) as System.Drawing.Image;
            this.at_Annotation_Circle.Image = resJaltatraHelper.GetObject("MarkUpTools_Circle" + suffix) as System.Drawing.Image;
            this.at_Annotation_Cloud.Image = resJaltatraHelper.GetObject("MarkUpTools_Cloud" + suffix) as System.Drawing.Image;
            this.at_Annotation_Rectangle.Image = resJaltatraHelper.GetObject("MarkUpTools_Rectangle" + suffix) as System.Drawing.Image;
            this.at_Annotation_Text.Image = resJaltatraHelper.GetObject("MarkUpTools_Text" + suffix) as System.Drawing.Image;
            this.at_Annotation_PropertyStamp.Image = resJaltatraHelper.GetObject("MarkUpTools_PropertyStamp" + suffix) as System.Drawing.Image;
            this.at_deleteAll.Image = resJaltatraHelper.GetObject("MarkupTools_EraseAllAnnotations" + suffix) as System.Drawing.Image;

            this.tb_AnnotationsProperties.Image = resJaltatraHelper.GetObject("MarkUpTools_LinePullDown" + suffix) as System.Drawing.Image;
            this.ap_Width1.Image = resJaltatraHelper.GetObject("MarkUpTools_Line1" + suffix) as System.Drawing.Image;
            this.ap_Width2.Image = resJaltatraHelper.GetObject("MarkUpTools_Line2" + suffix) as System.Drawing.Image;
            this.ap_Width3.Image = resJaltatraHelper.GetObject("MarkUpTools_Line3" + suffix) as System.Drawing.Image;
            this.ap_Width4.Image = resJaltatraHelper.GetObject("MarkUpTools_Line4" + suffix) as System.Drawing.Image;
            this.ap_Width5.Image = resJaltatraHelper.GetObject("MarkUpTools_Line5" + suffix) as System.Drawing.Image;
            this.ap_Width6.Image = resJaltatraHelper.GetObject("MarkUpTools_Line6" + suffix) as System.Drawing.Image;
            this.ap_NoArrow.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowNone" + suffix) as System.Drawing.Image;
            this.ap_LeftArrow.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowLeft" + suffix) as System.Drawing.Image;
            this.ap_RightArrow.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowRight" + suffix) as System.Drawing.Image;
            this.ap_BothArrows.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowLeftRight" + suffix) as System.Drawing.Image;
            this.ap_FullLine.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowNone" + suffix) as System.Drawing.Image;
            this.ap_DashedLine.Image = resJaltatraHelper.GetObject("MarkUpTools_DashedLine" + suffix) as System.Drawing.Image;
            this.ap_DimEndA.Image = resJaltatraHelper.GetObject("MarkUpTools_LineEndA" + suffix) as System.Drawing.Image;
            this.ap_DimEndB.Image = resJaltatraHelper.GetObject("MarkUpTools_LineEndB" + suffix) as System.Drawing.Image;

            this.tb_ColorPicker.Image = resJaltatraHelper.GetObject("MarkUpTools_SetColor" + suffix) as System.Drawing.Image;


            // 5

            this.tb_ClippingPlaneGroup.Image = resJaltatraHelper.GetObject("ClippingPlanes_ShowHide" + suffix) as System.Drawing.Image;
            this.tb_ToggleClippingPlanesOnOff.Image = resJaltatraHelper.GetObject("ClippingPlanes_ShowHide" + suffix) as System.Drawing.Image;
            this.tb_FlipClippingPlane.Image = resJaltatraHelper.GetObject("ClippingPlanes_FlipClippingPlanes" + suffix) as System.Drawing.Image;
            this.tb_DeleteClippingPlane.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteClippingPlane" + suffix) as System.Drawing.Image;
            this.tb_SwitchClipPlanesOnOff.Image = resJaltatraHelper.GetObject("ClippingPlanes_SwitchOn" + suffix) as System.Drawing.Image;
            this.tb_DeleteAllClippingPlanes.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteAll" + suffix) as System.Drawing.Image;
            this.tb_ClickToCreateClippingPlane.Image = resJaltatraHelper.GetObject("ClippingPlanes_Create" + suffix) as System.Drawing.Image;


            // 8 misc
            this.tb_AutoFloorplan.Image = resJaltatraHelper.GetObject("View_AutomaticFloorplans" + suffix) as System.Drawing.Image;
            this.tb_LookToPerpGroup.Image = resJaltatraHelper.GetObject("View_Perpendicular" + suffix) as System.Drawing.Image;
            this.tb_LookToPerpendicular.Image = resJaltatraHelper.GetObject("View_Perpendicular" + suffix) as System.Drawing.Image;
            this.tb_FrontLook.Image = resJaltatraHelper.GetObject("View_Front" + suffix) as System.Drawing.Image;
            this.tb_BackLook.Image = resJaltatraHelper.GetObject("View_Back" + suffix) as System.Drawing.Image;
            this.tb_LeftLook.Image = resJaltatraHelper.GetObject("View_Left" + suffix) as System.Drawing.Image;
            this.tb_RightLook.Image = resJaltatraHelper.GetObject("View_Right" + suffix) as System.Drawing.Image;
            this.tb_TopLook.Image = resJaltatraHelper.GetObject("View_Top" + suffix) as System.Drawing.Image;
            this.tb_BottomLook.Image = resJaltatraHelper.GetObject("View_Bottom" + suffix) as System.Drawing.Image;
            this.tb_ZoomToArea.Image = resJaltatraHelper.GetObject("Navigate_ZoomToArea" + suffix) as System.Drawing.Image;
            this.tb_ZoomToSelection.Image = resJaltatraHelper.GetObject("Navigate_ZoomToSelection" + suffix) as System.Drawing.Image;
            this.tb_ZoomToFit.Image = resJaltatraHelper.GetObject("Navigate_ZoomToFit" + suffix) as System.Drawing.Image;


            // 
            // Connection Status SV
            // 
            this.tb_ConnectionStatusIconSV.BackgroundImage = resJaltatraHelper.GetObject("MainDialog_Cloud_offline" + suffix) as System.Drawing.Image;

            // 
            // tb_EditViewSV
            // 
            this.tb_EditViewSV.Image = resJaltatraHelper.GetObject("MainDialog_Edit" + suffix) as System.Drawing.Image;

            // 
            // tb_AddViewSV
            // 
            this.tb_AddViewSV.Image = resJaltatraHelper.GetObject("MainDialog_Add" + suffix) as System.Drawing.Image;

            // 
            // tb_DeleteSV
            // 
            this.tb_DeleteSV.Image = resJaltatraHelper.GetObject("MainDialog_Remove" + suffix) as System.Drawing.Image;

            // 
            // tb_OptionsDropDownSV
            // 
            this.tb_OptionsDropDownSV.Image = resJaltatraHelper.GetObject("MainDialog_OperationMenu" + suffix) as System.Drawing.Image;

            // 
            // ddb_ImportSmartViews
            // 
            this.ddb_ImportSmartViews.Image = resJaltatraHelper.GetObject("File_Open" + suffix) as System.Drawing.Image;

            // 
            // ddb_ExportAllSmartViewSets
            // 
            this.ddb_ExportAllSmartViewSets.Image = resJaltatraHelper.GetObject("File_Save" + suffix) as System.Drawing.Image;

            // 
            // rmiShowSmartView
            // 
            this.rmiShowSmartView.Image = resJaltatraHelper.GetObject("SmartViews_Run" + suffix) as System.Drawing.Image;

            // 
            // rmiShowForViewSet
            // 
            this.rmiShowForViewSet.Image = resJaltatraHelper.GetObject("SmartViews_RunSelection" + suffix) as System.Drawing.Image;

            // 
            // rmiEditSmartView
            // 
            this.rmiEditSmartView.Image = resJaltatraHelper.GetObject("MainDialog_Edit" + suffix) as System.Drawing.Image;

            // 
            // rmiEditSmartViewSet
            // 
            this.rmiEditSmartViewSet.Image = resJaltatraHelper.GetObject("MainDialog_Edit" + suffix) as System.Drawing.Image;

            // 
            // rmiRemoveSmartView
            // 
            this.rmiRemoveSmartView.Image = resJaltatraHelper.GetObject("MainDialog_Remove" + suffix) as System.Drawing.Image;

            // 
            // rmiRemoveSmartViewSet
            // 
            this.rmiRemoveSmartViewSet.Image = resJaltatraHelper.GetObject("MainDialog_Remove" + suffix) as System.Drawing.Image;

            // 
            // rmiExportSmartViewSet
            // 
            this.rmiExportSmartViewSet.Image = resJaltatraHelper.GetObject("File_Save" + suffix) as System.Drawing.Image;

            // 
            // rmiCopySmartView
            // 
            this.rmiCopySmartView.Image = resJaltatraHelper.GetObject("MainDialog_Copy" + suffix) as System.Drawing.Image;

            // 
            // rmiCopySmartViewSet
            // 
            this.rmiCopySmartViewSet.Image = resJaltatraHelper.GetObject("MainDialog_Copy" + suffix) as System.Drawing.Image;

            // 
            // Connection Status IP
            // 
            this.tb_ConnectionStatusIconIP.BackgroundImage = resJaltatraHelper.GetObject("MainDialog_Cloud_offline" + suffix) as System.Drawing.Image;

            // 
            // tb_BC_Extra
            // 
            this.tb_BC_Extra.Image = resJaltatraHelper.GetObject("MainDialog_OperationMenu" + suffix) as System.Drawing.Image;

            // 
            // tb_UpdateIssue
            // 
            this.tb_UpdateIssue.Image = resJaltatraHelper.GetObject("ClashDetection_Update" + suffix) as System.Drawing.Image;

            // 
            // tb_EditIssue
            // 
            this.tb_EditIssue.Image = resJaltatraHelper.GetObject("MainDialog_Edit" + suffix) as System.Drawing.Image;

            // 
            // tb_AddIssue
            // 
            this.tb_AddIssue.Image = resJaltatraHelper.GetObject("MainDialog_Add" + suffix) as System.Drawing.Image;

            // 
            // tb_DeleteIssue
            // 
            this.tb_DeleteIssue.Image = resJaltatraHelper.GetObject("MainDialog_Remove" + suffix) as System.Drawing.Image;

            // 
            // tbmi_BC_NewOfflineProject
            // 
            this.tbmi_BC_NewOfflineProject.Image = resJaltatraHelper.GetObject("MainDialog_StartOnlineProject" + suffix) as System.Drawing.Image;


            // 
            // tbmi_BC_ListView
            // 
            this.tb_BC_View.Image = resJaltatraHelper.GetObject("MainDialog_ListView" + suffix) as System.Drawing.Image;
            this.tbmi_BC_ListView.Image = resJaltatraHelper.GetObject("MainDialog_ListView" + suffix) as System.Drawing.Image;

            // 
            // tbmi_BC_TileViewSmall
            // 
            this.tbmi_BC_TileViewSmall.Image = resJaltatraHelper.GetObject("MainDialog_TileView_Small" + suffix) as System.Drawing.Image;

            // 
            // tbmi_BC_TileViewMedium
            // 
            this.tbmi_BC_TileViewMedium.Image = resJaltatraHelper.GetObject("MainDialog_TileView_Medium" + suffix) as System.Drawing.Image;

            // 
            // tbmi_BC_TileViewLarge
            // 
            this.tbmi_BC_TileViewLarge.Image = resJaltatraHelper.GetObject("MainDialog_TileView_Large" + suffix) as System.Drawing.Image;

            // 
            // tbmi_BC_ImportBCF
            // 
            this.tbmi_BC_ImportBCF.Image = resJaltatraHelper.GetObject("File_Open" + suffix) as System.Drawing.Image;

            // 
            // tbmi_BC_ExportBCF
            // 
            this.tbmi_BC_ExportBCF.Image = resJaltatraHelper.GetObject("File_Save" + suffix) as System.Drawing.Image;

            // 
            // extraTabsButton
            // 
            this.extraTabsButton.Image = resJaltatraHelper.GetObject("MainDialog_OpenRight" + suffix) as System.Drawing.Image;

            // 
            // Connection Status NAV
            // 
            this.tb_ConnectionStatusIconNAV.BackgroundImage = resJaltatraHelper.GetObject("MainDialog_Cloud_offline" + suffix) as System.Drawing.Image;

            // 
            // tb_IfcTree
            // 
            this.tb_IfcTree.Image = resJaltatraHelper.GetObject("TreeView_IFCTreeView" + suffix) as System.Drawing.Image;

            // 
            // tb_TypeTree
            // 
            this.tb_TypeTree.Image = resJaltatraHelper.GetObject("Treeview_TypesTreeView" + suffix) as System.Drawing.Image;

            // 
            // tb_RestoreView
            // 
            this.tb_RestoreView.Image = resJaltatraHelper.GetObject("View_Restore" + suffix) as System.Drawing.Image;

            #endregion

            // 
            // CONTEXT MENUS
            //

            // 
            // AddIssueModelContext
            // 
            this.AddIssueModelContext.Image = resJaltatraHelper.GetObject("MainDialog_Add" + suffix) as System.Drawing.Image;

            // 
            // AddIssueEmptyContext
            // 
            this.AddIssueEmptyContext.Image = resJaltatraHelper.GetObject("MainDialog_Add" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiElementsVisibility
            // 
            this.mv_pumiElementsVisibility.Image = resJaltatraHelper.GetObject("ContextMenu_ShowHide" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiElementsTransparency
            // 
            this.mv_pumiElementsTransparency.Image = resJaltatraHelper.GetObject("ContextMenu_SetTransparentOpaque" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiSetColor
            // 
            this.mv_pumiSetColor.Image = resJaltatraHelper.GetObject("MarkUpTools_SetColor" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiRemoveColor
            // 
            this.mv_pumiRemoveColor.Image = resJaltatraHelper.GetObject("MarkUpTools_RemoveColor" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiRemoveColors
            // 
            this.mv_pumiRemoveColors.Image = resJaltatraHelper.GetObject("MarkUpTools_RemoveColor" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiAddToSelectionSet
            // 
            this.mv_pumiAddToSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_AddToSelection" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiRemoveFromSelectionSet
            // 
            this.mv_pumiRemoveFromSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_RemoveFromSelection" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiSetAsSelectionSet
            // 
            this.mv_pumiSetAsSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_SetAsSelectionSet" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiClipPlaneAddAligned
            // 
            this.mv_pumiClipPlaneAddAligned.Image = resJaltatraHelper.GetObject("ClippingPlanes_Create" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiCreateSectionBox
            // 
            this.mv_pumiCreateSectionBox.Image = resJaltatraHelper.GetObject("ClippingPlanes_CreateSectionBox" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiDeleteAllClipPlanes
            // 
            this.mv_pumiDeleteAllClipPlanes.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteAll" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiEnableClipPlanes
            // 
            this.mv_pumiEnableClipPlanes.Image = resJaltatraHelper.GetObject("ClippingPlanes_SwitchOn" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiShowHideAllClipPlanes
            // 
            this.mv_pumiShowHideAllClipPlanes.Image = resJaltatraHelper.GetObject("ClippingPlanes_ShowHide" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiClipPlaneFlip
            // 
            this.mv_pumiClipPlaneFlip.Image = resJaltatraHelper.GetObject("ClippingPlanes_FlipClippingPlanes" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiClipPlaneRemove
            // 
            this.mv_pumiClipPlaneRemove.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteClippingPlane" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiDeleteAllClipPlanes1 
            // 
            this.mv_pumiDeleteAllClipPlanes1.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteAll" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiEnableClipPlanes1
            // 
            this.mv_pumiEnableClipPlanes1.Image = resJaltatraHelper.GetObject("ClippingPlanes_SwitchOn" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiHideAllClipPlanes
            // 
            this.mv_pumiHideAllClipPlanes.Image = resJaltatraHelper.GetObject("ClippingPlanes_ShowHide" + suffix) as System.Drawing.Image;

            // 
            // AddToSelectionSetEmptyContextMenuItem
            // 
            this.AddToSelectionSetEmptyContextMenuItem.Image = resJaltatraHelper.GetObject("SelectionSet_AddToSelection" + suffix) as System.Drawing.Image;

            // 
            // RemoveFromSelectionSetEmptyContextMenuItem
            // 
            this.RemoveFromSelectionSetEmptyContextMenuItem.Image = resJaltatraHelper.GetObject("SelectionSet_RemoveFromSelection" + suffix) as System.Drawing.Image;

            // 
            // SetAsSelectionSetEmptyContextMenuItem
            // 
            this.SetAsSelectionSetEmptyContextMenuItem.Image = resJaltatraHelper.GetObject("SelectionSet_SetAsSelectionSet" + suffix) as System.Drawing.Image;

            // 
            // RemoveColors
            // 
            this.RemoveColors.Image = resJaltatraHelper.GetObject("MarkUpTools_RemoveColor" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiShowAll
            // 
            this.mv_pumiShowAll.Image = resJaltatraHelper.GetObject("View_HideShowAll" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiShowSelectionSet
            // 
            this.mv_pumiShowSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionSet" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiShowSelectionSetRestTransparent
            // 
            this.mv_pumiShowSelectionSetRestTransparent.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionWithRestDimmed" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiDeleteAllClipPlanes2
            // 
            this.mv_pumiDeleteAllClipPlanes2.Image = resJaltatraHelper.GetObject("ClippingPlanes_DeleteAll" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiEnableClipPlanes2
            // 
            this.mv_pumiEnableClipPlanes2.Image = resJaltatraHelper.GetObject("ClippingPlanes_SwitchOn" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiShowHideAllClipPlanes1
            // 
            this.mv_pumiShowHideAllClipPlanes1.Image = resJaltatraHelper.GetObject("ClippingPlanes_ShowHide" + suffix) as System.Drawing.Image;

            // 
            // HideShowComponentToolStripMenuItem
            // 
            this.HideShowComponentToolStripMenuItem.Image = resJaltatraHelper.GetObject("ContextMenu_ShowHide" + suffix) as System.Drawing.Image;

            // 
            // SetTransparentOpaqueToolStripMenuItem
            // 
            this.SetTransparentOpaqueToolStripMenuItem.Image = resJaltatraHelper.GetObject("ContextMenu_SetTransparentOpaque" + suffix) as System.Drawing.Image;

            // 
            // mv_pumiCreateSectionBox2
            // 
            this.mv_pumiCreateSectionBox2.Image = resJaltatraHelper.GetObject("ClippingPlanes_CreateSectionBox" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiHideShowComponent
            // 
            this.tv_tsmiHideShowComponent.Image = resJaltatraHelper.GetObject("ContextMenu_ShowHide" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiSetTransparentOpaque
            // 
            this.tv_tsmiSetTransparentOpaque.Image = resJaltatraHelper.GetObject("ContextMenu_SetTransparentOpaque" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiAddToSelectionSet
            // 
            this.tv_tsmiAddToSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_AddToSelection" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiRemoveFromSelectionSet
            // 
            this.tv_tsmiRemoveFromSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_RemoveFromSelection" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiSetAsSelectionSet
            // 
            this.tv_tsmiSetAsSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_SetAsSelectionSet" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiShowSelectionSet
            // 
            this.tv_tsmiShowSelectionSet.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionSet" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiShowSelectionSetWithRestTransparent
            // 
            this.tv_tsmiShowSelectionSetWithRestTransparent.Image = resJaltatraHelper.GetObject("SelectionSet_ShowSelectionWithRestDimmed" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiSetColor
            // 
            this.tv_tsmiSetColor.Image = resJaltatraHelper.GetObject("MarkUpTools_SetColor" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiRemoveColor
            // 
            this.tv_tsmiRemoveColor.Image = resJaltatraHelper.GetObject("MarkUpTools_RemoveColor" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiRemoveColors
            // 
            this.tv_tsmiRemoveColors.Image = resJaltatraHelper.GetObject("MarkUpTools_RemoveColor" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiZoomToComponent
            // 
            this.tv_tsmiZoomToComponent.Image = resJaltatraHelper.GetObject("Navigate_ZoomToSelection" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiCreateSectionBox
            // 
            this.tv_tsmiCreateSectionBox.Image = resJaltatraHelper.GetObject("ClippingPlanes_CreateSectionBox" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiLoadModelSubItems
            // 
            this.tv_tsmiLoadModelSubItems.Image = resJaltatraHelper.GetObject("File_LoadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiLoadModel
            // 
            this.tv_tsmiLoadModel.Image = resJaltatraHelper.GetObject("File_LoadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiReloadModelSubItems
            // 
            this.tv_tsmiReloadModelSubItems.Image = resJaltatraHelper.GetObject("File_ReloadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiReloadModel
            // 
            this.tv_tsmiReloadModel.Image = resJaltatraHelper.GetObject("File_ReloadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiUnloadModel
            // 
            this.tv_tsmiUnloadModel.Image = resJaltatraHelper.GetObject("File_UnloadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiUpdateModel
            // 
            this.tv_tsmiUpdateModel.Image = resJaltatraHelper.GetObject("File_UpdateModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiCloseModel
            // 
            this.tv_tsmiCloseModel.Image = resJaltatraHelper.GetObject("File_RemoveModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiMoveRotateModel
            // 
            this.tv_tsmiMoveRotateModel.Image = resJaltatraHelper.GetObject("File_MoveRotateModel" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoWidth1
            // 
            this.mv_AnnoWidth1.Image = resJaltatraHelper.GetObject("MarkUpTools_Line1" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoWidth2
            // 
            this.mv_AnnoWidth2.Image = resJaltatraHelper.GetObject("MarkUpTools_Line2" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoWidth3
            // 
            this.mv_AnnoWidth3.Image = resJaltatraHelper.GetObject("MarkUpTools_Line3" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoWidth4
            // 
            this.mv_AnnoWidth4.Image = resJaltatraHelper.GetObject("MarkUpTools_Line4" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoWidth5
            // 
            this.mv_AnnoWidth5.Image = resJaltatraHelper.GetObject("MarkUpTools_Line5" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoWidth6
            // 
            this.mv_AnnoWidth6.Image = resJaltatraHelper.GetObject("MarkUpTools_Line6" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoNoArrow
            // 
            this.mv_AnnoNoArrow.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowNone" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoLeftArrow
            // 
            this.mv_AnnoLeftArrow.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowLeft" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoRightArrow
            // 
            this.mv_AnnoRightArrow.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowRight" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoBothArrows
            // 
            this.mv_AnnoBothArrows.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowLeftRight" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoDashedLine
            // 
            this.mv_AnnoDashedLine.Image = resJaltatraHelper.GetObject("MarkUpTools_DashedLine" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoFullLine
            // 
            this.mv_AnnoFullLine.Image = resJaltatraHelper.GetObject("MarkUpTools_ArrowNone" + suffix) as System.Drawing.Image;

            // 
            // mv_DimEndA
            // 
            this.mv_DimEndA.Image = resJaltatraHelper.GetObject("MarkUpTools_LineEndA" + suffix) as System.Drawing.Image;

            // 
            // mv_DimEndB
            // 
            this.mv_DimEndB.Image = resJaltatraHelper.GetObject("MarkUpTools_LineEndB" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoDuplicate
            // 
            this.mv_AnnoDuplicate.Image = resJaltatraHelper.GetObject("MainDialog_Copy" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoSetColor
            // 
            this.mv_AnnoSetColor.Image = resJaltatraHelper.GetObject("MarkUpTools_SetColor" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoDelete
            // 
            this.mv_AnnoDelete.Image = resJaltatraHelper.GetObject("MarkupTools_EraseAnnotation" + suffix) as System.Drawing.Image;

            // 
            // mv_AnnoDeleteAll
            // 
            this.mv_AnnoDeleteAll.Image = resJaltatraHelper.GetObject("MarkupTools_EraseAllAnnotations" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiReloadScan
            // 
            this.tv_tsmiReloadScan.Image = resJaltatraHelper.GetObject("File_ReloadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiLoadScan
            // 
            this.tv_tsmiLoadScan.Image = resJaltatraHelper.GetObject("File_LoadModel" + suffix) as System.Drawing.Image;

            // 
            // tv_tsmiUnloadScan
            // 
            this.tv_tsmiUnloadScan.Image = resJaltatraHelper.GetObject("File_UnloadModel" + suffix) as System.Drawing.Image;
        }
    }
}
