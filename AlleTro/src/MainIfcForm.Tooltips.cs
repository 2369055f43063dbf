/*
 * Fills the main form's controls with localized text during setup. The single method looks up each
 * resource key through the viewer's GetString and assigns the result to a toolbar, menu or
 * drop-down item's tooltip. Three status-bar tooltips are stored in fields instead of on a
 * control. Keyboard shortcut hints are appended as literal text after the translated part, so they
 * read the same in every language. The method uses both the viewer and the designer-created
 * controls, so it can only run once both exist.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using AlleTro.Events;
using IfcViewer;

namespace AlleTro
{
    // This form is the main form which holds all user controls
    // It also defines what happens when the user presses an ui element in the gui
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Every line is a plain assignment, so calling the method again overwrites the same values
        /// rather than adding to them. The lines do not depend on one another, so their order does
        /// not matter. However, an exception from one GetString call, or a null control, stops
        /// every assignment after it and leaves those items without text.
        /// </summary>
        private void InitTooltips()
        {
            // Initialize status bar image tool texts
            STATUSBAR_TOOLTIP_LOOK_PERPENDICULAR = _viewer.GetString("GUI_TOOLTIP_PERP");

            // Like the perpendicular text just above, the area-selection text is kept in a field
            // rather than on a control. It only reaches the user where the form reads that field.
            STATUSBAR_TOOLTIP_SELECT_AREA = _viewer.GetString("GUI_TOOLTIP_AREA");

            // This is the third of the three field-held status-bar tooltips; everything below is
            // assigned directly to a control.
            STATUSBAR_TOOLTIP_CREATE_CLIPPING_PLANE = _viewer.GetString("GUI_TOOLTIP_CP");


            //---File TOOLBAR---
            tb_FileOpen.ToolTipText = _viewer.GetString("GUI_TLTP_OPEN_FILE") + " (Ctrl+O)";
            // A shortcut hint is joined with a leading space, so a key resolving to "Save" yields
            // "Save (Ctrl+S)". The connect, sync and reload items below get no hint at all.
            tb_FileSave.ToolTipText = _viewer.GetString("GUI_TLTP_GUI_SAVE_PROJECT") + " (Ctrl+S)";
            tb_Connect.ToolTipText = _viewer.GetString("GUI_OPEN_CONNECT_DIALOG");
            tb_BC_Sync.ToolTipText = _viewer.GetString("GUI_SYNC_PROJECT");
            // This discard-and-reload entry is a menu item, not a toolbar button, but it is
            // labelled the same way.
            tsmi_DiscardAndReloadProject.ToolTipText = _viewer.GetString("GUI_DISCARD_AND_RELOAD_PROJECT");

            //---VIEW TOOLBAR---
            tb_SetAsSelectionSet.ToolTipText = _viewer.GetString("GUI_SET_AS_VIEW_SET") + " (=)";
            tb_AddToSelection.ToolTipText = _viewer.GetString("GUI_ADD_TLTP_TO_VIEW_SET") + " (+)";
            tb_RemoveFromSelection.ToolTipText = _viewer.GetString("GUI_TLTP_REMOVE_FROM_VIEW_SET") + " (-)";
            tb_ShowInSelectionSet.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_VIEW_SET") + " (Alt+V)";
            tb_ShowSelectionWithRestTransparent.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_VIEW_SET_REST_DIMMED");
            tb_ToggleGroupsVisibility.ToolTipText = _viewer.GetString("GUI_SHOW_ALL") + " (Alt+A)";
            // This line repeats the key and the (Alt+A) hint used by the visibility toggle above,
            // so a shortcut change has to be made on both lines.
            tb_ShowAllMenuItem.ToolTipText = _viewer.GetString("GUI_SHOW_ALL") + " (Alt+A)";
            tb_RestoreView.ToolTipText = _viewer.GetString("GUI_TLTP_RESTORE_VIEW") + " (Ctrl+R)";
            tb_HideShowSpaces.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_HIDE_SPACES");
            // Keys are passed exactly as written, and this group drops the TLTP part that the
            // spaces key uses. A renamed key here needs the same name wherever the strings are
            // stored.
            tb_HideShowWalls.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_WALLS");
            tb_HideShowSlabs.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_SLABS");
            tb_HideShowRoofs.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_ROOFS");
            tb_HideShowColumns.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_COLUMNS");
            tb_HideShowBeams.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_BEAMS");
            tb_HideShowSuspendedCeilings.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_CEILINGS");
            tb_HideShowStairs.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_STAIRS");
            tb_HideShowDoors.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_DOORS");
            tb_HideShowWindows.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_WINDOWS");
            tb_ShowHideOpenings.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_OPENINGS");
            tb_ShowHideMEP.ToolTipText = _viewer.GetString("GUI_SHOW_HIDE_MEP");
            tb_HideAll.ToolTipText = _viewer.GetString("GUI_HIDE_ALL");
            tb_ToggleVisibility.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_HIDE_COMPONENT") + " (SPACE)";
            tb_ToggleTransparency.ToolTipText = _viewer.GetString("GUI_TLTP_SET_TRANSPARENT_OPAQUE") + " (Ctrl+T)";
            tb_SwichToPerspective.ToolTipText = _viewer.GetString("GUI_TLTP_PERSPECTIVE");
            tb_SwitchToOrthographic.ToolTipText = _viewer.GetString("GUI_TLTP_ORTHOGRAPHIC");
            tb_OrbitMode.ToolTipText = _viewer.GetString("GUI_TLTP_ORBIT");
            tb_WalkMode.ToolTipText = _viewer.GetString("GUI_TLTP_FLY");

            //---Annotations TOOLBAR---
            tb_AnnotationsType.ToolTipText = _viewer.GetString("GUI_TLTP_CREATE_ANNOTATIONS")+"(Ctrl+Alt+E)";
            at_Annotation_Line.ToolTipText = _viewer.GetString("GUI_DRAW_LINE");
            at_Annotation_Arrow.ToolTipText = _viewer.GetString("GUI_DRAW_ARROW");
            at_Annotation_Circle.ToolTipText = _viewer.GetString("GUI_DRAW_ELLIPSE");
            at_Annotation_Cloud.ToolTipText = _viewer.GetString("GUI_DRAW_CLOUD");
            at_Annotation_Rectangle.ToolTipText = _viewer.GetString("GUI_DRAW_RECTANGLE");
            at_Annotation_Text.ToolTipText = _viewer.GetString("GUI_DRAW_TEXT");
            at_Annotation_PropertyStamp.ToolTipText = _viewer.GetString("GUI_DRAW_PROPERTY_STAMP");
            at_Annotation_PropertyStampSettings.ToolTipText = _viewer.GetString("GUI_PROPERTY_STAMP_SETTINGS");
                       
            tb_AnnotationsProperties.ToolTipText = _viewer.GetString("GUI_CHANGE_LINE_STYLE");
            // The items ap_Width1 to ap_Width6 get their labels in number order. If items are
            // added or reordered, each line's key must be moved to match.
            ap_Width1.ToolTipText = _viewer.GetString("GUI_HAIRLINE");
            ap_Width2.ToolTipText = _viewer.GetString("GUI_THIN");
            ap_Width3.ToolTipText = _viewer.GetString("GUI_AVERAGE");
            ap_Width4.ToolTipText = _viewer.GetString("GUI_THICK");
            ap_Width5.ToolTipText = _viewer.GetString("GUI_BOLD");
            ap_Width6.ToolTipText = _viewer.GetString("GUI_FAT");
            ap_NoArrow.ToolTipText = _viewer.GetString("GUI_LINE");
            // The four arrow items cover no arrow, start, end and both, each with its own key.
            ap_LeftArrow.ToolTipText = _viewer.GetString("GUI_START");
            ap_RightArrow.ToolTipText = _viewer.GetString("GUI_END");
            ap_BothArrows.ToolTipText = _viewer.GetString("GUI_BOTH");
            // Unlike the surrounding items, the full and dashed line items get Text rather than
            // ToolTipText, so the translated word becomes their visible caption.
            ap_FullLine.Text = _viewer.GetString("GUI_FULL");
            ap_DashedLine.Text = _viewer.GetString("GUI_DASHED");

            //---Dimensions TOOLBAR---
            tb_Dimensions.ToolTipText = _viewer.GetString("GUI_TLTP_DIM_ENABLE") + " (Ctrl+Alt+M)";
            ap_DimEndA.ToolTipText = _viewer.GetString("GUI_TLTP_DIM_END_A");
            ap_DimEndB.ToolTipText = _viewer.GetString("GUI_TLTP_DIM_END_B");
            // The mv_ pair receives the same two keys as the ap_ pair above, so both sets of end
            // controls show identical tooltips.
            mv_DimEndA.ToolTipText = _viewer.GetString("GUI_TLTP_DIM_END_A");
            mv_DimEndB.ToolTipText = _viewer.GetString("GUI_TLTP_DIM_END_B");
            // This repeats the toggle text and the Ctrl+Alt+M hint given to tb_Dimensions, so both
            // controls must be edited together.
            at_Dimensions.ToolTipText = _viewer.GetString("GUI_TLTP_DIM_ENABLE") + " (Ctrl+Alt+M)";
            
            //---COLOR
            tb_ColorPicker.ToolTipText = _viewer.GetString("GUI_TLTP_OPEN_THE_COLOR_PICKER");

            //---Section Planes TOOLBAR---
            tb_ClippingPlaneGroup.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_HIDE_SECTION_PLANES") + " (Alt+P)";
            // The group button and the toggle share one key and the Alt+P hint.
            tb_ToggleClippingPlanesOnOff.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_HIDE_SECTION_PLANES") + " (Alt+P)";
            tb_FlipClippingPlane.ToolTipText = _viewer.GetString("GUI_TLTP_FLIP_SECTION_PLANE");
            tb_DeleteClippingPlane.ToolTipText = _viewer.GetString("GUI_TLTP_DELETE_SECTION_PLANE");
            tb_SwitchClipPlanesOnOff.ToolTipText = _viewer.GetString("GUI_SUSPEND_SECTION_PLANES");
            tb_DeleteAllClippingPlanes.ToolTipText = _viewer.GetString("GUI_TLTP_DELETE_ALL_SECTION_PLANES");
            // Plane creation uses Ctrl+Alt+P, while Alt+P belongs to the show/hide pair above.
            tb_ClickToCreateClippingPlane.ToolTipText = _viewer.GetString("GUI_TLTP_CLICK_TO_CREATE_SECTION_PLANE") + " (Ctrl+Alt+P)";

            //---Floor Plan TOOLBAR---
            tb_AutoFloorplan.ToolTipText = _viewer.GetString("GUI_TLTP_AUTOMATIC_FLOOR_PLANS");

            //---ZOOM TOOLBAR---
            tb_LookToPerpGroup.ToolTipText = _viewer.GetString("GUI_TOOLTIP_PERP") + " (Ctrl+=)";
            // The status-bar field at the top reads this same key, but only these two toolbar
            // copies carry the Ctrl+= hint.
            tb_LookToPerpendicular.ToolTipText = _viewer.GetString("GUI_TOOLTIP_PERP") + " (Ctrl+=)";

            tb_FrontLook.ToolTipText = _viewer.GetString("GUI_TLTP_FRONT");
            tb_BackLook.ToolTipText = _viewer.GetString("GUI_TLTP_BACK");
            tb_LeftLook.ToolTipText = _viewer.GetString("GUI_TLTP_LEFT");
            tb_RightLook.ToolTipText = _viewer.GetString("GUI_TLTP_RIGHT");
            tb_TopLook.ToolTipText = _viewer.GetString("GUI_TLTP_TOP");
            tb_BottomLook.ToolTipText = _viewer.GetString("GUI_TLTP_BOTTOM");
            tb_ZoomToArea.ToolTipText = _viewer.GetString("GUI_ZOOM_TO_AREA");
            // Zoom to selection shows End and zoom to fit shows Home. These are the only view
            // hints that name single keys.
            tb_ZoomToSelection.ToolTipText = _viewer.GetString("GUI_ZOOM_TO_SELECTION") + " (End)";
            tb_ZoomToFit.ToolTipText = _viewer.GetString("GUI_ZOOM_TO_FIT") + " (Home)";

            //---SMART VIEWS TOOLBAR---
            tb_Update.ToolTipText = _viewer.GetString("GUI_UPDATE");
            tb_EditViewSV.ToolTipText = _viewer.GetString("GUI_TLTP_EDIT_VIEW");
            tb_AddViewSV.ToolTipText = _viewer.GetString("GUI_TLTP_ADD_VIEW");
            tb_DeleteSV.ToolTipText = _viewer.GetString("GUI_TLTP_REMOVE_SMART_VIEW");
            // The same options key is reused for the tables drop-down further down.
            tb_OptionsDropDownSV.ToolTipText = _viewer.GetString("GUI_OPTIONS");

            //---IFC_TREE TOOLBAR---
            tb_SearchTextBox.TextBoxElement.ToolTipText = _viewer.GetString("GUI_TLTP_SEARCH_BOX");

            //---ISSUE LIST PANEL---
            tb_BC_View.ToolTipText = _viewer.GetString("GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW");
            // Both the view switch above and the issue search box get plain tooltips without
            // shortcut hints.
            tb_BC_SearchTextBox.ToolTipText = _viewer.GetString("GUI_TLTP_SEARCH_ISSUE");
            tb_BC_Extra.ToolTipText = _viewer.GetString("GUI_TLTP_SHOW_BCF_OPTIONS");

            //---JALTATRA LIST TOOLBAR---
            tb_IfcTree.ToolTipText = _viewer.GetString("GUI_TLTP_SWITCH_TO_IFC_TREE");
            // The IFC and type tree switch keys here are looked up again for the numbered command
            // bar buttons below.
            tb_TypeTree.ToolTipText = _viewer.GetString("GUI_TLTP_SWITCH_TO_TYPE_TREE");
            tb_UpdateIssue.ToolTipText = _viewer.GetString("GUI_TLTP_UPDATE_ISSUE");
            tb_EditIssue.ToolTipText = _viewer.GetString("GUI_TLTP_EDIT_ISSUE");
            tb_AddIssue.ToolTipText = _viewer.GetString("GUI_TLTP_ADD_NEW_ISSUE");
            tb_DeleteIssue.ToolTipText = _viewer.GetString("GUI_TLTP_DELETE_SELECTED_ISSUE");
            // commandBarButton2, commandBarButton3 and commandBarButton4 get the story, type and
            // IFC tree switch texts in that order.
            commandBarButton2.ToolTipText = _viewer.GetString("GUI_TLTP_SWITCH_TO_STORY_TREE");
            commandBarButton3.ToolTipText = _viewer.GetString("GUI_TLTP_SWITCH_TO_TYPE_TREE");
            commandBarButton4.ToolTipText = _viewer.GetString("GUI_TLTP_SWITCH_TO_IFC_TREE");

            //---CLASH DETECTION TOOL BAR---
            tb_ClashGroupingCD.ToolTipText = _viewer.GetString("CD_CONFLICT_GROUPING");
            // This group mixes CD_ and GUI_ key prefixes; GetString is called the same way for
            // both.
            tb_ReportOfflineClashes.ToolTipText = _viewer.GetString("GUI_CLASH_IMPORT_GENERATE_ISSUES");
            tb_ReportConflicts.ToolTipText = _viewer.GetString("GUI_CONFLICT_REPORT");
            tb_IgnoreConflicts.ToolTipText = _viewer.GetString("CD_IGNORE");
            tb_MarkAsNew.ToolTipText = _viewer.GetString("GUI_CLASH_MARK_AS_NEW");
            // The two drop-downs in this group get tooltips on the drop-down element itself.
            tb_VisualizationSettingsDropDownCD.ToolTipText = _viewer.GetString("GUI_CONFLICT_VIEW_MODES");
            tb_FilterDropDownCD.ToolTipText = _viewer.GetString("GUI_TLTP_CONFLICT_FILTER");

            //---TABLES TOOL BAR---
            tb_AddTable.ToolTipText = _viewer.GetString("GUI_ADD_TABLE");
            tb_EditTable.ToolTipText = _viewer.GetString("GUI_EDIT_TABLE");
            tb_DeleteTable.ToolTipText = _viewer.GetString("GUI_TLTP_REMOVE_TABLE");
            // The tables options drop-down shares its key with the smart views options item, so
            // the two show the same text.
            tb_OptionsDropDownTable.ToolTipText = _viewer.GetString("GUI_OPTIONS");
            // Running tables is the last assignment, so an exception earlier in the method leaves
            // this tooltip unset.
            tb_RunTables.ToolTipText = _viewer.GetString("GUI_RUN");
        }
    }
}
