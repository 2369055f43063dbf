/*
 * Implements the host interface the viewer side calls back into, mostly by passing each call
 * straight to the enclosing MainIfcForm held in _form, so the form remains the owner of the real
 * UI and state. Some members act on the form's fields directly instead, such as loading and saving
 * the recent-file lists, renaming the open menu item, or reading the scale values. Menu strips,
 * grids, panels and tab-button lists are handed out as the form's own live instances, so changes
 * made through them show up in the visible UI. The nested IGui classes wrap a set of controls, or
 * a form or user control, captured at construction and expose them through the matching IHost
 * interfaces. Two of them re-raise an activatable-region event with themselves as sender.
 */
using BCF_Manager;
using AlleTro.Events;
using IfcViewer;
using RadControlSpy;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Zoom.Net.Contracts;
using BufferedGraphicsContext = System.Drawing.BufferedGraphicsContext;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        public partial class ClientCallback
            : IHost
        {
            /// <summary>
            /// Like most members here, does no work of its own and relies on the form's method for
            /// validation and thread handling, so any UI-thread requirement of the form applies to
            /// callers of this interface too.
            /// </summary>
            public void SetProLabel(bool visible)
            {
                _form.SetProLabel(visible);
            }
            public void ShowNavigationTab()
            {
                _form.ShowNavigationTab();
            }

            public void ShowIssuesTab()
            {
                _form.ShowIssuesTab();
            }

            public void ShowTablesTab()
            {
                _form.ShowTablesTab();
            }

            public void SetApplicationTitle(string append)
            {
                _form.SetApplicationTitle(append);
            }

            public string GetVersionAndBuildNumber()
            {
                return _form.GetVersionAndBuildNumber();
            }

            /// <summary>
            /// Calls the license exit handling before closing the form, so it has run before the
            /// form starts its own closing work; swapping the two lines would change that order.
            /// </summary>
            public void CloseApplication()
            {
                Program.HandleLicenseOnExit();
                _form.Close();
            }

            /// <summary>
            /// Ends the process at once with exit code -1 through Environment.Exit, so unlike
            /// CloseApplication neither HandleLicenseOnExit nor the form's Close is called here.
            /// </summary>
            public void TerminateApplicationBeforeStart()
            {
                Environment.Exit(-1);
            }

            public void UpdateGUI_DEPRECATED()
            {
                _form.UpdateGUI_DEPRECATED();
            }

            public void UpdatePropertyPanelInIssues()
            {
                _form.UpdatePropertyPanelInIssues();
            }

            public void ShowProperties(bool showProperties)
            {
                _form.ShowProperties(showProperties);
            }

            /// <summary>
            /// The dialog result comes back from the form unchanged, so whichever
            /// ManagedDialogReturnValue the form chooses for a closed or dismissed box is what the
            /// caller sees.
            /// </summary>
            public ManagedDialogReturnValue ShowUserMessage(string message, bool showCancelButton, bool showOkButton, ManagedMessageIcon icon)
            {
                return _form.ShowUserMessage(message, showCancelButton, showOkButton, icon);
            }

            /// <summary>
            /// Here applyToAll is passed by value, so the form cannot report a changed choice back;
            /// the typed conflict methods below take it by ref instead.
            /// </summary>
            public ManagedDialogReturnValue AskUserForConflicts(string message, bool applyToAll)
            {
                return _form.AskUserForConflicts(message, applyToAll);
            }


            /// <summary>
            /// applyToAll is passed by ref through to the form, so when the user ticks the
            /// apply-to-all option the caller's variable is updated and can skip asking for the
            /// remaining conflicts; remainingConflicts is passed unchanged.
            /// </summary>
            public ManagedDialogReturnValue AskUserForConflictsSmartViewSet(string svsName, string svsDesc, string newSvsName, string newSvsDesc, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsSmartViewSet(svsName, svsDesc, newSvsName, newSvsDesc, ref applyToAll, remainingConflicts);
            }

            public ManagedDialogReturnValue AskUserForConflictsSmartView(string svName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsSmartView(svName, modifiedBy, ref applyToAll, remainingConflicts);
            }

            public ManagedDialogReturnValue AskUserForConflictsClashRuleSet(string crsName, string crsDesc, string newCrsName, string newCrsDesc, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsClashRuleSet(crsName, crsDesc, newCrsName, newCrsDesc, ref applyToAll, remainingConflicts);
            }

            /// <summary>
            /// Same ref pass-through as the set variants, but the item variants carry the name and
            /// who modified it instead of old and new name and description pairs.
            /// </summary>
            public ManagedDialogReturnValue AskUserForConflictsClashRule(string crName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsClashRule(crName, modifiedBy, ref applyToAll, remainingConflicts);
            }

            public ManagedDialogReturnValue AskUserForConflictsTableSet(string tsName, string tsDesc, string newTsName, string newTsDesc, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsTableSet(tsName, tsDesc, newTsName, newTsDesc, ref applyToAll, remainingConflicts);
            }

            public ManagedDialogReturnValue AskUserForConflictsTable(string tName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsTable(tName, modifiedBy, ref applyToAll, remainingConflicts);
            }

            public ManagedDialogReturnValue AskUserForConflictsSmartPropertySet(string psName, string psDesc, string newPsName, string newPsDesc, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsSmartPropertySet(psName, psDesc, newPsName, newPsDesc, ref applyToAll, remainingConflicts);
            }

            public ManagedDialogReturnValue AskUserForConflictsSmartProperty(string pName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
            {
                return _form.AskUserForConflictsSmartProperty(pName, modifiedBy, ref applyToAll, remainingConflicts);
            }

            /// <summary>
            /// dontShowAgain is a ref argument, so a value the form sets on it reaches the caller,
            /// which can then suppress the message on later calls.
            /// </summary>
            public ManagedDialogReturnValue ShowMessageDialog(string message, ref bool dontShowAgain)
            {
                return _form.ShowMessageDialog(message, ref dontShowAgain);
            }

            public FileOpenDataManaged AskUserForFilesToOpen(string dlgTitle, string filter)
            {
                return _form.AskUserForFilesToOpen(dlgTitle, filter);
            }

            /// <summary>
            /// Opens a modal TextAnnotationForm, seeded with the current text, and returns what the
            /// user entered only when the dialog closes with OK.
            /// </summary>
            public string AskUserForAnnotationText(string newText)
            {
                string result = "";
                // The form's _viewer is passed into the annotation dialog together with the text
                // to start from.
                TextAnnotationForm textAnnotationForm = new TextAnnotationForm(_form._viewer, newText);
                // Only OK copies AnnotationText into result; Cancel and any other DialogResult
                // fall through with result still empty, so the caller cannot tell a cancel from an
                // entered empty text.
                switch (textAnnotationForm.ShowDialog())
                {
                    case System.Windows.Forms.DialogResult.OK:
                        result = textAnnotationForm.AnnotationText;
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        break;
                }
                return result;
            }

            public void SetAutomaticFloorPlansState(bool enable)
            {
                _form.SetAutomaticFloorPlansState(enable);
            }

            public void SetFootprintOnFloorPlansState(bool enable)
            {
                _form.SetFootprintOnFloorPlansState(enable);
            }

            public void SetGridOnFloorPlansState(bool enable)
            {
                _form.SetGridOnFloorPlansState(enable);
            }

            public void SetSpaceInfoOnFloorPlansState(bool enable)
            {
                _form.SetSpaceInfoOnFloorPlansState(enable);
            }

            /// <summary>
            /// Each menu strip getter returns the form's own ContextMenuStrip instance, so items a
            /// caller adds or hides change the menu the user actually sees.
            /// </summary>
            public System.Windows.Forms.ContextMenuStrip GetComponentMenuStrip()
            {
                return _form.ComponentMenuStrip;
            }

            public System.Windows.Forms.ContextMenuStrip GetClipPlaneMenuStrip()
            {
                return _form.ClippingPlaneMenuStrip;
            }

            public System.Windows.Forms.ContextMenuStrip GetAnnotationMenuStrip()
            {
                return _form.AnnotationMenuStrip;
            }

            public System.Windows.Forms.ContextMenuStrip GetEmptySelectionMenuStrip()
            {
                return _form.EmptySelectionMenuStrip;
            }

            public ContextMenuStrip GetPropertiesMenuStrip()
            {
                return _form.PropertiesViewMenuStrip;
            }

            public ContextMenuStrip GetAutoColorLegendMenuStrip()
            {
                return _form.AutoColorLegendMenuStrip;
            }

            public ContextMenuStrip GetClashPropertyMenuStrip()
            {
                return _form.ClashesPropertiesViewMenuStrip;
            }

            public ContextMenuStrip GetClashResultsMenuStrip()
            {
                return _form.ClashResultsMenuStrip;
            }

            public ContextMenuStrip GetTablePropertiesMenuStrip()
            {
                return _form.TablesMenuStrip;
            }

            /// <summary>
            /// The property, smart view, clash rule and table getters come in groups of tab-button
            /// panel, button list, grid and name panel, each group pointing at its own set of form
            /// controls.
            /// </summary>
            public Panel GetPropertyPages()
            {
                return _form.panelPropertyTabButtons;
            }

            /// <summary>
            /// Returns the form's list object itself, so adding or removing buttons through it
            /// changes the list the form keeps using.
            /// </summary>
            public List<RadToggleButton> GetPropertyTabButtons()
            {
                return _form._propertyTabButtons;
            }

            /// <summary>
            /// Only the general property group exposes an extra-tabs drop-down button; the other
            /// groups have no matching getter here.
            /// </summary>
            public RadDropDownButton GetPropertyExtraTabsButton()
            {
                return _form.extraTabsButton;
            }

            public RadGridView GetPropertyGrid()
            {
                return _form.PropertiesGrid;
            }

            public RadPanel GetPropertyName()
            {
                return _form.PropertyName;
            }

            public Panel GetSmartViewPropertyPages()
            {
                return _form.panelSmartViewPropertyTabButtons;
            }

            public List<RadToggleButton> GetSmartViewPropertyTabButtons()
            {
                return _form.svPropertyTabButtons;
            }

            public RadGridView GetSmartViewPropertyGrid()
            {
                return _form.SmartViewPropertiesGrid;
            }

            public RadPanel GetSmartViewPropertyName()
            {
                return _form.panelSmartViewPropertyName;
            }

            public Panel GetClashRulePropertyPages()
            {
                return _form.panelClashRulePropertyTabButtons;
            }

            public List<RadToggleButton> GetClashRulePropertyTabButtons()
            {
                return _form.crPropertyTabButtons;
            }

            public RadGridView GetClashRulePropertyGrid()
            {
                return _form.ClashRulePropertyGrid;
            }

            public RadPanel GetClashRulePropertyName()
            {
                return _form.panelClashRulePropertyName;
            }

            public Panel GetTablePropertyPages()
            {
                return _form.panelTablePropertyTabButtons;
            }

            public RadGridView GetTablePropertyGrid()
            {
                return _form.TablePropertiesGrid;
            }

            public RadPanel GetTablePropertyName()
            {
                return _form.panelTablePropertyName;
            }

            public List<RadToggleButton> GetTablePropertyTabButtons()
            {
                return _form.tables_propertyTabButtons;
            }

            /// <summary>
            /// The MRU methods work on the recently used list, while the MRAdded pair below works
            /// on the recently added list through the form's MRA methods.
            /// </summary>
            public void AddToMRUList(string filePath)
            {
                _form.AddToMRUList(filePath);
            }

            /// <summary>
            /// The interface name AddToMRAdded maps onto the form's AddToMRAList.
            /// </summary>
            public void AddToMRAdded(string filePath)
            {
                _form.AddToMRAList(filePath);
            }

            public void RemoveFromMRUList(string filePath)
            {
                _form.RemoveFromMRUList(filePath);
            }

            public void RemoveFromMRAdded(string filePath)
            {
                _form.RemoveFromMRAList(filePath);
            }

            /// <summary>
            /// Replaces the form's in-memory MRU list with what LoadRegistryData reads under
            /// REGISTRY_ENTRY_MRU, so entries added earlier but not yet saved are lost.
            /// </summary>
            public void LoadMRUList()
            {
                _form._mostRecentlyUsedFilepaths = _form.LoadRegistryData(REGISTRY_ENTRY_MRU, 10);
            }

            /// <summary>
            /// Writes the form's current MRU list under the same registry entry and with the same
            /// 10 that LoadMRUList passes, keeping load and save in step.
            /// </summary>
            public void SaveMRUList()
            {
                _form.SaveRegistryData(REGISTRY_ENTRY_MRU, 10, _form._mostRecentlyUsedFilepaths);
            }

            /// <summary>
            /// Same pattern as the MRU pair, but under REGISTRY_ENTRY_MRA and into
            /// _mostRecentlyAddedFilepaths.
            /// </summary>
            public void LoadMRAList()
            {
                _form._mostRecentlyAddedFilepaths = _form.LoadRegistryData(REGISTRY_ENTRY_MRA, 10);
            }

            public void SaveMRAList()
            {
                _form.SaveRegistryData(REGISTRY_ENTRY_MRA, 10, _form._mostRecentlyAddedFilepaths);
            }

            /// <summary>
            /// Changes only the Text of OpenFileMenu; its click handling is left as it was, and
            /// RenameMenuItemAddToOpen sets the text back.
            /// </summary>
            public void RenameMenuItemOpenToAdd()
            {
                _form.OpenFileMenu.Text = "Add...";
            }

            public void RenameMenuItemAddToOpen()
            {
                _form.OpenFileMenu.Text = "Open...";
            }

            public ManagedActiveTreeViewCode GetManagedActiveTreeViewCode()
            {
                return _form.GetManagedActiveTreeViewCode();
            }

            public void AdaptAnnotationSegmentCell(ManagedAnnotationType type)
            {
                _form.AdaptAnnotationSegmentCell(type);
            }

            public void UpdateClashRuleTreeViewNodes()
            {
                _form.UpdateNodesClashTreeView();
            }

            /// <summary>
            /// GetScale returns the form's _scale field and GetScaleExact its _scaleDpi field; the
            /// two are kept as separate values by the form.
            /// </summary>
            public float GetScale()
            {
                return _form._scale;
            }

            public float GetScaleExact()
            {
                return _form._scaleDpi;
            }

            /// <summary>
            /// Reading _form.Handle makes WinForms create the window handle if it does not exist
            /// yet, so calling this early forces handle creation.
            /// </summary>
            public string GetSuffix()
            {
                return IconHelper.GetIconSuffix(_form.Handle);
            }

            /// <summary>
            /// Returns the application's resource manager directly rather than going through the
            /// form, so it works before the form is set up.
            /// </summary>
            public ResourceManager GetResourceManager()
            {
                return Properties.Resources.ResourceManager;
            }

            public void CheckForNewerVersion()
            {
                _form.CheckForNewerVersion();
            }

            /// <summary>
            /// Returns the form's bool so the caller can react when the external application could
            /// not be started.
            /// </summary>
            public bool StartExternalApplication(string applicationPath, string fileName, List<string> args)
            {
                return _form.StartExternalApplication(applicationPath, fileName, args);
            }

            public void StartRadSpy()
            {
                _form.StartRadySpy();
            }

            public void RefreshUpdateButton()
            {
                _form.RefreshUpdateButton();
            }

            public void OpenLink(string link, bool isURL)
            {
                _form.OpenLink(link, isURL);
            }

            public void SetSmartViewsPropertyTabChange(bool enable)
            {
                _form.SetSmartViewsPropertyTabChange(enable);
            }

            public void SetClashResultsPropertyTabChange(bool enable)
            {
                _form.SetClashResultsPropertyTabChange(enable);
            }

            public void SetSynchronizationButton(bool hasDataForPublish)
            {
                _form.SetSynchronizationButton(hasDataForPublish);
            }

            public void RefreshConnectionStatus(string bcProjectName, string bcTooltipInfo)
            {
                _form.RefreshConnectionStatus(bcProjectName, bcTooltipInfo);
            }

            /// <summary>
            /// Despite the name it returns a bool to the caller synchronously; secondCall and async
            /// are passed through unchanged for the form to interpret.
            /// </summary>
            public bool SelectProjectByBCPFileDataAsync(ManagedBcConnectionData connectionData, bool secondCall, bool async)
            {
                return _form.SelectProjectByBCPFileDataAsync(connectionData, secondCall, async);
            }

            public void RefreshSaveToolbarButton(bool enable)
            {
                _form.RefreshSaveToolbarButton(enable);
            }

            /// <summary>
            /// Reads the email from SettingsHelper, not from the form.
            /// </summary>
            public string GetEmail()
            {
                return SettingsHelper.GetEmail();
            }

            /// <summary>
            /// Does nothing when the form cannot take focus, so an issue request made while the
            /// form is hidden or disabled is silently dropped.
            /// </summary>
            public void AddIssue()
            {
                if (_form.CanFocus)
                    _form._ICSIssuePanelAdapter.AddIssue();
            }

            /// <summary>
            /// Turns a named resource image into PNG bytes; a missing name, or a resource that is
            /// not an Image, gives a zero-length array instead of an exception.
            /// </summary>
            public byte[] GetImageFromResource(string imageName)
            {
                // The as cast yields null for both a missing resource and one of another type, and
                // both cases take the same path below.
                Image image = Properties.Resources.ResourceManager.GetObject(imageName) as Image;
                MemoryStream memStream = new MemoryStream();

                // Nothing is written for a null image, so the stream stays empty and the read
                // below returns an empty array.
                if (image != null)
                    image.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);

                // Save leaves the position at the end of the stream; without rewinding, ReadBytes
                // would start at the end and return nothing even for a valid image.
                memStream.Seek(0, System.IO.SeekOrigin.Begin);
                // Reads exactly Length bytes, so a 2,048-byte PNG gives a 2,048-byte array;
                // Convert.ToInt32 throws OverflowException for a stream longer than int.MaxValue.
                return new BinaryReader(memStream).ReadBytes(Convert.ToInt32(memStream.Length));
            }

            public void SmartViewsTreeViewEventsEnabled(bool enable)
            {
                _form.SmartViewsTreeViewEventsEnabled(enable);
            }

            public void TablesTreeViewEventsEnabled(bool enable)
            {
                _form.TablesTreeViewEventsEnabled(enable);
            }

            /// <summary>
            /// Explicit implementation, reachable only through an IHost reference; the unqualified
            /// call inside resolves to the SetConsoleVisible member visible from this class, not
            /// back to this method.
            /// </summary>
            void IHost.SetConsoleVisible(bool visible)
            {
                SetConsoleVisible(visible);
            }



            /// <summary>
            /// Holds the panel the model is drawn into and returns that same panel instance, not a
            /// copy, on every call.
            /// </summary>
            public class IGuiModelView
              : IHost.IGuiModelView
            {
                private System.Windows.Forms.Panel _panelControl;

                public IGuiModelView(System.Windows.Forms.Panel panelControl)
                {
                    _panelControl = panelControl;
                }

                public System.Windows.Forms.Panel GetModelPanel()
                {
                    return _panelControl;
                }
            }

            /// <summary>
            /// Keeps the IFC tree and the types tree passed at construction and hands back the same
            /// two controls on every call.
            /// </summary>
            public class IGuiTreeView
              : IHost.IGuiTreeView
            {
                private Telerik.WinControls.UI.RadTreeView _ifcTreeViewControl;
                private Telerik.WinControls.UI.RadTreeView _typesTreeViewControl;

                public IGuiTreeView(Telerik.WinControls.UI.RadTreeView ifcTreeViewControl, Telerik.WinControls.UI.RadTreeView typesTreeViewControl)
                {
                    _ifcTreeViewControl = ifcTreeViewControl;
                    _typesTreeViewControl = typesTreeViewControl;
                }

                public Telerik.WinControls.UI.RadTreeView GetIfcTreeControl()
                {
                    return _ifcTreeViewControl;
                }

                public Telerik.WinControls.UI.RadTreeView GetTypesTreeControl()
                {
                    return _typesTreeViewControl;
                }
            }

            /// <summary>
            /// Bundles the smart view tree with its toolbar buttons, export and import menu items,
            /// connection label and options drop-down, so IHost code reaches all of them through
            /// one object.
            /// </summary>
            public class IGuiSmartViewTreeView
                : IHost.IGuiSmartViewTreeView
            {
                private Telerik.WinControls.UI.RadTreeView _smartViewTreeView;
                private Telerik.WinControls.UI.CommandBarButton _addButton;
                private Telerik.WinControls.UI.CommandBarButton _editButton;
                private Telerik.WinControls.UI.CommandBarButton _removeButton;
                private Telerik.WinControls.UI.CommandBarButton _requestTrialButton;
                private Telerik.WinControls.UI.RadMenuItem _exportButton;
                private Telerik.WinControls.UI.RadMenuItem _importButton;
                private Telerik.WinControls.UI.CommandBarLabel _connectionLabel;

                private Telerik.WinControls.UI.CommandBarDropDownButton _optionsButton;

                /// <summary>
                /// Stores each control as given, with no null checks, so a null argument surfaces
                /// only when the matching getter's result is used.
                /// </summary>
                public IGuiSmartViewTreeView(Telerik.WinControls.UI.RadTreeView smartViewTreeView, Telerik.WinControls.UI.CommandBarButton addButton, Telerik.WinControls.UI.CommandBarButton editButton, Telerik.WinControls.UI.CommandBarButton removeButton,
                    Telerik.WinControls.UI.CommandBarButton requestTrialButton, Telerik.WinControls.UI.RadMenuItem exportButton, Telerik.WinControls.UI.RadMenuItem importButton, Telerik.WinControls.UI.CommandBarLabel connectionLabel, Telerik.WinControls.UI.CommandBarDropDownButton optionsButton)
                {
                    _smartViewTreeView = smartViewTreeView;
                    _addButton = addButton;
                    _editButton = editButton;
                    _removeButton = removeButton;
                    _requestTrialButton = requestTrialButton;
                    _exportButton = exportButton;
                    _importButton = importButton;
                    _connectionLabel = connectionLabel;
                    _optionsButton = optionsButton;
                }

                public Telerik.WinControls.UI.RadTreeView GetSmartViewTree()
                {
                    return _smartViewTreeView;
                }

                public Telerik.WinControls.UI.CommandBarButton GetAddButton()
                {
                    return _addButton;
                }

                public Telerik.WinControls.UI.CommandBarButton GetEditButton()
                {
                    return _editButton;
                }

                public Telerik.WinControls.UI.CommandBarButton GetRemoveButton()
                {
                    return _removeButton;
                }

                public Telerik.WinControls.UI.CommandBarButton GetRequestTrialButton()
                {
                    return _requestTrialButton;
                }

                public Telerik.WinControls.UI.RadMenuItem GetExportButton()
                {
                    return _exportButton;
                }

                public Telerik.WinControls.UI.RadMenuItem GetImportButton()
                {
                    return _importButton;
                }

                public Telerik.WinControls.UI.CommandBarLabel GetConnectionLabel()
                {
                    return _connectionLabel;
                }

                public Telerik.WinControls.UI.CommandBarDropDownButton GetOptionsButton()
                {
                    return _optionsButton;
                }
            }

            /// <summary>
            /// Unlike the other wrappers it stores no controls itself and asks the
            /// EntityQueryEditorUserControl on each call, so the results follow whatever that
            /// control returns at that moment.
            /// </summary>
            internal class IGuiEntityQueryEditorView
                : IHost.IGuiEntityQueryEditorView
            {
                private EntityQueryEditorUserControl _entityQueryEditorUserControl;

                public IGuiEntityQueryEditorView(EntityQueryEditorUserControl userControl)
                {
                    _entityQueryEditorUserControl = userControl;
                }

                /// <summary>
                /// Maps the interface's GetSmartViewGrid onto the user control's
                /// GetEntityQueryGrid.
                /// </summary>
                public RadGridView GetSmartViewGrid()
                {
                    return _entityQueryEditorUserControl.GetEntityQueryGrid();
                }

                public RadDropDownButton GetPropertiesITO()
                {
                    return _entityQueryEditorUserControl.GetPropertiesITO();
                }

                public RadDropDownButton GetOperationsITO()
                {
                    return _entityQueryEditorUserControl.GetOperationsITO();
                }

                public System.Windows.Forms.TextBox GetNameTextBox()
                {
                    return _entityQueryEditorUserControl.GetNameTextBox();
                }

                public System.Windows.Forms.TextBox GetDescriptionTextBox()
                {
                    return _entityQueryEditorUserControl.GetDescriptionTextBox();
                }

                public System.Windows.Forms.Label GetNameLabel()
                {
                    return _entityQueryEditorUserControl.GetNameLabel();
                }

                public System.Windows.Forms.Label GetDescriptionLabel()
                {
                    return _entityQueryEditorUserControl.GetDescriptionLabel();
                }

                /// <summary>
                /// The interface spells it GetAutocolorLabel while the user control's method is
                /// GetAutoColorLabel.
                /// </summary>
                public System.Windows.Forms.Label GetAutocolorLabel()
                {
                    return _entityQueryEditorUserControl.GetAutoColorLabel();
                }

                public int GetDescriptionPanelHeight()
                {
                    return _entityQueryEditorUserControl.GetDescriptionPanelHeight();
                }

                public System.Windows.Forms.TableLayoutPanel GetTableLayoutPanel()
                {
                    return _entityQueryEditorUserControl.GetTableLayoutPanel();
                }

                public System.Windows.Forms.Button GetSaveButton()
                {
                    return _entityQueryEditorUserControl.GetSaveButton();
                }

                public System.Windows.Forms.Button GetCancelButton()
                {
                    return _entityQueryEditorUserControl.GetCancelButton();
                }

                public ManagedEntityQueryEditorType GetEditorType()
                {
                    return _entityQueryEditorUserControl.GetEditorType();
                }

                public System.Windows.Forms.Button GetShowButton()
                {
                    return _entityQueryEditorUserControl.GetShowButton();
                }

                public System.Windows.Forms.Button GetCopyButton()
                {
                    return _entityQueryEditorUserControl.GetCopyButton();
                }

                public System.Windows.Forms.Button GetAddButton()
                {
                    return _entityQueryEditorUserControl.GetAddButton();
                }

                public System.Windows.Forms.Button GetRemoveButton()
                {
                    return _entityQueryEditorUserControl.GetRemoveButton();
                }

                public System.Windows.Forms.Button GetExportButton()
                {
                    return _entityQueryEditorUserControl.GetExportButton();
                }

                public System.Windows.Forms.Button GetImportButton()
                {
                    return _entityQueryEditorUserControl.GetImportButton();
                }

                public System.Windows.Forms.CheckBox GetIncludeChildNodesCheckBox()
                {
                    return _entityQueryEditorUserControl.GetIncludeChildNodesCheckBox();
                }
            }

            /// <summary>
            /// Exposes the smart view set dialog as a plain Form and forwards the name and
            /// description setters to it.
            /// </summary>
            public class IGuiSmartViewSetEditorView
                : IHost.IGuiSmartViewSetEditorView
            {
                private SmartViewSetForm _smartViewSetForm;

                public IGuiSmartViewSetEditorView(SmartViewSetForm form)
                {
                    _smartViewSetForm = form;
                }

                public System.Windows.Forms.Form GetSmartViewSetForm()
                {
                    return _smartViewSetForm;
                }

                /// <summary>
                /// The form title is passed along with the name so the dialog can set both in one
                /// call.
                /// </summary>
                public void SetNameOfSmartViewSet(string name, string formTitle)
                {
                    _smartViewSetForm.SetNameOfSmartViewSet(name, formTitle);
                }

                public void SetDescriptionOfSmartViewSet(string description)
                {
                    _smartViewSetForm.SetDescriptionOfSmartViewSet(description);
                }
            }

            /// <summary>
            /// Wraps the SettingsForm, translating the managed tab and dialog result types and
            /// re-raising the form's activatable-region event with this wrapper as sender.
            /// </summary>
            public class IGuiSettingsView
              : IHost.IGuiSettingsView, INotifyActivatableRegionChanged
            {
                private SettingsForm _settingsForm;

                public IGuiSettingsView(SettingsForm form)
                {
                    _settingsForm = form;
                    // The subscription is added once per wrapper; creating two wrappers around the
                    // same form makes each raise its own copy of every event.
                    _settingsForm.ActivatableRegionChangedEvent += (object sender, bool isActivated) =>
                    {
                        // The null-conditional invoke means the form's event is simply dropped
                        // while nobody has subscribed to the wrapper.
                        ActivatableRegionChangedEvent?.Invoke(this, isActivated);
                    };
                }

                public Telerik.WinControls.UI.RadDropDownButton GetTooltipDropdown1()
                {
                    return _settingsForm.GetTooltipDropdown1();
                }

                public Telerik.WinControls.UI.RadDropDownButton GetTooltipDropdown2()
                {
                    return _settingsForm.GetTooltipDropdown2();
                }

                public Telerik.WinControls.UI.RadDropDownButton GetTooltipDropdown3()
                {
                    return _settingsForm.GetTooltipDropdown3();
                }

                /// <summary>
                /// Selects the requested tab, shows the settings form modally, and reduces its
                /// DialogResult to OK or Cancel.
                /// </summary>
                public ManagedDialogReturnValue ShowDialog(ManagedSettingsTab tab)
                {
                    // General is the starting value, so a ManagedSettingsTab value that no case
                    // handles opens the General tab.
                    SettingsForm.SettingsTab settingsTab = SettingsForm.SettingsTab.General;

                    switch (tab)
                    {
                        // Each managed tab maps to the settings tab of the same name; for example
                        // ManagedSettingsTab.Numbers ends up as SettingsForm.SettingsTab.Numbers.
                        case ManagedSettingsTab.KeepCurrentTab:
                            settingsTab = SettingsForm.SettingsTab.KeepCurrentTab;
                            break;
                        case ManagedSettingsTab.Connection:
                            settingsTab = SettingsForm.SettingsTab.Connection;
                            break;
                        case ManagedSettingsTab.General:
                            settingsTab = SettingsForm.SettingsTab.General;
                            break;
                        case ManagedSettingsTab.Licensing:
                            settingsTab = SettingsForm.SettingsTab.Licensing;
                            break;
                        case ManagedSettingsTab.Model:
                            settingsTab = SettingsForm.SettingsTab.Model;
                            break;
                        case ManagedSettingsTab.Navigation:
                            settingsTab = SettingsForm.SettingsTab.Navigation;
                            break;
                        case ManagedSettingsTab.Numbers:
                            settingsTab = SettingsForm.SettingsTab.Numbers;
                            break;
                        case ManagedSettingsTab.Properties:
                            settingsTab = SettingsForm.SettingsTab.Properties;
                            break;
                    }

                    // Must come before ShowDialog, which blocks until the dialog closes; selecting
                    // the tab afterwards would be too late to affect what the user first sees.
                    _settingsForm.GoToTab(settingsTab);

                    // OK maps to OK; Cancel and every other DialogResult, such as Abort or None,
                    // are reported as Cancel.
                    switch (_settingsForm.ShowDialog())
                    {
                        case System.Windows.Forms.DialogResult.OK:
                            return ManagedDialogReturnValue.OK;
                        case System.Windows.Forms.DialogResult.Cancel:
                            return ManagedDialogReturnValue.Cancel;
                        default:
                            return ManagedDialogReturnValue.Cancel;
                    }
                }

                /// <summary>
                /// Forwards to the form's save routine; ShowDialog does not call it, so the caller
                /// decides when settings are persisted.
                /// </summary>
                public void SaveSettings()
                {
                    _settingsForm.SaveSettings();
                }

                /// <summary>
                /// Raised from the lambda set up in the constructor each time the wrapped
                /// SettingsForm raises its own event.
                /// </summary>
                public event EventHandler<bool> ActivatableRegionChangedEvent;
            }

            internal partial class IGuiClashRulesEditorView
                : IHost.IGuiClashRulesEditorView, IGuiConflictRulesView, INotifyActivatableRegionChanged
            {
                /// <summary>
                /// Controls for the clash rule tree and toolbar, the clash results tree, the rule
                /// editor form with its source and target grids, and the toolbar buttons paired
                /// with menu items used to act on clashes.
                /// </summary>
                private Telerik.WinControls.UI.RadTreeView _conflictRulesView;
                private Telerik.WinControls.UI.CommandBarButton _addToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _editToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _showSpecificationToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _removeToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _runToolbarButton;
                private Telerik.WinControls.UI.RadMenuItem _importToolbarButton;
                private Telerik.WinControls.UI.RadMenuItem _exportToolbarButton;
                private Telerik.WinControls.UI.RadTreeView _clashResultsView;
                private ClashRuleEditorForm _clashRuleEditorForm;
                private Telerik.WinControls.UI.RadGridView _sourceSet;
                private Telerik.WinControls.UI.RadGridView _targetSet;
                private Telerik.WinControls.UI.CommandBarLabel _connectionLabel;
                private Telerik.WinControls.UI.CommandBarLabel _clashesNameLabel;

                private Telerik.WinControls.UI.CommandBarDropDownButton _tb_FilterDropDownCDButton;

                private Telerik.WinControls.UI.CommandBarButton _reportClashesOfflineToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _reportClashesToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _ignoreClashesToolbarButton;
                private Telerik.WinControls.UI.CommandBarButton _markAsNewToolbarButton;
                private Telerik.WinControls.UI.CommandBarDropDownButton _filterClashesToolbarButton;
                /// <summary>
                /// Only the options drop-down and the request-trial button are readonly; every
                /// other field here can be reassigned after construction.
                /// </summary>
                private readonly Telerik.WinControls.UI.CommandBarDropDownButton _optionsDropDownButton;
                private readonly Telerik.WinControls.UI.CommandBarButton _requestTrialToolbarButton;
                private System.Windows.Forms.ToolStripMenuItem _reportClashesOfflineValidateMenuButton;
                private System.Windows.Forms.ToolStripMenuItem _reportClashesValidateMenuButton;
                private System.Windows.Forms.ToolStripMenuItem _ignoreClashesValidateMenuButton;
                private System.Windows.Forms.ToolStripMenuItem _markAsNewValidateMenuButton;
                private System.Windows.Forms.ToolStripMenuItem _validateMenuButtonRun;

                private Telerik.WinControls.UI.CommandBarButton _clashGroupingCDButton;

                private Telerik.WinControls.UI.CommandBarDropDownButton _visualizationSettingsDropDownCDButton;

                /// <summary>
                /// Re-raised from the constructor's subscription to the activatableRegion passed
                /// in, with this object as sender.
                /// </summary>
                public event EventHandler<bool> ActivatableRegionChangedEvent;

                /// <summary>
                /// activatableRegion is only subscribed to and not stored; every other argument is
                /// kept in the field of the matching name.
                /// </summary>
                public IGuiClashRulesEditorView(INotifyActivatableRegionChangedEvent activatableRegion, Telerik.WinControls.UI.RadTreeView conflictRulesView, Telerik.WinControls.UI.CommandBarButton addToolbarButton,
                    Telerik.WinControls.UI.CommandBarButton editToolbarButton, Telerik.WinControls.UI.CommandBarButton showSpecificationToolbarButton, Telerik.WinControls.UI.CommandBarButton removeToolbarButton,
                    Telerik.WinControls.UI.CommandBarButton runToolbarButton, Telerik.WinControls.UI.RadMenuItem importToolbarButton, Telerik.WinControls.UI.RadMenuItem exportToolbarButton, Telerik.WinControls.UI.RadTreeView clashResultsView,
                    ClashRuleEditorForm clashRuleEditorForm, Telerik.WinControls.UI.RadGridView sourceSet, Telerik.WinControls.UI.RadGridView targetSet, Telerik.WinControls.UI.CommandBarLabel clashesNameLabel,
                    Telerik.WinControls.UI.CommandBarDropDownButton filterDropDownCDButton,
                    Telerik.WinControls.UI.CommandBarButton reportClashesOfflineToolbarButton, System.Windows.Forms.ToolStripMenuItem reportClashesOfflineValidateMenuButton, Telerik.WinControls.UI.CommandBarButton reportClashesToolbarButton, System.Windows.Forms.ToolStripMenuItem reportClashesValidateMenuButton, Telerik.WinControls.UI.CommandBarButton ignoreClashesToolbarButton, System.Windows.Forms.ToolStripMenuItem ignoreClashesValidateMenuButton, Telerik.WinControls.UI.CommandBarButton markAsNewToolbarButton, System.Windows.Forms.ToolStripMenuItem markAsNewValidateMenuButton,
                    Telerik.WinControls.UI.CommandBarDropDownButton filterClashesToolbarButton, Telerik.WinControls.UI.CommandBarDropDownButton optionsDropDownButton, Telerik.WinControls.UI.CommandBarButton requestTrialToolbarButton, Telerik.WinControls.UI.CommandBarLabel connectionLabel, System.Windows.Forms.ToolStripMenuItem validateMenuButtonRun, Telerik.WinControls.UI.CommandBarButton clashGroupingCDButton, Telerik.WinControls.UI.CommandBarDropDownButton visualizationSettingsDropDownCDButton)
                {
                    _conflictRulesView = conflictRulesView;
                    _addToolbarButton = addToolbarButton;
                    _editToolbarButton = editToolbarButton;
                    _showSpecificationToolbarButton = showSpecificationToolbarButton;
                    _removeToolbarButton = removeToolbarButton;
                    _runToolbarButton = runToolbarButton;
                    _clashResultsView = clashResultsView;
                    _clashRuleEditorForm = clashRuleEditorForm;
                    _sourceSet = sourceSet;
                    _targetSet = targetSet;
                    _connectionLabel = connectionLabel;
                    _clashesNameLabel = clashesNameLabel;
                    _tb_FilterDropDownCDButton = filterDropDownCDButton;
                    _reportClashesOfflineToolbarButton = reportClashesOfflineToolbarButton;
                    _reportClashesOfflineValidateMenuButton = reportClashesOfflineValidateMenuButton;
                    _reportClashesToolbarButton = reportClashesToolbarButton;
                    _reportClashesValidateMenuButton = reportClashesValidateMenuButton;
                    _ignoreClashesToolbarButton = ignoreClashesToolbarButton;
                    _ignoreClashesValidateMenuButton = ignoreClashesValidateMenuButton;
                    _markAsNewToolbarButton = markAsNewToolbarButton;
                    _markAsNewValidateMenuButton = markAsNewValidateMenuButton;
                    _filterClashesToolbarButton = filterClashesToolbarButton;
                    _optionsDropDownButton = optionsDropDownButton;
                    _importToolbarButton = importToolbarButton;
                    _exportToolbarButton = exportToolbarButton;
                    _requestTrialToolbarButton = requestTrialToolbarButton;
                    _validateMenuButtonRun = validateMenuButtonRun;
                    _clashGroupingCDButton = clashGroupingCDButton;
                    _visualizationSettingsDropDownCDButton = visualizationSettingsDropDownCDButton;

                    // The enclosing MainIfcForm implements INotifyActivatableRegionChangedEvent,
                    // so it can be passed here as activatableRegion; its region changes then reach
                    // listeners of this view with this view as sender.
                    activatableRegion.ActivatableRegionChangedEvent += (object sender, bool isActivated) =>
                    {
                        ActivatableRegionChangedEvent?.Invoke(this, isActivated);
                    };
                }

                /// <summary>
                /// Returns the conflict rules tree given to the constructor.
                /// </summary>
                public Telerik.WinControls.UI.RadTreeView GetTreeView()
                {
                    return _conflictRulesView;
                }

                /// <summary>
                /// Returns _clashRadTreeView, which is a different field from the
                /// _conflictRulesView returned by GetTreeView, so callers must not assume both
                /// getters give the same tree.
                /// </summary>
                public Telerik.WinControls.UI.RadTreeView GetClashRulesView()
                {
                    return _clashRadTreeView;
                }

                /// <summary>
                /// The toolbar getters return the stored button instances, so enabling or hiding
                /// one through the result changes the actual toolbar.
                /// </summary>
                public Telerik.WinControls.UI.CommandBarButton GetAddToolbarButton()
                {
                    return _addToolbarButton;
                }

                public Telerik.WinControls.UI.CommandBarButton GetEditToolbarButton()
                {
                    return _editToolbarButton;
                }

                public Telerik.WinControls.UI.CommandBarButton GetShowSpecificationToolbarButton()
                {
                    return _showSpecificationToolbarButton;
                }

                public Telerik.WinControls.UI.CommandBarButton GetRemoveToolbarButton()
                {
                    return _removeToolbarButton;
                }
            }
        }
    }
}
