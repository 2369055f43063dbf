/*
 * Adapter classes nested in ClientCallback that give the controller behind IHost access to the
 * application's dialogs and toolbar controls through the IHost view interfaces. Each adapter
 * either returns a control object, so the caller can attach handlers and change its state, or
 * forwards a call to a method of the wrapped form. Most adapters receive their form or controls in
 * the constructor and keep no other state, so every read and write goes straight to the live
 * controls. Two private enums and an icon information struct are also declared inside MainIfcForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using CefSharp;
using CefSharp.WinForms;
//Own
using IfcViewer;
using AlleTro.Events;
using Zoom.Net.Contracts;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        // Implementation of the communication between the GUI and the controller.
        public partial class ClientCallback : IHost
        {
            internal partial class IGuiClashRulesEditorView : IHost.IGuiClashRulesEditorView, IGuiConflictRulesView, INotifyActivatableRegionChanged
            {
                /// <summary>
                /// Returns the menu item object itself, so Click handlers or Enabled changes the
                /// controller applies act on the visible toolbar item. The getters below follow the
                /// same pattern for the other toolbar controls.
                /// </summary>
                public RadMenuItem GetImportToolbarButton()
                {
                    return _importToolbarButton;
                }

                public RadMenuItem GetExportToolbarButton()
                {
                    return _exportToolbarButton;
                }

                public CommandBarDropDownButton GetOptionsDropDownButton()
                {
                    return _optionsDropDownButton;
                }

                public CommandBarButton GetRequestTrialToolbarButton()
                {
                    return _requestTrialToolbarButton;
                }

                /// <summary>
                /// The controller gets this RadTreeView object directly and can fill, clear and
                /// read its nodes itself.
                /// </summary>
                public RadTreeView GetClashResultsView()
                {
                    return _clashResultsView;
                }

                /// <summary>
                /// Exposed as a plain Form, so callers can show or close it without depending on
                /// its concrete type. The forwarding methods further down reach the same form's own
                /// members.
                /// </summary>
                public Form GetClashRuleEditorForm()
                {
                    return _clashRuleEditorForm;
                }

                public CommandBarLabel GetClashesNameLabel()
                {
                    return _clashesNameLabel;
                }

                /// <summary>
                /// Drop-down buttons are returned whole, so the caller can add or remove their
                /// items.
                /// </summary>
                public CommandBarDropDownButton GetFilterDropDownCDButton()
                {
                    return _tb_FilterDropDownCDButton;
                }

                public CommandBarButton GetReportClashesOfflineToolbarButton()
                {
                    return _reportClashesOfflineToolbarButton;
                }

                /// <summary>
                /// Several actions are exposed twice, as a CommandBarButton and as a
                /// ToolStripMenuItem. These are separate objects, so enabling or disabling one
                /// leaves the other as it was.
                /// </summary>
                public ToolStripMenuItem GetReportClashesOfflineValidateMenuButton()
                {
                    return _reportClashesOfflineValidateMenuButton;
                }

                public CommandBarButton GetReportClashesToolbarButton()
                {
                    return _reportClashesToolbarButton;
                }

                public ToolStripMenuItem GetReportClashesValidateMenuButton()
                {
                    return _reportClashesValidateMenuButton;
                }

                public CommandBarButton GetRunToolbarButton()
                {
                    return _runToolbarButton;
                }

                public CommandBarButton GetIgnoreClashesToolbarButton()
                {
                    return _ignoreClashesToolbarButton;
                }

                public ToolStripMenuItem GetIgnoreClashesValidateMenuButton()
                {
                    return _ignoreClashesValidateMenuButton;
                }

                public CommandBarButton GetMarkAsNewToolbarButton()
                {
                    return _markAsNewToolbarButton;
                }

                public ToolStripMenuItem GetMarkAsNewValidateMenuButton()
                {
                    return _markAsNewValidateMenuButton;
                }

                public CommandBarDropDownButton GetFilterClashesToolbarButton()
                {
                    return _filterClashesToolbarButton;
                }

                /// <summary>
                /// Returned as a CommandBarButton, so it is handled like the other toolbar buttons,
                /// not as a drop-down.
                /// </summary>
                public CommandBarButton GetClashGroupingCDButton()
                {
                    return _clashGroupingCDButton;
                }

                public CommandBarDropDownButton GetVisualizationSettingsDropDownCDButton()
                {
                    return _visualizationSettingsDropDownCDButton;
                }

                public ToolStripMenuItem GetValidateMenuButtonRun()
                {
                    return _validateMenuButtonRun;
                }

                /// <summary>
                /// These three forward to the rule editor form, so separators and decimal counts
                /// follow whatever rules that form applies.
                /// </summary>
                public string GetNumericalStringWithoutSeparators(double value, int numberDecimals)
                {
                    return _clashRuleEditorForm.GetNumericalStringWithoutSeparators(value, numberDecimals);
                }

                public string GetNumericalStringWithSeparators(double value, int numberDecimals)
                {
                    return _clashRuleEditorForm.GetNumericalStringWithSeparators(value, numberDecimals);
                }

                public double UnformatStringWithSeparators(string formattedString)
                {
                    return _clashRuleEditorForm.UnformatStringWithSeparators(formattedString);
                }

                /// <summary>
                /// Lets the controller pass the source and target drop-down closing events on to
                /// the rule editor form.
                /// </summary>
                public void OnSourceDropDownClosing()
                {
                    _clashRuleEditorForm.OnSourceDropDownClosing();
                }
                public void OnTargetDropDownClosing()
                {
                    _clashRuleEditorForm.OnTargetDropDownClosing();
                }

                /// <summary>
                /// Each rule getter reads the form at the time of the call and caches nothing, so
                /// the value reflects what the form holds at that moment.
                /// </summary>
                public string GetRuleTitle()
                {
                    return _clashRuleEditorForm.GetTitle();
                }

                /// <summary>
                /// The check box getters return only the checked state as a bool, not the control.
                /// </summary>
                public bool GetClashTypeCheckBox()
                {
                    return _clashRuleEditorForm.GetClashTypeCheckBox();
                }

                public bool GetDuplicateTypeCheckBox()
                {
                    return _clashRuleEditorForm.GetDuplicateTypeCheckBox();
                }

                public bool GetPenetrationDepthCheckBox()
                {
                    return _clashRuleEditorForm.GetPenetrationDepthCheckBox();
                }

                /// <summary>
                /// Penetration depth and volume come back as text. A caller that needs a number
                /// parses it itself, for example through UnformatStringWithSeparators above.
                /// </summary>
                public string GetPenetrationDepth()
                {
                    return _clashRuleEditorForm.GetPenetrationDepth();
                }

                public bool GetPenetrationDepthUseShortest()
                {
                    return _clashRuleEditorForm.GetPenetrationDepthUseShortest();
                }

                public bool GetVolumeCheckBox()
                {
                    return _clashRuleEditorForm.GetVolumeCheckBox();
                }

                public string GetVolume()
                {
                    return _clashRuleEditorForm.GetVolume();
                }

                /// <summary>
                /// The two include options are read independently of each other and of the clash
                /// type flags.
                /// </summary>
                public bool GetIncludeClashesComponentsWithinTheSameModel()
                {
                    return _clashRuleEditorForm.GetIncludeClashesComponentsWithinTheSameModel();
                }

                public bool GetIncludeClashesSubpartsOfTheSameComponent()
                {
                    return _clashRuleEditorForm.GetIncludeClashesSubpartsOfTheSameComponent();
                }

                public string GetDescription()
                {
                    return _clashRuleEditorForm.GetDescription();
                }

                /// <summary>
                /// Same pattern as the toolbar getters: the label object is returned so its text
                /// can be changed in place.
                /// </summary>
                public CommandBarLabel GetConnectionLabel()
                {
                    return _connectionLabel;
                }

                /// <summary>
                /// The setters pass values straight to the editor form and do no checking of their
                /// own.
                /// </summary>
                public void SetRuleTitle(string title)
                {
                    _clashRuleEditorForm.SetTitle(title);
                }

                public void SetClashTypeCheckBox(bool enabled)
                {
                    _clashRuleEditorForm.SetClashTypeCheckBox(enabled);
                }

                public void SetDuplicateTypeCheckBox(bool enabled)
                {
                    _clashRuleEditorForm.SetDuplicateTypeCheckBox(enabled);
                }

                public void SetPenetrationDepthCheckBox(bool enabled)
                {
                    _clashRuleEditorForm.SetPenetrationDepthCheckBox(enabled);
                }

                /// <summary>
                /// Depth and volume are passed as text, so the caller formats the number first, for
                /// example with GetNumericalStringWithSeparators above.
                /// </summary>
                public void SetPenetrationDepth(string value)
                {
                    _clashRuleEditorForm.SetPenetrationDepth(value);
                }

                public void SetPenetrationDepthUseShortest(bool use)
                {
                    _clashRuleEditorForm.SetPenetrationDepthUseShortest(use);
                }

                public void SetVolumeCheckBox(bool enabled)
                {
                    _clashRuleEditorForm.SetVolumeCheckBox(enabled);
                }

                public void SetVolume(string value)
                {
                    _clashRuleEditorForm.SetVolume(value);
                }

                public void SetIncludeClashesComponentsWithinTheSameModel(bool enabled)
                {
                    _clashRuleEditorForm.SetIncludeClashesComponentsWithinTheSameModel(enabled);
                }

                /// <summary>
                /// Forwards one include option to the form, like its neighbours.
                /// </summary>
                public void SetIncludeClashesSameSystem(bool enabled)
                {
                    _clashRuleEditorForm.SetIncludeClashesSameSystem(enabled);
                }

                public void SetIncludeClashesSubpartsOfTheSameComponent(bool enabled)
                {
                    _clashRuleEditorForm.SetIncludeClashesSubpartsOfTheSameComponent(enabled);
                }

                public void SetDescription(string description)
                {
                    _clashRuleEditorForm.SetDescription(description);
                }

                /// <summary>
                /// A single flag goes to the form, and the form decides which of its controls
                /// become read-only.
                /// </summary>
                public void SetReadOnlyForClashRules(bool readOnly)
                {
                    _clashRuleEditorForm.SetReadOnlyForClashRules(readOnly);
                }

                /// <summary>
                /// Static, so one tree view is created when the type is initialized and is shared
                /// by every instance of this view class.
                /// </summary>
                private static RadTreeView _clashRadTreeView = new RadTreeView();
            }

            public class IGuiClashRuleSetEditorView : IHost.IGuiClashRuleSetEditorView
            {
                /// <summary>
                /// The form is stored as given. All later calls go to that one instance, and a null
                /// form is not rejected here.
                /// </summary>
                public IGuiClashRuleSetEditorView(ClashRuleSetEditorForm clashRuleSetEditorForm)
                {
                    _clashRuleSetEditorForm = clashRuleSetEditorForm;
                }

                public Form GetClashRuleSetEditorForm()
                {
                    return _clashRuleSetEditorForm;
                }

                /// <summary>
                /// Name, description and window title are handed to the form in one call.
                /// </summary>
                public void SetNameOfClashRuleSet(string name, string description, string formTitle)
                {
                    _clashRuleSetEditorForm.SetNameOfClashRuleSet(name, description, formTitle);
                }

                private ClashRuleSetEditorForm _clashRuleSetEditorForm;
            }

            /// <summary>
            /// Adapter over a ProjectSetupDialog that hands out two of its controls, the text box
            /// and the tree view returned by the dialog's getters.
            /// </summary>
            public class IGuiSharedFolderDialogView : IHost.IGuiSharedFolderDialogView
            {
                public IGuiSharedFolderDialogView(ProjectSetupDialog sharedFolderDialogForm)
                {
                    _sharedFolderDialogForm = sharedFolderDialogForm;
                }

                public Form GetSharedFolderDialogForm()
                {
                    return _sharedFolderDialogForm;
                }

                /// <summary>
                /// Each call asks the dialog for the control again, so nothing is held here apart
                /// from the dialog reference.
                /// </summary>
                public TextBox GetProjectFolderLocationTextBox()
                {
                    return _sharedFolderDialogForm.GetProjectFolderLocation();
                }

                public RadTreeView GetSharedFoldersTreeView()
                {
                    return _sharedFolderDialogForm.GetSharedFoldersTreeView();
                }

                private ProjectSetupDialog _sharedFolderDialogForm;
            }

            /// <summary>
            /// Forwards mode switches and URLs to LicenseInfoForm. What each mode shows is decided
            /// by the form's own methods.
            /// </summary>
            public class IGuiLicenseInfoView : IHost.IGuiLicenseInfoView
            {
                public IGuiLicenseInfoView(LicenseInfoForm licenseInfoForm)
                {
                    _licenseInfoForm = licenseInfoForm;
                }

                public Form GetLicenseInfoForm()
                {
                    return _licenseInfoForm;
                }

                /// <summary>
                /// The force flag is passed through unchanged.
                /// </summary>
                public void SetFormToDefault(bool force)
                {
                    _licenseInfoForm.SetFormToDefault(force);
                }

                public void SetLicenseUrl(string licenseUrl)
                {
                    _licenseInfoForm.SetLicenseUrl(licenseUrl);
                }

                /// <summary>
                /// Switches the form to its onboarding state and hands it the URL in the same call.
                /// </summary>
                public void SetFormToOnboard(string url)
                {
                    _licenseInfoForm.SetFormToOnboard(url);
                }

                public void SetContinueButtonText(string continueText)
                {
                    _licenseInfoForm.SetContinueButtonText(continueText);
                }

                private LicenseInfoForm _licenseInfoForm;
            }

            /// <summary>
            /// The wrapped form is stored under the name _pointCloudDebugDialog, but it is the
            /// PointCloudCompareForm passed in.
            /// </summary>
            public class IGuiPointCloudCompareView : IHost.IGuiPointCloudCompareView
            {
                public IGuiPointCloudCompareView(PointCloudCompareForm pointCloudDebugDialog)
                {
                    _pointCloudDebugDialog = pointCloudDebugDialog;
                }

                public void SetFormToDefault()
                {
                    _pointCloudDebugDialog.SetFormToDefault();
                }

                public void SetFormInteractive(bool interactive)
                {
                    _pointCloudDebugDialog.SetFormInteractive(interactive);
                }

                /// <summary>
                /// The three counts stay long all the way to the form, so values beyond the int
                /// range arrive intact.
                /// </summary>
                public void SetResults(long match, long noMatch, long intersect)
                {
                    _pointCloudDebugDialog.SetResults(match, noMatch, intersect);
                }

                /// <summary>
                /// Returns the same form object given to the constructor, typed as Form.
                /// </summary>
                public Form GetPointCloudCompareDialog()
                {
                    return _pointCloudDebugDialog;
                }

                private PointCloudCompareForm _pointCloudDebugDialog;
            }

            /// <summary>
            /// Forwards progress figures and form state changes to an UpdateProgressForm.
            /// </summary>
            public class IGuiUpdateProgressView : IHost.IGuiUpdateProgressView
            {
                public IGuiUpdateProgressView(UpdateProgressForm updateProgressForm)
                {
                    _updateProgressForm = updateProgressForm;
                }

                public Form GetUpdateProgressForm()
                {
                    return _updateProgressForm;
                }

                /// <summary>
                /// No ratio or percentage is computed here. Both counts reach the form as given,
                /// including a zero total.
                /// </summary>
                public void ReportProgress(long downloadedNow, long totalToDownload)
                {
                    _updateProgressForm.ReportProgress(downloadedNow, totalToDownload);
                }

                public void SetFormToDefault()
                {
                    _updateProgressForm.SetFormToDefault();
                }

                /// <summary>
                /// Each state change is a separate forwarded call, so the order in which the
                /// controller calls these decides the sequence the form goes through.
                /// </summary>
                public void SetFormToDownloadInProgress()
                {
                    _updateProgressForm.SetFormToDownloadInProgress();
                }

                public void SetFormToFinishedDownload()
                {
                    _updateProgressForm.SetFormToFinishedDownload();
                }

                /// <summary>
                /// The URL is passed on without being checked.
                /// </summary>
                public void SetReleaseNotesUrl(string url)
                {
                    _updateProgressForm.SetReleaseNotesUrl(url);
                }

                private UpdateProgressForm _updateProgressForm;
            }

            /// <summary>
            /// Thin holder: it returns the form and forwards one URL.
            /// </summary>
            public class IGuiMarketingView : IHost.IGuiMarketingView
            {
                public IGuiMarketingView(MarketingForm marketingForm)
                {
                    _marketingForm = marketingForm;
                }

                public Form GetMarketingForm()
                {
                    return _marketingForm;
                }

                /// <summary>
                /// The URL is forwarded to MarketingForm unchanged.
                /// </summary>
                public void SetMarketingUrl(string url)
                {
                    _marketingForm.SetMarketingUrl(url);
                }

                private MarketingForm _marketingForm;
            }

            /// <summary>
            /// The thinnest adapter here: it only returns its form.
            /// </summary>
            public class IGuiNoUpdateView : IHost.IGuiNoUpdateView
            {
                public IGuiNoUpdateView(NoUpdateForm noUpdateForm)
                {
                    _noUpdateForm = noUpdateForm;
                }

                public Form GetNoUpdateForm()
                {
                    return _noUpdateForm;
                }

                private NoUpdateForm _noUpdateForm;
            }

            /// <summary>
            /// Exposes the form's tree view, save button and search text box, so the controller can
            /// attach its own handlers to them.
            /// </summary>
            public class IGuiTreeViewSelectionView : IHost.IGuiTreeViewSelectionView
            {
                public IGuiTreeViewSelectionView(TreeViewSelectionForm treeViewSelectionForm)
                {
                    _treeViewSelectionForm = treeViewSelectionForm;
                }

                public Form GetForm()
                {
                    return _treeViewSelectionForm;
                }

                /// <summary>
                /// Each getter asks the form for the control on every call.
                /// </summary>
                public RadTreeView GetTreeView()
                {
                    return _treeViewSelectionForm.GetTreeView();
                }

                public Button GetSaveButton()
                {
                    return _treeViewSelectionForm.GetSaveButton();
                }

                public TextBox GetSearchTextBox()
                {
                    return _treeViewSelectionForm.GetSearchTextBox();
                }

                private TreeViewSelectionForm _treeViewSelectionForm;
            }

            /// <summary>
            /// The getters return the form's name and description text boxes, for the controller to
            /// read and fill.
            /// </summary>
            public class IGuiTableSetEditorView : IHost.IGuiTableSetEditorView
            {
                public IGuiTableSetEditorView(TableSetForm tableSetForm)
                {
                    _tableSetForm = tableSetForm;
                }

                public TextBox GetNameTextBox()
                {
                    return _tableSetForm.GetTextBoxName();
                }

                public TextBox GetDescriptionTextBox()
                {
                    return _tableSetForm.GetTextBoxDescription();
                }

                public Form GetForm()
                {
                    return _tableSetForm;
                }

                private TableSetForm _tableSetForm;
            }

            /// <summary>
            /// Internal rather than public, so it can be used only inside this assembly.
            /// </summary>
            internal class IGuiTableEditorView : IHost.IGuiTableEditorView
            {
                public IGuiTableEditorView(TableForm tableForm)
                {
                    _tableForm = tableForm;
                }

                public TextBox GetNameTextBox()
                {
                    return _tableForm.GetNameTextBox();
                }

                public TextBox GetDescriptionTextBox()
                {
                    return _tableForm.GetDescriptionTextBox();
                }

                public ComboBox GetTypeComboBox()
                {
                    // The combo box is returned whole, so the caller controls both its items and
                    // its selection.
                    return _tableForm.GetTypeComboBox();
                }

                /// <summary>
                /// GetSearchTextBox and GetTreeViewSelectionSearchTextBox both call the same
                /// TableForm method, so they return the same text box.
                /// </summary>
                public TextBox GetSearchTextBox()
                {
                    return _tableForm.GetTreeViewSelectionSearchTextBox();
                }

                public Button GetSaveButton()
                {
                    return _tableForm.GetSaveButton();
                }

                public Button GetCancelButton()
                {
                    return _tableForm.GetCancelButton();
                }

                public RadTreeView GetTreeViewSelectionTreeView()
                {
                    return _tableForm.GetTreeViewSelectionTreeView();
                }

                public Button GetTreeViewSelectionSaveButton()
                {
                    return _tableForm.GetTreeViewSelectionSaveButton();
                }

                public TextBox GetTreeViewSelectionSearchTextBox()
                {
                    return _tableForm.GetTreeViewSelectionSearchTextBox();
                }

                public Form GetForm()
                {
                    return _tableForm;
                }

                private TableForm _tableForm;
            }

            /// <summary>
            /// Unlike the form adapters, this one is built from individual controls rather than
            /// from a form, and each getter returns exactly the object it was given.
            /// </summary>
            public class IGuiTableTreeView : IHost.IGuiTableTreeView
            {
                /// <summary>
                /// All seven controls are stored as given, without null checks. The export action
                /// is a RadMenuItem, while the others are command bar items.
                /// </summary>
                public IGuiTableTreeView(RadTreeView treeView, CommandBarButton runAllButton, CommandBarButton editButton, CommandBarButton addButton, CommandBarButton removeButton, RadMenuItem exportButton, CommandBarLabel connectionLabel)
                {
                    _treeView = treeView;
                    _runAllButton = runAllButton;
                    _editButton = editButton;
                    _addButton = addButton;
                    _removeButton = removeButton;
                    _exportButton = exportButton;
                    _connectionLabel = connectionLabel;
                }

                public RadTreeView GetTreeView()
                {
                    return _treeView;
                }

                public CommandBarButton GetEditButton()
                {
                    return _editButton;
                }

                public CommandBarButton GetRunAllButton()
                {
                    return _runAllButton;
                }

                public CommandBarButton GetAddButton()
                {
                    return _addButton;
                }

                public CommandBarButton GetRemoveButton()
                {
                    return _removeButton;
                }

                public RadMenuItem GetExportButton()
                {
                    return _exportButton;
                }

                public CommandBarLabel GetConnectionLabel()
                {
                    return _connectionLabel;
                }

                /// <summary>
                /// Assigned only in the constructor, though none of these fields is marked
                /// readonly.
                /// </summary>
                private RadTreeView _treeView;
                private CommandBarButton _runAllButton;
                private CommandBarButton _editButton;
                private CommandBarButton _addButton;
                private CommandBarButton _removeButton;
                private RadMenuItem _exportButton;
                private CommandBarLabel _connectionLabel;
            }

            /// <summary>
            /// Implements the interface from IfcViewer rather than one from IHost. It gives that
            /// code the three menu objects passed in.
            /// </summary>
            public class IGuiPropertyQueryMenuView : IfcViewer.IGuiPropertyQueryMenuView
            {
                public IGuiPropertyQueryMenuView(ToolStripSeparator separator, ToolStripMenuItem item, ToolStripMenuItem import)
                {
                    _separator = separator;
                    _item = item;
                    _import = import;
                }

                public ToolStripSeparator GetSeparator()
                {
                    return _separator;
                }

                public ToolStripMenuItem GetMenuItem()
                {
                    return _item;
                }

                public ToolStripMenuItem GetImportMenuItem()
                {
                    return _import;
                }

                /// <summary>
                /// readonly, so the references are fixed after construction, while the menu objects
                /// themselves can still be changed.
                /// </summary>
                private readonly ToolStripSeparator _separator;
                private readonly ToolStripMenuItem _item;
                private readonly ToolStripMenuItem _import;
            }
        }

        /// <summary>
        /// The members get the default values 0 to 3 in declaration order.
        /// </summary>
        private enum AutoColorColumn
        {
            Value,
            Count,
            InformationTakeoff,
            Color
        }

        /// <summary>
        /// Explicit values map the three colours to 0, 1 and 2, and place None at -1, outside that
        /// range.
        /// </summary>
        private enum FavoritesType
        {
            None = -1,
            Red = 0,
            Yellow = 1,
            Green = 2
        }

        // Include structure for icon conversion
        public struct IconInfo
        {
            /// <summary>
            /// Field order and types follow the Win32 ICONINFO structure, and a C# struct uses
            /// sequential layout by default. fIcon is true for an icon and false for a cursor, and
            /// the hotspot fields apply to cursors.
            /// </summary>
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }
    }
}
