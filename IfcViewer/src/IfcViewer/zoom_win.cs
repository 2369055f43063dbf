/*
 * Declares the contract between the viewer logic and the Windows Forms and Telerik user interface.
 * IHost hands out each panel or dialog as a nested view interface, asks the user questions through
 * modal dialogs, and drives cursors, progress, menus and property grids. Callers first obtain a
 * view from IHost, then reach its controls through that view's getters, so the logic works against
 * these interfaces rather than concrete forms. The enums carry choices across that boundary. Many
 * enum members are aliases assigned from an earlier member, so they share its value, compare equal
 * and cannot be told apart after a cast. No state or implementation lives in this file.
 */
using System;
using System.Collections.Generic;
using phstruct;
using UnitConversionHelper;
using Viewer;

namespace IfcViewer
{
	/// <summary>
	/// The view interfaces below are nested inside IHost, which C# 8 or later allows. Members here
	/// name them unqualified, but code outside must write IHost.IGuiSettingsView and so on.
	/// </summary>
	public interface IHost
	{
		IGuiSettingsView GetSettingsView();
		IGuiModelView GetIGuiModelView();
		IGuiTreeView GetIGuiTreeView();
		IGuiSmartViewTreeView GetIGuiSmartViewTreeView();
		/// <summary>
		/// These five getters all return IGuiEntityQueryEditorView, as does
		/// GetIGuiPropertyQueryEditorView below. A caller holding one can ask its GetEditorType
		/// which ManagedEntityQueryEditorType it reports.
		/// </summary>
		IGuiEntityQueryEditorView GetIGuiSmartViewEditorView();
		IGuiEntityQueryEditorView GetIGuiSourceEntityQueryEditorView();
		IGuiEntityQueryEditorView GetIGuiTargetEntityQueryEditorView();
		IGuiEntityQueryEditorView GetIGuiFilterEntityQueryEditorView();
		IGuiEntityQueryEditorView GetIGuiPropertyQueryEditorView();
		IGuiPropertyQueryManagerView GetIGuiPropertyQueryManagerView();
		IGuiPropertyQueryMenuView GetIGuiPropertyQueryMenuView();
		IGuiClashRulesEditorView GetClashRuleEditorView();
		IGuiClashRuleSetEditorView GetClashRuleSetEditorView();
		IGuiClashGroupingView GetClashGroupingView();
		IGuiSharedFolderDialogView GetSharedFolderDialog();
		IGuiSmartViewSetEditorView GetIGuiSmartViewSetEditorView();
		IGuiUpdateProgressView GetIGuiUpdateProgressView();
		IGuiMarketingView GetIGuiMarketingView();
		IGuiLicenseInfoView GetIGuiLicenseInfoView();
		IGuiPointCloudCompareView GetIGuiPointCloudCompareView();
		IGuiNoUpdateView GetIGuiNoUpdateView();
		IGuiTreeViewSelectionView GetIGuiTreeViewSelectionView();
		IGuiTableSetEditorView GetIGuiTableSetEditorView();
		IGuiTableEditorView GetIGuiTableEditorView();
		IGuiTableTreeView GetIGuiTableTreeView();

		/// <summary>
		/// Returns the chosen paths as a list. The dlgTItle spelling is part of the parameter name,
		/// so named arguments must use it exactly.
		/// </summary>
		List<string> AskUserForFiles(string dlgTItle);
		string AskUserForFile(string filter, string dlgTitle, string fileName, string initialPath);
		void EnableDrawing(bool enabled);
		/// <summary>
		/// Unlike AskUserForFiles, this returns a FileOpenDataManaged result rather than a bare
		/// list, and it takes a file filter.
		/// </summary>
		FileOpenDataManaged AskUserForFilesToOpen(string dlgTItle, string filter);
		string AskUserForAnnotationText(string text);
		/// <summary>
		/// The answer comes back as a ManagedDialogReturnValue. Which buttons appear depends on the
		/// two flags, and the icon is one of the ManagedMessageIcon values.
		/// </summary>
		ManagedDialogReturnValue ShowUserMessage(string question, bool showCancelButton, bool showOkButton, ManagedMessageIcon icon);
		/// <summary>
		/// Here applyToAll is passed by value, so nothing the user picks for it can flow back to
		/// the caller. This differs from the ref variants that follow.
		/// </summary>
		ManagedDialogReturnValue AskUserForConflicts(string question, bool applyToAll);
		/// <summary>
		/// Each of these conflict prompts takes applyToAll by ref, so the implementation can write
		/// a value back that the caller reads after the call. The remainingConflicts count is
		/// passed in by the caller. The set variants show old and new name and description side by
		/// side, while the single-item variants show who modified the item.
		/// </summary>
		ManagedDialogReturnValue AskUserForConflictsSmartViewSet(string svsName,string svsDesc,string newSvsName, string newSvsDesc,ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsSmartView(string svName, string modifiedBy, ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsClashRuleSet(string crsName, string crsDesc, string newCrsName, string newcrsDesc, ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsClashRule(string crName, string modifiedBy, ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsTableSet(string tsName, string tsDesc, string newTsName, string newTsDesc, ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsTable(string tName, string modifiedBy, ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsSmartPropertySet(string psName, string psDesc, string newPsName, string newPsDesc, ref bool applyToAll, int remainingConflicts);
		ManagedDialogReturnValue AskUserForConflictsSmartProperty(string pName, string modifiedBy, ref bool applyToAll, int remainingConflicts);
		/// <summary>
		/// The dontShowAgain flag is by ref, so the dialog can report the user's choice back
		/// through it.
		/// </summary>
		ManagedDialogReturnValue ShowMessageDialog(string message, ref bool dontShowAgain);
		string AskUserForSaveFile(string filter, string fileNameSuggestion, string filePath);
		string AskUserForFolder();

		string GetDocumentsPath();

		void ShowMessage(string message);
		void ShowErrorMessage(string message);

		/// <summary>
		/// Two recent-file lists are handled in parallel, the MRU list and the MRAdded list. Add
		/// and remove methods for each appear here, and load and save methods for each appear
		/// further down.
		/// </summary>
		void AddToMRUList(string filePath);
		void AddToMRAdded(string filePath);
		void RemoveFromMRUList(string filePath);
		void RemoveFromMRAdded(string filePath);

		void TerminateApplicationBeforeStart();

		void SetUpdateButtonVisible(bool visible);

		/// <summary>
		/// ShowProgressBar and HideProgressBar bracket a run of DisplayProgress calls.
		/// </summary>
		void ShowProgressBar();
		void HideProgressBar();

		/// <summary>
		/// There are two overloads. The longer one also passes a message text and whether the
		/// progress belongs to loading a file. The short one passes only the step counts, for
		/// example 3 and 10 for the third of ten steps.
		/// </summary>
		void DisplayProgress(int currentStep, int totalSteps, string message, bool forFileLoading);
		void DisplayProgress(int currentStep, int totalSteps);

		void CloseApplication();
		void SetApplicationTitle(string appTitle);

		string GetVersionAndBuildNumber();

		void UpdateGUI_DEPRECATED();
		void UpdatePropertyPanelInIssues();
		void ShowProperties(bool showProperties);

		void LoadMRUList();
		void SaveMRUList();
		void LoadMRAList();
		void SaveMRAList();

		/// <summary>
		/// Each of these methods switches the view to one cursor shape. DisplayDefaultCursor is the
		/// way back after any of the others.
		/// </summary>
		void DisplayDefaultCursor();
		void DisplayHourGlassCursor();
		void DisplayLookPerpendicularCursor();
		void DisplayAddClippingPlaneCursor();
		void DisplayZoomAreaCursor();
		void DisplayAnnotationCursor();
		void DisplayDimensionCursor();
		void DisplayDimensionCursorCorner();
		void DisplayDimensionCursorEdge();
		void DisplayDimensionCursorPlane();

		void RenameMenuItemOpenToAdd();

		void RenameMenuItemAddToOpen();

		/// <summary>
		/// The camera buttons come in pairs: orthographic versus perspective projection, and orbit
		/// versus walk navigation. Each call presses one button of its pair.
		/// </summary>
		void OrthographicCameraButtonDown();
		void PerspectiveCameraButtonDown();

		void OrbitButtonDown();
		void WalkButtonDown();

		void SetProLabel(bool visible);

		/// <summary>
		/// Passes a script name or text together with an object payload to the embedded browser.
		/// The browser methods after it reload the page, navigate to a new address or give the
		/// browser focus.
		/// </summary>
		void ExecuteScriptAsync(string message, System.Object json);

		void RefreshBrowser();
		void LoadNewAddress(string address);
		void FocusBrowser();

		void EnablePivotTable();
		void DisablePivotTable();

		void ShowFeedbackForm();
		void ShowFeedbackRate();
		void ShowFeedbackSmile();
		void SetFeedbackEnabled(bool enabled);
		void ShowEventInConsole(string ev);
		void SetConsoleVisible(bool visible);
		/// <summary>
		/// Takes the annotation type so the annotation segment cell can be adapted to it.
		/// </summary>
		void AdaptAnnotationSegmentCell(ManagedAnnotationType type);

		void UpdateClashRuleTreeViewNodes();

		void CheckForNewerVersion();

		void OpenLink(string link, bool isURL);
		void SetSmartViewsPropertyTabChange(bool enabled);
		void SetClashResultsPropertyTabChange(bool enabled);

		void SetSynchronizationButton(bool hasDataForPublish);

		/// <summary>
		/// Takes the connected project name and a tooltip text for the connection indicator.
		/// </summary>
		void RefreshConnectionStatus(string bcProjectName, string bcTooltipInfo);
		/// <summary>Connects the issue panel to the issue project of an opened project file.</summary>
		bool SelectProjectByBCPFileDataAsync(ManagedBcConnectionData connectionData, bool secondCall, bool async);
		void RefreshSaveToolbarButton(bool enable);

		string GetEmail();

		/// <summary>
		/// Returns the named resource image as raw bytes, leaving decoding to the caller.
		/// </summary>
		byte[] GetImageFromResource(string imageName);

		/// <summary>
		/// Each takes a flag that switches event handling of one tree view, smart views or tables,
		/// on or off.
		/// </summary>
		void SmartViewsTreeViewEventsEnabled(bool enable);
		void TablesTreeViewEventsEnabled(bool enable);

		/// <summary>
		/// Reports through its bool result whether the application was started. The file name and
		/// the argument list are passed separately.
		/// </summary>
		bool StartExternalApplication(string applicationPath, string fileName, List<string> args);

		void StartRadSpy();

		void RefreshUpdateButton();

		/// <summary>
		/// Returns which of the two tree views is active, as a ManagedActiveTreeViewCode value.
		/// </summary>
		ManagedActiveTreeViewCode GetManagedActiveTreeViewCode();

		/// <summary>
		/// Each getter returns one WinForms ContextMenuStrip, one per kind of thing the user can
		/// right-click.
		/// </summary>
		System.Windows.Forms.ContextMenuStrip GetComponentMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetClipPlaneMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetAnnotationMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetEmptySelectionMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetPropertiesMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetAutoColorLegendMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetClashPropertyMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetClashResultsMenuStrip();
		System.Windows.Forms.ContextMenuStrip GetTablePropertiesMenuStrip();

		/// <summary>
		/// Property display comes in four parallel groups: general properties, smart views, clash
		/// rules and tables. Each group returns a pages panel, a grid, a name panel and a list of
		/// tab toggle buttons. Only the general group also has an extra-tabs dropdown button.
		/// </summary>
		System.Windows.Forms.Panel GetPropertyPages();
		Telerik.WinControls.UI.RadGridView GetPropertyGrid();
		Telerik.WinControls.UI.RadPanel GetPropertyName();
		List<Telerik.WinControls.UI.RadToggleButton> GetPropertyTabButtons();
		Telerik.WinControls.UI.RadDropDownButton GetPropertyExtraTabsButton();

		System.Windows.Forms.Panel GetSmartViewPropertyPages();
		Telerik.WinControls.UI.RadGridView GetSmartViewPropertyGrid();
		Telerik.WinControls.UI.RadPanel GetSmartViewPropertyName();
		List<Telerik.WinControls.UI.RadToggleButton> GetSmartViewPropertyTabButtons();

		System.Windows.Forms.Panel GetClashRulePropertyPages();
		Telerik.WinControls.UI.RadGridView GetClashRulePropertyGrid();
		Telerik.WinControls.UI.RadPanel GetClashRulePropertyName();
		List<Telerik.WinControls.UI.RadToggleButton> GetClashRulePropertyTabButtons();
		System.Windows.Forms.Panel GetTablePropertyPages();
		Telerik.WinControls.UI.RadGridView GetTablePropertyGrid();
		Telerik.WinControls.UI.RadPanel GetTablePropertyName();
		List<Telerik.WinControls.UI.RadToggleButton> GetTablePropertyTabButtons();

		/// <summary>
		/// Each setter takes one bool that switches one floor plan feature on or off.
		/// </summary>
		void SetAutomaticFloorPlansState(bool enable);
		void SetFootprintOnFloorPlansState(bool enable);
		void SetGridOnFloorPlansState(bool enable);
		void SetSpaceInfoOnFloorPlansState(bool enable);

		void ShowNavigationTab();
		void ShowIssuesTab();
		void ShowTablesTab();

		string GetProductName();

		/// <summary>
		/// These getters expose the user's number formatting. The separators come back as strings,
		/// so they may be longer than one character, and the group sizes come back as an int array.
		/// </summary>
		string GetUserDecimalSeparator();
		string GetUserThousandsSeparator();
		int[] GetUserThousandsGroupSizes();
		float GetScale();
		float GetScaleExact();
		string GetSuffix();

		/// <summary>
		/// Returns the ResourceManager that the UI code can use to look up its resources.
		/// </summary>
		System.Resources.ResourceManager GetResourceManager();

		/// <summary>
		/// The editor form for a clash rule set. SetNameOfClashRuleSet fills in the name and
		/// description and sets the window title in a single call.
		/// </summary>
		public interface IGuiClashRuleSetEditorView
		{
			System.Windows.Forms.Form GetClashRuleSetEditorForm();
			void SetNameOfClashRuleSet(string name, string description, string formTitle);
		}

		/// <summary>
		/// Extends Zoom.Net.Contracts.IGuiConflictRulesView with the clash rule editor's own
		/// toolbar, result tree and rule settings. The rule settings come as matching Get and Set
		/// pairs.
		/// </summary>
		public interface IGuiClashRulesEditorView : Zoom.Net.Contracts.IGuiConflictRulesView
		{
			Telerik.WinControls.UI.RadTreeView GetClashRulesView();
			Telerik.WinControls.UI.CommandBarLabel GetClashesNameLabel();
			Telerik.WinControls.UI.CommandBarButton GetAddToolbarButton();
			Telerik.WinControls.UI.CommandBarButton GetEditToolbarButton();
			Telerik.WinControls.UI.CommandBarButton GetRunToolbarButton();
			Telerik.WinControls.UI.CommandBarButton GetRemoveToolbarButton();
			Telerik.WinControls.UI.RadTreeView GetTreeView();
			Telerik.WinControls.UI.CommandBarButton GetShowSpecificationToolbarButton();
			Telerik.WinControls.UI.RadMenuItem GetImportToolbarButton();
			Telerik.WinControls.UI.RadMenuItem GetExportToolbarButton();
			Telerik.WinControls.UI.CommandBarDropDownButton GetOptionsDropDownButton();
			Telerik.WinControls.UI.CommandBarButton GetRequestTrialToolbarButton();
			Telerik.WinControls.UI.CommandBarLabel GetConnectionLabel();

			Telerik.WinControls.UI.RadTreeView GetClashResultsView();
			Telerik.WinControls.UI.CommandBarButton GetReportClashesOfflineToolbarButton();
			/// <summary>
			/// Some actions are exposed twice, as a toolbar button and as a ToolStripMenuItem, so
			/// both controls can be reached and updated.
			/// </summary>
			System.Windows.Forms.ToolStripMenuItem GetReportClashesOfflineValidateMenuButton();

			Telerik.WinControls.UI.CommandBarButton GetReportClashesToolbarButton();

			Telerik.WinControls.UI.CommandBarButton GetClashGroupingCDButton();
			Telerik.WinControls.UI.CommandBarDropDownButton GetVisualizationSettingsDropDownCDButton();
			
			System.Windows.Forms.ToolStripMenuItem GetReportClashesValidateMenuButton();
			System.Windows.Forms.ToolStripMenuItem GetValidateMenuButtonRun();

			System.Windows.Forms.ToolStripMenuItem GetIgnoreClashesValidateMenuButton();
			Telerik.WinControls.UI.CommandBarButton GetIgnoreClashesToolbarButton();

			System.Windows.Forms.ToolStripMenuItem GetMarkAsNewValidateMenuButton();
			Telerik.WinControls.UI.CommandBarButton GetMarkAsNewToolbarButton();

			Telerik.WinControls.UI.CommandBarDropDownButton GetFilterClashesToolbarButton();
			string GetRuleTitle();

			/// <summary>
			/// Check boxes are read as bools. Penetration depth and volume are read as display
			/// strings, which still carry the user's separators.
			/// </summary>
			bool GetClashTypeCheckBox();
			bool GetDuplicateTypeCheckBox();

			bool GetPenetrationDepthCheckBox();
			/// <summary>
			/// The result is the field's text. A caller needing a number can pass it through
			/// UnformatStringWithSeparators.
			/// </summary>
			string GetPenetrationDepth();
			bool GetPenetrationDepthUseShortest();

			bool GetVolumeCheckBox();
			string GetVolume();

			bool GetIncludeClashesComponentsWithinTheSameModel();

			bool GetIncludeClashesSubpartsOfTheSameComponent();
			string GetDescription();

			/// <summary>
			/// Setters mirror the getters above. Numeric values are again passed as preformatted
			/// strings.
			/// </summary>
			void SetRuleTitle(string title);

			void SetClashTypeCheckBox(bool enabled);
			void SetDuplicateTypeCheckBox(bool enable);

			void SetPenetrationDepthCheckBox(bool enabled);
			void SetPenetrationDepth(string value);
			void SetPenetrationDepthUseShortest(bool use);

			void SetVolumeCheckBox(bool enabled);
			void SetVolume(string value);

			void SetIncludeClashesComponentsWithinTheSameModel(bool enabled);
			void SetIncludeClashesSameSystem(bool enabled);
			void SetIncludeClashesSubpartsOfTheSameComponent(bool enabled);
			void SetDescription(string title);
			/// <summary>
			/// Takes one flag that makes the clash rule fields read-only or editable again.
			/// </summary>
			void SetReadOnlyForClashRules(bool readOnly);

			System.Windows.Forms.Form GetClashRuleEditorForm();

			/// <summary>
			/// Parses display text back into a double. The two methods below go the other way,
			/// formatting a double to numberDecimals decimals either with or without thousands
			/// separators.
			/// </summary>
			double UnformatStringWithSeparators(string formattedString);

			string GetNumericalStringWithSeparators(double value, int numberDecimals);
			string GetNumericalStringWithoutSeparators(double value, int numberDecimals);

            /// <summary>
            /// Called on the view when the source or the target dropdown is closing.
            /// </summary>
            void OnSourceDropDownClosing();
            void OnTargetDropDownClosing();
        }

		/// <summary>
		/// Shared by every entity query editor. The concrete editor reports its role through
		/// GetEditorType, and the controls returned here belong to that editor.
		/// </summary>
		public interface IGuiEntityQueryEditorView
		{
			Telerik.WinControls.UI.RadGridView GetSmartViewGrid();
			Telerik.WinControls.UI.RadDropDownButton GetPropertiesITO();
			Telerik.WinControls.UI.RadDropDownButton GetOperationsITO();
			System.Windows.Forms.TextBox GetNameTextBox();
			System.Windows.Forms.TextBox GetDescriptionTextBox();
			System.Windows.Forms.Label GetNameLabel();
			System.Windows.Forms.Label GetDescriptionLabel();
			System.Windows.Forms.Button GetShowButton();
			System.Windows.Forms.Button GetCopyButton();
			System.Windows.Forms.Button GetAddButton();
			System.Windows.Forms.Button GetRemoveButton();
			System.Windows.Forms.Button GetExportButton();
			System.Windows.Forms.Button GetImportButton();
			/// <summary>
			/// Returns the description panel's height as an int.
			/// </summary>
			int GetDescriptionPanelHeight();
			System.Windows.Forms.TableLayoutPanel GetTableLayoutPanel();
			System.Windows.Forms.Button GetSaveButton();
			System.Windows.Forms.Button GetCancelButton();
			ManagedEntityQueryEditorType GetEditorType();

			System.Windows.Forms.Label GetAutocolorLabel();

			System.Windows.Forms.CheckBox GetIncludeChildNodesCheckBox();
		}

		/// <summary>
		/// The license information form. SetFormToDefault takes a force flag, while
		/// SetFormToOnboard switches the form to an onboarding page at the given URL.
		/// </summary>
		public interface IGuiLicenseInfoView
		{
			System.Windows.Forms.Form GetLicenseInfoForm();
			void SetFormToDefault(bool force);

			void SetLicenseUrl(string licenseUrl);

			void SetFormToOnboard(string url);

			void SetContinueButtonText(string @string);
		}

		public interface IGuiMarketingView
		{
			System.Windows.Forms.Form GetMarketingForm();
			void SetMarketingUrl(string url);
		}

		public interface IGuiModelView
		{
			System.Windows.Forms.Panel GetModelPanel();
		}

		public interface IGuiNoUpdateView
		{
			System.Windows.Forms.Form GetNoUpdateForm();
		}

		/// <summary>
		/// The point cloud compare dialog. SetResults takes three counts as long, and
		/// SetFormInteractive switches whether the user can work with the form.
		/// </summary>
		public interface IGuiPointCloudCompareView
		{
			System.Windows.Forms.Form GetPointCloudCompareDialog();
			void SetFormToDefault();
			void SetResults(long match, long noMatch, long intersect);
			void SetFormInteractive(bool interactive);
		}

		/// <summary>
		/// Extends INotifyActivatableRegionChanged. ShowDialog opens the settings on the requested
		/// tab, where KeepCurrentTab leaves the last tab selected, and returns the user's answer.
		/// </summary>
		public interface IGuiSettingsView: INotifyActivatableRegionChanged
		{
			Telerik.WinControls.UI.RadDropDownButton GetTooltipDropdown1();
			Telerik.WinControls.UI.RadDropDownButton GetTooltipDropdown2();
			Telerik.WinControls.UI.RadDropDownButton GetTooltipDropdown3();

			ManagedDialogReturnValue ShowDialog(ManagedSettingsTab tab);

			void SaveSettings();
		}


		public interface IGuiSharedFolderDialogView
		{
			System.Windows.Forms.Form GetSharedFolderDialogForm();
			System.Windows.Forms.TextBox GetProjectFolderLocationTextBox();
			Telerik.WinControls.UI.RadTreeView GetSharedFoldersTreeView();
		}

		/// <summary>
		/// Name and window title are set together. The description has its own setter.
		/// </summary>
		public interface IGuiSmartViewSetEditorView
		{
			System.Windows.Forms.Form GetSmartViewSetForm();
			void SetNameOfSmartViewSet(string name, string formTitle);
			void SetDescriptionOfSmartViewSet(string description);
		}
		/// <summary>
		/// Add, edit and remove are CommandBarButtons, while export and import are RadMenuItems.
		/// </summary>
		public interface IGuiSmartViewTreeView
		{
			Telerik.WinControls.UI.RadTreeView GetSmartViewTree();
			Telerik.WinControls.UI.CommandBarButton GetAddButton();
			Telerik.WinControls.UI.CommandBarButton GetEditButton();
			Telerik.WinControls.UI.CommandBarButton GetRemoveButton();
			Telerik.WinControls.UI.RadMenuItem GetExportButton();
			Telerik.WinControls.UI.RadMenuItem GetImportButton();
			Telerik.WinControls.UI.CommandBarLabel GetConnectionLabel();
		}

		/// <summary>
		/// Besides its own fields and buttons, this editor also exposes a tree view selection tree
		/// with its own save button and search box.
		/// </summary>
		public interface IGuiTableEditorView
		{
			System.Windows.Forms.TextBox GetNameTextBox();
			System.Windows.Forms.TextBox GetDescriptionTextBox();
			System.Windows.Forms.ComboBox GetTypeComboBox();
			System.Windows.Forms.TextBox GetSearchTextBox();
			System.Windows.Forms.Button GetSaveButton();
			System.Windows.Forms.Button GetCancelButton();
			Telerik.WinControls.UI.RadTreeView GetTreeViewSelectionTreeView();
			System.Windows.Forms.Button GetTreeViewSelectionSaveButton();
			System.Windows.Forms.TextBox GetTreeViewSelectionSearchTextBox();
			System.Windows.Forms.Form GetForm();
		}

		public interface IGuiTableSetEditorView
		{
			System.Windows.Forms.TextBox GetNameTextBox();
			System.Windows.Forms.TextBox GetDescriptionTextBox();
			System.Windows.Forms.Form GetForm();
		}

		/// <summary>
		/// Exposes the tables tree and its toolbar. RunAll is a table-specific command.
		/// </summary>
		public interface IGuiTableTreeView
		{
			Telerik.WinControls.UI.RadTreeView GetTreeView();

			Telerik.WinControls.UI.CommandBarButton GetRunAllButton();
			Telerik.WinControls.UI.CommandBarButton GetEditButton();
			Telerik.WinControls.UI.CommandBarButton GetAddButton();
			Telerik.WinControls.UI.CommandBarButton GetRemoveButton();
			Telerik.WinControls.UI.RadMenuItem GetExportButton();
			Telerik.WinControls.UI.CommandBarLabel GetConnectionLabel();
		}

		/// <summary>
		/// Exposes the two trees whose codes are the two distinct values of
		/// ManagedActiveTreeViewCode.
		/// </summary>
		public interface IGuiTreeView
		{
			Telerik.WinControls.UI.RadTreeView GetIfcTreeControl();
			Telerik.WinControls.UI.RadTreeView GetTypesTreeControl();
		}

		public interface IGuiTreeViewSelectionView
		{
			System.Windows.Forms.Form GetForm();
			Telerik.WinControls.UI.RadTreeView GetTreeView();
			System.Windows.Forms.Button GetSaveButton();

			System.Windows.Forms.TextBox GetSearchTextBox();
		}

		/// <summary>
		/// ReportProgress takes Int64 byte counts, so sizes above the int range still fit. The
		/// three SetFormTo methods switch the form between its default, downloading and finished
		/// states.
		/// </summary>
		public interface IGuiUpdateProgressView
		{
			System.Windows.Forms.Form GetUpdateProgressForm();
			void ReportProgress(Int64 downloadedNow, Int64 totalToDownload);
			void SetFormToDefault();
			void SetFormToDownloadInProgress();
			void SetFormToFinishedDownload();
			void SetReleaseNotesUrl(string url);
		};
	}

	/// <summary>
	/// Only two distinct values exist, IfcTreeView as 0 and TypesTreeView as 1. Every later name is
	/// an alias of one of them, so a switch can carry only one case label per value, and the
	/// compiler rejects a duplicate.
	/// </summary>
	public enum ManagedActiveTreeViewCode
	{
		IfcTreeView,
		TypesTreeView,
		/// <summary>
		/// ModelTreeView and SpatialStructureTreeView both equal IfcTreeView, so all three names
		/// mean the same tree.
		/// </summary>
		ModelTreeView = IfcTreeView,
		SpatialStructureTreeView = IfcTreeView,
		// Spellings used by AlleTro.
		projectTree = IfcTreeView, productTree = TypesTreeView,
	}

	/// <summary>
	/// Values run from Line at 0 through PropertyStamp at 6 to Undefined at 7. Since Freehand is
	/// assigned Undefined, a freehand annotation and an undefined one are the same value.
	/// </summary>
	public enum ManagedAnnotationType
	{
		Line,
		Arrow,
		Circle,
		Cloud,
		Rectangle,
		Text,
		PropertyStamp,
		Undefined,
		// Spellings used by AlleTro.
		Freehand = Undefined,
	}

	/// <summary>
	/// Source is 0 and Target is 1, which makes Source the default.
	/// </summary>
	public enum ManagedCREditorActiveGridView
	{
		Source,
		Target
	}

	/// <summary>
	/// Regular is 0, Schematic is 1 and Selected is 2. Each alias below equals one of these three.
	/// </summary>
	public enum ManagedClashResultViewMode
	{
		Regular,
		Schematic,
		Selected,
		// Spellings used by AlleTro.
		Default = Regular, Centroids = Schematic, Selections = Selected,
	}

	/// <summary>
	/// Values are given explicitly, from 0 to 4, so reordering the lines does not change them.
	/// Unknown is 4 and has no alias.
	/// </summary>
	public enum ManagedConflictReportSource
	{
		MenuBar = 0,
		ConflictResultsToolbar = 1,
		ConflictResultsTreeContextMenu = 2,
		ThreeDViewContextMenu = 3,
		Unknown = 4,
		// Spellings used by AlleTro.
		ContextMenu = MenuBar, ReportNavigation = ConflictResultsToolbar, TreeViewContextMenu = ConflictResultsTreeContextMenu, ViewerContextMenu = ThreeDViewContextMenu,
	}

	/// <summary>
	/// Implicit values run from 0 to 3. Unhandled, as 0, is what
	/// default(ManagedConflictTrackerStatus) yields.
	/// </summary>
	public enum ManagedConflictTrackerStatus
	{
		Unhandled,
		Ignored,
		Reported,
		Revolved
	}

	/// <summary>
	/// Implicit values run from dlgNo at 0 to dlgKeepBoth at 6. Because dlgNo is 0, an unset
	/// ManagedDialogReturnValue reads as dlgNo.
	/// </summary>
	public enum ManagedDialogReturnValue
	{
		dlgNo,
		dlgYes,
		dlgOk,
		dlgCancel,
		dlgOverwrite,
		dlgDiscard,
		dlgKeepBoth,
		/// <summary>
		/// These continue the implicit numbering, so Abort is 7, Retry is 8 and Ignore is 9.
		/// Inserting a member above them would renumber them.
		/// </summary>
		Abort, Retry, Ignore,
		// Spellings used by AlleTro.
		NO = dlgNo, No = dlgNo, YES = dlgYes, Yes = dlgYes, OK = dlgOk, Ok = dlgOk, OPTION_2 = dlgOk, CANCEL = dlgCancel, Cancel = dlgCancel,
		/// <summary>
		/// OPTION_2 equals dlgOk, so a test for dlgOk also matches OPTION_2. The three KEEP and
		/// DISCARD names equal dlgOverwrite, dlgDiscard and dlgKeepBoth, that is 4, 5 and 6.
		/// </summary>
		KEEP_LATEST_CHANGES = dlgOverwrite, DISCARD_LATEST_CHANGES = dlgDiscard, KEEP_BOTH_VERSIONS = dlgKeepBoth,
	}

	/// <summary>
	/// Values are explicit, and no member has the value 2. Casting 2 to this type therefore yields
	/// an unnamed value.
	/// </summary>
	public enum ManagedEntityQueryEditorType
	{
		SmartViewEditor = 0,
		SourceClashRuleEditor = 1,
		TargetClashRuleEditor = 3,
		FilterTableEditor = 4,
		PropertyQueryEditor = 5,
	}

	/// <summary>
	/// Implicit values run from LeftButton at 0 to OtherEvent at 4. EV_PICK and MULTI_SELECT both
	/// equal LeftButton, so the value alone cannot tell a pick from a multi-select.
	/// </summary>
	public enum ManagedEventType
	{
		LeftButton,
		RightButton,
		MiddleButton,
		KeyboardKey,
		OtherEvent,
		// Spellings used by AlleTro.
		ViewMouse_Left = LeftButton, EV_PICK = LeftButton, MULTI_SELECT = LeftButton, ViewMouse_Right = RightButton, MET_SINGLE_RIGHT = RightButton, MouseRButtonDown = RightButton,
		ViewMouse_Middle = MiddleButton, ViewMouse_None = OtherEvent,
	}

	/// <summary>
	/// None is 0 and Active is 1. Slice and Enabled both equal Active.
	/// </summary>
	public enum ManagedFloorplansMode
	{
		None,
		Active,
		Slice = Active,
		// Spellings used by AlleTro.
		Disabled = None, Enabled = Active,
	}

	/// <summary>
	/// Every primary value from 0 to 45 is written out, so adding a member cannot shift existing
	/// ones. A new key needs an unused number unless it is meant as an alias.
	/// </summary>
	public enum ManagedKeyboardKey
	{
		NoKey = 0,
		UpArrow = 1,
		DownArrow = 2,
		LeftArrow = 3,
		RightArrow = 4,
		W = 5,
		S = 6,
		A = 7,
		D = 8,
		Q = 9,
		E = 10,
		L = 11,
		M = 12,
		C = 13,
		PageUp = 14,
		PageDown = 15,
		N = 16,
		O = 17,
		P = 18,
		R = 19,
		T = 20,
		F = 21,
		Delete = 22,
		Return = 23,
		Other = 24,
		OpeningSquareBracket = 25,
		ClosingSquareBracket = 26,
		Escape = 27,
		Dot = 28,
		Comma = 29,
		Spacebar = 30,
		Plus = 31,
		Minus = 32,
		Equals = 33,
		Multiply = 34,
		Backspace = 35,
		Y = 36,
		Z = 37,
		Home = 38,
		End = 39,
		Tab = 40,
		CapsLock = 41,
		LeftShift = 42,
		RightShift = 43,
		Control = 44,
		Command = 45,
		/// <summary>
		/// Up and Down equal UpArrow and DownArrow. So do the many aliases below, each of which
		/// shares the value of the key it names.
		/// </summary>
		Up = UpArrow,
		Down = DownArrow,
		// Spellings used by AlleTro.
		ManagedKey_Unknown = NoKey, ManagedKeyboardKey_Undefined = NoKey, ManagedKeyboardKey_None = NoKey,
		ManagedKey_Up = UpArrow, KEY_UP = UpArrow, UP = UpArrow, ManagedKeyboardKey_UpArrow = UpArrow, ManagedKey_Down = DownArrow, KEY_DOWN = DownArrow, ManagedKeyboardKey_DownArrow = DownArrow,
		ManagedKey_Left = LeftArrow, KEY_LEFT = LeftArrow, LEFT = LeftArrow, ManagedKeyboardKey_LeftArrow = LeftArrow, ManagedKey_Right = RightArrow, KEY_RIGHT = RightArrow, RIGHT = RightArrow, ManagedKeyboardKey_RightArrow = RightArrow,
		ManagedKey_A = A, KEY_A = A, MKK_A = A, ManagedKey_C = C, KEY_C = C, ManagedKey_D = D, ManagedKey_E = E, ManagedKey_F = F, ManagedKey_L = L, ManagedKey_M = M, ManagedKey_N = N, ManagedKey_O = O, ManagedKey_P = P,
		ManagedKey_Q = Q, ManagedKey_R = R, KEY_R = R, ManagedKey_S = S, KEY_S = S, ManagedKey_T = T, ManagedKey_W = W, ManagedKey_Y = Y, ManagedKey_Z = Z,
		ManagedKey_PageUp = PageUp, ManagedKey_PageDown = PageDown, ManagedKey_Home = Home, ManagedKey_End = End, ManagedKey_Delete = Delete, KEY_DELETE = Delete, ManagedKey_BackSpace = Backspace,
		ManagedKey_Return = Return, KEY_ENTER = Return, ManagedKey_Escape = Escape, KEY_ESCAPE = Escape, ESC = Escape, ManagedKey_Space = Spacebar, ManagedKey_Comma = Comma, ManagedKey_Period = Dot,
		ManagedKey_LeftBracket = OpeningSquareBracket, ManagedKey_RightBracket = ClosingSquareBracket, ManagedKey_Equals = Equals, ManagedKey_KeyPad_Plus = Plus, ManagedKey_KeyPad_Minus = Minus, ManagedKey_KeyPad_Multiply = Multiply,
	};

	/// <summary>
	/// Several names share one value: 16 for error, hand and stop, 48 for exclamation and warning,
	/// and 64 for information and asterisk. The numbers coincide with the WinForms MessageBoxIcon
	/// members of the same names.
	/// </summary>
	public enum ManagedMessageIcon
	{
		iconNone = 0,
		iconError = 16,
		iconHand = 16,
		iconStop = 16,
		iconQuestion = 32,
		iconExclamation = 48,
		iconWarning = 48,
		iconInformation = 64,
		iconAsterisk = 64,
		// Spellings used by AlleTro.
		ICON_NONE = iconNone, ICON_ERROR = iconError, ICON_QUESTION = iconQuestion, ICON_WARNING = iconWarning, ICON_INFORMATION = iconInformation,
	}

	/// <summary>
	/// None is 0 and Active is 1. Model and Enabled equal Active, and Disabled equals None.
	/// </summary>
	public enum ManagedSectionBoxMode
	{
		None,
		Active,
		Model = Active,
		// Spellings used by AlleTro.
		Disabled = None, Enabled = Active,
	}

	/// <summary>
	/// Implicit values run from KeepCurrentTab at 0 to Licensing at 7, so inserting a tab renumbers
	/// all later ones. KeepCurrentTab is also the default value. BCF is an alias of Properties.
	/// </summary>
	public enum ManagedSettingsTab
	{
		KeepCurrentTab,
		General,
		Model,
		Navigation,
		Numbers,
		Properties,
		Connection,
		Licensing,
		// Spellings used by AlleTro.
		general = General, MST_Licences = Licensing, BCF = Properties,
	}

	/// <summary>
	/// Shows a ManagedCommonMessageBox and returns the user's choice as a
	/// ManagedCommonDialogResult.
	/// </summary>
	public interface IManagedMessageBoxAdapter
	{
		ManagedCommonDialogResult ShowMessage(ManagedCommonMessageBox managedCommonMessageBox);
	}
}
