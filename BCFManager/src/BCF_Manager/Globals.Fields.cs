/*
 * Holds the program's shared static state: default settings, registry value names, folder paths,
 * issue filter state, recent-item lists and the text keys the user interface shows. When Globals
 * is first used, the runtime runs these initializers from top to bottom. Along the way it calls
 * App_Interface for the token, the registry prefix, the language folder and the application name.
 * The prefix is turned into a folder form and a settings form, and the settings form is joined to
 * fixed suffixes to build most registry value names, so those lines must stay below it. Every
 * member is public, static and writable, so forms share and change the same values without passing
 * them around.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace BCF_Manager
{
    public partial class Globals
    {
        #region define texts & GUI strings
        /// <summary>
        /// Filled by a single call to App_Interface.GetToken, made the first time any member of
        /// Globals is touched. Initializers in this part run in textual order, so this call comes
        /// before the two prefix lookups below. If any initializer in this file throws, the runtime
        /// wraps the error in a TypeInitializationException, and every later access to Globals
        /// fails the same way for the rest of the process.
        /// </summary>
        public static string sWSToken = App_Interface.GetToken();
        /// <summary>
        /// GetRegistryValuePrefix is called here, again on the next line and again in
        /// customLanguagePath, and each result goes through its own Prepare method. This folder
        /// form must stay above PersistentSettingsPath, because a static field read before its
        /// initializer has run in the same file still holds null.
        /// </summary>
        public static string sApplicationPrefixApplication = PrepareApplicationPrefixApplication(App_Interface.GetRegistryValuePrefix());
        /// <summary>
        /// The settings form of the prefix. Most REG_VALUE names below are this string plus a fixed
        /// suffix: with a prefix P, REG_VALUE1 becomes P + "Username". Each concatenation happens
        /// once at type initialization, so assigning this field later does not rebuild any of those
        /// names.
        /// </summary>
        public static string sApplicationPrefixSettings = PrepareApplicationPrefixSettings(App_Interface.GetRegistryValuePrefix());

        /// <summary>
        /// Built as ApplicationData, then "Privivex", then the application prefix. It needs
        /// sApplicationPrefixApplication to be set above it. The folder name "Privivex" is written
        /// out again in customLanguagePath, the snapshot paths and REG_KEY1, so changing it here
        /// changes none of those.
        /// </summary>
        public static string PersistentSettingsPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Privivex"), sApplicationPrefixApplication);
        #region Versioning
        /// <summary>
        /// Both values are copied from VersionGlobals once, when Globals initializes, and are not
        /// re-read afterwards.
        /// </summary>
        public static string sDisplayVersion = VersionGlobals.sDisplayVersion;
        public static string sDisplayCopyRight = VersionGlobals.sDisplayCopyRight;
        #endregion Versioning
        #region Tooltip zoom settings
        /// <summary>
        /// Built with the (year, month, day) constructor, so its Kind is DateTimeKind.Unspecified.
        /// Subtracting it from a Utc or Local DateTime does no time-zone conversion; only the raw
        /// ticks are compared. NO_DEADLINE further down names the same calendar day.
        /// </summary>
        public static DateTime Epoch = new DateTime(1970, 1, 1);
        #endregion

        #region Snapshot
        public static Boolean bMandatoryStarCloserToLabel = true; //if true then drawnings will be always in sync and if false vice versa
        #endregion Snapshot

        #region ClashTest
        // Contains the current DataModel, which is used by one or multiple views of the filter panel
        public static BC_ProjectManager mDataModel = null;
        #endregion ClashTest

        #region Issue Filter & issue filter
        // Contains the reference to the issue filter tab to be able to refresh its view when: new issues are imported, login/XML loading, sorting columns, resizing columns
        // Is set to null when the form closes
        public static IssueFilterView issueFilterView = null;

        /// <summary>
        /// Starts empty, so it cannot equal sStartedVersionExpected until something assigns it.
        /// </summary>
        public static string sLastStartedVersion = "";

        /// <summary>
        /// Built from the settings prefix, so each application prefix keeps its own last-started
        /// version. If version strings like these are ever ordered as text instead of being parsed
        /// with System.Version, "10.0" sorts before "4.0".
        /// </summary>
        public static String REG_VALUE_LAST_STARTED_VERSION = sApplicationPrefixSettings + "LastStartedVersion";
        public static String sStartedVersionExpected = "4.0"; // not presage, since we do not yet know how to handle settings upgrade (and it would have been needed anyway)
        #endregion

        #region JaltaTra URL's
        /// <summary>
        /// A host name with no scheme, unlike TEXT_URL_JALTATRA_COM.
        /// </summary>
        public static String TEXT_EMPTY_JALTATRA_ADDRESS = "join.issuecloud.example";
        /// <summary>
        /// These path fragments start with a slash and carry no scheme or host, so they only form a
        /// full address once joined to one. TEXT_WEBSITE_HELP and TEXT_WEBSITE_HELP_ONLINE_OFFLINE
        /// hold the same path, but they are separate fields, so changing one leaves the other as it
        /// is.
        /// </summary>
        public static String TEXT_WEBSITE_LIC1 = "/activationkey";
        public static String TEXT_WEBSITE_HELP = "/support";
        public static String TEXT_WEBSITE_HELP_ONLINE_OFFLINE = "/support";
        public static String TEXT_JOIN_JALTATRA_CREATE_ACCOUNT = "/join";
        /// <summary>
        /// Unlike the fragments above, this address and the help-center address include the scheme
        /// and end with a slash.
        /// </summary>
        public static String TEXT_URL_JALTATRA_COM = "https://www.issuecloud.example/";
        public static String TEXT_URL_JALTATRA_HELPCENTER = "https://helpcenter.issuecloud.example/";
        /// <summary>
        /// Ends with an open query parameter, so any text appended to it becomes the email value.
        /// In a query string a '+' reads as a space and a '&amp;' starts a new parameter. An
        /// address containing them has to be escaped, for example with Uri.EscapeDataString, to
        /// arrive unchanged.
        /// </summary>
        public static String TEXT_JALTATRA_FORGOT_PASSWORD = "/WebApp/Account/RequestNewPassword.aspx?email=";
        #endregion JaltaTra URL's

        #region Connection
        /// <summary>
        /// Unlike most TEXT_ fields here, this value is ordinary wording rather than the field's
        /// own name. It is therefore used as it stands, and any string comparison against it
        /// depends on its exact spelling and case.
        /// </summary>
        public static String TEXT_NOT_CONNECTED_MESSAGE_FROM_DM = "not connected";
        #endregion Connection

        #region New version information
        /// <summary>
        /// The two addresses differ only after the '#'. A browser fetches the same page for both
        /// and then scrolls to a different anchor; the fragment is never sent to the server.
        /// </summary>
        public static String TEXT_URL_NEWVERSION_INFO_ZOOM = "https://www.issuecloud.example/Support/Support/Release-history#zoom";
        public static String TEXT_URL_NEWVERSION_INFO_BCFM = "https://www.issuecloud.example/Support/Support/Release-history#bcfm";
        public static String JALTATRA_INSTALLER = "JaltaTra Installer";
        #endregion

        #region Viewpoint settings
        /// <summary>
        /// Plain wording rather than a lookup name, so a stored value equals this default only when
        /// it is spelled the same way.
        /// </summary>
        public static String sViewSetting = "Current view";
        #endregion Viewpoint settings

        #region Windows state
        /// <summary>
        /// Kept as text rather than as a FormWindowState, so it must be parsed before use:
        /// int.Parse("2") cast to FormWindowState gives Maximized. A number that matches no defined
        /// member still casts without error, because enum casts are not range-checked.
        /// </summary>
        public static String sMinimizedState = "0"; //0 = Normal, FormWindowState.Minimized is 1, FormWindowState.Maximized is 2
        #endregion windows state

        #region Link object GUI controls
        public static String sLinkObjects = ""; // set to EMPTY, to ensure that if sbyte flg is not set, the registry can provide 'proper' default value
        #endregion Link object GUI controls

        #region General strings
        /// <summary>
        /// Both are fixed strings, not Environment.NewLine. Replacing WINDOWS_LF with NORMAL_LF
        /// turns "a\r\nb" into "a\nb". Replacing NORMAL_LF with WINDOWS_LF in text that already
        /// holds "\r\n" gives "\r\r\n", so the direction and order of such replacements matter.
        /// </summary>
        public static String WINDOWS_LF = "\r\n";
        public static String NORMAL_LF = "\n";
        #endregion General strings

        #region GUI sort
        /// <summary>
        /// Sorting starts descending, while bSaveSelected and bAskSaveManyComponents start true.
        /// These are ordinary mutable statics, so a reader sees whatever was last assigned, not
        /// necessarily these starting values.
        /// </summary>
        public static Boolean bSortAscending = false;
        public static Boolean bSaveSelected = true;
        public static Boolean bAskSaveManyComponents = true;
        #endregion GUI sort

        #region GUI
        /// <summary>
        /// The main window position starts at -1 on both axes, while the zoom message window below
        /// starts at 100,100 with a size of 300 by 300.
        /// </summary>
        public static int iMainScreenPosX = -1;
        public static int iMainScreenPosY = -1;

        // Zoom message window
        public static int iZoomScreenPosX = 100;
        public static int iZoomScreenPosY = 100;
        public static int iZoomScreenSizeX = 300;
        public static int iZoomScreenSizeY = 300;
        #endregion GUI

        #region Tiles
        /// <summary>
        /// Index into the three sizes below; with the starting value 1, the medium size of 150
        /// applies. DEFAULT_TILESIZE further down starts at 0, the small size, so the starting
        /// index and the default are not the same.
        /// </summary>
        public static int iTileSize = 1; // 0 = SMALL, 1 = MEDIUM, 2 = LARGE

        /// <summary>
        /// Sizes for indexes 0, 1 and 2. An index outside that range has no size here, so any code
        /// that maps iTileSize onto these three values has to handle other numbers itself.
        /// </summary>
        public static int iTileSizeSmall = 125;
        public static int iTileSizeMedium = 150;
        public static int iTileSizeLarge = 234;
        #endregion Tiles

        #region  Add viewpoint settings

        /// <summary>
        /// The warn limit and the upper limit split counts into three bands, following their
        /// comments. For example, 4000 components is under both limits, 12000 passes the warn limit
        /// of 5000 but stays under 25000, and 30000 is above the upper limit. Because these are
        /// uint, a negative int cast to them wraps to a very large number and lands above both
        /// limits.
        /// </summary>
        public static uint uiNrComponentsToSaveWarnLimit = 5000; //If model contains more components, the storage plugin will show a warning
        public static uint uiNrComponentsToSaveUpperLimit = 25000; //If model contains more components than this limit, the storage plugin will fails. The BCF issue can not be saved.

        /// <summary>
        /// Equal to the save upper limit of 25000, but it is a separate field, so changing one
        /// leaves the other unchanged.
        /// </summary>
        public static uint uiNrComponentsToZoomToAskQuestion = 25000; //if the viewpoint has more components to zoom to, give question
        /// <summary>
        /// uiMaxNrComponentCount below is a tenth of this list limit: 1000 against 10000.
        /// </summary>
        public static uint uiNrMaxComponentsToShowInList = 10000; //If the Selected components, color overridden or invisible components is larger than X, we don't show the list in the JaltaTra ZOOM interface
        public static uint uiMaxNrComponentCount = 1000; // Not used in list Issue Manager

        public static Boolean optimizeViewpoint = false; //Options are: false = Send only selected components, true = Send most efficient mode.
        /// <summary>
        /// Starts at 0 and, as a static int, keeps its value for the life of the process unless
        /// something assigns it again.
        /// </summary>
        public static int tooLargeViewpoints = 0; //counts the nr of viewpoints where there are too many components to send

        /// <summary>
        /// Declared as Int64, unlike the uint limits above. When a uint count is compared with it,
        /// both values are promoted to long, so no wrap-around occurs in that comparison.
        /// </summary>
        public static Int64 iMaxTryElementCategoryCount = 100; //Maximum number of components to zoom to when the category of the IfcGuid is not matching the verification of the application
        #endregion

        #region Current option Globals

        /// <summary>
        /// Starts false, like saveComponentColor below. Because one holds the saved value and the
        /// other can hold an edited one, the two may differ while a change has not yet been saved.
        /// </summary>
        public static Boolean saveComponentColorSV = false; // Saved value not edited value

        #endregion Current option Globals

        #region Exports
        /// <summary>
        /// Export switches: the two title flags and showComponentColor start true, while
        /// saveComponentColor and robotModeActive start false.
        /// </summary>
        public static Boolean appendTestnameToTitle = true;
        public static Boolean appendFoldernameToTitle = true;
        public static Boolean showComponentColor = true; //Used for both export and import
        public static Boolean saveComponentColor = false; //Used for export only

        public static Boolean robotModeActive = false;
        #endregion Exports

        #region Sync
        /// <summary>
        /// An auto-property with an initializer: its hidden backing field is set in the same
        /// textual order as the fields around it. Because it is a property, it can later gain
        /// getter or setter logic without changing callers' source. The same holds for _isTileView
        /// below.
        /// </summary>
        public static Boolean _isAutoSyncEnabled { get; set; } = false;
        #endregion

        #region Tiles
        public static Boolean _isTileView { get; set; } = false;
        #endregion

        #region ZoomTo
        /// <summary>
        /// These are the zoom-to and viewpoint capture modes in effect from type initialization
        /// until something assigns other values.
        /// </summary>
        public static ZoomToMode zoomToMode = ZoomToMode.FullZoom;
        public static ViewpointCaptureMode viewpointCaptureMode = ViewpointCaptureMode.OpenImage;
        #endregion ZoomTo

        #region Language Settings
        /// <summary>
        /// A two-letter language code used as the starting language. sLanguagePath comes from
        /// App_Interface at type initialization, while customLanguagePath is built locally under
        /// the user's ApplicationData folder.
        /// </summary>
        public static String sLanguage = "en";
        public static String sLanguagePath = App_Interface.GetLanguageFilesPath();

        /// <summary>
        /// Joined with forward slashes and ending in one, unlike the backslash paths further down
        /// and unlike PersistentSettingsPath, which has no trailing separator; Windows accepts
        /// either separator. It calls GetRegistryValuePrefix and
        /// PrepareApplicationPrefixApplication again instead of reading
        /// sApplicationPrefixApplication. So it equals PersistentSettingsPath plus "/" only when
        /// both calls return the same text.
        /// </summary>
        public static String customLanguagePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Privivex/" + PrepareApplicationPrefixApplication(App_Interface.GetRegistryValuePrefix()) + "/";

        #region Last directory
        public static String sLastDirectoryUsed = "";
        #endregion Last directory
        #endregion Language Settings

        #region Cluster Clash creation
        /// <summary>
        /// Both start true. They are plain statics, so whatever was last assigned decides whether
        /// comments and viewpoints are created for clash issues.
        /// </summary>
        public static Boolean bClashCreateComments = true;
        public static Boolean bClashCreateViewpoints = true;
        #endregion

        #region ClashDetections
        #endregion ClashDetections

        #region IssueManager Import / Export Settings
        /// <summary>
        /// Both start false. The registry names REG_VALUE31 and REG_VALUE32 further down carry no
        /// application prefix.
        /// </summary>
        public static Boolean bSaveCameraAndSectionPlanesOnly = false;
        public static Boolean bSaveSnapshotOnly = false;
        #endregion

        #region Review authorisation: searching issues
        /// <summary>
        /// All four start as empty strings, not null, so string methods can be called on them
        /// before they are filled. REG_VALUE27 to REG_VALUE30 are registry names built without the
        /// application prefix.
        /// </summary>
        public static String sUserEmail = "";
        public static String sFirstName = "";
        public static String sLastName = "";
        public static String sRole = "";
        #endregion Review authorisation: searching issues

        #region Review authorisation
        /// <summary>
        /// Read once from App_Interface at type initialization; if the host reports a different
        /// name later, this field keeps the first answer.
        /// </summary>
        public static String runningApp = App_Interface.GetApplicationName();
        #endregion

        /// <summary>
        /// Built with backslashes and Application.ProductName, not with the application prefix that
        /// PersistentSettingsPath uses. sSnapshotTempPath is sUnzipPath plus "\Temp\" and ends with
        /// a separator, so a file name can be appended directly: adding FILE_SNAPSHOT gives a path
        /// ending in "\Temp\snapshot.png". sUnzipPath has no trailing separator, so appending a
        /// name to it needs Path.Combine or an added backslash.
        /// </summary>
        public static String sSnapshotTempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Privivex\\" + System.Windows.Forms.Application.ProductName + "\\Temp\\";
        public static String sUnzipPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Privivex\\" + System.Windows.Forms.Application.ProductName;

        #region MRU settings
        /// <summary>
        /// List&lt;T&gt; does not cap its own size. These counts (10 recent entries here, 10
        /// projects and 5 connections below) only take effect where code trims or checks the lists
        /// against them. MRU_TEXT_WIDTH is a separate width figure of 70.
        /// </summary>
        public static int MAX_MRU = 10;
        public static int MRU_TEXT_WIDTH = 70;
        #endregion MRU settings

        #region ClashTest settings
        /// <summary>
        /// -1 is not a valid list position, so it can stand for all tests without clashing with
        /// index 0. iLastTestSelected below also starts at -1, so before any test is picked it
        /// equals this select-all value.
        /// </summary>
        public static Int32 CLASH_TEST_SELECT_ALL_INDEX = -1;
        #endregion ClashTest settings

        #region MRU handling
        /// <summary>
        /// Created at type initialization and shared by every user of Globals. List&lt;T&gt; has no
        /// locking, so reads and writes from different threads need outside coordination. If the
        /// field is reassigned, anyone still holding the old list keeps seeing the old contents;
        /// the same applies to the other lists in this file.
        /// </summary>
        public static List<String> MRUs = new List<String>();
        public static UInt32 lastAssignedToId = 0;

        public static int iLastTestSelected = -1;

        #region Notifications / Error handling

        // Contains a list of notifications which are shown when an issue is zoomed to (from / outside the Issue window)
        // These notifications are only focussed when a popup / pause is required
        public static List<ZoomMessage> lZoomMessages = new List<ZoomMessage>();
        #endregion Notifications / Error handling
        #endregion MRU handling

        #region MRU PROJECT handling
        /// <summary>
        /// MRUs_Project starts empty, and nothing in this file removes entries past this count of
        /// 10.
        /// </summary>
        public static int MAX_MRU_PROJECT = 10;
        public static List<ProjectInfo> MRUs_Project = new List<ProjectInfo>();
        /// <summary>
        /// A field of the nested Globals.ProjectInfo type with no initializer, so it holds that
        /// type's default value until something assigns it.
        /// </summary>
        public static Globals.ProjectInfo piCurrent;
        public static Boolean bSaveToProjectMRU = false;
        #endregion MRU PROJECT handling

        #region MRU CONNECT handling
        public static int MAX_MRU_CONNECT = 5;
        public static List<MRU_Connect> MRUs_Connect = new List<MRU_Connect>();
        #endregion MRU CONNECT handling

        #region Project settings
        /// <summary>
        /// Both start as empty strings rather than null, so they can be compared or measured before
        /// a project or space is chosen.
        /// </summary>
        public static String sCurrentProjectGuid = "";
        public static String sCurrentSpace = "";
        #endregion

        #region File names
        /// <summary>
        /// A file name with no folder part; it only becomes a full path when joined to a folder.
        /// </summary>
        public static String FILE_SNAPSHOT = "snapshot.png";
        #endregion File names

        #region Registry settings

        public static String REG_KEY1 = "Privivex";
        /// <summary>
        /// Copies GUI_BCF_MANAGER once, while the type initializes. C# leaves the order of field
        /// initializers between the parts of a partial class unspecified. So the source must be a
        /// const, or be set before this part runs, or this field keeps null. The same applies to
        /// REG_KEY_JALTATRA below.
        /// </summary>
        public static String REG_KEY_BCF = GUI_BCF_MANAGER;
        public static String REG_KEY_JALTATRA = GUI_JALTATRA;
        /// <summary>
        /// The numbers in these field names only tell the names apart. Each value is the settings
        /// prefix plus the suffix shown, so with a prefix P, REG_VALUE4 is P + "ZoomScreenPosX".
        /// These strings name stored values; they hold none of the data themselves.
        /// </summary>
        public static String REG_VALUE1 = sApplicationPrefixSettings + "Username";
        public static String REG_VALUE2 = sApplicationPrefixSettings + "ViewSetting";
        public static String REG_VALUE3 = sApplicationPrefixSettings + "Minimized";
        public static String REG_VALUE4 = sApplicationPrefixSettings + "ZoomScreenPosX";
        public static String REG_VALUE5 = sApplicationPrefixSettings + "ZoomScreenPosY";
        public static String REG_VALUE6 = sApplicationPrefixSettings + "ZoomScreenSizeX";
        public static String REG_VALUE7 = sApplicationPrefixSettings + "ZoomScreenSizeY";
        public static String REG_VALUE8 = sApplicationPrefixSettings + "MainScreenPosX";
        public static String REG_VALUE9 = sApplicationPrefixSettings + "MainScreenPosY";
        public static String REG_VALUE10 = sApplicationPrefixSettings + "LinkObjects";

        public static String REG_VALUE11 = sApplicationPrefixSettings + "Connection";
        public static String REG_VALUE12 = sApplicationPrefixSettings + "Email";
        /// <summary>
        /// Unlike its neighbours, this name has a leading zero, and code must refer to it by
        /// exactly that spelling.
        /// </summary>
        public static String REG_VALUE013 = sApplicationPrefixSettings + "RefreshToken";
        public static String REG_VALUE14 = sApplicationPrefixSettings + "URL";
        public static String REG_VALUE15 = sApplicationPrefixSettings + "LoadOnlyMe";
        public static String REG_VALUE16 = sApplicationPrefixSettings + "LoadActive";
        public static String REG_VALUE17 = sApplicationPrefixSettings + "LoadResolved";
        public static String REG_VALUE18 = sApplicationPrefixSettings + "LoadClosed";

        public static String REG_VALUE19 = sApplicationPrefixSettings + "LastDirectoryUsed";

        public static String REG_VALUE20 = sApplicationPrefixSettings + "ClashCreateComments";
        public static String REG_VALUE21 = sApplicationPrefixSettings + "ClashCreateViewpoints";

        public static String REG_VALUE22 = sApplicationPrefixSettings + "KeepProjection";

        public static String REG_VALUE23 = sApplicationPrefixSettings + "EmailOffline";
        public static String REG_VALUE24 = sApplicationPrefixSettings + "TileSize";
        public static String REG_VALUE25 = sApplicationPrefixSettings + "TileView";
        public static String REG_VALUE26 = sApplicationPrefixSettings + "Language";
        /// <summary>
        /// From REG_VALUE27 to REG_VALUE32 no prefix is added, so every application prefix reads
        /// and writes the same six value names. Adding a prefix to any of them would point reads at
        /// new names, and values already stored under the bare names would no longer be read.
        /// </summary>
        public static String REG_VALUE27 = "UserEmail";
        public static String REG_VALUE28 = "UserFirstName";
        public static String REG_VALUE29 = "UserLastName";
        public static String REG_VALUE30 = "UserRole";
        public static String REG_VALUE31 = "SaveCameraAndSectionPlanesOnly";
        public static String REG_VALUE32 = "SaveSnapshotOnly";
        /// <summary>
        /// The suffix starts in lower case. Registry value names in Windows ignore case, so a
        /// lookup still matches a value stored as AllowStatisticsTracking.
        /// </summary>
        public static String REG_VALUE33 = sApplicationPrefixSettings + "allowStatisticsTracking";
        public static String REG_VALUE34 = sApplicationPrefixSettings + "SaveSelected";
        public static String REG_VALUE35 = sApplicationPrefixSettings + "SaveOverrideColors";

        public static String REG_VALUE_COLOR_ENABLED = sApplicationPrefixSettings + "ColorEnabled";

        public static String REG_VALUE_AUTO_SYNC_ENABLED = sApplicationPrefixSettings + "AutoSyncEnabled";

        // Proxy registry variables (proxy on/off is BCFM functionality)
        public static String sProxyServer = "";
        /// <summary>
        /// The port starts at 80 and both proxy switches start false. The five REG_VALUE_PROXY
        /// names below carry no application prefix, so every prefix shares the same proxy value
        /// names.
        /// </summary>
        public static int iProxyPort = 80;
        public static String sProxyName = "";
        public static String sProxyPass = "";
        /// <summary>
        /// bProxyEnabled and bProxyUse are separate flags, and only bProxyEnabled has a matching
        /// registry name, REG_VALUE_PROXY_ENABLED.
        /// </summary>
        public static bool bProxyEnabled = false;
        public static bool bProxyUse = false;
        public static String REG_VALUE_PROXY_SERVER = "ProxyServer";
        public static String REG_VALUE_PROXY_PORT = "ProxyPort";
        public static String REG_VALUE_PROXY_NAME = "ProxyUserName";
        public static String REG_VALUE_PROXY_PASS = "ProxyPassword";
        public static String REG_VALUE_PROXY_ENABLED = "ProxyEnabled";

        public static String REG_VALUE_ZOOM_TO_MODE = sApplicationPrefixSettings + "ZoomToMode";
        /// <summary>
        /// This suffix starts in lower case, which does not affect registry lookups, since value
        /// names there ignore case.
        /// </summary>
        public static String REG_VALUE_VPCAPTURE_MODE = sApplicationPrefixSettings + "vpCaptureMode";
        #endregion Registry settings

        #region Load settings

        #endregion Load settings

        #region Default window settings
        public static int DEFAULT_MAIN_WINDOW_WIDTH = 528;				// Changed from 480 to 528 to because of adding the "assigned to" column
        public static int DEFAULT_MAIN_WINDOW_HEIGHT = 800;				// Changed from 768 to 800 to ensure an acceptable minimum height even for a 1024 height display
        #endregion Default window settings

        #region Default column width
        /// <summary>
        /// The issue list defaults add up to 25+65+175+115+55+50+60+115 = 660, and the comment list
        /// defaults to 85+316+115 = 516. The iDgvIssues_ and iComments_ fields further down start
        /// as copies of these values.
        /// </summary>
        public static int DEFAULT_HEADERWIDTH_ISSUEINDEX = 25;
        public static int DEFAULT_HEADERWIDTH_DATE = 65;
        public static int DEFAULT_HEADERWIDTH_TITLE = 175;
        public static int DEFAULT_HEADERWIDTH_ASSIGNED = 115;
        public static int DEFAULT_HEADERWIDTH_STATUS = 55;
        public static int DEFAULT_HEADERWIDTH_FAVORITES = 50;
        public static int DEFAULT_HEADERWIDTH_TOPUBLISH = 60;
        public static int DEFAULT_HEADERWIDTH_AUTHOR = 115;
        public static int DEFAULT_HEADERWIDTH_COMMENTDATE = 85;
        public static int DEFAULT_HEADERWIDTH_COMMENTTEXT = 316;
        public static int DEFAULT_HEADERWIDTH_COMMENTAUTHOR = 115;
        #endregion Default column width

        #region JALTATRA url
        /// <summary>
        /// Starts with a dot and has neither a scheme nor a path, so on its own it is only the tail
        /// of a host name, not a usable address.
        /// </summary>
        public static String JALTATRA_URL = ".issuecloud.example";
        #endregion JALTATRA url

        #region ISSUE COLUMN NAMES //Warning: This namings are used when a user resorts the issuemanager, therefore the prefix issueNr shall not be changed because of conflicting sorting algorithm

        #region Sortable columns
        /// <summary>
        /// Several of these values start with "issue", but only ISSUE_COLUMNNAME_NR starts with
        /// "issueNr", so a prefix test on "issueNr" matches this one column and no other.
        /// </summary>
        public static String ISSUE_COLUMNNAME_NR = "issueNr";
        public static String ISSUE_COLUMNNAME_MODIFIEDON = "issueModifiedOn";
        public static String ISSUE_COLUMNNAME_TITLE = "issueTitle";
        public static String ISSUE_COLUMNNAME_ASSIGNEDTO = "issueAssignedTo";
        public static String ISSUE_COLUMNNAME_STATUS = "issueStatus";
        public static String ISSUE_COLUMNNAME_AUTHOR = "issueAuthor";
        /// <summary>
        /// From area to custom select 2, the values end in "Column" and the others do not. The
        /// strings are used exactly as given, so that suffix is part of each name.
        /// </summary>
        public static String ISSUE_COLUMNNAME_AREA = "issueAreaColumn";
        public static String ISSUE_COLUMNNAME_TYPE = "issueTypeColumn";
        public static String ISSUE_COLUMNNAME_LABELS = "issueLabelsColumn";
        public static String ISSUE_COLUMNNAME_MILESTONE = "issueMilestoneColumn";
        public static String ISSUE_COLUMNNAME_DEADLINE = "issueDeadlineColumn";
        public static String ISSUE_COLUMNNAME_PRIORITY = "issuePriorityColumn";
        public static String ISSUE_COLUMNNAME_VISIBLEFOR = "issueVisibleForColumn";
        public static String ISSUE_COLUMNNAME_APPROVAL= "issueApprovalColumn";
        public static String ISSUE_COLUMNNAME_CUSTOMSELECT1 = "issueCustomSelect1Column";
        public static String ISSUE_COLUMNNAME_CUSTOMSELECT2 = "issueCustomSelect2Column";
        public static String ISSUE_COLUMNNAME_FAVORITES = "issueFavorites";
        public static String ISSUE_COLUMNNAME_TOPUBLISH = "issueToPublish";
        public static String ISSUE_COLUMNNAME_INDEX = "issueIndex";
        #endregion Sortable columns

        #region Custom sort columns
        /// <summary>
        /// Starts with "sort" instead of "issue", so a prefix test on "issue" does not match it.
        /// </summary>
        public static String ISSUE_SORT_COLUMNNAME_DEADLINE = "sortIssueDeadline";
        #endregion Custom sort columns
        #endregion ISSUE COLUMN NAMES

        #region Date time format
        /// <summary>
        /// "d" is the standard short-date pattern of the current culture, so its output changes
        /// with the machine's regional settings. The DMY patterns below fix the order as day,
        /// month, year. In these patterns MM is the month and mm the minutes, and HH is the 24-hour
        /// clock.
        /// </summary>
        public static String DATE_CURRENT_CULTURE_FORMAT = "d";
        public static String DATE_DMY_FORMAT = "dd-MM-yyyy";
        public static String DATETIME_DMY_FORMAT = "dd-MM-yyyy HH:mm:ss";
        /// <summary>
        /// 'T' is not a custom format specifier, so it is copied literally between the date and the
        /// time. zzz writes an offset such as +02:00. For DateTime values, zzz always writes the
        /// local machine's offset, even when the value's Kind is Utc.
        /// </summary>
        public static String DATETIME_YMD_FORMAT = "yyyy-MM-ddTHH:mm:sszzz";
        /// <summary>
        /// Formatting Epoch with DATE_DMY_FORMAT produces exactly this string; the '-' characters
        /// are literals, not culture-dependent date separators. If the format or Epoch changes, the
        /// two stop matching.
        /// </summary>
        public static String NO_DEADLINE = "01-01-1970"; //Do not change into undefined since it's compared as this in the issue; change the text in the control only
        #endregion Date time format

        #region Component ifc options
        public static String EMPTY_IFC_GUID = "0000000000000000000000";

        /// <summary>
        /// These are plain option words, and the TEXT_COMPONENT_OPTION_ fields further down are
        /// their lookup-name counterparts. COMPONENT_OPTION_NONE holds "Whole model", not "None",
        /// so its value cannot be read off its field name.
        /// </summary>
        public static String COMPONENT_OPTION_VISIBLE = "Visible";
        public static String COMPONENT_OPTION_HIDDEN = "Hidden";
        public static String COMPONENT_OPTION_AUTO = "Auto";
        public static String COMPONENT_OPTION_SELECTED = "Selected";
        public static String COMPONENT_OPTION_NONE = "Whole model";
        #endregion Component ifc options

        #region Other output

        /// <summary>
        /// A plain word, while GUI_UNASSIGNED further down holds its own name instead.
        /// </summary>
        public static String UNASSIGNED = "Unassigned";
        #endregion Other output


        #region Default tile size

        /// <summary>
        /// Starts at 0, while iTileSize above starts at 1, so the default and the starting index
        /// point at different sizes.
        /// </summary>
        public static int DEFAULT_TILESIZE = 0; //0 = Small, 1 = medium, 2 = large
        #endregion Default tile size

        #region GUI strings
        /// <summary>
        /// The WinForms product name of the running application, read once at type initialization.
        /// </summary>
        public static String GUI_JALTATRA_BCF_MANAGER = System.Windows.Forms.Application.ProductName;
        #endregion GUI strings


        #region Error messages
        #region Filesystem
        /// <summary>
        /// From here on, most string fields hold their own name as their value, and the comments
        /// beside some of them give English wording that is not the value. Because the value is
        /// literal text, renaming a field leaves its string unchanged, while editing the string
        /// changes what every reader receives.
        /// </summary>
        public static String TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED_ZOOM = "TEXT_UNZIP_FOLDER_CANNOT_BE_REMOVED_ZOOM";
        #endregion Filesystem

        public static String TEXT_BCP_FILE_ALREADY_LINKED_TO_ANOTHER_PROJECT = "TEXT_BCP_FILE_ALREADY_LINKED_TO_ANOTHER_PROJECT";

        #endregion Error messages


        // Local windows properties are saved in the application name space
        public static int iMainWindowWidth = DEFAULT_MAIN_WINDOW_WIDTH;
        /// <summary>
        /// The window sizes and column widths start as copies of the DEFAULT_ fields above, taken
        /// once. Assigning to these later leaves the defaults intact, and assigning to a DEFAULT_
        /// field does not update these. The copies see 528, 800 and so on, rather than 0, only
        /// because the defaults are declared earlier in this same file.
        /// </summary>
        public static int iMainWindowHeight = DEFAULT_MAIN_WINDOW_HEIGHT;
        /// <summary>
        /// Both window-size names and all the header-width names below use the settings prefix, and
        /// each column of the issue list and the comment list has its own stored name.
        /// </summary>
        public static String REG_VALUE_WINDOW_WIDTH = sApplicationPrefixSettings + "MainWindowWidth";
        public static String REG_VALUE_WINDOW_HEIGHT = sApplicationPrefixSettings + "MainWindowHeight";
        public static int iDgvIssues_HeaderWidth_IssueIndex = DEFAULT_HEADERWIDTH_ISSUEINDEX;
        public static int iDgvIssues_HeaderWidth_Date = DEFAULT_HEADERWIDTH_DATE;
        public static int iDgvIssues_HeaderWidth_Title = DEFAULT_HEADERWIDTH_TITLE;
        public static int iDgvIssues_HeaderWidth_Assigned = DEFAULT_HEADERWIDTH_ASSIGNED;
        public static int iDgvIssues_HeaderWidth_Status = DEFAULT_HEADERWIDTH_STATUS;
        public static int iDgvIssues_HeaderWidth_Favorites = DEFAULT_HEADERWIDTH_FAVORITES;
        public static int iDgvIssues_HeaderWidth_ToPublish = DEFAULT_HEADERWIDTH_TOPUBLISH;
        public static int iDgvIssues_HeaderWidth_Author = DEFAULT_HEADERWIDTH_AUTHOR;
        public static String REG_VALUE_HEADERWIDTH_ISSUEINDEX = sApplicationPrefixSettings + "HeaderIssueIndex";
        public static String REG_VALUE_HEADERWIDTH_DATE = sApplicationPrefixSettings + "HeaderDate";
        public static String REG_VALUE_HEADERWIDTH_TITLE = sApplicationPrefixSettings + "HeaderTitle";
        public static String REG_VALUE_HEADERWIDTH_STATUS = sApplicationPrefixSettings + "HeaderStatus";
        public static String REG_VALUE_HEADERWIDTH_ASSIGNED = sApplicationPrefixSettings + "HeaderAssigned";
        public static String REG_VALUE_HEADERWIDTH_FAVORITES = sApplicationPrefixSettings + "HeaderFavorites";
        public static String REG_VALUE_HEADERWIDTH_TOPUBLISH = sApplicationPrefixSettings + "HeaderToPublish";
        public static String REG_VALUE_HEADERWIDTH_AUTHOR = sApplicationPrefixSettings + "HeaderAuthor";

        public static int iComments_HeaderWidth_CommentDate = DEFAULT_HEADERWIDTH_COMMENTDATE;
        public static int iComments_HeaderWidth_CommentText = DEFAULT_HEADERWIDTH_COMMENTTEXT;
        public static int iComments_HeaderWidth_CommentAuthor = DEFAULT_HEADERWIDTH_COMMENTAUTHOR;
        public static String REG_VALUE_HEADERWIDTH_COMMENT_DATE = sApplicationPrefixSettings + "HeaderCommentDate";
        public static String REG_VALUE_HEADERWIDTH_COMMENT_TEXT = sApplicationPrefixSettings + "HeaderCommentText";
        public static String REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR = sApplicationPrefixSettings + "HeaderCommentAuthor";

        #region Settings window
        /// <summary>
        /// A placeholder user name, written as plain text rather than as a lookup name.
        /// </summary>
        public static String TEXT_SETTINGS_EMPTY_USERNAME = "MyName";
        #endregion Settings window

        #region Generic text
        public static String TEXT_QUOTE = "TEXT_QUOTE"; // "'";
        #endregion Generic text

        #region Viewpoint
        public static String TEXT_NO_3D_CAMERA = "TEXT_NO_3D_CAMERA";
        public static String TEXT_2D_CANT_ZOOM = "TEXT_2D_CANT_ZOOM";
        #endregion Viewpoint

        #region Connect
        public static String TEXT_SELECT_PROJECT = "TEXT_SELECT_PROJECT";
        #endregion Connect

        #region Extra tooltips
        public static String GUI_EDIT = "GUI_EDIT";
        public static String GUI_EDIT_COMMENT = "GUI_EDIT_COMMENT";
        public static String GUI_VIEW_COMMENT = "GUI_VIEW_COMMENT";
        public static String GUI_ADD_COMMENT = "GUI_ADD_COMMENT";
        public static String TEXT_NO_COMMENT = "TEXT_NO_COMMENT";
        public static String GUI_VIEW_IDS = "GUI_VIEW_IDS";
        #endregion Extra tooltips

        #region Issue Status
        /// <summary>
        /// STATUS_ fields hold lookup names and ST_ fields hold plain status words. ST_APPROVED has
        /// no STATUS_ partner, and nothing here links the two groups, so "Active" and
        /// "STATUS_ACTIVE" compare as unequal.
        /// </summary>
        public static String STATUS_ACTIVE = "STATUS_ACTIVE";
        public static String STATUS_RESOLVED = "STATUS_RESOLVED";
        public static String STATUS_CLOSED = "STATUS_CLOSED";

        public static String ST_ACTIVE = "Active";
        public static String ST_CLOSED = "Closed";
        public static String ST_RESOLVED = "Resolved";
        public static String ST_APPROVED = "Approved";
        #endregion Issue Status

        #region Filter information
        /// <summary>
        /// Some neighbouring fields are declared as String and others as string; both are the same
        /// System.String type.
        /// </summary>
        public static String TEXT_FILTERINFO_OR = "TEXT_FILTERINFO_OR";
        public static string TEXT_FILTERINFO_ACTIVE = "TEXT_FILTERINFO_ACTIVE";
        public static string TEXT_FILTERINFO_RESOLVED = "TEXT_FILTERINFO_RESOLVED";
        public static string TEXT_FILTERINFO_CLOSED = "TEXT_FILTERINFO_CLOSED";
        public static String ISSUE_FILTER_OF_TYPE = "ISSUE_FILTER_OF_TYPE";
        public static String ISSUE_FILTER_WITH_PRIORITY = "ISSUE_FILTER_WITH_PRIORITY";
        public static String ISSUE_FILTER_ASSIGNED_TO = "ISSUE_FILTER_ASSIGNED_TO";
        public static String ISSUE_FILTER_IN_MILESTONE = "ISSUE_FILTER_IN_MILESTONE";
        public static String ISSUE_FILTER_AND_AREA = "ISSUE_FILTER_AND_AREA";
        public static String ISSUE_FILTER_IN_AREA = "ISSUE_FILTER_IN_AREA";
        public static String ISSUE_FILTER_CREATED_BY = "ISSUE_FILTER_CREATED_BY";
        public static String ISSUE_FILTER_WITH_LABEL = "ISSUE_FILTER_WITH_LABEL";
        public static String ISSUE_FILTER_BEFORE_DEADLINE = "ISSUE_FILTER_BEFORE_DEADLINE";
        #endregion Filter information

        #region Context menu
        public static string GUI_MENU_OVERWRITE_PUBLISH = "GUI_MENU_OVERWRITE_PUBLISH";
        public static string GUI_MENU_PUT_ON_HOLD = "GUI_MENU_PUT_ON_HOLD";
        public static string GUI_MENU_ALLOW_PUBLISH = "GUI_MENU_ALLOW_PUBLISH";
        public static string GUI_MENU_PUBLISH_NOW = "GUI_MENU_PUBLISH_NOW";
        public static string GUI_MENU_DISCARD_RELOAD = "GUI_MENU_DISCARD_RELOAD";
        public static string GUI_MENU_RELOAD = "GUI_MENU_RELOAD";
        public static string GUI_MENU_NO_OPTIONS = "GUI_MENU_NO_OPTIONS";
        #endregion Context menu

        #region Filter Dialogue
        public static String ISSUE_FILTER_OR_STATUS = "ISSUE_FILTER_OR_STATUS";
        public static String ISSUE_FILTER_STATUS_ISSUES = "ISSUE_FILTER_STATUS_ISSUES";
        public static String ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM = "ISSUE_FILTER_STATUS_ISSUES_VISIBLE_FOR_TM";
        public static String TEXT_FILTERINFO_ALL_ISSUES = "TEXT_FILTERINFO_ALL_ISSUES";
        public static String TEXT_FILTERINFO_HIDE = "TEXT_FILTERINFO_HIDE";
        public static String TEXT_VISIBLE_FOR_ALL = "TEXT_VISIBLE_FOR_ALL";
        public static String TEXT_VISIBLE_FOR_YOU = "TEXT_VISIBLE_FOR_YOU";
        #endregion Filter Dialogue

        #region Settings
        #region Tab Email settings
        public static String STNG_EMAIL = "STNG_EMAIL";
        public static String STNG_EMAIL_NOTE = "STNG_EMAIL_NOTE";
        public static String STNG_PASSWORD = "STNG_PASSWORD";
        public static String STNG_ADDRESS = "STNG_ADDRESS";
        public static String STNG_PORT = "STNG_PORT";
        public static String STNG_USERNAME = "STNG_USERNAME";
        public static String STNG_TEST = "STNG_TEST";
        #endregion Tab Email settings

        #region Tab Proxy settings
        public static String STNG_PROXY_NOTE = "STNG_PROXY_NOTE";
        public static String STNG_PROXY_SERVER = "STNG_PROXY_SERVER";
        public static String STNG_ENABLE_PROXY_SERVER = "STNG_ENABLE_PROXY_SERVER";
        #endregion
        #region Tab View settings
        public static String GUI_LBL_PROJECTION_MODE = "GUI_LBL_PROJECTION_MODE";
        public static String GUI_LBL_COORDINATE_BASE = "GUI_LBL_COORDINATE_BASE";
        public static String GUI_STNG_GROUP_ZOOMTO = "GUI_STNG_GROUP_ZOOMTO";
        public static String GUI_STNG_GROUP_ZOOMTO_VIEWPOINT = "GUI_STNG_GROUP_ZOOMTO_VIEWPOINT";
        public static String GUI_VIEWPOINT_SURVERYPOINT = "GUI_VIEWPOINT_SURVERYPOINT";
        public static String GUI_VIEWPOINT_PROJECTBASEPOINT = "GUI_VIEWPOINT_PROJECTBASEPOINT";
        public static String GUI_VIEWPOINT_SHAREDCOORDS = "GUI_VIEWPOINT_SHAREDCOORDS";
        public static String GUI_LBL_STAY_ORTHO = "GUI_LBL_STAY_ORTHO";
        public static String GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION = "GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION";
        
        public static String GUI_STNG_VIEW = "GUI_STNG_VIEW";
        public static String GUI_LBL_VIEW_EXTENSION = "GUI_LBL_VIEW_EXTENSION";
        public static String GUI_LBL_VIEW_EXPLANATION = "GUI_LBL_VIEW_EXPLANATION";
        #endregion Tab View settings

        #region Connect tooltips
        public static String GUI_TLTP_TEST_CONNECTION = "GUI_TLTP_TEST_CONNECTION";
        #endregion Connect tooltips
        #region Project details tooltips
        public static String GUI_DISCARD_AND_RELOAD_PROJECT = "GUI_DISCARD_AND_RELOAD_PROJECT";
        public static String GUI_TLTP_DISCARD_AND_RELOAD_PROJECT = "GUI_TLTP_DISCARD_AND_RELOAD_PROJECT";
        public static String GUI_MENU_TOGGLE_AUTO_SYNC = "GUI_MENU_TOGGLE_AUTO_SYNC";
        public static String GUI_TLTP_MENU_TOGGLE_AUTO_SYNC = "GUI_TLTP_MENU_TOGGLE_AUTO_SYNC";
        #endregion
        #region Tab GENERAL settings
        /// <summary>
        /// Unlike the fields around them, all four in this region hold values that differ from
        /// their names, for example STNG_LANGUAGE for GUI_GRP_LANGUAGE, so their values cannot be
        /// derived from the field names.
        /// </summary>
        public static String GUI_GRP_LANGUAGE = "STNG_LANGUAGE";
        public static String GUI_LBL_LANGUAGE = "SETTINGS_LBL_LANGUAGES";
        public static String GUI_GRP_SYSTEM = "STNG_SYSTEM";
        public static String GUI_LBL_ALLOWSTATISTICSTRACKING = "SETTINGS_LBL_ALLOWSTATISTICSTRACKING";
        #endregion Tab GENERAL settings
        #endregion Settings
        #region Space
        public static String GUI_LBL_SPACE_URL = "GUI_LBL_SPACE_URL";
        public static String GUI_LBL_SPACE_URL_CUE = "GUI_LBL_SPACE_URL_CUE";
        #endregion Space

        #region ClashTest
        public static String GUI_LBL_PROJECT = "GUI_LBL_PROJECT";
        public static String GUI_LBL_PROJECTS = "GUI_LBL_PROJECTS";
        #endregion ClashTest

        #region Connect
        public static String GUI_FORGOT_PASSWORD = "GUI_FORGOT_PASSWORD"; // "Forgot your password?";
        public static String GUI_CONNECT = "GUI_CONNECT"; //"Connect & Retrieve";
        public static String GUI_DISCONNECT = "GUI_DISCONNECT"; //"Disconnect";
        public static String GUI_CONNECT2 = "GUI_CONNECT2"; //"Connect";

        public static String GUI_LBL_REMEMBER_ME = "GUI_LBL_REMEMBER_ME"; // "Remember me";
        public static String GUI_LOG_IN = "GUI_LOG_IN"; //"Log in";
        public static String GUI_LBL_SAVE_CONNECTION_TO_BCP_FILE = "GUI_LBL_SAVE_CONNECTION_TO_BCP_FILE"; //"Save JaltaTra connection to project";
        public static String GUI_LBL_CREATE_ACCOUNT = "GUI_LBL_CREATE_ACCOUNT"; //"Create account";
        public static String GUI_LBL_CURRENT_USER = "GUI_LBL_CURRENT_USER"; //  "Current user:";
        public static String GUI_LBL_SWITCH_USER = "GUI_LBL_SWITCH_USER"; // "Switch user:";

        #endregion Connect
        #region ZOOM: Information
        public static String GUI_INFO = "GUI_INFO";
        public static String LA_OK_ACTIVATE_BTN = "LA_OK_ACTIVATE_BTN"; //"Activate product"
        public static String LA_MESSAGE_TOKEN_BLOCKED = "LA_MESSAGE_TOKEN_BLOCKED";//"Token is blocked";

        // License dialog
        public static String TEXT_LICENSE_INFO1 = "TEXT_LICENSE_INFO1"; // "Application licensed until:";
        public static String TEXT_LICENSE_INFO2 = "TEXT_LICENSE_INFO2"; // "Your trial license period is about to expire, you can continue using the product after that by acquiring a license, please click the aquire a license to go directly do purchase your license.";
        public static String TEXT_LICENSE_INFO4 = "TEXT_LICENSE_INFO4"; // "Your trial license has expired, you can continue using the product after that by acquiring a license, please click the aquire a license to go directly do purchase your license.";

        // Version tab
        public static String INFO_LBL_API = "INFO_LBL_API";
        public static String INFO_LBL_WS = "INFO_LBL_WS";
        public static String INFO_LBL_DB = "INFO_LBL_DB";
        public static String TEXT_NOT_CONNECTED = "TEXT_NOT_CONNECTED";
        #endregion ZOOM: Information

        #region ZOOM Settings
        public static String INFO_VERSION_BUILD = "INFO_VERSION_BUILD";
        public static String GUI_SETTINGS = "GUI_SETTINGS";
        #endregion ZOOM Settings

        #region License
        public static String TEXT_LICENSE_WARNING_WILL_EXPIRE = "TEXT_LICENSE_WARNING_WILL_EXPIRE";
        public static String TEXT_LICENSE_WARNING_EXPIRED = "TEXT_LICENSE_WARNING_EXPIRED";
        public static String TEXT_LICENSE_INVALID_VERSION = "TEXT_LICENSE_INVALID_VERSION";
        public static String TEXT_LICENSE_INVALID_PC = "TEXT_LICENSE_INVALID_PC";
        public static String TEXT_LICENSE_CANT_VALIDATE = "TEXT_LICENSE_CANT_VALIDATE";
        public static String TEXT_LICENSE_CANT_VALIDATE_USER = "TEXT_LICENSE_CANT_VALIDATE_USER";

        // No license
        public static String TEXT_NO_LICENSE_MESSAGE = "TEXT_NO_LICENSE_MESSAGE";
        public static String TEXT_NO_LICENSE_BUTTON1 = "TEXT_NO_LICENSE_BUTTON1"; // "I have a license key for product activation:";
        public static String TEXT_NO_LICENSE_BUTTON2 = "TEXT_NO_LICENSE_BUTTON2"; // "I don't have a license key, so I want to get one. ";
        public static String TEXT_NO_LICENSE_BUTTON2A = "TEXT_NO_LICENSE_BUTTON2A"; // ", which I can then use to obtain my license key:";

        #endregion License

        #region Launch form
        public static String GUI_UPDATE_ISSUE = "GUI_UPDATE_ISSUE";
        public static String GUI_CONFLICT = "GUI_CONFLICT";
        public static String GUI_VIEW_IN_BC = "GUI_VIEW_IN_BC";
        public static String GUI_ISSUE_CHANGED = "GUI_ISSUE_CHANGED";
        public static String GUI_CHOOSE_ACTION = "GUI_CHOOSE_ACTION";
        public static String GUI_SAVE_CHANGES = "GUI_SAVE_CHANGES";
        public static String GUI_DISCARD_RELOAD_CHANGES = "GUI_DISCARD_RELOAD_CHANGES";
        public static String GUI_MENU_DISCARD = "GUI_MENU_DISCARD";
        public static String GUI_PUBLISH = "GUI_PUBLISH";
        public static String GUI_WARN_USER_TO_UPDATE_ZOOM = "GUI_WARN_USER_TO_UPDATE_ZOOM";
        #endregion Launch form

        #region ISSUE MANAGER

        // New issue
        public static String GUI_HELP = "GUI_HELP";
        public static String GUI_SAVE = "GUI_SAVE";
        public static String GUI_APPROVE = "GUI_APPROVE";
        public static String GUI_REJECT = "GUI_REJECT";
        public static String GUI_LBL_ISSUE_TITLE = "GUI_LBL_ISSUE_TITLE";
        public static String GUI_LBL_ISSUE_TITLE_PREFIX = "GUI_LBL_ISSUE_TITLE_PREFIX";
        public static String GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP = "GUI_LBL_ISSUE_TITLE_PREFIX_TOOLTIP";
        public static String GUI_LBL_ISSUE_DEADLINE = "GUI_LBL_ISSUE_DEADLINE";
        public static String GUI_LBL_ISSUE_DEADLINE_ON = "GUI_LBL_ISSUE_DEADLINE_ON";
        public static String GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER = "GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER";
        public static String GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE = "GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE";
        public static String GUI_LBL_ISSUE_APPROVAL = "GUI_LBL_ISSUE_APPROVAL";
        public static String GUI_LBL_ISSUE_VISIBILITY = "GUI_LBL_ISSUE_VISIBILITY";
        public static String GUI_LBL_ISSUE_DESCRIPTION = "GUI_LBL_ISSUE_DESCRIPTION";
        public static String GUI_LBL_ISSUE_ASSIGN = "GUI_LBL_ISSUE_ASSIGN";
        public static String GUI_LBL_ISSUE_VIEWPOINT = "GUI_LBL_ISSUE_VIEWPOINT";
        public static String GUI_REACTIVATE = "GUI_REACTIVATE";
        public static String GUI_REOPEN = "GUI_REOPEN";
        public static String GUI_RESOLVE = "GUI_RESOLVE";
        public static String GUI_RESOLVE_CLOSE = "GUI_RESOLVE_CLOSE";
        public static String GUI_LBL_INDICATE_REQUIRED = "GUI_LBL_INDICATE_REQUIRED";
        public static String GUI_LBL_NO_ISSUE_SELECTED = "GUI_LBL_NO_ISSUE_SELECTED";
        public static String GUI_LBL_QUICKED_ISSUE_TITLE = "GUI_LBL_QUICKED_ISSUE_TITLE";
        public static String GUI_LBL_QUICKED_MULTIISSUE_TITLE = "GUI_LBL_QUICKED_MULTIISSUE_TITLE";
        public static String GUI_ACTIVATE_ISSUE = "GUI_ACTIVATE_ISSUE";
        public static String GUI_LBL_QUICK_COMMENT = "GUI_LBL_QUICK_COMMENT";
        public static String GUI_LBL_COMMENT = "GUI_LBL_COMMENT";

        public static String GUI_LBL_NOTIFIERS = "GUI_LBL_NOTIFIERS";
        public static String GUI_LBL_SELECT_USERS_TO_NOTIFY = "GUI_LBL_SELECT_USERS_TO_NOTIFY";
        public static String GUI_LBL_VARIOUS_USERS_TO_NOTIFY = "GUI_LBL_VARIOUS_USERS_TO_NOTIFY";
        public static String GUI_LBL_COMPONENT_CHOOSE = "GUI_LBL_COMPONENT_CHOOSE";
        public static String GUI_LBL_SAVE_SELECTED = "GUI_LBL_SAVE_SELECTED";
        public static String GUI_LBL_SAVE_COLORED = "GUI_LBL_SAVE_COLORED";
        public static String TEXT_SELECT_DESELECT = "TEXT_SELECT_DESELECT";
        public static String TEXT_RECIPIENTS = "TEXT_RECIPIENTS";
        public static String TEXT_LABELS = "TEXT_LABELS";
        public static String TEXT_APPROVERS = "TEXT_APPROVERS";

        public static String GUI_TLTP_TAKE_SCREENSHOT = "GUI_TLTP_TAKE_SCREENSHOT";
        public static String GUI_TLTP_OPEN_IMAGE = "GUI_TLTP_OPEN_IMAGE";
        public static String GUI_TLTP_PASTE_IMAGE = "GUI_TLTP_PASTE_IMAGE";
        public static String GUI_TLTP_EDIT_IMAGE = "GUI_TLTP_EDIT_IMAGE";
        public static String GUI_TLTP_DELETE_VIEWPOINT = "GUI_TLTP_DELETE_VIEWPOINT";
        public static String GUI_TLTP_OVERRIDE_DEFAULT_VP = "GUI_TLTP_OVERRIDE_DEFAULT_VP";


        public static String GUI_ISSUE_FILTER = "GUI_ISSUE_FILTER";
        public static String GUI_RESET = "GUI_RESET";
        public static String GUI_DELETE = "GUI_DELETE";
        public static String GUI_LBL_SAVE_ISSUE_FILTER = "GUI_LBL_SAVE_ISSUE_FILTER";
        public static String GUI_LBL_SAVED_FILTERS = "GUI_LBL_SAVED_FILTERS";
        public static String GUI_LBL_SAVE_FILTER = "GUI_LBL_SAVE_FILTER";
        public static String GUI_FILTER_ACTIVE = "GUI_FILTER_ACTIVE";
        public static String GUI_FILTER_RESOLVED = "GUI_FILTER_RESOLVED";
        public static String GUI_FILTER_CLOSED = "GUI_FILTER_CLOSED";
        public static String GUI_FILTER_NOT_VISIBLE_FOR_ALL = "GUI_FILTER_NOT_VISIBLE_FOR_ALL";
        public static String GUI_FILTER_SHOW_IN_LIST = "GUI_FILTER_SHOW_IN_LIST";
        public static String GUI_FILTER_TO_APPROVE = "GUI_FILTER_TO_APPROVE";
        public static String GUI_LBL_ISSUE_TYPE = "GUI_LBL_ISSUE_TYPE";
        public static String GUI_LBL_ISSUE_PRIORITY = "GUI_LBL_ISSUE_PRIORITY";
        public static String GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER = "GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER";
        public static String GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER = "GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER";
        public static String GUI_LBL_ISSUE_AREA = "GUI_LBL_ISSUE_AREA";
        public static String GUI_LBL_ISSUE_ASSIGNED = "GUI_LBL_ISSUE_ASSIGNED";
        public static String GUI_LBL_ISSUE_MILESTONE = "GUI_LBL_ISSUE_MILESTONE";
        public static String GUI_LBL_ISSUE_BEFORE_DEADLINE = "GUI_LBL_ISSUE_BEFORE_DEADLINE";
        public static String GUI_LBL_ISSUE_LABEL = "GUI_LBL_ISSUE_LABEL";
        public static String ISSUE_LBL_LABELS_TITLE = "ISSUE_LBL_LABELS_TITLE";
        public static String GUI_LBL_ISSUE_CREATOR = "GUI_LBL_ISSUE_CREATOR";

        public static String GUI_VIEWPOINT_INFO = "GUI_VIEWPOINT_INFO";

        public static String GUI_COLUMN_IFC_GUID = "GUI_COLUMN_IFC_GUID";
        public static String GUI_COLUMN_VISIBLE = "GUI_COLUMN_VISIBLE";
        public static String GUI_COLUMN_SELECTED = "GUI_COLUMN_SELECTED";
        public static String GUI_COLUMN_COLOR = "GUI_COLUMN_COLOR";
        public static String GUI_COLUMN_IFC_TYPE = "GUI_COLUMN_IFC_TYPE";
        public static String GUI_CHECK_COMPONENTS = "GUI_CHECK_COMPONENTS";
        public static String GUI_LBL_IFC_GUID_COPY = "GUI_LBL_IFC_GUID_COPY";
        public static String GUI_LBL_REVIT_ID_COPY = "GUI_LBL_REVIT_ID_COPY";

        public static String GUI_COLUMN_NR = "GUI_COLUMN_NR";
        public static String GUI_COLUMN_MODIFIED = "GUI_COLUMN_MODIFIED";
        public static String GUI_COLUMN_TITLE = "GUI_COLUMN_TITLE";
        public static String GUI_COLUMN_ASSIGNED = "GUI_COLUMN_ASSIGNED";
        public static String GUI_COLUMN_STATUS = "GUI_COLUMN_STATUS";
        public static String GUI_COLUMN_ACTION = "GUI_COLUMN_ACTION";
        public static String GUI_COLUMN_FAVORITES = "GUI_COLUMN_FAVORITES";
        public static String GUI_COLUMN_CREATED = "GUI_COLUMN_CREATED";
        public static String GUI_COLUMN_COMMENT = "GUI_COLUMN_COMMENT";
        public static String GUI_COLUMN_AUTHOR = "GUI_COLUMN_AUTHOR";
        public static String GUI_COLUMN_SNAPSHOT = "GUI_COLUMN_SNAPSHOT";

        /// <summary>
        /// Red, yellow and green each appear in four groups: show, set, reset and filter.
        /// iFilterFavoriteIdx further down numbers them 0, 1 and 2 in that same colour order.
        /// </summary>
        public static String GUI_MENU_SHOW_RED_FAVORITES = "GUI_MENU_SHOW_RED_FAVORITES";
        public static String GUI_MENU_SHOW_YELLOW_FAVORITES = "GUI_MENU_SHOW_YELLOW_FAVORITES";
        public static String GUI_MENU_SHOW_GREEN_FAVORITES = "GUI_MENU_SHOW_GREEN_FAVORITES";

        public static String GUI_MENU_SET_RED_FAVORITE = "GUI_MENU_SET_RED_FAVORITE";
        public static String GUI_MENU_SET_YELLOW_FAVORITE = "GUI_MENU_SET_YELLOW_FAVORITE";
        public static String GUI_MENU_SET_GREEN_FAVORITE = "GUI_MENU_SET_GREEN_FAVORITE";

        public static String GUI_MENU_RESET_RED_FAVORITE = "GUI_MENU_RESET_RED_FAVORITE";
        public static String GUI_MENU_RESET_YELLOW_FAVORITE = "GUI_MENU_RESET_YELLOW_FAVORITE";
        public static String GUI_MENU_RESET_GREEN_FAVORITE = "GUI_MENU_RESET_GREEN_FAVORITE";

        public static String GUI_FILTER_RED_FAVORITES = "GUI_FILTER_RED_FAVORITES";
        public static String GUI_FILTER_YELLOW_FAVORITES = "GUI_FILTER_YELLOW_FAVORITES";
        public static String GUI_FILTER_GREEN_FAVORITES = "GUI_FILTER_GREEN_FAVORITES";

        public static String TEXT_NOT_CHECKED = "TEXT_NOT_CHECKED";
        public static String TEXT_COMPONENT_NOT_FOUND = "TEXT_COMPONENT_NOT_FOUND";
        /// <summary>
        /// These come in pairs that share a stem and end in _S or _P, for components, clipping
        /// planes, annotations and lines.
        /// </summary>
        public static String TEXT_COMPONENT_LC_S = "TEXT_COMPONENT_LC_S";
        public static String TEXT_COMPONENT_LC_P = "TEXT_COMPONENT_LC_P";
        public static String TEXT_CLIPPING_PLANE_LC_S = "TEXT_CLIPPING_PLANE_LC_S";
        public static String TEXT_CLIPPING_PLANE_LC_P = "TEXT_CLIPPING_PLANE_LC_P";
        public static String TEXT_ANNOTATION_LC_S = "TEXT_ANNOTATION_LC_S";
        public static String TEXT_ANNOTATION_LC_P = "TEXT_ANNOTATION_LC_P";
        public static String TEXT_LINE_LC_S = "TEXT_LINE_LC_S";
        public static String TEXT_LINE_LC_P = "TEXT_LINE_LC_P";
        public static String TEXT_VISIBLE_LC = "TEXT_VISIBLE_LC";
        public static String TEXT_SELECTED_LC = "TEXT_SELECTED_LC";
        public static String TEXT_COLORED_LC = "TEXT_COLORED_LC";

        public static String GUI_BIG_SNAPSHOT = "GUI_BIG_SNAPSHOT";

        public static String GUI_EDIT_ISSUE = "GUI_EDIT_ISSUE";
        public static String GUI_EDIT_N_ISSUES = "GUI_EDIT_N_ISSUES";
        public static String GUI_VIEW_ISSUE = "GUI_VIEW_ISSUE";
        public static String GUI_RESOLVE_ISSUE = "GUI_RESOLVE_ISSUE";
        public static String GUI_CLOSE_ISSUE = "GUI_CLOSE_ISSUE";
        public static String GUI_REACTIVATE_ISSUE = "GUI_REACTIVATE_ISSUE";
        public static String GUI_REOPEN_ISSUE = "GUI_REOPEN_ISSUE";

        public static String TEXT_STATUS_CHANGED_NOT_PUBLISHED = "TEXT_STATUS_CHANGED_NOT_PUBLISHED";

        public static String GUI_LBL_OFFLINE_PROJECT = "GUI_LBL_OFFLINE_PROJECT";
        public static String GUI_ADD_ISSUE = "GUI_ADD_ISSUE";
        public static String TEXT_NEW_ISSUE_ERROR = "TEXT_NEW_ISSUE_ERROR";
        public static String GUI_LIST = "GUI_LIST";
        public static String GUI_SMALL = "GUI_SMALL";
        public static String GUI_MEDIUM = "GUI_MEDIUM";
        public static String GUI_LARGE = "GUI_LARGE";
        public static String TEXT_BCF_MANAGER_NOT_UP_TO_DATE = "TEXT_BCF_MANAGER_NOT_UP_TO_DATE";
        public static String TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION = "TEXT_BCF_MANAGER_DOWNLOAD_NEW_VERSION";
        public static String TEXT_SAVE_ISSUES_ERROR = "TEXT_SAVE_ISSUES_ERROR";
        public static String GUI_OK = "GUI_OK";
        public static String GUI_IMPORT = "GUI_IMPORT";
        public static String GUI_ALL = "GUI_ALL";
        public static String GUI_YES = "GUI_YES";
        public static String GUI_NO = "GUI_NO";
        public static String GUI_CANCEL = "GUI_CANCEL";
        public static String GUI_CLOSE = "GUI_CLOSE";
        public static String GUI_MOREINFO = "GUI_MOREINFO";
        public static String GUI_INSTALL = "GUI_INSTALL";
        public static String GUI_NEXT = "GUI_NEXT";

        public static String GUI_UNASSIGNED = "GUI_UNASSIGNED";
        public static String GUI_OFFLINE = "GUI_OFFLINE";

        public static String TEXT_ERROR_CREATING_SNAPSHOT = "TEXT_ERROR_CREATING_SNAPSHOT";

        public static String ERROR_TEXT_COULD_NOT_OPEN_PROJECT = "ERROR_TEXT_COULD_NOT_OPEN_PROJECT";

        public static String TEXT_DELETE_ISSUE_QUESTION = "TEXT_DELETE_ISSUE_QUESTION";
        public static String TEXT_DELETE_ISSUES_QUESTION = "TEXT_DELETE_ISSUES_QUESTION";
        public static String ERROR_TEXT_COULD_NOT_DELETE_ISSUE = "ERROR_TEXT_COULD_NOT_DELETE_ISSUE";
        public static String TEXT_DELETE_COMMENT_QUESTION = "TEXT_DELETE_COMMENT_QUESTION";
        public static String ERROR_TEXT_COULD_NOT_DELETE_COMMENT = "ERROR_TEXT_COULD_NOT_DELETE_COMMENT";

        public static String TEXT_CONNECT_TEXT_OK = "TEXT_CONNECT_TEXT_OK";
        public static String TEXT_CONNECT_PROXY_TEXT_OK = "TEXT_CONNECT_PROXY_TEXT_OK";
        public static String TEXT_COULD_NOT_CONNECT_AUTH_1 = "TEXT_COULD_NOT_CONNECT_AUTH_1";

        public static String TEXT_PROJECT_PUBLISH_ERROR_CONN = "TEXT_PROJECT_PUBLISH_ERROR_CONN";
        public static String TEXT_PROJECT_PUBLISH_ERROR_MODIFIED = "TEXT_PROJECT_PUBLISH_ERROR_MODIFIED";
        public static String TEXT_PROJECT_PUBLISH_ERROR_INACTIVE = "TEXT_PROJECT_PUBLISH_ERROR_INACTIVE";
        public static String TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED = "TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED";
        public static String TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED = "TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED";
        public static String TEXT_PUBLISH_ERROR_ASSIGN = "TEXT_PUBLISH_ERROR_ASSIGN";
        public static String TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN = "TEXT_PUBLISH_ERROR_ASSIGN_UNKNOWN";
        public static String TEXT_AREA = "TEXT_AREA";
        public static String TEXT_MILESTONE = "TEXT_MILESTONE";
        public static String TEXT_ISSUE_TYPE = "TEXT_ISSUE_TYPE";
        public static String TEXT_VISIBILITY_TYPE = "TEXT_VISIBILITY_TYPE";
        public static String TEXT_CUSTOM_FIELD = "TEXT_CUSTOM_FIELD";
        public static String GUI_LBL_CUSTOM_ONE = "GUI_LBL_CUSTOM_ONE";
        public static String GUI_LBL_CUSTOM_TWO = "GUI_LBL_CUSTOM_TWO";
        public static String GUI_LBL_CUSTOM_THREE = "GUI_LBL_CUSTOM_THREE";
        public static String GUI_LBL_CUSTOM_FOUR = "GUI_LBL_CUSTOM_FOUR";

        public static String GUI_COMMENTS = "GUI_COMMENTS";

        public static String GUI_LBL_DETAILS = "GUI_LBL_DETAILS";

        public static String GUI_FIELD_VALUE_VARIES = "GUI_FIELD_VALUE_VARIES";

        #region Issue Manager Column stuff
        public static String GUI_ISSUE_COLUMN_MENU_HEADER = "GUI_ISSUE_COLUMN_MENU_HEADER";
        public static String GUI_ISSUE_COLUMN_MENU_RESETITEM = "GUI_ISSUE_COLUMN_MENU_RESETITEM";
        public static String GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS = "GUI_ISSUE_COLUMN_MENU_RESIZECOLUMNS";
        #endregion Issue Manager Column stuff

        #region Publish

        public static String TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE = "TEXT_PUBLISH_ERROR_NOT_VALID_ANYMORE";
        public static String TEXT_PUBLISH_ERROR_ISSUE_LABELS = "TEXT_PUBLISH_ERROR_ISSUE_LABELS";
        public static String TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS = "TEXT_PUBLISH_ERROR_ISSUE_CLOSE_RIGHTS";
        public static String TEXT_PUBLISH_ERROR_SINGLE_ISSUE = "TEXT_PUBLISH_ERROR_SINGLE_ISSUE";
        public static String TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN = "TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN";
        public static String TEXT_REFRESH_ERROR = "TEXT_REFRESH_ERROR";
        public static String TEXT_REFRESH_ERROR_CONN = "TEXT_REFRESH_ERROR_CONN";
        #endregion Publish

        #region Tooltips

        public static String TEXT_RECENT_JALTATRA_PROJECTS = "TEXT_RECENT_JALTATRA_PROJECTS";
        public static String TEXT_RECENT_BCF_FILES = "TEXT_RECENT_BCF_FILES";

        #region Reload
        public static String TEXT_RELOAD_ERROR_SINGLE_ISSUE = "TEXT_RELOAD_ERROR_SINGLE_ISSUE";
        public static String TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN = "TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN";
        public static String TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED = "TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED";
        #endregion Reload

        public static String TEXT_MULTI_EDIT_ONLINE = "TEXT_MULTI_EDIT_ONLINE";
        #endregion Tooltips

        public static String GUI_EMPTY_TEXT = "GUI_EMPTY_TEXT";

        #endregion ISSUE MANAGER

        public static String TEXT_LICENSE_MANAGER_START_ERROR = "TEXT_LICENSE_MANAGER_START_ERROR";

        public static String TEXT_NEW_VIEWPOINT_ERROR = "TEXT_NEW_VIEWPOINT_ERROR";

        public static String TEXT_SAVE_CHANGES_LOST = "TEXT_SAVE_CHANGES_LOST";

        public static String TEXT_QUESTION_CONTINUE = "TEXT_QUESTION_CONTINUE";

        public static String TEXT_SAVE_CHANGES_ONLINE = "TEXT_SAVE_CHANGES_ONLINE";
        public static String TEXT_SAVE_CHANGES_OFFLINE = "TEXT_SAVE_CHANGES_OFFLINE";

        public static String TEXT_ALL_ELEMENTS_TO_VIEWPOINT = "TEXT_ALL_ELEMENTS_TO_VIEWPOINT";
        public static String TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT = "TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT";
        public static String TEXT_DOWNLOAD_ALL_COMPONENTS = "TEXT_DOWNLOAD_ALL_COMPONENTS";
        public static String TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO = "TEXT_DOWNLOAD_ALL_COMPONENTS_CHOOSE_NO";

        public static String TEXT_WRONG_VIEW_DATA = "TEXT_WRONG_VIEW_DATA";

        public static String TEXT_2D_EMPTY_VIEWNAME = "TEXT_2D_EMPTY_VIEWNAME";
        public static String TEXT_NO_VIEWPOINT = "TEXT_NO_VIEWPOINT";
        public static String TEXT_NO_DEFAULT_VIEWPOINT = "TEXT_NO_DEFAULT_VIEWPOINT";

        #region File menu settings
        public static String GUI_IMPORT_BCF_FILE = "GUI_IMPORT_BCF_FILE";
        public static String GUI_EXPORT_BCF_FILE = "GUI_EXPORT_BCF_FILE";

        public static String GUI_EXPORT_BCF_UNAVAILABLE = "GUI_EXPORT_BCF_UNAVAILABLE";
        #endregion File menu settings

        #region Tooltips
        public static String GUI_TLTP_ADD_NEW_ISSUE = "GUI_TLTP_ADD_NEW_ISSUE";
        public static String GUI_TLTP_DELETE_SELECTED_ISSUE = "GUI_TLTP_DELETE_SELECTED_ISSUE";
        public static String GUI_TLTP_DELETE_SELECTED_COMMENT = "GUI_TLTP_DELETE_SELECTED_COMMENT";

        public static String GUI_TLTP_CONNECT = "GUI_TLTP_CONNECT";
        public static String GUI_SYNC_PROJECT = "GUI_SYNC_PROJECT";


        public static String GUI_TLTP_SHOW_FILTER_DIALOG = "GUI_TLTP_SHOW_FILTER_DIALOG";

        public static String GUI_TLTP_OPEN_INFO = "GUI_TLTP_OPEN_INFO";
        public static String GUI_TLTP_OPEN_SETTINGS = "GUI_TLTP_OPEN_SETTINGS";
        public static String GUI_TLTP_OPEN_HELP = "GUI_TLTP_OPEN_HELP";

        public static String GUI_TLTP_SHOW_BCF_OPTIONS = "GUI_TLTP_SHOW_BCF_OPTIONS";
        public static String GUI_TLTP_SEARCH_ISSUE = "GUI_TLTP_SEARCH_ISSUE";
        public static String GUI_TLTP_FILTER_INFO = "GUI_TLTP_FILTER_INFO";
        public static String GUI_TLTP_ZOOM_INFO = "GUI_TLTP_ZOOM_INFO";
        public static String GUI_TLTP_QUICK_ZOOM = "GUI_TLTP_QUICK_ZOOM";
        public static String GUI_TLTP_FILTER_MILESTONE = "GUI_TLTP_FILTER_MILESTONE";
        public static String GUI_TLTP_FILTER_AREA = "GUI_TLTP_FILTER_AREA";
        public static String GUI_TLTP_FILTER_LABEL = "GUI_TLTP_FILTER_LABEL";
        public static String GUI_TLTP_FILTER_TYPE = "GUI_TLTP_FILTER_TYPE";
        public static String GUI_TLTP_FILTER_ASSIGNED = "GUI_TLTP_FILTER_ASSIGNED";
        public static String GUI_TLTP_FILTER_CREATOR = "GUI_TLTP_FILTER_CREATOR";
        public static String GUI_TLTP_FILTER_PRIORITY = "GUI_TLTP_FILTER_PRIORITY";

        public static String GUI_TLTP_NO_CHANGES = "GUI_TLTP_NO_CHANGES";
        #endregion Tooltips

        #region Error messages
        /// <summary>
        /// Public like the other messages: the dialogs show it too. The same applies to
        /// TEXT_NO_ASSIGNED_PROJECTS below.
        /// </summary>
        public static String TEXT_ERROR_INTERNAL = "TEXT_ERROR_INTERNAL";

        public static String TEXT_NO_ASSIGNED_PROJECTS = "TEXT_NO_ASSIGNED_PROJECTS";

        public static String TEXT_ERROR_OPENING_ONLINE_PROJECT = "TEXT_ERROR_OPENING_ONLINE_PROJECT";

        public static String TEXT_ERROR_CREATING_OFFLINE_PROJECT = "TEXT_ERROR_CREATING_OFFLINE_PROJECT";

        public static String TEXT_PROJECT_READONLY = "TEXT_PROJECT_READONLY";

        public static String TEXT_ERROR_NO_ASSIGNABLE_USERS = "TEXT_ERROR_NO_ASSIGNABLE_USERS";


        public static String TEXT_OPEN_FILE_INVALID = "TEXT_OPEN_FILE_INVALID";

        public static String TEXT_OPEN_FILE_MOVED_OR_DELETED = "TEXT_OPEN_FILE_MOVED_OR_DELETED";
        public static String TEXT_CREATE_UNZIP_FOLDER_FAILED = "TEXT_CREATE_UNZIP_FOLDER_FAILED";
        public static String TEXT_OPEN_FILE_ISSUE_FAILED = "TEXT_OPEN_FILE_ISSUE_FAILED";
        public static String TEXT_OPEN_FILE_ISSUES_FAILED = "TEXT_OPEN_FILE_ISSUES_FAILED";

        #endregion Error messages


        public static String GUI_TLTP_DOUBLECLICK_TO_EDIT = "GUI_TLTP_DOUBLECLICK_TO_EDIT";
        public static String GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO = "GUI_TLTP_DOUBLECLICK_TO_ZOOM_TO";
        public static String GUI_TLTP_RESIZE_CLICK = "GUI_TLTP_RESIZE_CLICK";


        public static String GUI_TLTP_ZOOM_SNAPSHOT = "GUI_TLTP_ZOOM_SNAPSHOT";
        public static String GUI_TLTP_ADD_NEW_COMMENT = "GUI_TLTP_ADD_NEW_COMMENT";

        #region Create snapshot
        public static String TEXT_ERROR_CREATING_SNAPSHOT2 = "TEXT_ERROR_CREATING_SNAPSHOT2";
        public static String TEXT_ERROR_EDITING_SNAPSHOT = "TEXT_ERROR_EDITING_SNAPSHOT";
        public static String TEXT_ERROR_LOADING_SNAPSHOT = "TEXT_ERROR_LOADING_SNAPSHOT";
        public static String TEXT_ERROR_READING_SNAPSHOT = "TEXT_ERROR_READING_SNAPSHOT";
        public static String TEXT_ERROR_PASTING_SNAPSHOT = "TEXT_ERROR_PASTING_SNAPSHOT";
        public static String TEXT_FILTER_IMAGE_FILES = "TEXT_FILTER_IMAGE_FILES";
        /// <summary>
        /// Starts with '|', so this is only the pattern half of a file-dialog filter and needs
        /// description text in front: a description D gives D + this string. The patterns after the
        /// bar are separated by semicolons.
        /// </summary>
        public static String FILTER_IMAGE_FILES = "|*.png;*jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff";
        #endregion Create snapshot

        #region BCF API error messages
        public static string ERROR_JALTATRA_CONNECT_JOIN = "ERROR_JALTATRA_CONNECT_JOIN"; //"An error has occurred when trying to connect to JaltaTra cloud. Check your internet connection and try again.";
        public static string ERROR_JALTATRA_CONNECT = "ERROR_JALTATRA_CONNECT"; //"An error has occurred when trying to connect to <0>. Check your internet connection and try again.";
        public static string ERROR_JALTATRA_CONNECT_GENERIC = "ERROR_JALTATRA_CONNECT_GENERIC"; //"An error has occurred when trying to connect to JaltaTra cloud. Check your internet connection and try again.";
        public static string ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND = "ERROR_JALTATRA_ISSUE_COULD_NOT_BE_FOUND"; //"Update issue failed. The issue could not be found.";

        #region Auth error
        public static string ERROR_JALTATRA_AUTHENTICATION = "ERROR_JALTATRA_AUTHENTICATION"; //"Authentication failed";
        public static string ERROR_JALTATRA_AUTHENTICATION_JOIN = "ERROR_JALTATRA_AUTHENTICATION_JOIN"; //"Authentication failed";
        #endregion

        public static string ERROR_JALTATRA_CONNECT_INTERFACE = "ERROR_JALTATRA_CONNECT_INTERFACE"; //"Unable to connect to JaltaTra cloud.";
        public static string ERROR_JALTATRA_INVALID_TOKEN = "ERROR_JALTATRA_INVALID_TOKEN"; //"The authentication token expired before it was able to be processed. Please log out and back into the plugin.";
        public static string ERROR_JALTATRA_NO_SERVER = "ERROR_JALTATRA_NO_SERVER"; //"The JaltaTra Zoom API cannot find the connected JaltaTra Cloud server. Please connect to a new JaltaTra server.";
        public static string ERROR_JALTATRA_INVALID_SERVER = "ERROR_JALTATRA_INVALID_SERVER"; //"Cannot connect to the JaltaTra API on your server:";
        public static string ERROR_JALTATRA_UNRECOGNIZED = "ERROR_JALTATRA_UNRECOGNIZED"; //"The following unrecognized error has occurred, which cannot be recovered from:";
        public static string ERROR_JALTATRA_CLIENT_CONFIG = "ERROR_JALTATRA_CLIENT_CONFIG"; //"Client configuration error. Some must-have configurations of client side used for B+Z API connection are not properly set: ";

        #endregion

        #region Internal error message constants
        public static string ERROR_DATAMODEL_UNKNOWN = "ERROR_DATAMODEL_UNKNOWN";
        public static string ERROR_UNKNOWN = "ERROR_UNKNOWN";
        #endregion

        #region Component IFC options
        public static String TEXT_COMPONENT_OPTION_VISIBLE = "TEXT_COMPONENT_OPTION_VISIBLE";
        public static String TEXT_COMPONENT_OPTION_HIDDEN = "TEXT_COMPONENT_OPTION_HIDDEN";
        public static String TEXT_COMPONENT_OPTION_AUTO = "TEXT_COMPONENT_OPTION_AUTO";
        public static String TEXT_COMPONENT_OPTION_SELECTED = "TEXT_COMPONENT_OPTION_SELECTED";
        public static String TEXT_COMPONENT_OPTION_NONE = "TEXT_COMPONENT_OPTION_NONE";
        #endregion Component IFC options

        #region Icon tooltips
        /// <summary>
        /// Labels and tooltips for the add-viewpoint and zoom-to choices come in pairs that share a
        /// stem, such as GUI_ADDVP_LBL_CAMERAONLY and GUI_ADDVP_TTIP_CAMERAONLY. The paste-image
        /// and open-image labels have no tooltip partner.
        /// </summary>
        public static String GUI_ADDVP_TTIP_TEXT = "GUI_ADDVP_TTIP_TEXT";

        public static String GUI_ZOOMTO_TTIP_TEXT = "GUI_ZOOMTO_TTIP_TEXT";

        public static String GUI_ADDVP_LBL_PASTEIMAGE = "GUI_ADDVP_LBL_PASTEIMAGE";
        public static String GUI_ADDVP_LBL_OPENIMAGE = "GUI_ADDVP_LBL_OPENIMAGE";

        public static String GUI_ADDVP_LBL_CAMERAONLY = "GUI_ADDVP_LBL_CAMERAONLY";

        public static String GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN = "GUI_ADDVP_LBL_AUTOVISIBLEHIDDEN";
        public static String GUI_ADDVP_LBL_VISIBLECOMPS = "GUI_ADDVP_LBL_VISIBLECOMPS";
        public static String GUI_ADDVP_LBL_HIDDENCOMPS = "GUI_ADDVP_LBL_HIDDENCOMPS";
        public static String GUI_ADDVP_LBL_SELECTEDCOMPS = "GUI_ADDVP_LBL_SELECTEDCOMPS";
        public static String GUI_ADDVP_LBL_SAVESELECTION = "GUI_ADDVP_LBL_SAVESELECTION";
        public static String GUI_ADDVP_LBL_SAVECOLOROVERRIDE = "GUI_ADDVP_LBL_SAVECOLOROVERRIDE";

        public static String GUI_ZOOMTO_LBL_SMART = "GUI_ZOOMTO_LBL_SMART";
        public static String GUI_ZOOMTO_LBL_FULL = "GUI_ZOOMTO_LBL_FULL";
        public static String GUI_ZOOMTO_LBL_QUICK = "GUI_ZOOMTO_LBL_QUICK";


        public static String GUI_ADDVP_TTIP_CAMERAONLY = "GUI_ADDVP_TTIP_CAMERAONLY";

        public static String GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN = "GUI_ADDVP_TTIP_AUTOVISIBLEHIDDEN";
        public static String GUI_ADDVP_TTIP_VISIBLECOMPS = "GUI_ADDVP_TTIP_VISIBLECOMPS";
        public static String GUI_ADDVP_TTIP_HIDDENCOMPS = "GUI_ADDVP_TTIP_HIDDENCOMPS";
        public static String GUI_ADDVP_TTIP_SELECTEDCOMPS = "GUI_ADDVP_TTIP_SELECTEDCOMPS";
        public static String GUI_ADDVP_TTIP_SAVESELECTION = "GUI_ADDVP_TTIP_SAVESELECTION";
        public static String GUI_ADDVP_TTIP_SAVECOLOROVERRIDE = "GUI_ADDVP_TTIP_SAVECOLOROVERRIDE";

        public static String GUI_ZOOMTO_TTIP_SMART = "GUI_ZOOMTO_TTIP_SMART";
        public static String GUI_ZOOMTO_TTIP_FULL = "GUI_ZOOMTO_TTIP_FULL";
        public static String GUI_ZOOMTO_TTIP_QUICK = "GUI_ZOOMTO_TTIP_QUICK";
        #endregion Icon tooltips

        #region New JaltaTra Issue Manager
        #region List Issue Manager
        public static String TEXT_STATUS = "TEXT_STATUS";
        public static String TEXT_LIST_MESSAGE_TO_APPROVE = "TEXT_LIST_MESSAGE_TO_APPROVE";
        public static String TEXT_LIST_MESSAGE_APPROVED = "TEXT_LIST_MESSAGE_APPROVED";
        public static String TEXT_LIST_MESSAGE_DISAPPROVED = "TEXT_LIST_MESSAGE_DISAPPROVED";
        #endregion List Issue Manager
        #endregion New JaltaTra Issue Manager

        #region Viewpoint capture notifications
        public static String COMPONENTS_NOT_ALL_FOUND = "COMPONENTS_NOT_ALL_FOUND";
        public static String COMPONENTS_NONE_FOUND = "COMPONENTS_NONE_FOUND";
        public static string GUI_TLTP_COMPONENT_COLOR = "GUI_TLTP_COMPONENT_COLOR";

        #endregion Viewpoint capture notifications

        #region Viewpoint info dialog
        public static String GUI_TLTP_SHOW_VIEWPOINT_INFO = "GUI_TLTP_SHOW_VIEWPOINT_INFO";

        public static String TEXT_ONLY_3D = "TEXT_ONLY_3D";
        #endregion Viewpoint info dialog

        #region Issue display options
        public static String GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW = "GUI_TLTP_SWITCH_BETWEEN_LIST_TILE_VIEW";

        public static String TEXT_VIEWPOINT_INFO_NO_VIEWPOINT = "TEXT_VIEWPOINT_INFO_NO_VIEWPOINT";
        public static String TEXT_VIEWPOINT_INFO_NO_CAMERA = "TEXT_VIEWPOINT_INFO_NO_CAMERA";
        public static String TEXT_VIEWPOINT_INFO_ORTHO_CAM = "TEXT_VIEWPOINT_INFO_ORTHO_CAM";
        public static String TEXT_VIEWPOINT_INFO_PERSP_CAM = "TEXT_VIEWPOINT_INFO_PERSP_CAM";
        public static String TEXT_VIEWPOINT_INFO_2D = "TEXT_VIEWPOINT_INFO_2D";

        public static String TEXT_SWITCH_ORTHO_TO_PERS = "TEXT_SWITCH_ORTHO_TO_PERS";

        public static String TEXT_SWITCH_PERS_TO_ORTHO = "TEXT_SWITCH_PERS_TO_ORTHO";

        public static String TEXT_COLORED_COMPONENTS_AS_SELECTED = "TEXT_COLORED_COMPONENTS_AS_SELECTED";
        public static String TEXT_COMPONENTS_NOT_FOUND = "TEXT_COMPONENTS_NOT_FOUND";
        #endregion Issue display options

        public static String GUI_LBL_ISSUE_DESCRIPTION_PREFIX = "GUI_LBL_ISSUE_DESCRIPTION_PREFIX";

        public static string GUI_LBL_CREATE_COMMENTS = "GUI_LBL_CREATE_COMMENTS";
        public static string GUI_LBL_CREATE_VIEWPOINTS = "GUI_LBL_CREATE_VIEWPOINTS";

        #region Settings - Import language files
        /// <summary>
        /// Its value, STNG_APP_NEED_RESTART_LANG_CHANGE, differs from the field name, while the
        /// _HOST variant on the next line keeps its own name.
        /// </summary>
        public static string TEXT_LANGUAGE_HAS_CHANGED = "STNG_APP_NEED_RESTART_LANG_CHANGE";
        public static string TEXT_LANGUAGE_HAS_CHANGED_HOST = "TEXT_LANGUAGE_HAS_CHANGED_HOST";

        public static string SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST = "SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST";
        public static string SETTINGS_IMPORT_LANGUAGE_INVALID_FILE = "SETTINGS_IMPORT_LANGUAGE_INVALID_FILE";
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE = "SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE";
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING = "SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING";
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND = "SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND";
        public static string SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE = "SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE";
        #endregion Settings - Import language files

        #region Clash Test & Detections

        //#############################################################
        //#######################  MENU  #############################
        //#############################################################
        public static string GUI_CLEAR_MENU = "GUI_CLEAR_MENU";

        //#############################################################
        //####################  COMPONENTS  ###########################
        //#############################################################
        #region New group conflicts
        public static String GUI_CLASH = "GUI_CLASH";
        public static String GUI_CLASHES = "GUI_CLASHES";
        public static String GUI_CLASH_IMPORT_TITLE_ISSUE = "GUI_CLASH_IMPORT_TITLE_ISSUE";
        public static String GUI_CLASH_IMPORT_TITLE_N_ISSUES = "GUI_CLASH_IMPORT_TITLE_N_ISSUES";
        public static String GUI_CLASH_IMPORT_NOTE = "GUI_CLASH_IMPORT_NOTE";

        public static String GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME = "GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME";
        public static String GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP = "GUI_CONFLICT_IMPORT_CONFLICT_RESULT_NAME_TOOLTIP";
        public static String GUI_CONFLICT_IMPORT_RULE_NAME = "GUI_CONFLICT_IMPORT_RULE_NAME";
        public static String GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP = "GUI_CONFLICT_IMPORT_RULE_NAME_TOOLTIP";

        public static String GUI_CLASH_IMPORT_COMPONENTS_NAMES = "GUI_CLASH_IMPORT_COMPONENTS_NAMES";
        public static String GUI_CLASH_IMPORT_STOREY = "GUI_CLASH_IMPORT_STOREY";
        public static String GUI_CLASH_IMPORT_NEAREST_GRID = "GUI_CLASH_IMPORT_NEAREST_GRID";
        public static String GUI_CLASH_IMPORT_NEAREST_SPACE = "GUI_CLASH_IMPORT_NEAREST_SPACE";

        public static String GUI_CLASH_IMPORT_GENERATE = "GUI_CLASH_IMPORT_GENERATE";
        #endregion

        #endregion Clash Test

        #region IDS for JaltaTra ZOOM

        public static String GUI_ISSUES = "GUI_ISSUES";

        #region IDS Palette

        public static string GUI_IDS_PALETTE_DISCONNECTED = "GUI_IDS_PALETTE_DISCONNECTED";
        public static string GUI_IDS_PALETTE_HEADER = "GUI_IDS_PALETTE_HEADER";
        public static string GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT = "GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT";

        public static string GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION = "GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION";

        public static string GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE = "GUI_TLTP_SHOW_IDS_SPECIFICATIONS_PALETTE";

        public static string GUI_LBL_IDS_TEXT_IS_FILTERED = "GUI_LBL_IDS_TEXT_IS_FILTERED";
        public static string GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT = "GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT";
        public static string GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS = "GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS";
        public static string GUI_LBL_IDS_TEXT_IS_UNFILTERED = "GUI_LBL_IDS_TEXT_IS_UNFILTERED";
        #endregion

        #region Templates

        // Default
        public static string TEMPLATE_IDS_LABEL_DESCRIPTION     = "TEMPLATE_IDS_LABEL_DESCRIPTION";
        public static string TEMPLATE_IDS_LABEL_APPLICABILITY   = "TEMPLATE_IDS_LABEL_APPLICABILITY";
        public static string TEMPLATE_IDS_LABEL_REQUIREMENTS    = "TEMPLATE_IDS_LABEL_REQUIREMENTS";

        // Applicability 
        public static string TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS = "TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS";

        /// <summary>
        /// The applicability and requirements templates mirror each other facet by facet. The
        /// requirements group adds TEMPLATE_IDS_REQUIREMENTS_START and has no all-elements entry.
        /// </summary>
        public static string TEMPLATE_IDS_APPLICABILITY_ENTITY = "TEMPLATE_IDS_APPLICABILITY_ENTITY";
        public static string TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE = "TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE";
        public static string TEMPLATE_IDS_APPLICABILITY_OPERATOR = "TEMPLATE_IDS_APPLICABILITY_OPERATOR";

        public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE = "TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE";
        public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE = "TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE";
        public static string TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE = "TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET = "TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET";
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY = "TEMPLATE_IDS_APPLICABILITY_PROPERTY";
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE = "TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE";
        public static string TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE = "TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION = "TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION";
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM = "TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM";
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE = "TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE";
        public static string TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE = "TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_APPLICABILITY_MATERIAL = "TEMPLATE_IDS_APPLICABILITY_MATERIAL";
        public static string TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE = "TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES = "TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES";
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP = "TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP";
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL = "TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL";
        public static string TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS = "TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS";

        // Requirements
        public static string TEMPLATE_IDS_REQUIREMENTS_OPERATOR = "TEMPLATE_IDS_REQUIREMENTS_OPERATOR";

        public static string TEMPLATE_IDS_REQUIREMENTS_START = "TEMPLATE_IDS_REQUIREMENTS_START";
        public static string TEMPLATE_IDS_REQUIREMENTS_ENTITY = "TEMPLATE_IDS_REQUIREMENTS_ENTITY";
        public static string TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE = "TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE";

        public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE = "TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE";
        public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE = "TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE";
        public static string TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE = "TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY = "TEMPLATE_IDS_REQUIREMENTS_PROPERTY";
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET = "TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET";
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE = "TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE";
        public static string TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE = "TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM = "TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM";
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE = "TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE";
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE = "TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE";
        public static string TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION = "TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION";
        public static string TEMPLATE_IDS_REQUIREMENTS_MATERIAL = "TEMPLATE_IDS_REQUIREMENTS_MATERIAL";
        public static string TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE = "TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE";

        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES = "TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES";
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP = "TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP";
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL = "TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL";
        public static string TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS = "TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS";

        // Operators
        public static string TEMPLATE_IDS_OPERATOR_IS = "TEMPLATE_IDS_OPERATOR_IS";
        /// <summary>
        /// The three operator keys shared by both template groups.
        /// </summary>
        public static string TEMPLATE_IDS_OPERATOR_IS_DEFINED = "TEMPLATE_IDS_OPERATOR_IS_DEFINED";
        public static string TEMPLATE_IDS_OPERATOR_ONE_OF = "TEMPLATE_IDS_OPERATOR_ONE_OF";

        public static string TEMPLATE_IDS_UNSUPPORTED_FACET = "TEMPLATE_IDS_UNSUPPORTED_FACET";
        #endregion
        #endregion

        #region Update Issues feature

        public static String UI_UPDATE_ISSUES = "UI_UPDATE_ISSUES";

        public static String UI_SELECTED_ISSUES_ONLY = "UI_SELECTED_ISSUES_ONLY";
        public static String UI_CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED
            = "UI_CLOSE_ISSUES_WHERE_ALL_CONFLICTS_ARE_SOLVED";
        public static String UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES = "UI_REOPEN_PREVIOUSLY_CLOSED_ISSUES";

        public static string GUI_UPDATE = "GUI_UPDATE";

        #endregion Update Issues feature
        #region Issue creation context menu

        #region Create with or without last viewpoint
        public static String TEXT_DLL_LOAD_FAILURE = "TEXT_DLL_LOAD_FAILURE"; // "Loading of assemblies failed, contact application engineer"

        #region Create Issue Inherits
        public static String TEXT_LAST_USED_VALUES_ARE_APPLIED = "TEXT_LAST_USED_VALUES_ARE_APPLIED";
        public static String GUI_RESET_VALUES = "GUI_RESET_VALUES";
        #endregion Create Issue Inherits (CII)

        #region Create Issue Clashes viewpoint & components

        public static string TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE = "TEXT_COPY_VALUES_FROM_LAST_CREATED_ISSUE";
        #endregion

        #endregion Create with or without last viewpoint

        public static string GUI_APPLY_VALUES = "GUI_APPLY_VALUES";
        public static string TEXT_AVAILABLE_AFTER_CREATING_YOUR_FIRST_ISSUE = "TEXT_AVAILABLE_AFTER_CREATING_YOUR_FIRST_ISSUE";
        public static String TEXT_COMPONENTS_NONE_FOUND_PROCEED = "TEXT_COMPONENTS_NONE_FOUND_PROCEED"; // TEXT_COMPONENTS_NONE_FOUND_PROCEED

        #endregion Issue creation context menu

        #region Progress bar
        public static string CT_UPDATE_ISSUES_START = "CT_UPDATE_ISSUES_START";
        public static string CT_UPDATE_ISSUES_STEP = "CT_UPDATE_ISSUES_STEP";
        #endregion Progress bar

        #region Clash detection component dialog
        public static bool triggerComponentDialog = true; //Used when the user does not want to see the clash detection right click menu
        #endregion Clash detection component dialog

        #region Clash tests
        public static string TEXT_NO_CLASH_ISSUE_MESSAGE = "TEXT_NO_CLASH_ISSUE_MESSAGE";
        #endregion Clash tests

        #region Review authorisations

        #region Project Manager
        public static String UI_TMR_PROJECT_LEADER = "UI_TMR_PROJECT_LEADER";
        public static String UI_TMR_EDITOR = "UI_TMR_EDITOR";
        public static String UI_TMR_VIEWER = "UI_TMR_VIEWER";
        public static String UI_TMR_REVIEWER = "UI_TMR_REVIEWER";
        #endregion Project Manager
        #endregion Review authorisations

        #region Tooltip Issue editor
        public static string GUI_TLTP_BOX = "GUI_TLTP_BOX";
        #endregion Tooltip Issue editor

        #region Zoom messages class
        // Seems more logical as 'int', because the 'priority' must be specified as number indicating the order..
        public static int ZOOMMESSAGE_ORDER_2D_VIEW = 1;

        /// <summary>
        /// Shares order 1 with ZOOMMESSAGE_ORDER_2D_VIEW above, so sorting by this number alone
        /// leaves those two tied. The remaining messages follow as 2 to 5.
        /// </summary>
        public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND = 1;
        public static int ZOOMMESSAGE_ORDER_COMPONENTS_NOT_FOUND_LINKED_FILES = 2;
        public static int ZOOMMESSAGE_ORDER_CLIPPINGPLANES = 3;
        public static int ZOOMMESSAGE_ORDER_COLORED_COMPONENTS = 4;
        public static int ZOOMMESSAGE_ORDER_PROJECTION_SWITCH = 5;

        #endregion Zoom messages class

        #region Deadline equally to today = past

        public static UInt32 BC_DEADLINE_PASSED = 3;

        #endregion

        #region JALTATRA TIMESTAMP
        public static uint BC_TIMESTAMP_FORMAT_USER_LOCAL = 6;
        #endregion JALTATRA TIMESTAMP


        #region Zoom To UniqueIds
        /// <summary>
        /// Both start at UInt32.MaxValue, 4294967295, the largest value the type can hold, so a
        /// stored index of 0 can be told apart from the starting value.
        /// </summary>
        public static UInt32 iIssueIdx = UInt32.MaxValue;
        public static UInt32 iCommentIdx = UInt32.MaxValue;
        #endregion Zoom To UniqueIds


        /// <summary>
        /// 24 * 60 * 60 = 86400, folded by the compiler into a single number. A local calendar day
        /// that includes a daylight-saving change lasts 23 or 25 hours, so adding this many seconds
        /// to a local time can land on a different clock time.
        /// </summary>
        public static int iSecondsInADay = 24 * 60 * 60;


        /// <summary>
        /// Starts false and, as a static, keeps whatever was last assigned for the life of the
        /// process.
        /// </summary>
        public static Boolean bLicenseMessageShown = false;

        #region Issue filter
        /// <summary>
        /// Filter state starts with every status switch false and every list index at -1, a value
        /// that matches no list position. iFilterDeadline instead starts at 0, which its comment
        /// calls all deadlines.
        /// </summary>
        public static Boolean bHideInvisibleForAll = false;
        public static Boolean bShowActive = false;
        public static Boolean bShowResolved = false;
        public static Boolean bShowClosed = false;
        public static Boolean bShowToApprove = false;

        public static int iFilterAreaIndex = -1; // Set on minus one to avoid trouble updating the filterText label
        public static int iFilterMilestoneIndex = -1;
        public static int iFilterLabelIndex = -1;
        public static int iFilterTypeIndex = -1;
        public static int iFilterCustom1Index = -1;
        public static int iFilterCustom2Index = -1;
        public static int iFilterPriorityIdx = -1; // 0 = low, 1 = medium, 2 is high
        /// <summary>
        /// Each operator pairs with the index above it: priority starts with Equals and the
        /// deadline with LessThanOrEquals.
        /// </summary>
        public static OperatorType filterPriorityOperator = OperatorType.Equals;
        public static int iFilterFavoriteIdx = -1; // 0 = red, 1 = yellow, 2 = green
        public static int iFilterDeadline = 0; // 0 = all, 1 = after, 2 = before
        public static OperatorType filterDeadlineOperator = OperatorType.LessThanOrEquals;

        /// <summary>
        /// Empty strings here mean no user filter is set. String.Equals compares case-sensitively
        /// unless a StringComparison is passed, so addresses that differ only in case do not match
        /// by default.
        /// </summary>
        public static String sFilterAssignedToEmail = "";
        public static String sFilterCreatedByEmail = "";
        public static String sFilterApprovalEmail = "";
        #endregion Issue filter

        /// <summary>
        /// One WS_Params instance is created at type initialization and shared by every caller;
        /// reassigning the field swaps the reference for all later readers.
        /// </summary>
        public static WS_Params mWS_Params = new WS_Params();

        #region Regex
        /// <summary>
        /// Matches only at the start of the input: the literal BC_Exception, a colon, one or more
        /// whitespace characters, then digits captured as group 1. For "BC_Exception: 42 timeout",
        /// group 1 is "42", but " BC_Exception: 42" with a leading space does not match.
        /// RegexOptions.Compiled adds a build cost here during type initialization in return for
        /// faster matching afterwards.
        /// </summary>
        public static Regex srxExceptionCode
                   = new Regex(@"^BC_Exception\:\s+(\d+)"
                               , RegexOptions.Compiled | RegexOptions.Singleline);
        #endregion Regex
        #endregion
    }
}
