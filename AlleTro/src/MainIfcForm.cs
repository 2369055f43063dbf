/*
 * Gives the main form's menus, toolbars, tab buttons and context menus their visible labels.
 * InitGUIMenu reads each label by key from the _viewer field's GetString and writes it to a
 * control's Text. Some labels get a fixed "..." appended, and four groups of percentage entries
 * are built with String.Format. The only state involved is _viewer and the controls themselves.
 * Both must be non-null when the method runs, or a NullReferenceException stops the labelling at
 * that point. Many keys feed several controls at once, so one key's wording shows up in the menus,
 * the toolbars and the context menus together.
 */
using System;
using System.Windows.Forms;
using AlleTro.Events;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.UI.Commands;
using Telerik.WinControls.Layouts;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Gives every menu, toolbar button, tab and context-menu item its visible text from
        /// _viewer.GetString. It only assigns Text (and one ToolTipText), so running it again just
        /// overwrites the labels. A control that is not listed here keeps whatever text it had
        /// before.
        /// </summary>
        private void InitGUIMenu()
        {
            // This is the first use of _viewer. If the field is still null, the method throws here
            // and none of the controls get a label.
            FileMenu.Text = _viewer.GetString("GUI_FILE");
            // The ellipsis is appended outside the translated text. Every language therefore gets
            // the same "..." for entries that open a dialog, and the translations themselves
            // should not end with one.
            OpenFileMenu.Text = _viewer.GetString("GUI_OPEN") + "...";
            // Entries without the appended ellipsis use the looked-up text exactly as GetString
            // returns it.
            OpenRecentFileMenu.Text = _viewer.GetString("GUI_OPEN_RECENT");
            // Control names and keys do not line up one-to-one here. AddAndLoadFileMenu gets
            // GUI_ADD_TO_PROJECT, while AddToProjectFileMenu gets GUI_ADD_ONLY, so find an entry
            // by its key before changing its wording.
            AddAndLoadFileMenu.Text = _viewer.GetString("GUI_ADD_TO_PROJECT") + "...";
            AddRecentFileMenu.Text = _viewer.GetString("GUI_ADD_RECENT");
            AddToProjectFileMenu.Text = _viewer.GetString("GUI_ADD_ONLY") + "...";
            SharedFolderSetupFileMenu.Text = _viewer.GetString("GUI_PROJECT_FOLDER") + "...";
            ImportBIMSightFileMenu.Text = _viewer.GetString("GUI_BIMSIGHT_IMPORT_TITLE") + "...";
            SynchronizeFileMenu.Text = _viewer.GetString("GUI_SYNC");
            // The plain save entry takes GUI_SAVE_PROJECT with no ellipsis. The save-as entry
            // below takes its own key plus "...".
            SaveProjectAutoFileMenu.Text = _viewer.GetString("GUI_SAVE_PROJECT");
            SaveProjectFileMenu.Text = _viewer.GetString("GUI_SAVE_PROJECT_AS") + "...";
            CloseProjectFileMenu.Text = _viewer.GetString("GUI_CLOSE_PROJECT");
            ExitFileMenu.Text = _viewer.GetString("GUI_EXIT");

            ViewMenu.Text = _viewer.GetString("GUI_VIEW");
            RestoreViewViewMenu.Text = _viewer.GetString("GUI_RESTORE_VIEW");
            PerspectiveViewMenu.Text = _viewer.GetString("GUI_PERSPECTIVE");
            OrthographicViewMenu.Text = _viewer.GetString("GUI_ORTHOGRAPHIC");
            // The shading entries are labelled by line style. ColoredShadedViewMenu shows
            // GUI_SHADED_LINES and MaquetteViewMenu shows GUI_SHADED_NO_LINES.
            ColoredShadedViewMenu.Text = _viewer.GetString("GUI_SHADED_LINES");
            MaquetteViewMenu.Text = _viewer.GetString("GUI_SHADED_NO_LINES");
            WireframeViewMenu.Text = _viewer.GetString("GUI_WIREFRAME");
            // These two items use the bare GUI_SPACES and GUI_OPENINGS keys. The show/hide entries
            // further down use separate GUI_SHOW_HIDE_ keys.
            spacesToolStripMenuItem.Text = _viewer.GetString("GUI_SPACES");
            openingsToolStripMenuItem.Text = _viewer.GetString("GUI_OPENINGS");
            AutomaticFloorPlansMenuItem.Text = _viewer.GetString("GUI_AUTOMATIC_FLOOR_PLANS");
            FloorplanDisplayViewMenu.Text = _viewer.GetString("GUI_FLOORPLAN_DISPLAY");
            // The three floor plan display entries each have their own key, and no other control
            // in this method uses those keys.
            FootprintOnFloorplanFloorplanDisplayViewMenu.Text = _viewer.GetString("GUI_FOOTPRINT_ON_FLOOR_PLANS");
            GridOnFloorplanFloorplanDisplayViewMenu.Text = _viewer.GetString("GUI_GRID_ON_FLOOR_PLANS");
            SpaceInfoOnFloorplanFloorplanDisplayViewMenu.Text = _viewer.GetString("GUI_SPACE_INFO_ON_FLOOR_PLANS");
            HideShowFloorplansViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_FLOOR_PLAN");
            ShowHideAxesOriginViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_ORIGIN_AXES");
            ShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_COMPONENTS");
            // Each category key in this block is used again by a matching tb_HideShow toolbar
            // toggle. Editing a translation here therefore relabels the toolbar too.
            HideShowSpacesShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_SPACES");
            HideShowWallsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_WALLS");
            HideShowSlabsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_SLABS");
            HideShowRoofsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_ROOFS");
            HideShowColumnsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_COLUMNS");
            HideShowBeamsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_BEAMS");
            HideShowSuspendedCeilingsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_CEILINGS");
            HideShowStairsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_STAIRS");
            HideShowDoorsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_DOORS");
            HideShowWindowsShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_WINDOWS");
            // GUI_SHOW_HIDE_OPENINGS also labels tb_ShowHideOpenings. It is a different key from
            // the GUI_OPENINGS key on openingsToolStripMenuItem.
            ShowHideOpeningsViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_OPENINGS");
            ShowHideAllMEP.Text = _viewer.GetString("GUI_SHOW_HIDE_MEP");
            // GUI_SHOW_ALL labels four controls in this method: this entry,
            // ShowAllSelectionSetMenu, tb_ShowAllMenuItem and mv_pumiShowAll.
            ShowAllShowComponentsViewMenu.Text = _viewer.GetString("GUI_SHOW_ALL");
            HideAllShowComponentsViewMenu.Text = _viewer.GetString("GUI_HIDE_ALL");

            NavigateMenu.Text = _viewer.GetString("GUI_NAVIGATE");
            OrbitNavigateMenu.Text = _viewer.GetString("GUI_ORBIT");
            FlyNavigateMenu.Text = _viewer.GetString("GUI_FLY");
            ZoomToFitNavigateMenu.Text = _viewer.GetString("GUI_ZOOM_TO_FIT");
            ZoomToSelectionNavigateMenu.Text = _viewer.GetString("GUI_ZOOM_TO_SELECTION");
            ZoomToAreaNavigateMenu.Text = _viewer.GetString("GUI_ZOOM_TO_AREA");
            // The origin zoom entry uses GUI_ZOOM_TO_MODEL_ORIGIN. Unlike the other three zoom
            // entries, it has no toolbar counterpart in this method.
            ZoomToOriginNavigateMenu.Text = _viewer.GetString("GUI_ZOOM_TO_MODEL_ORIGIN");
            LookToViewMenu.Text = _viewer.GetString("GUI_LOOK_TO");
            // The seven look-to keys from here down are reused by the tb_ look buttons, so menu
            // and toolbar always show the same direction names.
            LookToPerpendicularLookToViewMenu.Text = _viewer.GetString("GUI_LOOK_TO_PERPENDICULAR");
            FrontLookToViewMenu.Text = _viewer.GetString("GUI_FRONT");
            BackLookToViewMenu.Text = _viewer.GetString("GUI_BACK");
            LeftLookToViewMenu.Text = _viewer.GetString("GUI_LEFT");
            RightLookToViewMenu.Text = _viewer.GetString("GUI_RIGHT");
            TopLookToViewMenu.Text = _viewer.GetString("GUI_TOP");
            BottomLookToViewMenu.Text = _viewer.GetString("GUI_BOTTOM");

            // Controls named for selection sets are labelled with VIEW_SET keys throughout. Search
            // by the VIEW_SET key when changing how a selection set action reads.
            SelectionSetMenu.Text = _viewer.GetString("GUI_VIEW_SET");
            ShowAllSelectionSetMenu.Text = _viewer.GetString("GUI_SHOW_ALL");
            ShowSelectionSetSelectionSetMenu.Text = _viewer.GetString("GUI_SHOW_VIEW_SET");
            ShowSelectionSetWithRestTransparentSelectionSetMenu.Text = _viewer.GetString("GUI_SHOW_VIEW_SET_REST_DIMMED");
            FilterBySelectionSetSelectionSetMenu.Text = _viewer.GetString("GUI_FILTER_BY_VIEW_SET");
            SetAsSelectionSetSelectionSetMenu.Text = _viewer.GetString("GUI_SET_AS_VIEW_SET");
            AddToSelectionSetSelectionSetMenu.Text = _viewer.GetString("GUI_ADD_TO_VIEW_SET");
            RemoveFromSelectionSetSelectionSetMenu.Text = _viewer.GetString("GUI_REMOVE_FROM_VIEW_SET");
            ClearSelectionSetSelectionSetMenu.Text = _viewer.GetString("GUI_CLEAR_VIEW_SET");

            ValidateMenu.Text = _viewer.GetString("GUI_VALIDATE");
            // GUI_RUN also labels rmiRunTable in the tables menu.
            RunValidateMenu.Text = _viewer.GetString("GUI_RUN");
            ReportConflictValidateMenu.Text = _viewer.GetString("GUI_CONFLICT_REPORT");
            // This key carries the CD_ prefix used elsewhere for clash-detection texts, and it is
            // shared with the clash toolbar and both context menus.
            IgnoreConflictValidateMenu.Text = _viewer.GetString("CD_IGNORE");
            // The reactivate entry and every unignore and mark-as-new control share
            // GUI_CLASH_MARK_AS_NEW.
            ReactivateClashValidateMenu.Text = _viewer.GetString("GUI_CLASH_MARK_AS_NEW");
            ReportClashesOfflineValidateMenu.Text = _viewer.GetString("GUI_CLASH_IMPORT_GENERATE_ISSUES");

            // The tree-view context menu reuses the Validate menu's keys. Changing one of these
            // keys changes all three places, and so does renaming it: the Validate menu, this
            // context menu and the model view context menu.
            tv_tsmiCDResultsGenerateIssuesOffline.Text = _viewer.GetString("GUI_CLASH_IMPORT_GENERATE_ISSUES");  //Context menu variant
            // Both context menus label this entry with GUI_CONFLICT_REPORT. The clash toolbar's
            // tb_ReportConflicts uses GUI_CLASH_IMPORT_GENERATE_ISSUES instead.
            tv_tsmiCDResultsGenerateIssues.Text = _viewer.GetString("GUI_CONFLICT_REPORT");  //Context menu variant
            // GUI_CONFLICT_REPORT_AS_ONE_GROUP appears only in the two clash context menus, not in
            // the Validate menu.
            tv_tsmiCDResultsGenerateIssuesAsOneGroup.Text = _viewer.GetString("GUI_CONFLICT_REPORT_AS_ONE_GROUP");  //Context menu variant
            tv_tsmiCDResultsIgnore.Text = _viewer.GetString("CD_IGNORE");  //Context menu variant
            tv_tsmiCDResultsUnignore.Text = _viewer.GetString("GUI_CLASH_MARK_AS_NEW");  //Context menu variant

            // These are the same keys again, applied to the model view copy of the clash context
            // menu.
            mv_tsmiCDResultsGenerateIssuesOffline.Text = _viewer.GetString("GUI_CLASH_IMPORT_GENERATE_ISSUES");  //Model view context menu variant
            mv_tsmiCDResultsGenerateIssues.Text = _viewer.GetString("GUI_CONFLICT_REPORT");  //Context model view variant
            mv_tsmiCDResultsGenerateIssuesAsOneGroup.Text = _viewer.GetString("GUI_CONFLICT_REPORT_AS_ONE_GROUP");  //Context model view variant
            mv_tsmiCDResultsIgnore.Text = _viewer.GetString("CD_IGNORE");  //Context model view variant
            mv_tsmiCDResultsUnignore.Text = _viewer.GetString("GUI_CLASH_MARK_AS_NEW");  //Context model view variant

            // Controls named after clipping planes are labelled with SECTION_PLANE and SECTIONING
            // keys.
            ClippingPlanesMenu.Text = _viewer.GetString("GUI_SECTIONING");
            ClickToCreateClippingPlaneClippingPlanesMenu.Text = _viewer.GetString("GUI_CLICK_TO_CREATE_SECTION_PLANE");
            CreateSectionBoxClippingPlanesMenu.Text = _viewer.GetString("GUI_CREATE_SECTION_BOX");
            FlipClippingPlaneClippingPlanesMenu.Text = _viewer.GetString("GUI_FLIP_SECTION_PLANE");
            DeleteClippingPlaneClippingPlanesMenu.Text = _viewer.GetString("GUI_DELETE_SECTION_PLANE");
            DeleteAllClippingPlanesClippingPlanesMenu.Text = _viewer.GetString("GUI_DELETE_ALL_SECTION_PLANES");
            // The suspend entry uses GUI_SUSPEND_SECTION_PLANES. The same key also labels
            // tb_SwitchClipPlanesOnOff and the three mv_pumiEnableClipPlanes copies.
            suspendClippingPlanesToolStripMenuItem.Text = _viewer.GetString("GUI_SUSPEND_SECTION_PLANES");
            HideShowAllClippingPlanesClippingPlanesMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_SECTION_PLANES");

            JaltaTraMenu.Text = _viewer.GetString("GUI_JALTATRA");
            ConnectJaltaTraMenu.Text = _viewer.GetString("GUI_CONNECT") + "...";
            // ConnectToJaltaTraMenu takes its own GUI_CONNECT2 key with no ellipsis, so it can
            // read differently from the two GUI_CONNECT entries.
            ConnectToJaltaTraMenu.Text = _viewer.GetString("GUI_CONNECT2");
            ConnectrecentMenu.Text = _viewer.GetString("GUI_CONNECT_RECENT");
            // These two component entries sit in this block but share their keys with the model
            // view and tree view context menus.
            HideShowComponentViewMenu.Text = _viewer.GetString("GUI_SHOW_HIDE_COMPONENT");
            SetTransparentOpqueViewMenu.Text = _viewer.GetString("GUI_SET_TRANSPARENT_OPAQUE");
            // ConnectFileMenu and ConnectJaltaTraMenu both take GUI_CONNECT plus "...", so they
            // always read the same.
            ConnectFileMenu.Text = _viewer.GetString("GUI_CONNECT") + "...";
            ShowHeatmapJaltaTraMenu.Text = _viewer.GetString("GUI_SHOW_HEATMAP");

            // These drop-down entries reuse the generic open and save keys rather than
            // clash-specific ones.
            ddb_OpenClashDetection.Text = _viewer.GetString("GUI_OPEN");
            ddb_SaveClashDetection.Text = _viewer.GetString("GUI_SAVE");

            ExtraMenu.Text = _viewer.GetString("GUI_EXTRA");
            SettingsExtraMenu.Text = _viewer.GetString("GUI_SETTINGS") + "...";
            // helpToolStripMenuItem here and helpMenu below both get GUI_HELP.
            AboutAlleTroToolStripMenuItem.Text = _viewer.GetString("GUI_ABOUT");
            checkForUpdatesToolStripMenuItem.Text = _viewer.GetString("GUI_CHECK_FOR_UPDATES");
            helpToolStripMenuItem.Text = _viewer.GetString("GUI_HELP");

            helpMenu.Text = _viewer.GetString("GUI_HELP");
            colophonMenu.Text = _viewer.GetString("GUI_COLOPHON");
            feedbackMenu.Text = _viewer.GetString("GUI_FEEDBACK");
            // The license entry reads LI_TITLE, a key outside the GUI_ group.
            myLicenseMenu.Text = _viewer.GetString("LI_TITLE");
            onboardMenu.Text = _viewer.GetString("GUI_ONBOARD_TOUR");
            jaltatraAcademyMenu.Text = _viewer.GetString("GUI_JALTATRA_ACADEMY");

            // The toolbar view set buttons use the same keys as the View Set menu and the context
            // menus.
            tb_SetAsSelectionSet.Text = _viewer.GetString("GUI_SET_AS_VIEW_SET");
            tb_AddToSelection.Text = _viewer.GetString("GUI_ADD_TO_VIEW_SET");
            tb_RemoveFromSelection.Text = _viewer.GetString("GUI_REMOVE_FROM_VIEW_SET");

            // tb_ShowAllMenuItem is one of the four GUI_SHOW_ALL users.
            tb_ShowAllMenuItem.Text = _viewer.GetString("GUI_SHOW_ALL");

            // These toolbar toggles mirror the Show Components menu entries key for key.
            tb_HideShowSpaces.Text = _viewer.GetString("GUI_SHOW_HIDE_SPACES");
            tb_HideShowWalls.Text = _viewer.GetString("GUI_SHOW_HIDE_WALLS");
            tb_HideShowSlabs.Text = _viewer.GetString("GUI_SHOW_HIDE_SLABS");
            tb_HideShowRoofs.Text = _viewer.GetString("GUI_SHOW_HIDE_ROOFS");
            tb_HideShowColumns.Text = _viewer.GetString("GUI_SHOW_HIDE_COLUMNS");
            tb_HideShowBeams.Text = _viewer.GetString("GUI_SHOW_HIDE_BEAMS");
            tb_HideShowSuspendedCeilings.Text = _viewer.GetString("GUI_SHOW_HIDE_CEILINGS");
            tb_HideShowStairs.Text = _viewer.GetString("GUI_SHOW_HIDE_STAIRS");
            tb_HideShowDoors.Text = _viewer.GetString("GUI_SHOW_HIDE_DOORS");
            tb_HideShowWindows.Text = _viewer.GetString("GUI_SHOW_HIDE_WINDOWS");
            tb_ShowHideOpenings.Text = _viewer.GetString("GUI_SHOW_HIDE_OPENINGS");
            tb_ShowHideMEP.Text = _viewer.GetString("GUI_SHOW_HIDE_MEP");
            tb_HideAll.Text = _viewer.GetString("GUI_HIDE_ALL");

            // Neither of these two project entries has a counterpart elsewhere in this method.
            tsmi_DiscardAndReloadProject.Text = _viewer.GetString("GUI_DISCARD_AND_RELOAD_PROJECT");
            tsmi_ToggleAutosync.Text = _viewer.GetString("GUI_MENU_TOGGLE_AUTO_SYNC");

            // The toolbar buttons take GUI_TLTP_ keys, while their menu counterparts take the
            // plain keys. The toolbar and menu wording for the same action can therefore differ.
            tb_ToggleVisibility.Text = _viewer.GetString("GUI_TLTP_SHOW_HIDE_COMPONENT");
            tb_ToggleTransparency.Text = _viewer.GetString("GUI_TLTP_SET_TRANSPARENT_OPAQUE");

            // The control name tb_SwichToPerspective is spelled this way, and code that refers to
            // it must match that spelling.
            tb_SwichToPerspective.Text = _viewer.GetString("GUI_TLTP_PERSPECTIVE");
            tb_SwitchToOrthographic.Text = _viewer.GetString("GUI_TLTP_ORTHOGRAPHIC");

            // The navigation mode buttons use GUI_TLTP_ORBIT and GUI_TLTP_FLY. OrbitNavigateMenu
            // and FlyNavigateMenu use GUI_ORBIT and GUI_FLY.
            tb_OrbitMode.Text = _viewer.GetString("GUI_TLTP_ORBIT");
            tb_WalkMode.Text = _viewer.GetString("GUI_TLTP_FLY");

            // The dimensions tool is labelled from STNG_DIMENSIONS, a key with the STNG_ prefix
            // rather than GUI_.
            at_Dimensions.Text = _viewer.GetString("STNG_DIMENSIONS");
            at_DimensionsDeleteAll.Text = _viewer.GetString("GUI_DELETE_ALL_DIMENSIONS");

            at_Annotation_Line.Text = _viewer.GetString("GUI_LINE");
            at_Annotation_Arrow.Text = _viewer.GetString("GUI_ARROW");
            // The control named for circles is labelled with GUI_ELLIPSE.
            at_Annotation_Circle.Text = _viewer.GetString("GUI_ELLIPSE");
            at_Annotation_Cloud.Text = _viewer.GetString("GUI_CLOUD");

            at_Annotation_Text.Text = _viewer.GetString("GUI_TEXT");
            at_Annotation_PropertyStamp.Text = _viewer.GetString("GUI_PROPERTY_STAMP");
            at_Annotation_PropertyStampSettings.Text = _viewer.GetString("GUI_PROPERTY_STAMP_SETTINGS");

            at_Annotation_Rectangle.Text = _viewer.GetString("GUI_RECTANGLE");
            at_deleteAll.Text = _viewer.GetString("GUI_DELETE_ALL_ANNOTATIONS");

            // The six width entries map in order: 1 is hairline, 2 thin, 3 average, 4 thick, 5
            // bold and 6 fat. mv_AnnoWidth1 to mv_AnnoWidth6 repeat this same order.
            ap_Width1.Text = _viewer.GetString("GUI_HAIRLINE");
            ap_Width2.Text = _viewer.GetString("GUI_THIN");
            ap_Width3.Text = _viewer.GetString("GUI_AVERAGE");
            ap_Width4.Text = _viewer.GetString("GUI_THICK");
            ap_Width5.Text = _viewer.GetString("GUI_BOLD");
            ap_Width6.Text = _viewer.GetString("GUI_FAT");

            // The "no arrow" choice is labelled with the GUI_LINE key, so it reads the same as the
            // line annotation tool.
            ap_NoArrow.Text = _viewer.GetString("GUI_LINE");
            // The arrow entries are labelled by end, not by direction. The left arrow reads
            // GUI_START, the right arrow reads GUI_END and both arrows read GUI_BOTH.
            ap_LeftArrow.Text = _viewer.GetString("GUI_START");
            ap_RightArrow.Text = _viewer.GetString("GUI_END");
            ap_BothArrows.Text = _viewer.GetString("GUI_BOTH");

            // The two dimension end keys also label mv_DimEndA and mv_DimEndB in the annotation
            // context menu.
            ap_DimEndA.Text = _viewer.GetString("GUI_DIM_END_A");
            ap_DimEndB.Text = _viewer.GetString("GUI_DIM_END_B");

            // The section plane toolbar buttons share their keys with the Sectioning menu.
            tb_ToggleClippingPlanesOnOff.Text = _viewer.GetString("GUI_SHOW_HIDE_SECTION_PLANES");
            tb_FlipClippingPlane.Text = _viewer.GetString("GUI_FLIP_SECTION_PLANE");
            tb_DeleteClippingPlane.Text = _viewer.GetString("GUI_DELETE_SECTION_PLANE");
            tb_SwitchClipPlanesOnOff.Text = _viewer.GetString("GUI_SUSPEND_SECTION_PLANES");
            tb_DeleteAllClippingPlanes.Text = _viewer.GetString("GUI_DELETE_ALL_SECTION_PLANES");
            tb_ClickToCreateClippingPlane.Text = _viewer.GetString("GUI_CLICK_TO_CREATE_SECTION_PLANE");

            // The look-to toolbar buttons share their keys with the Look To menu.
            tb_LookToPerpendicular.Text = _viewer.GetString("GUI_LOOK_TO_PERPENDICULAR");
            tb_FrontLook.Text = _viewer.GetString("GUI_FRONT");
            tb_BackLook.Text = _viewer.GetString("GUI_BACK");
            tb_LeftLook.Text = _viewer.GetString("GUI_LEFT");
            tb_RightLook.Text = _viewer.GetString("GUI_RIGHT");
            tb_TopLook.Text = _viewer.GetString("GUI_TOP");
            tb_BottomLook.Text = _viewer.GetString("GUI_BOTTOM");

            // The three zoom buttons share their keys with ZoomToAreaNavigateMenu,
            // ZoomToSelectionNavigateMenu and ZoomToFitNavigateMenu.
            tb_ZoomToArea.Text = _viewer.GetString("GUI_ZOOM_TO_AREA");
            tb_ZoomToSelection.Text = _viewer.GetString("GUI_ZOOM_TO_SELECTION");
            tb_ZoomToFit.Text = _viewer.GetString("GUI_ZOOM_TO_FIT");

            tb_Update.Text = _viewer.GetString("GUI_UPDATE");
            // As with every assignment here, running the method again replaces this control's
            // current Text with the looked-up string.
            tb_SearchTextBox.Text = _viewer.GetString("GUI_SEARCH");

            // The five tab buttons each have their own key. The clash tab reads GUI_CONFLICTS, the
            // key family also used for conflict reports.
            tabButtonNav.Text = _viewer.GetString("GUI_NAVIGATION");
            tabButtonSmart.Text = _viewer.GetString("GUI_SMART_VIEWS");
            tabButtonClash.Text = _viewer.GetString("GUI_CONFLICTS");
            tabButtonTable.Text = _viewer.GetString("GUI_TABLES");
            tabButtonIssues.Text = _viewer.GetString("GUI_ISSUES");

            // smart views
            tb_EditViewSV.Text = _viewer.GetString("GUI_EDIT_SMART_VIEW");
            // GUI_ADD_SMART_VIEW and GUI_EDIT_SMART_VIEW label both these toolbar buttons and the
            // rmi entries below.
            tb_AddViewSV.Text = _viewer.GetString("GUI_ADD_SMART_VIEW");
            // GUI_OPTIONS also labels tb_OptionsDropDownTable.
            tb_OptionsDropDownSV.Text = _viewer.GetString("GUI_OPTIONS");
            ddb_ImportSmartViews.Text = _viewer.GetString("GUI_IMPORT_SMART_VIEW_SETS");
            ddb_ExportAllSmartViewSets.Text = _viewer.GetString("GUI_EXPORT_ALL_SMART_VIEWS");

            // The three show entries differ in what they show for: the smart view as such, the
            // view set, or only the visible components.
            rmiShowSmartView.Text = _viewer.GetString("GUI_SHOW_SMART_VIEW");
            rmiShowForViewSet.Text = _viewer.GetString("GUI_SHOW_FOR_VIEW_SET");
            rmiShowForVisible.Text = _viewer.GetString("GUI_SHOW_FOR_VISIBLE");
            rmiEditSmartView.Text = _viewer.GetString("GUI_EDIT_SMART_VIEW");
            rmiEditSmartViewSet.Text = _viewer.GetString("GUI_EDIT_SMART_VIEW_SET");
            // The smart view and smart view set duplicate entries share one key, so they read
            // identically.
            rmiCopySmartView.Text = _viewer.GetString("GUI_DUPLICATE");
            rmiCopySmartViewSet.Text = _viewer.GetString("GUI_DUPLICATE");
            rmiRemoveSmartView.Text = _viewer.GetString("GUI_REMOVE_SMART_VIEWS");
            rmiRemoveSmartViewSet.Text = _viewer.GetString("GUI_REMOVE_SMART_VIEWS_SET");
            rmiAddSmartView.Text = _viewer.GetString("GUI_ADD_SMART_VIEW");
            rmiAddSmartViewSet.Text = _viewer.GetString("GUI_ADD_SMART_VIEW_SET");
            rmiExportSmartViewSet.Text = _viewer.GetString("GUI_EXPORT_SMART_VIEW_SETS");
            // The chained assignment gives the trial button the same string for both its Text and
            // its ToolTipText.
            tb_RequestTrialSV.Text = tb_RequestTrialSV.ToolTipText = _viewer.GetString("GUI_REQUEST_TRIAL");

            // clashes CD
            tb_ClashGroupingCD.Text = _viewer.GetString("CD_CONFLICT_GROUPING");
            tb_ReportOfflineClashes.Text = _viewer.GetString("GUI_CLASH_IMPORT_GENERATE_ISSUES");
            tb_ReportConflicts.Text = _viewer.GetString("GUI_CLASH_IMPORT_GENERATE_ISSUES");
            tb_IgnoreConflicts.Text = _viewer.GetString("CD_IGNORE");
            tb_MarkAsNew.Text = _viewer.GetString("GUI_CLASH_MARK_AS_NEW");

            // Only the smart views trial button copies its label into ToolTipText. This one sets
            // Text alone.
            tb_RequestTrialCD.Text = _viewer.GetString("GUI_REQUEST_TRIAL");
            // The four view-mode entries take CD_ keys, except the floor plan entry, which takes
            // GUI_FLOOR_PLANS.
            ddb_RegularViewCD.Text = _viewer.GetString("CD_REGULAR");
            ddb_SchematicViewCD.Text = _viewer.GetString("CD_SCHEMATIC");
            ddb_SelectedViewCD.Text = _viewer.GetString("CD_SELECTED");
            ddb_SectionBoxCD.Text = _viewer.GetString("CD_SECTION_BOX");
            ddb_FloorplansCD.Text = _viewer.GetString("GUI_FLOOR_PLANS");
            // The three filter entries read unhandled, ignored and reported.
            ddb_FilterUnhandledCD.Text = _viewer.GetString("GUI_UNHANDLED");
            ddb_FilterIgnoredCD.Text = _viewer.GetString("GUI_IGNORED");
            ddb_FilterReportedCD.Text = _viewer.GetString("GUI_REPORTED");

            // The license buttons start with the buy and free-mode texts.
            buttonUpgradeToPro.Text = _viewer.GetString("STNG_BUY_NOW");
            // Running the method again resets both license buttons to these starting texts,
            // whatever was shown before.
            buttonLicenseStatus.Text = _viewer.GetString("STNG_FREE_MODE");

            // The list and three tile sizes use generic keys, so GUI_SMALL, GUI_MEDIUM and
            // GUI_LARGE read the same wherever else they are used.
            tbmi_BC_ListView.Text = _viewer.GetString("GUI_LIST");
            tbmi_BC_TileViewSmall.Text = _viewer.GetString("GUI_SMALL");
            tbmi_BC_TileViewMedium.Text = _viewer.GetString("GUI_MEDIUM");
            tbmi_BC_TileViewLarge.Text = _viewer.GetString("GUI_LARGE");
            tbmi_BC_NewOfflineProject.Text = _viewer.GetString("GUI_NEW_ISSUE_LIST_OFFLINE");
            // The BCF import and export entries each have their own key.
            tbmi_BC_ImportBCF.Text = _viewer.GetString("GUI_IMPORT_BCF_FILE");
            tbmi_BC_ExportBCF.Text = _viewer.GetString("GUI_EXPORT_BCF_FILE");

            //Properties
            mv_PropShowSimilar.Text = _viewer.GetString("GUI_SHOW_SIMILAR");
            mv_PropFilterSimilar.Text = _viewer.GetString("GUI_FILTER_SIMILAR");
            mv_PropHideSimilar.Text = _viewer.GetString("GUI_HIDE_SIMILAR");
            mv_PropCopyValue.Text = _viewer.GetString("GUI_COPY_VALUE");
            mv_PropOpenHyperlink.Text = _viewer.GetString("GUI_OPEN_LINK");

            // This clash copy needs its own five assignments even though the keys are identical.
            mv_ClashesPropShowSimilar.Text = _viewer.GetString("GUI_SHOW_SIMILAR");
            mv_ClashesPropFilterSimilar.Text = _viewer.GetString("GUI_FILTER_SIMILAR");
            mv_ClashesPropHideSimilar.Text = _viewer.GetString("GUI_HIDE_SIMILAR");
            mv_ClashesPropCopyValue.Text = _viewer.GetString("GUI_COPY_VALUE");
            mv_ClashesPropOpenHyperlink.Text = _viewer.GetString("GUI_OPEN_LINK");

            // GUI_IFC_TREE and GUI_TYPE_TREE also label commandBarButton4 and commandBarButton3
            // further down.
            tb_IfcTree.Text = _viewer.GetString("GUI_IFC_TREE");
            tb_TypeTree.Text = _viewer.GetString("GUI_TYPE_TREE");

            //mv_ModelViewContextEmptyMenu
            AddIssueModelContext.Text = _viewer.GetString("GUI_ADD_ISSUE");

            //mv_EmptyContextMenu
            AddIssueEmptyContext.Text = _viewer.GetString("GUI_ADD_ISSUE");

            //mv_pumiElements
            mv_pumiElementsVisibility.Text = _viewer.GetString("GUI_SHOW_HIDE_COMPONENT");
            mv_pumiElementsTransparency.Text = _viewer.GetString("GUI_SET_TRANSPARENT_OPAQUE");
            // The element context menu uses the _TYPE variants of show and hide similar. The
            // property menus use GUI_SHOW_SIMILAR and GUI_HIDE_SIMILAR.
            mv_pumiElementsShowSimilar.Text = _viewer.GetString("GUI_SHOW_SIMILAR_TYPE");
            mv_pumiElementsHideSimilar.Text = _viewer.GetString("GUI_HIDE_SIMILAR_TYPE");
            mv_pumiSetColor.Text = _viewer.GetString("GUI_SET_COLOUR");
            mv_pumiRemoveColor.Text = _viewer.GetString("GUI_REMOVE_COLOUR");
            mv_pumiRemoveColors.Text = _viewer.GetString("GUI_REMOVE_ALL_COLOURS");
            mv_pumiSetAsSelectionSet.Text = _viewer.GetString("GUI_SET_AS_VIEW_SET");
            mv_pumiAddToSelectionSet.Text = _viewer.GetString("GUI_ADD_TO_VIEW_SET");
            mv_pumiRemoveFromSelectionSet.Text = _viewer.GetString("GUI_REMOVE_FROM_VIEW_SET");
            // The aligned plane entry reads GUI_CREATE_SECTION_PLANE. That key is separate from
            // GUI_CLICK_TO_CREATE_SECTION_PLANE on the menu and toolbar.
            mv_pumiClipPlaneAddAligned.Text = _viewer.GetString("GUI_CREATE_SECTION_PLANE");
            mv_pumiCreateSectionBox.Text = _viewer.GetString("GUI_CREATE_SECTION_BOX");
            mv_pumiDeleteAllClipPlanes.Text = _viewer.GetString("GUI_DELETE_ALL_SECTION_PLANES");
            mv_pumiEnableClipPlanes.Text = _viewer.GetString("GUI_SUSPEND_SECTION_PLANES");
            mv_pumiShowHideAllClipPlanes.Text = _viewer.GetString("GUI_SHOW_HIDE_SECTION_PLANES");

            mv_pumiLookUpInTree.Text = _viewer.GetString("GUI_LOOK_UP_IN_TREE");

            //ClippingPlaneMenuStrip
            ClippingPlaneMenuStrip.Text = _viewer.GetString("GUI_HIDE_SECTION_PLANE");
            mv_pumiClipPlaneFlip.Text = _viewer.GetString("GUI_FLIP_SECTION_PLANE");
            mv_pumiClipPlaneRemove.Text = _viewer.GetString("GUI_DELETE_SECTION_PLANE");
            mv_pumiDeleteAllClipPlanes1.Text = _viewer.GetString("GUI_DELETE_ALL_SECTION_PLANES");
            mv_pumiEnableClipPlanes1.Text = _viewer.GetString("GUI_SUSPEND_SECTION_PLANES");
            // mv_pumiHideAllClipPlanes is labelled with the show/hide key, so it reads the same as
            // mv_pumiShowHideAllClipPlanes.
            mv_pumiHideAllClipPlanes.Text = _viewer.GetString("GUI_SHOW_HIDE_SECTION_PLANES");

            //AddSelectionSetContextMenu
            AddToSelectionSetEmptyContextMenuItem.Text = _viewer.GetString("GUI_ADD_TO_VIEW_SET");

            //RemoveSelectionSetContextMenu
            RemoveFromSelectionSetEmptyContextMenuItem.Text = _viewer.GetString("GUI_REMOVE_FROM_VIEW_SET");

            //SetSelectionSetContextMenu
            SetAsSelectionSetEmptyContextMenuItem.Text = _viewer.GetString("GUI_SET_AS_VIEW_SET");

            //RemoveColorSetContextMenu
            RemoveColors.Text = _viewer.GetString("GUI_REMOVE_ALL_COLOURS");

            //Context menu model view with selection
            mv_pumiShowAll.Text = _viewer.GetString("GUI_SHOW_ALL");
            // These four show and filter entries repeat the View Set menu's keys.
            mv_pumiShowSelectionSet.Text = _viewer.GetString("GUI_SHOW_VIEW_SET");
            mv_pumiShowSelectionSetRestTransparent.Text = _viewer.GetString("GUI_SHOW_VIEW_SET_REST_DIMMED");
            mv_pumiFilterBySelectionSet.Text = _viewer.GetString("GUI_FILTER_BY_VIEW_SET");

            // The suffixed copies (1, 2) of the section plane items belong to different context
            // menus. Each copy needs its own assignment, even though they all use the same key.
            mv_pumiDeleteAllClipPlanes2.Text = _viewer.GetString("GUI_DELETE_ALL_SECTION_PLANES");
            mv_pumiEnableClipPlanes2.Text = _viewer.GetString("GUI_SUSPEND_SECTION_PLANES");
            mv_pumiShowHideAllClipPlanes1.Text = _viewer.GetString("GUI_SHOW_HIDE_SECTION_PLANES");

            // This pair repeats the component keys used by HideShowComponentViewMenu and the
            // element and tree view context menus.
            HideShowComponentToolStripMenuItem.Text = _viewer.GetString("GUI_SHOW_HIDE_COMPONENT");
            SetTransparentOpaqueToolStripMenuItem.Text = _viewer.GetString("GUI_SET_TRANSPARENT_OPAQUE");
            mv_pumiCreateSectionBox2.Text = _viewer.GetString("GUI_CREATE_SECTION_BOX");

            //spaces and openings
            tv_tsmiShowOpeningsToolStripMenuItem.Text = _viewer.GetString("GUI_SHOW_OPENINGS");
            tv_tsmiShowSpacesToolStripMenuItem.Text = _viewer.GetString("GUI_SHOW_SPACES");

            //tree view
            tv_tsmiHideShowComponent.Text = _viewer.GetString("GUI_SHOW_HIDE_COMPONENT");
            tv_tsmiSetTransparentOpaque.Text = _viewer.GetString("GUI_SET_TRANSPARENT_OPAQUE");
            tv_tsmiShowSimilar.Text = _viewer.GetString("GUI_SHOW_SIMILAR_TYPE");
            tv_tsmiHideSimilar.Text = _viewer.GetString("GUI_HIDE_SIMILAR_TYPE");
            tv_tsmiSetAsSelectionSet.Text = _viewer.GetString("GUI_SET_AS_VIEW_SET");
            tv_tsmiAddToSelectionSet.Text = _viewer.GetString("GUI_ADD_TO_VIEW_SET");
            tv_tsmiRemoveFromSelectionSet.Text = _viewer.GetString("GUI_REMOVE_FROM_VIEW_SET");
            tv_tsmiShowSelectionSet.Text = _viewer.GetString("GUI_SHOW_VIEW_SET");
            tv_tsmiShowSelectionSetWithRestTransparent.Text = _viewer.GetString("GUI_SHOW_VIEW_SET_REST_DIMMED");
            tv_tsmiSetColor.Text = _viewer.GetString("GUI_SET_COLOUR");
            tv_tsmiRemoveColor.Text = _viewer.GetString("GUI_REMOVE_COLOUR");
            tv_tsmiRemoveColors.Text = _viewer.GetString("GUI_REMOVE_ALL_COLOURS");
            // GUI_ZOOM_TO_COMPONENT is used only by this entry.
            tv_tsmiZoomToComponent.Text = _viewer.GetString("GUI_ZOOM_TO_COMPONENT");
            tv_tsmiCreateSectionBox.Text = _viewer.GetString("GUI_CREATE_SECTION_BOX");

            // The plain load entry and the one with sub-items share a key, so the same label
            // appears whichever of the two is shown.
            tv_tsmiLoadModelSubItems.Text = _viewer.GetString("GUI_LOAD_MODEL");
            tv_tsmiLoadModel.Text = _viewer.GetString("GUI_LOAD_MODEL");
            // This string is a composite format with one placeholder that receives the percentage.
            // For example, a translation of "Load {0}" becomes "Load 10%". String.Format throws
            // FormatException if a translation uses an index above {0} or has unbalanced braces,
            // and throws ArgumentNullException if the string is null. Either way, the rest of the
            // menu would go unlabelled.
            string format = _viewer.GetString("GUI_LOAD_MODEL_PERCENTAGE");
            // The percentages are passed as strings. A format specifier in the translation, such
            // as {0:P}, therefore has no effect. A translation with no {0} at all gives all four
            // entries identical text.
            loadModel10ToolStripMenuItem.Text = String.Format(format, "10%");
            loadModel25ToolStripMenuItem.Text = String.Format(format, "25%");
            loadModel50ToolStripMenuItem.Text = String.Format(format, "50%");
            loadModel100ToolStripMenuItem.Text = String.Format(format, "100%");

            // As with loading, both reload variants share one key.
            tv_tsmiReloadModel.Text = _viewer.GetString("GUI_RELOAD_MODEL");
            tv_tsmiReloadModelSubItems.Text = _viewer.GetString("GUI_RELOAD_MODEL");
            // The same single-placeholder rule applies to the reload entries. The four percentages
            // are fixed here, so translators control only the wording around them.
            string newFormat = _viewer.GetString("GUI_RELOAD_MODEL_PERCENTAGE");
            reloadModel10ToolStripMenuItem.Text = String.Format(newFormat, "10%");
            reloadModel25ToolStripMenuItem.Text = String.Format(newFormat, "25%");
            reloadModel50ToolStripMenuItem.Text = String.Format(newFormat, "50%");
            reloadModel100ToolStripMenuItem.Text = String.Format(newFormat, "100%");

            // Unloading and updating each have their own key.
            tv_tsmiUnloadModel.Text = _viewer.GetString("GUI_UNLOAD_MODEL");
            tv_tsmiUpdateModel.Text = _viewer.GetString("GUI_UPDATE_MODEL");

            // The scan reload and load entries use their own keys, apart from the model ones.
            tv_tsmiReloadScan.Text = _viewer.GetString("GUI_RELOAD_SCAN");

            tv_tsmiLoadScan.Text = _viewer.GetString("GUI_LOAD_SCAN");
            // The same single-placeholder rule applies to the scan load entries. This key is
            // separate from the model one, so scans and models can be worded differently.
            string format2 = _viewer.GetString("GUI_LOAD_SCAN_PERCENTAGE");
            loadScan10ToolStripMenuItem.Text = String.Format(format2, "10%");
            loadScan25ToolStripMenuItem.Text = String.Format(format2, "25%");
            loadScan50ToolStripMenuItem.Text = String.Format(format2, "50%");
            loadScan100ToolStripMenuItem.Text = String.Format(format2, "100%");

            // The same single-placeholder rule applies to the scan reload entries.
            string newFormat2 = _viewer.GetString("GUI_RELOAD_SCAN_PERCENTAGE");
            reloadScan10ToolStripMenuItem.Text = String.Format(newFormat2, "10%");
            reloadScan25ToolStripMenuItem.Text = String.Format(newFormat2, "25%");
            reloadScan50ToolStripMenuItem.Text = String.Format(newFormat2, "50%");
            reloadScan100ToolStripMenuItem.Text = String.Format(newFormat2, "100%");

            tv_tsmiUnloadScan.Text = _viewer.GetString("GUI_UNLOAD_SCAN");

            // The units entry reads GUI_EDIT_UNITS.
            tv_tsmiChangeModelUnits.Text = _viewer.GetString("GUI_EDIT_UNITS");

            // The control named for closing a model is labelled with GUI_REMOVE_FROM_PROJECT.
            tv_tsmiCloseModel.Text = _viewer.GetString("GUI_REMOVE_FROM_PROJECT");

            // The control named for editing properties is labelled with GUI_ADD_PREFIX. When
            // changing its wording, go by the key.
            tv_tsmiEditProperties.Text = _viewer.GetString("GUI_ADD_PREFIX");
            tv_tsmiMoveRotateModel.Text = _viewer.GetString("GUI_MOVE_ROTATE");
            tv_tsmiHideShowFloorPlan.Text = _viewer.GetString("GUI_SHOW_HIDE_FLOOR_PLAN");

            //ViewTypeDDB
            commandBarButton2.Text = _viewer.GetString("GUI_STORY_TREE");
            commandBarButton3.Text = _viewer.GetString("GUI_TYPE_TREE");
            commandBarButton4.Text = _viewer.GetString("GUI_IFC_TREE");

            //Annotations
            mv_AnnoWidth1.Text = _viewer.GetString("GUI_HAIRLINE");
            mv_AnnoWidth2.Text = _viewer.GetString("GUI_THIN");
            mv_AnnoWidth3.Text = _viewer.GetString("GUI_AVERAGE");
            mv_AnnoWidth4.Text = _viewer.GetString("GUI_THICK");
            mv_AnnoWidth5.Text = _viewer.GetString("GUI_BOLD");
            mv_AnnoWidth6.Text = _viewer.GetString("GUI_FAT");

            // The annotation context menu repeats the width and arrow labels from the toolbar
            // drop-down using the same keys, so the two stay worded alike.
            mv_AnnoNoArrow.Text = _viewer.GetString("GUI_LINE");
            mv_AnnoLeftArrow.Text = _viewer.GetString("GUI_START");
            mv_AnnoRightArrow.Text = _viewer.GetString("GUI_END");
            mv_AnnoBothArrows.Text = _viewer.GetString("GUI_BOTH");

            // The full and dashed line styles appear only in this context menu within this method.
            mv_AnnoFullLine.Text = _viewer.GetString("GUI_FULL");
            mv_AnnoDashedLine.Text = _viewer.GetString("GUI_DASHED");
            mv_DimEndA.Text = _viewer.GetString("GUI_DIM_END_A");
            mv_DimEndB.Text = _viewer.GetString("GUI_DIM_END_B");

            // GUI_DUPLICATE labels this entry, both smart view duplicate entries and rmiCopyTable.
            mv_AnnoDuplicate.Text = _viewer.GetString("GUI_DUPLICATE");
            mv_AnnoSetColor.Text = _viewer.GetString("GUI_SET_COLOUR");

            // Rotating and flipping use annotation-specific keys, apart from
            // GUI_FLIP_SECTION_PLANE.
            mv_AnnoRotate.Text = _viewer.GetString("GUI_ROTATE_ANNOTATION");
            mv_AnnoFlip.Text = _viewer.GetString("GUI_FLIP_ANNOTATION");

            mv_AnnoDelete.Text = _viewer.GetString("GUI_DELETE_ANNOTATION");
            mv_AnnoDeleteAll.Text = _viewer.GetString("GUI_DELETE_ALL_ANNOTATIONS");

            // GUI_COPY_VALUE also labels both property context menus. The table copy and CSV
            // export keys appear only here.
            tv_tsmiACCopyValue.Text = _viewer.GetString("GUI_COPY_VALUE");
            tv_tsmiACCopyTable.Text = _viewer.GetString("GUI_COPY_TABLE");
            tv_tsmiACExportTableToCSV.Text = _viewer.GetString("GUI_EXPORT_CSV");

            //statuses
            tb_ConnectionStatusLabelCD.Text = _viewer.GetString("GUI_OFFLINE");
            tb_ConnectionStatusLabelSV.Text = _viewer.GetString("GUI_OFFLINE");
            tb_ConnectionStatusLabelNAV.Text = _viewer.GetString("GUI_OFFLINE");
            tb_ConnectionStatusLabelIP.Text = _viewer.GetString("GUI_OFFLINE");
            tb_ConnectionStatusLabelTables.Text = _viewer.GetString("GUI_OFFLINE");

            // The control name tl_ResutsCD is spelled this way.
            tl_ResutsCD.Text = _viewer.GetString("GUI_RESULTS");

            //Tables
            tb_EditTable.Text = _viewer.GetString("GUI_EDIT_TABLE");
            tb_AddTable.Text = _viewer.GetString("GUI_ADD_TABLE");
            tb_OptionsDropDownTable.Text = _viewer.GetString("GUI_OPTIONS");
            tb_RunTables.Text = _viewer.GetString("GUI_RUN_ALL_TABLES");
            // Table import and export reuse the smart view keys, so their wording follows any
            // change to those keys.
            ddb_ImportTables.Text = _viewer.GetString("GUI_IMPORT_SMART_VIEW_SETS");
            ddb_ExportAllTables.Text = _viewer.GetString("GUI_EXPORT_ALL_SMART_VIEWS");

            // GUI_RUN is shared with RunValidateMenu. The two run variants use GUI_RUN_MY_VIEW and
            // GUI_RUN_VISIBLE, not the smart view show keys.
            rmiRunTable.Text = _viewer.GetString("GUI_RUN");
            rmiRunTableShowForViewSet.Text = _viewer.GetString("GUI_RUN_MY_VIEW");
            rmiRunTableShowForVisible.Text = _viewer.GetString("GUI_RUN_VISIBLE");
            rmiEditTable.Text = _viewer.GetString("GUI_EDIT");
            rmiCopyTable.Text = _viewer.GetString("GUI_DUPLICATE");
            // Table removal also reuses the smart view removal key.
            rmiRemoveTable.Text = _viewer.GetString("GUI_REMOVE_SMART_VIEWS");
            // Renaming, adding a table set and sharing all tables each have keys used only here.
            rmiRenameTable.Text = _viewer.GetString("GUI_RENAME");
            rmiAddTable.Text = _viewer.GetString("GUI_ADD_TABLE");
            rmiAddTableSet.Text = _viewer.GetString("GUI_ADD_TABLE_SET");
            rmiShareAllTables.Text = _viewer.GetString("GUI_SHARE_ALL_TABLES");
            // The table set export takes the generic GUI_EXPORT, while the smart view set export
            // uses GUI_EXPORT_SMART_VIEW_SETS.
            rmiExportTableSet.Text = _viewer.GetString("GUI_EXPORT");

        }
    }
}
