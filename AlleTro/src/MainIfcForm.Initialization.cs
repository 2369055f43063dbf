/*
 * Finishes setting up the main window after its controls and child forms exist. Init passes the
 * shared _viewer, and for some forms a scale factor, to each secondary form. It then hooks focus,
 * click, drop-down, scroll and tooltip events, builds menus, icons and shortcuts, styles the grids
 * and trees, loads cursors from resources and creates tick timers. ControlFixesHighDpi runs last
 * and adjusts arrows, drop-down margins, overflow visibility, separators and search-box borders
 * for the current DPI scale. Every field is dereferenced without a null check, so each one must
 * already be created before Init runs.
 */
namespace AlleTro
{
    using System;
    using System.Text;
    using System.Drawing;
    using System.Threading;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using AlleTro.Events;
    using System.Drawing.Drawing2D;
    using System.Linq.Expressions;
    using System.ServiceModel;
    using System.Windows.Forms.VisualStyles;
    using System.Xml.Serialization;
    using AlleTro.Properties;
    using CefSharp;
    using CefSharp.WinForms;
    using Telerik.WinControls;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.Primitives;
    using Telerik.WinControls.UI;
    using Application = System.Windows.Forms.Application;
    using BindingFlags = System.Reflection.BindingFlags;
    using Color = System.Drawing.Color;
    using Form = System.Windows.Forms.Form;
    using ProgressBar = System.Windows.Forms.ProgressBar;
    using SplitContainer = System.Windows.Forms.SplitContainer;
    using Timer = System.Windows.Forms.Timer;
    using Telerik.WinControls.UI.Layout;

    partial class MainIfcForm
    {
        #region Constructor

        /// <summary>
        /// Builds all the collectionarrays, strings, imagelists...
        /// </summary>
        public void Init()
        {
            // Each secondary form receives the same _viewer instance. The clash rule editor and
            // zoom console also receive _scale, and the shared folder dialog receives _scaleDpi.
            // The marketing form and the property query manager are initialized without the
            // viewer.
            _smartViewForm.Init(_viewer);
            // Clash rules
            _clashRuleEditorForm.Init(_viewer, _scale);
            _zoomConsole.Init(_viewer, _scale);

            _clashRuleSetEditorForm.Init(_viewer);
            _smartViewSetForm.Init(_viewer);
            _conflictGrouping.Init(_viewer);
            _licenseInfoForm.Init(_viewer);
            _updateProgressForm.Init(_viewer);
            _marketingForm.Init();
            _noUpdateForm.Init(_viewer);
            _treeViewSelectionForm.Init(_viewer);

            _tableSetForm.Init(_viewer);
            _tableForm.Init(_viewer);
            _propertyQueryManagerForm.Init();
            // Making the main form the owner keeps the property query manager above it and ties
            // that form's minimize and close to the main form, as WinForms does for owned forms.
            _propertyQueryManagerForm.Owner = this;
            _pointCloudCompareForm.Init(_viewer);
            _sharedFolderDialogForm.Init(_viewer, _scaleDpi);

            // Hotfix to make sure all clickable area's are being shortcutted every time we open one of the forms
            _smartViewForm.Activated += Form_Activated;
            // Each form that gets Form_Activated also gets Form_Deactivate. Only these three child
            // forms are hooked; the other forms initialized above get neither handler.
            _smartViewForm.Deactivate += Form_Deactivate;
            _clashRuleEditorForm.Activated += Form_Activated;
            _clashRuleEditorForm.Deactivate += Form_Deactivate;
            _tableForm.Activated += Form_Activated;
            _tableForm.Deactivate += Form_Deactivate;

            //Build new GUIMenu
            InitGUIMenu();
            //Set up global shortcuts for all clickable components
            InitializeShortcuts();

            InitIfcIconList();
            InitIconsMenus();
            InitTooltips();
            InitClashDetectionIcons();
            InitTablesIcons();

            LoadJaltaTraModule();
            // Runs after LoadJaltaTraModule, so the adapter receives the module state set up by
            // that call.
            _ICSIssuePanelAdapter.SetBCMMAIN(_BCM_Main, this);
            // The viewer is handed the adapter only after SetBCMMAIN has given it the main
            // reference and this form. The viewer therefore never holds an adapter that lacks
            // them.
            _viewer.IssuePanelAdapter = _ICSIssuePanelAdapter;

            // Create an MRU for the file open and JaltaTra Connect buttons
            tb_FileOpen.Items.Add(new RadMenuItem());
            // One blank item is added to each most-recently-used list. Nothing else in this method
            // fills these lists. Their DropDownOpening handlers are attached further down.
            tb_Connect.Items.Add(new RadMenuItem());
            ConnectrecentMenu.DropDownItems.Add(new ToolStripMenuItem());

            // Add click events
            tbmi_BC_ListView.Click += tb_BC_ListView_Click;
            tbmi_BC_TileViewSmall.Click += tb_BC_TileViewSmall_Click;
            tbmi_BC_TileViewMedium.Click += tb_BC_TileViewMedium_Click;
            tbmi_BC_TileViewLarge.Click += tb_BC_TileViewLarge_Click;
            tbmi_BC_ImportBCF.Click += tbmi_BC_ImportBCF_Click;
            tbmi_BC_ExportBCF.Click += tbmi_BC_ExportBCF_Click;

            // Event needed for proper menu formatting
            tb_BC_Extra.DropDownMenu.DropDownOpening += DropDownMenu_DropDownOpening;
            // ConnectrecentMenu is a ToolStrip menu rather than a Telerik one, so it uses the
            // ToolStrip DropDownOpening event directly instead of a DropDownMenu property.
            ConnectrecentMenu.DropDownOpening += ConnectrecentMenu_DropDownOpening;
            tb_OptionsDropDownTable.DropDownMenu.DropDownOpening += TableExtraDropDownMenu_DropDownOpening;

            // NavigationBar
            cbse_OptionsNav.DesiredLocation = new PointF((tb_NavigationToolbar.Width - cbse_OptionsNav.Size.Width), cbse_OptionsNav.Location.Y);
            // TabStrip
            tb_IfcTree.CheckState = CheckState.Checked;

            // Overflow is switched off for nine connection-status and options strip elements
            // across the toolbars. The tab buttons are resized only after all of them are set.
            cbse_ConnectionStatusNAV.ItemsLayout.AllowOverflow = false;
            cbse_OptionsNav.ItemsLayout.AllowOverflow = false;
            cbse_ConnectionStatusSV.ItemsLayout.AllowOverflow = false;
            cbse_OptionsSV.ItemsLayout.AllowOverflow = false;
            cbse_ConnectionStatusCD.ItemsLayout.AllowOverflow = false;
            cbse_ConnectionStatusIP.ItemsLayout.AllowOverflow = false;
            cbse_OptionsIssuesRight.ItemsLayout.AllowOverflow = false;
            cbse_OptionsIssuesLeft.ItemsLayout.AllowOverflow = false;
            cbse_ConnectionStatusTables.ItemsLayout.AllowOverflow = false;
            ResizeTabButtons();

            panelContainer.Visible = true;
            // The navigation tab starts selected, which matches the IFC tree button checked above.
            tabButtonNav.ToggleState = ToggleState.On;

            // Tree navigation with mouse scroll needs to be turned off as we would like to 
            // zoom in and out the model which also uses mouse scroll
            IfcTreeView.MouseWheel += TreeView_MouseWheel;
            TypesTreeView.MouseWheel += TreeView_MouseWheel;

            // With KeyPreview on, the form receives key events before the focused control does, so
            // form-level key handlers see every keystroke first.
            KeyPreview = true;

            //needed to set focus the 3D window again in case we push in these empty parts of the form
            ContentSplitterContainer.GotFocus += delegate (object o, EventArgs i)
            {
                // These anonymous handlers keep no reference, so they cannot be detached and stay
                // attached for the life of both containers.
                ModelPanel.Focus();
            };

            TreeTabSplitterContainer.GotFocus += delegate (object o, EventArgs i)
            {
                ModelPanel.Focus();
            };

            // Needed for coloring when focus on SmartView properties grid
            SmartViewPropertiesGrid.GotFocus += SmartViewPropertiesGrid_GotFocus;
            SmartViewPropertiesGrid.LostFocus += SmartViewPropertiesGrid_LostFocus;

            // Need to have the props displayed when dragging the scroll bar
            SmartViewPropertiesGrid.GridViewElement.TableElement.VScrollBar.MouseDown += VScrollBar_MouseDown;

            // Needed to open customization properly
            Toolbar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            // The same customize-menu handler serves all eight command bars. Any change to it
            // affects every toolbar at once.
            radCommandBar1.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            radCommandBar2.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            tb_NavigationToolbar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            tb_ClashDetectionToolbar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            tb_SmartViewsToolbar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            tb_TablesToolbar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;
            tb_IssuesToolbar.CustomizeContextMenu.DropDownOpening += CustomizeContextMenu_DropDownOpening;

            tb_VisualizationSettingsDropDownCD.DropDownMenu.DropDownOpening += VisualizationSettingsDropDownMenu_DropDownOpening;

            // Needed to fix an unwanted selection effect
            PropertiesGrid.MasterTemplate.SelectLastAddedRow = false;
            SmartViewPropertiesGrid.MasterTemplate.SelectLastAddedRow = false;

            // Right click on treeview needs right click menu to appear
            IfcTreeView.ContextMenuStrip = TreeViewMenuStripDefault;
            TypesTreeView.ContextMenuStrip = TreeViewMenuStripDefault;

            // Needed to fix an unwanted selection effect in Rule Editors
            ClashRulePropertyGrid.MasterTemplate.SelectLastAddedRow = false;

            // Needed to fix an unwanted selection effect in TablesEditor
            TablePropertiesGrid.MasterTemplate.SelectLastAddedRow = false;

            // Create context menu for smart view treeViews
            SmartViewSetsTreeView.ContextMenuStrip = SmartViewContextMenu;
            TableSetsTreeView.ContextMenuStrip = TablesTreeViewContextMenu;

            // Set table headers heigths
            PropertiesGrid.TableElement.TableHeaderHeight = 20;
            // All four property grids use the same 20 px header height, so a change to one should
            // normally be made to all four.
            SmartViewPropertiesGrid.TableElement.TableHeaderHeight = 20;
            ClashRulePropertyGrid.TableElement.TableHeaderHeight = 20;
            TablePropertiesGrid.TableElement.TableHeaderHeight = 20;

            // A single light-grey colour is shared by the four grids for alternating rows.
            Color alternatingGridRowColor = Color.FromArgb(248, 248, 248);
            PropertiesGrid.TableElement.AlternatingRowColor = alternatingGridRowColor;
            SmartViewPropertiesGrid.TableElement.AlternatingRowColor = alternatingGridRowColor;
            ClashRulePropertyGrid.TableElement.AlternatingRowColor = alternatingGridRowColor;
            TablePropertiesGrid.TableElement.AlternatingRowColor = alternatingGridRowColor;

            // Enable tooltips for Properties grid
            PropertiesGrid.ShowItemToolTips = true;
            PropertiesGrid.ToolTipTextNeeded += PropertiesGrid_ToolTipTextNeeded;

            // Enable tooltips for TreeViews
            IfcTreeView.ToolTipTextNeeded += TreeView_ToolTipTextNeeded;
            TypesTreeView.ToolTipTextNeeded += TreeView_ToolTipTextNeeded;
            // One tooltip handler serves all four tree views, the IFC, types, smart-view-set and
            // table-set trees.
            SmartViewSetsTreeView.ToolTipTextNeeded += TreeView_ToolTipTextNeeded;
            TableSetsTreeView.ToolTipTextNeeded += TreeView_ToolTipTextNeeded;

            // For showing the tootltips when the window loses focus
            IfcTreeView.ShowNodeToolTips = true;
            TypesTreeView.ShowNodeToolTips = true;
            SmartViewSetsTreeView.ShowNodeToolTips = true;
            TableSetsTreeView.ShowNodeToolTips = true;

            // Status bar
            StatusBarLabelLeft.Text = "";
            StatusBarLabelRight.Text = "";
            // Both labels are cleared before InitStatusBar runs, so any text they show afterwards
            // comes from that call or later updates.
            InitStatusBar();

            // UI Settings
            AboutAlleTroToolStripMenuItem.Text = _viewer.GetString("GUI_ABOUT") + " " + Application.ProductName;

            ((RadItemsPopupControl)tb_FileOpen.DropDownMenu).DropDownOpening += tb_FileOpen_DropDownOpening;
            ((RadItemsPopupControl)tb_Connect.DropDownMenu).DropDownOpening += ConnectToJaltaTra_DropDownOpening;

            //Create custom cursors for the Support norm
            var smallIconSuffix = IconHelper.GetIconSuffix(this.Handle);
            var resourceManager = Resources.ResourceManager;
            // Cursor bitmaps are looked up by name plus a suffix that IconHelper derives from this
            // window's handle. These first four results are not null-checked before GetHicon, so
            // each resource must exist under its suffixed name.
            CURSOR_PERPENDICULAR = new Cursor((resourceManager.GetObject("Cursor_Perpendicular_On" + smallIconSuffix) as Bitmap).GetHicon());
            CURSOR_CLIPPINGPLANE = CreateCursorNoResize((resourceManager.GetObject("Cursor_CreateClippingPlane_On" + smallIconSuffix) as Bitmap).GetHicon(), 1, 14);
            CURSOR_ZOOM_AREA = CreateCursorNoResize((resourceManager.GetObject("Cursor_AreaZoom" + smallIconSuffix) as Bitmap).GetHicon(), 0, 0);
            CURSOR_ANNOTATION = new Cursor((resourceManager.GetObject("Cursor_Annotation" + smallIconSuffix) as Bitmap).GetHicon());
            Bitmap tempBitmap = resourceManager.GetObject("Cursor_Dimension_Corner" + smallIconSuffix) as Bitmap;
            // Scales a base of 8 by _scale and rounds by adding 0.5 before truncating. For
            // example, 1.0 gives 8.5, which becomes 8, and 1.35 gives 10.8 + 0.5 = 11.3, which
            // becomes 11. The same value is passed as both numeric arguments for all four
            // dimension cursors.
            int adjustedCursorWidth = (int)(_scale * 8f + 0.5f);
            // tempBitmap is reused for four lookups. If a lookup returns null, that dimension
            // cursor is simply not assigned here and the next lookup still runs.
            if (tempBitmap != null)
            {
                CURSOR_DIMENSION_CORNER = CreateCursorNoResize(tempBitmap.GetHicon(), adjustedCursorWidth, adjustedCursorWidth);
            }
            tempBitmap = resourceManager.GetObject("Cursor_Dimension_Edge" + smallIconSuffix) as Bitmap;
            if (tempBitmap != null)
            {
                CURSOR_DIMENSION_EDGE = CreateCursorNoResize(tempBitmap.GetHicon(), adjustedCursorWidth, adjustedCursorWidth);
            }
            tempBitmap = resourceManager.GetObject("Cursor_Dimension_Plane" + smallIconSuffix) as Bitmap;
            if (tempBitmap != null)
            {
                CURSOR_DIMENSION_PLANE = CreateCursorNoResize(tempBitmap.GetHicon(), adjustedCursorWidth, adjustedCursorWidth);
            }
            tempBitmap = resourceManager.GetObject("Cursor_Dimension" + smallIconSuffix) as Bitmap;
            if (tempBitmap != null)
            {
                CURSOR_DIMENSION = CreateCursorNoResize(tempBitmap.GetHicon(), adjustedCursorWidth, adjustedCursorWidth);
            }

            // Set visibility of Wireframe and ColoredShaded options on the View icon menu
            WireframeViewMenu.Enabled = _viewer.GetWireframeGeneration();
            // The coloured-shaded view option is enabled or disabled together with the wireframe
            // option.
            ColoredShadedViewMenu.Enabled = WireframeViewMenu.Enabled;

            // Both 50 ms timers are created and hooked but not started here, because a WinForms
            // Timer starts disabled. They tick only after something calls Start.
            timerSafeguard = new Timer { Interval = 50 };
            timerSafeguard.Tick += timerSafeguard_Tick;

            tables_timerSafeguard = new Timer { Interval = 50 };
            tables_timerSafeguard.Tick += tables_timerSafeguard_Tick;

            //set the treeview in lazymode, meaning that the nodes are loaded by default when parent node expanded
            SmartViewSetsTreeView.LazyMode = true;
            ConflictRulesTreeView.LazyMode = true;
            ClashResultsTreeView.LazyMode = true;
            // Lazy mode is applied to four trees: smart view sets, conflict rules, clash results
            // and table sets.
            TableSetsTreeView.LazyMode = true;

            //resize the filterresultslayout panel to fit it's content
            FilterResultsLayoutPanel.Size = FilterResultsLayoutPanel.Controls[0].Size;

            //needed to scrap the app when the scrollbar is dragged
            SmartViewSetsTreeView.HScrollBar.RadPropertyChanged += SmartViewSetTreeViewHScrollBarOnRadPropertyChanged;
            // Each set tree's horizontal scrollbar reports property changes to its own handler,
            // one for smart view sets and one for table sets.
            TableSetsTreeView.HScrollBar.RadPropertyChanged += TableSetTreeViewHScrollBarOnRadPropertyChanged;

            // GotFocus on the form itself is hooked separately from the container handlers above.
            GotFocus += MainIfcForm_GotFocus;

            //resize textbox textsize
            tb_SearchTextBox.LostFocus += SearchTextBox_LostFocus;
            // The mouse-down handler is attached to the inner TextBoxElement rather than the
            // command bar item.
            tb_SearchTextBox.TextBoxElement.MouseDown += SearchTextBox_MouseDown;

            // The watermark is set after the search box handlers are attached.
            SetSearchBoxWatermarkText();

            //set height of properties grid
            SetPropertiesHeight();

            //create treeview item selection effects
            SmartViewSetsTreeView.LostFocus += SmartViewSetsTreeView_LostFocus;
            // Three trees get a matching LostFocus and GotFocus pair, the smart view sets,
            // conflict rules and table sets trees.
            SmartViewSetsTreeView.GotFocus += SmartViewSetsTreeView_GotFocus;
            ConflictRulesTreeView.LostFocus += ConflictRulesTreeViewLostFocus;
            ConflictRulesTreeView.GotFocus += ConflictRulesTreeViewGotFocus;
            TableSetsTreeView.LostFocus += TableSetsTreeView_LostFocus;
            TableSetsTreeView.GotFocus += TableSetsTreeView_GotFocus;

            // Four entry points for offline reporting share GenerateIssuesIssues_Click: the tv_
            // and mv_ menu items, a toolbar button and a validate menu item.
            tv_tsmiCDResultsGenerateIssuesOffline.Click += GenerateIssuesIssues_Click;
            mv_tsmiCDResultsGenerateIssuesOffline.Click += GenerateIssuesIssues_Click;
            tb_ReportOfflineClashes.Click += GenerateIssuesIssues_Click;
            ReportClashesOfflineValidateMenu.Click += GenerateIssuesIssues_Click;

            // The four online reporting entry points also go to GenerateIssuesIssues_Click. That
            // handler therefore receives both the offline and online items, and only the sender
            // differs.
            tv_tsmiCDResultsGenerateIssues.Click += GenerateIssuesIssues_Click;
            mv_tsmiCDResultsGenerateIssues.Click += GenerateIssuesIssues_Click;
            tb_ReportConflicts.Click += GenerateIssuesIssues_Click;
            ReportConflictValidateMenu.Click += GenerateIssuesIssues_Click;

            // Only the tv_ and mv_ menus offer generating issues as one group. No toolbar or
            // validate-menu item is wired to it here.
            tv_tsmiCDResultsGenerateIssuesAsOneGroup.Click += GenerateIssuesIssuesAsOneOneGroup_Click;
            mv_tsmiCDResultsGenerateIssuesAsOneGroup.Click += GenerateIssuesIssuesAsOneOneGroup_Click;

            // Ignoring conflicts has four entry points wired to one handler: the tv_ and mv_
            // menus, a toolbar button and a validate menu item.
            tv_tsmiCDResultsIgnore.Click += TvTsmiCdIgnoreConflictsOnClick;
            tb_IgnoreConflicts.Click += TvTsmiCdIgnoreConflictsOnClick;
            mv_tsmiCDResultsIgnore.Click += TvTsmiCdIgnoreConflictsOnClick;
            IgnoreConflictValidateMenu.Click += TvTsmiCdIgnoreConflictsOnClick;

            // Marking as new and reactivating share the unignore handler with the tv_ and mv_
            // unignore menu items.
            tv_tsmiCDResultsUnignore.Click += TvTsmiCdUnignoreClashesOnClick;
            tb_MarkAsNew.Click += TvTsmiCdUnignoreClashesOnClick;
            mv_tsmiCDResultsUnignore.Click += TvTsmiCdUnignoreClashesOnClick;
            ReactivateClashValidateMenu.Click += TvTsmiCdUnignoreClashesOnClick;
            
            // The license status and upgrade buttons reuse CommonUI's link-label hover and leave
            // handlers.
            buttonLicenseStatus.MouseHover += CommonUI.LinkLabel_MouseHover;
            buttonLicenseStatus.MouseLeave += CommonUI.LinkLabel_MouseLeave;
            buttonUpgradeToPro.MouseHover += CommonUI.LinkLabel_MouseHover;
            buttonUpgradeToPro.MouseLeave += CommonUI.LinkLabel_MouseLeave;

            // Runs last, after every control above has been configured.
            ControlFixesHighDpi();
        }

        /// <summary>
        /// Adjusts controls for non-default DPI. It resizes drop-down arrows by the small-icon
        /// ratio and, when _scaleDpi is not 1.0, sets checkmark and image margins on drop-down
        /// menus. It also marks toolbar items for the overflow menu, pins separator widths,
        /// restyles the two search boxes and creates the toolbar resize timer.
        /// </summary>
        private void ControlFixesHighDpi()
        {
            // These twelve buttons get their arrows resized. The last two are also in the margin
            // loop below, so when scaled they are passed to DropDownItemCheckmarkAndImageMarginSet
            // twice, and the second call uses different arguments.
            CommandBarDropDownButton[] radCBBI = new CommandBarDropDownButton[] { tb_AnnotationsProperties, tb_AnnotationsType, tb_BC_View, tb_ClippingPlaneGroup, tb_Connect, tb_BC_Sync, tb_Dimensions, tb_FileOpen, tb_LookToPerpGroup, tb_ToggleGroupsVisibility, tb_VisualizationSettingsDropDownCD, tb_FilterDropDownCD };
            // The ratio compares the current small-icon size with 16 px. For example, a 24 px icon
            // gives 1.5, so an 8 x 8 arrow becomes 12 x 12, and the int casts truncate any
            // fraction.
            float adjustmentRatio = (float)IconHelper.GetSmallIconSize() / 16.0f;
            foreach (CommandBarDropDownButton dropDownButton in radCBBI)
            {
                RadArrowButtonElement element = dropDownButton.ArrowPart;
                // With AutoSize off, the arrow keeps the explicit Size assigned below instead of
                // sizing itself.
                element.Arrow.AutoSize = false;
                element.Arrow.Visibility = Telerik.WinControls.ElementVisibility.Visible;
                //needed to keep all other arrow buttons as before
                ImagePrimitive imagePrimitive = element.FindDescendant<ImagePrimitive>();
                // A button with no image primitive under its arrow part is left unchanged here.
                if (imagePrimitive != null)
                {
                    imagePrimitive.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                }
                element.Arrow.Size = new System.Drawing.Size((int)(element.Arrow.Size.Width * adjustmentRatio), (int)(element.Arrow.Size.Height * adjustmentRatio));
                // The float is compared exactly with 1.0, so only a scale of exactly 1.0 skips the
                // margin change. A value such as 1.25 applies it.
                if (!_scaleDpi.Equals(1.0f))
                {
                    CommonUI.DropDownItemCheckmarkAndImageMarginSet(dropDownButton, GetDropDownCheckImageMenuItemMarginDifferentScalling(), new Padding(1, 0, 0, 0), 0);
                }
            }

            if (!_scaleDpi.Equals(1.0f))
            {
                CommandBarDropDownButton[] dropdownButtons = new CommandBarDropDownButton[] { tb_OptionsDropDownSV, tb_OptionsDropDownCD, tb_OptionsDropDownTable };
                foreach (CommandBarDropDownButton button in dropdownButtons)
                {
                    // The three options drop-downs get a -3 left margin on their checkmarks and a
                    // 1 px left image margin.
                    CommonUI.DropDownItemCheckmarkAndImageMarginSet(button, new Padding(-3, 0, 0, 0), new Padding(1, 0, 0, 0), 0);
                }
            }

            if (!_scaleDpi.Equals(1.0f))
            {
                CommandBarDropDownButton[] dropdownButtons = new CommandBarDropDownButton[] { tb_VisualizationSettingsDropDownCD, tb_FilterDropDownCD };
                foreach (CommandBarDropDownButton button in dropdownButtons)
                {
                    // The visualization and filter drop-downs also get a left width from
                    // GetDropDownCheckImageLeftWidthDifferentScaling, which the other groups pass
                    // as 0.
                    CommonUI.DropDownItemCheckmarkAndImageMarginSet(button, GetDropDownCheckImageMarginDifferentScalling(), new Padding(1, 0, 0, 0), GetDropDownCheckImageLeftWidthDifferentScaling());
                }
            }

            MainMenu.Renderer = new ToolStripRendererScalingEnabled();
            tb_ConnectionStatusLabelNAV.AutoSize = false;
            tb_ConnectionStatusLabelNAV.MaxSize = new System.Drawing.Size(0, 0);
            // The label is stretched on the navigation, clash detection and issues toolbars, but
            // the smart views and tables labels below are not.
            tb_ConnectionStatusLabelNAV.StretchHorizontally = true;
            // Items marked visible in the overflow menu stay reachable from the overflow drop-down
            // when the toolbar is too narrow to show them.
            tb_ConnectionStatusIconNAV.VisibleInOverflowMenu = true;
            tb_ConnectionStatusLabelNAV.VisibleInOverflowMenu = true;
            tb_IfcTree.VisibleInOverflowMenu = true;
            tb_TypeTree.VisibleInOverflowMenu = true;

            tb_ConnectionStatusLabelSV.AutoSize = false;
            tb_ConnectionStatusLabelSV.MaxSize = new System.Drawing.Size(0, 0);
            tb_ConnectionStatusLabelSV.StretchHorizontally = false;
            tb_ConnectionStatusIconSV.VisibleInOverflowMenu = true;
            tb_ConnectionStatusLabelSV.VisibleInOverflowMenu = true;
            tb_EditViewSV.VisibleInOverflowMenu = true;
            tb_AddViewSV.VisibleInOverflowMenu = true;
            tb_DeleteSV.VisibleInOverflowMenu = true;
            tb_OptionsDropDownSV.VisibleInOverflowMenu = true;

            tb_ConnectionStatusLabelCD.AutoSize = false;
            tb_ConnectionStatusLabelCD.MaxSize = new System.Drawing.Size(0, 0);
            tb_ConnectionStatusLabelCD.StretchHorizontally = true;
            tb_ConnectionStatusIconCD.VisibleInOverflowMenu = true;
            tb_ConnectionStatusLabelCD.VisibleInOverflowMenu = true;
            tb_RunSelectedCD.VisibleInOverflowMenu = true;
            tb_EditCD.VisibleInOverflowMenu = true;
            tb_AddRuleCD.VisibleInOverflowMenu = true;
            tb_RemoveRuleCD.VisibleInOverflowMenu = true;
            tb_OptionsDropDownCD.VisibleInOverflowMenu = true;

            tb_ConnectionStatusIconIP.VisibleInOverflowMenu = true;
            tb_ConnectionStatusLabelIP.VisibleInOverflowMenu = true;
            tb_BC_View.VisibleInOverflowMenu = true;
            tb_BC_SearchTextBox.VisibleInOverflowMenu = true;
            tb_UpdateIssue.VisibleInOverflowMenu = true;
            tb_EditIssue.VisibleInOverflowMenu = true;
            tb_AddIssue.VisibleInOverflowMenu = true;
            tb_DeleteIssue.VisibleInOverflowMenu = true;
            tb_BC_Extra.VisibleInOverflowMenu = true;

            // workaround for Telric6 Q2 issue that arrow button does not show up in overflow if overflow button is to small
            tb_ConnectionStatusLabelIP.AutoSize = false;
            tb_ConnectionStatusLabelIP.MaxSize = new System.Drawing.Size(0, 0);
            tb_ConnectionStatusLabelIP.StretchHorizontally = true;

            tb_ConnectionStatusLabelTables.AutoSize = false;
            tb_ConnectionStatusLabelTables.MaxSize = new System.Drawing.Size(0, 0);
            tb_ConnectionStatusLabelTables.StretchHorizontally = false;
            tb_ConnectionStatusIconTables.VisibleInOverflowMenu = true;
            tb_ConnectionStatusLabelTables.VisibleInOverflowMenu = true;
            tb_EditTable.VisibleInOverflowMenu = true;
            tb_RunTables.VisibleInOverflowMenu = true;
            tb_AddTable.VisibleInOverflowMenu = true;
            tb_DeleteTable.VisibleInOverflowMenu = true;
            tb_OptionsDropDownTable.VisibleInOverflowMenu = true;

            //correct bug that the style of the separator makes the seperator width dependent on scaling setting
            foreach (Control controlDynamic in ToolbarPanel.Controls)
            {
                // Only RadCommandBar children of ToolbarPanel are processed; other controls are
                // skipped.
                RadCommandBar o = controlDynamic as RadCommandBar;
                if (o != null)
                {
                    // Only the first row's first strip is scanned, through its second child
                    // element. Each command bar here must have at least one row and strip and two
                    // children, or the indexing throws.
                    foreach (RadElement element in o.Rows[0].Strips[0].Children[1].Children)
                    {
                        CommandBarSeparator separator = element as CommandBarSeparator;
                        if (separator != null)
                        {
                            // Setting the minimum and maximum to the same 1 px width fixes the
                            // separator's width at every scale.
                            separator.MinSize = separator.MaxSize = new System.Drawing.Size(1, 0);
                            separator.Margin = new Padding(1);
                        }
                    }
                }
            }

            //correct text for checkbox and inputbox to too thin fonttype
            foreach (CommandBarTextBox element in new CommandBarTextBox[] { tb_BC_SearchTextBox, tb_SearchTextBox })
            {
                element.TextBoxElement.Fill.BackColor2 = System.Drawing.Color.Transparent;
                // FindDescendant's result is used without a null check, so both text boxes must
                // contain a BorderPrimitive.
                BorderPrimitive borderPrimitive = element.FindDescendant<BorderPrimitive>();
                borderPrimitive.BoxStyle = BorderBoxStyle.FourBorders;
                borderPrimitive.Width = 0.51F;
            }

            // This 50 ms timer is created and hooked but not started here, like the two safeguard
            // timers in Init.
            performToolbarResizeTimer = new Timer { Interval = 50 };
            performToolbarResizeTimer.Tick += performToolbarResizeTimer_Tick;
        }

        #endregion
    }
}
