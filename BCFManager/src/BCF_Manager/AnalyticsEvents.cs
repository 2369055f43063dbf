/*
 * Holds the fixed action texts for analytics events as public string constants, grouped in regions
 * named after screens, tools and features. The class has no state and no methods. Each value is
 * the text that identifies one action, so the value, not the constant name, is what matters when
 * texts are compared. Because the fields are const, the compiler copies each value into every
 * caller at build time. A changed value therefore reaches another assembly only after that
 * assembly is rebuilt.
 */
namespace BCF_Manager {
    /// <summary>
    /// Analytics event actions
    /// </summary>
    public static class AnalyticsEvents {
        // ----- Standard events -----
        public const string Add = "Add";
        /// <summary>
        /// The short verbs from Set through Filter name no subject, so one value fits any feature;
        /// where features must be told apart, the text itself has to differ, as the suffixed values
        /// in later regions do.
        /// </summary>
        public const string Set = "Set";
        public const string Remove = "Remove";
        public const string Clear = "Clear";
        public const string Show = "Show";
        public const string Filter = "Filter";
        #region Standard 3D events
        /// <summary>
        /// Values contain spaces and mixed case and are exact texts, so an ordinal comparison
        /// treats "Show with rest dimmed" and "Show With Rest Dimmed" as different actions.
        /// </summary>
        public const string ShowWithRestDimmed = "Show with rest dimmed";
        public const string HideAll = "Hide all";
        public const string Perspective = "Perspective";
        public const string Orthographic = "Orthographic";
        public const string ZoomToFit = "Zoom to fit";
        public const string DeleteSectionPlanes = "Delete section planes";
        /// <summary>
        /// A slash with spaces joins both states of a toggle in one action text, as in "Show / hide
        /// section planes"; later regions use the same pattern, so one constant covers both
        /// directions.
        /// </summary>
        public const string ShowHideSectionPlanes = "Show / hide section planes";
        public const string SuspendSectionPlanes = "Suspend section planes";
        #endregion - Standard 3D events
        #region Standard issue events
        public const string Open = "Open";
        public const string Save = "Save";
        public const string SaveAs = "Save as";
        /// <summary>
        /// Add and AddOnly are separate values; an equality test for "Add" does not match
        /// "AddOnly", though a prefix or contains test would.
        /// </summary>
        public const string AddOnly = "AddOnly";
        public const string RemoveFromProject = "Remove from project";
        public const string Close = "Close";
        public const string Connect = "Connect";
        public const string Synchronize = "Synchronize";
        /// <summary>
        /// The suffix after the verb keeps each target apart: "Synchronize", "Synchronize BCFM",
        /// "Synchronize SV", "Synchronize CR" and "Synchronize IP" are five distinct values, and a
        /// new target needs one more suffixed constant.
        /// </summary>
        public const string SynchronizeBCFM = "Synchronize BCFM";
        public const string SynchronizeSV = "Synchronize SV";
        public const string SynchronizeCR = "Synchronize CR";
        public const string SynchronizeIP = "Synchronize IP";
        /// <summary>
        /// The value uses an ampersand, "Discard &amp; reload", while the BCFM variant in the
        /// Ctrl_IssueDetails region reads "Discard and reload BCFM", so the two texts share no
        /// common prefix beyond "Discard ".
        /// </summary>
        public const string DiscardAndreload = "Discard & reload";
        public const string DiscardAndReloadSV = "Discard & reload SV";
        public const string DiscardAndReloadCR = "Discard & reload CR";
        public const string DiscardAndReloadIP = "Discard & reload IP";
        public const string Load = "Load";
        public const string Unload = "Unload";
        public const string Reload = "Reload";
        public const string Update = "Update";
        public const string AddPrefix = "Add prefix";
        public const string MoveAndRotate = "Move and rotate";
        /// <summary>
        /// The parenthesised format is part of the text, so "Load percentage (E57)" matches only as
        /// a whole, never as "Load".
        /// </summary>
        public const string LoadPercentageE57 = "Load percentage (E57)";

        #endregion - Standard issue events

        #region Standard property events
        /// <summary>
        /// These texts differ only by a trailing word, so "Show similar" and "Show similar type"
        /// are separate actions, yet a prefix test on "Show similar" matches both.
        /// </summary>
        public const string ShowSimilar = "Show similar";
        public const string FilterSimilar = "Filter similar";
        public const string HideSimilar = "Hide similar";
        public const string ShowSimilarType = "Show similar type";
        public const string HideSimilarType = "Hide similar type";
        public const string CopyValue = "Copy value";
        public const string CopyTable = "Copy table";
        public const string ExportToCSV = "Export to CSV";
        #endregion - Standard property events

        #region Standard view events
        /// <summary>
        /// Floorplan maps to "Floor plan" with a space, FloorPlans in the Dropbox region to "Floor
        /// plans", and AutomaticFloorplan to "Automatic floorplan"; each text stays exactly as
        /// written.
        /// </summary>
        public const string Floorplan = "Floor plan";
        public const string ShadedWithLines = "Shaded with lines";
        public const string ShadedWithoutLines = "Shaded without lines";
        public const string Spaces = "Spaces";
        public const string Wireframes = "Wireframes";
        #endregion - Standard view events

        #region Standard zoom events
        public const string AutomaticFloorplan = "Automatic floorplan";
        public const string FootprintOnFloorplans = "Footprint on floorplans";
        public const string GridOnFloorplans = "Grid on floorplans";
        public const string SpaceInfoOnFloorplans = "Space info on floorplans";
        #endregion - Standard zoom events

        #region Standard 3D perspective events
        public const string ShowModelOrigin = "Show model origin";
        public const string RemoveColor = "Remove color";
        public const string RemoveAllColors = "Remove all colors";
        #endregion // - Standard 3D perspective events

        #region Triggers
        /// <summary>
        /// The two outcomes of one check are two separate values rather than one action with a
        /// flag.
        /// </summary>
        public const string Exists = "Exists";
        public const string Missing = "Missing";
        #endregion // - Triggers

        #region Survey
        /// <summary>
        /// "Smile" on its own differs from the Infocenter values such as "Smile - Performance",
        /// which add a feature after " - ".
        /// </summary>
        public const string NPS = "NPS";
        public const string Smile = "Smile";
        #endregion // - Survey

        #region Action tab
        /// <summary>
        /// "Unknown" is an ordinary text here, not a null or empty marker, so it is compared like
        /// any named action.
        /// </summary>
        public const string Unknown = "Unknown";
        #endregion // - Action tab

        #region Checkbox for Does Not Equal
        public const string CaseSensitive = "Case sensitive";
        #endregion // - Checkbox for Does Not Equal

        #region Property sets tab
        public const string PropertySets = "Property sets";
        #endregion // - Property sets tab

        #region HierarchyTreeView
        public const string Visible = "Visible";
        #endregion // - HierarchyTreeView

        #region ClashResult
        /// <summary>
        /// Values in this region and the next end in "CR" or "CRS", and these are different texts:
        /// "Enable CR" and "Enable CRS" are separate actions, though both begin with "Enable CR".
        /// </summary>
        public const string Summary = "Summary";
        public const string RunCR = "Run CR";
        public const string RemoveCR = "Remove CR";
        public const string EnableCRS = "Enable CRS";
        public const string DisableCRS = "Disable CRS";
        public const string EnableCR = "Enable CR";
        public const string DisableCR = "Disable CR";
        public const string CreateCR = "Create CR";
        public const string EditCR = "Edit CR";
        public const string DuplicateCR = "Duplicate CR";
        public const string ReportCR = "Report CR";
        public const string IgnoreCR = "Ignore CR";
        public const string MarkAsNewCR = "Mark as new CR";
        #endregion // - ClashResult
        #region ClashDefenitionSet
        public const string DuplicateCRS = "Duplicate CRS";
        public const string CreateCRS = "Create CRS";
        public const string EditCRS = "Edit CRS";
        public const string RemoveCRS = "Remove CRS";
        public const string ExportCRS = "Export CRS";
        public const string ImportCRS = "Import CRS";
        #endregion ClashDefenitionSet

        #region SmartView
        /// <summary>
        /// DuplicateSV sits alone in this region while the other SV and SVS actions are in
        /// SmartViewSet below; region placement has no effect on the compiled values.
        /// </summary>
        public const string DuplicateSV = "Duplicate SV";
        #endregion // - SmartView
        #region SmartViewSet
        public const string DuplicateSVS = "Duplicate SVS";
        public const string CreateSVS = "Create SVS";
        public const string EditSVS = "Edit SVS";
        public const string CreateSV = "Create SV";
        public const string EditSV = "Edit SV";
        public const string RemoveSVS = "Remove SVS";
        public const string ExportSVS = "Export SVS";
        public const string ImportSVS = "Import SVS";
        public const string RemoveSV = "Remove SV";
        public const string RunSV = "Run SV";
        #endregion // - SmartViewSet

        #region Spaces
        public const string ShowForMyView = "Show for my view";
        public const string ShowAll = "Show all";
        #endregion // - Spaces

        #region Categories
        public const string ShowHideSpaces = "Show / hide spaces";
        public const string ShowHideCeilings = "Show / hide ceilings";
        public const string ShowHideOpenings = "Show / hide openings";
        public const string ShowHideAllMEP = "Show / hide all MEP";
        #endregion // - Categories

        #region Selection
        public const string RestoreView = "Restore view";
        public const string SetTransparentOpaque = "Set transparent / opaque";
        public const string ShowHideSelected = "Show / hide selected";
        public const string EnableOpenings = "Enable openings";
        public const string DisableOpenings = "Disable openings";
        public const string EnableSpaces = "Enable spaces";
        public const string DisableSpaces = "Disable spaces";
        #endregion // - Selection

        #region Tools
        public const string CreateSectionBox = "Create section box";
        #endregion // - Tools

        #region ZoomTo
        public const string ZoomToArea = "Zoom to area";
        public const string ZoomToSelection = "Zoom to selection";
        public const string ZoomToOrigin = "Zoom to origin";
        #endregion // - ZoomTo

        #region Navigation
        public const string OrbitMode = "Orbit mode";
        public const string FlyMode = "Fly mode";
        #endregion // - Navigation

        #region View
        public const string ViewFront = "View front";
        public const string ViewBack = "View back";
        public const string ViewTop = "View top";
        public const string ViewBottom = "View bottom";
        public const string ViewLeft = "View left";
        public const string ViewRight = "View right";
        #endregion // - View

        #region Markup
        /// <summary>
        /// Singular and plural forms are separate actions: "Delete annotation" and "Delete
        /// annotations" differ only by the final s, as do the two dimension values.
        /// </summary>
        public const string DeleteAnnotations = "Delete annotations";
        public const string DuplicateAnnotation = "Duplicate annotation";
        public const string DeleteAnnotation = "Delete annotation";
        public const string Dimensions = "Dimensions";
        public const string DeleteDimension = "Delete dimension";
        public const string DeleteDimensions = "Delete dimensions";
        public const string RotateAnnotation = "Rotate annotation";
        public const string FlipAnnotation = "Flip annotation";
        public const string LookToPerpendicular = "Look to perpendicular";
        public const string CreatePlane = "Create plane";
        public const string FlipSectionPlanes = "Flip section planes";
        /// <summary>
        /// From here the values name markup options rather than verbs: shapes from Line to Property
        /// stamp, line ends, dash styles, which end gets the marker, stroke weights from Hairline
        /// to Fat, and Regular.
        /// </summary>
        public const string Line = "Line";
        public const string Arrow = "Arrow";
        public const string Ellipse = "Ellipse";
        public const string Cloud = "Cloud";
        public const string Rectangle = "Rectangle";
        public const string Text = "Text";
        public const string PropertyStamp = "Property stamp";
        public const string Arrowhead = "Arrowhead";
        public const string ArchitecturalTick = "Architectural tick";
        public const string Solid = "Solid";
        public const string Dashed = "Dashed";
        public const string End = "End";
        public const string Start = "Start";
        public const string Both = "Both";
        public const string Hairline = "Hairline";
        public const string Thin = "Thin";
        public const string Average = "Average";
        public const string Thick = "Thick";
        public const string Bold = "Bold";
        public const string Fat = "Fat";
        public const string Regular = "Regular";
        #endregion // - Markup

        #region Dropbox
        public const string Selected = "Selected";
        public const string Schematic = "Schematic";
        /// <summary>
        /// Each option comes with its negation as a separate value, "Section box" with "No section
        /// box" and "Floor plans" with "No floor plans".
        /// </summary>
        public const string SectionBox = "Section box";
        public const string NoSectionBox = "No section box";
        public const string FloorPlans = "Floor plans";
        public const string NoFloorPlans = "No floor plans";
        #endregion // - Dropbox

        #region Clash detection category
        public const string SetClashGrouping = "Set clash grouping";
        #endregion // - Clash detection category

        #region MarkUp Settings
        public const string PropertyStampSettings = "Property stamp settings";
        #endregion MarkUp Settings

        #region Frm_ZOOM_Main
        /// <summary>
        /// The Frm_ZOOM_Main label is also used for a later region holding Update smart issues and
        /// the Auto-Sync pair, so actions filed under that label are in both places.
        /// </summary>
        public const string OpenBCF = "Open BCF";
        public const string SaveBCF = "Save BCF";
        public const string NewOfflineProject = "New offline project";
        #endregion // - Frm_ZOOM_Main

        #region Issue manager events

        public const string CreateIssue = "Create issue";
        public const string EditIssue = "Edit issue";
        public const string AddComment = "Add comment";
        public const string EditComment = "Edit comment";
        public const string RemoveComment = "Remove comment";
        public const string ResolveIssue = "Resolve issue";
        public const string ResolveAndCloseIssue = "Resolve and close issue";
        public const string CloseIssue = "Close issue";
        public const string ReactivateIssue = "Reactivate issue";
        public const string ReopenIssue = "Reopen issue";
        public const string ApproveIssue = "Approve issue";
        public const string RejectIssue = "Reject issue";
        
        public const string RemoveIssue = "Remove issue";
        public const string SetFavorite = "Set favorite";
        public const string BatchGenerateIssues = "Batch generate issues";
        public const string ZoomToIssue = "Zoom to issue";
        #endregion // - Issue manager events

        #region Infocenter
        public const string ShowAboutDialog = "Show about dialog";
        public const string ShowSettingsDialog = "Show settings dialog";
        /// <summary>
        /// The texts for ShowHelp and ShowColophon end in "dialog" although the names do not.
        /// </summary>
        public const string ShowHelp = "Show help dialog";
        public const string ShowColophon = "Show colophon dialog";
        public const string GetPro = "Get pro";
        public const string UpdateCheck = "Update check";
        public const string UpdateNow = "Update now";
        public const string UpdateRemind = "Update remind";
        public const string UpdateSkip = "Update skip";
        public const string UpdateErrorMessage = "Update error";
        /// <summary>
        /// Each Smile variant joins the survey word and a feature with " - ", and that separator is
        /// part of the value.
        /// </summary>
        public const string SmileClashDetection = "Smile - Clash detection";
        public const string SmileIssueManagement = "Smile - Issue management";
        public const string SmileSmartViews = "Smile - Smart views";
        public const string SmileSectioningTool = "Smile - Sectioning tool";
        public const string SmileDimensioningTool = "Smile - Dimensioning tool";
        public const string SmilePerformance = "Smile - Performance";
        public const string DropboxExists = "Dropbox exists";
        #endregion // - Infocenter

        #region MarkupHandler
        public const string ViewInJaltaTra = "View in JaltaTra";
        public const string ReloadIssue = "Reload issue";
        #endregion // - MarkupHandler

        #region Ctrl_IssueDetails
        public const string PublishNow = "Publish now";
        public const string PutOnHold = "Put on hold";
        public const string AllowToPublish = "Allow to publish";
        public const string DiscardAndReloadBCFM = "Discard and reload BCFM";
        #endregion // - Ctrl_IssueDetails

        #region Frm_ZOOM_Viewpoint_snapshot
        public const string ShowViewPointInfoDialog = "Show viewpoint info dialog";
        public const string ShowZoomSnapshotDialog = "Show zoom snapshot dialog";
        /// <summary>
        /// Toggles in this and the following regions use one constant per state, ...Enabled and
        /// ...Disabled, so a change is recorded as one of two fixed texts with no separate flag.
        /// "Quick ZOOM" keeps its capitals, so it never equals the lowercase "Quick zoom selected"
        /// text further down.
        /// </summary>
        public const string QuickZoomEnabled = "Quick ZOOM enabled";
        public const string QuickZoomDisabled = "Quick ZOOM disabled";
        public const string UseOverrideColorsEnabled = "Use override colors enabled";
        public const string UseOverrideColorsDisabled = "Use override colors disabled";
        #endregion // - Frm_ZOOM_Viewpoint_snapshot

        #region Frm_ZOOM_FilterIssue
        public const string ShowIssueFilterDialog = "Show issue filter dialog";
        public const string FilterFavoriteEnabled = "Filter favorite enabled";
        public const string FilterFavoriteDisabled = "Filter favorite disabled";
        public const string ResetFilter = "Reset filter";
        public const string SaveFilter = "Save filter";
        public const string SavedFilterSelected = "Saved filter selected";
        #endregion // - Frm_ZOOM_FilterIssue

        #region Frm_ZOOM_Issue_v2
        public const string ListView = "List view";
        public const string SmallTile = "Small tile";
        public const string MediumTile  = "Medium tile";
        public const string LargeTile = "Large tile";
        public const string ImportIssues = "Import issues";
        public const string KeepProjectionModeEnabled = "Keep projection mode enabled";
        public const string KeepProjectionModeDisabled = "Keep projection mode disabled";
        /// <summary>
        /// The text reads "Stay in the ortho enabled", with words its constant name leaves out.
        /// </summary>
        public const string StayInOrthoEnabled = "Stay in the ortho enabled";
        public const string StayInOrthoDisabled = "Stay in the ortho disabled";
        public const string Search = "Search";
        #endregion // - Frm_ZOOM_Issue_v2

        #region Ctrl_IssueList
        public const string JaltaTraLogo = "JaltaTra logo";
        public const string Info = "Info";
        public const string Help = "Help";
        public const string FreeAccount = "Free account";
        public const string Report = "Report";

        #endregion // - Ctrl_IssueList

        #region Frm_ZOOM_Main
        public const string UpdateSmartIssues = "Update smart issues";
        /// <summary>
        /// This pair uses On and Off with a hyphenated "Auto-Sync" instead of the Enabled and
        /// Disabled endings used elsewhere.
        /// </summary>
        public const string AutoSyncOn = "Auto-Sync On";
        public const string AutoSyncOff = "Auto-Sync Off";
        /// <summary>
        /// PaletteOpened and the two palette values after it are joined words with no spaces, so
        /// for these three the name and the text match exactly.
        /// </summary>
        public const string PaletteOpened = "PaletteOpened";
        #endregion // - Frm_ZOOM_Main

        #region Frm_ZOOM_Commandpalette
        public const string PaletteFilteredTextSearch = "PaletteFilteredTextSearch";
        #endregion - Frm_ZOOM_Commandpalette

        #region Frm_ZOOM_Palette
        public const string PaletteFilteredModelSelection = "PaletteFilteredModelSelection";
        #endregion  // - Frm_ZOOM_Palette

        #region SessionVariables
        public const string SharedCoordinatesOption = "Shared coordinates option selected";
        #endregion  // - SessionVariables

        #region  Frm_ZOOM_FilterIssue
        /// <summary>
        /// These texts state a filter condition in parentheses, and the inner quotes, as in
        /// "Operator (other than '=')", are part of the value. The Frm_ZOOM_FilterIssue label is
        /// also used for an earlier region.
        /// </summary>
        public const string FilterDialogApproval = "Approval (other than 'All')";
        public const string FilterDialogOperators = "Operator (other than '=')";
        #endregion  // - Frm_ZOOM_FilterIssue
        
        #region  Frm_ZOOM_HandleViewAdded
        public const string ProjectBasePoint = "Project base point";
        public const string SurveyBasePoint = "Survey base point";
        public const string SetViewpointAsDefault = "Set viewpoint as default";
        #endregion  // - Frm_ZOOM_HandleViewAdded

        #region Main

        #region Smart vs Quick and Full zoom
        /// <summary>
        /// Regions nested inside Main must each close before Main's own #endregion; an unmatched
        /// #region or #endregion stops the build.
        /// </summary>
        public const string SmartZoomEnabled = "Smart zoom enabled";
        public const string SmartZoomDisabled = "Smart zoom disabled";
        #endregion // - Smart vs Quick and Full zoom

        #region Custom header column
        public const string CustomHeaderColumnUsed = "Custom header column used";
        #endregion // - Custom header column

        #region Quick comment tracking
        public const string QuickCommentSent = "Quick comment sent";
        #endregion // - Quick comment tracking

        #region Issue details - Tab header selected
        /// <summary>
        /// Issue details and issue comments each have their own tab text; the comments one reads
        /// "Issue comments tab header", which differs from its constant name.
        /// </summary>
        public const string IssueDetailsTabHeader = "Issue details tab header";
        #endregion // - Issue details - Tab header selected

        #region Smart vs Details after Smart Zoom
        public const string AutomaticSwitchToIssueDetailsTab = "Automatic switch to issue details tab";
        #endregion // - Smart vs Details after Smart Zoom

        #region Countinue in the issue comments tab
        public const string CommentsTabHeader = "Issue comments tab header";
        #endregion // - Countinue in the issue comments tab

        #region Countinue in the issue comments tab
        public const string NotifyIsUsed = "Notify is used";
        #endregion // - Countinue in the issue comments tab

        #region Countinue in the issue comments tab
        /// <summary>
        /// These "selected" values for the smart, full and quick zoom modes are separate from the
        /// SmartZoomEnabled and SmartZoomDisabled pair above.
        /// </summary>
        public const string SmartZoomSelected = "Smart zoom selected";
        public const string FullZoomSelected = "Full zoom selected";
        public const string QuickZoomSelected = "Quick zoom selected";
        #endregion // - Countinue in the issue comments tab

        #region Countinue in the issue comments tab
        /// <summary>
        /// Each value repeats a status action from the issue manager region with "Quick " in front,
        /// so "Resolve issue" becomes "Quick resolve issue" and the two texts stay distinct.
        /// </summary>
        public const string QuickResolveIssue = "Quick resolve issue";
        public const string QuickResolveAndCloseIssue = "Quick resolve and close issue";
        public const string QuickCloseIssue = "Quick close issue";
        public const string QuickReactivateIssue = "Quick reactivate issue";
        public const string QuickReopenIssue = "Quick reopen issue";
        #endregion // - Countinue in the issue comments tab

        #region Countinue in the issue comments tab
        public const string QuickAssignTo = "Quick assign to";
        #endregion // - Countinue in the issue comments tab

        #region Command Palette
        /// <summary>
        /// Resetting and applying last used values are two separate texts rather than one toggle.
        /// </summary>
        public const string ResetLastUsedValues = "Reset last used values";
        public const string ApplyLastUsedValues = "Apply last used values";
        #endregion // - Command Palette

        #endregion // - Main

    }
}
