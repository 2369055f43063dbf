/*
 * Modal WinForms dialog that lets the user enter a service address, connect through
 * BC_ProjectManager, pick one project from the returned list and set that project's issue filters
 * before confirming. ShowForm fills the address box from the connect MRU list, takes or resets the
 * filter state, then runs the dialog. The Connect button toggles: connecting runs Connect →
 * GetProjectsFromWS → ConnectAndLoadProjectList → LoadProjectList, and disconnecting runs
 * FullDisconnect. Selecting a project reloads its saved filters from the project MRU list, and the
 * filter button edits them through a shared IssueFilterView. On OK the filters, user, token and
 * project identity go into Globals and Globals.piCurrent and are saved; on Cancel after any
 * connect attempt the data model is discarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BcfManagerResources;
using JaltaTra.Zoom.IssueAPI;
using PRIVIVEX;

namespace BCF_Manager
{
	// -----------------------------------------------------------------------
	///
	///<summary>
	///  Form to setup the connection.
	///
	///</summary>
	internal class DlgConnect: Form
	{
		/// <summary>
		/// Callback passed in through ShowForm; LoadProjectList invokes it before filling a fresh
		/// project list, asking for a dialog refresh and removal of the unzip directory.
		/// </summary>
		public delegate void ClearAll( bool refreshDialog, bool deleteUnzipDir );
		/// <summary>
		/// Called by FullDisconnect in place of the plain Disconnect when set; it receives whatever
		/// mSaveOnExit returned.
		/// </summary>
		public delegate void CreateOfflineProjectDelegate( bool saveOnExit );
		/// <summary>
		/// Callback that Connect asks before connecting; a false result stops the connect.
		/// FullDisconnect also calls it when CreateOfflineProject is set.
		/// </summary>
		public delegate bool SaveOnExit( bool showCancelButton = true );

		/// <summary>
		/// Data model handed in by ShowForm; connecting, the project count, the active user and the
		/// refresh token are all read from it.
		/// </summary>
		BC_ProjectManager projectManager;
		bool bConnectWasCalled;                                        // global: user clicked btnConnect (is needed for Cancel)
		bool _isBcfApiService;
		/// <summary>
		/// True only after a connect returned 0; decides whether the Connect button connects or
		/// disconnects.
		/// </summary>
		bool bIsConnected;
		bool bHideInvisibleForAll;
		bool bShowActive;
		bool bShowResolved;
		bool bShowClosed;
		bool bShowToApprove;
		/// <summary>
		/// Deadline filter value paired with filterDeadlineOperator; 0 is the reset value used when
		/// no saved project settings are found.
		/// </summary>
		int iFilterDeadline = 0;

		/// <summary>
		/// How ShowForm was invoked; the Mru, Manual and Bcp values make a successful connect look
		/// up the previously connected project again.
		/// </summary>
		Globals.ConnectingType eConnectingType;
		/// <summary>
		/// Project from the earlier connection; after connecting only its sProjectGuid is used, to
		/// find the matching project on the server.
		/// </summary>
		Globals.ProjectInfo    previouslyConnectedProject;

		/// <summary>
		/// Index into the data model's project list (the value kept in each list item's Tag), not
		/// the position in the sorted list view; -1 means no project picked.
		/// </summary>
		int mSelectedProject = -1;                                     // local;
		string sCurrentProjectName = "";                               // local;
		/// <summary>
		/// Guid of the selected project; LoadFiltersettingsFromSelectedProject matches it, together
		/// with _spaceName, against the project MRU list.
		/// </summary>
		string sCurrentProjectGuid = "";                               // local;
		/// <summary>
		/// Trimmed, lower-cased address the current project list was loaded for;
		/// ConnectionSettingsChanged compares the combo text against it, and FullDisconnect empties
		/// it.
		/// </summary>
		private string _spaceName = "";
		private string _sessionId = "";

		/// <summary>
		/// Filter state edited by this dialog. Index filters use -1 for not set and the email
		/// filters use the empty string; the values are copied to and from the matching Globals
		/// fields.
		/// </summary>
		int iFilterMilestoneIndex = -1;
		int iFilterLabelIndex = -1;
		int iFilterAreaIndex = -1;
		int iFilterTypeIndex = -1;
		int iFilterCustom1Index = -1;
		int iFilterCustom2Index = -1;
		string sFilterAssignedToEmail = "";
		string sFilterCreatedByEmail = "";
		string sFilterApprovalEmail = "";
		int iFilterPriorityIdx = -1;
		OperatorType filterPriorityOperator = OperatorType.Equals;

		OperatorType filterDeadlineOperator = OperatorType.LessThanOrEquals;

		public bool bSaveConnectionToProjectFile = false;
		/// <summary>
		/// Set to Globals.piCurrent by OKClicked, so the caller can read the chosen connection
		/// after the dialog closes.
		/// </summary>
		public Globals.ProjectInfo connectedProjectInBcpFile = new Globals.ProjectInfo();
		ClearAll            mClearAll = null;
		SaveOnExit          mSaveOnExit = null;
		public CreateOfflineProjectDelegate CreateOfflineProject { get; set; } = null;
		public bool ConnectWasCalled { get { return bConnectWasCalled; } }

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel connectTableLayout;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Label lblService;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ComboBox cmb_WS;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilterInfo;
		private System.Windows.Forms.ToolTip ToolTip1;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.Label lblSeparator;
		private System.Windows.Forms.ListView lvProjects;
		private System.Windows.Forms.ColumnHeader colHdrProject;
		private System.Windows.Forms.Panel pnlProjectList;
		private System.Windows.Forms.Label lblCurrentUser;
		private System.Windows.Forms.Label linkSwitchUser;

		///<summary>
		///  Translate all Queries and Captions.
		///</summary>
		public void TranslateCaptions()
		{
			// Re-reads every visible caption and the address cue text from Localization, so it can
			// be called again after a language change.
			Text = Globals.GUI_JALTATRA_BCF_MANAGER + " - " + Localization.GetText( Globals.GUI_CONNECT2 );
			lblService.Text = Localization.GetText( Globals.GUI_LBL_SPACE_URL );
			lblProject.Text = Localization.GetText( Globals.GUI_LBL_PROJECT );
			btnConnect.Text = Localization.GetText( Globals.GUI_CONNECT );
			btnCancel.Text = Localization.GetText( Globals.GUI_CANCEL );
			btnOK.Text = Localization.GetText( Globals.GUI_OK );
			linkSwitchUser.Text = Localization.GetText(Globals.GUI_LBL_SWITCH_USER);
			WindowsNative.SetComboBoxCue(cmb_WS, Localization.GetText(Globals.GUI_LBL_SPACE_URL_CUE));
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="miniDialogVersion"></param>
		public DlgConnect( bool miniDialogVersion = false )
		{
			InitializeComponent();
			// InitButtonsSize runs before TranslateCaptions, which then sets the button caption
			// back to the Connect text.
			InitButtonsSize();
			TranslateCaptions();

			IconHelper.SetupDpiIcons(new IconButton(btnFilter, "Icon_Filter"));

			// Called directly so the single column spans the list width before the first resize
			// event arrives.
			lvProjects_SizeChanged(lvProjects, EventArgs.Empty);

			Icon = Resources.Icon;
		}

		///<summary>
		///  Initialize dialog with reference to data model, with selected project
		///  (if exists) implicitly connect.
		///
		///  Returns: OK .... user clicked OK.
		///           Cancel ... user clicked Cancel.
		///</summary>
		public DialogResult ShowForm( ref BC_ProjectManager dataModel, ref int selectedProjectIndex,
			Globals.ConnectingType connectingType, Globals.ProjectInfo projectInfo, ClearAll dlgtClearAll = null, SaveOnExit dlgtSaveOnExit = null, CreateOfflineProjectDelegate dlgtCreateOfflineProject = null )
		{
			// Callbacks are stored per call, so each ShowForm invocation replaces those of the
			// previous one.
			mClearAll = dlgtClearAll;
			mSaveOnExit = dlgtSaveOnExit;
			CreateOfflineProject = dlgtCreateOfflineProject;			

			eConnectingType = connectingType;
			previouslyConnectedProject = projectInfo;

			// Start with disabled controls.
			btnFilter.Enabled = false;
			lblFilterInfo.Visible = false;

			// Local data.
			projectManager = dataModel;
			// Every ShowForm starts disconnected: the list is empty and disabled, OK is off, and
			// the user label and switch-user link are greyed out.
			lvProjects.Items.Clear();
			lvProjects.Enabled = false;
			btnOK.Enabled = false;
			bConnectWasCalled = false;
			bIsConnected = false;
			lblCurrentUser.Enabled = false;
			linkSwitchUser.Enabled = false;

			// Set UI Data.
			Globals.ReadSettings();

			// The address list is rebuilt from the connect MRUs before the initial address is
			// chosen.
			Load_MRUs();
			if ( eConnectingType == Globals.ConnectingType.Mru ) // Called by Shortcut
			{
				// Is the previous connection URL available in the combo box list?
				Func<int, bool> isFound = ( ii ) => ( ( string ) cmb_WS.Items[ ii ] ).Equals( projectInfo.sService, StringComparison.CurrentCultureIgnoreCase );

				// Range starts at 1 so that FirstOrDefault's default of 0 becomes -1 for "not
				// found". Example: items [a, b] with service "B" → i = 2 matches isFound(1), index
				// = 2 - 1 = 1; with no match, 0 - 1 = -1.
				int index = Enumerable.Range( 1, cmb_WS.Items.Count ).FirstOrDefault( i => isFound( i - 1 ) ) - 1;

				if ( index >= 0 )
				{
					// Connection URL has history, keep the values and fill out the dialog automatically
					// to save time for the user.
					cmb_WS.SelectedIndex = index;
				}
				else
				{
					// Unknown address: it is shown as plain text without selecting any list entry.
					cmb_WS.Text = projectInfo.sService;
				}
			}
			else // is DlgConnect call from MenuStrip
			{
				// Any other entry type prefills the newest MRU address, or leaves the box empty
				// when there is none.
				cmb_WS.Text = Globals.MRUs_Connect.Count > 0 ? Globals.MRUs_Connect[ 0 ].sService : "";
				if ( Globals.MRUs_Connect.Count > 0 )
				{
					cmb_WS.SelectedIndex = 0;
				}
			}

			// Disables Connect for a blank address and clears the project list whenever the text
			// differs from _spaceName.
			SetConnectButton();

			if ( connectingType == Globals.ConnectingType.Bcp )
			{
				// A .BCP link adds its address to the list when missing and shows it, overriding
				// whatever the branches above chose.
				if ( !cmb_WS.Items.Contains( projectInfo.sService ) ) cmb_WS.Items.Add( projectInfo.sService );
				cmb_WS.Text = projectInfo.sService;
			}

			// is DlgConnect called from command line or .BCP file
			if ( Globals.mWS_Params.IsEnabled && selectedProjectIndex != -1 )
			{
				// copy the MRU filter settings to the GUI

				bHideInvisibleForAll = Globals.bHideInvisibleForAll;
				// Used when the web service is already enabled and a project index was passed in:
				// the dialog starts from the filter state held in Globals.
				bShowActive = Globals.bShowActive;
				bShowResolved = Globals.bShowResolved;
				bShowClosed = Globals.bShowClosed;
				bShowToApprove = Globals.bShowToApprove;
				iFilterMilestoneIndex = Globals.iFilterMilestoneIndex;
				iFilterLabelIndex = Globals.iFilterLabelIndex;
				iFilterAreaIndex = Globals.iFilterAreaIndex;
				iFilterTypeIndex = Globals.iFilterTypeIndex;
				iFilterCustom1Index = Globals.iFilterCustom1Index;
				iFilterCustom2Index = Globals.iFilterCustom2Index;
				sFilterAssignedToEmail = Globals.sFilterAssignedToEmail;
				sFilterCreatedByEmail = Globals.sFilterCreatedByEmail;
				sFilterApprovalEmail = Globals.sFilterApprovalEmail;
				iFilterPriorityIdx = Globals.iFilterPriorityIdx;
				filterPriorityOperator = Globals.filterPriorityOperator;
				iFilterDeadline = Globals.iFilterDeadline;
				filterDeadlineOperator = Globals.filterDeadlineOperator;	
			}
			else
			{
				// Otherwise the global filters are reset instead of being copied into the dialog.
				Globals.ResetFilters( true );
			}

			// Shows the label without an email, since bIsConnected was just cleared.
			UpdateCurrentUserLabel( bIsConnected );
			SetFilterInfo();

			// Runs the modal loop; btnOK carries DialogResult.OK and closes the dialog after
			// OKClicked, while Cancel or Escape return Cancel.
			if ( this.ShowDialog() == DialogResult.Cancel ) // Not user pressed OK
			{
				// bConnectWasCalled is set by every connect attempt, even a failed one, so Cancel
				// then discards the model and reports no project.
				if ( bConnectWasCalled )
				{
					selectedProjectIndex = -1;
					Disconnect();              // Disconnect from current service
				}
				return DialogResult.Cancel;
			}
			// Save GUI filter settings as the last MRU

			Globals.bHideInvisibleForAll = bHideInvisibleForAll;
			Globals.bShowActive = bShowActive;
			Globals.bShowResolved = bShowResolved;
			Globals.bShowClosed = bShowClosed;
			Globals.bShowToApprove = bShowToApprove;

			Globals.iFilterMilestoneIndex = iFilterMilestoneIndex;
			Globals.iFilterLabelIndex = iFilterLabelIndex;
			Globals.iFilterAreaIndex = iFilterAreaIndex;
			Globals.iFilterTypeIndex = iFilterTypeIndex;
			Globals.iFilterCustom1Index = iFilterCustom1Index;
			Globals.iFilterCustom2Index = iFilterCustom2Index;
			Globals.sFilterAssignedToEmail = sFilterAssignedToEmail;
			Globals.sFilterCreatedByEmail = sFilterCreatedByEmail;
			Globals.sFilterApprovalEmail = sFilterApprovalEmail;
			Globals.iFilterPriorityIdx = iFilterPriorityIdx;
			Globals.filterPriorityOperator = filterPriorityOperator;
			Globals.iFilterDeadline = iFilterDeadline;
			Globals.filterDeadlineOperator = filterDeadlineOperator;

			// only save the settings if user clicked OK
			Globals.SaveSettings();

			// Hands back the data-model index of the chosen project, not its list position.
			selectedProjectIndex = mSelectedProject;
			return DialogResult.OK;
		}

		private void InitButtonsSize()
		{
			string stringConnect = Localization.GetText( Globals.GUI_CONNECT );
			string stringDisconnect = Localization.GetText( Globals.GUI_DISCONNECT );
			// Picks whichever of the two localized captions sorts later by culture-sensitive
			// comparison and puts it on the auto-sized button.
			btnConnect.Text = stringConnect.CompareTo( stringDisconnect ) > 0 ? stringConnect : stringDisconnect;
		}

		private void Disconnect()
		{
			Globals.mDataModel.Discard();           // drop the local copy of the BC data model
			Globals.mWS_Params.IsEnabled = false;   // remember that no service is connected
			Globals.SaveSettings();
		}

		///<summary>
		///  Connect to the Web Service and load the project list into the GUI.
		///</summary>
		private int ConnectAndLoadProjectList(bool switchUser)
		{
			// Returns 0 on success, 2 when the error message contains "BC_Exception: 3 ", and 1 on
			// any other failure; Connect branches on these codes.
			int result = 0;

			lvProjects.Items.Clear();           // Clear Project List.

			// Normalized address; it is also the value ConnectionSettingsChanged compares against.
			_spaceName = cmb_WS.Text.Trim().ToLower();

			Cursor cursor = Cursor.Current;
			try
			{
				// Set before anything can throw, so Cancel in ShowForm discards the model even
				// after a failed attempt.
				bConnectWasCalled = true;
				// Connect to manager.
				projectManager.Discard();

				// Proxy settings and the connect mode are applied before Connect so that the
				// request uses them.
				Globals.ApplyProxySettings();
			
				projectManager.SetConnectData("", BC_ConnectMode.connectModeBcfApiAuto);

				// The cursor is set to default for the blocking Connect call; the cursor saved
				// above is restored after the try.
				Cursor.Current = Cursors.Default;
				projectManager.Connect( _spaceName, string.Empty, switchUser );

				// Set project list (in GUI).
				result = LoadProjectList(-1, false);
			}
			catch ( Exception ex )
			{
				Globals.HandleException( ex );
				// Error code 96 suppresses the message box; the exception is still passed to
				// HandleException first.
				if ( Globals.Get_BC_ExceptionCode( ex.Message ) != 96 )
				{
					MessageBox.Show( Globals.Handle__BC_Exception( ex.Message, Globals.mWS_Params.WS_URL ),
						Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information );
				}

				if ( ex.Message.Contains("BC_Exception: 3 ") )
				{
					result = 2;
				}
				else
				{
					result = 1;
				}
			}
			Cursor.Current = cursor;

			return result;
		}

		private int LoadProjectList( int selectedProjectIndex, bool subsequentConnect )
		{
			int result = 0;

			// BeginUpdate suspends redraw while items are added; EndUpdate follows the try/catch,
			// so it is reached on both paths.
			lvProjects.BeginUpdate();   // <== BeginUpdate
			lvProjects.Items.Clear();   // Clear Project List.
			_spaceName = cmb_WS.Text.Trim().ToLower();

			// Fill GUI project list.
			try
			{
				if ( !subsequentConnect )
				{
					// A fresh (non-subsequent) load first clears the caller's loaded data through
					// the delegate, which is invoked without a null check.
					mClearAll( refreshDialog: true, deleteUnzipDir: true );
				}

				uint num_projects = projectManager.GetNumberOfProjects();

				if ( num_projects > 0 )
				{
					btnOK.Enabled = true;
					lvProjects.Enabled = true;

					// Fill Project List.
					for ( uint i = 0; i < num_projects; ++i )
					{
						BC_Project project = projectManager.GetProjectByIndex( i );

						String projectName = project.GetTitle();
						if (project.IsOperationAllowed(BC_Operation.operationIssueActionEdit))
						{
							projectName = projectName + " (Viewer)";
						}

						ListViewItem item = lvProjects.Items.Add(projectName);
						// The list view sorts by title, so positions differ from model indices:
						// with model titles [Beta, Alpha], Alpha sits at position 0 with Tag 1.
						// Every lookup back into the model goes through this Tag.
						item.Tag = i;  // In order to remember the real index in the BcfAPI list
					}
					for ( int i = 0; i < lvProjects.Items.Count; ++i )
					{
						// Even list positions, counted after sorting, get a light stripe; the
						// owner-draw handler paints with this BackColor.
						if ( ( i % 2 ) == 0 )
						{
							// Even
							lvProjects.Items[ i ].BackColor = Color.WhiteSmoke;
						}
					}

					// Preselects the item whose Tag equals the requested model index.
					if ( selectedProjectIndex != -1 )
					{
						int lvIndex = -1;
						foreach ( ListViewItem item in lvProjects.Items )
						{
							lvIndex++;
							if ( ( uint ) item.Tag == selectedProjectIndex )
							{
								item.Selected = true;
								break;
							}
						}
					}

					if ( ( lvProjects.Items.Count > 0 ) &&
						( lvProjects.SelectedIndices.Count == 0 ) )
					{
						// Fallback selection of the first sorted item. Setting Selected raises
						// SelectedIndexChanged, which records mSelectedProject, the project name
						// and the guid.
						lvProjects.Items[ 0 ].Selected = true;
					}

					lvProjects.Focus();
				}
				else
				{
					// With no projects the list stays disabled and result stays 0, so Connect
					// still takes its success path.
					lvProjects.Enabled = false;

					MessageBox.Show( Localization.GetText( Globals.TEXT_NO_ASSIGNED_PROJECTS ),
						Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information );
				}
			}
			catch ( Exception ex )
			{
				Globals.HandleException( ex );
				String errorTrace = Globals.Handle__BC_Exception( ex.Message, Globals.mWS_Params.WS_URL );

				// Any failure while filling leaves an empty, disabled list.
				lvProjects.Items.Clear();   // Clear Project List.
				lvProjects.Enabled = false;

				MessageBox.Show( errorTrace, Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK,
					MessageBoxIcon.Information );

				if ( ex.Message.Contains( "BC_Exception: 3 " ) )
				{
					result = 2;
				}
				else
				{
					result = 1;
				}
			}
			lvProjects.EndUpdate();     // <== EndUpdate
			AdjustProjectListViewColumnSize();

			// Load the project previous project filter settings
			LoadFiltersettingsFromSelectedProject();

			return result;
		}


		private void LoadFiltersettingsFromSelectedProject()
		{
			// "Must show" filters
			// When changing to another project set filter to, black every filter.
			bHideInvisibleForAll = false;
			bShowActive = true;
			bShowResolved = true;
			bShowClosed = false;
			bShowToApprove = false;
			iFilterMilestoneIndex = -1;
			iFilterLabelIndex = -1;
			iFilterAreaIndex = -1;
			iFilterTypeIndex = -1;
			iFilterCustom1Index = -1;
			iFilterCustom2Index = -1;
			sFilterAssignedToEmail = "";
			sFilterCreatedByEmail = "";
			sFilterApprovalEmail = "";
			iFilterPriorityIdx = -1;
			filterPriorityOperator = OperatorType.Equals;
			iFilterDeadline = 0;
			filterDeadlineOperator = OperatorType.LessThanOrEquals;

			// Apply project filter settings (if available)
			Globals.ProjectInfo projectInfo = new Globals.ProjectInfo();
			// The first project MRU entry whose guid and service both match wins. Both are
			// compared exactly, so the stored service must already be trimmed and lower-case to
			// match _spaceName. With no match the defaults above remain: active and resolved
			// shown, everything else unset.
			for ( int index = 0; index < Globals.MRUs_Project.Count; index++ )
			{
				projectInfo = Globals.MRUs_Project[ index ];
				if ( projectInfo.sProjectGuid == sCurrentProjectGuid &&
					projectInfo.sService == _spaceName )
				{
					bHideInvisibleForAll = projectInfo.bHideInvisibleForAll;
					bShowActive = projectInfo.bShowActive;
					bShowResolved = projectInfo.bShowResolved;
					bShowClosed = projectInfo.bShowClosed;
					bShowToApprove = projectInfo.bShowToApprove;
					iFilterMilestoneIndex = projectInfo.iMilestoneFilterIndex;
					iFilterLabelIndex = projectInfo.iLabelFilterIndex;
					iFilterAreaIndex = projectInfo.iAreaFilterIndex;
					iFilterTypeIndex = projectInfo.iTypeFilterIndex;
					iFilterCustom1Index = projectInfo.iCustom1FilterIndex;
					iFilterCustom2Index = projectInfo.iCustom2FilterIndex;
					sFilterAssignedToEmail = projectInfo.sAssignedToFilterEmail;
					sFilterCreatedByEmail = projectInfo.sCreatedByFilterEmail;
					sFilterApprovalEmail = projectInfo.sApprovalFilterEmail;
					iFilterPriorityIdx = projectInfo.iPriorityFilterIdx;
					filterPriorityOperator = projectInfo.priorityFilterOperator;
					iFilterDeadline = projectInfo.iDeadlineFilter;
					filterDeadlineOperator = projectInfo.deadlineFilterOperator;
					break;
				}
			}

			// Refreshes the filter summary label for the values just loaded.
			SetFilterInfo();
		}

		private void UpdateCurrentUserLabel( bool showActiveUserEmail )
		{
			string label = Localization.GetText( Globals.GUI_LBL_CURRENT_USER );
			string email = string.Empty;

			if ( showActiveUserEmail )
			{
				// The active user is only queried when connected; otherwise the label shows just
				// its caption.
				email = projectManager.GetActiveUser();
			}

			lblCurrentUser.Text = label + " " + email;
		}

		private void linkSwitchUser_Click( object sender, EventArgs e )
		{
			SwitchUser();
		}

		private void btnConnect_Click( object sender, EventArgs e )
		{
			Connect();
		}

		private void SwitchUser()
		{
			// Disconnecting first makes the following Connect take its connect branch, passing
			// switchUser on to projectManager.Connect.
			FullDisconnect();
			Connect(switchUser: true);
		}

		private void FullDisconnect()
		{
			if ( bIsConnected )
			{
				// With an offline-project callback the save prompt's result is forwarded to it;
				// otherwise the model is simply discarded.
				if (CreateOfflineProject != null)
					CreateOfflineProject(mSaveOnExit(true));
				else
					Disconnect();

				btnConnect.Text = Localization.GetText( Globals.GUI_CONNECT );
				AcceptButton = btnConnect;
				bIsConnected = false;
				lblCurrentUser.Enabled = false;
				linkSwitchUser.Enabled = false;
				cmb_WS.Enabled = true;
				// Emptying _spaceName makes any non-empty address count as changed, so
				// SetConnectButton clears the project list.
				_spaceName = string.Empty;
				SetConnectButton();
			}

			// Runs on both paths, so the label always loses the email here.
			UpdateCurrentUserLabel( bIsConnected );
		}

		private void Connect(bool switchUser = false)
		{
			// The wait cursor covers the whole toggle; GetProjectsFromWS sets the default cursor
			// again at its end.
			Cursor.Current = Cursors.WaitCursor;

			if ( bIsConnected )
			{
				// disconnect
				FullDisconnect();
			}
			else
			{
				// A false answer from the save prompt cancels the connect and leaves the dialog
				// state untouched.
				if (mSaveOnExit(showCancelButton: true))
				{
					// Clearing the guid makes the following filter load fall back to defaults,
					// unless an MRU entry carries an empty guid.
					sCurrentProjectGuid = "";
					LoadFiltersettingsFromSelectedProject();
					Globals.mWS_Params.IsEnabled = true;        // Allow web service communication.
					SetGlobalSettings();                        // Set local data to Global data.
					Globals.SaveSettings();

					// 0 means success, 1 failure, and 2 the "BC_Exception: 3 " case reported by
					// ConnectAndLoadProjectList or LoadProjectList.
					int connectionResult = GetProjectsFromWS(switchUser);
					switch (connectionResult)
					{
						case 1:
						// fail
						linkSwitchUser.Enabled = true;
						break;
						case 2:
						{
							// The address is still recorded as the most recent one and the current
							// user is shown, but bIsConnected stays false and Connect keeps its
							// connect role.
							Update_MRUs();
							Load_MRUs();
							Globals.SaveSettings();

							// user cancelled: keep dialog open.
							DialogResult = DialogResult.None;
							linkSwitchUser.Enabled = true;
							UpdateCurrentUserLabel(true);
							break;
						}
						case 0:
						// success: preparations to close dialog.
						{
							Update_MRUs();
							Load_MRUs();
							Globals.SaveSettings();

							cmb_WS.Enabled = false;

							// An empty or placeholder offline email is replaced by the active
							// user's email, trimmed and lower-cased.
							string vOfflineUserEmail = Globals.mWS_Params.User_email_OFFLINE.Trim().ToLower();

							if ( string.IsNullOrEmpty( vOfflineUserEmail ) ||
								vOfflineUserEmail == Globals.TEXT_SETTINGS_EMPTY_USERNAME.ToLower() )
							{
								Globals.mWS_Params.User_email_OFFLINE = projectManager.GetActiveUser().Trim().ToLower();
							}

							btnConnect.Text = Localization.GetText( Globals.GUI_DISCONNECT );
							// Enter now confirms the dialog instead of triggering Connect again.
							AcceptButton = btnOK;
							bIsConnected = true;
							lblCurrentUser.Enabled = true;
							linkSwitchUser.Enabled = true;

							// For these entry types the earlier project is looked up by guid among
							// the model's projects; the loop records its model index.
							if ( eConnectingType == Globals.ConnectingType.Mru ||
								eConnectingType == Globals.ConnectingType.Manual ||
								eConnectingType == Globals.ConnectingType.Bcp )
							{
								// Does the project of the previous connection exist on the selected server?
								bool exists = false;
								uint num_projects = projectManager.GetNumberOfProjects();
								if (num_projects > 0)
								{
									for (uint i = 0; i < num_projects; ++i)
									{
										BC_Project project = projectManager.GetProjectByIndex(i);
										if (previouslyConnectedProject.sProjectGuid == project.GetId())
										{
											exists = true;
											mSelectedProject = ( int ) i;
											break;
										}
									}
									if ( exists )
									{
										// Selecting the matching item fires SelectedIndexChanged,
										// which sets the project name, guid and filters.
										foreach ( ListViewItem item in lvProjects.Items )
										{
											if ( ( uint ) item.Tag == mSelectedProject )
											{
												item.Selected = true;
												break;
											}
										}
									}
									else
									{
										// Project not on this server: fall back to the model index
										// of the first list item, which LoadProjectList already
										// selected.
										mSelectedProject = ( int ) ( uint ) lvProjects.Items[ 0 ].Tag;
									}
								}
							}
							UpdateCurrentUserLabel(bIsConnected);
							break;
						}
					}
				}
			}
		}

		private int GetProjectsFromWS(bool switchUser)
		{
			int result = 0;
			Cursor.Current = Cursors.WaitCursor;
			// With the service disabled nothing is loaded and 0 is returned, which Connect treats
			// as success.
			if ( Globals.mWS_Params.IsEnabled )
			{
				result = ConnectAndLoadProjectList(switchUser);
			}
			Cursor.Current = Cursors.Default;

			return result;
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			OKClicked();
		}

		private void OKClicked()
		{
			// update the global filter state		   
			Cursor = Cursors.WaitCursor;

			Globals.bHideInvisibleForAll = bHideInvisibleForAll;
			Globals.bShowActive = bShowActive;
			Globals.bShowResolved = bShowResolved;
			Globals.bShowClosed = bShowClosed;
			Globals.bShowToApprove = bShowToApprove;
			Globals.iFilterMilestoneIndex = iFilterMilestoneIndex;
			Globals.iFilterLabelIndex = iFilterLabelIndex;
			Globals.iFilterAreaIndex = iFilterAreaIndex;
			Globals.iFilterTypeIndex = iFilterTypeIndex;
			Globals.iFilterCustom1Index = iFilterCustom1Index;
			Globals.iFilterCustom2Index = iFilterCustom2Index;
			Globals.sFilterAssignedToEmail = sFilterAssignedToEmail;
			Globals.sFilterCreatedByEmail = sFilterCreatedByEmail;
			Globals.sFilterApprovalEmail = sFilterApprovalEmail;
			Globals.iFilterPriorityIdx = iFilterPriorityIdx;
			Globals.filterPriorityOperator = filterPriorityOperator;
			Globals.iFilterDeadline = iFilterDeadline;
			Globals.filterDeadlineOperator = filterDeadlineOperator;

			// The user's guid within the selected project is compared with the assigned-to filter
			// value; equality is passed to SetIssueSelectionFilter as the assigned-filter flag.
			string myUserGuid = Globals.GetMyUserGuid( Globals.mDataModel.GetProjectByIndex( (uint) mSelectedProject ), projectManager.GetActiveUser() );
			bool assignedFilterWasClicked = myUserGuid == Globals.sFilterAssignedToEmail;

			Globals.SetIssueSelectionFilter(
				assignedFilterWasClicked, 
				Globals.bShowActive, 
				Globals.bShowResolved, 
				Globals.bShowClosed,
				Globals.bShowToApprove);

			// Writes the user, refresh token and address into mWS_Params, then moves the address
			// to the top of the connect MRUs, which also saves the settings.
			SetGlobalSettings();                        // Set local data to Global data.
			Update_MRUs();
			// piCurrent gathers what describes this connection: address, user, refresh token,
			// project name and guid, every filter value, session id and service flag.
			Globals.piCurrent.sService = cmb_WS.Text.Trim().ToLower();
			Globals.piCurrent.sUsername = projectManager.GetActiveUser();
			Globals.piCurrent.sRefreshToken = projectManager.GetRefreshToken();
			Globals.piCurrent.sProjectName = sCurrentProjectName;
			Globals.piCurrent.sProjectGuid = sCurrentProjectGuid;
			Globals.piCurrent.bShowActive = Globals.bShowActive;
			Globals.piCurrent.bShowResolved = Globals.bShowResolved;
			Globals.piCurrent.bShowClosed = Globals.bShowClosed;
			Globals.piCurrent.bShowToApprove = Globals.bShowToApprove;
			Globals.piCurrent.bHideInvisibleForAll = Globals.bHideInvisibleForAll;
			Globals.piCurrent.iMilestoneFilterIndex = Globals.iFilterMilestoneIndex;
			Globals.piCurrent.iLabelFilterIndex = Globals.iFilterLabelIndex;
			Globals.piCurrent.iAreaFilterIndex = Globals.iFilterAreaIndex;
			Globals.piCurrent.iTypeFilterIndex = Globals.iFilterTypeIndex;
			Globals.piCurrent.iCustom1FilterIndex = Globals.iFilterCustom1Index;
			Globals.piCurrent.iCustom2FilterIndex = Globals.iFilterCustom2Index;
			Globals.piCurrent.sAssignedToFilterEmail = Globals.sFilterAssignedToEmail;
			Globals.piCurrent.sCreatedByFilterEmail = Globals.sFilterCreatedByEmail;
			Globals.piCurrent.sApprovalFilterEmail = Globals.sFilterApprovalEmail;
			Globals.piCurrent.iPriorityFilterIdx = Globals.iFilterPriorityIdx;
			Globals.piCurrent.priorityFilterOperator = Globals.filterPriorityOperator;
			Globals.piCurrent.iFilterFavoriteIdx = Globals.iFilterFavoriteIdx;
			Globals.piCurrent.iDeadlineFilter = Globals.iFilterDeadline;
			Globals.piCurrent.deadlineFilterOperator = Globals.filterDeadlineOperator;
			Globals.piCurrent.sSessionId = _sessionId;
			Globals.piCurrent.bIsBcfApiService = _isBcfApiService;

			Globals.bSaveToProjectMRU = true;

			// Exposed to the caller through the public connectedProjectInBcpFile field.
			connectedProjectInBcpFile = Globals.piCurrent;

			// Tell the issue manager the current project guid so it only loads the issues of the selected project
			Globals.sCurrentProjectGuid = sCurrentProjectGuid;
			Globals.sCurrentSpace = cmb_WS.Text.Trim().ToLower();
		}

		private bool ChangeConnectionQuestion()
		{
			// Default cursor while the Yes/No box is shown, wait cursor again afterwards; returns
			// true only for Yes.
			Cursor = Cursors.Default;
			DialogResult  res = MessageBox.Show( Localization.GetText( Globals.TEXT_BCP_FILE_ALREADY_LINKED_TO_ANOTHER_PROJECT ),
				Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.YesNo, MessageBoxIcon.Information );
			Cursor = Cursors.WaitCursor;
			return res == DialogResult.Yes;
		}

		private void SetGlobalSettings()
		{
			// Copies the active user and refresh token from the manager, and the normalized
			// address from the combo box, into Globals.mWS_Params.
			Globals.mWS_Params.User_email = projectManager.GetActiveUser();
			Globals.mWS_Params.RefreshToken = projectManager.GetRefreshToken();
			Globals.mWS_Params.WS_URL = cmb_WS.Text.Trim().ToLower();
		}

		private void lvProjects_SelectedIndexChanged( object sender, EventArgs e )
		{
			// An empty selection clears the guid and disables OK and the filter controls; the
			// filters then fall back to defaults below.
			if ( lvProjects.SelectedIndices.Count == 0 )
			{
				btnOK.Enabled = false;
				sCurrentProjectGuid = "";
				btnFilter.Enabled = false;
				lblFilterInfo.Visible = false;
			}
			else
			{
				// Tag holds the model index as a boxed uint, so it is unboxed as uint before the
				// int cast.
				mSelectedProject = ( int ) ( uint ) lvProjects.SelectedItems[ 0 ].Tag; // Get the real index from the tag

				btnOK.Enabled = true;

				sCurrentProjectName = Globals.mDataModel.GetProjectByIndex( ( uint ) mSelectedProject ).GetTitle();
				sCurrentProjectGuid = Globals.mDataModel.GetProjectByIndex( ( uint ) mSelectedProject ).GetId();

				btnFilter.Enabled = true;
				lblFilterInfo.Visible = true;
			}

			// Runs on every selection change, so picking another project replaces unsaved filter
			// edits with that project's saved or default filters.
			LoadFiltersettingsFromSelectedProject();
		}

		private void Load_MRUs()
		{
			// Load the URL MRU into the GUI
			cmb_WS.Items.Clear();
			// Combo items mirror MRUs_Connect in order, so a combo index is also an index into the
			// MRU list.
			for ( int i = 0; i < Globals.MRUs_Connect.Count; i++ )
			{
				cmb_WS.Items.Add( Globals.MRUs_Connect[ i ].sService );
			}
		}

		private void Update_MRUs()
		{
			// Update the GUI and file Server and Project MRUs
			// Save current info as a MRU.

			Globals.MRU_Connect newMRU = new Globals.MRU_Connect();
			newMRU.sService = cmb_WS.Text.Trim().ToLower();

			if ( Globals.MRUs_Connect.Count == 0 )
			{
				Globals.MRUs_Connect.Add( newMRU );
			}
			else
			{
				// New entry goes first, then later duplicates are dropped case-insensitively.
				// Example: [b, a, c] plus a → [a, b, a, c] → the a at index 2 is removed → [a, b,
				// c].
				Globals.MRUs_Connect.Insert( 0, newMRU );
				int iIndex = 1;
				while ( iIndex < Globals.MRUs_Connect.Count )
				{
					if ( Globals.MRUs_Connect[ iIndex ].sService.ToLower() == newMRU.sService.ToLower() )
					{
						Globals.MRUs_Connect.RemoveAt( iIndex );
					}
					else
					{
						iIndex++;
					}
				}

				// Drops the oldest entries beyond MAX_MRU_CONNECT.
				while ( Globals.MRUs_Connect.Count > Globals.MAX_MRU_CONNECT )
				{
					Globals.MRUs_Connect.RemoveAt( Globals.MRUs_Connect.Count - 1 );
				}
			}
			Globals.SaveSettings();
		}

		private void cmb_WS_SelectedIndexChanged( object sender, EventArgs e )
		{
			// Check whether the project is in the project MRU List the user has used
			int iIndex = cmb_WS.SelectedIndex;
			try
			{
				// A SelectedIndex of -1 makes this indexer throw; the exception goes to
				// HandleException and SetConnectButton still runs.
				string sService = Globals.MRUs_Connect[ iIndex ].sService.ToLower().Trim();
				for ( int i = 0; i < Globals.MRUs_Project.Count; i++ )
				{
					string service = Globals.MRUs_Project[ i ].sService.ToLower().Trim();

					if ( sService == service && eConnectingType == Globals.ConnectingType.Manual )
					{
						break;
					}
				}
			}
			catch ( Exception ex )
			{
				Globals.HandleException( ex );
			}

			SetConnectButton();
		}

		private void SetFilterInfo()
		{
			string szFilterFields = "";
			// With no project selected the label and tooltip are cleared; a failure while building
			// the description also leaves them empty.
			if ( mSelectedProject > -1 )
			{
				try
				{
					BC_Project project = Globals.mDataModel.GetProjectByIndex( ( uint ) mSelectedProject );
					szFilterFields = Globals.GenerateFilterDescription(
						bShowActive, bShowResolved, bShowClosed, bShowToApprove, bHideInvisibleForAll,
						project,
						iFilterTypeIndex, iFilterCustom1Index, iFilterCustom2Index, iFilterPriorityIdx, filterPriorityOperator,
						sFilterAssignedToEmail, iFilterMilestoneIndex, iFilterAreaIndex,
						sFilterCreatedByEmail, sFilterApprovalEmail, iFilterLabelIndex, iFilterDeadline, filterDeadlineOperator );

				}
				catch ( Exception ex )
				{
					Globals.HandleException( ex );
				}
			}

			lblFilterInfo.Text = szFilterFields;
			ToolTip1.SetToolTip( lblFilterInfo, szFilterFields );
		}

		private void btnFilter_Click( object sender, EventArgs e )
		{
			try
			{
				// One IssueFilterView is created on first use and kept in Globals for later calls.
				Globals.issueFilterView = (Globals.issueFilterView == null) ? new IssueFilterView() : Globals.issueFilterView;

				// The filter view gets the selected project's user emails, keyed by user id.
				IDictionary<uint, string> userEmails = Globals.GetUserEmailsById(Globals.mDataModel.GetProjectByIndex(
					(uint)mSelectedProject));
				// Filter fields are passed by ref so the view can update them; the summary label
				// is refreshed only when it returns OK.
				if (Globals.issueFilterView.ShowForm(
					mSelectedProject,
					bOnline: true,
					userEmailsById: userEmails,
					ref bHideInvisibleForAll, ref bShowActive, ref bShowResolved, ref bShowClosed, ref bShowToApprove,
					ref iFilterMilestoneIndex, ref iFilterLabelIndex, ref iFilterAreaIndex, ref iFilterTypeIndex,
					ref iFilterCustom1Index, ref iFilterCustom2Index,
					ref sFilterAssignedToEmail, ref sFilterCreatedByEmail, ref sFilterApprovalEmail, 
					ref iFilterPriorityIdx, ref filterPriorityOperator, ref iFilterDeadline, ref filterDeadlineOperator )
					== DialogResult.OK )
				{
					SetFilterInfo();
				}
			}
			catch ( Exception ex )
			{
				Globals.HandleException( ex );
			}
		}

		private void cmb_WS_TextChanged( object sender, EventArgs e )
		{
			SetConnectButton();
		}

		private void SetConnectButton()
		{
			if ( ConnectionSettingsChanged() )
			{
				// Clear Project List, because the user changed something in the URL text box, so the list
				// can't be valid anymore.
				lvProjects.Items.Clear();
				lvProjects.Enabled = false;
				btnFilter.Enabled = false;
				lblFilterInfo.Visible = false;
				btnOK.Enabled = false;
			}
			
			// Connect is enabled for any non-blank address, whether or not the list was cleared.
			btnConnect.Enabled = !string.IsNullOrWhiteSpace(cmb_WS.Text);
		}

		private bool ConnectionSettingsChanged()
		{
			// Compared after trimming and lower-casing: with _spaceName "acme", typing " ACME"
			// counts as unchanged and keeps the project list.
			return cmb_WS.Text.Trim().ToLower() != ( _spaceName );
		}

		private void lvProjects_SizeChanged( object sender, EventArgs e )
		{
			AdjustProjectListViewColumnSize();
		}

		private void lvProjects_DrawListViewItem( object sender, DrawListViewItemEventArgs e )
		{
			// OwnerDraw is on, so this paints every item: highlight colors when selected,
			// otherwise the item's own colors, which carry the even-row stripe.
			using ( Brush backgroundBrush = new SolidBrush( e.Item.Selected ? SystemColors.Highlight : e.Item.BackColor ) )
			{
				using ( Brush textBrush = new SolidBrush( e.Item.Selected ? SystemColors.HighlightText : e.Item.ForeColor ) )
				{
					e.Graphics.FillRectangle( backgroundBrush, e.Bounds );
					// The text is drawn centered vertically within the item bounds.
					e.Graphics.DrawString( e.Item.Text, lvProjects.Font, textBrush, e.Bounds, new StringFormat() { LineAlignment = StringAlignment.Center } );
				}
			}
		}

		private void AdjustProjectListViewColumnSize()
		{
			// Headers are hidden and there is a single column, so it is stretched to the full
			// client width.
			int width = lvProjects.ClientSize.Width;
			colHdrProject.Width = width;
		}

		protected override void Dispose( bool disposing )
		{
			// Releases the designer components container on explicit disposal before the base Form
			// cleanup.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.connectTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.cmb_WS = new System.Windows.Forms.ComboBox();
			this.btnConnect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblService = new System.Windows.Forms.Label();
			this.lblProject = new System.Windows.Forms.Label();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnFilter = new System.Windows.Forms.Button();
			this.lblFilterInfo = new System.Windows.Forms.Label();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lvProjects = new System.Windows.Forms.ListView();
			this.colHdrProject = new System.Windows.Forms.ColumnHeader();
			this.pnlProjectList = new System.Windows.Forms.Panel();
			this.lblCurrentUser = new System.Windows.Forms.Label();
			this.linkSwitchUser = new System.Windows.Forms.Label();
			this.connectTableLayout.SuspendLayout();
			this.pnlProjectList.SuspendLayout();
			this.SuspendLayout();
			// 
			// connectTableLayout
			// 
			this.connectTableLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.connectTableLayout.AutoSize = true;
			this.connectTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.connectTableLayout.ColumnCount = 2;
			this.connectTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.connectTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.connectTableLayout.Controls.Add(this.cmb_WS, 0, 0);
			this.connectTableLayout.Controls.Add(this.btnConnect, 1, 0);
			this.connectTableLayout.Location = new System.Drawing.Point(12, 29);
			this.connectTableLayout.Name = "connectTableLayout";
			this.connectTableLayout.RowCount = 1;
			this.connectTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.connectTableLayout.Size = new System.Drawing.Size(380, 29);
			this.connectTableLayout.TabIndex = 31;
			// 
			// cmb_WS
			// 
			this.cmb_WS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmb_WS.FormattingEnabled = true;
			this.cmb_WS.Location = new System.Drawing.Point(3, 4);
			this.cmb_WS.Name = "cmb_WS";
			this.cmb_WS.Size = new System.Drawing.Size(272, 21);
			this.cmb_WS.TabIndex = 1;
			this.cmb_WS.SelectedIndexChanged += new System.EventHandler(this.cmb_WS_SelectedIndexChanged);
			this.cmb_WS.TextChanged += new System.EventHandler(this.cmb_WS_TextChanged);
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnConnect.AutoSize = true;
			this.btnConnect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnConnect.Location = new System.Drawing.Point(281, 3);
			this.btnConnect.MinimumSize = new System.Drawing.Size(96, 22);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(96, 23);
			this.btnConnect.TabIndex = 2;
			this.btnConnect.Text = "Connect";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(312, 334);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblService
			// 
			this.lblService.Location = new System.Drawing.Point(9, 12);
			this.lblService.Name = "lblService";
			this.lblService.Size = new System.Drawing.Size(128, 13);
			this.lblService.TabIndex = 21;
			this.lblService.Text = "JaltaTra address";
			// 
			// lblProject
			// 
			this.lblProject.Location = new System.Drawing.Point(9, 117);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(361, 13);
			this.lblProject.TabIndex = 22;
			this.lblProject.Text = "Project:";
			this.lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSeparator
			// 
			this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSeparator.Location = new System.Drawing.Point(12, 107);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(378, 2);
			this.lblSeparator.TabIndex = 23;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(224, 334);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnFilter
			// 
			this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnFilter.Image = Resources.Icon_Filter_16;
			this.btnFilter.Location = new System.Drawing.Point(12, 276);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(24, 24);
			this.btnFilter.TabIndex = 4;
			this.btnFilter.UseVisualStyleBackColor = true;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// lblFilterInfo
			// 
			this.lblFilterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblFilterInfo.AutoEllipsis = true;
			this.lblFilterInfo.Location = new System.Drawing.Point(40, 281);
			this.lblFilterInfo.Margin = new System.Windows.Forms.Padding(0);
			this.lblFilterInfo.Name = "lblFilterInfo";
			this.lblFilterInfo.Size = new System.Drawing.Size(348, 42);
			this.lblFilterInfo.TabIndex = 25;
			this.lblFilterInfo.Text = "Filter info";
			// 
			// lvProjects
			// 
			this.lvProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lvProjects.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lvProjects.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHdrProject});
			this.lvProjects.FullRowSelect = true;
			this.lvProjects.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvProjects.HideSelection = false;
			this.lvProjects.LabelWrap = false;
			this.lvProjects.Location = new System.Drawing.Point(1, 1);
			this.lvProjects.Margin = new System.Windows.Forms.Padding(0);
			this.lvProjects.MultiSelect = false;
			this.lvProjects.Name = "lvProjects";
			this.lvProjects.OwnerDraw = true;
			this.lvProjects.Size = new System.Drawing.Size(376, 134);
			this.lvProjects.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvProjects.TabIndex = 3;
			this.lvProjects.UseCompatibleStateImageBehavior = false;
			this.lvProjects.View = System.Windows.Forms.View.Details;
			this.lvProjects.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvProjects_DrawListViewItem);
			this.lvProjects.SelectedIndexChanged += new System.EventHandler(this.lvProjects_SelectedIndexChanged);
			// 
			// colHdrProject
			// 
			this.colHdrProject.Text = "Project";
			// 
			// pnlProjectList
			// 
			this.pnlProjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlProjectList.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pnlProjectList.Controls.Add(this.lvProjects);
			this.pnlProjectList.Location = new System.Drawing.Point(12, 133);
			this.pnlProjectList.Name = "pnlProjectList";
			this.pnlProjectList.Size = new System.Drawing.Size(378, 136);
			this.pnlProjectList.TabIndex = 27;
			// 
			// lblCurrentUser
			// 
			this.lblCurrentUser.Location = new System.Drawing.Point(12, 63);
			this.lblCurrentUser.Name = "lblCurrentUser";
			this.lblCurrentUser.Size = new System.Drawing.Size(292, 13);
			this.lblCurrentUser.TabIndex = 28;
			this.lblCurrentUser.Text = "Current user:";
			this.lblCurrentUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkSwitchUser
			// 
			this.linkSwitchUser.AutoSize = true;
			this.linkSwitchUser.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.linkSwitchUser.Location = new System.Drawing.Point(12, 84);
			this.linkSwitchUser.Name = "linkSwitchUser";
			this.linkSwitchUser.Size = new System.Drawing.Size(71, 13);
			this.linkSwitchUser.TabIndex = 30;
			this.linkSwitchUser.TabStop = true;
			this.linkSwitchUser.Text = "Switch user...";
			this.linkSwitchUser.Click += new System.EventHandler(this.linkSwitchUser_Click);
			// 
			// DlgConnect
			// 
			this.AcceptButton = this.btnConnect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(402, 365);
			this.Controls.Add(this.linkSwitchUser);
			this.Controls.Add(this.lblCurrentUser);
			this.Controls.Add(this.pnlProjectList);
			this.Controls.Add(this.connectTableLayout);
			this.Controls.Add(this.lblService);
			this.Controls.Add(this.lblProject);
			this.Controls.Add(this.lblSeparator);
			this.Controls.Add(this.btnFilter);
			this.Controls.Add(this.lblFilterInfo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = Resources.Icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgConnect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.connectTableLayout.ResumeLayout(false);
			this.connectTableLayout.PerformLayout();
			this.pnlProjectList.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
