using JaltaTraZOOMAlternative.BCF;
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using JaltaTraZOOMAlternative.JaltaTra.Zoom;
using JaltaTraZOOMAlternative.JaltaTra.API;
using System.Text.RegularExpressions;

namespace BCF_Manager
{
    public partial class Globals
    {
        #region Static Values

        /// <summary>
        /// Static token shared by the whole process. Replacing it affects every caller at once.
        /// </summary>
        public static string sWSToken;
        public static string sApplicationPrefixApplication;
        public static string sApplicationPrefixSettings;
        /// <summary>
        /// Per-user roaming folder, so settings here follow the Windows account rather than the
        /// machine. It is computed once when the class initialises and cannot be reassigned.
        /// </summary>
        public static readonly string PersistentSettingsPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BCFManager2");

        #region Versioning

        public static string sDisplayVersion;

        public static string sDisplayCopyRight;


        /// <summary>
        /// Unix epoch in UTC. Timestamps counted from it must also be UTC, or the local offset ends
        /// up in the result. Example: 86400 seconds after Epoch is 2 January 1970, 00:00 UTC.
        /// </summary>
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        #endregion

        public static bool bMandatoryStarCloserToLabel;

        /// <summary>
        /// Single shared data model. Replacing it switches every reader to the new instance.
        /// </summary>
        public static BC_ProjectManager mDataModel;
        public static IssueFilterView issueFilterView;

        private static string sLastStartedVersion;
        /// <summary>
        /// Registry value name that holds sLastStartedVersion. Renaming it loses the version stored
        /// by earlier runs.
        /// </summary>
        private static string REG_VALUE_LAST_STARTED_VERSION = "LastStartedVersion";

        /// <summary> The version that should be listed in the registry after starting up the DM </summary>
        private static string sStartedVersionExpected;

        #region URLs

        public static string TEXT_EMPTY_JALTATRA_ADDRESS;
        public static string TEXT_WEBSITE_LIC1;
        public static string TEXT_WEBSITE_HELP;
        public static string TEXT_WEBSITE_HELP_ONLINE_OFFLINE;
        public static string TEXT_JOIN_JALTATRA_CREATE_ACCOUNT;

        public static string TEXT_URL_JALTATRA_COM;
        public static string TEXT_URL_JALTATRA_HELPCENTER;
        public static string TEXT_JALTATRA_FORGOT_PASSWORD;
        public static string TEXT_NOT_CONNECTED_MESSAGE_FROM_DM;
        public static string TEXT_URL_NEWVERSION_INFO_ZOOM;
        public static string TEXT_URL_NEWVERSION_INFO_BCFM;

        #endregion

        #region Locations

        public static string JALTATRA_INSTALLER;

        #endregion

        #region Setting Constants

        public static string sViewSetting;
        public static string sMinimizedState;
        public static string sLinkObjects;

        /// <summary>
        /// Line-ending strings assigned elsewhere. Keep them distinct so converting one to the
        /// other changes the text.
        /// </summary>
        public static string WINDOWS_LF;
        public static string NORMAL_LF;

        public static bool bSortAscending;
        public static bool bSaveSelected;
        /// <summary> Visibility of the CheckBox </summary>
        public static bool bAskSaveManyComponents;

        // Main window settings
        public static int iMainScreenPosX;
        public static int iMainScreenPosY;

        // Zoom window settings
        public static int iZoomScreenPosX;
        public static int iZoomScreenPosY;
        public static int iZoomScreenSizeX;
        public static int iZoomScreenSizeY;

        public static int iTileSize;
        public static int iTileSizeSmall;
        public static int iTileSizeMedium;
        public static int iTileSizeLarge;

        /// <summary>
        /// maximum number of Revit components to SAVE in a Viewpoint
        /// exceeding this number will pop up a window to confirm saving components
        /// </summary>
        public static int uiNrComponentsToSaveWarnLimit;
        /// <summary>
        /// maximum number of Revit components to SAVE in a Viewpoint
        /// exceeding this number will result in a notification that the Viewpoint is too big to save fully
        /// </summary>
        public static int uiNrComponentsToSaveUpperLimit;

        /// <summary>
        /// maximum number of Revit components while Zooming in or out.
        /// When exceeded, will pop the question to Auto/Show/Hide/Select as defined by in BC_ZoomTo_Constants
        /// </summary>
        public static int uiNrComponentsToZoomToAskQuestion;
        public static int uiNrMaxComponentsToShowInList;
        public static int uiMaxNrComponentCount;

        /// <summary>
        /// Favourite set indices. -1 means no favourite, and 0 to 2 are the three colours. Code
        /// that treats an index as an array position must check for -1 first.
        /// </summary>
        public const int favoritesSetNone = -1;
        public const int favoritesSetRed = 0;
        public const int favoritesSetYellow = 1;
        public const int favoritesSetGreen = 2;

        // Feature optmize viewpoint
        public static bool optimizeViewpoint;

        // Setting for feature tooLargeViewpoints
        public static int tooLargeViewpoints;

        // Number of elements to try element category count, 0 for all elements
        // Use a long in case that user saved for example a ulong value in the future
        public static long iMaxTryElementCategoryCount;

        //SaveComponentColors When saving a Viewpoint
        public static bool saveComponentColorSV;

        // Append Testname to title of issues created in Testmanager
        public static bool appendTestnameToTitle;

        // Append Foldername to title of issues created in Testmanager
        public static bool appendFoldernameToTitle;

        /// <summary> shows issue color if the issue has one </summary>
        public static bool showComponentColor;

        /// <summary>Saving colors to viewpoint (only for DM, no settings file)</summary>
        public static bool saveComponentColor;

        /// <summary>
        /// Shared static flag, so every window sees the same value.
        /// </summary>
        public static bool robotModeActive;

        /// <summary>
        /// Private backing field for the auto-sync setting stored under
        /// REG_VALUE_AUTO_SYNC_ENABLED.
        /// </summary>
        private static bool _isAutoSyncEnabled;
        /// <summary>
        /// Public despite the underscore prefix, so any class can change the tile or list view
        /// state directly.
        /// </summary>
        public static bool _isTileView;

        // ZoomToMode setting
        public static ZoomToMode zoomToMode;

        // Zoom to property #38442
        public static ViewpointCaptureMode viewpointCaptureMode;

        // IMPORTANT: registry path is based on this value, please keep it
        public static string sLanguage;
        // path to the the dll where the internal language resources are stored, internal languages are saved in application.dll
        public static string sLanguagePath;

        public static string sLastDirectoryUsed;

        /// <summary>
        /// Both clash options default to true until a stored setting replaces them.
        /// </summary>
        public static bool bClashCreateComments = true;
        public static bool bClashCreateViewpoints = true;

        /// <summary> If the 3D view is not included in the viewpoint, only save the camera and section planes. </summary>
        public static bool bSaveCameraAndSectionPlanesOnly;
        /// <summary> Only save the snapshot image, instead of an entire 3D view visualization. </summary>
        public static bool bSaveSnapshotOnly;

        /// <summary>
        /// Signed-in user details, held in memory for the session.
        /// </summary>
        public static string sUserEmail;
        public static string sFirstName;
        public static string sLastName;
        public static string sRole;

        public static string runningApp;

        /// <summary>
        /// Temporary location for snapshots (to be shown in Zoom window File->New->NamedPath)
        /// </summary>
        public static string sSnapshotTempPath;

        /// <summary>
        /// Folder path used when unpacking files.
        /// </summary>
        public static string sUnzipPath;

        /// <summary>
        /// Could be null
        /// </summary>
        public static string customLanguagePath;

        #endregion

        #region MRUs

        // Most recently used files
        public static int MAX_MRU = 5;
        /// <summary>
        /// Numeric width limit for recent-file text. It is separate from MAX_MRU, which limits the
        /// count.
        /// </summary>
        public static int MRU_TEXT_WIDTH = 55;
        /// <summary>
        /// -1 is a sentinel for selecting all clash tests, not a real list position.
        /// </summary>
        public static int CLASH_TEST_SELECT_ALL_INDEX = -1;

        /// <summary>
        /// Null until assigned. Readers must not assume the list exists at type load.
        /// </summary>
        public static List<string> MRUs;
        /// <summary>
        /// Unsigned, so it cannot hold a negative "none" value the way the favourite indices do.
        /// </summary>
        public static uint lastAssignedToId;

        public static int iLastTestSelected;

        public static List<ZoomMessage> lZoomMessages; 

        // Most recently used projects
        public static int MAX_MRU_PROJECT = 5;
        /// <summary>
        /// Recent project list. Its length is meant to stay within MAX_MRU_PROJECT.
        /// </summary>
        public static List<ProjectInfo> MRUs_Project;
        public static ProjectInfo piCurrent;
        public static bool bSaveToProjectMRU;
        #endregion

        #region MRUs C_Connect
        /// <summary> Currently only 1 connection is supported with this variable setting, listing space names in the UI. </summary>
        public static int MAX_MRU_CONNECT = 5;
        /// <summary> Currently only 1 connection is supported with this variable setting, listing space names in the UI. </summary>
        public static List<MRU_Connect> MRUs_Connect;
        /// <summary> Guid of the currently connected project, see M_Connect for JaltaTra connection. </summary>
        public static string sCurrentProjectGuid;
        /// <summary>
        /// Paired with sCurrentProjectGuid. Update both together so the space and project do not
        /// disagree.
        /// </summary>
        public static string sCurrentSpace;
        #endregion MRUs C_Connect

        #region File Paths

        public static string FILE_SNAPSHOT = "snapshot.png";
        #endregion

        #region Registry Values Constants
        // registry settings
        private static string REG_KEY1 = @"Software\JaltaTra";
        /// <summary>
        /// Both subkeys sit under REG_KEY1, so deleting REG_KEY1 also removes these.
        /// </summary>
        private static string REG_KEY_BCF = @"Software\JaltaTra\BCF_Manager";
        private static string REG_KEY_JALTATRA = @"Software\JaltaTra\jaltatra";

        private static string REG_VALUE1 = "MainScreenPosX";
        private static string REG_VALUE2 = "MainScreenPosY";
        private static string REG_VALUE3 = "ZoomScreenPosX";
        private static string REG_VALUE4 = "ZoomScreenPosY";
        private static string REG_VALUE5 = "ZoomScreenSizeX";
        private static string REG_VALUE6 = "ZoomScreenSizeY";
        private static string REG_VALUE7 = "DefaultZoomType";
        private static string REG_VALUE8 = "TileSize";
        private static string REG_VALUE9 = "TileSizeSmall";
        private static string REG_VALUE10 = "TileSizeMedium";
        private static string REG_VALUE11 = "TileSizeLarge";
        private static string REG_VALUE12 = "NrComponentsToSaveWarnLimit";
        private static string REG_VALUE013 = "NrComponentsToSaveUpperLimit";
        private static string REG_VALUE14 = "NrComponentsToZoomToAskQuestion";
        private static string REG_VALUE15 = "NrMaxComponentsToShowInList";
        /// <summary>
        /// Same strings as the REG_VALUE_HEADERWIDTH_* fields further down. Keep them identical, or
        /// stored column widths split between two registry entries.
        /// </summary>
        private static string REG_VALUE16 = "HeaderWidth_IssueIndex";
        private static string REG_VALUE17 = "HeaderWidth_Date";
        private static string REG_VALUE18 = "HeaderWidth_Title";
        private static string REG_VALUE19 = "HeaderWidth_Assigned";
        private static string REG_VALUE20 = "HeaderWidth_Status";
        private static string REG_VALUE21 = "HeaderWidth_Favorites";
        private static string REG_VALUE22 = "HeaderWidth_ToPublish";
        private static string REG_VALUE23 = "HeaderWidth_Author";
        private static string REG_VALUE24 = "LastProject";
        private static string REG_VALUE25 = "MRU_Project";
        private static string REG_VALUE26 = "LastTest";
        private static string REG_VALUE27 = "Language";
        private static string REG_VALUE28 = "LastDirectory";
        /// <summary>
        /// Name of the first recent-file entry only. The later entries are not listed here, so keep
        /// this index-0 name in line with the others.
        /// </summary>
        private static string REG_VALUE29 = "MRU0"; // key name for the first MRU value
        private static string REG_VALUE30 = "CreateCommentsDuringClashDetection"; // key name for the setting that specifies if comments are create during clash detection
        private static string REG_VALUE31 = "CreateViewpointsDuringClashDetection"; // key name for the setting that specifies if viewpoints are create during clash detection
        private static string REG_VALUE32 = "InstallDir";
        private static string REG_VALUE33 = "SaveCameraAndSectionPlanesOnly"; // key name for the setting that specifies to create a viewpoint with camera and section planes only
        private static string REG_VALUE34 = "SaveSnapshotOnly"; // key name for the setting that specifies to create a viewpoint with snapshot image only
        private static string REG_VALUE35 = "HeaderWidth_CommentDate";

        private static string REG_VALUE_COLOR_ENABLED = "ColoringEnabled";

        private static string REG_VALUE_AUTO_SYNC_ENABLED = "AutoSyncEnabled";
        /// <summary>
        /// Proxy defaults: an empty server and port 0. Name and password start as null rather than
        /// empty, so callers must test for both.
        /// </summary>
        public static string sProxyServer = "";
        public static int iProxyPort = 0;
        public static string sProxyName = null;
        public static string sProxyPass = null;

        /// <summary> ProxyServer is at least filled, port is not checked. </summary>
        public static bool bProxyEnabled = false;
        /// <summary> Uses registry value to indicate wether we should attempt to use Proxy settings at all. </summary>
        public static bool bProxyUse = false;

        /// <summary>
        /// Registry value names for the proxy fields above. Renaming one loses the value stored
        /// under the old name.
        /// </summary>
        private static string REG_VALUE_PROXY_SERVER = "ProxyServer";
        private static string REG_VALUE_PROXY_PORT = "ProxyPort";
        private static string REG_VALUE_PROXY_NAME = "ProxyName";
        private static string REG_VALUE_PROXY_PASS = "ProxyPass";
        private static string REG_VALUE_PROXY_ENABLED = "ProxyEnabled";
        private static string REG_VALUE_ZOOM_TO_MODE = "ZoomToMode";
        private static string REG_VALUE_VPCAPTURE_MODE = "VPCaptureMode"; // #38442

        /// <summary>
        /// Default main window size, used when no stored width or height is available.
        /// </summary>
        public static int DEFAULT_MAIN_WINDOW_WIDTH = 1012;
        public static int DEFAULT_MAIN_WINDOW_HEIGHT = 712;
        #endregion

        #region Header widths

        /// <summary>
        /// Issue list defaults add up to 815 (45+120+210+100+90+75+75+100). The three comment list
        /// defaults add up to 510 (130+260+120).
        /// </summary>
        public static int DEFAULT_HEADERWIDTH_ISSUEINDEX = 45;
        public static int DEFAULT_HEADERWIDTH_DATE = 120;
        public static int DEFAULT_HEADERWIDTH_TITLE = 210;
        public static int DEFAULT_HEADERWIDTH_ASSIGNED = 100;
        public static int DEFAULT_HEADERWIDTH_STATUS = 90;
        public static int DEFAULT_HEADERWIDTH_FAVORITES = 75;
        public static int DEFAULT_HEADERWIDTH_TOPUBLISH = 75;
        public static int DEFAULT_HEADERWIDTH_AUTHOR = 100;
        public static int DEFAULT_HEADERWIDTH_COMMENTDATE = 130;
        public static int DEFAULT_HEADERWIDTH_COMMENTTEXT = 260;
        public static int DEFAULT_HEADERWIDTH_COMMENTAUTHOR = 120;
        #endregion

        #region URL

        /// <summary>
        /// Base address kept with a trailing slash.
        /// </summary>
        public static string JALTATRA_URL = "https://app.issuehub.example/";

        #endregion

        #region Column names
        /// <summary> The issue column for the issue number. This is not the GUID and only unique per project. </summary>
        public static readonly string ISSUE_COLUMNNAME_NR = "Nr.";
        public static readonly string ISSUE_COLUMNNAME_MODIFIEDON = "Modified On";
        public static readonly string ISSUE_COLUMNNAME_TITLE = "Title";
        public static readonly string ISSUE_COLUMNNAME_ASSIGNEDTO = "Assigned To";
        public static readonly string ISSUE_COLUMNNAME_STATUS = "Status";
        public static readonly string ISSUE_COLUMNNAME_AUTHOR = "Author";
        public static readonly string ISSUE_COLUMNNAME_AREA = "Area";
        public static readonly string ISSUE_COLUMNNAME_TYPE = "Type";
        public static readonly string ISSUE_COLUMNNAME_LABELS = "Labels";
        public static readonly string ISSUE_COLUMNNAME_MILESTONE = "Milestone";
        public static readonly string ISSUE_COLUMNNAME_DEADLINE = "Deadline";
        public static readonly string ISSUE_COLUMNNAME_PRIORITY = "Priority";
        public static readonly string ISSUE_COLUMNNAME_VISIBLEFOR = "Visibility";
        public static readonly string ISSUE_COLUMNNAME_APPROVAL = "ApprovedBy";
        public static readonly string ISSUE_COLUMNNAME_CUSTOMSELECT1 = "CustomOne";
        public static readonly string ISSUE_COLUMNNAME_CUSTOMSELECT2 = "CustomTwo";
        public static readonly string ISSUE_COLUMNNAME_FAVORITES = "Favs";
        public static readonly string ISSUE_COLUMNNAME_TOPUBLISH = "ToPublish";
        public static readonly string ISSUE_COLUMNNAME_INDEX = "Index";

        /// <summary>
        /// Upper case, so it does not equal ISSUE_COLUMNNAME_DEADLINE ("Deadline") in a
        /// case-sensitive comparison.
        /// </summary>
        public static readonly string ISSUE_SORT_COLUMNNAME_DEADLINE = "DEADLINE";

        #endregion Column names

        #region Formats

        /// <summary>
        /// Starts empty rather than null, so string operations on it before assignment do not
        /// throw.
        /// </summary>
        public static string DATE_CURRENT_CULTURE_FORMAT = "";
        public static string DATE_DMY_FORMAT;
        public static string DATETIME_DMY_FORMAT;
        public static string DATETIME_YMD_FORMAT;

        ///<summary> text that is displayed when there is no deadline set </summary> 
        public static string NO_DEADLINE;

        public static string EMPTY_IFC_GUID;     
        public static string COMPONENT_OPTION_VISIBLE;
        public static string COMPONENT_OPTION_HIDDEN;
        public static string COMPONENT_OPTION_AUTO;
        public static string COMPONENT_OPTION_SELECTED;
        public static string COMPONENT_OPTION_NONE;

        #endregion
        #endregion
        #region BCF Value Strings
        /// <summary>
        /// const strings, so they are copied into every compiled caller. Changing the text needs
        /// those callers rebuilt too.
        /// </summary>
        public const string TEXT_BCF_PERSPECTIVE = "Perspective";
        public const string TEXT_BCF_ORTHOGONAL = "Orthogonal";
        public const string TEXT_BCF_DRAWING = "Drawing";
        #endregion

        #region Language Strings

        public const string GUI_JALTATRA = "JaltaTra";

        /// <summary>
        /// Fixed English const texts that need no loaded language file, so they can still be shown
        /// when loading languages has failed.
        /// </summary>
        public const string TEXT_NO_LANGUAGES_INSTALLED = "There are no languages installed.";
        public const string TEXT_COULD_NOT_LOAD_LANGUAGE = "Could not load language";
        public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED1 = "Could not load language file for '";
        public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2 = "'.\nSwitching to English.";
        public const string TEXT_LANGUAGES_NOT_INSTALLED = "Could not load language files.\nPlease reinstall the BCF Manager";
        public const string TEXT_LANGUAGES_NOT_INSTALLED_UC = "Could not load BCF Manager language files.\nPlease reinstall the application";

        /// <summary>
        /// Assigned at run time, unlike the const texts above.
        /// </summary>
        public static string UNASSIGNED;

        public static int DEFAULT_TILESIZE;

        #endregion Language Strings
        #region Language Strings: Zoom
        public static string GUI_JALTATRA_BCF_MANAGER;
        public static string TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED_ZOOM;
        public static string TEXT_BCP_FILE_ALREADY_LINKED_TO_ANOTHER_PROJECT;

        #endregion Language Strings: Zoom
        #region Language Strings: BCFM
        public const string GUI_BCF_MANAGER = "BCF Manager";
        #endregion Language Strings: BCFM

        // Remembers the size of the main window
        public static int iMainWindowWidth, iMainWindowHeight;
        /// <summary>
        /// Registry value names for iMainWindowWidth and iMainWindowHeight.
        /// </summary>
        private static string REG_VALUE_WINDOW_WIDTH = "MainWindowWidth";
        private static string REG_VALUE_WINDOW_HEIGHT = "MainWindowHeight";

        // dockable ToDos list
        public static int iDgvIssues_HeaderWidth_IssueIndex,
                            iDgvIssues_HeaderWidth_Date,
                            iDgvIssues_HeaderWidth_Title,
                            iDgvIssues_HeaderWidth_Assigned,
                            iDgvIssues_HeaderWidth_Status,
                            iDgvIssues_HeaderWidth_Favorites,
                            iDgvIssues_HeaderWidth_ToPublish,
                            iDgvIssues_HeaderWidth_Author;
        /// <summary>
        /// These names match REG_VALUE16 to REG_VALUE23 string for string, so both sets address the
        /// same registry values. Rename one set without the other and the two sets read and write
        /// different entries.
        /// </summary>
        private static string REG_VALUE_HEADERWIDTH_ISSUEINDEX = "HeaderWidth_IssueIndex";
        private static string REG_VALUE_HEADERWIDTH_DATE = "HeaderWidth_Date";
        private static string REG_VALUE_HEADERWIDTH_TITLE = "HeaderWidth_Title";
        private static string REG_VALUE_HEADERWIDTH_STATUS = "HeaderWidth_Status";
        private static string REG_VALUE_HEADERWIDTH_ASSIGNED = "HeaderWidth_Assigned";
        private static string REG_VALUE_HEADERWIDTH_FAVORITES = "HeaderWidth_Favorites";
        private static string REG_VALUE_HEADERWIDTH_TOPUBLISH = "HeaderWidth_ToPublish";
        private static string REG_VALUE_HEADERWIDTH_AUTHOR = "HeaderWidth_Author";

        // dockable comment list
        public static int iComments_HeaderWidth_CommentDate,
                            iComments_HeaderWidth_CommentText,
                            iComments_HeaderWidth_CommentAuthor;
        /// <summary>
        /// Same string as REG_VALUE35, so both fields address one registry value.
        /// </summary>
        private static string REG_VALUE_HEADERWIDTH_COMMENT_DATE = "HeaderWidth_CommentDate";
        private static string REG_VALUE_HEADERWIDTH_COMMENT_TEXT = "HeaderWidth_CommentText";
        private static string REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR = "HeaderWidth_CommentAuthor";

        #region Language Strings: Settings
        public static string TEXT_SETTINGS_EMPTY_USERNAME;
        #endregion Language Strings: Settings

        #region Language Strings: General

        public static string TEXT_QUOTE;

        // server plugin errors
        public static string TEXT_NO_3D_CAMERA;
        public static string TEXT_2D_CANT_ZOOM;
        public static string TEXT_SELECT_PROJECT;

        #endregion Language Strings: General
        #region Language Strings: Comments
        public static string GUI_EDIT;
        public static string GUI_EDIT_COMMENT;
        public static string GUI_VIEW_COMMENT;
        public static string GUI_ADD_COMMENT;
        public static string TEXT_NO_COMMENT;
        #endregion Language Strings: Comments
        #region Language Strings: Issue Statuses
        public static string GUI_VIEW_IDS;

        // the strings for showing issue statuses
        public static string STATUS_ACTIVE;
        public static string STATUS_RESOLVED;
        public static string STATUS_CLOSED;

        // the statestrings for the status dropdown boxes on IssueForm
        public static string ST_ACTIVE;
        public static string ST_CLOSED;
        public static string ST_RESOLVED;
        public static string ST_APPROVED;

        public static string TEXT_FILTERINFO_OR;
        public static string TEXT_FILTERINFO_ACTIVE;
        public static string TEXT_FILTERINFO_RESOLVED;
        public static string TEXT_FILTERINFO_CLOSED;
        #endregion Language Strings: Issue Statuses
        #region Language Strings: Filter
        public static string ISSUE_FILTER_OF_TYPE;
        public static string ISSUE_FILTER_WITH_PRIORITY;
        public static string ISSUE_FILTER_ASSIGNED_TO;
        public static string ISSUE_FILTER_IN_MILESTONE;
        public static string ISSUE_FILTER_AND_AREA;
        public static string ISSUE_FILTER_IN_AREA;
        public static string ISSUE_FILTER_CREATED_BY;
        public static string ISSUE_FILTER_WITH_LABEL;
        public static string ISSUE_FILTER_BEFORE_DEADLINE;
        #endregion Language Strings: Filter
        #region Language Strings: Conflicts
        public static string GUI_MENU_OVERWRITE_PUBLISH;
        public static string GUI_MENU_PUT_ON_HOLD;
        public static string GUI_MENU_ALLOW_PUBLISH;
        public static string GUI_MENU_PUBLISH_NOW;
        public static string GUI_MENU_DISCARD_RELOAD;
        public static string GUI_MENU_RELOAD;
        public static string GUI_MENU_NO_OPTIONS;

        #endregion Language Strings: Conflicts
        #region Language Strings: Visibility
        public static string ISSUE_FILTER_OR_STATUS;
        public static string ISSUE_FILTER_STATUS_ISSUES;
        public static string ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM;
        public static string TEXT_FILTERINFO_ALL_ISSUES;

        public static string TEXT_FILTERINFO_HIDE;

        public static string TEXT_VISIBLE_FOR_ALL;
        public static string TEXT_VISIBLE_FOR_YOU;
        #endregion Language Strings: Visibility
        #region Language Strings: Settings

        #region Email
        public static string STNG_EMAIL;
        public static string STNG_EMAIL_NOTE;
        public static string STNG_PASSWORD;
        public static string STNG_ADDRESS;
        public static string STNG_PORT;
        public static string STNG_USERNAME;
        public static string STNG_TEST;
        #endregion Email

        #region Proxy
        public static string STNG_PROXY_NOTE;
        public static string STNG_PROXY_SERVER;

        public static string STNG_ENABLE_PROXY_SERVER;
        #endregion Proxy

        #region GUI

        #region Projection Box
        public static string GUI_LBL_PROJECTION_MODE;
        #endregion Projection Box

        public static string GUI_LBL_COORDINATE_BASE;
        public static string GUI_STNG_GROUP_ZOOMTO;
        public static string GUI_STNG_GROUP_ZOOMTO_VIEWPOINT;
        /// <summary>
        /// Options Coordinate Base Radio Buttons
        /// </summary>
        public static string GUI_VIEWPOINT_SURVERYPOINT;
        public static string GUI_VIEWPOINT_PROJECTBASEPOINT;
        public static string GUI_VIEWPOINT_SHAREDCOORDS;
        /// <summary> 
        /// MainForm ToolTips; 
        /// Do not zoom out or in if not possible for the loaded viewpoint;
        /// Affect Zoom to-operations in Testmanager and Viewpoint Checker
        /// </summary>
        public static string GUI_LBL_STAY_ORTHO;
        public static string GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION;

        public static string GUI_STNG_VIEW;
        public static string GUI_LBL_VIEW_EXTENSION;
        public static string GUI_LBL_VIEW_EXPLANATION;
        public static string GUI_TLTP_TEST_CONNECTION;

        public static string GUI_DISCARD_AND_RELOAD_PROJECT;
        public static string GUI_TLTP_DISCARD_AND_RELOAD_PROJECT;

        public static string GUI_MENU_TOGGLE_AUTO_SYNC;
        public static string GUI_TLTP_MENU_TOGGLE_AUTO_SYNC;

        public static string GUI_GRP_LANGUAGE;
        public static string GUI_LBL_LANGUAGE;

        public static string GUI_GRP_SYSTEM;
        public static string GUI_LBL_ALLOWSTATISTICSTRACKING;

        #endregion GUI

        #region Connection Box
        public static string GUI_LBL_SPACE_URL;
        public static string GUI_LBL_SPACE_URL_CUE;

        /// <summary> Let user choose a project (issue database) after connecting </summary>
        public static string GUI_LBL_PROJECT;
        public static string GUI_LBL_PROJECTS;
        public static string GUI_FORGOT_PASSWORD;
        public static string GUI_CONNECT; // connect button on stng panel
        public static string GUI_DISCONNECT; // disconnect button on stng panel
        public static string GUI_CONNECT2;
        public static string GUI_LBL_REMEMBER_ME;
        public static string GUI_LOG_IN;
        public static string GUI_LBL_SAVE_CONNECTION_TO_BCP_FILE;
        public static string GUI_LBL_CREATE_ACCOUNT;
        public static string GUI_LBL_CURRENT_USER;
        public static string GUI_LBL_SWITCH_USER;        
        #endregion Connection Box

        #region License Manager (LA)
        public static string GUI_INFO;
        public static string LA_OK_ACTIVATE_BTN;
        #endregion License Manager (LA) 

        /// <summary>
        /// Settable text, replaced when a language is loaded.
        /// </summary>
        public static string LA_MESSAGE_TOKEN_BLOCKED;
        #endregion Language Strings: Settings
        #region Language Strings: Info
        public static string TEXT_LICENSE_INFO1;
        public static string TEXT_LICENSE_INFO2;
        public static string TEXT_LICENSE_INFO4;

        // the service ports for BC_C_Connect from the global build config file
        // these are also added here because we have all settings in M_Connect and don't initialize that object from V_Info
        public static string INFO_LBL_API;
        public static string INFO_LBL_WS;
        public static string INFO_LBL_DB; // except this one, that's not one of the settings we gathered by then
        public static string TEXT_NOT_CONNECTED;

        public static string INFO_VERSION_BUILD;
        #endregion Language Strings: Info
        #region Language Strings: Menu
        public static string GUI_SETTINGS;
        #endregion Language Strings: Menu
        #region Language Strings: Licensing

        #region Warning Messages
        public static string TEXT_LICENSE_WARNING_WILL_EXPIRE;
        public static string TEXT_LICENSE_WARNING_EXPIRED;
        #endregion Warning Messages

        #region Error Messages
        public static string TEXT_LICENSE_INVALID_VERSION;
        public static string TEXT_LICENSE_INVALID_PC;
        public static string TEXT_LICENSE_CANT_VALIDATE;
        public static string TEXT_LICENSE_CANT_VALIDATE_USER;
        #endregion Error Messages

        #region No License Form
        public static string TEXT_NO_LICENSE_MESSAGE;
        public static string TEXT_NO_LICENSE_BUTTON1;
        public static string TEXT_NO_LICENSE_BUTTON2;
        public static string TEXT_NO_LICENSE_BUTTON2A;
        #endregion No License Form
        #endregion Language Strings: Licensing

        public static string GUI_UPDATE_ISSUE;
        public static string GUI_CONFLICT;
        public static string GUI_VIEW_IN_BC;
        public static string GUI_ISSUE_CHANGED;
        public static string GUI_CHOOSE_ACTION;
        public static string GUI_SAVE_CHANGES;
        public static string GUI_DISCARD_RELOAD_CHANGES;
        public static string GUI_MENU_DISCARD;
        public static string GUI_PUBLISH;
        public static string GUI_WARN_USER_TO_UPDATE_ZOOM;

        public static string GUI_HELP;
        public static string GUI_SAVE;
        public static string GUI_APPROVE;
        public static string GUI_REJECT;

        public static string GUI_LBL_ISSUE_TITLE;
        public static string GUI_LBL_ISSUE_TITLE_PREFIX;
        public static string GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP;
        public static string GUI_LBL_ISSUE_DEADLINE;
        public static string GUI_LBL_ISSUE_DEADLINE_ON;
        public static string GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER;
        public static string GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE;
        public static string GUI_LBL_ISSUE_APPROVAL;
        public static string GUI_LBL_ISSUE_VISIBILITY;
        public static string GUI_LBL_ISSUE_DESCRIPTION;
        public static string GUI_LBL_ISSUE_ASSIGN;
        public static string GUI_LBL_ISSUE_VIEWPOINT;

        public static string GUI_REACTIVATE;
        public static string GUI_REOPEN;
        public static string GUI_RESOLVE;
        public static string GUI_RESOLVE_CLOSE;
        public static string GUI_LBL_INDICATE_REQUIRED;

        #region Comment Panel

        public static string GUI_LBL_NO_ISSUE_SELECTED;
        public static string GUI_LBL_QUICKED_ISSUE_TITLE;
        public static string GUI_LBL_QUICKED_MULTIISSUE_TITLE;
        public static string GUI_ACTIVATE_ISSUE;
        public static string GUI_LBL_QUICK_COMMENT;
        public static string GUI_LBL_COMMENT;
        public static string GUI_LBL_NOTIFIERS;

        public static string GUI_LBL_SELECT_USERS_TO_NOTIFY;
        public static string GUI_LBL_VARIOUS_USERS_TO_NOTIFY;
        #endregion Comment Panel
        #region Save 3D Components
        public static string GUI_LBL_COMPONENT_CHOOSE;
        public static string GUI_LBL_SAVE_SELECTED;
        public static string GUI_LBL_SAVE_COLORED;
        #endregion Save 3D Components
        #region Checklist
        public static string TEXT_SELECT_DESELECT;
        #endregion Checklist

        public static string TEXT_RECIPIENTS;
        public static string TEXT_LABELS;
        public static string TEXT_APPROVERS;

        public static string GUI_TLTP_TAKE_SCREENSHOT;
        public static string GUI_TLTP_OPEN_IMAGE;
        public static string GUI_TLTP_PASTE_IMAGE;
        public static string GUI_TLTP_EDIT_IMAGE;
        public static string GUI_TLTP_DELETE_VIEWPOINT;
        public static string GUI_TLTP_OVERRIDE_DEFAULT_VP;

        public static string GUI_ISSUE_FILTER;
        public static string GUI_RESET;
        public static string GUI_DELETE;
        public static string GUI_LBL_SAVE_ISSUE_FILTER;
        public static string GUI_LBL_SAVED_FILTERS;
        public static string GUI_LBL_SAVE_FILTER;

        public static string GUI_FILTER_ACTIVE;
        public static string GUI_FILTER_RESOLVED;
        public static string GUI_FILTER_CLOSED;
        public static string GUI_FILTER_NOT_VISIBLE_FOR_ALL;
        public static string GUI_FILTER_SHOW_IN_LIST;
        public static string GUI_FILTER_TO_APPROVE;

        public static string GUI_LBL_ISSUE_TYPE;
        public static string GUI_LBL_ISSUE_PRIORITY;
        public static string GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER;
        public static string GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER;
        public static string GUI_LBL_ISSUE_AREA;
        public static string GUI_LBL_ISSUE_ASSIGNED;
        public static string GUI_LBL_ISSUE_MILESTONE;
        public static string GUI_LBL_ISSUE_BEFORE_DEADLINE;
        public static string GUI_LBL_ISSUE_LABEL;
        public static string ISSUE_LBL_LABELS_TITLE;
        public static string GUI_LBL_ISSUE_CREATOR;

        public static string GUI_VIEWPOINT_INFO;

        public static string GUI_COLUMN_IFC_GUID;
        public static string GUI_COLUMN_VISIBLE;
        public static string GUI_COLUMN_SELECTED;
        public static string GUI_COLUMN_COLOR;
        public static string GUI_COLUMN_IFC_TYPE;
        public static string GUI_CHECK_COMPONENTS;
        public static string GUI_LBL_IFC_GUID_COPY;
        public static string GUI_LBL_REVIT_ID_COPY;

        public static string GUI_COLUMN_NR;
        public static string GUI_COLUMN_MODIFIED;
        public static string GUI_COLUMN_TITLE;
        public static string GUI_COLUMN_ASSIGNED;
        public static string GUI_COLUMN_STATUS;
        public static string GUI_COLUMN_ACTION;
        public static string GUI_COLUMN_FAVORITES;
        public static string GUI_COLUMN_CREATED;
        public static string GUI_COLUMN_COMMENT;
        public static string GUI_COLUMN_AUTHOR;
        public static string GUI_COLUMN_SNAPSHOT;

        public static string GUI_MENU_SHOW_RED_FAVORITES;
        public static string GUI_MENU_SHOW_YELLOW_FAVORITES;
        public static string GUI_MENU_SHOW_GREEN_FAVORITES;
        public static string GUI_MENU_SET_RED_FAVORITE;
        public static string GUI_MENU_SET_YELLOW_FAVORITE;
        public static string GUI_MENU_SET_GREEN_FAVORITE;
        public static string GUI_MENU_RESET_RED_FAVORITE;
        public static string GUI_MENU_RESET_YELLOW_FAVORITE;
        public static string GUI_MENU_RESET_GREEN_FAVORITE;
        public static string GUI_FILTER_RED_FAVORITES;
        public static string GUI_FILTER_YELLOW_FAVORITES;
        public static string GUI_FILTER_GREEN_FAVORITES;

        public static string TEXT_NOT_CHECKED;
        public static string TEXT_COMPONENT_NOT_FOUND;
        public static string TEXT_COMPONENT_LC_S;
        public static string TEXT_COMPONENT_LC_P;
        public static string TEXT_CLIPPING_PLANE_LC_S;
        public static string TEXT_CLIPPING_PLANE_LC_P;
        public static string TEXT_ANNOTATION_LC_S;
        public static string TEXT_ANNOTATION_LC_P;
        public static string TEXT_LINE_LC_S;
        public static string TEXT_LINE_LC_P;
        public static string TEXT_VISIBLE_LC;
        public static string TEXT_SELECTED_LC;
        public static string TEXT_COLORED_LC;
        public static string GUI_BIG_SNAPSHOT;

        public static string GUI_EDIT_ISSUE;
        public static string GUI_EDIT_N_ISSUES;
        public static string GUI_VIEW_ISSUE;
        public static string GUI_RESOLVE_ISSUE;
        public static string GUI_CLOSE_ISSUE;
        public static string GUI_REACTIVATE_ISSUE;
        public static string GUI_REOPEN_ISSUE;
        public static string TEXT_STATUS_CHANGED_NOT_PUBLISHED;
        public static string GUI_LBL_OFFLINE_PROJECT;

        public static string GUI_ADD_ISSUE;
        public static string TEXT_NEW_ISSUE_ERROR;

        public static string GUI_LIST;
        public static string GUI_SMALL;
        public static string GUI_MEDIUM;
        public static string GUI_LARGE;

        public static string TEXT_BCF_MANAGER_NOT_UP_TO_DATE;
        public static string TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION;
        public static string TEXT_SAVE_ISSUES_ERROR;

        public static string GUI_OK;
        public static string GUI_IMPORT;
        public static string GUI_ALL;
        public static string GUI_YES;
        public static string GUI_NO;
        public static string GUI_CANCEL;
        public static string GUI_CLOSE;
        public static string GUI_MOREINFO;
        public static string GUI_INSTALL;
        public static string GUI_NEXT;
        public static string GUI_UNASSIGNED;
        public static string GUI_OFFLINE;

        #region More Texts
        public static string TEXT_ERROR_CREATING_SNAPSHOT;
        public static string ERROR_TEXT_COULD_NOT_OPEN_PROJECT;
        public static string TEXT_DELETE_ISSUE_QUESTION;
        public static string TEXT_DELETE_ISSUES_QUESTION;
        public static string ERROR_TEXT_COULD_NOT_DELETE_ISSUE;
        public static string TEXT_DELETE_COMMENT_QUESTION;
        public static string ERROR_TEXT_COULD_NOT_DELETE_COMMENT;
        public static string TEXT_CONNECT_TEXT_OK;
        public static string TEXT_CONNECT_PROXY_TEXT_OK;
        public static string TEXT_COULD_NOT_CONNECT_AUTH_1;
        public static string TEXT_PROJECT_PUBLISH_ERROR_CONN;
        public static string TEXT_PROJECT_PUBLISH_ERROR_MODIFIED;
        public static string TEXT_PROJECT_PUBLISH_ERROR_INACTIVE;
        public static string TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED;
        public static string TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED;
        public static string TEXT_PUBLISH_ERROR_ASSIGN;
        public static string TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN;
        public static string TEXT_AREA;
        public static string TEXT_MILESTONE;
        public static string TEXT_ISSUE_TYPE;
        public static string TEXT_VISIBILITY_TYPE;
        public static string TEXT_CUSTOM_FIELD;
        #endregion More Texts

        #region Names for Custom Select (de)constructor
        public static string GUI_LBL_CUSTOM_ONE;
        public static string GUI_LBL_CUSTOM_TWO;
        public static string GUI_LBL_CUSTOM_THREE;
        public static string GUI_LBL_CUSTOM_FOUR;
        #endregion

        public static string GUI_COMMENTS;
        public static string GUI_LBL_DETAILS;

        public static string GUI_FIELD_VALUE_VARIES;
        public static string GUI_ISSUE_COLUMN_MENU_HEADER;
        public static string GUI_ISSUE_COLUMN_MENU_RESETITEM;
        public static string GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS;

        public static string TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE;
        public static string TEXT_PUBLISH_ERROR_ISSUE_LABELS;
        public static string TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS;
        public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE;
        public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN;
        public static string TEXT_REFRESH_ERROR;
        public static string TEXT_REFRESH_ERROR_CONN;
        public static string TEXT_RECENT_JALTATRA_PROJECTS;
        public static string TEXT_RECENT_BCF_FILES;
        public static string TEXT_RELOAD_ERROR_SINGLE_ISSUE;
        public static string TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN;
        public static string TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED;

        public static string TEXT_MULTI_EDIT_ONLINE;
        public static string GUI_EMPTY_TEXT;

        #region Dialog texts

        public static string TEXT_LICENSE_MANAGER_START_ERROR;
        /// <summary> Shows a dialog for for when new 'view' is made but functionality is not available (Revit). </summary>
        public static string TEXT_NEW_VIEWPOINT_ERROR;
        /// <summary> Shows standard question form when attempting to close issue without saving changes first. </summary>
        public static string TEXT_SAVE_CHANGES_LOST;
        /// <summary> Shows a question form by itself ('are you sure you want to continue') </summary>
        public static string TEXT_QUESTION_CONTINUE;
        /// <summary> Shows question about save changes ('save changes' / 'discard changes') when you make change in online mode. </summary>
        public static string TEXT_SAVE_CHANGES_ONLINE;
        /// <summary> Shows question about save changes ('save changes' / 'discard changes') when you make change in offline mode. </summary>
        public static string TEXT_SAVE_CHANGES_OFFLINE;

        public static string TEXT_ALL_ELEMENTS_TO_VIEWPOINT;
        public static string TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT;

        /// <summary> Model is not saved, do you want to download all components? </summary>
        /// <remarks> Test this in V_Export_2.UpdateComponents and M_X_Issue.UpdateViewpoint (getting from DB)</remarks>
        public static string TEXT_DOWNLOAD_ALL_COMPONENTS;
        public static string TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO;

        public static string TEXT_WRONG_VIEW_DATA;
        public static string TEXT_2D_EMPTY_VIEWNAME;

        public static string TEXT_NO_VIEWPOINT;
        public static string TEXT_NO_DEFAULT_VIEWPOINT;

        public static string GUI_IMPORT_BCF_FILE;
        public static string GUI_EXPORT_BCF_FILE;
        public static string GUI_EXPORT_BCF_UNAVAILABLE;

        public static string GUI_TLTP_ADD_NEW_ISSUE;
        public static string GUI_TLTP_DELETE_SELECTED_ISSUE;
        public static string GUI_TLTP_DELETE_SELECTED_COMMENT;
        public static string GUI_TLTP_CONNECT;

        public static string GUI_SYNC_PROJECT;

        public static string GUI_TLTP_SHOW_FILTER_DIALOG;
        public static string GUI_TLTP_OPEN_INFO;
        public static string GUI_TLTP_OPEN_SETTINGS;
        public static string GUI_TLTP_OPEN_HELP;
        public static string GUI_TLTP_SHOW_BCF_OPTIONS;
        public static string GUI_TLTP_SEARCH_ISSUE;
        public static string GUI_TLTP_FILTER_INFO;
        public static string GUI_TLTP_ZOOM_INFO;
        public static string GUI_TLTP_QUICK_ZOOM;
        public static string GUI_TLTP_FILTER_MILESTONE;
        public static string GUI_TLTP_FILTER_AREA;
        public static string GUI_TLTP_FILTER_LABEL;
        public static string GUI_TLTP_FILTER_TYPE;
        public static string GUI_TLTP_FILTER_ASSIGNED;
        public static string GUI_TLTP_FILTER_CREATOR;
        public static string GUI_TLTP_FILTER_PRIORITY;

        /// <summary> Shown in CmtCompose when issue was changed but nothing new has been entered in the comment to save yet. </summary>
        public static string GUI_TLTP_NO_CHANGES;

        public static string TEXT_ERROR_INTERNAL;
        public static string TEXT_NO_ASSIGNED_PROJECTS;
        public static string TEXT_ERROR_OPENING_ONLINE_PROJECT;

        public static string TEXT_ERROR_CREATING_OFFLINE_PROJECT;
        public static string TEXT_PROJECT_READONLY;
        public static string TEXT_ERROR_NO_ASSIGNABLE_USERS;

        #region X_Project Open File texts

        public static string TEXT_OPEN_FILE_INVALID;
        public static string TEXT_OPEN_FILE_MOVED_OR_DELETED;
        public static string TEXT_CREATE_UNZIP_FOLDER_FAILED;
        public static string TEXT_OPEN_FILE_ISSUE_FAILED;
        public static string TEXT_OPEN_FILE_ISSUES_FAILED;
        public static string GUI_TLTP_DOUBLECLICK_TO_EDIT;
        public static string GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO;
        public static string GUI_TLTP_RESIZE_CLICK;
        public static string GUI_TLTP_ZOOM_SNAPSHOT;
        public static string GUI_TLTP_ADD_NEW_COMMENT;



        #endregion X_Project Open File texts
        public static string TEXT_ERROR_CREATING_SNAPSHOT2;
        public static string TEXT_ERROR_EDITING_SNAPSHOT;
        public static string TEXT_ERROR_LOADING_SNAPSHOT;
        public static string TEXT_ERROR_READING_SNAPSHOT;
        public static string TEXT_ERROR_PASTING_SNAPSHOT;

        public static string TEXT_FILTER_IMAGE_FILES;
        public static string FILTER_IMAGE_FILES;

        #region BC_ERROR

        #region Messages for unknown errors in BC_Connect
        public static string ERROR_JALTATRA_CONNECT_JOIN;
        public static string ERROR_JALTATRA_CONNECT;
        public static string ERROR_JALTATRA_CONNECT_GENERIC;

        public static string ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND;
        #endregion

        #region Texts for error codes in BC_Connect

        /// <summary>
        /// Private texts for the BC_ERROR_* codes, reachable only through this class.
        /// </summary>
        private static string ERROR_JALTATRA_AUTHENTICATION;
        private static string ERROR_JALTATRA_AUTHENTICATION_JOIN;

        private static string ERROR_JALTATRA_CONNECT_INTERFACE;
        private static string ERROR_JALTATRA_INVALID_TOKEN;
        private static string ERROR_JALTATRA_NO_SERVER;
        private static string ERROR_JALTATRA_INVALID_SERVER;
        private static string ERROR_JALTATRA_UNRECOGNIZED;
        private static string ERROR_JALTATRA_CLIENT_CONFIG;





        #endregion

        /// <summary>
        /// Fallback texts for failures that match no known code.
        /// </summary>
        private static string ERROR_DATAMODEL_UNKNOWN;
        private static string ERROR_UNKNOWN;



        #endregion

        public static string TEXT_COMPONENT_OPTION_VISIBLE;
        public static string TEXT_COMPONENT_OPTION_HIDDEN;
        public static string TEXT_COMPONENT_OPTION_AUTO;
        public static string TEXT_COMPONENT_OPTION_SELECTED;
        public static string TEXT_COMPONENT_OPTION_NONE;


        /// <summary>
        /// ZOOM - The tooltip when hovering over the Add Viewpoint button
        /// </summary>
        public static string GUI_ADDVP_TTIP_TEXT;
        /// <summary>
        /// ZOOM - The tooltip when hovering over the Zoom to button
        /// </summary>
        public static string GUI_ZOOMTO_TTIP_TEXT;
        /// <summary>
        /// ZOOM - The button/menu item to open an image to paste in new viewpoint
        /// </summary>
        public static string GUI_ADDVP_LBL_PASTEIMAGE;
        /// <summary>
        /// ZOOM - The button/menu item to open an image as viewpoint (dialog title)
        /// </summary>
        public static string GUI_ADDVP_LBL_OPENIMAGE;
        /// <summary>
        /// ZOOM - The title that is placed above the checkbox for save only camera settings
        /// </summary>
        public static string GUI_ADDVP_LBL_CAMERAONLY;
        /// <summary>
        /// ZOOM - The title that is placed above the selection box for save component visibility as auto
        /// </summary>
        public static string GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN;
        /// <summary>
        /// ZOOM - The title that is placed above the selection box for save visible component settings
        /// </summary>
        public static string GUI_ADDVP_LBL_VISIBLECOMPS;
        /// <summary>
        /// ZOOM - The title that is placed above the selection box for save hidden component settings
        /// </summary>
        public static string GUI_ADDVP_LBL_HIDDENCOMPS;
        /// <summary>
        /// ZOOM - The title that is placed above the selection box for save selected component settings
        /// </summary>
        public static string GUI_ADDVP_LBL_SELECTEDCOMPS;
        /// <summary>
        /// ZOOM - The title that is placed above the checkbox for saving the last user selections
        /// </summary>
        public static string GUI_ADDVP_LBL_SAVESELECTION;
        /// <summary>
        /// ZOOM - The title that is placed above the checkbox for saving the color overridden settings
        /// </summary>
        public static string GUI_ADDVP_LBL_SAVECOLOROVERRIDE;

        /// <summary>
        /// ZOOM - The title that is placed above the selection box for Smart Zoom on
        /// </summary>
        public static string GUI_ZOOMTO_LBL_SMART;
        /// <summary>
        /// ZOOM - The title that is placed above the selection box for Full Zoom on
        /// </summary>
        public static string GUI_ZOOMTO_LBL_FULL;
        /// <summary>
        /// ZOOM - The title that is placed above the selection box for Quick Zoom on
        /// </summary>
        public static string GUI_ZOOMTO_LBL_QUICK;

        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for save only camera settings
        /// </summary>
        public static string GUI_ADDVP_TTIP_CAMERAONLY;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for save component visibility settings as auto
        /// </summary>
        public static string GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for save visible component settings
        /// </summary>
        public static string GUI_ADDVP_TTIP_VISIBLECOMPS;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for save hidden component settings
        /// </summary>
        public static string GUI_ADDVP_TTIP_HIDDENCOMPS;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for save selected component settings
        /// </summary>
        public static string GUI_ADDVP_TTIP_SELECTEDCOMPS;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for saving the last user selections
        /// </summary>
        public static string GUI_ADDVP_TTIP_SAVESELECTION;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for saving the color overrides
        /// </summary>
        public static string GUI_ADDVP_TTIP_SAVECOLOROVERRIDE;

        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for Smart Zoom on
        /// </summary>
        public static string GUI_ZOOMTO_TTIP_SMART;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for Full Zoom on
        /// </summary>
        public static string GUI_ZOOMTO_TTIP_FULL;
        /// <summary>
        /// ZOOM - The tooltip that is shown on hover for Quick Zoom on
        /// </summary>
        public static string GUI_ZOOMTO_TTIP_QUICK;

        public static string TEXT_STATUS;
        public static string TEXT_LIST_MESSAGE_TO_APPROVE;
        public static string TEXT_LIST_MESSAGE_APPROVED;
        public static string TEXT_LIST_MESSAGE_DISAPPROVED;
        public static string COMPONENTS_NOT_ALL_FOUND;
        public static string COMPONENTS_NONE_FOUND;

        public static string GUI_TLTP_COMPONENT_COLOR;

        public static string GUI_TLTP_SHOW_VIEWPOINT_INFO;

        /// <summary>
        /// Message after switch between perspective and orthogonal view.
        /// </summary>
        public static string TEXT_ONLY_3D;

        public static string GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW;

        public static string TEXT_VIEWPOINT_INFO_NO_VIEWPOINT;
        public static string TEXT_VIEWPOINT_INFO_NO_CAMERA;
        public static string TEXT_VIEWPOINT_INFO_ORTHO_CAM;
        public static string TEXT_VIEWPOINT_INFO_PERSP_CAM;
        public static string TEXT_VIEWPOINT_INFO_2D;
        public static string TEXT_SWITCH_ORTHO_TO_PERS;
        public static string TEXT_SWITCH_PERS_TO_ORTHO;
        public static string TEXT_COLORED_COMPONENTS_AS_SELECTED;
        public static string TEXT_COMPONENTS_NOT_FOUND;

        #region Clash Detection Strings

        public static string GUI_LBL_ISSUE_DESCRIPTION_PREFIX;
        public static string GUI_LBL_CREATE_COMMENTS;
        public static string GUI_LBL_CREATE_VIEWPOINTS;

        #endregion

        public static string TEXT_LANGUAGE_HAS_CHANGED;
        public static string TEXT_LANGUAGE_HAS_CHANGED_HOST;

        public static string SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST;
        public static string SETTINGS_IMPORT_LANGUAGE_INVALID_FILE;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND;
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE;
        public static string GUI_CLEAR_MENU;

        public static string GUI_CLASH;
        public static string GUI_CLASHES;
        public static string GUI_CLASH_IMPORT_TITLE_ISSUE;
        public static string GUI_CLASH_IMPORT_TITLE_N_ISSUES;
        public static string GUI_CLASH_IMPORT_NOTE;

        public static string GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME;
        public static string GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP;
        public static string GUI_CONFLICT_IMPORT_RULE_NAME;
        public static string GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP;

        public static string GUI_CLASH_IMPORT_COMPONENTS_NAMES;
        public static string GUI_CLASH_IMPORT_STOREY;
        public static string GUI_CLASH_IMPORT_NEAREST_GRID;
        public static string GUI_CLASH_IMPORT_NEAREST_SPACE;
        public static string GUI_CLASH_IMPORT_GENERATE;

        public static string GUI_ISSUES;

        /// <summary> Message when IDS Specification Info is requested but the data has not been delivered from Zoom </summary>
        /// <remarks> Currently unused, or should not be shown. It would be displayed under the selected specification when disconnected from BCM. </remarks>
        public static string GUI_IDS_PALETTE_DISCONNECTED;
        /// <summary> Header title when IDS Window is already docked </summary>
        public static string GUI_IDS_PALETTE_HEADER;
        /// <summary> Drop-down list label above spec sets </summary>
        public static string GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT;
        /// <summary> tltp for the button in issue panel that sets filter by bc_elementcodes </summary>
        public static string GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION;
        /// <summary> tltp for the button in issue panel that opens the IDS palette window </summary>
        public static string GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE;

        /// <summary> 'Label above the green/yellow text indicating filtering. </summary>
        public static string GUI_LBL_IDS_TEXT_IS_FILTERED;
        /// <summary> 'Green text when filter is based on IDS text and classification. </summary>
        public static string GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT;
        /// <summary> 'Yellow text when filter is based on IDS text and classification. </summary>
        public static string GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS;
        /// <summary> 'Green text when no filters are being applied. </summary>
        public static string GUI_LBL_IDS_TEXT_IS_UNFILTERED;

        /// <summary> Label in IDSTemplate Panel next to the textbox to describe Specification Set </summary>
        public static string TEMPLATE_IDS_LABEL_DESCRIPTION;
        /// <summary> Label in IDSTemplate Panel next to the dropwdown to select Applicability of specified Specification Set </summary>
        public static string TEMPLATE_IDS_LABEL_APPLICABILITY;
        /// <summary> Label in IDSTemplate Panel next to the dropwdown to select Requirements of specified Specification Set </summary>
        public static string TEMPLATE_IDS_LABEL_REQUIREMENTS;

        /// <summary> Applicability Template; all values are applicable </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS;
        /// <summary> Applicability Template; defines an entity that should be filtered </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ENTITY;
        /// <summary> Applicability Template; defines the predefined type of an entity of interest </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE;
        /// <summary> Applicability Template; defines the conditional operator for multiple templates </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_OPERATOR;
        /// <summary> Applicability Template; defines which attribute of an entity should be filtered </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE;
        /// <summary> Applicability Template; defines the value of an attribute based on which entities should be filtered </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE;
        /// <summary> Applicability Template; defines how the attribute value must relate to the user defined value </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE;
        /// <summary> Applicability Template; defines the property set from which a value of interest is obtained </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET;
        /// <summary> Applicability Template; defines which property value must be used to filter for entities </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY;
        /// <summary> Applicability Template; defines the value of property val that an entity should have to be filtered </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE;
        /// <summary> Applicability Template; defines the nature of the relation between a value and the filter value </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE;
        /// <summary> Applicability Template; defines the nature of the classification that is used to filter entities </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION;
        /// <summary> Applicability Template; defines the classification code system that defines the classification code to be used to filter entities </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM;
        /// <summary> Applicability Template; defines the classification value to filter by </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE;
        /// <summary> Applicability Template; defines the classification operator to filter by </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE;
        /// <summary> Applicability Template; permits filtering by entities that have a material value </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_MATERIAL;
        /// <summary> Applicability Template; defines what material value to filter on </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE;
        /// <summary> Applicability Template; defines an entity part of another entity </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES;
        /// <summary> Applicability Template; defines an entity part of another entity through an ifcRelAssignsToGroup relation </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP;
        /// <summary> Applicability Template; defines an entity part of another entity through an IfcRelAssignsToContainer relation or through a 'nests' relationship. </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL;
        /// <summary> Applicability Template; defines an entity part of another entity through a 'nests' relationship. </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS;

        /// <summary> Requirements Template; defines the conditional operator for multiple templates </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_OPERATOR;
        /// <summary> Requirements Template; defines where description starts </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_START;
        /// <summary> Requirements Template; defines an entity that should be filtered </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_ENTITY;
        /// <summary> Requirements Template; defines the predefined type of an entity of interest </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE;
        /// <summary> Requirements Template; defines which attribute of an entity should be filtered </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE;
        /// <summary> Requirements Template; defines the value of an attribute based on which entities should be filtered </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE;
        /// <summary> Requirements Template; defines how the attribute value must relate to the user defined value </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE;
        /// <summary> Requirements Template; defines which property value must be used to filter for entities </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY;
        /// <summary> Requirements Template; defines the property set to which the specified IfcProperty belongs. Entities must have a property with this name and value. </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET;
        /// <summary> Requirements Template; defines the value of property val that an entity should have to be filtered </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE;
        /// <summary> Requirements Template; defines the nature of the relation between a value and the filter value </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE;
        /// <summary> Requirements Template; defines the classification code system that defines the classification code to be used to filter entities </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM;
        /// <summary> Requirements Template; defines the classification value to filter by </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE;
        /// <summary> Requirements Template; defines the classification operator to filter by </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE;
        /// <summary> Requirements Template; defines the nature of the classification that is expected to be present in an applicable entity </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION;
        /// <summary> Requirements Template; defines the material combined with the operator attribute to restrict filtering on </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_MATERIAL;
        /// <summary> Requirements Template; defines what material value to filter on </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE;
        /// <summary> Requirements Template; defines the entity that must relate to the selected applicability entity </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES;
        /// <summary> Requirements Template; defines the group that must relate to the selected applicability entity </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP;
        /// <summary> Requirements Template; defines the spatial element that an applicability entity must relate to </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL;
        /// <summary> Requirements Template; defines the 'nests' relationship that an applicability entity must have </summary>
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS;

        /// <summary> Templating constraint; Defines the nature of the restriction as an exact value match </summary>
        public static string TEMPLATE_IDS_OPERATOR_IS;
        /// <summary> Templating constraint; Defines the nature of the restriction; property must be present, with any value.</summary>
        public static string TEMPLATE_IDS_OPERATOR_IS_DEFINED;
        /// <summary> Templating constraint; Defines the nature of the restriction to define a list where list is comma separated </summary>
        public static string TEMPLATE_IDS_OPERATOR_ONE_OF;

        public static string TEMPLATE_IDS_UNSUPPORTED_FACET;

        public static string UI_UPDATE_ISSUES;
        public static string UI_SELECTED_ISSUES_ONLY;
        public static string UI_CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED;
        public static string UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES;
        public static string GUI_UPDATE;
        public static string TEXT_DLL_LOAD_FAILURE;

        /// <summary> 'Message on a Stacked Windows.Form single column list about which values are being applied. </summary>
        public static string TEXT_LAST_USED_VALUES_ARE_APPLIED;
        public static string GUI_RESET_VALUES;
        public static string TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE;
        public static string GUI_APPLY_VALUES;
        public static string TEXT_AVAILABLE_AFTER_CREATING_YOUR_FIRST_ISSUE;


        public static string TEXT_COMPONENTS_NONE_FOUND_PROCEED;
        public static string CT_UPDATE_ISSUES_START;
        public static string CT_UPDATE_ISSUES_STEP;

        public static bool triggerComponentDialog;
        public static string TEXT_NO_CLASH_ISSUE_MESSAGE;

        #region TMRole

        public static string UI_TMR_PROJECT_LEADER;
        public static string UI_TMR_EDITOR;
        public static string UI_TMR_VIEWER;
        public static string UI_TMR_REVIEWER;

        // Titles of tooltips of filter boxes
        public static string GUI_TLTP_BOX;
        #endregion

        /// <summary>
        /// Order values must stay distinct, or two messages compare as equal when ranked.
        /// </summary>
        public static int ZOOMMESSAGE_ORDER_2D_VIEW = 0;
        public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND = 1;
        public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND_LINKED_FILES = 3;
        public static int ZOOMMESSAGE_ORDER_CLIPPINGPLANES = 4;
        public static int ZOOMMESSAGE_ORDER_COLORED_COMPONENTS = 5;
        public static int ZOOMMESSAGE_ORDER_PROJECTION_SWITCH = 6;
        #endregion Language Strings: Zoom

        #region Other

        /// <summary>
        /// const values are copied into callers when they compile, so changing one here needs every
        /// dependent assembly rebuilt.
        /// </summary>
        public const uint DEFAULT_VIEW_TO_WORLD_SCALE = 10;
        public const uint DEFAULT_FIELD_OF_VIEW = 60;
        /// <summary>
        /// Degrees in a half turn (π radians). Degrees convert to radians as deg * Math.PI /
        /// PI_RADIANS, so DEFAULT_FIELD_OF_VIEW of 60 gives about 1.047.
        /// </summary>
        public const uint PI_RADIANS = 180;
        #endregion Other

        #region PLUGIN Language Strings

        #region DEADLINE

        public static uint BC_DEADLINE_PASSED;

        #endregion DEADLINE

        #region COMMON

        public static uint BC_TIMESTAMP_FORMAT_USER_LOCAL;

        #endregion COMMON

        #endregion PLUGIN Language Strings

        #region Constants
        public const int DOCKPANE_PREFERRED_WIDTH = 120;
        public const int DOCKPANE_PREFERRED_HEIGHT = 690;
        public const int DOCKPANE_MIN_WIDTH = 240;

        /* constants for issue Status */
        public const uint BC_ISSUE_STATUS_ACTIVE    = 0;
        public const uint BC_ISSUE_STATUS_RESOLVED  = 1;
        public const uint BC_ISSUE_STATUS_CLOSED    = 2;

        /* constants for error code */
        public const uint BC_ERROR_INTERFACE_VERSION     = 1;
        public const uint BC_ERROR_CONNECTION            = 2;
        public const uint BC_ERROR_AUTHENTICATION        = 3;
        public const uint BC_ERROR_INVALID_TOKEN         = 29;
        public const uint BC_ERROR_NO_SERVER             = 60;
        public const uint BC_ERROR_INVALID_SERVER        = 61;
        public const uint BC_ERROR_UNRECOGNIZED          = 62;
        public const uint BC_ERROR_SERVER_CONFIGURATION  = 73;
        public const uint BC_ERROR_WEBVIEW_CANCELED      = 96;
        #endregion

        #region Remembered values during active session 
        /// <summary>
        /// Unsigned session counters. They are not persisted, so they start again with every run.
        /// </summary>
        public static uint iIssueIdx;
        public static uint iCommentIdx;

        /// <summary> used for make_unique file names </summary>
        public static int iSecondsInADay;

        /// <summary> Only show once per Application Session for Free Trial accounts. </summary>
        public static bool bLicenseMessageShown = false;


        #region Current visibility status of Issues
        /// <summary>
        /// Session visibility switches for the issue list, shared by every view that reads them.
        /// </summary>
        public static bool bHideInvisibleForAll;
        public static bool bShowActive;
        public static bool bShowResolved;
        public static bool bShowClosed;
        public static bool bShowToApprove;

        #endregion


        #region Saved Filters      
        /// <summary>
        /// Saved filter selections stored as list positions. If the option lists change order, a
        /// stored index points at a different entry.
        /// </summary>
        public static int 
                            iFilterAreaIndex,
                            iFilterMilestoneIndex,
                            iFilterLabelIndex,
                            iFilterTypeIndex,
                            iFilterCustom1Index,
                            iFilterCustom2Index;

        /// <summary>
        /// Read iFilterPriorityIdx together with filterPriorityOperator, since the index alone does
        /// not say equal-and-higher or equal-and-lower.
        /// </summary>
        public static int iFilterPriorityIdx;
        public static OperatorType filterPriorityOperator;
        public static int iFilterFavoriteIdx;

        /// <summary>
        /// Read iFilterDeadline together with filterDeadlineOperator, for the on, on-and-before or
        /// on-and-after choice.
        /// </summary>
        public static int iFilterDeadline;
        public static OperatorType filterDeadlineOperator;

        /// <summary>
        /// Filters on people are stored as e-mail addresses, not indices, so they survive
        /// reordering of user lists.
        /// </summary>
        public static string sFilterAssignedToEmail;
        public static string sFilterCreatedByEmail;
        public static string sFilterApprovalEmail;
        #endregion
        #endregion

        /// <summary>
        /// Compile-time true, so branches tested on it are fixed when the code is built.
        /// </summary>
        public const bool MULTI_EDIT_CONST = true;

        public static WS_Params mWS_Params;

        /// <summary>
        /// One static Regex shared by all callers. Null until assigned.
        /// </summary>
        private static Regex srxExceptionCode;
    }
}
