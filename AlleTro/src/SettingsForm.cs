/*
 * Runs the modal settings dialog. On Load it reads each viewer setting from DNETViewerController
 * into sliders, color panels, check boxes, drop-downs and proxy fields. SaveSettings later writes
 * them back, and values such as highlight delay and section-line thickness are kept on track bars
 * at 100 times their stored value. License controls are bound to a SettingsFormModel through
 * WinForms data bindings that are added on each Load and cleared on FormClosing, while
 * SettingsFormController does the license requests and view refresh. Proxy fields go to
 * BCF_Manager.SettingsHelper, the licensing object and the viewer before OK and before any license
 * request. Custom key and focus handling makes color panels focusable and sends Enter to Get
 * License or OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IfcViewer;
using AlleTro.Controls;
using Telerik.WinControls.UI;
using System.Drawing;
using Telerik.WinControls.UI.Data;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using AlleTro.Events;

namespace AlleTro
{
  public partial class SettingsForm : Form, INotifyActivatableRegionChangedEvent
  {
    #region MembersAndProperties

    /// <summary>
    /// Source and target of every setting the dialog shows, the provider of all translated strings,
    /// and the object passed on to the controller.
    /// </summary>
    private DNETViewerController _viewer;
    /// <summary>
    /// Does the license requests, the license view refresh and the InitializeViewData work; built
    /// in the constructor from the viewer, the model and this form.
    /// </summary>
    private SettingsFormController _controller;
    /// <summary>
    /// Holds the license fields that the bindings in AddDataBinding read and write; the same
    /// instance is handed to _controller.
    /// </summary>
    private SettingsFormModel _model;

    /// <summary>
    /// Reused for every custom language import: OpenDialogImportCustomLanguage sets its options and
    /// shows it, and ddl_Languages_SelectedIndexChanged reads its FileName afterwards.
    /// </summary>
    private OpenFileDialog OpenFileDialog = new OpenFileDialog();
    /// <summary>
    /// True until the first Load, so InitialFormScaling and the capture of _dropDownButtonSize run
    /// once per form instance even if Load happens again.
    /// </summary>
    private bool _firstOpening;
    /// <summary>
    /// Size of ddl_Languages taken before the first scaling; each Load copies it onto the three
    /// tooltip drop-down buttons so they match the language list.
    /// </summary>
    private Size _dropDownButtonSize;
    /// <summary>
    /// Held true for the duration of SettingsForm_Load so change handlers can tell programmatic
    /// updates from user edits; cb_UseGeoreferencing_CheckedChanged uses it to skip its message.
    /// </summary>
    private bool _formLoading;
    /// <summary>
    /// Index of the last accepted language item; the language handler restores it when a custom
    /// language import is cancelled or fails.
    /// </summary>
    private int lastDdlLanguagesIndex;

    /// <summary>
    /// Raised with true at the end of each Load.
    /// </summary>
    public event EventHandler<bool> ActivatableRegionChangedEvent;

    /// <summary>
    /// Delegate shapes used with Control.Invoke to rerun SetLicenseInfo and InitializeViewData on
    /// the UI thread.
    /// </summary>
    private delegate void BoolArgReturningVoidDelegate(bool val);
    private delegate void ReturningVoidDelegate();
    #endregion
    #region Construction/Destruction
    /// <summary>
    /// Order matters here: the model exists before the controller that receives it, and
    /// InitializeComponent must create the designer controls before InitIconsTabs and InitStrings
    /// set images and texts on them. Removing the debug page only detaches it from the page view;
    /// its text boxes remain fields and SaveSettings still reads them.
    /// </summary>
    public SettingsForm(DNETViewerController viewer)
    {
      _viewer = viewer;
      _firstOpening = true;

      _model = new SettingsFormModel();

      _controller = new SettingsFormController(_viewer, _model, this);

      InitializeComponent();
      InitIconsTabs();
      InitStrings();


      // Debug tab is not shown
      pv_SettingsPageView.Pages.Remove(pvp_DebugSettings);

      // Ensure Proxy Server note text at bottom
      lblProxyNote.SendToBack();
    }

    /// <summary>
    /// Removes the data binding.
    /// </summary>
    private void RemoveDataBinding()
    {
      // Clears every binding AddDataBinding adds, so the next Load can add them again; WinForms
      // rejects a second binding to the same property of one control.
      tb_LicenseConnectionEmail.DataBindings.Clear();
      tb_LicenseConnectionPassword.DataBindings.Clear();
      tb_LicenseConnectionSpace.DataBindings.Clear();

      rb_PersonalLicense.DataBindings.Clear();
      rb_CompanyLicense.DataBindings.Clear();

      rb_PersonalLicense.DataBindings.Clear();
      rb_CompanyLicense.DataBindings.Clear();
      tb_LicenseConnectionSpace.DataBindings.Clear();
      lbl_LicenseConnectionSpace.DataBindings.Clear();
      tb_LicenseConnectionEmail.DataBindings.Clear();
      tb_LicenseConnectionPassword.DataBindings.Clear();

      btn_GetLicense.DataBindings.Clear();
      btn_ReleaseLicense.DataBindings.Clear();
      lbl_LicenseReservedUntil.DataBindings.Clear();
      lbl_LicenseReservedUntilDate.DataBindings.Clear();
      lbl_LicenseReservedUntilDate.DataBindings.Clear();
      lbl_LicenseType.DataBindings.Clear();
      lbl_SpaceRestriction.DataBindings.Clear();

      // With the Visible bindings gone, these four controls are reset to visible so they do not
      // keep whatever visibility the model last gave them.
      btn_GetLicense.Visible = true;
      btn_ReleaseLicense.Visible = true;
      lbl_LicenseReservedUntil.Visible = true;
      lbl_LicenseReservedUntilDate.Visible = true;
    }

    protected override void Dispose(bool disposing)
    {
      // components holds designer-created components such as the tooltip and the theme manager;
      // they are disposed only on an explicit Dispose, not from the finalizer path.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// The data binders from the model.
    /// </summary>
    private void AddDataBinding()
    {
      // put data binding in the model
      tb_LicenseConnectionEmail.DataBindings.Add(new Binding("Text", _model, "LicenseConnectionEmail"));
      // Text bindings use the default update mode, which writes to the model when the text box
      // validates, so SaveSettings reads _model rather than the boxes.
      tb_LicenseConnectionPassword.DataBindings.Add(new Binding("Text", _model, "LicenseConnectionPassword"));
      tb_LicenseConnectionSpace.DataBindings.Add(new Binding("Text", _model, "LicenseConnectionCompanySpace"));

      // Radio buttons enable formatting and use OnPropertyChanged, so the model flag changes as
      // soon as Checked flips rather than on validation; a null model value shows as unchecked.
      rb_PersonalLicense.DataBindings.Add(new Binding("Checked", _model, "RadioButtonPersonalLicense", true, DataSourceUpdateMode.OnPropertyChanged, false));
      rb_CompanyLicense.DataBindings.Add(new Binding("Checked", _model, "RadioButtonCompanyLicense", true, DataSourceUpdateMode.OnPropertyChanged, false));

      // Enabled state of the radio buttons and credential boxes follows LicenseFieldsEnabled,
      // while the company space box and its label follow the separate LicensingSpaceEnabled flag.
      rb_PersonalLicense.DataBindings.Add(new Binding("Enabled", _model, "LicenseFieldsEnabled"));
      rb_CompanyLicense.DataBindings.Add(new Binding("Enabled", _model, "LicenseFieldsEnabled"));
      tb_LicenseConnectionSpace.DataBindings.Add(new Binding("Enabled", _model, "LicensingSpaceEnabled"));
      lbl_LicenseConnectionSpace.DataBindings.Add(new Binding("Enabled", _model, "LicensingSpaceEnabled"));
      tb_LicenseConnectionEmail.DataBindings.Add(new Binding("Enabled", _model, "LicenseFieldsEnabled"));
      tb_LicenseConnectionPassword.DataBindings.Add(new Binding("Enabled", _model, "LicenseFieldsEnabled"));

      // These Visible bindings are the ones RemoveDataBinding undoes before it resets the controls
      // to visible.
      btn_GetLicense.DataBindings.Add(new Binding("Visible", _model, "ObtainButtonVisible"));
      btn_ReleaseLicense.DataBindings.Add(new Binding("Visible", _model, "ReleaseButtonVisible"));
      lbl_LicenseReservedUntil.DataBindings.Add(new Binding("Visible", _model, "BorrowDetailsVisible"));
      lbl_LicenseReservedUntilDate.DataBindings.Add(new Binding("Visible", _model, "BorrowDetailsVisible"));

      lbl_LicenseReservedUntilDate.DataBindings.Add(new Binding("Text", _model, "LicenseReservedUntilDate"));
      lbl_LicenseType.DataBindings.Add(new Binding("Text", _model, "LicenseDetails"));
      lbl_SpaceRestriction.DataBindings.Add(new Binding("Text", _model, "SpaceRestriction"));
    }

    #region Getter
    /// <summary>
    /// Exposes the first tooltip drop-down to code outside the form; the three getters return the
    /// buttons that Load positions and sizes after the viewer fills them.
    /// </summary>
    public RadDropDownButton GetTooltipDropdown1()
    {
      return ddbTooltip1;
    }

    public RadDropDownButton GetTooltipDropdown2()
    {
      return ddbTooltip2;
    }

    public RadDropDownButton GetTooltipDropdown3()
    {
      return ddbTooltip3;
    }
    #endregion


    /// <summary>
    /// Adds the Win32 class style CS_NOCLOSE, which disables the title-bar close button and the
    /// Close item of the window menu, leaving OK and Cancel as the ways out.
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        const int CS_NOCLOSE = 0x200;
        CreateParams cp = base.CreateParams;
        cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;
        return cp;
      }
    }

    /// <summary>
    /// Intercepts Enter before the focused control sees it. On the license page Enter clicks Get
    /// License when it is enabled but not focused, then moves focus to OK; if Get License has
    /// focus, false is returned so the button handles the key itself. On other pages Enter clicks
    /// OK unless OK already has focus. Every other key goes to the base class.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys k)
    {
      if (k == Keys.Return || k == Keys.Return)
      {
        if (pv_SettingsPageView.SelectedPage == pvp_LicenseSettings)
        {
          if (btn_GetLicense.Enabled && !btn_GetLicense.Focused)
          {
            btn_GetLicense.PerformClick();
            ButtonOkay.Focus();
            return true;
          }
          return false;
        }
        else if (!ButtonOkay.Focused)
        {
          ButtonOkay.PerformClick();
          return true;
        }
        return false;
      }

      return base.ProcessCmdKey(ref msg, k);
    }

    /// <summary>
    /// Picks tab images from the resources by name plus a suffix IconHelper derives from this
    /// window's handle; the tabs and the usage tracking icon use two different suffix helpers.
    /// Reading Handle makes WinForms create the window handle if it does not exist yet.
    /// </summary>
    private void InitIconsTabs()
    {
      string suffix = IconHelper.GetSettingsIconSuffix(this.Handle);
      var resources = Properties.Resources.ResourceManager;

      // Images resized to DPI
      pvp_ConnectionSettings.Image = resources.GetObject("Settings_Connection" + suffix) as Image;
      pvp_DDDWindowSettings.Image = resources.GetObject("Settings_3Dwindow" + suffix) as Image;
      pvp_DebugSettings.Image = resources.GetObject("Settings_Debug" + suffix) as Image;
      pvp_ModelDisplaySettings.Image = resources.GetObject("Settings_ModelDisplay" + suffix) as Image;
      pvp_Navigation.Image = resources.GetObject("Settings_Navigation" + suffix) as Image;
      pvp_UnitsSettings.Image = resources.GetObject("Settings_Units" + suffix) as Image;
      pvp_Properties.Image = resources.GetObject("Settings_Properties" + suffix) as Image;
      pvp_LicenseSettings.Image = resources.GetObject("Settings_JaltaTra_Logo" + suffix) as Image;

      suffix = IconHelper.GetIconSuffix(this.Handle);
      lbl_EnableUsageTracking.Image = resources.GetObject("SettingsUsageTrackingInfo" + suffix) as Image;
      // The info label is at least as wide as it is tall and widens to the image width when that
      // is larger; a missing image leaves the width equal to the height. Example: height 20 and an
      // image 24 wide give width 24.
      lbl_EnableUsageTracking.Width = Math.Max(lbl_EnableUsageTracking.Height, lbl_EnableUsageTracking.Image?.Width ?? lbl_EnableUsageTracking.Height);
    }

    /// <summary>
    /// Fills every label, group box, tab title and unit drop-down with translated text from
    /// _viewer.GetString, called once from the constructor.
    /// </summary>
    private void InitStrings()
    {
      Text = _viewer.GetString("STNG_SETTINGS");

      ButtonOkay.Text = _viewer.GetString("GUI_OK");
      ButtonCancel.Text = _viewer.GetString("GUI_CANCEL");

      // Page titles get three leading spaces, so the text sits apart from the tab image set in
      // InitIconsTabs.
      pvp_DDDWindowSettings.Text = "   " + _viewer.GetString("GENERAL_TAB");
      gb_ProjectLocation.Text = _viewer.GetString("STNG_LOCATION_FOR_PROJECTS");
      btn_Select.Text = _viewer.GetString("STNG_SELECT");

      gb_Background.Text = _viewer.GetString("STNG_COLORS");
      lbl_BottomColorSettings.Text = _viewer.GetString("STNG_BTM_COLOR");
      lbl_TopColorSettings.Text = _viewer.GetString("STNG_TOP_COLOR");
      lbl_SelectionColorSettings.Text = _viewer.GetString("STNG_SEL_COLOR");
      gb_WebViewerModels.Text = _viewer.GetString("STNG_WEBVIEWER_MODELS");
      // The cache size shows as "--" until SettingsForm_Shown or ClearCacheButton_Click puts in
      // the real value through SetCurrentCacheSizeLabel.
      lbl_CurrentCacheSize.Text = _viewer.GetStringSingleParameter("STNG_CURRENT_CACHE_SIZE", "--");
      btn_ClearCache.Text = _viewer.GetString("STNG_CLEAR_CACHE");
      gb_ModelCoordination.Text = _viewer.GetString("STNG_MODEL_COORDINATION");
      cb_UseGeoreferencing.Text = _viewer.GetString("STNG_USE_GEOREFERENCING");
      
      gb_Selection.Text = _viewer.GetString("STNG_HIGHLIGHT");
      cb_ShowHighlightSettings.Text = _viewer.GetString("STNG_SHOW_HIGHLIGHT");
      lbl_HighlightDelaySettings.Text = _viewer.GetString("STNG_HIGHLIGHT_DELAY");


      cb_AutomaticallyCheckForUpdates.Text = _viewer.GetString("STNG_AUTOMATICALLY_CHECK_UPDATE");

      cb_EnableUsageTracking.Text = _viewer.GetString("STNG_ALLOW_USAGE_DATA_COLLECTION");

      pvp_ModelDisplaySettings.Text = "   " + _viewer.GetString("MODEL_DISPLAY_TAB");
      gb_Wireframe.Text = _viewer.GetString("STNG_MODEL");
      lbl_WireframeColorSettings.Text = _viewer.GetString("STNG_WIREFRAME_COLOR");
      cb_WireframeTransparent.Text = _viewer.GetString("STNG_WIREFRAME_SHOW_TRANSPARENT");
      lbl_TransparencySettings.Text = _viewer.GetString("STNG_TRANSPARENCY");

      gb_SectionLines.Text = _viewer.GetString("STNG_SECTIONLINE");
      cb_ShowSectionLinesSettings.Text = _viewer.GetString("STNG_SHOW_SECTIONLINE");
      lbl_SectionlineThicknessSettings.Text = _viewer.GetString("STNG_THICKNESS");
      label4.Text = _viewer.GetString("STNG_COLOR");

      gb_Floorplan.Text = _viewer.GetString("STNG_FLOORPLAN");
      lbl_FloorplanColor.Text = _viewer.GetString("STNG_FOOTPRINT_COLOR");
      lbl_GridColor.Text = _viewer.GetString("STNG_GRID_COLOR");
      lbl_SpaceInfoColor.Text = _viewer.GetString("STNG_SPACE_INFO_COLOR");
      lbl_SpaceInfoSize.Text = _viewer.GetString("STNG_SPACE_INFO_SIZE");


      pvp_Navigation.Text = "   " + _viewer.GetString("NAVIGATION_TAB");
      gb_Navigation.Text = _viewer.GetString("NAVIGATION_TAB");
      gb_Camera.Text = _viewer.GetString("STNG_CAMERA");
      cb_ShowPanFirst.Text = _viewer.GetString("STNG_PAN_FIRST");
      cb_CentreRotation.Text = _viewer.GetString("STNG_CLICK_DEF");
      cb_InvertMouseY.Text = _viewer.GetString("STNG_INVERT_DIRECTION");
      lbl_WalkSpeedSettings.Text = _viewer.GetString("STNG_FLY_SPEED");
      lbl_FieldOfView.Text = _viewer.GetString("STNG_FIELF_OF_VIEW");

      pvp_UnitsSettings.Text = "   " + _viewer.GetString("NUMBERS_TAB");
      // All four decimals labels share one translation with a colon appended.
      label2.Text = _viewer.GetString("STNG_DECIMALS") + ":";
      label1.Text = _viewer.GetString("STNG_ANGLE") + ":";
      lbl_DecimalsVolume.Text = _viewer.GetString("STNG_DECIMALS") + ":";
      lbl_DecimalsArea.Text = _viewer.GetString("STNG_DECIMALS") + ":";
      lbl_UnitVolume.Text = _viewer.GetString("STNG_VOLUME") + ":";
      lbl_DecimalsLD.Text = _viewer.GetString("STNG_DECIMALS") + ":";
      lbl_UnitArea.Text = _viewer.GetString("STNG_AREA") + ":";
      lbl_UnitLD.Text = _viewer.GetString("STNG_LINEAR") + ":";

      pvp_ConnectionSettings.Text = "   " + _viewer.GetString("CONNECTION_TAB");
      grpAdvProxy.Text = _viewer.GetString("STNG_PROXY_SERVER");
      btnTestConnect.Text = _viewer.GetString("STNG_TEST");
      lblProxyPort.Text = _viewer.GetString("STNG_PORT");
      lblProxyPassword.Text = _viewer.GetString("STNG_PASSWORD");
      grpSettings.Text = _viewer.GetString("STNG_DEFAULT_USER");
      chkProxyEnabled.Text = _viewer.GetString("STNG_ENABLE_PROXY_SERVER");
      lblProxyName.Text = _viewer.GetString("STNG_USERNAME");
      lblProxyHost.Text = _viewer.GetString("STNG_ADDRESS");
      lblProxyNote.Text = _viewer.GetString("STNG_PROXY_NOTE");
      label3.Text = _viewer.GetString("STNG_USERNAME_MAIL");

      pvp_DebugSettings.Text = "   " + _viewer.GetString("DEBUG_TAB");
      lbl_ObjectsDrawn.Text = _viewer.GetString("STNG_OBJECTS_DRAWN");
      lbl_ObjectDrawnInNav.Text = _viewer.GetString("STNG_OBJECTS_DRAWN_IN_NAVIGATION");

      pvp_LicenseSettings.Text = "   " + _viewer.GetString("LICENSING_OLD_TAB");
      lbl_LicenseType.Text = _viewer.GetString("STNG_LIC_TYPE");
      lbl_LicenseReservedUntilDate.Text = _viewer.GetString("STNG_END_DATE");
      lbl_LicenseReservedUntil.Text = _viewer.GetString("STNG_RESERVED_UNTIL");

      gb_LicenseType.Text = _viewer.GetString("STNG_LICENSE_TYPE");
      gb_LicenseDetails.Text = _viewer.GetString("STNG_LICENSE_DETAILS");

      rb_PersonalLicense.Text = _viewer.GetString("STNG_LICENSE_PERSONAL");
      rb_CompanyLicense.Text = _viewer.GetString("STNG_LICENSE_COMPANY");

      gb_Credentials.Text = _viewer.GetString("STNG_LICENSE_LOGIN");
      btn_GetLicense.Text = _viewer.GetString("STNG_GET_LICENSE");
      btn_ReleaseLicense.Text = _viewer.GetString("STNG_RELEASE_LICENSE");
      lbl_LicenseConnectionPassword.Text = _viewer.GetString("STNG_PASSWORD");
      lbl_LicenseConnectionEmail.Text = _viewer.GetString("STNG_EMAIL");
      lbl_LicenseConnectionSpace.Text = _viewer.GetString("STNG_LICENSE_SPACE_LABEL");

      gb_Units.Text = _viewer.GetString("UNITS_TAB");
      pvp_Properties.Text = "   " + _viewer.GetString("PROPERTIES_TAB");

      lbl_SpaceRestrictionDescription.Text = _viewer.GetString("STNG_SPACE_RESTRICTION");
      lbl_LicenseDetails.Text = _viewer.GetString("STNG_LICENSE_DETAILS_LABEL");

      gb_Dimensions.Text = _viewer.GetString("DIM_TEXT_HEIGHT");
      lbl_DimHeightMin.Text = _viewer.GetString("DIM_TEXT_HEIGHT_MIN");
      lbl_DimHeightMax.Text = _viewer.GetString("DIM_TEXT_HEIGHT_MAX");

      // Units are exchanged as display text: Load selects the item whose text equals the viewer's
      // unit string, and SaveSettings passes the selected item's Text back. If the viewer's string
      // matches none of these translated items, Load leaves the list without a selection.
      ddl_UnitLD.Items.Clear();
      ddl_UnitLD.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_METERS") });
      ddl_UnitLD.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_MILLIMETERS") });
      ddl_UnitLD.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_FEET") });
      ddl_UnitLD.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_INCHES") });

      ddl_UnitArea.Items.Clear();
      ddl_UnitArea.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_SQUARE_METERS") });
      ddl_UnitArea.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_SQUARE_MILLIMETERS") });
      ddl_UnitArea.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_SQUARE_FEET") });
      ddl_UnitArea.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_SQUARE_INCHES") });

      ddl_UnitVolume.Items.Clear();
      ddl_UnitVolume.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_CUBIC_METERS") });
      ddl_UnitVolume.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_CUBIC_FEET") });
      ddl_UnitVolume.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_CUBIC_INCHES") });
      ddl_UnitVolume.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_LITERS") });
      ddl_UnitVolume.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_GALLONS") });

      ddl_UnitAngle.Items.Clear();
      ddl_UnitAngle.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_DEGREE") });
      ddl_UnitAngle.Items.Add(new RadListDataItem() { Text = _viewer.GetString("MU_RADIAN") });

      gb_System.Text = _viewer.GetString("STNG_SYSTEM");

      lbl_SelLang.Text = _viewer.GetString("STNG_SELECT_LANGUAGE");

      // assign the translated names of properties:
      
      List<string> propNames = new List<string> {
        _viewer.GetString("STNG_PROPERTY_CONSTRUCTION_TYPE"),
        _viewer.GetString("STNG_PROPERTY_COMPOSITION_TYPE"),
        _viewer.GetString("STNG_PROPERTY_ELEMENT_TYPE"),
        _viewer.GetString("STNG_PROPERTY_GEOMETRY_TYPE"),
        _viewer.GetString("STNG_PROPERTY_IFC_ELEMENT"),
        _viewer.GetString("STNG_PROPERTY_IFC_ELEMENT_TYPE"),
        _viewer.GetString("STNG_PROPERTY_OBJECT_TYPE"),
        _viewer.GetString("STNG_PROPERTY_OPERATION_TYPE"),
        _viewer.GetString("STNG_PROPERTY_PREDEFINED_TYPE"),
        _viewer.GetString("STNG_PROPERTY_SHAPE_TYPE"),
        _viewer.GetString("STNG_PROPERTY_TYPE_STYLE"),
        _viewer.GetString("STNG_PROPERTY_VERTEX_COUNT")
      };
      
      // Hands the twelve translated property names, in this fixed order, to the properties check
      // list; Load later passes it a list of checked flags.
      checkListBoxProperties.SetTranslations(propNames);

      _privivexGroupBoxProperties.Text = _viewer.GetString("STNG_PROPERTY_GROUP");

      gb_Tooltips.Text = _viewer.GetString("STNG_TOOLTIP_GROUP");

      labelTooltip1.Text = _viewer.GetString("STNG_TOOLTIP_ITEM_1");
      labelTooltip2.Text = _viewer.GetString("STNG_TOOLTIP_ITEM_2");
      labelTooltip3.Text = _viewer.GetString("STNG_TOOLTIP_ITEM_3");

      // The usage tracking info icon gets a translated tooltip; clicking the icon calls
      // EnableUsageTrackingInfoClick on the viewer.
      tt_Tooltips.SetToolTip(lbl_EnableUsageTracking, _viewer.GetString("TT_DATA_PROCESSING_AGREEMENT_URL"));
    }

    /// <summary>
    /// Asks the viewer for the current project cache size and inserts it into the translated label
    /// text.
    /// </summary>
    private void SetCurrentCacheSizeLabel()
    {
      lbl_CurrentCacheSize.Text = _viewer.GetStringSingleParameter("STNG_CURRENT_CACHE_SIZE", _viewer.ProjectCacheSize());
    }
    /// <summary>
    /// Shrinks the tab headers of the backstage-style page view when their combined height exceeds
    /// the view height, so all tabs fit. Nothing happens if the view element is not a
    /// RadPageViewBackstageElement or the items already fit.
    /// </summary>
    private void SetPageViewItemsHeightAndWidth()
    {
      //Setup Page view size (height, width)
      RadPageViewBackstageElement radPageElement = pv_SettingsPageView.ViewElement as RadPageViewBackstageElement;
      if (radPageElement == null)
        return;

      float itemSum = radPageElement.Items.Sum(x => x.Size.Height);

      if (itemSum > radPageElement.Size.Height)
      {
        foreach (RadPageViewItem item in radPageElement.Items)
        {
          // Every item gets the same cap: view height divided by item count plus 1.02, then
          // divided by the vertical DPI factor. Example: height 600 and 7 items give 600 / 8.02 =
          // 74 px, and at factor 1.25 a cap of 59.
          int height = (int)(radPageElement.Size.Height / (radPageElement.Items.Count + 1.02));
          item.MaxSize = new Size(0, (int)(height / radPageElement.DpiScaleFactor.Height));
        }
      }
    }

    /// <summary>
    /// Proxy settings are applied at once; setting DialogResult then closes the modal dialog and
    /// leads into SettingsForm_FormClosing.
    /// </summary>
    private void OkayButton_Click(object sender, EventArgs e)
    {
      ApplyProxySettings();
      DialogResult = DialogResult.OK;
      // caller will use the data and save them if necessary
    }

    /// <summary>
    /// Clears the project cache and refreshes the size label right away, independent of OK or
    /// Cancel.
    /// </summary>
    private void ClearCacheButton_Click(object sender, EventArgs e)
    {
      _viewer.ProjectCacheClear();
      SetCurrentCacheSizeLabel();
    }

    private void EnableUsageTracking_Click(object sender, EventArgs e)
    {
      _viewer.EnableUsageTrackingInfoClick();
    }

    /// <summary>
    /// Writes every control value back to the viewer, converting scaled track bar values into their
    /// stored units. The whole run is bracketed by SetCheckValuesForChange(true) and (false) and by
    /// the hourglass and default cursors.
    /// </summary>
    public void SaveSettings()
    {
      _viewer.DisplayHourGlassCursor();
      _viewer.SetCheckValuesForChange(true);

      _viewer.SetFieldOfView((float)trb_FieldOfViewSettings.Value);
      _viewer.SetMouseYInverted(cb_InvertMouseY.Checked);

      // A blank path label keeps the viewer's current project path.
      if (!string.IsNullOrWhiteSpace(lbl_ProjectPath.Text))
      {
        _viewer.SetUserProjectPath(lbl_ProjectPath.Text);
      }

      // Store selected language
      if (ddl_Languages.SelectedItem != null)
      {
        // The language is stored as a code translated back from the selected display text.
        DNETViewerController.SetLanguageCode(_viewer.TranslateDisplayTextToLanguageCode(ddl_Languages.SelectedItem.Text));
      }

      _viewer.SetTopColor(panelColourBackgroundTop.BackColor);
      _viewer.SetBottomColor(panelColourBackgroundBottom.BackColor);
      _viewer.SetSelectionColor(panelColourSelection.BackColor);
      // The track bar holds hundredths: 50 becomes a delay of 0.5, the inverse of Load multiplying
      // by 100.
      _viewer.SetHighlightDelay((float)trb_HighlightDelaySettings.Value / 100);
      _viewer.SetShowHighlight(cb_ShowHighlightSettings.Checked);

      _viewer.SetAutomaticallyCheckForUpdates(cb_AutomaticallyCheckForUpdates.Checked);

      // The check box means allow usage data and the viewer flag means opt out, so the value is
      // negated here and again in Load.
      _viewer.SetAnalyticsOptOut(!cb_EnableUsageTracking.Checked);

      _viewer.SetWireframeColor(panelColourWireframe.BackColor);
      _viewer.SetWireframeTransparentEnabled(cb_WireframeTransparent.Checked);
      // Transparency uses percent on the track bar: 35 is stored as 0.35.
      _viewer.SetTransparency((float)trb_TransparencySettings.Value / 100);
      _viewer.SetUseGeoreferencing(cb_UseGeoreferencing.Checked);
      
      _viewer.SetShowSectionLines(cb_ShowSectionLinesSettings.Checked);
      _viewer.SetCutLineColor(panelColourSectionline.BackColor);
      // Thickness also uses hundredths: 250 on the bar is stored as 2.5.
      _viewer.SetCutLineThickness((float)trb_SectionlineThicknessSettings.Value / 100);

      // Walk speed level, like space info size further down, passes the raw track bar integer
      // without scaling.
      _viewer.SetWalkSpeedLevel(trb_WalkSpeedSettings.Value);
      _viewer.SetShowPanFirst(cb_ShowPanFirst.Checked);
      _viewer.SetCentralRotation(cb_CentreRotation.Checked);

      // unitsChanged becomes true as soon as any unit or decimals list has a selection that is
      // applied, whether or not the value differs from before.
      bool unitsChanged = false;

      if (ddl_UnitLD.SelectedItem != null)
      {
        _viewer.SetLinearDimensionUnit(ddl_UnitLD.SelectedItem.Text);
        unitsChanged = true;
      }

      if (ddl_DecimalsLD.SelectedItem != null)
      {
        try
        {
          // A decimals item that is not an integer is skipped through its FormatException; the
          // other lists still apply.
          int decimalsLd = int.Parse(ddl_DecimalsLD.SelectedItem.Text);
          _viewer.SetLinearDimensionDecimals(decimalsLd);
          unitsChanged = true;
        }
        catch (FormatException)
        {
          //Do not use DecimalsLD conversion
        }
      }

      if (ddl_UnitArea.SelectedItem != null)
      {
        _viewer.SetAreaUnit(ddl_UnitArea.SelectedItem.Text);
        unitsChanged = true;
      }

      if (ddl_DecimalsArea.SelectedItem != null)
      {
        try
        {
          int decimalsArea = int.Parse(ddl_DecimalsArea.SelectedItem.Text);
          _viewer.SetAreaDecimals(decimalsArea);
          unitsChanged = true;
        }
        catch (FormatException)
        {
          //Do not use Decimals Area conversion
        }
      }

      if (ddl_UnitVolume.SelectedItem != null)
      {
        _viewer.SetVolumeUnit(ddl_UnitVolume.SelectedItem.Text);
        unitsChanged = true;
      }

      if (ddl_DecimalsVolume.SelectedItem != null)
      {
        try
        {
          int decimalsVolume = int.Parse(ddl_DecimalsVolume.SelectedItem.Text);
          _viewer.SetVolumeDecimals(decimalsVolume);
          unitsChanged = true;
        }
        catch (FormatException)
        {
          //Do not use Decimals Volume conversion
        }
      }

      if (ddl_UnitAngle.SelectedItem != null)
      {
        _viewer.SetAngleUnit(ddl_UnitAngle.SelectedItem.Text);
        unitsChanged = true;
      }

      if (ddl_DecimalsAngle.SelectedItem != null)
      {
        try
        {
          int decimalsAngle = int.Parse(ddl_DecimalsAngle.SelectedItem.Text);
          _viewer.SetAngleDecimals(decimalsAngle);
          unitsChanged = true;
        }
        catch (FormatException)
        {
          //Do not use decimals Angle conversion
        }
      }

      // Checked flags of the property list are saved on every OK, apart from the unit logic.
      _viewer.SetUserDefinedGridProperties(checkListBoxProperties.GetCheckedItems());

      if (unitsChanged)
      {
        // Called once after all unit and decimals setters, not once per setter.
        _viewer.NotifyUnitsChanged();
      }

      if (!string.IsNullOrWhiteSpace(txt_DimHeightMin.Text) && !string.IsNullOrWhiteSpace(txt_DimHeightMax.Text))
      {
        // Text that is not a number, for example pasted text, is skipped. Both fields
        // must be non-blank and numeric, or neither value is applied.
        float min;
        float max;
        if (float.TryParse(txt_DimHeightMin.Text, out min) && float.TryParse(txt_DimHeightMax.Text, out max))
        {
          _viewer.DimensionsSetTextHeight(min, max);
        }
      }

      // The front and back plane boxes sit on the debug page removed in the constructor and are
      // not filled by Load, so they apply only when they contain text.
      if (!string.IsNullOrWhiteSpace(tb_FrontplaneDistanceSettings.Text))
      {
        _viewer.SetFrontPlaneDistance(float.Parse(tb_FrontplaneDistanceSettings.Text));
      }

      if (!string.IsNullOrWhiteSpace(tb_BackplaneDistanceSettings.Text))
      {
        _viewer.SetBackPlaneDistance(float.Parse(tb_BackplaneDistanceSettings.Text));
      }

      if (!string.IsNullOrWhiteSpace(tb_ObjectsDrawnInNavSettings.Text))
      {
        // The objects drawn boxes have their non-digit input stripped by their TextChanged
        // handlers before this parse.
        _viewer.SetObjectsDrawnInNavigation(float.Parse(tb_ObjectsDrawnInNavSettings.Text));
      }

      if (!string.IsNullOrWhiteSpace(tb_ObjectsDrawnSettings.Text))
      {
        _viewer.SetObjectsDrawn(float.Parse(tb_ObjectsDrawnSettings.Text));
      }

      _viewer.SetFloorplanColor(panelColourFootprint.BackColor);
      _viewer.SetGridColor(panelColourGrid.BackColor);

      _viewer.SetSpaceInfoColor(panelSpaceInfoColor.BackColor);
      _viewer.SetSpaceInfoSize(trb_SpaceInfoSizeSetting.Value);

      // Takes no arguments; the tooltip drop-downs it concerns are reachable through the
      // GetTooltipDropdown methods.
      _viewer.SetUserDefinedTooltipProperties();

      // only save the license connection when there is no valid license,
      // in order to avoid locking a restricted license from another company to the current user
      if (Program.licensing.CanConnectToAllSpaces || !Program.licensing.IsLicenseValid)
      {
        // Values come from _model, which the Text bindings keep in line with the license text
        // boxes.
        _viewer.SaveLicenseConnectionToSettings(_model.LicenseConnectionSpace, _model.LicenseConnectionEmail, _model.LicenseConnectionPassword);
      }
      _viewer.SetCheckValuesForChange(false);
      _viewer.DisplayDefaultCursor();
    }

    /// <summary>
    /// Draws a dotted focus rectangle 3 px inside the OK button while it has focus.
    /// </summary>
    private void OkayButton_Paint(object sender, PaintEventArgs e)
    {
      var button = (Button)sender;
      if (button.Focused)
      {
        DrawFocusRectangle(e.Graphics, button.ClientRectangle, -3);
      }
      base.OnPaint(e);
    }

    /// <summary>
    /// Only sets DialogResult; SaveSettings is not reached, though a language change was already
    /// stored by ddl_Languages_SelectedIndexChanged.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Scales the form and both dialog buttons by the page view's DPI factor, once. Margins from
    /// each button to the right and bottom client edges are measured after the form grows, then
    /// multiplied by the same factor. Example: factor 1.5, a 10 px right margin and an 80 px wide
    /// button give a 120 px button ending 15 px from the right edge.
    /// </summary>
    private void InitialFormScaling()
    {
      if (!_firstOpening)
      {
        return;
      }

      float zoomFactor = pv_SettingsPageView.ViewElement.DpiScaleFactor.Width;
      Height = (int)(Height * pv_SettingsPageView.ViewElement.DpiScaleFactor.Height);
      Width = (int)(Width * pv_SettingsPageView.ViewElement.DpiScaleFactor.Width);

      //Set Okay button size and position
      int expectedMarginRight = ClientSize.Width - ButtonOkay.Right;
      int expectedMarginBottom = ClientSize.Height - ButtonOkay.Bottom;

      int expectedMarginRightCancel = ClientSize.Width - ButtonCancel.Right;
      int expectedMarginBottomCancel = ClientSize.Height - ButtonCancel.Bottom;

      ButtonOkay.Width = (int)(ButtonOkay.Width * zoomFactor);
      ButtonOkay.Height = (int)(ButtonOkay.Height * zoomFactor);

      ButtonOkay.Left = ClientSize.Width - (int)(expectedMarginRight * zoomFactor) - ButtonOkay.Width;
      ButtonOkay.Top = ClientSize.Height - (int)(expectedMarginBottom * zoomFactor) - ButtonOkay.Height;

      ButtonCancel.Width = (int)(ButtonCancel.Width * zoomFactor);
      ButtonCancel.Height = (int)(ButtonCancel.Height * zoomFactor);

      ButtonCancel.Left = ClientSize.Width - (int)(expectedMarginRightCancel * zoomFactor) - ButtonCancel.Width;
      ButtonCancel.Top = ClientSize.Height - (int)(expectedMarginBottomCancel * zoomFactor) - ButtonCancel.Height;

      //FreeSpace
      int okayButtonHeight = ClientSize.Height  - (ButtonOkay.Top + ButtonOkay.Height);

      // The gap under OK is counted twice plus the button height, so the page view ends one gap
      // above the buttons. Example: client height 900, gap 15 and button height 45 give a view 825
      // high.
      pv_SettingsPageView.Width = ClientSize.Width;
      pv_SettingsPageView.Height = ClientSize.Height - (okayButtonHeight * 2 + ButtonOkay.Height);
    }

    /// <summary>
    /// Restores every control from the viewer's current values each time the form loads.
    /// _formLoading stays true until the end so change handlers can ignore these programmatic
    /// updates, and the bindings added here are removed again in FormClosing.
    /// </summary>
    private void SettingsForm_Load(object sender, EventArgs e)
    {
      _formLoading = true;

      if (_firstOpening)
      {
        _dropDownButtonSize = ddl_Languages.Size;
        // Scaling happens before anything below reads control sizes, such as the property list
        // width used to place the tooltip buttons.
        InitialFormScaling();

        _firstOpening = false;
      }

      AddDataBinding();

      // Handling of getting colorpanel focus - part 1
      AssignGotFocusHandlers(this);

      // Handling of getting colorpanel focus - part 2
      MakeColorPanelSelectable(panelColourBackgroundTop);
      MakeColorPanelSelectable(panelColourBackgroundBottom);
      MakeColorPanelSelectable(panelColourSelection);
      MakeColorPanelSelectable(panelColourWireframe);
      MakeColorPanelSelectable(panelColourFootprint);
      MakeColorPanelSelectable(panelColourGrid);
      MakeColorPanelSelectable(panelColourSectionline);

      ddl_Languages.DropDownAnimationEnabled = false;
      ddl_DecimalsAngle.DropDownAnimationEnabled = false;
      ddl_DecimalsVolume.DropDownAnimationEnabled = false;
      ddl_DecimalsArea.DropDownAnimationEnabled = false;
      ddl_DecimalsLD.DropDownAnimationEnabled = false;
      ddl_UnitAngle.DropDownAnimationEnabled = false;
      ddl_UnitVolume.DropDownAnimationEnabled = false;
      ddl_UnitArea.DropDownAnimationEnabled = false;
      ddl_UnitLD.DropDownAnimationEnabled = false;

      lbl_ProjectPath.Text = _viewer.GetUserProjectPath();

      /* background */
      panelColourBackgroundTop.BackColor = _viewer.GetTopColor();
      panelColourBackgroundBottom.BackColor = _viewer.GetBottomColor();

      /* selection */
      panelColourSelection.BackColor = _viewer.GetSelectionColor();

      cb_ShowHighlightSettings.Checked = _viewer.GetShowHighlight();

      cb_AutomaticallyCheckForUpdates.Checked = _viewer.GetAutomaticallyCheckForUpdates();
      cb_EnableUsageTracking.Checked = !_viewer.GetAnalyticsOptOut();

      float highLightDelay = _viewer.GetHighlightDelay();
      int highLightDelayInt;
      try
      {
        // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even one
        // (12.5 gives 12), and throws OverflowException for NaN or out-of-range values; the
        // fallback then sets the bar to 50, that is 0.5.
        highLightDelayInt = Convert.ToInt32(highLightDelay * 100 );
      }
      catch (OverflowException)
      {
        highLightDelayInt = 50;
      }
      trb_HighlightDelaySettings.Value = highLightDelayInt;
      lbl_HighlightDelayValue.Text = ((float)trb_HighlightDelaySettings.Value / 100).ToString();

      /* language */
      ddl_Languages.Items.Clear();
      List<string> languageNames = _viewer.GetSortedApplicationLanguageNames();
      // The custom language entry is appended after the sorted names only when the viewer returns
      // a list; choosing it triggers the import prompt in the selection handler.
      if (languageNames != null)
      {
        foreach (string name in languageNames)
        {
          ddl_Languages.Items.Add(name);
        }
        ddl_Languages.Items.Add(DNETViewerController.GetCustomLanguageName());
      }

      string languageDisplayedText = _viewer.TranslateLanguageCodeToDisplayText(DNETViewerController.GetCurrentLanguageCode());
      // Setting SelectedIndex raises ddl_Languages_SelectedIndexChanged; because the item matches
      // the current language, no restart message appears and lastDdlLanguagesIndex is recorded.
      // IndexOf returns -1 when the text is missing, leaving no selection.
      ddl_Languages.SelectedIndex = ddl_Languages.Items.IndexOf(languageDisplayedText);

      /* 3D Wireframe */
      panelColourWireframe.BackColor = _viewer.GetWireframeColor();
      float transparency = _viewer.GetTransparency();
      int transparencyInt;
      try
      {
        transparencyInt = Convert.ToInt32(transparency * 100);
      }
      catch (OverflowException)
      {
        transparencyInt = 50;
      }
      cb_WireframeTransparent.Checked = _viewer.GetWireframeTransparentEnabled();
      trb_TransparencySettings.Value = transparencyInt;
      lbl_TransparencyValue.Text = trb_TransparencySettings.Value.ToString() + " %";

      /* Floorplan */
      panelColourFootprint.BackColor = _viewer.GetFloorplanColor();
      panelColourGrid.BackColor = _viewer.GetGridColor();
      panelSpaceInfoColor.BackColor = _viewer.GetSpaceInfoColor();

      /* Section Lines */
      panelColourSectionline.BackColor = _viewer.GetCutLineColor();
      cb_ShowSectionLinesSettings.Checked = _viewer.GetShowSectionLines();

      float spaceInfoSize = _viewer.GetSpaceInfoSize();
      int spaceInfoSizeInt;
      try
      {
        // Space info size, walk speed and field of view are stored unscaled and rounded straight
        // onto their track bars; the fallbacks 3, 6 and 65 play the same role as 50 above.
        spaceInfoSizeInt = Convert.ToInt32(spaceInfoSize);
      }
      catch (OverflowException)
      {
        spaceInfoSizeInt= 3;
      }
      trb_SpaceInfoSizeSetting.Value = spaceInfoSizeInt;
      lbl_SpaceInfoSizeSlider.Text = trb_SpaceInfoSizeSetting.Value.ToString();

      float cutLineThickness = _viewer.GetCutLineThickness();
      int cutLineThicknessInt;
      try
      {
        // Thickness uses hundredths like the highlight delay, so the fallback 250 shows as 2.5;
        // the ValueChanged handler also snaps the value to a multiple of 10.
        cutLineThicknessInt = Convert.ToInt32(cutLineThickness * 100);
      }
      catch (OverflowException)
      {
        cutLineThicknessInt = 250;
      }
      trb_SectionlineThicknessSettings.Value = cutLineThicknessInt;
      lbl_SectionlineThicknessValue.Text = ((float)trb_SectionlineThicknessSettings.Value/100).ToString();

      cb_UseGeoreferencing.Checked = _viewer.GetUseGeoreferencing();

      // Navigation
      cb_ShowPanFirst.Checked = _viewer.GetShowPanFirst();
      cb_CentreRotation.Checked = _viewer.GetCentralRotation();
      cb_InvertMouseY.Checked = _viewer.GetMouseYInverted();
      float walkSpeed = _viewer.GetWalkSpeedLevel();
      int walkSpeedInt;
      try
      {
        walkSpeedInt = Convert.ToInt32(walkSpeed);
      }
      catch (OverflowException)
      {
        walkSpeedInt = 6;
      }
      trb_WalkSpeedSettings.Value = walkSpeedInt;
      lbl_WalkspeedValue.Text = trb_WalkSpeedSettings.Value.ToString();


      float cameraFov = _viewer.GetCameraFieldOfView();
      int cameraFovInt;
      try
      {
        cameraFovInt = Convert.ToInt32(cameraFov);
      }
      catch (OverflowException)
      {
        cameraFovInt = 65;
      }
      trb_FieldOfViewSettings.Value = cameraFovInt;
      lbl_FOVCurrentValue.Text = trb_FieldOfViewSettings.Value.ToString();

      // numbers
      ddl_UnitLD.SelectedIndex = ddl_UnitLD.Items.IndexOf(_viewer.GetLinearDimensionUnit());
      // Decimals lists are matched by the number's string form, so 2 selects item "2"; a value
      // with no item leaves that list unselected, and SaveSettings then skips it.
      ddl_DecimalsLD.SelectedIndex = ddl_DecimalsLD.Items.IndexOf(_viewer.GetLinearDimensionDecimals().ToString());

      ddl_UnitArea.SelectedIndex = ddl_UnitArea.Items.IndexOf(_viewer.GetAreaUnit());
      ddl_DecimalsArea.SelectedIndex = ddl_DecimalsArea.Items.IndexOf(_viewer.GetAreaDecimals().ToString());

      ddl_UnitVolume.SelectedIndex = ddl_UnitVolume.Items.IndexOf(_viewer.GetVolumeUnit());
      ddl_DecimalsVolume.SelectedIndex = ddl_DecimalsVolume.Items.IndexOf(_viewer.GetVolumeDecimals().ToString());
      
      ddl_UnitAngle.SelectedIndex = ddl_UnitAngle.Items.IndexOf(_viewer.GetAngleUnit());
      ddl_DecimalsAngle.SelectedIndex = ddl_DecimalsAngle.Items.IndexOf(_viewer.GetAngleDecimals().ToString());

      float min;
      float max;
      _viewer.DimensionsGetTextHeight(out min, out max);
      txt_DimHeightMin.Text = min.ToString();
      txt_DimHeightMax.Text = max.ToString();

      tb_ObjectsDrawnInNavSettings.Text = _viewer.GetObjectsDrawnInNavigation().ToString();
      tb_ObjectsDrawnSettings.Text = _viewer.GetObjectsDrawn().ToString();

      // Email and proxy values come from BCF_Manager.SettingsHelper, the same store
      // ApplyProxySettings writes to.
      tb_Email.Text = BCF_Manager.SettingsHelper.GetEmail();
      txtProxyServer.Text = BCF_Manager.SettingsHelper.GetProxyServer();
      txtProxyPort.Text = BCF_Manager.SettingsHelper.GetProxyPort().ToString();
      txtProxyName.Text = BCF_Manager.SettingsHelper.GetProxyUsername();
      txtProxyPassword.Text = BCF_Manager.SettingsHelper.GetProxyPassword();
      chkProxyEnabled.Checked = BCF_Manager.SettingsHelper.GetProxyEnabled();
      // CheckedChanged does not fire when Checked is set to the value it already has, so the
      // enabled state of the proxy fields is applied directly here.
      EnableDisableProxy();

      List<bool> userDefinedGridProporties = _viewer.GetUserDefinedGridProperties();
      checkListBoxProperties.SetCheckedItems(userDefinedGridProporties);

      // The viewer fills the tooltip drop-downs; they are then moved one pixel right of the
      // property list's horizontal middle and given the captured language list size. Example: a
      // list at X 10 that is 400 wide puts them at X 211.
      _viewer.InitializeTooltipDropdowns();

      ddbTooltip1.Location = new Point(checkListBoxProperties.Location.X + checkListBoxProperties.Width / 2 + 1, ddbTooltip1.Location.Y);
      ddbTooltip2.Location = new Point(checkListBoxProperties.Location.X + checkListBoxProperties.Width / 2 + 1, ddbTooltip2.Location.Y);
      ddbTooltip3.Location = new Point(checkListBoxProperties.Location.X + checkListBoxProperties.Width / 2 + 1, ddbTooltip3.Location.Y);

      ddbTooltip1.Size = _dropDownButtonSize;
      ddbTooltip2.Size = _dropDownButtonSize;
      ddbTooltip3.Size = _dropDownButtonSize;

      // InitializeViewData is forced onto the UI thread when Load runs on another thread; in the
      // normal case it runs directly.
      if (InvokeRequired) //Is true if its an other thread
      {
        //Call itself but in the GUI thread
        ReturningVoidDelegate dlg = new ReturningVoidDelegate(InitializeViewData);
        Invoke(dlg);
      }
      else
      {
        InitializeViewData();
      }

      // Listeners are told that the form's activatable region is now present.
      if (ActivatableRegionChangedEvent != null)
      {
        ActivatableRegionChangedEvent(this, true);
      }

      _formLoading = false;
    }

    /// <summary>
    /// Delegate methode for Invoke method
    /// (for calling method in other thread)
    /// calls InitializeViewData
    /// </summary>
    private void InitializeViewData()
    {
      _controller.InitializeViewData();
    }

    private void trb_FieldOfViewSettings_ValueChanged(object sender, EventArgs e)
    {
      lbl_FOVCurrentValue.Text = trb_FieldOfViewSettings.Value.ToString();
    }

    private void trb_HighlightDelaySettings_ValueChanged(object sender, EventArgs e)
    {
      // Shows the stored value, so 75 on the bar reads 0.75.
      lbl_HighlightDelayValue.Text = ((float)trb_HighlightDelaySettings.Value / 100).ToString();
    }

    private void trb_TransparencySettings_ValueChanged(object sender, EventArgs e)
    {
      lbl_TransparencyValue.Text = trb_TransparencySettings.Value.ToString() + " %";
    }

    private void trb_SectionlineThicknessSettings_ValueChanged(object sender, EventArgs e)
    {
      // Snaps to multiples of 10 by integer division: 257 becomes 250. Assigning Value raises this
      // handler again with 250, which is already a multiple, so the repeat ends there.
      trb_SectionlineThicknessSettings.Value = (trb_SectionlineThicknessSettings.Value / 10) * 10;
      lbl_SectionlineThicknessValue.Text = ((float)trb_SectionlineThicknessSettings.Value/100).ToString();
    }

    private void trb_WalkSpeedSettings_ValueChanged(object sender, EventArgs e)
    {
      lbl_WalkspeedValue.Text = trb_WalkSpeedSettings.Value.ToString();
    }

    private void trb_SpaceInfoSizeSetting_ValueChanged(object sender, EventArgs e)
    {
      lbl_SpaceInfoSizeSlider.Text = trb_SpaceInfoSizeSetting.Value.ToString();
    }

    private void tb_FrontplaneDistanceSettings_TextChanged(object sender, EventArgs e)
    {
      
    }

    private void tb_BackplaneDistanceSettings_TextChanged(object sender, EventArgs e)
    {
      
    }

    private void tb_ObjectsDrawnInNavSettings_TextChanged(object sender, EventArgs e)
    {
      // Whenever the text contains a non-digit, the last character is dropped and the caret moved
      // to the end, so typing 12a gives 12. Changing Text raises this handler again, so the check
      // repeats on the shortened text.
      if (Regex.IsMatch(tb_ObjectsDrawnInNavSettings.Text, "[^0-9]"))
      {
        tb_ObjectsDrawnInNavSettings.Text = tb_ObjectsDrawnInNavSettings.Text.Substring(0, tb_ObjectsDrawnInNavSettings.Text.Length - 1);
        tb_ObjectsDrawnInNavSettings.SelectionStart = tb_ObjectsDrawnInNavSettings.Text.Length;
      }
    }

    private void tb_ObjectsDrawnSettings_TextChanged(object sender, EventArgs e)
    {
      if (Regex.IsMatch(tb_ObjectsDrawnSettings.Text, "[^0-9]"))
      {
        tb_ObjectsDrawnSettings.Text = tb_ObjectsDrawnSettings.Text.Substring(0, tb_ObjectsDrawnSettings.Text.Length - 1);
        tb_ObjectsDrawnSettings.SelectionStart = tb_ObjectsDrawnSettings.Text.Length;
      }
    }

    private void btn_Select_Click(object sender, EventArgs e)
    {
      // The SpeedupsFix flag is set only while the folder dialog is open and cleared once it
      // closes, the same pattern as the language import dialog.
      SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);

      if (OpenFolderDialog.ShowDialog() == DialogResult.OK)
      {
        if (!string.IsNullOrWhiteSpace(OpenFolderDialog.SelectedPath))
        {
          // The chosen path is normalized to Unicode form C and given a trailing backslash, so
          // C:\Projects becomes C:\Projects\; Cancel or an empty selection keeps the old label.
          lbl_ProjectPath.Text = OpenFolderDialog.SelectedPath.Normalize(System.Text.NormalizationForm.FormC) + @"\";
        }
      }

      SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);
    }


    /// <summary>
    /// Tabs a caller can open with GoToTab; KeepCurrentTab leaves the selection alone, and no value
    /// maps to the debug page.
    /// </summary>
    public enum SettingsTab
    {
      KeepCurrentTab,
      General,
      Model,
      Navigation,
      Numbers,
      Properties,
      Connection,
      Licensing
    }

    /// <summary>
    /// Opens the specified tab.
    /// Used e.g. by the main form for showing license tab
    /// </summary>
    /// <param name="tab"></param>
    public void GoToTab(SettingsTab tab)
    {
      // Maps each enum value to its page; a value outside the switch, such as an integer cast to
      // SettingsTab, leaves page null and only logs to the console.
      RadPageViewPage page = null;
      switch (tab)
      {
        case SettingsTab.KeepCurrentTab:
          return;
        case SettingsTab.Connection:
          page = this.pvp_ConnectionSettings;
          break;
        case SettingsTab.General:
          page = this.pvp_DDDWindowSettings;
          break;
        case SettingsTab.Licensing:
          page = this.pvp_LicenseSettings;
          break;
        case SettingsTab.Model:
          page = this.pvp_ModelDisplaySettings;
          break;
        case SettingsTab.Navigation:
          page = this.pvp_Navigation;
          break;
        case SettingsTab.Numbers:
          page = this.pvp_UnitsSettings;
          break;
        case SettingsTab.Properties:
          page = this.pvp_Properties;
          break;
      }

      if (page == null)
      {
        Console.WriteLine("Navigating to missing settings tab");
        return;
      }

      pv_SettingsPageView.SelectedPage = page;
    }

    #region ProxyServerSettings
    /// <summary>
    /// A blank port is sent as "0"; the email, host, user name and password go to TestConnect as
    /// typed.
    /// </summary>
    private void btnTestConnect_Click(object sender, EventArgs e)
    {
      //Proxy Server Authentication Test
      string txtPort = string.IsNullOrEmpty(txtProxyPort.Text) ? "0" : txtProxyPort.Text;
      BCF_Manager.SettingsHelper.TestConnect(tb_Email.Text, txtProxyServer.Text, txtPort, txtProxyName.Text, txtProxyPassword.Text);
    }
    #endregion

    /// <summary>
    /// OK stays disabled while the email on the connection page is empty or only whitespace.
    /// </summary>
    private void tb_Email_TextChanged(object sender, EventArgs e)
    {
      if (tb_Email.Text.Trim().Equals(""))
      {
        ButtonOkay.Enabled = false;
      }
      else
      {
        ButtonOkay.Enabled = true;
      }
    }

    /// <summary>
    /// Only digits and Backspace reach the port box; other keys are marked handled and dropped.
    /// ApplyProxySettings falls back to port 0 when the text does not parse.
    /// </summary>
    private void txtProxyPort_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Validate number input
      if (!(Char.IsDigit(e.KeyChar)) && (e.KeyChar != (char)Keys.Back))
      {
        e.Handled = true;  // Ignore other passed keys as input
      }
    }

    /// <summary>
    /// Selecting the license page focuses Get License, so ProcessCmdKey then leaves Enter to that
    /// button.
    /// </summary>
    private void changedSettingsTab(object sender, EventArgs e)
    {
      if (pv_SettingsPageView.SelectedPage == pvp_LicenseSettings)
      {
        btn_GetLicense.Focus();
      }
    }

    private void DimHeightMin_KeyPress(object sender, KeyPressEventArgs e)
    {      
      char keyChar = e.KeyChar;
      if (keyChar == (int)Keys.Back)
      {
        return;
      }

      // Only digits and Backspace are accepted, so no decimal separator can be typed here. Pasted
      // text still goes through unchecked, and SaveSettings parses it with float.TryParse.
      if (!char.IsDigit(keyChar))
      {
        e.Handled = true;
        return;
      }

      // Beyond seven characters further digits are refused unless a selection would be replaced:
      // with 1234567 in the box and nothing selected, an eighth digit is blocked.
      TextBox dimTextBox = sender as TextBox;
      if (dimTextBox.Text.Length > 6 && dimTextBox.SelectionLength == 0)
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Panels are not selectable by default, so the protected Control.SetStyle is called through
    /// reflection to turn on ControlStyles.Selectable; this lets a color panel take focus. The
    /// colourPanels handlers then draw the focus rectangle and open the color dialog.
    /// </summary>
    private void MakeColorPanelSelectable(Panel panel)
    {
      typeof(Control).InvokeMember("SetStyle",
                 System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic |
                 System.Reflection.BindingFlags.InvokeMethod, null, panel,
                 new object[] { ControlStyles.Selectable, true });
    }

    /// <summary>
    /// Starts the dialog at the panel's current color; on Cancel the panel keeps its color. The
    /// panel's BackColor is what SaveSettings stores.
    /// </summary>
    private void OpenColorDialog(Panel panel)
    {
      colorDialog.Color = panel.BackColor;

      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        panel.BackColor = colorDialog.Color;
      }
    }

    /// <summary>
    /// Handling of getting color panel focus - part 3
    /// </summary>
    private void colourPanels_MouseDown(object sender, MouseEventArgs e)
    {
      ((Panel)sender).Focus();
      base.OnMouseDown(e);
    }

    /// <summary>
    /// Handling of getting color panel focus - part 4
    /// </summary>
    private void colourPanels_Enter(object sender, EventArgs e)
    {
      ((Panel)sender).Invalidate();
      base.OnEnter(e);
    }

    /// <summary>
    /// Handling of getting color panel focus - part 5
    /// </summary>
    private void colourPanels_Leave(object sender, EventArgs e)
    {
      ((Panel)sender).Invalidate();
      base.OnLeave(e);
    }

    /// <summary>
    /// A focused panel becomes the form's ActiveControl and gets a dotted focus rectangle 2 px
    /// inside its edge; Enter and Leave invalidate the panel so this paint runs whenever focus
    /// moves.
    /// </summary>
    private void colourPanels_Paint(object sender, PaintEventArgs e)
    {
      var panel = (Panel)sender;
      if (panel.Focused)
      {
        ActiveControl = panel;
        DrawFocusRectangle(e.Graphics, panel.ClientRectangle, -2);
      }
      base.OnPaint(e);
    }

    /// <summary>
    /// Space on a focused panel opens the color dialog, the keyboard counterpart of
    /// colourPanels_Click.
    /// </summary>
    private void colourPanels_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      if (e.KeyCode == Keys.Space)
      {
        OpenColorDialog((Panel)sender);
      }
    }

    private void colourPanels_Click(object sender, EventArgs e)
    {
      OpenColorDialog((Panel)sender);
    }

    #region LicenseSection
    /// <summary>
    /// refresh the license information on the UI
    /// </summary>
    public void SetLicenseInfo()
    {
      // The refresh starts from the model's LicenseActive flag; the work happens in the private
      // overload.
      SetLicenseInfo(_model.LicenseActive);
    }

    /// <summary>
    /// Sets the license info.
    /// </summary>
    /// <param name="isLicenseReserved">if set to <c>true</c> [is license reserved].</param>
    private void SetLicenseInfo(bool isLicenseReserved)
    {
      // When called from another thread, the call is replayed on the UI thread through Invoke and
      // this call returns; only the UI-thread call refreshes through the controller.
      if (InvokeRequired) //Is true if its an other thread
      {
        BoolArgReturningVoidDelegate dlg = new BoolArgReturningVoidDelegate(SetLicenseInfo);
        Invoke(dlg, new object[] { isLicenseReserved });
        return;
      }

      _controller.RefreshLicenseData();
    }

    /// <summary>
    /// Handles the Click event of the obtain/release license button.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btn_ObtainOrReleaseLicense_Click(object sender, EventArgs e) // event handler
    {
      // Proxy settings are pushed first so the license request uses what is typed on the
      // connection page. LicenseActive picks the action: with no active license one is requested,
      // an active one is released, and the UI is refreshed in both cases.
      ApplyProxySettings();
      if (!_model.LicenseActive)
      {
        _controller.GetLicense(false);
      }
      else
      {
        _controller.ReleaseLicense();
      }

      SetLicenseInfo();
    }
    #endregion

    /// <summary>
    /// The import prompt appears only when switching to the custom entry from a different current
    /// language; cancelling or a failed import restores lastDdlLanguagesIndex and returns. A
    /// successful import may still show a non-error message. When the selection differs from the
    /// current language, a restart notice is shown and the code is stored at once, not only on OK.
    /// </summary>
    private void ddl_Languages_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
    {
      if (ddl_Languages.SelectedItem != null)
      {        
        //If the currently selected language is a custom language, then we need to ask the user for a .lang file
        string customLanguageName = DNETViewerController.GetCustomLanguageName();
        if (_viewer.TranslateLanguageCodeToDisplayText(DNETViewerController.GetCurrentLanguageCode()) != customLanguageName && ddl_Languages.SelectedItem.Text == customLanguageName)
        {
          if(OpenDialogImportCustomLanguage() == DialogResult.OK)
          {
            // The file chosen in OpenDialogImportCustomLanguage is read from the shared
            // OpenFileDialog field, so this line must follow the dialog call.
            ManagedCommonMessageBox result = Program.ImportCustomLanguage(OpenFileDialog.FileName);
            if(result.isError())
            {
              MessageBoxHelper.Show(result);
              ddl_Languages.SelectedIndex = lastDdlLanguagesIndex;
              return;
            }
            else if(!result.isEmpty())
            {
              MessageBoxHelper.Show(result);
            }
          }
          else
          {
            ddl_Languages.SelectedIndex = lastDdlLanguagesIndex;
            return;
          }
        }

        if (_viewer.TranslateLanguageCodeToDisplayText(DNETViewerController.GetCurrentLanguageCode()) != ddl_Languages.SelectedItem.Text)
        {
          string msg = _viewer.GetString("STNG_APP_NEED_RESTART_LANG_CHANGE");
          MessageBoxHelper.ShowMessage(this, msg);
          DNETViewerController.SetLanguageCode(_viewer.TranslateDisplayTextToLanguageCode(ddl_Languages.SelectedItem.Text));
        }
      }

      // Also runs when the selection is cleared, recording -1.
      lastDdlLanguagesIndex = ddl_Languages.SelectedIndex;
    }

    private DialogResult OpenDialogImportCustomLanguage()
    {
      // Filter, title and read-only options are set again on the shared dialog on each call; it
      // accepts a single .txt file.
      OpenFileDialog.Filter = "JaltaTra language (*.txt) | *.txt";
      OpenFileDialog.Multiselect = false;
      OpenFileDialog.Title = "Import language";
      OpenFileDialog.ReadOnlyChecked = true;
      OpenFileDialog.ShowReadOnly = true;

      SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);
      DialogResult result = OpenFileDialog.ShowDialog();
      SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);

      return result;
    }

    /// <summary>
    /// Recursively assigning got focus event handler to all controls
    /// </summary>
    private void AssignGotFocusHandlers(Control parent)
    {
      // Walks the whole control tree depth-first, so every nested control, not only direct
      // children, gets Control_GotFocus.
      foreach (Control control in parent.Controls)
      {
        control.GotFocus += new EventHandler(Control_GotFocus);
        AssignGotFocusHandlers(control);
      }
    }

    /// <summary>
    /// Settings the default new button to Okay button is needed because the calling function resets it as soon as
    /// a control with TabStop set to true gets the focus.
    /// </summary>
    private void Control_GotFocus(object sender, EventArgs e)
    {
      // Passing false tells ButtonOkay it is not the default button, which turns off its
      // default-button look; Enter itself is routed by ProcessCmdKey.
      ButtonOkay.NotifyDefault(false);
    }

    /// <summary>
    /// Inflating by a negative amount shrinks the rectangle on each side: -3 on an 80×30 button
    /// gives a 74×24 rectangle.
    /// </summary>
    private void DrawFocusRectangle(System.Drawing.Graphics graphics, Rectangle clientRectangle, int inflateAmount)
    {
      Rectangle focusRec = clientRectangle;
      focusRec.Inflate(inflateAmount, inflateAmount);
      ControlPaint.DrawFocusRectangle(graphics, focusRec);
    }

    /// <summary>
    /// Toggles the item under the mouse on a single click by hit-testing each item's rectangle
    /// against the cursor position converted to client coordinates. Checked becomes Unchecked;
    /// Unchecked and Indeterminate become Checked.
    /// </summary>
    private void CheckedListBoxProperties_Click(object sender, EventArgs e)
    {
      CheckedListBox checkedList = sender as CheckedListBox;
      for (int i = 0; i < checkedList.Items.Count; i++)
      {
        if (checkedList.GetItemRectangle(i).Contains(checkedList.PointToClient(Control.MousePosition)))
        {
          switch (checkedList.GetItemCheckState(i))
          {
            case CheckState.Checked:
              checkedList.SetItemCheckState(i, CheckState.Unchecked);
              break;
            case CheckState.Unchecked:
            case CheckState.Indeterminate:
              checkedList.SetItemCheckState(i, CheckState.Checked);
              break;
            default:
              checkedList.SetItemCheckState(i, CheckState.Unchecked);
              break;
          }
        }
      }
    }

    /// <summary>
    /// Measures each item text in the list's font and returns the widest plus 30 px for the check
    /// box; an empty list returns 30.
    /// </summary>
    private int CalculateColumnWidth(CheckedListBox checkedListBox)
    {
      int max = 0;
      Font f = checkedListBox.Font;
      foreach (string s in checkedListBox.Items)
      {
        SizeF size = System.Drawing.Graphics.FromHwnd(checkedListBox.Handle).MeasureString(s, f);
        int i = (int)size.Width;
        if (i > max)
        {
          max = i;
        }
      }

      // Manual calculation - Avoid cut off strings - Add the width of the Button
      max += 30;
      return max;
    }

    /// <summary>
    /// Creates vertical scroll bar for tooltip DropDownMenus
    /// </summary>
    private void DropDownButtonDropDownOpening(object sender, EventArgs e)
    {
      // Runs when a tooltip drop-down opens. Horizontal scrolling is always hidden; when the
      // vertical scroll bar is visible, each menu item's arrow is moved left by the scroll bar
      // width so it is not covered. Items without a layout or arrow element are skipped.
      RadDropDownButton dropDownButton = sender as RadDropDownButton;
      if (dropDownButton == null)
      {
        return;
      }

      RadDropDownMenuElement menu = dropDownButton.DropDownButtonElement.DropDownMenu.PopupElement as RadDropDownMenuElement;
      if (menu == null)
      {
        return;
      }

      menu.ScrollPanel.HorizontalScrollState = ScrollState.AlwaysHide;

      int vScrollBarWidth = menu.ScrollPanel.VerticalScrollBar.Size.Width;

      if (menu.ScrollPanel.VerticalScrollBar.Visibility == Telerik.WinControls.ElementVisibility.Visible)
      {
        foreach (object item in dropDownButton.Items)
        {
          RadMenuItem menuItem = item as RadMenuItem;
          if (menuItem == null)
          {
            continue;
          }

          RadMenuItemLayout layoutPrimitive = menuItem.Children.OfType<RadMenuItemLayout>().FirstOrDefault();
          if (layoutPrimitive == null)
          {
            continue;
          }

          Telerik.WinControls.Primitives.ArrowPrimitive control = layoutPrimitive.Children.OfType<Telerik.WinControls.Primitives.ArrowPrimitive>().FirstOrDefault();
          if (control == null)
          {
            continue;
          }

          // A negative X shifts the arrow left, so a 17 px scroll bar moves it to -17.
          control.Location = new Point(-vScrollBarWidth, 0);
        }
      }
    }

    /// <summary>
    /// Removes the data binding and viewer setting references when dialog is closed
    /// </summary>
    private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Bindings are removed on every close, OK or Cancel, so the next Load can add them again.
      RemoveDataBinding();

      if (DialogResult == DialogResult.OK)
      {
        //If the settings are OK'd, then the license settings shall also be saved
        _viewer.SettingsDialogClosing();
      }
    }

    #region Connection Tab

    private void chkProxyEnabled_CheckedChanged(object sender, EventArgs e)
    {
      EnableDisableProxy();
    }

    /// <summary>
    /// Every proxy label, field and the Test button follow the check box; called on change and
    /// after Load restores the check box.
    /// </summary>
    private void EnableDisableProxy()
    {
      bool isEnabled = chkProxyEnabled.Checked;
      lblProxyHost.Enabled = isEnabled;
      txtProxyServer.Enabled = isEnabled;
      lblProxyPort.Enabled = isEnabled;
      txtProxyPort.Enabled = isEnabled;
      lblProxyName.Enabled = isEnabled;
      txtProxyName.Enabled = isEnabled;
      lblProxyPassword.Enabled = isEnabled;
      txtProxyPassword.Enabled = isEnabled;
      btnTestConnect.Enabled = isEnabled;
    }

    /// <summary>
    /// A port that does not parse becomes 0 for the licensing object and the viewer, while
    /// SettingsHelper receives the raw text. The enabled flag fills two argument positions in both
    /// SetProxy calls.
    /// </summary>
    private void ApplyProxySettings()
    {
      int proxyPort = 0;
      int parsedPort;
      int.TryParse(txtProxyPort.Text, out parsedPort);
      proxyPort = parsedPort;

      //Connection settings are interchangeable between BCAuthed and Zoom
      BCF_Manager.SettingsHelper.SetConnectionSettings(tb_Email.Text, txtProxyServer.Text, txtProxyPort.Text, txtProxyName.Text, txtProxyPassword.Text, chkProxyEnabled.Checked);

      Program.licensing.SetProxy(chkProxyEnabled.Checked, txtProxyServer.Text, proxyPort, chkProxyEnabled.Checked, txtProxyName.Text, txtProxyPassword.Text);

      _viewer.SetLicenseProxy(chkProxyEnabled.Checked, txtProxyServer.Text, proxyPort, chkProxyEnabled.Checked,
      txtProxyName.Text, txtProxyPassword.Text);
    }
    #endregion

    /// <summary>
    /// Runs after the form is first displayed, when the page view has its laid-out size for the tab
    /// header calculation; the cache size label is filled here too.
    /// </summary>
    private void SettingsForm_Shown(object sender, EventArgs e)
    {
      SetPageViewItemsHeightAndWidth();
      SetCurrentCacheSizeLabel();
    }

    /// <summary>
    /// Only user changes show the message; the programmatic Checked assignment in Load is skipped
    /// through _formLoading.
    /// </summary>
    private void cb_UseGeoreferencing_CheckedChanged(object sender, EventArgs e)
    {
      if (_formLoading)
      {
        return;
      }
      //The operation is not done immediately as the coordinate system of the models can't be edited on the fly, note it to the user
      string applyToCutOffSpacesMessage = _viewer.GetString("STNG_GEOREF_CHANGE_WILL_BE_APPLIED");
      MessageBoxHelper.ShowMessage(this, applyToCutOffSpacesMessage);
    }

    #region Controls
    /// <summary>
    /// Designer component container that Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Button ButtonOkay;
    private Button ButtonCancel;
    private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
    private ColorDialog colorDialog;
    private FolderBrowserDialog OpenFolderDialog;
    private Telerik.WinControls.RootRadElement object_54ad2255_dbc3_4664_a96d_8b128beba2f4;
    private Telerik.WinControls.RootRadElement object_25824f01_aeac_47e1_8654_f1f0ce80973c;
    /// <summary>
    /// Detached from the page view in the constructor; its text boxes remain and are read by
    /// SaveSettings.
    /// </summary>
    private RadPageViewPage pvp_DebugSettings;
    private TextBox tb_ObjectsDrawnSettings;
    private TextBox tb_ObjectsDrawnInNavSettings;
    private TextBox tb_BackplaneDistanceSettings;
    private TextBox tb_FrontplaneDistanceSettings;
    private Label lbl_ObjectsDrawn;
    private Label lbl_ObjectDrawnInNav;
    private Label lbl_BackplaneDistance;
    private Label lbl_FrontplaneDistance;
    private RadPageViewPage pvp_ConnectionSettings;
    private PrivivexGroupBoxCustomControl grpAdvProxy;
    private TableLayoutPanel tableLayoutPanel9;
    private Button btnTestConnect;
    private Label lblProxyNote;
    private TextBox txtProxyPassword;
    private TextBox txtProxyName;
    private CheckBox chkProxyEnabled;
    private Label lblProxyHost;
    private TextBox txtProxyPort;
    private TextBox txtProxyServer;
    private Label lblProxyPort;
    private Label lblProxyPassword;
    private Label lblProxyName;
    private PrivivexGroupBoxCustomControl grpSettings;
    private TableLayoutPanel tableLayoutPanel8;
    private TextBox tb_Email;
    private Label label3;
    private RadPageViewPage pvp_Properties;
    private PrivivexGroupBoxCustomControl gb_Tooltips;
    private TableLayoutPanel tableLayoutPanel7;
    private RadDropDownButton ddbTooltip3;
    private Label labelTooltip1;
    private RadDropDownButton ddbTooltip2;
    private Label labelTooltip3;
    private RadDropDownButton ddbTooltip1;
    private Label labelTooltip2;
    private PrivivexGroupBoxCustomControl _privivexGroupBoxProperties;
    private RadPageViewPage pvp_UnitsSettings;
    private PrivivexGroupBoxCustomControl gb_Dimensions;
    private TableLayoutPanel tableLayoutPanel6;
    private TextBox txt_DimHeightMax;
    private TextBox txt_DimHeightMin;
    private Label lbl_DimHeightMax;
    private Label lbl_DimHeightMin;
    private PrivivexGroupBoxCustomControl gb_Units;
    private TableLayoutPanel tableLayoutPanel5;
    private RadDropDownList ddl_UnitAngle;
    private Label label2;
    private RadDropDownList ddl_UnitVolume;
    private RadDropDownList ddl_UnitArea;
    private RadDropDownList ddl_UnitLD;
    private RadDropDownList ddl_DecimalsVolume;
    private Label lbl_UnitLD;
    private Label lbl_UnitVolume;
    private RadDropDownList ddl_DecimalsLD;
    private Label lbl_DecimalsVolume;
    private Label lbl_UnitArea;
    private Label lbl_DecimalsArea;
    private Label label1;
    private Label lbl_DecimalsLD;
    private RadDropDownList ddl_DecimalsAngle;
    private RadDropDownList ddl_DecimalsArea;
    private RadPageViewPage pvp_Navigation;
    private PrivivexGroupBoxCustomControl gb_Camera;
    private TableLayoutPanel tableLayoutPanel10;
    private RadTrackBar trb_FieldOfViewSettings;
    private Label lbl_FOVCurrentValue;
    private RadTrackBar trb_WalkSpeedSettings;
    private Label lbl_FieldOfView;
    private Label lbl_WalkspeedValue;
    private Label lbl_WalkSpeedSettings;
    private PrivivexGroupBoxCustomControl gb_Navigation;
    private TableLayoutPanel tableLayoutPanel4;
    private CheckBox cb_ShowPanFirst;
    private CheckBox cb_CentreRotation;
    private CheckBox cb_InvertMouseY;
    private RadPageViewPage pvp_ModelDisplaySettings;
    private PrivivexGroupBoxCustomControl gb_SectionLines;
    private TableLayoutPanel tableLayoutPanel3;
    private RadTrackBar trb_SectionlineThicknessSettings;
    private Label lbl_SectionlineThicknessSettings;
    private CheckBox cb_ShowSectionLinesSettings;
    private Label label4;
    private Label lbl_SectionlineThicknessValue;
    private Panel panelColourSectionline;
    private PrivivexGroupBoxCustomControl gb_Floorplan;
    private TableLayoutPanel tableLayoutPanel2;
    private RadTrackBar trb_SpaceInfoSizeSetting;
    private Label lbl_SpaceInfoSizeSlider;
    private Label lbl_SpaceInfoSize;
    private Label lbl_SpaceInfoColor;
    private Label lbl_FloorplanColor;
    private Label lbl_GridColor;
    private Panel panelColourFootprint;
    private Panel panelColourGrid;
    private Panel panel1;
    private Panel panelSpaceInfoColor;
    private PrivivexGroupBoxCustomControl gb_Wireframe;
    private TableLayoutPanel tableLayoutPanel1;
    private RadTrackBar trb_TransparencySettings;
    private Label lbl_TransparencyValue;
    private Label lbl_TransparencySettings;
    private Label lbl_WireframeColorSettings;
    private Panel panelColourWireframe;
    private CheckBox cb_WireframeTransparent;
    private RadPageViewPage pvp_DDDWindowSettings;
    private PrivivexGroupBoxCustomControl gb_System;
    private TableLayoutPanel tlp_System;
    private RadDropDownList ddl_Languages;
    private CheckBox cb_AutomaticallyCheckForUpdates;
    private CheckBox cb_EnableUsageTracking;
    private Label lbl_EnableUsageTracking;
    private TableLayoutPanel tlp_EnableUsageTracking;
    private Label lbl_SelLang;
    private PrivivexGroupBoxCustomControl gb_Selection;
    private TableLayoutPanel tlp_Selection;
    private Label lbl_HighlightDelayValue;
    private CheckBox cb_ShowHighlightSettings;
    private Label lbl_HighlightDelaySettings;
    private RadTrackBar trb_HighlightDelaySettings;
    private PrivivexGroupBoxCustomControl gb_Background;
    private TableLayoutPanel tlp_Background;
    private Panel panelColourBackgroundBottom;
    private Label lbl_SelectionColorSettings;
    private Panel panelColourSelection;
    private Label lbl_TopColorSettings;
    private Label lbl_BottomColorSettings;
    private Panel panelColourBackgroundTop;
    private PrivivexGroupBoxCustomControl gb_ProjectLocation;
    private TableLayoutPanel tlp_ProjectLocation;
    /// <summary>
    /// Shows the project path, set by Load and btn_Select_Click and read back by SaveSettings.
    /// </summary>
    private Label lbl_ProjectPath;
    private Button btn_Select;
    private RadPageView pv_SettingsPageView;
    private RadPageViewPage pvp_LicenseSettings;
    private PrivivexGroupBoxCustomControl gb_LicenseDetails;
    private TableLayoutPanel tableLayoutPanel13;
    private Label lbl_SpaceRestrictionDescription;
    private Panel pnl_LicenseDetails;
    private Label lbl_LicenseReservedUntilDate;
    private Label lbl_LicenseReservedUntil;
    private Label lbl_LicenseType;
    private PrivivexGroupBoxCustomControl gb_Credentials;
    private TableLayoutPanel tableLayoutPanel12;
    private Label lbl_LicenseConnectionEmail;
    private Panel panel2;
    private Button btn_GetLicense;
    private Button btn_ReleaseLicense;
    private Label lbl_LicenseConnectionPassword;
    private TextBox tb_LicenseConnectionEmail;
    private TextBox tb_LicenseConnectionPassword;
    private PrivivexGroupBoxCustomControl gb_LicenseType;
    private TableLayoutPanel tableLayoutPanel11;
    private Label lbl_LicenseConnectionSpace;
    private RadioButton rb_PersonalLicense;
    private RadioButton rb_CompanyLicense;
    private TextBox tb_LicenseConnectionSpace;
    private Label lbl_SpaceRestriction;
    private Label lbl_LicenseDetails;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;
    private Panel panel4;
    /// <summary>
    /// Shows the twelve translated property names and their checked flags; its position and width
    /// also decide where the tooltip drop-downs are placed.
    /// </summary>
    private PrivivexDisplayPropertiesUserControl checkListBoxProperties;
    private Telerik.WinControls.RadThemeManager radThemeManager1;
    private PrivivexGroupBoxCustomControl gb_WebViewerModels;
    private TableLayoutPanel tlp_WebViewerModels;
    private Label lbl_CurrentCacheSize;
    private Button btn_ClearCache;
    private PrivivexGroupBoxCustomControl gb_ModelCoordination;
    private TableLayoutPanel tableLayoutPanel14;
    private CheckBox cb_UseGeoreferencing;
    private ToolTip tt_Tooltips;
    #endregion
  }
}
