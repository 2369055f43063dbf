/*
 * Shows a modal settings dialog that loads saved values into its controls, lets the user edit the
 * contact email, proxy details and interface language, and writes them back. ShowForm is the entry
 * point: it rereads settings, fills the fields, hides the zoom and view groups, shrinks the form,
 * fills the language list, then shows the dialog and saves only when it was not cancelled. The OK
 * button pushes the edited fields into the shared settings through SettingsHelper before the
 * dialog closes, so that save persists them. Language changes are handled at once in the combo box
 * handler, which may import a chosen text file as the custom language and saves settings itself.
 */
using BCF_Manager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// Most state lives in Globals rather than in this form; the dialog reads it in ShowForm and
    /// writes it back through SettingsHelper and Globals.SaveSettings.
    /// </summary>
    internal class DlgSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns toolTip1, which is created with this container, so Dispose releases it through
        /// components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TextBox tb_Email;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.CheckBox chckProxy;
        private System.Windows.Forms.CheckBox chkKeepProjection;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpZoomTo;
        private GroupBox grpAdvProxy;
        private Button btnTestConnect;
        private TextBox txtProxyPort;
        private Label lblProxyPort;
        private TextBox txtProxyPassword;
        private TextBox txtProxyName;
        private TextBox txtProxyServer;
        private Label lblProxyPassword;
        private Label lblProxyName;
        private Label lblProxyHost;
        private GroupBox grpViewName;
        private CheckBox chkStayInOrtho;
        private Label lblZoomToExplanation;
        private Label lblViewName;
        private TextBox txtViewName;
        private Label lblViewExtensionExplanation;
        private GroupBox grpSystem;
        private ComboBox cmbLanguages;
        private OpenFileDialog openFileImportLanguage;
        private Label lblLanguage;
        private Label lblProxy;
        private Label lblAssignedToExplanation;
        private CheckBox chkProxyEnabled;
        private CheckBox chkAllowStatisticsTracking;
        private ComboBox cmbCoordinateBase;
        private Label lblCoordinateBase;

        /// <summary>
        /// Overwrites the designer's fixed texts with localized strings looked up by key; it needs
        /// InitializeComponent to have created the controls first.
        /// </summary>
        public void TranslateCaptions()
        {
            //expand strings for translation
            this.Text = Globals.GUI_JALTATRA_BCF_MANAGER + " - " + PRIVIVEX.Localization.GetText(Globals.GUI_SETTINGS);

            // connection settings
            lblEmail.Text = PRIVIVEX.Localization.GetText(Globals.STNG_EMAIL);
            lblAssignedToExplanation.Text = PRIVIVEX.Localization.GetText(Globals.STNG_EMAIL_NOTE);

            grpZoomTo.Text = PRIVIVEX.Localization.GetText(Globals.GUI_STNG_GROUP_ZOOMTO);
            chkStayInOrtho.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_STAY_ORTHO);
            lblZoomToExplanation.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ZOOM_PROJECTION_MODE_EXPLANATION);

            grpViewName.Text = PRIVIVEX.Localization.GetText(Globals.GUI_STNG_VIEW);
            lblViewName.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_VIEW_EXTENSION);
            lblViewExtensionExplanation.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_VIEW_EXPLANATION);


            // proxy
            grpAdvProxy.Text = PRIVIVEX.Localization.GetText(Globals.STNG_PROXY_SERVER);
            chkProxyEnabled.Text = PRIVIVEX.Localization.GetText(Globals.STNG_ENABLE_PROXY_SERVER);
            lblProxyHost.Text = PRIVIVEX.Localization.GetText(Globals.STNG_ADDRESS);
            lblProxyPort.Text = PRIVIVEX.Localization.GetText(Globals.STNG_PORT);
            lblProxyName.Text = PRIVIVEX.Localization.GetText(Globals.STNG_USERNAME);
            lblProxyPassword.Text = PRIVIVEX.Localization.GetText(Globals.STNG_PASSWORD);
            btnTestConnect.Text = PRIVIVEX.Localization.GetText(Globals.STNG_TEST);
            lblProxy.Text = PRIVIVEX.Localization.GetText(Globals.STNG_PROXY_NOTE);



            // system
            grpSystem.Text = PRIVIVEX.Localization.GetText(Globals.GUI_GRP_SYSTEM);
            lblLanguage.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_LANGUAGE);
            chkAllowStatisticsTracking.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ALLOWSTATISTICSTRACKING);


            // Button
            chkKeepProjection.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_PROJECTION_MODE);
            btnOK.Text = PRIVIVEX.Localization.GetText(Globals.GUI_OK);
            btnCancel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CANCEL);

            lblCoordinateBase.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_COORDINATE_BASE);


            // The tooltip text passes a second argument to GetText with the key, the same address
            // constant that btnTestConnect_Click tests against.
            toolTip1.SetToolTip(btnTestConnect, PRIVIVEX.Localization.
                GetText(Globals.GUI_TLTP_TEST_CONNECTION, Globals.TEXT_EMPTY_JALTATRA_ADDRESS));
        }

        /// <summary>
        /// InitializeComponent must run before TranslateCaptions, otherwise the label and button
        /// fields are still null.
        /// </summary>
        public DlgSettings()
        {
            //
            // Required for Windows Forms Designer support
            //
            this.InitializeComponent();
            TranslateCaptions();

            //need to set icon here
            Icon = BcfManagerResources.Resources.Icon;
        }

        /// <summary>
        /// Runs on every selection change, including the one ShowForm makes when it fills the list.
        /// Picking the custom entry while another language is active opens a file dialog; a
        /// cancelled dialog or a failed import puts the combo back to the previous language name.
        /// Any other different code becomes Globals.sLanguage after a notice, and settings are
        /// saved at once, so Cancel on the dialog does not undo a language change.
        /// </summary>
        private void cmbLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string prevLanguage = Globals.sLanguage;
                string prevLanguageIndex = SettingsLanguage.GetLanguageName(prevLanguage);
                string lng = SettingsLanguage.GetLanguageCode(cmbLanguages.Text);

                // Only the switch into custom asks for a file; choosing custom while it is already
                // the active language skips the import.
                if (!String.IsNullOrEmpty(lng) && !prevLanguage.Equals("custom") && lng.Equals("custom"))
                {
                    if (openFileImportLanguage.ShowDialog() == DialogResult.OK)
                    {
                        // importing language
                        if (!ImportLanguage(openFileImportLanguage.FileName))
                        {
                            // Setting Text on the drop-down list can raise this handler again
                            // before lng is reset on the next line.
                            cmbLanguages.Text = prevLanguageIndex;
                            lng = prevLanguage;
                        }
                    }
                    else
                    {
                        cmbLanguages.Text = prevLanguageIndex;
                        lng = prevLanguage;
                    }
                }


                // After a successful import ImportLanguage has already set Globals.sLanguage to
                // "custom", but prevLanguage still holds the old code, so "custom" differs from it
                // and the notice is shown.
                if (!String.IsNullOrEmpty(lng) && !lng.Equals(prevLanguage))
                {
                    MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_LANGUAGE_HAS_CHANGED_HOST), Globals.GUI_JALTATRA_BCF_MANAGER,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Globals.sLanguage = lng;
                }

                Globals.SaveSettings();
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns Cancel when the dialog is cancelled and OK otherwise; settings are reread first
        /// so the fields show the saved values rather than any left from an earlier showing.
        /// </summary>
        public DialogResult ShowForm()
        {
            DialogResult retVal = DialogResult.OK;

            Globals.ReadSettings();

            //check if assigned email needs to be filled out
            InitializeUserFields();
            // Setting tb_Email.Text raises TextChanged only when the text actually changes, so the
            // OK state is set here as well.
            if (tb_Email.Text.Trim().Equals("")) 
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;
            }

            chkStayInOrtho.Checked = false; //don't see when this will become relevant to the users
            grpZoomTo.Visible = false;
            grpViewName.Visible = false;
            // Shrinks the form by the vertical gap from the zoom group to the proxy group; with
            // the designer positions that is 271 - 82 = 189 pixels. The proxy group, system group
            // and bottom controls are anchored to the bottom, so they move up by that amount and
            // fill the space of the two hidden groups.
            this.Height = (this.Height - (grpAdvProxy.Location.Y - grpZoomTo.Location.Y));
            chkAllowStatisticsTracking.Visible = false;
            
            List<string> languages = new List<string>();
            int indexEnglish = 0;

            try
            {
                // If this throws, the empty catch below leaves languages empty and the check after
                // it shows the notice; if it returns null, the loop's Count access throws, is
                // swallowed, and the null check shows the notice.
                languages = SettingsLanguage.GetSortedApplicationLanguageNames();
                cmbLanguages.Items.Clear();
                cmbLanguages.Enabled = true;
                int selectedIndex = -1;

                for (int i = 0; i < languages.Count; i++)
                {
                    cmbLanguages.Items.Add(languages[i]);

                    if (languages[i].Equals("English"))
                    {
                        indexEnglish = i;
                    }

                    // The stored code is turned into its display name for matching; when no entry
                    // matches, English is selected, or the first entry when English is absent too,
                    // since indexEnglish starts at 0.
                    if (languages[i].Equals(SettingsLanguage.GetLanguageName(Globals.sLanguage)))
                    {
                        selectedIndex = i;
                    }
                }

                if (selectedIndex > -1)
                {
                    // Setting SelectedIndex raises cmbLanguages_SelectedIndexChanged, which saves
                    // settings and, if the chosen entry's code differs from Globals.sLanguage,
                    // shows the change notice.
                    cmbLanguages.SelectedIndex = selectedIndex;
                }
                else
                {
                    cmbLanguages.SelectedIndex = indexEnglish;
                }
            }
            catch (Exception) { }


            // there are no languages available, if english doesnt exists
            if (languages == null || languages.Count <= 0)
            {
                // This message will not be translated to any other language
                MessageBox.Show("There are no languages installed.", Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The OK button has DialogResult OK, so its click handler runs SetGlobalSettings
            // before ShowDialog returns; closing the window by its close box returns Cancel and
            // skips the save.
            if (ShowDialog() == DialogResult.Cancel)
            {
                retVal = DialogResult.Cancel;
            }
            else
            {
                Globals.SaveSettings();
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only when both the English reference file and the chosen file parse; then
        /// the chosen file is copied over custom.txt in the custom language folder, key differences
        /// are reported and Globals.sLanguage becomes "custom". A missing file or a parse failure
        /// shows an error and returns false; any exception returns false with no message.
        /// </summary>
        private bool ImportLanguage(string fileName)
        {
            if (File.Exists(fileName))
            {
                try
                {
                    Dictionary<string, string> defLang = new Dictionary<string, string>();
                    Dictionary<string, string> importedLang = new Dictionary<string, string>();


                    String[] strLang = new string[0];
                    // The English file is the reference for the key comparison; if it cannot be
                    // read, ReadAllLines throws and the catch returns false.
                    strLang = File.ReadAllLines(SettingsLanguage.DEFAULT_LANGUAGE_PATH + "en.txt");
                    bool defLangRead = PRIVIVEX.Localization.LoadText(ref strLang, ref defLang);

                    String[] strImportedLang = new string[0];
                    strImportedLang = File.ReadAllLines(fileName);
                    if (PRIVIVEX.Localization.LoadText(ref strImportedLang, ref importedLang) && defLangRead)
                    {
                        // missingKeys are English keys absent from the import, notFoundKeys are
                        // imported keys that English does not have.
                        List<string> missingKeys = KeysNotFoundInComparedLanguage(defLang, importedLang);
                        List<string> notFoundKeys = KeysNotFoundInComparedLanguage(importedLang, defLang);
                        if (!Directory.Exists(SettingsLanguage.CUSTOM_LANGUAGE_PATH))
                        {
                            Directory.CreateDirectory(SettingsLanguage.CUSTOM_LANGUAGE_PATH);
                        }
                        // The overwrite flag replaces any earlier custom import; the folder is
                        // created first because File.Copy does not create it.
                        File.Copy(fileName, SettingsLanguage.CUSTOM_LANGUAGE_PATH + "custom.txt", true);
                        // Key differences are only a warning; the import still succeeds.
                        KeysMissingOrNotFound(missingKeys, notFoundKeys);
                        Globals.sLanguage = "custom";
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.SETTINGS_IMPORT_LANGUAGE_INVALID_FILE),
                        Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch { return false; }
            }
            else
            {
                MessageBox.Show(PRIVIVEX.Localization.GetText(
                    Globals.SETTINGS_IMPORT_LANGUAGE_FILE_DOESNT_EXIST), Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Shows nothing when both lists are empty. Otherwise builds one warning: a title, then for
        /// each non-empty list its count, a label and up to keys_to_show sample keys, then a foot
        /// note ending in English.
        /// </summary>
        private void KeysMissingOrNotFound(List<string> missingKeys, List<string> notFoundKeys, uint keys_to_show = 5)
        {
            if (missingKeys.Count>0 || notFoundKeys.Count>0)
            {
                string msg = PRIVIVEX.Localization.GetText(Globals.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_TITLE)+"\n\n";
                if (missingKeys.Count>0)
                {
                    msg += missingKeys.Count.ToString()+" ";
                    msg += PRIVIVEX.Localization.GetText(Globals.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_MISSING) + "\n";
                    msg += GetSomeKeys(missingKeys, keys_to_show);
                }
                if (notFoundKeys.Count > 0)
                {
                    msg += notFoundKeys.Count.ToString() + " ";
                    msg += PRIVIVEX.Localization.GetText(Globals.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_NOT_FOUND) + "\n";
                    msg += GetSomeKeys(notFoundKeys, keys_to_show);
                }
                msg += PRIVIVEX.Localization.GetText(Globals.SETTINGS_IMPORT_LANGUAGE_REVIEW_KEYS_FOOT_NOTE)+" English";
                MessageBox.Show(msg, Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lists the first max_number keys as dash lines and adds an ellipsis line when more
        /// remain; for example 7 keys with max 5 give five lines plus "...", while 3 keys give
        /// three lines and no ellipsis. A blank line always closes the block.
        /// </summary>
        private string GetSomeKeys(List<string> keys, uint max_number)
        {
            string list = "";

            uint numOfKeys = keys.Count < max_number ? (uint)keys.Count : max_number;
            for (int i=0; i<numOfKeys;i++)
            {
                list += "- "+keys[i]+"\n";
            }

            if (keys.Count > numOfKeys)
            {
                list += "...\n";
            }
            list += "\n";
            return list;
        }

        /// <summary>
        /// Checks what keys are present in Language but not in the comparedLanguage.
        /// The keys in case length is greater than 0 are not available in comparedLanguage
        /// </summary>
        private List<string> KeysNotFoundInComparedLanguage(Dictionary<string, string> language, 
            Dictionary<string, string> comparedLanguage)
        {
            List<string> missingKeys = new List<string>();

            foreach(var member in language)
            {
                // Example: language with keys a, b, c against comparedLanguage with a and c yields
                // [b]; values are not compared.
                if (!comparedLanguage.ContainsKey(member.Key))
                {
                    missingKeys.Add(member.Key);
                }
            }

            return missingKeys;
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            SetGlobalSettings();
        }

        /// <summary>
        /// Keeps OK disabled while the email is blank or whitespace only, so the dialog cannot be
        /// confirmed without it.
        /// </summary>
        private void tb_Email_TextChanged(object sender, EventArgs e)
        {
            if (tb_Email.Text.Trim().Equals(""))
            {
                btnOK.Enabled = false;
                return;
            }
            btnOK.Enabled = true;
        }

        private void InitializeUserFields()
        {
            // Fields are filled from Globals as ShowForm left them after ReadSettings.
            tb_Email.Text = Globals.mWS_Params.User_email_OFFLINE;
            txtProxyServer.Text = Globals.sProxyServer;
            txtProxyPort.Text = Globals.iProxyPort.ToString();
            txtProxyName.Text = Globals.sProxyName;
            txtProxyPassword.Text = Globals.sProxyPass;
            chkProxyEnabled.Checked = Globals.bProxyEnabled;
            // Called directly because assigning Checked raises CheckedChanged only when the value
            // changes, and the field states must follow the loaded value either way.
            EnableDisableProxy();
            chckProxy.Checked = Globals.bProxyUse;
        }

        /// <summary>
        /// The email is trimmed and lowercased; the port is passed on as the raw text.
        /// </summary>
        private void SetGlobalSettings()
        {
            SettingsHelper.SetConnectionSettings(tb_Email.Text.Trim().ToLower(), txtProxyServer.Text, txtProxyPort.Text, txtProxyName.Text, txtProxyPassword.Text, chkProxyEnabled.Checked);
        }

        /// <summary>
        /// Swallows every key except digits and the character code 8, so typed text stays numeric;
        /// pasted text is not filtered by a key handler.
        /// </summary>
        private void txtProxyPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && ((int)e.KeyChar) != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores the typed values through SetGlobalSettings, then rebuilds the data model's proxy
        /// from Globals before testing, so the test reads back what was just stored.
        /// </summary>
        private void btnTestConnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Stays -1 when any step throws, which leads to the default branch after the exception
            // is handled.
            int returnCode = -1;
            try
            {
                SetGlobalSettings();
                Globals.mDataModel.ClearProxy();
                Globals.mDataModel.SetProxy(Globals.sProxyServer, (uint)Globals.iProxyPort, Globals.sProxyName, Globals.sProxyPass);
                // ForceProxy is applied only when Globals.bProxyUse is set, on top of the proxy
                // set just before.
                if (Globals.bProxyUse)
                    Globals.mDataModel.ForceProxy(Globals.sProxyServer, (uint)Globals.iProxyPort, Globals.sProxyName, Globals.sProxyPass);

                returnCode = Globals.mDataModel.TestConnection(Globals.TEXT_EMPTY_JALTATRA_ADDRESS);
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex);
            }

            // The cursor is reset before any message box so it is not left busy while a message
            // waits.
            Cursor.Current = Cursors.Default;

            // 0 reports success, 2 shows the authentication message, and every other code shows
            // the generic connection failure.
            switch (returnCode)
            {
                case 0:
                    {
                        System.Windows.Forms.MessageBox.Show(
                            PRIVIVEX.Localization.GetText(Globals.TEXT_CONNECT_TEXT_OK),
                            Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                case 2:
                    {
                        System.Windows.Forms.MessageBox.Show(
                            PRIVIVEX.Localization.GetText(Globals.TEXT_COULD_NOT_CONNECT_AUTH_1),
                            Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                default:
                    {
                        System.Windows.Forms.MessageBox.Show(
                            PRIVIVEX.Localization.GetText(Globals.ERROR_JALTATRA_CONNECT_JOIN),
                            Globals.GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
            }
        }

        private void chkStayInOrtho_Clicked(object sender, EventArgs e)
        {
            // The explanation label is shown only while the box is ticked.
            lblZoomToExplanation.Visible = chkStayInOrtho.Checked;

        }
        private void chkAllowStatisticsTracking_Click(object sender, EventArgs e)
        {
  
        }

        private void chkProxyEnabled_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableProxy();
        }

        /// <summary>
        /// All proxy inputs and the test button follow chkProxyEnabled, so a connection test is
        /// only possible with the proxy enabled.
        /// </summary>
        private void EnableDisableProxy()
        {
            bool enabled = chkProxyEnabled.Checked;

            lblProxyHost.Enabled = enabled;
            txtProxyServer.Enabled = enabled;
            lblProxyPort.Enabled = enabled;
            txtProxyPort.Enabled = enabled;
            lblProxyName.Enabled = enabled;
            txtProxyName.Enabled = enabled;
            lblProxyPassword.Enabled = enabled;
            txtProxyPassword.Enabled = enabled;
            btnTestConnect.Enabled = enabled;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.lblAssignedToExplanation = new System.Windows.Forms.Label();
            this.tb_Email = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.chckProxy = new System.Windows.Forms.CheckBox();
            this.chkKeepProjection = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnTestConnect = new System.Windows.Forms.Button();
            this.grpZoomTo = new System.Windows.Forms.GroupBox();
            this.lblZoomToExplanation = new System.Windows.Forms.Label();
            this.chkStayInOrtho = new System.Windows.Forms.CheckBox();
            this.grpAdvProxy = new System.Windows.Forms.GroupBox();
            this.chkProxyEnabled = new System.Windows.Forms.CheckBox();
            this.lblProxy = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.txtProxyName = new System.Windows.Forms.TextBox();
            this.txtProxyServer = new System.Windows.Forms.TextBox();
            this.lblProxyPassword = new System.Windows.Forms.Label();
            this.lblProxyName = new System.Windows.Forms.Label();
            this.lblProxyHost = new System.Windows.Forms.Label();
            this.grpViewName = new System.Windows.Forms.GroupBox();
            this.lblViewExtensionExplanation = new System.Windows.Forms.Label();
            this.txtViewName = new System.Windows.Forms.TextBox();
            this.lblViewName = new System.Windows.Forms.Label();
            this.grpSystem = new System.Windows.Forms.GroupBox();
            this.chkAllowStatisticsTracking = new System.Windows.Forms.CheckBox();
            this.cmbLanguages = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.openFileImportLanguage = new System.Windows.Forms.OpenFileDialog();
            this.lblCoordinateBase = new System.Windows.Forms.Label();
            this.cmbCoordinateBase = new System.Windows.Forms.ComboBox();
            this.grpSettings.SuspendLayout();
            this.grpZoomTo.SuspendLayout();
            this.grpAdvProxy.SuspendLayout();
            this.grpViewName.SuspendLayout();
            this.grpSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "btnOK";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(301, 594);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 50;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "btnCancel";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(387, 594);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 60;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpSettings
            // 
            this.grpSettings.AccessibleName = "grpSettings";
            this.grpSettings.Controls.Add(this.lblAssignedToExplanation);
            this.grpSettings.Controls.Add(this.tb_Email);
            this.grpSettings.Controls.Add(this.lblEmail);
            this.grpSettings.Location = new System.Drawing.Point(12, 6);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(454, 70);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.TabStop = false;
            // 
            // lblAssignedToExplanation
            // 
            this.lblAssignedToExplanation.AccessibleName = "lblAssignedToExplanation";
            this.lblAssignedToExplanation.BackColor = System.Drawing.Color.Transparent;
            this.lblAssignedToExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAssignedToExplanation.Location = new System.Drawing.Point(10, 45);
            this.lblAssignedToExplanation.Name = "lblAssignedToExplanation";
            this.lblAssignedToExplanation.Size = new System.Drawing.Size(434, 28);
            this.lblAssignedToExplanation.TabIndex = 11;
            this.lblAssignedToExplanation.Text = "A change will be effective when you create or open a new project.";
            // 
            // tb_Email
            // 
            this.tb_Email.AccessibleName = "tb_Email";
            this.tb_Email.Location = new System.Drawing.Point(136, 19);
            this.tb_Email.Margin = new System.Windows.Forms.Padding(12);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(305, 20);
            this.tb_Email.TabIndex = 10;
            this.tb_Email.TextChanged += new System.EventHandler(this.tb_Email_TextChanged);
            // 
            // lblEmail
            // 
            this.lblEmail.AccessibleName = "lblEmail";
            this.lblEmail.Location = new System.Drawing.Point(9, 21);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(120, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email";
            // 
            // chckProxy
            // 
            this.chckProxy.AccessibleName = "chckProxy";
            this.chckProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chckProxy.AutoSize = true;
            this.chckProxy.Location = new System.Drawing.Point(182, 598);
            this.chckProxy.Name = "chckProxy";
            this.chckProxy.Size = new System.Drawing.Size(101, 17);
            this.chckProxy.TabIndex = 30;
            this.chckProxy.Text = "Force use proxy";
            this.chckProxy.UseVisualStyleBackColor = true;
            this.chckProxy.Visible = false;
            // 
            // chkKeepProjection
            // 
            this.chkKeepProjection.AccessibleName = "chkKeepProjection";
            this.chkKeepProjection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkKeepProjection.Location = new System.Drawing.Point(12, 598);
            this.chkKeepProjection.Name = "chkKeepProjection";
            this.chkKeepProjection.Size = new System.Drawing.Size(237, 17);
            this.chkKeepProjection.TabIndex = 25;
            this.chkKeepProjection.Text = "Keep projection mode";
            this.chkKeepProjection.UseVisualStyleBackColor = true;
            this.chkKeepProjection.Visible = false;
            // 
            // btnTestConnect
            // 
            this.btnTestConnect.AccessibleName = "btnTestConnect";
            this.btnTestConnect.Location = new System.Drawing.Point(386, 178);
            this.btnTestConnect.Name = "btnTestConnect";
            this.btnTestConnect.Size = new System.Drawing.Size(55, 23);
            this.btnTestConnect.TabIndex = 10;
            this.btnTestConnect.Text = "Test";
            this.btnTestConnect.UseVisualStyleBackColor = true;
            this.btnTestConnect.Click += new System.EventHandler(this.btnTestConnect_Click);
            // 
            // grpZoomTo
            // 
            this.grpZoomTo.AccessibleName = "grpZoomTo";
            this.grpZoomTo.Controls.Add(this.cmbCoordinateBase);
            this.grpZoomTo.Controls.Add(this.lblCoordinateBase);
            this.grpZoomTo.Controls.Add(this.lblZoomToExplanation);
            this.grpZoomTo.Controls.Add(this.chkStayInOrtho);
            this.grpZoomTo.Location = new System.Drawing.Point(12, 82);
            this.grpZoomTo.Name = "grpZoomTo";
            this.grpZoomTo.Size = new System.Drawing.Size(454, 99);
            this.grpZoomTo.TabIndex = 1;
            this.grpZoomTo.TabStop = false;
            this.grpZoomTo.Text = "Zoom-to";
            // 
            // lblZoomToExplanation
            // 
            this.lblZoomToExplanation.AccessibleName = "lblZoomToExplanation";
            this.lblZoomToExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomToExplanation.Location = new System.Drawing.Point(10, 66);
            this.lblZoomToExplanation.Name = "lblZoomToExplanation";
            this.lblZoomToExplanation.Size = new System.Drawing.Size(434, 28);
            this.lblZoomToExplanation.TabIndex = 2;
            this.lblZoomToExplanation.Text = "To use the projection mode in the viewpoint, press Ctrl during zoom-to.";
            this.lblZoomToExplanation.Visible = false;
            // 
            // chkStayInOrtho
            // 
            this.chkStayInOrtho.AccessibleName = "chkStayInOrtho";
            this.chkStayInOrtho.Location = new System.Drawing.Point(12, 48);
            this.chkStayInOrtho.Name = "chkStayInOrtho";
            this.chkStayInOrtho.Size = new System.Drawing.Size(429, 17);
            this.chkStayInOrtho.TabIndex = 1;
            this.chkStayInOrtho.Text = "Stay in orthographic mode";
            this.chkStayInOrtho.UseVisualStyleBackColor = true;
            this.chkStayInOrtho.Click += new System.EventHandler(this.chkStayInOrtho_Clicked);
            // 
            // grpAdvProxy
            // 
            this.grpAdvProxy.AccessibleName = "grpAdvProxy";
            this.grpAdvProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAdvProxy.Controls.Add(this.chkProxyEnabled);
            this.grpAdvProxy.Controls.Add(this.lblProxy);
            this.grpAdvProxy.Controls.Add(this.btnTestConnect);
            this.grpAdvProxy.Controls.Add(this.txtProxyPort);
            this.grpAdvProxy.Controls.Add(this.lblProxyPort);
            this.grpAdvProxy.Controls.Add(this.txtProxyPassword);
            this.grpAdvProxy.Controls.Add(this.txtProxyName);
            this.grpAdvProxy.Controls.Add(this.txtProxyServer);
            this.grpAdvProxy.Controls.Add(this.lblProxyPassword);
            this.grpAdvProxy.Controls.Add(this.lblProxyName);
            this.grpAdvProxy.Controls.Add(this.lblProxyHost);
            this.grpAdvProxy.Location = new System.Drawing.Point(12, 271);
            this.grpAdvProxy.Name = "grpAdvProxy";
            this.grpAdvProxy.Size = new System.Drawing.Size(454, 215);
            this.grpAdvProxy.TabIndex = 3;
            this.grpAdvProxy.TabStop = false;
            this.grpAdvProxy.Text = "Proxy server";
            // 
            // chkProxyEnabled
            // 
            this.chkProxyEnabled.AccessibleName = "chkProxyEnabled";
            this.chkProxyEnabled.Location = new System.Drawing.Point(12, 22);
            this.chkProxyEnabled.Name = "chkProxyEnabled";
            this.chkProxyEnabled.Size = new System.Drawing.Size(429, 17);
            this.chkProxyEnabled.TabIndex = 0;
            this.chkProxyEnabled.Text = "Enable proxy server";
            this.chkProxyEnabled.UseVisualStyleBackColor = true;
            this.chkProxyEnabled.CheckedChanged += new System.EventHandler(this.chkProxyEnabled_CheckedChanged);
            // 
            // lblProxy
            // 
            this.lblProxy.AccessibleName = "lblProxy";
            this.lblProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxy.Location = new System.Drawing.Point(12, 48);
            this.lblProxy.Name = "lblProxy";
            this.lblProxy.Size = new System.Drawing.Size(429, 49);
            this.lblProxy.TabIndex = 1;
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(386, 100);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(55, 20);
            this.txtProxyPort.TabIndex = 5;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AccessibleName = "lblProxyPort";
            this.lblProxyPort.Location = new System.Drawing.Point(289, 103);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(91, 13);
            this.lblProxyPort.TabIndex = 4;
            this.lblProxyPort.Text = "Port";
            this.lblProxyPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.AccessibleName = "txtProxyPassword";
            this.txtProxyPassword.Location = new System.Drawing.Point(136, 152);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '•';
            this.txtProxyPassword.Size = new System.Drawing.Size(305, 20);
            this.txtProxyPassword.TabIndex = 9;
            // 
            // txtProxyName
            // 
            this.txtProxyName.AccessibleName = "txtProxyName";
            this.txtProxyName.Location = new System.Drawing.Point(136, 126);
            this.txtProxyName.Name = "txtProxyName";
            this.txtProxyName.Size = new System.Drawing.Size(305, 20);
            this.txtProxyName.TabIndex = 7;
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.AccessibleName = "txtProxyServer";
            this.txtProxyServer.Location = new System.Drawing.Point(136, 100);
            this.txtProxyServer.Name = "txtProxyServer";
            this.txtProxyServer.Size = new System.Drawing.Size(140, 20);
            this.txtProxyServer.TabIndex = 3;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.AccessibleName = "lblProxyPassword";
            this.lblProxyPassword.Location = new System.Drawing.Point(9, 155);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(120, 13);
            this.lblProxyPassword.TabIndex = 8;
            this.lblProxyPassword.Text = "Password";
            // 
            // lblProxyName
            // 
            this.lblProxyName.AccessibleName = "lblProxyName";
            this.lblProxyName.Location = new System.Drawing.Point(9, 129);
            this.lblProxyName.Name = "lblProxyName";
            this.lblProxyName.Size = new System.Drawing.Size(120, 13);
            this.lblProxyName.TabIndex = 6;
            this.lblProxyName.Text = "Username";
            // 
            // lblProxyHost
            // 
            this.lblProxyHost.AccessibleName = "lblProxyHost";
            this.lblProxyHost.Location = new System.Drawing.Point(9, 103);
            this.lblProxyHost.Name = "lblProxyHost";
            this.lblProxyHost.Size = new System.Drawing.Size(120, 13);
            this.lblProxyHost.TabIndex = 2;
            this.lblProxyHost.Text = "Address";
            // 
            // grpViewName
            // 
            this.grpViewName.AccessibleName = "grpViewName";
            this.grpViewName.Controls.Add(this.lblViewExtensionExplanation);
            this.grpViewName.Controls.Add(this.txtViewName);
            this.grpViewName.Controls.Add(this.lblViewName);
            this.grpViewName.Location = new System.Drawing.Point(12, 186);
            this.grpViewName.Name = "grpViewName";
            this.grpViewName.Size = new System.Drawing.Size(454, 81);
            this.grpViewName.TabIndex = 2;
            this.grpViewName.TabStop = false;
            this.grpViewName.Text = "3D View";
            // 
            // lblViewExtensionExplanation
            // 
            this.lblViewExtensionExplanation.AccessibleName = "lblViewExtensionExplanation";
            this.lblViewExtensionExplanation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewExtensionExplanation.Location = new System.Drawing.Point(10, 49);
            this.lblViewExtensionExplanation.Name = "lblViewExtensionExplanation";
            this.lblViewExtensionExplanation.Size = new System.Drawing.Size(434, 29);
            this.lblViewExtensionExplanation.TabIndex = 3;
            this.lblViewExtensionExplanation.Text = "When working with shared models each user needs to have his own extension";
            // 
            // txtViewName
            // 
            this.txtViewName.AccessibleName = "txtViewName";
            this.txtViewName.Location = new System.Drawing.Point(280, 24);
            this.txtViewName.MaxLength = 50;
            this.txtViewName.Name = "txtViewName";
            this.txtViewName.Size = new System.Drawing.Size(164, 20);
            this.txtViewName.TabIndex = 1;
            // 
            // lblViewName
            // 
            this.lblViewName.AccessibleName = "lblViewName";
            this.lblViewName.Location = new System.Drawing.Point(9, 27);
            this.lblViewName.Name = "lblViewName";
            this.lblViewName.Size = new System.Drawing.Size(267, 13);
            this.lblViewName.TabIndex = 0;
            this.lblViewName.Text = "View name extension";
            // 
            // grpSystem
            // 
            this.grpSystem.AccessibleName = "grpLanguage";
            this.grpSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpSystem.Controls.Add(this.chkAllowStatisticsTracking);
            this.grpSystem.Controls.Add(this.cmbLanguages);
            this.grpSystem.Controls.Add(this.lblLanguage);
            this.grpSystem.Location = new System.Drawing.Point(12, 494);
            this.grpSystem.Name = "grpSystem";
            this.grpSystem.Size = new System.Drawing.Size(453, 85);
            this.grpSystem.TabIndex = 4;
            this.grpSystem.TabStop = false;
            this.grpSystem.Text = "System";
            // 
            // chkAllowStatisticsTracking
            // 
            this.chkAllowStatisticsTracking.AccessibleName = "chkAllowStatisticsTracking";
            this.chkAllowStatisticsTracking.Location = new System.Drawing.Point(12, 53);
            this.chkAllowStatisticsTracking.Name = "chkAllowStatisticsTracking";
            this.chkAllowStatisticsTracking.Size = new System.Drawing.Size(429, 17);
            this.chkAllowStatisticsTracking.TabIndex = 11;
            this.chkAllowStatisticsTracking.Text = "Allow statistics tracking";
            this.chkAllowStatisticsTracking.UseVisualStyleBackColor = true;
            this.chkAllowStatisticsTracking.Click += new System.EventHandler(this.chkAllowStatisticsTracking_Click);
            // 
            // cmbLanguages
            // 
            this.cmbLanguages.AccessibleName = "cmbLanguages";
            this.cmbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguages.FormattingEnabled = true;
            this.cmbLanguages.Location = new System.Drawing.Point(280, 22);
            this.cmbLanguages.Name = "cmbLanguages";
            this.cmbLanguages.Size = new System.Drawing.Size(164, 21);
            this.cmbLanguages.TabIndex = 1;
            this.cmbLanguages.SelectedIndexChanged += new System.EventHandler(this.cmbLanguages_SelectedIndexChanged);
            // 
            // lblLanguage
            // 
            this.lblLanguage.AccessibleName = "lblLanguage";
            this.lblLanguage.Location = new System.Drawing.Point(9, 25);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(262, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Selected language";
            // 
            // openFileImportLanguage
            // 
            this.openFileImportLanguage.Filter = "JaltaTra language (*.txt)| *.txt";
            this.openFileImportLanguage.ReadOnlyChecked = true;
            this.openFileImportLanguage.ShowReadOnly = true;
            this.openFileImportLanguage.Title = "Import language";
            // 
            // lblCoordinateBase
            // 
            this.lblCoordinateBase.AccessibleName = "lblCoordinateBase";
            this.lblCoordinateBase.Location = new System.Drawing.Point(9, 22);
            this.lblCoordinateBase.Name = "lblCoordinateBase";
            this.lblCoordinateBase.Size = new System.Drawing.Size(267, 13);
            this.lblCoordinateBase.TabIndex = 3;
            this.lblCoordinateBase.Text = "Coordinate base for viewpoint creation";
            this.lblCoordinateBase.Visible = false;
            // 
            // cmbCoordinateBase
            // 
            this.cmbCoordinateBase.AccessibleName = "cmbCoordinateBase";
            this.cmbCoordinateBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCoordinateBase.FormattingEnabled = true;
            this.cmbCoordinateBase.Location = new System.Drawing.Point(280, 19);
            this.cmbCoordinateBase.Name = "cmbCoordinateBase";
            this.cmbCoordinateBase.Size = new System.Drawing.Size(164, 21);
            this.cmbCoordinateBase.Sorted = false;
            this.cmbCoordinateBase.TabIndex = 4;
            this.cmbCoordinateBase.Visible = false;
            // 
            // DlgSettings
            // 
            this.AccessibleName = "DlgSettings";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(478, 628);
            this.Controls.Add(this.chckProxy);
            this.Controls.Add(this.grpSystem);
            this.Controls.Add(this.grpViewName);
            this.Controls.Add(this.grpAdvProxy);
            this.Controls.Add(this.grpZoomTo);
            this.Controls.Add(this.chkKeepProjection);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = BcfManagerResources.Resources.Icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.grpZoomTo.ResumeLayout(false);
            this.grpAdvProxy.ResumeLayout(false);
            this.grpAdvProxy.PerformLayout();
            this.grpViewName.ResumeLayout(false);
            this.grpViewName.PerformLayout();
            this.grpSystem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
