/*
 * Loads and stores the manager's user settings in the registry under HKCU\Software, and also holds
 * small shared helpers for issue filters, zoom messages, line feeds, a feature check and assembly
 * resolving. ReadSettings gets its key from GetManagerKey and GetJaltaTraSubKey, which also
 * settles sLanguage. It then reads each value through ReadStringSetting or ReadIntSetting,
 * applying defaults and validation, and rebuilds the three MRU lists. SaveSettings writes the same
 * values back to the REG_KEY_JALTATRA subkey together with a version stamp, which the next
 * ReadSettings compares to decide whether layout sizes revert to their defaults. All of this state
 * lives in static fields of the partial Globals class.
 */
using JaltaTra.Zoom.IssueAPI;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;

namespace BCF_Manager
{
  public partial class Globals
  {
    /// <summary>
    /// Raised by the isAutoSyncEnabled setter on every assignment, including the one ReadSettings
    /// makes when it loads the stored value, so handlers subscribed before ReadSettings see the
    /// startup value.
    /// </summary>
    public static event AutosyncToggledEventHandler AutosyncToggled; 
    
    //PREPARE APP PREFIX
    static string PrepareApplicationPrefixSettings(string applicationPrefix)
    {
      // Appends an underscore only when one is missing: "X" becomes "X_", while "X_" and "X__"
      // come back unchanged. A null prefix throws on EndsWith.
      string settingKey = applicationPrefix;
      
      if (!settingKey.EndsWith("_"))
      {
        settingKey += "_";
      }
      return settingKey;
    }
    /// <summary>
    /// Removes one trailing underscore, undoing PrepareApplicationPrefixSettings for a single
    /// underscore: "X_" becomes "X", "X" stays "X", and "X__" becomes "X_" because only one
    /// character is cut.
    /// </summary>
    static string PrepareApplicationPrefixApplication(string applicationPrefix)
    {
      string applicationName = applicationPrefix;
     

      if (applicationName.EndsWith("_"))
      {
        applicationName = applicationName.Substring(0, applicationName.Length - 1);
      }
      return applicationName;
    }


    /// <summary>
    /// The setter stores the flag and raises AutosyncToggled every time, even when the value does
    /// not change, so handlers must cope with repeated notifications.
    /// </summary>
    public static bool isAutoSyncEnabled {
      get { return _isAutoSyncEnabled; }
      set 
      {
        _isAutoSyncEnabled = value;
        AutosyncToggled?.Invoke(new AutosyncChangedEventArgs(value));
      }
    }

    /// <summary>
    /// Read-only view derived from zoomToMode with no field of its own, so anything that changes
    /// zoomToMode, ReadSettings included, changes this result.
    /// </summary>
    public static bool useQuickZoom {
      get { return zoomToMode == ZoomToMode.QuickZoom; }
    }


    public static void SetIssueSelectionFilter
    (
      bool bShowOnlyMyIssues,
      bool bShowActiveIssues,
      bool bShowResolvedIssues,
      bool bShowClosedIssues,
      bool bShowIssuesToApprove
    )
    {
      // When none of active, resolved or closed is ticked, all three become true, so an empty
      // choice shows everything instead of nothing. This also happens when only bShowOnlyMyIssues
      // or bShowIssuesToApprove is set. Example: (true, false, false, false, true) ends with
      // active, resolved and closed all true.
      if (!(bShowActiveIssues || bShowResolvedIssues || bShowClosedIssues))
      {
        bShowActiveIssues = bShowResolvedIssues = bShowClosedIssues = true;
      }

      // There is no separate to-approve argument: issues to approve are folded into the resolved
      // flag. Example: with closed and to-approve ticked, the data model gets active false,
      // resolved true and closed true.
      mDataModel.SetIssueSelectionFilter
      (
        bShowOnlyMyIssues,
        bShowActiveIssues,
        bShowResolvedIssues || bShowIssuesToApprove,
        bShowClosedIssues
      );
    }

    /// <summary>
    /// Keeps lZoomMessages sorted by ascending iOrder, so callers can add messages in any order.
    /// </summary>
    public static void AddZoomMessage(string sZoomMessage, int iErrorOrder)
    {
      ZoomMessage message = new ZoomMessage();

      message.sMessage = sZoomMessage;
      message.iOrder = iErrorOrder;

      // After the loop, iDone is the insertion index: the first position whose order exceeds
      // iErrorOrder, or Count when none does. New messages therefore go after existing ones with
      // equal order. Example: orders [1, 3, 3, 5] and a new 3 stop at index 3, giving [1, 3, 3,
      // new 3, 5]. An empty list gives 0.
      int iDone = 0;
      for (iDone = 0; iDone < lZoomMessages.Count; iDone++)
      {
        if (lZoomMessages[iDone].iOrder > iErrorOrder)
        {
          break;
        }
      }
      lZoomMessages.Insert(iDone, message);
    }

    /// <summary>
    /// Converts line breaks to CRLF in place, and both steps are needed. The first step also turns
    /// an existing CRLF into CR CR LF, and the second collapses the doubled CR. Example:
    /// "a\nb\r\nc" becomes "a\r\nb\r\r\nc" and then "a\r\nb\r\nc". A CR CR pair already in the text
    /// is collapsed as well.
    /// </summary>
    public static void FormatLineFeeds(ref string sText)
    {
      sText = sText.Replace("\n", "\r\n");
      sText = sText.Replace("\r\r", "\r");
    }


    /// <summary>
    /// Clears the project and space selection and returns every filter to its unset state. With the
    /// default online mode the five status and visibility flags start false. When bOnlineMde is
    /// false they all start true.
    /// </summary>
    public static void ResetFilters(bool bOnlineMde = true)
    {
      sCurrentProjectGuid = "";
      sCurrentSpace = "";

      bHideInvisibleForAll = !bOnlineMde;
      bShowActive = !bOnlineMde;
      bShowResolved = !bOnlineMde;
      bShowClosed = !bOnlineMde;
      bShowToApprove = !bOnlineMde;

      // -1 marks an index filter as unset, the same default Read_MRUs_Project uses for a missing
      // stored index. Deadline 0 with LessThanOrEquals, and priority with Equals, likewise match
      // the defaults used there.
      iFilterAreaIndex = -1;
      iFilterMilestoneIndex = -1;
      iFilterLabelIndex = -1;
      iFilterTypeIndex = -1;

      iFilterCustom1Index = -1;
      iFilterCustom2Index = -1;

      iFilterPriorityIdx = -1;
      filterPriorityOperator = OperatorType.Equals;

      iFilterDeadline = 0;
      filterDeadlineOperator = OperatorType.LessThanOrEquals;

      sFilterAssignedToEmail = "";
      sFilterCreatedByEmail = "";

      sFilterApprovalEmail = "";
      
      iFilterFavoriteIdx = -1;
    }


    /// <summary>
    /// Returns true only when the web service is enabled and the data model reports the
    /// featureIDSEditor feature as active.
    /// </summary>
    public static bool IsIDSAvailable()
    {
        bool wsIsAvailable = mWS_Params.IsEnabled;
        if (!wsIsAvailable)
        {
            return wsIsAvailable;
        }

        try
        {
            // A null mDataModel or an unknown feature yields null, which ?? turns into false. Any
            // exception from the lookup or from IsActive also counts as unavailable instead of
            // propagating.
            BC_Feature idsFeature = mDataModel?.GetFeatureById(BC_FeatureId.featureIDSEditor);
            wsIsAvailable &= idsFeature?.IsActive() ?? false;
        }
        catch (Exception)
        {
            wsIsAvailable = false;
        }
        
        return wsIsAvailable;
    }
    public static void ShowUpdateAvailableMessage(string caption)
    {
        DlgNewVersion dlg = new DlgNewVersion();
        dlg.ShowForm(caption);
    }
    /// <summary>
    /// Has the AppDomain.AssemblyResolve handler signature. It takes the simple name before the
    /// first comma of the requested name and looks for that name plus ".dll" beside the executing
    /// assembly. Example: "Foo, Version=..., Culture=neutral" tries Foo.dll in that folder. Version
    /// and culture are not checked, so any file with that name is loaded.
    /// </summary>
    public static Assembly JaltaTraDependencyResolver(object sender, ResolveEventArgs args)
    {
      try
      {
        var assemblyName = args.Name.Split(',').FirstOrDefault();
        
        var assemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + assemblyName + ".dll";

        // Returning null, here or after any exception, tells the runtime this handler found
        // nothing, and the load continues as if unresolved.
        if (File.Exists(assemblyPath))
        {
          return Assembly.LoadFrom(assemblyPath);
        }

        return null;
      }
      catch (Exception)
      {
        return null;
      }
    }
    /// <summary>
    /// Picks which subkey of key1 holds the settings and sets sLanguage as a side effect. The
    /// REG_KEY_JALTATRA subkey is used as is when it already has a last-started-version value.
    /// Otherwise the REG_KEY_JALTATRA subkey is created, and the REG_KEY_BCF subkey is used instead
    /// if it exists and has that value, so older settings are still read.
    /// </summary>
    private static RegistryKey GetJaltaTraSubKey(RegistryKey key1)
    {
      RegistryKey key2 = key1.OpenSubKey(Globals.REG_KEY_JALTATRA, true);
      // bTransferBCIM becomes true only when the REG_KEY_JALTATRA subkey exists and already holds
      // the last-started-version value. In that case the block below is skipped and this writable
      // key is returned.
      bool bTransferBCIM = false;
      if (key2 != null)
      {
        if (key2.GetValue(Globals.REG_VALUE_LAST_STARTED_VERSION) != null)
        {
          bTransferBCIM = true;
        }
      }
      if(!bTransferBCIM)
      {
        // CreateSubKey runs before the REG_KEY_BCF check so that a writable REG_KEY_JALTATRA key
        // exists as the fallback when REG_KEY_BCF is absent.
        RegistryKey bcimKey = key1.CreateSubKey(Globals.REG_KEY_JALTATRA);
        // There are three outcomes. REG_KEY_BCF with the version value is returned. REG_KEY_BCF
        // without it falls back to a fresh writable open of REG_KEY_JALTATRA. A missing
        // REG_KEY_BCF returns the key CreateSubKey gave back.
        key2 = key1.OpenSubKey(Globals.REG_KEY_BCF, true);
        if(key2 != null)
        {
          if(key2.GetValue(Globals.REG_VALUE_LAST_STARTED_VERSION) == null)
            key2 = key1.OpenSubKey(Globals.REG_KEY_JALTATRA, true);
        }
        else
          key2 = bcimKey;
      }

      // The language is resolved in three tiers: the stored REG_VALUE26 code if valid, else the
      // two-letter code of the current UI culture if valid, else the code for "English". A missing
      // value reads as GetLanguageCode("") and is validated like any stored code. Because of this,
      // every call through GetManagerKey also resets sLanguage.
      string sLang = ReadStringSetting(key2, Globals.REG_VALUE26, PRIVIVEX.Localization.GetLanguageCode(""));

      if (Globals.SettingsLanguage.IsValidLanguageCode(sLang))
        sLanguage = sLang;
      else
      {
        string sCurrentLanguageCode = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

        if (!Globals.SettingsLanguage.IsValidLanguageCode(sCurrentLanguageCode))
          sCurrentLanguageCode = PRIVIVEX.Localization.GetLanguageCode("English");

        sLanguage = sCurrentLanguageCode;
      }
      return key2;
    }
    public static void CheckDefaultUsername()
    {
      // Settles mWS_Params.User_email_OFFLINE in priority order. The stored offline value is
      // trimmed directly, so it is expected to be non-null.
      string sUsername_OfflineMode = mWS_Params.User_email_OFFLINE;

      // The stored value is kept in trimmed, lower-cased form and compared with the lower-cased
      // placeholder. A value that differs from TEXT_SETTINGS_EMPTY_USERNAME only in case or
      // surrounding spaces is therefore treated as the placeholder, not as a real name.
      sUsername_OfflineMode = sUsername_OfflineMode.Trim().ToLower();
      string sEmpty = Globals.TEXT_SETTINGS_EMPTY_USERNAME;
      string sLowered = sEmpty.ToLower();

      // if there is a OFFLINE username stored, use it!
      if (!string.IsNullOrEmpty(sUsername_OfflineMode) && sUsername_OfflineMode != sLowered)
      {
        mWS_Params.User_email_OFFLINE = sUsername_OfflineMode;
        return;
      }

      // otherwise, if there is a username from an online project, use it
      if (!string.IsNullOrEmpty(Globals.sUserEmail))
      {
        mWS_Params.User_email_OFFLINE = Globals.sUserEmail;
        return;
      }

      // finally, just use the default
      mWS_Params.User_email_OFFLINE = sEmpty;
    }

    /// <summary>
    /// Returns the settings subkey below HKCU\Software\REG_KEY1, creating REG_KEY1 if it is
    /// missing, and leaves the choice of subkey to GetJaltaTraSubKey. It gives null when REG_KEY1
    /// still cannot be opened. If the Software key cannot be opened, the next call throws, and
    /// ReadSettings catches that.
    /// </summary>
    static RegistryKey GetManagerKey()
    {
      RegistryKey currentUserKey, softKey, appKey = null, appKey2 = null;

      currentUserKey = Registry.CurrentUser;

      softKey = currentUserKey.OpenSubKey("Software", true);
      appKey = softKey.OpenSubKey(REG_KEY1, true);
      if (appKey == null)
      {
        softKey.CreateSubKey(REG_KEY1);
        appKey = softKey.OpenSubKey(REG_KEY1, true);
      }

      if (appKey != null)
      {
        appKey2 = GetJaltaTraSubKey(appKey);
      }
      return appKey2;
    }
    public static void ReadSettings()
    {
      // Any exception ends the remaining reads at that point and goes to HandleException, so
      // fields read after it keep their previous values.
      try
      {
        RegistryKey appKey2 = GetManagerKey();

        if (appKey2 != null)
        {
          sLastStartedVersion = ReadStringSetting(appKey2, REG_VALUE_LAST_STARTED_VERSION);
          
          // True when the stored version, lower-cased, differs from sStartedVersionExpected. A
          // missing value is read as an empty string and compared the same way. When true, tile
          // size, main window width and all grid column widths take their defaults and tile view
          // is forced on, while window height is read normally. SaveSettings stamps the expected
          // version, so the reset happens once.
          bool bDoResetTileView = !string.Equals(sLastStartedVersion.ToLower(), sStartedVersionExpected);

          sViewSetting = ReadStringSetting(appKey2, REG_VALUE2, "Viewmode for 3D zoom-to");

          // Only the five named render modes are kept. Any other stored text, and a missing value,
          // becomes the "Viewmode for 3D zoom-to" text.
          if (sViewSetting != "Wireframe" &&
              sViewSetting != "Hidden Line" &&
              sViewSetting != "Shaded" &&
              sViewSetting != "Consistent Colors" &&
              sViewSetting != "Realistic")
          {
            sViewSetting = "Viewmode for 3D zoom-to";
          }

          sMinimizedState = ReadStringSetting(appKey2, REG_VALUE3, "0");
          // The minimized state is limited to "0", "1" or "2", and anything else becomes "0".
          if (sMinimizedState != "1" && sMinimizedState != "2")
            sMinimizedState = "0";

          iZoomScreenPosX = ReadIntSetting(appKey2, REG_VALUE4, 100);
          iZoomScreenPosY = ReadIntSetting(appKey2, REG_VALUE5, 100);
          iZoomScreenSizeX = ReadIntSetting(appKey2, REG_VALUE6, 300);
          iZoomScreenSizeY = ReadIntSetting(appKey2, REG_VALUE7, 300);

          iMainScreenPosX = ReadIntSetting(appKey2, REG_VALUE8, -1);
          iMainScreenPosY = ReadIntSetting(appKey2, REG_VALUE9, -1);

          sLinkObjects = ReadStringSetting(appKey2, REG_VALUE10, COMPONENT_OPTION_VISIBLE);

          // Booleans are stored as 1 or 0 and read back by comparing with 1, so any other stored
          // number counts as false. The default passed in decides the result only when the entry
          // is absent: 1 here makes bSaveSelected true when absent.
          bSaveSelected = ReadIntSetting(appKey2, REG_VALUE34, 1) == 1;
          saveComponentColor = ReadIntSetting(appKey2, REG_VALUE35, 0) == 1;

          sLastDirectoryUsed = ReadStringSetting(appKey2, REG_VALUE19, System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
          bClashCreateComments = (ReadIntSetting(appKey2, REG_VALUE20, 1) == 1);
          bClashCreateViewpoints = (ReadIntSetting(appKey2, REG_VALUE21, 1) == 1);
          
          iTileSize = (bDoResetTileView) ? DEFAULT_TILESIZE : ReadIntSetting(appKey2, REG_VALUE24, DEFAULT_TILESIZE);
          _isTileView = bDoResetTileView || (ReadIntSetting(appKey2, REG_VALUE25, 1) == 1);

          sUserEmail = ReadStringSetting(appKey2, REG_VALUE27, "");
          sFirstName = ReadStringSetting(appKey2, REG_VALUE28, "");
          sLastName = ReadStringSetting(appKey2, REG_VALUE29, "");
          sRole = ReadStringSetting(appKey2, REG_VALUE30, "");

          bSaveCameraAndSectionPlanesOnly = (ReadIntSetting(appKey2, REG_VALUE31, 0) == 1);
          bSaveSnapshotOnly = (ReadIntSetting(appKey2, REG_VALUE32, 0) == 1);
          showComponentColor = ReadIntSetting(appKey2, REG_VALUE_COLOR_ENABLED, 1) == 1;
          // This setter raises AutosyncToggled for the handlers subscribed (if any).
          isAutoSyncEnabled = ReadIntSetting(appKey2, REG_VALUE_AUTO_SYNC_ENABLED, 0) == 1;

          // Normalized after reading: anything other than COMPONENT_OPTION_SELECTED or
          // COMPONENT_OPTION_NONE, including unknown stored text, becomes
          // COMPONENT_OPTION_VISIBLE.
          if (sLinkObjects != COMPONENT_OPTION_SELECTED && sLinkObjects != COMPONENT_OPTION_NONE)
            sLinkObjects = COMPONENT_OPTION_VISIBLE;

          // SaveSettings stores the mode as its enum name. The default is assigned first and also
          // passed as the read default, so a missing value parses back to FullZoom and text that
          // does not parse leaves FullZoom in place.
          zoomToMode = ZoomToMode.FullZoom;
          ZoomToMode parsedZoomToMode;
          if (Enum.TryParse(ReadStringSetting(appKey2, REG_VALUE_ZOOM_TO_MODE, zoomToMode.ToString()), out parsedZoomToMode))
          {
              zoomToMode = parsedZoomToMode;
          }

          // Same pattern as zoomToMode, with OpenImage as the fallback.
          viewpointCaptureMode = ViewpointCaptureMode.OpenImage;
          ViewpointCaptureMode parsedModeVal;
          if (Enum.TryParse(ReadStringSetting(appKey2, REG_VALUE_VPCAPTURE_MODE, viewpointCaptureMode.ToString()), out parsedModeVal))
          {
            viewpointCaptureMode = parsedModeVal;
          }

          // Each Read_ method clears its list first, so the three MRU lists are rebuilt from
          // scratch.
          Read_MRUs(appKey2);
          Read_MRUs_Project(appKey2);
          Read_MRUs_Connect(appKey2);

          // These web-service values go into mWS_Params as raw strings with empty defaults.
          // CheckDefaultUsername is what turns an empty offline email into a usable value.
          mWS_Params.User_email = ReadStringSetting(appKey2, REG_VALUE12, "");
          
          mWS_Params.User_email_OFFLINE = ReadStringSetting(appKey2, REG_VALUE23, "");

          mWS_Params.RefreshToken = ReadStringSetting(appKey2, REG_VALUE013, "");

          mWS_Params.WS_URL = ReadStringSetting(appKey2, REG_VALUE14, "");

          sProxyServer = ReadStringSetting(appKey2, REG_VALUE_PROXY_SERVER, "");
          iProxyPort = ReadIntSetting(appKey2, REG_VALUE_PROXY_PORT, 8080);
          sProxyName = ReadStringSetting(appKey2, REG_VALUE_PROXY_NAME, "");
          // The stored password is passed through Encryption_Simple.Decrypt, pairing with the
          // Encrypt call in SaveSettings. When nothing is stored, the empty default is what gets
          // passed to Decrypt.
          sProxyPass = Encryption_Simple.Decrypt(ReadStringSetting(appKey2, REG_VALUE_PROXY_PASS, ""));
          // -999 marks "never stored". When the flag exists it decides directly: 1 means enabled
          // and anything else disabled. When it is absent, the proxy counts as enabled only if the
          // server text is non-blank after trimming, so a server of only spaces leaves it off.
          int iTmpProxyEnabled = ReadIntSetting(appKey2, REG_VALUE_PROXY_ENABLED, -999);

          if (iTmpProxyEnabled != -999)
            bProxyEnabled = (iTmpProxyEnabled == 1);
          else
            bProxyEnabled = !string.IsNullOrEmpty(sProxyServer.Trim());

          iMainWindowWidth = bDoResetTileView ? DEFAULT_MAIN_WINDOW_WIDTH : ReadIntSetting(appKey2, REG_VALUE_WINDOW_WIDTH, DEFAULT_MAIN_WINDOW_WIDTH);
          iMainWindowHeight = ReadIntSetting(appKey2, REG_VALUE_WINDOW_HEIGHT, DEFAULT_MAIN_WINDOW_HEIGHT);
          iDgvIssues_HeaderWidth_IssueIndex = bDoResetTileView ? DEFAULT_HEADERWIDTH_ISSUEINDEX : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_ISSUEINDEX, DEFAULT_HEADERWIDTH_ISSUEINDEX);
          iDgvIssues_HeaderWidth_Date = bDoResetTileView ? DEFAULT_HEADERWIDTH_DATE : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_DATE, DEFAULT_HEADERWIDTH_DATE);
          iDgvIssues_HeaderWidth_Title = bDoResetTileView ? DEFAULT_HEADERWIDTH_TITLE : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_TITLE, DEFAULT_HEADERWIDTH_TITLE);
          iDgvIssues_HeaderWidth_Assigned = bDoResetTileView ? DEFAULT_HEADERWIDTH_ASSIGNED : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_ASSIGNED, DEFAULT_HEADERWIDTH_ASSIGNED);
          iDgvIssues_HeaderWidth_Status = bDoResetTileView ? DEFAULT_HEADERWIDTH_STATUS : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_STATUS, DEFAULT_HEADERWIDTH_STATUS);
          iDgvIssues_HeaderWidth_Favorites = bDoResetTileView ? DEFAULT_HEADERWIDTH_FAVORITES : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_FAVORITES, DEFAULT_HEADERWIDTH_FAVORITES);
          iDgvIssues_HeaderWidth_ToPublish = bDoResetTileView ? DEFAULT_HEADERWIDTH_TOPUBLISH : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_TOPUBLISH, DEFAULT_HEADERWIDTH_TOPUBLISH);
          iDgvIssues_HeaderWidth_Author = bDoResetTileView ? DEFAULT_HEADERWIDTH_AUTHOR : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_AUTHOR, DEFAULT_HEADERWIDTH_AUTHOR);
          iComments_HeaderWidth_CommentDate = bDoResetTileView ? DEFAULT_HEADERWIDTH_COMMENTDATE : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_COMMENT_DATE, DEFAULT_HEADERWIDTH_COMMENTDATE);
          iComments_HeaderWidth_CommentText = bDoResetTileView ? DEFAULT_HEADERWIDTH_COMMENTTEXT : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_COMMENT_TEXT, DEFAULT_HEADERWIDTH_COMMENTTEXT);
          iComments_HeaderWidth_CommentAuthor = bDoResetTileView ? DEFAULT_HEADERWIDTH_COMMENTAUTHOR : ReadIntSetting(appKey2, REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR, DEFAULT_HEADERWIDTH_COMMENTAUTHOR);
        }
      }
      catch (Exception ex)
      {
        HandleException(ex);
      }
    }

    
    /// <summary>
    /// Returns sDefault only when the value is absent; otherwise it returns the value's ToString
    /// text, so a DWORD comes back as decimal digits. An empty stored string comes back as empty
    /// and is not replaced by the default.
    /// </summary>
    static string ReadStringSetting(RegistryKey key2, string Key, string sDefault = "")
    {
      string readValue = sDefault;
      object currentValue = key2.GetValue(Key);

      if (currentValue != null)
      {
        try
        {
          readValue = currentValue.ToString();
        }
        catch (Exception ex)
        {
          HandleException(ex);
        }
      }
      return readValue;

    }
    /// <summary>
    /// Unboxes with a direct (int) cast, which succeeds only for DWORD values. A string value such
    /// as "5", or a QWORD, throws InvalidCastException, which goes to HandleException, and the
    /// default is returned.
    /// </summary>
    static int ReadIntSetting(RegistryKey key2, string Key, int iDefault = 0)
    {
      int readValue = iDefault;
      object currentValue = key2.GetValue(Key);

      if (currentValue != null)
      {
        try
        {
          readValue = (int)currentValue;
        }
        catch (Exception ex)
        {
          HandleException(ex);
        }
      }

      return readValue;
    }

    /// <summary>
    /// Reads prefix + "MRU1", "MRU2" and so on up to MAX_MRU, and stops at the first one that is
    /// missing or empty, so entries after a gap are not loaded. Example: MRU1 and MRU3 stored with
    /// MRU2 missing gives a one-item list.
    /// </summary>
    private static void Read_MRUs(RegistryKey key2)
    {
      MRUs.Clear();
      bool success = true;

      for (int iDone = 0; iDone < MAX_MRU && success; iDone++)
      {
        string MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU"+(iDone+1).ToString());

        // ReadStringSetting returns "" for a missing value, so a missing entry and an empty one
        // end the loop the same way.
        success = (MRUText != "");

        if(success)
          MRUs.Add(MRUText);
      }
    }

    /// <summary>
    /// Same stop-at-first-gap scheme, using the "MRU_SERVICE" names and MAX_MRU_CONNECT. Only
    /// sService is filled in each MRU_Connect.
    /// </summary>
    private static void Read_MRUs_Connect(RegistryKey key2)
    {
      MRUs_Connect.Clear();
      bool success = true;

      for (int iDone = 0; iDone < MAX_MRU_CONNECT && success; iDone++)
      {
        string MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_SERVICE" + (iDone + 1).ToString());

        success = (MRUText != "");

        if (success)
        {
          MRU_Connect connect = new MRU_Connect();
          connect.sService = MRUText;
          MRUs_Connect.Add(connect);
        }
      }
    }

    /// <summary>
    /// Only a non-empty "MRU_PROJECT_SERVICE" + n value starts an entry. The other fields with the
    /// same n are read with their own defaults, so a missing field never ends the loop.
    /// </summary>
    private static void Read_MRUs_Project(RegistryKey key2)
    {
      MRUs_Project.Clear();
      bool success = true;

      for (int iDone = 0; iDone < MAX_MRU_PROJECT && success; iDone++)
      {
        string MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_SERVICE" + (iDone + 1).ToString());

        success = (MRUText != "");

        if (success)
        {
          Globals.ProjectInfo projectInfo = new Globals.ProjectInfo();

          projectInfo.sService = MRUText;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_USERNAME" + (iDone + 1).ToString());
          projectInfo.sUsername = MRUText;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_REFRESHTOKEN" + (iDone + 1).ToString());
          projectInfo.sRefreshToken = MRUText;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_PROJECTNAME" + (iDone + 1).ToString());
          projectInfo.sProjectName = MRUText;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_PROJECTGUID" + (iDone + 1).ToString());
          projectInfo.sProjectGuid = MRUText;

          // Status and hide flags default to 0, so they read as false when absent.
          int iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_SHOW_ACTIVE" + (iDone + 1).ToString());
          projectInfo.bShowActive = (iVal == 1);

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_SHOW_RESOLVED" + (iDone + 1).ToString());
          projectInfo.bShowResolved = (iVal == 1);

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_SHOW_CLOSED" + (iDone + 1).ToString());
          projectInfo.bShowClosed = (iVal == 1);

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_SHOW_TO_APPROVE" + (iDone + 1).ToString());
          projectInfo.bShowToApprove = (iVal == 1);

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_HIDE_INVISIBLE_FOR_ALL" + (iDone + 1).ToString());
          projectInfo.bHideInvisibleForAll = (iVal == 1);

          // Index filters default to -1, the unset value ResetFilters also uses.
          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_AREA_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iAreaFilterIndex = iVal;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_MILESTONE_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iMilestoneFilterIndex = iVal;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_LABEL_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iLabelFilterIndex = iVal;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_TYPE_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iTypeFilterIndex = iVal;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_CUSTOM1_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iCustom1FilterIndex = iVal;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_CUSTOM2_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iCustom2FilterIndex = iVal;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_ASSIGNED_TO" + (iDone + 1).ToString());
          projectInfo.sAssignedToFilterEmail = MRUText;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_CREATED_BY" + (iDone + 1).ToString());
          projectInfo.sCreatedByFilterEmail = MRUText;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_APPROVAL" + (iDone + 1).ToString());
          projectInfo.sApprovalFilterEmail = MRUText;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_PRIORITY_INDEX" + (iDone + 1).ToString(), -1);
          projectInfo.iPriorityFilterIdx = iVal;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_PRIORITY_OPERATOR" + (iDone + 1).ToString(), "");
          OperatorType priorityOperator = OperatorType.Equals;
          // On failure Enum.TryParse sets the out value to the enum's default and overwrites the
          // initializer, so the ternary is what supplies Equals for an empty or unknown name.
          projectInfo.priorityFilterOperator = Enum.TryParse(MRUText, out priorityOperator) ? priorityOperator : OperatorType.Equals;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_FAVORITE_INDEX" + (iDone + 1).ToString(), -1);
          // Only 0, 1 and 2 are kept. Any other number, including the -1 of a missing value, ends
          // as -1.
          if (iVal != 0 && iVal != 1 && iVal != 2)
          {
            iVal = -1;
          }
          projectInfo.iFilterFavoriteIdx = iVal;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_DEADLINE" + (iDone + 1).ToString(), 0);
          // The stored sign is dropped: -7 and 7 both become 7.
          projectInfo.iDeadlineFilter = Math.Abs(iVal);

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_DEADLINE_OPERATOR" + (iDone + 1).ToString(), "");
          OperatorType deadlineOperator = OperatorType.LessThanOrEquals;
          // Same TryParse fallback as the priority operator, with LessThanOrEquals as the default.
          projectInfo.deadlineFilterOperator = Enum.TryParse(MRUText, out deadlineOperator) ? deadlineOperator : OperatorType.LessThanOrEquals;

          MRUText = ReadStringSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_SESSION_ID" + (iDone + 1).ToString(), "");
          projectInfo.sSessionId = MRUText;

          iVal = ReadIntSetting(key2, sApplicationPrefixSettings + "MRU_PROJECT_IS_BCFAPISERVICE" + (iDone + 1).ToString(), 0);
          // Any positive number marks a BCF API service; 0, negative numbers and a missing value
          // mean false.
          projectInfo.bIsBcfApiService = ( iVal > 0 );

          MRUs_Project.Add(projectInfo);
        }
      }
    }



    /// <summary>
    /// Always writes to the REG_KEY_JALTATRA subkey and stamps the expected version there. From
    /// then on, GetJaltaTraSubKey reads this key rather than REG_KEY_BCF, and the next ReadSettings
    /// does not reset layout.
    /// </summary>
    public static void SaveSettings()
    {
      try
      {
        RegistryKey currentUserKey, softKey, appKey1 = null, appKey2 = null;

        currentUserKey = Registry.CurrentUser;

        // CreateSubKey is called first so the later OpenSubKey finds the key and opens it
        // writable. If Software cannot be opened, the next call throws and HandleException
        // receives it before anything is written.
        softKey = currentUserKey.OpenSubKey("Software", true);
        softKey.CreateSubKey(Globals.REG_KEY1);
        appKey1 = softKey.OpenSubKey(Globals.REG_KEY1, true);
        appKey1.CreateSubKey(Globals.REG_KEY_JALTATRA);
        appKey2 = appKey1.OpenSubKey(Globals.REG_KEY_JALTATRA, true);

        // The stamp is written first. If a later SetValue throws, the stamp is already in place,
        // so the next ReadSettings does not reset the layout even though some values keep their
        // old contents.
        appKey2.SetValue(Globals.REG_VALUE_LAST_STARTED_VERSION, sStartedVersionExpected);
        
        appKey2.SetValue(Globals.REG_VALUE2, sViewSetting);
        appKey2.SetValue(Globals.REG_VALUE3, sMinimizedState);
        appKey2.SetValue(Globals.REG_VALUE4, iZoomScreenPosX);
        appKey2.SetValue(Globals.REG_VALUE5, iZoomScreenPosY);
        appKey2.SetValue(Globals.REG_VALUE6, iZoomScreenSizeX);
        appKey2.SetValue(Globals.REG_VALUE7, iZoomScreenSizeY);
        appKey2.SetValue(Globals.REG_VALUE8, iMainScreenPosX);
        appKey2.SetValue(Globals.REG_VALUE9, iMainScreenPosY);
        appKey2.SetValue(Globals.REG_VALUE10, sLinkObjects);

        appKey2.SetValue(Globals.REG_VALUE12, mWS_Params.User_email);
        appKey2.SetValue(Globals.REG_VALUE23, mWS_Params.User_email_OFFLINE);
        appKey2.SetValue(Globals.REG_VALUE013, mWS_Params.RefreshToken);
        appKey2.SetValue(Globals.REG_VALUE14, mWS_Params.WS_URL);

        appKey2.SetValue(Globals.REG_VALUE19, sLastDirectoryUsed);
        appKey2.SetValue(Globals.REG_VALUE20, (bClashCreateComments ? 1 : 0));
        appKey2.SetValue(Globals.REG_VALUE21, (bClashCreateViewpoints ? 1 : 0));

        appKey2.SetValue(Globals.REG_VALUE24, iTileSize);
        appKey2.SetValue(Globals.REG_VALUE25, (_isTileView ? 1 : 0));
        // Saves the language chosen in GetJaltaTraSubKey under REG_VALUE26, the value it reads
        // again on the next start.
        appKey2.SetValue(Globals.REG_VALUE26, sLanguage);

        appKey2.SetValue(Globals.REG_VALUE27, sUserEmail);
        appKey2.SetValue(Globals.REG_VALUE28, sFirstName);
        appKey2.SetValue(Globals.REG_VALUE29, sLastName);
        appKey2.SetValue(Globals.REG_VALUE30, sRole);

        appKey2.SetValue(Globals.REG_VALUE31, (bSaveCameraAndSectionPlanesOnly ? 1 : 0));
        appKey2.SetValue(Globals.REG_VALUE32, (bSaveSnapshotOnly ? 1 : 0));

        appKey2.SetValue(Globals.REG_VALUE34, (bSaveSelected ? 1 : 0));
        // Booleans are written as 1 or 0 to match ReadIntSetting's comparison with 1.
        appKey2.SetValue(REG_VALUE_COLOR_ENABLED, (showComponentColor ? 1 : 0));
        appKey2.SetValue(REG_VALUE_AUTO_SYNC_ENABLED, (isAutoSyncEnabled ? 1 : 0));
        appKey2.SetValue(Globals.REG_VALUE35, (saveComponentColor ? 1 : 0));

        appKey2.SetValue(Globals.REG_VALUE_PROXY_SERVER, sProxyServer);
        appKey2.SetValue(Globals.REG_VALUE_PROXY_PORT, iProxyPort);
        appKey2.SetValue(Globals.REG_VALUE_PROXY_NAME, sProxyName);
        // Encrypted here and decrypted again in ReadSettings.
        appKey2.SetValue(Globals.REG_VALUE_PROXY_PASS, Encryption_Simple.Encrypt(sProxyPass));
        appKey2.SetValue(Globals.REG_VALUE_PROXY_ENABLED, (bProxyEnabled ? 1 : 0));

        appKey2.SetValue(REG_VALUE_WINDOW_WIDTH, iMainWindowWidth);
        appKey2.SetValue(REG_VALUE_WINDOW_HEIGHT, iMainWindowHeight);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_ISSUEINDEX, iDgvIssues_HeaderWidth_IssueIndex);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_DATE, iDgvIssues_HeaderWidth_Date);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_TITLE, iDgvIssues_HeaderWidth_Title);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_STATUS, iDgvIssues_HeaderWidth_Status);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_ASSIGNED, iDgvIssues_HeaderWidth_Assigned);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_FAVORITES, iDgvIssues_HeaderWidth_Favorites);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_TOPUBLISH, iDgvIssues_HeaderWidth_ToPublish);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_AUTHOR, iDgvIssues_HeaderWidth_Author);

        appKey2.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_DATE, iComments_HeaderWidth_CommentDate);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_TEXT, iComments_HeaderWidth_CommentText);
        appKey2.SetValue(REG_VALUE_HEADERWIDTH_COMMENT_AUTHOR, iComments_HeaderWidth_CommentAuthor);

        // Enum names are written as text so that Enum.TryParse in ReadSettings can read them back.
        appKey2.SetValue(Globals.REG_VALUE_ZOOM_TO_MODE, zoomToMode.ToString());
        appKey2.SetValue(Globals.REG_VALUE_VPCAPTURE_MODE, viewpointCaptureMode.ToString());

        // The MRU lists are written after all scalar values.
        Write_MRUs(appKey2);
        Write_MRUs_Connect(appKey2);
        Write_MRUs_Project(appKey2);
      }
      catch (Exception ex)
      {
        HandleException(ex);
      }
    }

    /// <summary>
    /// Deletes every slot from 1 to MAX_MRU before writing, so a shorter list leaves no stale
    /// entries. Example: a list that had 5 items and now has 3 removes MRU4 and MRU5. Writing from
    /// 1 without gaps matches Read_MRUs, which stops at the first missing slot.
    /// </summary>
    private static void Write_MRUs(RegistryKey key)
    {
      for (int iDone = 0; iDone < MAX_MRU; iDone++)
      {
        // Passing false means an absent value is skipped instead of raising an exception.
        key.DeleteValue(sApplicationPrefixSettings + "MRU"+(iDone+1).ToString(), false);//throwOnMissingValue: false
      }

      for (int iDone = 0; iDone < MRUs.Count; iDone++)
      {
        key.SetValue(sApplicationPrefixSettings + "MRU"+(iDone+1).ToString(), MRUs[iDone]);
      }
    }

    /// <summary>
    /// Same delete-then-write scheme for the service list; only each entry's sService is stored.
    /// </summary>
    private static void Write_MRUs_Connect(RegistryKey key)
    {
      for (int iDone = 0; iDone < MAX_MRU_CONNECT; iDone++)
      {
        key.DeleteValue(sApplicationPrefixSettings + "MRU_SERVICE" + (iDone + 1).ToString(), false);//throwOnMissingValue: false
      }

      for (int iDone = 0; iDone < MRUs_Connect.Count; iDone++)
      {
        key.SetValue(sApplicationPrefixSettings + "MRU_SERVICE" + (iDone + 1).ToString(), MRUs_Connect[iDone].sService);
      }
    }

  
  }
}
