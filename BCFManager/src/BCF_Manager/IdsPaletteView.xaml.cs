/*
 * Code-behind for a WPF palette that shows IDS specification sets as HTML in an embedded browser
 * and lets the user highlight and filter the specifications. The constructor builds one shared
 * palette model, then a controller and a view model over it, and makes the view model the
 * DataContext. From then on, view model property-change notifications drive the view: new HTML is
 * loaded into the browser, connection changes reload the specification sets, a new set selection
 * resets the filters, and filter or selection changes are applied. Filtering and selection do not
 * regenerate the HTML. They rewrite the text of two style elements in the loaded page, which the
 * HTML generator names by id. Loaded and Unloaded add and remove the handlers for the host's
 * connect, disconnect and synchronize events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using BCF_Manager.ids;
using BCF_Manager.ids.business_logic;
using BCF_Manager.ids.controls_model;
using BCF_Manager.ids.domain;
using BCF_Manager.ids.viewmodel;

namespace BCF_Manager
{
    public partial class IDSPaletteView
    {
        public event EventHandler OnDisconnected;
        
        /// <summary>
        /// Gives callers in the assembly the same view model instance that is set as DataContext in
        /// the constructor.
        /// </summary>
        internal IDSPaletteViewModel ViewModel => _viewModel;

        /// <summary>
        /// Reads the browser's current document on every access, so after a new NavigateToString
        /// the getters below look up elements in the new page, not an earlier one.
        /// </summary>
        private mshtml.HTMLDocument IDSDocument => (mshtml.HTMLDocument)IDSBrowser.Document;

        /// <summary>
        /// Style element whose text holds the CSS rules that hide filtered-out specifications; the
        /// generated HTML must contain an element with this id, or the filter cannot be applied.
        /// </summary>
        private mshtml.IHTMLElement FilterIDSStyle => IDSDocument?.getElementById(_htmlGenerator.GetFilterStylesId());
        
        /// <summary>
        /// Style element whose text holds the highlight rules for the selected specification; it is
        /// found by an id from the same generator that produced the page.
        /// </summary>
        private mshtml.IHTMLElement SelectionIDSStyle => IDSDocument?.getElementById(_htmlGenerator.GetSelectionStylesId());

        /// <summary>
        /// Host UI handler for the browser control; the constructor turns off its context menu,
        /// suppresses script errors and marks it DPI aware.
        /// </summary>
        private readonly WPFWebBrowserHostUIHandler _webBrowserUIHandler;

        /// <summary>
        /// One model instance shared by the controller, the view model and the filter queries, so
        /// all three see the same specification data.
        /// </summary>
        private readonly IDSPaletteModel _paletteModel;
        private readonly IDSPaletteViewModel _viewModel;
        private readonly IDSPaletteController _controller;

        private readonly IDSToHTMLGenerator _htmlGenerator;
        /// <summary>
        /// Reused across filter updates: a partial update rewrites only the class-name part or the
        /// text part, and the other part keeps its previous value.
        /// </summary>
        private readonly IDSQueryParameter _filterParameter;

        private bool _IDSBrowser_OnLoadCompleted_Suspended = false;

        /// <summary>
        /// Zoom percentage sent to the browser: the base percentage scaled by the display resize
        /// factor and truncated, e.g. base 100 with scale 1.5 gives 150, and base 110 with scale
        /// 1.25 gives 137.
        /// </summary>
        private int ZoomLevel => (int)((float)this._zoomBase * IconHelper.GetResizeScale());

        /// <summary>
        /// Set by SetZoom and read only when ApplyZoomLevel runs.
        /// </summary>
        private int _zoomBase = 100;

        /// <summary>
        /// Language codes for which the palette templates come from the localization service; any
        /// other current language falls back to the built-in English map.
        /// </summary>
        private readonly string[] _supportedPaletteLanguages = { "en", "de", "es", "fr", "nl", "pt" };

        public IDSPaletteView()
        {
            try
            {
                InitializeComponent();

                // Picks the template map once, and the same map is passed to both the HTML
                // generator and the palette model so the rendered text and the model agree.
                var localMap = _supportedPaletteLanguages.Contains(Globals.sLanguage) ? InitializeLocalization() : InitializeDefaultLocalization();
                // The handler is attached to the browser element created by InitializeComponent,
                // so it must run after that call.
                _webBrowserUIHandler = new WPFWebBrowserHostUIHandler(this.IDSBrowser)
                {
                    IsWebBrowserContextMenuEnabled = false,
                    ScriptErrorsSuppressed = true,
                    Flags = HostUIFlags.DPI_AWARE
                };
                JaltaTraLogo.Source = BcfManagerResources.Resources.JaltaTra_logo.ToImageSource();
                JaltaTraLogo.ToolTip = VersionGlobals.sDisplayCopyRight;
                SearchByModelSelection.ToolTip = PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_IDS_FILTER_BY_ELEMENT_SELECTION);
                // Generator that supplies the CSS class names, style element ids and selection
                // colors used by the style-building code below.
                _htmlGenerator = new IDSToHTMLGenerator(localMap);

                IDSSpecificatinSetSelectLabel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_IDS_PALETTE_SPECIFICATIONSET_SELECT);

                // The controller gets the localized text shown when disconnected; the view model
                // is built over the same model afterwards.
                _paletteModel = new IDSPaletteModel(localMap);
                _controller = new IDSPaletteController(_paletteModel, PRIVIVEX.Localization.GetText(Globals.GUI_IDS_PALETTE_DISCONNECTED));
                _viewModel = new IDSPaletteViewModel(_paletteModel);
                _filterParameter = new IDSQueryParameter();

                // The view model is set as DataContext before the handler subscription, so XAML
                // bindings resolve against it from the start.
                this.DataContext = _viewModel;
                _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            }
            catch (Exception ex)
            {
                // Any exception is only written to debug output, so the view still constructs;
                // fields assigned after the failing statement keep their default values.
                Debug.WriteLine("[IDSPalette] Catching exception in Constructor");
                Debug.WriteLine("[IDSPalette] exception:" + ex.Message);
                Debug.WriteLine("[IDSPalette] stack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Built-in English templates keyed the same as the localized map; {VALUE} and {OPERATOR}
        /// are kept as literal tokens in the text. The predefined-type requirement entry is still
        /// taken from the localization service, not from a fixed English string.
        /// </summary>
        private LocalizationMap InitializeDefaultLocalization()
        {
            return new LocalizationMap
            {
                {Globals.TEMPLATE_IDS_LABEL_DESCRIPTION, "Description"},
                {Globals.TEMPLATE_IDS_LABEL_APPLICABILITY, "Applicability"},
                {Globals.TEMPLATE_IDS_LABEL_REQUIREMENTS, "Requirements"},
                
                {Globals.TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS, "All elements"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_ENTITY, "of entity {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE, "of predefined type {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_OPERATOR, "and"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE, "with the attribute {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE, "having value {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE, "having value {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET, "of property set {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY, "with a property {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE, "with value {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE, "with value {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION, "of classification"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM, "from system {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE, "of classification {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE, "of classification {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_MATERIAL, "of material {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE, "of material {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES, "part of {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP, "assigned to the group {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL, "contained in {VALUE}"},
                {Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS, "nested in {VALUE}"},

                {Globals.TEMPLATE_IDS_REQUIREMENTS_OPERATOR, "and"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_START, "must have"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY, "an entity {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE)},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE, "an attribute {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE, "having value {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE, "having value {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY, "with a property {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET, "a property set {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE, "with value {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE, "with value {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM, "from system {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE, "a classification {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE, "a classification {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION, "a classification"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_MATERIAL, "a material {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE, "a material {OPERATOR}{VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES, "part of {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP, "assigned to the group {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL, "contained in {VALUE}"},
                {Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS, "nested in {VALUE}"},

                {Globals.TEMPLATE_IDS_OPERATOR_IS, "is"},
                {Globals.TEMPLATE_IDS_OPERATOR_IS_DEFINED, "is defined"},
                {Globals.TEMPLATE_IDS_OPERATOR_ONE_OF, "one of"},
                {Globals.TEMPLATE_IDS_UNSUPPORTED_FACET, "This specification contains an unsupported facet."},
            };
        }

        /// <summary>
        /// Same keys as the English default map, each value looked up in the localization service
        /// by its own key; a key added to one map has to be added to the other as well.
        /// </summary>
        private LocalizationMap InitializeLocalization()
        {
            return new LocalizationMap
            {
                { Globals.TEMPLATE_IDS_LABEL_DESCRIPTION, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_LABEL_DESCRIPTION) },
                { Globals.TEMPLATE_IDS_LABEL_APPLICABILITY, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_LABEL_APPLICABILITY) },
                { Globals.TEMPLATE_IDS_LABEL_REQUIREMENTS, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_LABEL_REQUIREMENTS) },

                { Globals.TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_ALL_ELEMENTS) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_ENTITY, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_ENTITY) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_ENTITY_PREDEFINED_TYPE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_OPERATOR, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_OPERATOR) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_ATTRIBUTE_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_SET) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PROPERTY_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_SYSTEM) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_CLASSIFICATION_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_MATERIAL, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_MATERIAL) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_MATERIAL_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_AGGREGATES) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_GROUP) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_SPATIAL) },
                { Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_APPLICABILITY_PARTOF_NESTS) },

                { Globals.TEMPLATE_IDS_REQUIREMENTS_OPERATOR, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_OPERATOR) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_START, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_START) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_ENTITY_PREDEFINED_TYPE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_ATTRIBUTE_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_SET) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PROPERTY_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_SYSTEM) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_CLASSIFICATION) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_MATERIAL, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_MATERIAL) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_MATERIAL_OPERATOR_VALUE) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_AGGREGATES) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_GROUP) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_SPATIAL) },
                { Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_REQUIREMENTS_PARTOF_NESTS) },

                { Globals.TEMPLATE_IDS_OPERATOR_IS, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_OPERATOR_IS) },
                { Globals.TEMPLATE_IDS_OPERATOR_IS_DEFINED, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_OPERATOR_IS_DEFINED) },
                { Globals.TEMPLATE_IDS_OPERATOR_ONE_OF, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_OPERATOR_ONE_OF) },
                { Globals.TEMPLATE_IDS_UNSUPPORTED_FACET, PRIVIVEX.Localization.GetText(Globals.TEMPLATE_IDS_UNSUPPORTED_FACET) },
            };
        }

        /// <summary>
        /// Only stores the base percentage; the browser is unaffected until ApplyZoomLevel is
        /// called.
        /// </summary>
        public void SetZoom(int zoom)
        {
            _zoomBase = zoom;
        }

        /// <summary>
        /// Highlights the selected specification by rewriting the selection style element instead
        /// of regenerating the HTML. For a selected class name C, the rules set the background and
        /// text color on .C and set colors on the applicability and requirement elements that are
        /// direct children of .C (the "&gt;" combinator skips deeper descendants). With no
        /// selection the rules are cleared.
        /// </summary>
        private void UpdateModelSpecificationSelection()
        {
            try
            {
                var selectedIndex = _viewModel.SelectedIDSModelIndex;

                if (selectedIndex != null)
                {
                    // Maps the model index to the CSS class that the generator gave that
                    // specification's block in the page.
                    var className = _htmlGenerator.GetClassNameFor(selectedIndex);

                    // ReSharper disable StringLiteralTypo
                    var bgSelectionColor = _htmlGenerator.GetSelectionBgColor();
                    var txtSelectionColor = _htmlGenerator.GetSelectionTextColor();
                    var applSelectionColor = _htmlGenerator.GetSelectionApplicabilityColor();
                    var reqSelectionColor = _htmlGenerator.GetSelectionRequirementColor();

                    var applClass = _htmlGenerator.GetApplicabilityClassName();
                    var reqClass = _htmlGenerator.GetRequirementClassName();

                    var styleString = "." + className +
                                       " {" +
                                       "     background-color: " + bgSelectionColor + ";" +
                                       "    color: " + txtSelectionColor + ";" +
                                       "}" +
                                       " ." + className + " > ." + applClass + " {" +
                                       "     color: " + applSelectionColor + ";" +
                                       "} " +
                                       " ." + className + " > ." + reqClass + " {" +
                                       "     color: " + reqSelectionColor + ";" +
                                       "} ";
                    // ReSharper restore StringLiteralTypo

                    if (SelectionIDSStyle != null)
                    {
                        // After the rule is written, the element whose id is the index's string
                        // form is scrolled into view; the page must use that exact string as the
                        // element id. Type.Missing leaves the COM method's optional argument out.
                        SelectionIDSStyle.innerText = styleString;
                        IDSDocument?.getElementById(selectedIndex.ToString())
                            ?.scrollIntoView(Type.Missing);
                    }
                }
                // Disables selection colors
                else if (SelectionIDSStyle != null)
                {
                    // Clearing the style text removes every highlight rule, so no specification
                    // stays marked.
                    SelectionIDSStyle.innerText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a document that has not finished loading, are logged only and
                // leave the current highlight in place.
                Debug.WriteLine("[IdsPallete] Catching exception in method UpdateModelSpecificationSelection()");
                Debug.WriteLine("[IdsPallete] exception:" + ex.Message);
                Debug.WriteLine("[IdsPallete] stack trace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// A set id of -1 is mapped to 0 before the index is built, e.g. (-1, 5) selects (0, 5).
        /// Setting the view model property reaches UpdateModelSpecificationSelection through the
        /// property-change handler.
        /// </summary>
        public void SelectModelSpecification(int specificationSetId, int specificationId)
        {
            var specificationSetIdValue = specificationSetId == -1 ? 0 : specificationSetId;
            _viewModel.SelectedIDSModelIndex = new IDSModelIndex(specificationSetIdValue, specificationId);
        }
        
        /// <summary>
        /// The three handlers below only forward host notifications to the controller; they are
        /// attached in IDSPalette_OnLoaded.
        /// </summary>
        public void OnProjectConnected(object sender, EventArgs e)
        {
            _controller.ConnectedToProject(true);
        }

        public void OnProjectDisconnected(object sender, EventArgs e)
        {
            _controller.ConnectedToProject(false);
        }

        public void OnProjectSynchronized(object sender, EventArgs e)
        {
            _controller.Synchronize();
        }

        /// <summary>
        /// Subscribes to the host events each time the palette loads. Because
        /// IDSPaletteView_OnUnloaded removes the same handlers, repeated load and unload cycles do
        /// not stack subscriptions.
        /// </summary>
        private void IDSPalette_OnLoaded(object sender, RoutedEventArgs e)
        {
            DlgMain.Instance.Connected += OnProjectConnected;
            DlgMain.Instance.Disconnected += OnProjectDisconnected;
            DlgMain.Instance.Synchronized += OnProjectSynchronized;
            _viewModel.ModelSelectionImageSource = BcfManagerResources.Resources.IDS_ModelSelection_Button_Gray_20.ToImageSource();
            // Syncs the connection state with the data model's online mode, because the host may
            // have connected before the palette subscribed.
            _controller.ConnectedToProject(Globals.mDataModel.IsOnlineMode());
            // Applies the current selection and filter to whatever page the browser already shows.
            UpdateModelSpecificationSelection();
            OnFilterByParameterChanged();
        }

        /// <summary>
        /// Removes the handlers added in IDSPalette_OnLoaded so the host no longer holds this view
        /// through its events.
        /// </summary>
        private void IDSPaletteView_OnUnloaded(object sender, RoutedEventArgs e)
        {
            DlgMain.Instance.Connected -= OnProjectConnected;
            DlgMain.Instance.Disconnected -= OnProjectDisconnected;
            DlgMain.Instance.Synchronized -= OnProjectSynchronized;
        }

        /// <summary>
        /// Central dispatcher that turns view model changes into browser and control updates; the
        /// property names must match the strings the view model raises.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "GeneratedHTML":
                    // Without a window handle the browser cannot navigate, so the new HTML is
                    // ignored and the filter is not reapplied.
                    if (IDSBrowser.Handle == IntPtr.Zero)
                    {
                        return;
                    }

                    // An empty string leaves the previous page displayed, but the filter below is
                    // still recomputed.
                    if (_viewModel.GeneratedHTML != string.Empty)
                    {
                        IDSBrowser.NavigateToString(_viewModel.GeneratedHTML);
                    }

                    // A new page starts with its own style elements, so the current filter is
                    // written again for the new document.
                    OnFilterByParameterChanged();
                    break;
                case "IsConnected":
                    _viewModel.CloudIconSource = _viewModel.IsConnected
                        ? BcfManagerResources.Resources.Icon_CloudOnline_24.ToImageSource()
                        : BcfManagerResources.Resources.Icon_CloudOffline_24.ToImageSource();

                    // Text search and the model-selection toggle are enabled only while connected;
                    // the toggle also needs a selection in the model.
                    _viewModel.IsSearchByTextEnabled = _viewModel.IsConnected;
                    _viewModel.ModelSearchToggleEnabled = _viewModel.IsConnected && _viewModel.HasSelectionInModel;
                    // The available sets depend on the connection, so they are reloaded, and the
                    // filter result text is refreshed (it is cleared when disconnected).
                    LoadIDSSpecificationSets();
                    OnFilterByParameterChanged();
                    break;
                case "SelectedIDSSpecificationSetId":
                    // A new set starts unfiltered: the controller is told first, then the search
                    // box, text filter, class filter and model-selection flag are cleared, and the
                    // filter is applied once with both parts re-read.
                    _controller.IDSSpecificationSetSelected();
                    SearchText.Text = string.Empty;
                    _viewModel.FilterBySearchText = string.Empty;
                    _viewModel.FilterByIFCClasses = Array.Empty<string>();
                    _viewModel.IsFilteredByModelSelection = false;
                    OnFilterByParameterChanged();
                    break;
                case "FilterByIFCClasses":
                case "FilterBySearchText":
                {
                    // Only the part that changed is re-read into the filter parameter; the other
                    // part keeps its last value.
                    var isFilterByIFCClasses = e.PropertyName == "FilterByIFCClasses";
                    var isFilterBySearchText = e.PropertyName == "FilterBySearchText";

                    OnFilterByParameterChanged(isFilterByIFCClasses, isFilterBySearchText);
                    break;
                }
                case "SelectedIDSModelIndex":
                    // Selection changes only restyle and scroll the page; the filter is left as it
                    // is.
                    UpdateModelSpecificationSelection();
                    break;
                case "ModelSearchToggleEnabled":
                    // Swaps in the gray button image while the toggle is disabled, matching the
                    // initial gray image set on load.
                    _viewModel.ModelSelectionImageSource = _viewModel.ModelSearchToggleEnabled
                        ? BcfManagerResources.Resources.IDS_ModelSelection_Button_20.ToImageSource()
                        : BcfManagerResources.Resources.IDS_ModelSelection_Button_Gray_20.ToImageSource();
                    break;
            }
        }

        private void JaltaTraLogo_OnClick(object sender, RoutedEventArgs e)
        {
            // Records an analytics event before opening the page, so the click is counted even if
            // the launch fails.
            SharedAnalytics.TrackEvent("Miscellaneous", "JaltaTra logo");

            string sUrl = Globals.TEXT_URL_JALTATRA_COM;
            try
            {
                // UseShellExecute hands the address to the shell, which opens it in the default
                // browser.
                ProcessStartInfo sInfo = new ProcessStartInfo(sUrl)
                {
                    UseShellExecute = true
                };
                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("[IdsPallete] Catching exception in method JaltaTraLogo_OnClick()");
                Debug.WriteLine("[IdsPallete] exception:" + ex.Message);
                Debug.WriteLine("[IdsPallete] stack trace:" + ex.StackTrace);
                // Besides the debug output, the exception is passed to the application's global
                // exception handler.
                Globals.HandleException(ex);
            }
        }
  
        private readonly IList<mshtml.HTMLDocument> _onClickDocuments = new List<mshtml.HTMLDocument>();

        private bool OnClickHTMLDocumentEventHandler(mshtml.IHTMLEventObj e)
        {
            var targetElement = e.srcElement;
            var id = targetElement.id;

            while (targetElement != null && id == null)
            {
                if (targetElement.tagName.ToUpperInvariant() == "BODY")
                {
                    break;
                }

                targetElement = targetElement.parentElement;
                id = targetElement?.id;
            }

            return true;
        }

        private const int OLECMDID_OPTICAL_ZOOM = 63;
        private const int OLECMDEXECOPT_DONTPROMPTUSER = 2;

        /// <summary>
        /// Reaches the browser's underlying ActiveX object through the private _axIWebBrowser2
        /// field of the WPF WebBrowser and runs the optical zoom command with the scaled ZoomLevel.
        /// When the field is still null, for example before the browser is created, nothing
        /// happens.
        /// </summary>
        public void ApplyZoomLevel()
        {
            dynamic xamlWebBrowser = IDSBrowser.GetType().GetField("_axIWebBrowser2", System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.NonPublic).GetValue(IDSBrowser);

            if (xamlWebBrowser != null)
            {
                var zoomLevel = ZoomLevel;
                // The zoom value is passed both as the input and as the by-reference output
                // argument of ExecWB.
                xamlWebBrowser.ExecWB(OLECMDID_OPTICAL_ZOOM, OLECMDEXECOPT_DONTPROMPTUSER, zoomLevel, ref zoomLevel);
            }
        }

        private void SearchByModelSelection_OnClick(object sender, RoutedEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Rebuilds the set list from the model and selects the first set's id, or -1 when there
        /// are none. The selection is set to -1 before the list is replaced, so the final
        /// assignment is a change from -1 whenever at least one set exists.
        /// </summary>
        public void LoadIDSSpecificationSets()
        {
            _viewModel.SelectedIDSSpecificationSetId = -1;
            var newSpecificationSets = new List<IDSSpecificationSet>();

            for (uint i = 0; i < _paletteModel.GetSpecificationSetCount(); i++)
            {
                var specificationSet = new IDSSpecificationSet();
                // Each set is filled in place by the model at index i, so a new object is created
                // per set rather than reusing one instance.
                _paletteModel.GetSpecificationSetAt(i, specificationSet);

                newSpecificationSets.Add(specificationSet);
            }

            var firstId = -1L;

            if (newSpecificationSets.Count > 0)
            {
                firstId = newSpecificationSets.First().Id;
            }

            _viewModel.IDSSpecificationSets = newSpecificationSets;
            _viewModel.SelectedIDSSpecificationSetId = firstId;
        }
        
        /// <summary>
        /// Applies the filter by writing CSS that hides non-matching specifications, then sets the
        /// result text. The two flags choose which part of the filter parameter is refreshed from
        /// the view model; both default to true. When disconnected, the result text is cleared and
        /// the page styles are not touched.
        /// </summary>
        private void OnFilterByParameterChanged(bool isFilterByIFCClasses = true, bool isFilterBySearchText = true)
        {
            if (!_viewModel.IsConnected)
            {
                _viewModel.FilterResultInfoText = string.Empty;
                return;
            }

            var filterInfo = string.Empty;

            try
            {
                // The set index comes from the combo box's current position rather than from the
                // selected set id.
                _filterParameter.SetIdx = (uint)IDSSpecificatinSetSelect.SelectedIndex;

                if (isFilterByIFCClasses)
                {
                    _filterParameter.IfcClassNames.Clear();

                    // Duplicate class names are collapsed, e.g. Wall, Wall, Door is stored as
                    // Wall, Door.
                    foreach (var className in _viewModel.FilterByIFCClasses.Distinct())
                    {
                        _filterParameter.IfcClassNames.Add(className);
                    }

                    // The model-selection flag follows whether any class names remain after this
                    // update.
                    _viewModel.IsFilteredByModelSelection = _filterParameter.IfcClassNames.Count > 0;
                }

                if (isFilterBySearchText)
                {
                    _filterParameter.SearchText = _viewModel.FilterBySearchText;
                }

                var infoTemplate = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_IDS_TEXT_IS_UNFILTERED);
                var querySystem = _controller.GetQuerySystem();
                // Total specification count of the selected set; it stays the displayed count when
                // nothing is filtered.
                uint totalCount = querySystem.GetSpecificationCountOf(_paletteModel, _filterParameter.SetIdx);
                var count = totalCount;

                if (_filterParameter.IsEmpty())
                {
                    // Removes filtering
                    FilterIDSStyle.innerText = string.Empty;
                }
                else
                {
                    // Filtering hides the specifications that do not match, by writing one
                    // "display: none" rule per non-matching class name, joined by CRLF.
                    var notMatches = querySystem.NotMatches(_paletteModel, _filterParameter);

                    var classnames = notMatches.Select(mi => _htmlGenerator.GetClassNameFor(mi))
                        .Select(cn => "." + cn + " { display: none; }").ToArray();

                    FilterIDSStyle.innerText = string.Join("\r\n", classnames);
                    // Visible count is total minus hidden, e.g. 12 specifications with 4
                    // non-matching gives 8, and the template is then formatted with 8 and 12.
                    count = totalCount - (uint)notMatches.Count;

                    bool searchByClass = _filterParameter.IfcClassNames.Count > 0;
                    bool searchByText = !string.IsNullOrEmpty(_filterParameter.SearchText);

                    // The text template and the analytics events depend on which filter parts are
                    // active; every case not covered by the first two branches is treated as
                    // model-selection filtering.
                    if (searchByClass && searchByText)
                    {
                        infoTemplate = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT_AND_CLASS);

                        SharedAnalytics.TrackEvent("IDS", "PaletteFilteredModelSelection");
                        SharedAnalytics.TrackEvent("IDS", "PaletteFilteredTextSearch");
                    }
                    else if (searchByText)
                    {
                        infoTemplate = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_IDS_TEXT_IS_FILTERED_BY_TEXT);

                        SharedAnalytics.TrackEvent("IDS", "PaletteFilteredTextSearch");
                    }
                    else
                    {
                        infoTemplate = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_IDS_TEXT_IS_FILTERED);

                        SharedAnalytics.TrackEvent("IDS", "PaletteFilteredModelSelection");
                    }
                }

                // Placeholder {0} receives the visible count and {1} the total.
                filterInfo = string.Format(infoTemplate, count, totalCount);
            }
            catch (Exception ex)
            {
                // On failure filterInfo stays empty, so the result text below is cleared.
                Debug.WriteLine("[IdsPallete] Catching exception in method OnFilterByParameterChanged(bool isFilterByIFCClasses = true, bool isFilterBySearchText = true)");
                Debug.WriteLine("[IdsPallete] exception:" + ex.Message);
                Debug.WriteLine("[IdsPallete] stack trace:" + ex.StackTrace);
            }

            _viewModel.FilterResultInfoText = filterInfo;
        }

        private void SearchText_OnKeyDown(object sender, KeyEventArgs e)
        {
            // The filter is applied only when Enter is pressed; typing alone changes nothing. The
            // trimmed text becomes the view model value, which triggers the text part of the
            // filter update.
            if (e.Key == Key.Return)
            {
                _viewModel.FilterBySearchText = SearchText.Text.Trim();
            }
        }
    }
}
