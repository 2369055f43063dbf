using System;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using System.Windows.Forms;

namespace AlleTro
{
    partial class MainIfcForm
    {
		/// <summary>
		/// These getters hand the viewer core the form's own controls, which it enables, fills and
		/// relabels. Renaming a control in the designer means changing its getter.
		/// </summary>
		public CommandBarButton GetEditToolbarButton()
		{
			return tb_EditCD;
		}

		public CommandBarButton GetShowSpecificationToolbarButton()
		{
			return tb_ShowSpecification;
		}

		public CommandBarButton GetRemoveToolbarButton()
		{
			return tb_RemoveRuleCD;
		}

		public CommandBarLabel GetConnectionLabel()
		{
			return tb_ConnectionStatusLabelCD;
		}

		public CommandBarButton GetRunToolbarButton()
		{
			return tb_RunSelectedCD;
		}

		public RadMenuItem GetImportToolbarButton()
		{
			return ddb_ImportClashRuleSetCD;
		}

		public RadMenuItem GetExportToolbarButton()
		{
			return ddb_ExportAllClashRuleSetsCD;
		}

		public CommandBarDropDownButton GetOptionsDropDownButton()
		{
			return tb_OptionsDropDownCD;
		}

		public CommandBarButton GetRequestTrialToolbarButton()
		{
			return tb_RequestTrialCD;
		}

		public RadGridView GetSourceSetGridViewControl()
		{
			return _clashRuleEditorForm.GetClashRuleEditorSourceSetGridView();
		}

		public RadGridView GetTargetSetGridViewControl()
		{
			return _clashRuleEditorForm.GetClashRuleEditorTargetSetGridView();
		}
		private CommandBarLabel GetTableConnectionLabel()
		{
			return tb_ConnectionStatusLabelTables;
		}

		private RadMenuItem GetExportTableButton()
		{
			return ddb_ExportAllTables;
		}

		private CommandBarButton GetRemoveTableButton()
		{
			return tb_DeleteTable;
		}

		private CommandBarButton GetRunTablesButton()
		{
			return tb_RunTables;
		}

		private CommandBarButton GetEditTableButton()
		{
			return tb_EditTable;
		}

		private CommandBarButton GetAddTableButton()
		{
			return tb_AddTable;
		}

		private RadTreeView GetTableTreeView()
		{
			return TableSetsTreeView;
		}

		private TableSetForm GetTableSetForm()
		{
			return _tableSetForm;
		}

		private TableForm GetTableForm()
		{
			return _tableForm;
		}

		private PropertyQueryForm GetPropertyQueryEditorForm()
		{
			return _propertyQueryEditorForm;
		}

		public CommandBarLabel GetClashesNameLabel()
		{
			return tl_ResutsCD;
		}

		public CommandBarDropDownButton GetFilterDropDownCDButton()
		{
			return tb_FilterDropDownCD;
		}

		public CommandBarButton GetReportClashesOfflineToolbarButton()
		{
			return tb_ReportOfflineClashes;
		}

		public CommandBarButton GetClashGroupingCDButton()
		{
			return tb_ClashGroupingCD;
		}

		public CommandBarDropDownButton GetVisualizationSettingsDropDownCDButton()
		{
			return tb_VisualizationSettingsDropDownCD;
		}

		public ToolStripMenuItem GetReportClashesOfflineValidateMenuButton()
		{
			return ReportClashesOfflineValidateMenu;
		}

		public CommandBarButton GetReportClashesToolbarButton()
		{
			return tb_ReportConflicts;
		}

		public ToolStripMenuItem GetReportClashesValidateMenuButton()
		{
			return ReportConflictValidateMenu;
		}

		public CommandBarButton GetIgnoreClashesToolbarButton()
		{
			return tb_IgnoreConflicts;
		}

		public ToolStripMenuItem GetIgnoreClashesValidateMenuButton()
		{
			return IgnoreConflictValidateMenu;
		}

		public CommandBarButton GetMarkAsNewToolbarButton()
		{
			return tb_MarkAsNew;
		}

		public ToolStripMenuItem GetMarkAsNewValidateMenuButton()
		{
			return ReactivateClashValidateMenu;
		}

		public CommandBarDropDownButton GetFilterClashesToolbarButton()
		{
			return tb_FilterDropDownCD;
		}

		public ToolStripMenuItem GetValidateMenuButtonRun()
		{
			return RunValidateMenu;
		}

		public ToolStripSeparator GetValidateMenuSeparatorSmartProperties()
		{
			return toolStripSeparator3ValidateMenu;
		}

		public ToolStripMenuItem GetValidateMenuSmartProperties()
		{
			return SmartPropertiesMenu;
		}

		public ToolStripMenuItem GetFileMenuImportSmartProperties()
		{
			return ImportSmartPropertiesFileMenu;
		}

		public SmartViewSetForm GetSmartViewSetForm()
		{
			return _smartViewSetForm;
		}

		public LicenseInfoForm GetLicenseInfoForm()
		{
			return _licenseInfoForm;
		}

		public UpdateProgressForm GetUpdateProgressForm()
		{
			return _updateProgressForm;
		}

		public MarketingForm GetMarketingForm()
		{
			return _marketingForm;
		}

		public NoUpdateForm GetNoUpdateForm()
		{
			return _noUpdateForm;
		}

		public PointCloudCompareForm GetPointCloudCompareForm()
		{
			return _pointCloudCompareForm;
		}

		public TreeViewSelectionForm GetTreeViewSelectionForm()
		{
			return _treeViewSelectionForm;
		}

		public void ShowProgressBar()
		{
			// Blocks the model and tree input handlers until HideProgressBar.
			_loading = true;
			// Empty menus stand in for the tree menus during a load; HideProgressBar puts the
			// default one back.
			IfcTreeView.ContextMenuStrip = new ContextMenuStrip();
			TypesTreeView.ContextMenuStrip = new ContextMenuStrip();
			// Half the status panel wide and centred. A panel of 800 gives a bar 400 wide at x
			// 200.
			int progressBarWidth = (int)(this.StatusBarPanel.Width / 2.0f);
			ProgressBar.Location = new System.Drawing.Point(progressBarWidth / 2, ProgressBar.Location.Y);
			ProgressBar.Width = progressBarWidth;
			ProgressBar.ForeColor = System.Drawing.Color.LightBlue;
			ProgressBar.BackColor = System.Drawing.Color.Blue;
			// The 0 to 1000 range is reset only before the first file. In a load of several files,
			// the bar goes on from where the previous file left it.
			if (_viewer.GetProcessedFiles() == 0)
			{
				ProgressBar.Minimum = 0;
				ProgressBar.Maximum = 1000;
				ProgressBar.Value = 0;
			}

			StatusBarLabelLeft.Enabled = true;			

			ProgressBar.BringToFront();
			ProgressBar.Visible = true;
			ResizeStatusBarItems();
		}

		public void HideProgressBar()
		{
			ProgressBar.Visible = false;
			StatusBarLabelLeft.Text = "";
			ResizeStatusBarItems();
			IfcTreeView.ContextMenuStrip = this.TreeViewMenuStripDefault;
			TypesTreeView.ContextMenuStrip = this.TreeViewMenuStripDefault;
			_loading = false;
		}
		public void ReportProgress(int currentStep, int totalSteps, string message, bool forFileLoading = true)
		{
			StatusBarLabelLeft.Text = message;
			// File loading shares the bar between all files. Other work uses its own step count.
			if (forFileLoading)
				ReportProgress(currentStep, totalSteps);
			else
				ReportNonFileProgress(currentStep, totalSteps);
		}

		public void ReportNonFileProgress(int currentStep, int totalSteps)
		{
			if (totalSteps > 0)
			{
				// The maximum follows totalSteps. A step beyond it is not shown, because Value may
				// not exceed Maximum. A total of 0 or less leaves the bar as it is.
				this.ProgressBar.Maximum = totalSteps;
				if (currentStep <= this.ProgressBar.Maximum)
					this.ProgressBar.Value = currentStep;

			}
			// Lets the form repaint during long work on the UI thread. It also runs queued input,
			// which the _loading checks keep out.
			System.Windows.Forms.Application.DoEvents();
		}

		public void ReportProgress(int currentStep, int totalSteps)
		{
			double totalFiles = _viewer.GetTotalFiles();
			if (totalSteps > 0 && totalFiles > 0)
			{
				// Each file has 1000 / totalFiles of the bar. With 4 files, 1 done and step 50 of
				// 100, that is 125 + 250 = 375.
				var StepProgress = (1000.0F / totalFiles) * currentStep / (totalSteps);
				var fileProgress = 1000.0F * _viewer.GetProcessedFiles() / totalFiles;
				int overallProgress = (int) (StepProgress + fileProgress);

				// A value over the maximum is logged instead of being set, since it would throw.
				if (overallProgress <= this.ProgressBar.Maximum)
					this.ProgressBar.Value = overallProgress;
				else
					SharedPrivivexLogging.Log.Write("Report progress invalid value: currentStep: " +
					                             currentStep.ToString() + " totalSteps: " + totalSteps.ToString() +
					                             Environment.NewLine);
			}
			System.Windows.Forms.Application.DoEvents();
		}

		public void DisplayHourGlassCursor()
		{
			// A second call does nothing while the wait cursor is up.
			if (Cursor == Cursors.WaitCursor)
				return;

			Cursor newCursor = Cursors.WaitCursor;
			Cursor = newCursor;
			GetPanel().Cursor = newCursor;
			GetIfcTreeControl().Cursor = newCursor;
			GetTypesTreeControl().Cursor = newCursor;
			// Cursor.Current changes the cursor at once, without waiting for the next mouse move.
			Cursor.Current = newCursor;
			if (_ICSIssuePanelAdapter != null)
				_ICSIssuePanelAdapter.DisplayHourGlassCursor();

			waitingCursorActive = true;
		}

		public void DisplayDefaultCursor()
		{
			if (Cursor == Cursors.Default)
				return;

			Cursor newCursor = Cursors.Default;
			Cursor = newCursor;
			GetPanel().Cursor = newCursor;
			GetIfcTreeControl().Cursor = newCursor;
			GetTypesTreeControl().Cursor = newCursor;
			Cursor.Current = newCursor;
			if (_ICSIssuePanelAdapter != null)
				_ICSIssuePanelAdapter.DisplayDefaultCursor();

			waitingCursorActive = false;
		}

		public string GetProductName()
		{
			switch(_proMode)
			{
				case ProMode.Pro:
					{
						return System.Windows.Forms.Application.ProductName;
					}
				case ProMode.ProTrial:
					{
						return System.Windows.Forms.Application.ProductName + " (" + _viewer.GetString("LI_TYPE_TRIAL") +")";
					}
				// Free and any other mode are shown as the free version.
				default:
					{
						return System.Windows.Forms.Application.ProductName + " (" + _viewer.GetString("GUI_FREE_VERSION") +")";
					}
			}
		}
		public void SetApplicationTitle(string append)
		{
			// Null keeps the earlier suffix; an empty string clears it. With suffix "Project" the
			// title is the product name, then ": Project".
			if (append != null)
				_appendTitleString = append;

			if (!String.IsNullOrEmpty(_appendTitleString))
				this.Text = GetProductName() + ": " + _appendTitleString;
		    else
                this.Text = GetProductName();
        }

		public string GetVersionAndBuildNumber()
		{
			string infoString = _viewer.GetString("INFO_VERSION_BUILD");
			
			// INFO_VERSION_BUILD is a format text with {0} for the commercial version and {1} for
			// the build.
			return "Win - " + String.Format(infoString, VersionGlobals.commercialVersion, VersionGlobals.buildVersion);
		}

		public void SetAutomaticFloorPlansState(bool enable)
		{
			// Menu, field and tool bar button are kept in step; all three follow the one value.
			AutomaticFloorPlansMenuItem.CheckState = enable ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
			this.UseAutoFloorplans = enable;
			tb_AutoFloorplan.ToggleState = enable ? ToggleState.On : ToggleState.Off;
		}

		public void SetFootprintOnFloorPlansState(bool enable)
		{
			FootprintOnFloorplanFloorplanDisplayViewMenu.CheckState = enable ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
		}

		public void SetGridOnFloorPlansState(bool enable)
		{
			GridOnFloorplanFloorplanDisplayViewMenu.CheckState = enable ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
		}

		public void SetSpaceInfoOnFloorPlansState(bool enable)
		{
			SpaceInfoOnFloorplanFloorplanDisplayViewMenu.CheckState = enable ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
		}

		private bool IsEqualsFromKeyboard(bool shiftPressed, int keyValue)
		{
			if (shiftPressed && (keyValue == 48))
			{
				// The low word of the layout handle is the language id. Its low 10 bits are the
				// primary language, so 0x0407 gives 7.
				uint kbLayout = (GetKeyboardLayout((uint)0) & (uint)0xFFFF) & 0x3ff;
				if ((kbLayout == 10/*GER*/) || (kbLayout == 7/*FRANCAISE*/))
				{
					return true;
				}
			}
			return false;
		}
		private bool HandleKeyboard(bool shiftPressed, bool ctrlPressed, int keyValue)
		{
			if (IsEqualsFromKeyboard(shiftPressed, keyValue))
			{
				// The handlers are called with null sender and args, so they must not use either.
				if (ctrlPressed)
					LookToPerpendicular_Click(null, null);
				else
					SetAsSelectionSet_Click(null, null);
				return true;
			}
			return false;
		}


		private IfcViewer.ManagedKeyboardKey GetKeyboardKeyEx(bool shiftPressed, int keyValue)
		{
			// The layout-dependent check comes first, because key 48 with Shift means nothing in
			// the general table.
			if (IsEqualsFromKeyboard(shiftPressed, keyValue))
			{
				return IfcViewer.ManagedKeyboardKey.ManagedKey_Equals;
			}
			return GetKeyboardKey((ushort)keyValue);
		}

		private IfcViewer.ManagedKeyboardKey GetKeyboardKey(ushort key)
		{
            // Windows virtual-key codes. Letters use the code of their capital, so 'W' is 87. The
            // codes from 186 up sit on different physical keys depending on the layout.
            switch (key)
            {
                case 38: return IfcViewer.ManagedKeyboardKey.ManagedKey_Up;
                case 40: return IfcViewer.ManagedKeyboardKey.ManagedKey_Down;
                case 37: return IfcViewer.ManagedKeyboardKey.ManagedKey_Left;
                case 39: return IfcViewer.ManagedKeyboardKey.ManagedKey_Right;
                case 33: return IfcViewer.ManagedKeyboardKey.ManagedKey_PageUp;
                case 34: return IfcViewer.ManagedKeyboardKey.ManagedKey_PageDown;
                case 46: return IfcViewer.ManagedKeyboardKey.ManagedKey_Delete;
                case 13: return IfcViewer.ManagedKeyboardKey.ManagedKey_Return;
                case 'W' : return IfcViewer.ManagedKeyboardKey.ManagedKey_W;
                case 'A' : return IfcViewer.ManagedKeyboardKey.ManagedKey_A;
                case 'S' : return IfcViewer.ManagedKeyboardKey.ManagedKey_S;
                case 'D' : return IfcViewer.ManagedKeyboardKey.ManagedKey_D;
                case 'N' : return IfcViewer.ManagedKeyboardKey.ManagedKey_N;
                case 'O' : return IfcViewer.ManagedKeyboardKey.ManagedKey_O;
                case 'P' : return IfcViewer.ManagedKeyboardKey.ManagedKey_P;
                case 'R' : return IfcViewer.ManagedKeyboardKey.ManagedKey_R;
                case 'T' : return IfcViewer.ManagedKeyboardKey.ManagedKey_T;
                case 'Q' : return IfcViewer.ManagedKeyboardKey.ManagedKey_Q;
                case 'E' : return IfcViewer.ManagedKeyboardKey.ManagedKey_E;
                case 'L' : return IfcViewer.ManagedKeyboardKey.ManagedKey_L;
                case 'M' : return IfcViewer.ManagedKeyboardKey.ManagedKey_M;
                case 'C' : return IfcViewer.ManagedKeyboardKey.ManagedKey_C;
                case 'F' : return IfcViewer.ManagedKeyboardKey.ManagedKey_F;
                case 'Z' : return IfcViewer.ManagedKeyboardKey.ManagedKey_Z;
                case 'Y' : return IfcViewer.ManagedKeyboardKey.ManagedKey_Y;
                case 219: return IfcViewer.ManagedKeyboardKey.ManagedKey_LeftBracket;
                case 221: return IfcViewer.ManagedKeyboardKey.ManagedKey_RightBracket;
                case 27: return IfcViewer.ManagedKeyboardKey.ManagedKey_Escape;
                case 188: return IfcViewer.ManagedKeyboardKey.ManagedKey_Comma;
                case 190: return IfcViewer.ManagedKeyboardKey.ManagedKey_Period;
                case 32: return IfcViewer.ManagedKeyboardKey.ManagedKey_Space;
                case 107: return IfcViewer.ManagedKeyboardKey.ManagedKey_KeyPad_Plus;
                case 109: return IfcViewer.ManagedKeyboardKey.ManagedKey_KeyPad_Minus;
                case 187: return IfcViewer.ManagedKeyboardKey.ManagedKey_Equals;
                case 106: return IfcViewer.ManagedKeyboardKey.ManagedKey_KeyPad_Multiply;
                case 8: return IfcViewer.ManagedKeyboardKey.ManagedKey_BackSpace;
                case 36: return IfcViewer.ManagedKeyboardKey.ManagedKey_Home;
                case 35: return IfcViewer.ManagedKeyboardKey.ManagedKey_End;
                default: return IfcViewer.ManagedKeyboardKey.ManagedKey_Unknown;
            }
        }

		IfcViewer.ManagedKeyboardKey CheckForAzertyKeyboard(int code, ushort key, bool shiftPressed)
		{
            // Seven codes map straight to a letter whatever key is; any other code is looked up by
            // key and the Shift state.
            switch (code)
            {
                case 16: return IfcViewer.ManagedKeyboardKey.ManagedKey_Q;
                case 17: return IfcViewer.ManagedKeyboardKey.ManagedKey_W;
                case 18: return IfcViewer.ManagedKeyboardKey.ManagedKey_E;
                case 30: return IfcViewer.ManagedKeyboardKey.ManagedKey_A;
                case 31: return IfcViewer.ManagedKeyboardKey.ManagedKey_S;
                case 32: return IfcViewer.ManagedKeyboardKey.ManagedKey_D;
                case 44: return IfcViewer.ManagedKeyboardKey.ManagedKey_Z;
                default: return GetKeyboardKeyEx(shiftPressed, (int)key);
            }
        }


        public IfcViewer.ManagedEventType GetEventType(MouseEventArgs e)
		{
			// Only one button counts. Two buttons at once, or the X buttons, give ViewMouse_None.
			if(e.Button == System.Windows.Forms.MouseButtons.Left)
				return IfcViewer.ManagedEventType.ViewMouse_Left;
			else if(e.Button == System.Windows.Forms.MouseButtons.Right)
				return IfcViewer.ManagedEventType.ViewMouse_Right;
			else if (e.Button == System.Windows.Forms.MouseButtons.Middle)
				return IfcViewer.ManagedEventType.ViewMouse_Middle;

            return IfcViewer.ManagedEventType.ViewMouse_None;
        }

        public bool MouseIsInControl(Control control)
        {
            // The cursor position is in screen coordinates, so it is converted to the control's
            // own before the test.
            return control.ClientRectangle.Contains(control.PointToClient(Cursor.Position));
        }

        private void MainIfcForm_Load(object sender, System.EventArgs e)
        {
        }

        private void OpenFile_Click(object sender, System.EventArgs e)
        {
            // An open split-button menu is closed first, so it doesn't stay over the dialog.
            if ((sender != null) && (sender is CommandBarSplitButton) && ((sender as CommandBarSplitButton).DropDownMenu.IsVisible))
            {
                (sender as CommandBarSplitButton).DropDownMenu.Hide();
            }

	        if (_loading)
		        return;
	        
            if (_viewer != null)
                _viewer.OpenFile(false);
        }

        public void RunValidateMenu_Click(System.Object sender, System.EventArgs e)
        {
            _viewer.RunConflicts();
        }

        public bool RunValidateMenuEnabled()
        {
            return _viewer.CanRunConflicts();
        }

		public void ShowEventInConsole(string e)
		{
			// Invoke waits until the UI thread has added the event. From the UI thread itself it
			// runs directly.
			this.Invoke(new System.Windows.Forms.MethodInvoker(() => _zoomConsole.AddEvent(e)));
		}
		public void SetConsoleVisible(bool visible)
		{
			if (visible)
			{
				_zoomConsole.Show();
			}
			else
			{
				_zoomConsole.Hide();
			}
		}
		
		// Filters normally have the format "Type description|*.ext1;*.ext2|Type description 2|..."
        // This function returns the collection of all supported extensions, to be used as a filter
		private static System.Collections.Generic.HashSet<string> GetFileExtensionsFromFilter(string filter)
		{
			var extensions = new System.Collections.Generic.HashSet<string>();

			var elements = filter.Split('|');

			// Odd elements are the patterns, even ones the descriptions. "IFC|*.ifc; *.ifczip"
			// gives ifc and ifczip.
			for (var i = 1; i < elements.Length; i += 2)
			{
				var typeExtensions = elements[i].Split(new[] { ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
				foreach (var typeExtension in typeExtensions)
				{
					// '*' and '.' are trimmed in any order, so both "*.pts" and "*pts" give "pts".
					var parsedExt = typeExtension.Trim().TrimStart('*', '.').ToLowerInvariant();
					if (!string.IsNullOrEmpty(parsedExt))
					{
						extensions.Add(parsedExt);
					}
				}
			}

			return extensions;
		}

		public System.Collections.Generic.List<string> AskUserForFiles(string dlgTitle)
		{
			var filenames = new System.Collections.Generic.List<string>();

			OpenFileDialog.Filter = "IFC file (*.ifc, *.ifczip)|*.ifc; *.ifczip" + "|" +
									"Point cloud file (*.e57, *pts, *.txt, *.xyz)|*.e57; *.pts; *.txt; *.xyz";
			OpenFileDialog.Multiselect = true;
			OpenFileDialog.Title = dlgTitle;
			OpenFileDialog.FileName = "";
			// The project folder comes first; the default folder is used only when no project path
			// is set.
			if (_viewer.GetDefaultProjectPath() == "")
				OpenFileDialog.InitialDirectory = _viewer.GetDefaultPath();
			else
				OpenFileDialog.InitialDirectory = _viewer.GetDefaultProjectPath();

            // The flag is set only while the dialog is open and cleared after it closes.
            SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);
            if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				var filterExtensions = GetFileExtensionsFromFilter(OpenFileDialog.Filter);

				// File dialogs may return multiple extensions (including '*' extensions) separated by ';'
				// We accept only the extensions from the provided filter
				for (var i = 0; i < OpenFileDialog.FileNames.Length; i++)
				{
					var fileName = OpenFileDialog.FileNames[i];

					// Compared in lower case, so "a.IFC" is kept. A name typed with another
					// extension is dropped.
					var fileExtension = System.IO.Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();

					if (filterExtensions.Contains(fileExtension))
					{
						filenames.Add(fileName);
					}
				}
			}
            SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);
            return filenames;
		}

		public IfcViewer.FileOpenDataManaged AskUserForFilesToOpen(string dlgTitle, string filter)
		{
			var filenames = new IfcViewer.FileOpenDataManaged();
			filenames.filesToOpen = new System.Collections.Generic.List<string>();

			OpenFileDialog.Filter = filter;
			OpenFileDialog.Multiselect = true;
			OpenFileDialog.Title = dlgTitle;
			OpenFileDialog.FileName = "";
			OpenFileDialog.InitialDirectory = _viewer.GetDefaultPath();

            SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);
            if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Records whether Shift is held as the dialog closes. On cancel the list stays
				// empty.
				filenames.shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				for (int i = 0; i < OpenFileDialog.FileNames.Length; i++)
				{
					String filename = OpenFileDialog.FileNames[i];
					filenames.filesToOpen.Add(filename);
				}
			}
            SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);

            return filenames;
		}
		/// <summary>
		/// Asks the user for a file with the given filter.
		/// </summary>
		/// <param name="filter">The file filter.</param>
		/// <returns>The file the user has chosen.</returns>
		public string AskUserForFile(string filter, string dlgTitle, string fileName, string initialPath)
		{
			string dlgFilter = "";
			string selectedFile = string.Empty;

			// While the dialog is open these handlers are detached, so the trees' focus handlers
			// don't run when the focus comes back. Removing them first and adding them after keeps
			// exactly one subscription each.
			ConflictRulesTreeView.GotFocus -= new System.EventHandler(this.ConflictRulesTreeViewGotFocus);
			SmartViewSetsTreeView.GotFocus -= new System.EventHandler(this.SmartViewSetsTreeView_GotFocus);
			TableSetsTreeView.GotFocus -= new System.EventHandler(this.TableSetsTreeView_GotFocus);

			// A filter not listed leaves the filter empty, and the dialog then shows all files.
			if (filter == "ifc" || filter == "ifczip")
				dlgFilter = "IFC file (*.ifc, *.ifczip)|*.ifc; *.ifczip";
			else if (filter == "txt" || filter == "xyz" || filter == "pts" || filter == "e57")
				dlgFilter = "Point cloud file (*e57, *pts, *.txt, *.xyz)|*e57; *pts; *.txt; *.xyz";
			else if (filter == "rvt")
				dlgFilter = "Revit file (*.rvt)|*.rvt";
			else if (filter == "bcm")
				dlgFilter = "JaltaTra Model (*.bcm)|*.bcm";
			else if (filter == "bcfzip")
				dlgFilter = "BCFZip (*.bcfzip)|*.bcfzip";
			else if (filter == "bcsv")
				dlgFilter = "BCSV (*.bcsv)|*.bcsv";
			else if (filter == "bcr")
				dlgFilter = "BCR (*.bcr)|*.bcr";
			else if (filter == "tbp")
				dlgFilter = "TBP (*.tbp)|*.tbp";
			else if (filter == "bcl")
				dlgFilter = "BCL (*.bcl)|*.bcl";
            else if (filter == "bcsp")
                dlgFilter = "BCSP (*.bcsp)|*.bcsp";
			else if (filter == "csv")
				dlgFilter = "CSV(*.csv) | *.csv";

			OpenFileDialog.Filter = dlgFilter;
			OpenFileDialog.Multiselect = false;
			OpenFileDialog.FileName = fileName;
			OpenFileDialog.Title = dlgTitle;
			OpenFileDialog.InitialDirectory = initialPath;
			_fileDialogTitleForWorkaround = dlgTitle;
		 
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			   { 
				   // WinForms timers also tick inside the dialog's modal loop, so timer_Tick runs
				   // while the dialog is up.
				   timer.Interval = 50;  
				   timer.Tick += new System.EventHandler(timer_Tick);
				   timer.Start();
				   
                   SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);
                   if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				   {                       
					   selectedFile = OpenFileDialog.FileName;
					   // A "file:" prefix is removed, so "file:C:\a.bcm" gives "C:\a.bcm".
					   if (selectedFile.StartsWith("file:"))
						   selectedFile = selectedFile.Substring(5);
				   }
                   SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);
                   timer.Stop();                   
			   } 

			// Handles the queued focus and key messages before the focus handlers are attached
			// again.
			Application.DoEvents();

			ConflictRulesTreeView.GotFocus += new System.EventHandler(this.ConflictRulesTreeViewGotFocus);
			SmartViewSetsTreeView.GotFocus += new System.EventHandler(this.SmartViewSetsTreeView_GotFocus);
			TableSetsTreeView.GotFocus += new System.EventHandler(this.TableSetsTreeView_GotFocus);
			return selectedFile;
		}

		// Workaround, not able to prevent that TreeView captures the Focus.
		// When the FileDialog is closed the focus is captured by the TreeView and the HOME key is send, it is thereby immediately scolled to the top of the tree.
		// The actions must take place after the dialog is already closed to have any effect. Work around with a timer. 
		private void timer_Tick(object sender, EventArgs e)
		{
			// Finds the dialog by its title, so it relies on the title set in AskUserForFile. If
			// no window has it, FindWindow returns zero.
			SetForegroundWindow(FindWindowByCaption(IntPtr.Zero, _fileDialogTitleForWorkaround));
			System.Windows.Forms.SendKeys.SendWait("{HOME}");
			System.Windows.Forms.SendKeys.Flush();

			(sender as System.Windows.Forms.Timer).Stop();
		}

		public string AskUserForBCPFile()
		{
			string selectedFile = "";

			// Title, folder and file name stay as the shared dialog's previous use left them.
			OpenFileDialog.Filter = "JaltaTra project (*.bcp)|*.bcp";
			OpenFileDialog.Multiselect = false;

            SpeedupsFix.SetSpeedupsFlagForWin11Crash(true);
            if (OpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// With Multiselect off there is one name; cancel returns an empty string.
				for (int i = 0; i < OpenFileDialog.FileNames.Length; i++)
				{
					selectedFile = OpenFileDialog.FileNames[i];
				}
			}
            SpeedupsFix.SetSpeedupsFlagForWin11Crash(false);

            return selectedFile;
		}

		private string AskUserForSaveFile(string filter, string fileNameSuggestion = "", string filePath = "")
		{
			string selectedFile = "";

			SaveFileDialog.Filter = filter;
			SaveFileDialog.FileName = fileNameSuggestion;
			SaveFileDialog.InitialDirectory = filePath;
			if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				selectedFile = SaveFileDialog.FileName;
				// A "file:" prefix is removed, as in AskUserForFile.
				if (selectedFile.StartsWith("file:"))
					selectedFile = selectedFile.Substring(5);
			}
			return selectedFile;
		}

		private string AskUserForFolder()
		{
			string selectedFolder = string.Empty;
			if (ChooseFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !String.IsNullOrWhiteSpace(ChooseFolderDialog.SelectedPath))
			{
				// Composed (FormC) form, so the same name typed two ways gives the same path. It
				// always ends in a backslash; cancel or a blank path gives an empty string.
				selectedFolder = ChooseFolderDialog.SelectedPath.Normalize(System.Text.NormalizationForm.FormC) + "\\";
			}
			return selectedFolder;
		}

		private void DisconnectFromServer()
		{
			if (_ICSIssuePanelAdapter != null)
				_ICSIssuePanelAdapter.CreateNewOfflineProject();
		}

		private string GetDocumentsPath()
		{
			// The documents folder shared by all users, not the user's own, with a trailing
			// backslash.
			string docsPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
			return docsPath + @"\";
		}

		private string GetUserDecimalSeparator()
		{
			return NumericalStringHelper.GetUserDecimalSeparator();
		}

		private string GetUserThousandsSeparator()
		{
			return NumericalStringHelper.GetUserThousandsSeparator();
		}

		private int[] GetUserThousandsGroupSizes()
		{
			return NumericalStringHelper.GetUserThousandsGroupSizes();
		}
		#region EventHandlers

		private void CloseSelectedModelFileMenu_Click(object sender, System.EventArgs e)
		{
			if (_loading)
				return;

			if (_viewer != null)
			{
				_viewer.CloseFile();
			}
		}

		private void ModelPanel_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set before the _loading check. MouseDown ignores presses while it is set.
			mouseDoubleClicked = true;
			if (_loading)
				return;
			
			// A middle double click fits the model in the window; a left one goes to the viewer
			// with the modifier keys.
			if (e.Button == System.Windows.Forms.MouseButtons.Middle)
			{
				if (_viewer != null)
				{
					_viewer.FitInWindow();
					this.ModelPanel.Focus();
				}
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (_viewer != null)
				{
					IfcViewer.ManagedEventType eventType = GetEventType(e);
					bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
					bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
					bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);
					var modifierFlag = new IfcViewer.ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);
					_viewer.MouseDoubleClick(eventType, modifierFlag, e.X, e.Y);
				}
			}
		}

		private void ModelPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The second press of a double click is left to the double-click handler.
			if (_loading || (e.Clicks > 1) || mouseDoubleClicked)
				return;

			if (_viewer != null)
				_viewer.TreeViewOrModelViewClicked(false);

			// Focus moves to the model panel so that keys go to the viewer.
			this.ModelPanel.Focus();
			if (_viewer != null)
			{
				bool ctrlPressed = Control.ModifierKeys.HasFlag(Keys.Control);
				bool shiftPressed = Control.ModifierKeys.HasFlag(Keys.Shift);
				bool altPressed = Control.ModifierKeys.HasFlag(Keys.Alt);
				var modifierFlag = new IfcViewer.ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);
				IfcViewer.ManagedEventType eventType = GetEventType(e);
				// A left press with the perpendicular cursor clears the hint that asked for it.
				if (eventType == IfcViewer.ManagedEventType.ViewMouse_Left && System.Windows.Forms.Cursor.Current == CURSOR_PERPENDICULAR)
				{
					StatusBarLabelLeft.Text = string.Empty;
				}

				_viewer.MouseButtonDown(eventType, modifierFlag, e.X, e.Y);
			}
		}
		#endregion

	}

}
