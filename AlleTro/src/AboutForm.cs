/*
 * Builds the About dialog over the designer layout: the constructor replaces the designer's
 * placeholder texts with localized strings from the viewer controller, fills in the issue panel,
 * API, webservice and database versions, and swaps in a logo sized for the window. It then moves
 * each value label to just right of its caption, because the localized captions change width.
 * ProcessCmdKey lets ESC close the dialog.
 */
using System.Windows.Forms;
using AlleTro.Properties;
using IfcViewer;
using BCF_Manager;
using System.Drawing;


namespace AlleTro
{
    public partial class AboutForm : Form
    {
        /// <summary>
        /// Gap in pixels between the right edge of the widest caption and the left edge of the
        /// value labels.
        /// </summary>
        private const int distanceBetweenLabels = 5;

        public AboutForm(DNETViewerController viewer)
        {
            InitializeComponent();

            Text = viewer.GetString("GUI_ABOUT");
            groupBoxInformation.Text = Application.ProductName;

            string messageTemplate = viewer.GetString("INFO_VERSION_BUILD");
            lbl_Version.Text = string.Format(messageTemplate, VersionGlobals.commercialVersion, VersionGlobals.buildVersion.Substring(0, VersionGlobals.buildVersion.LastIndexOf('.')));
            lbl_Version.Text += DNETViewerController.GetFullBranchVersionString();
            lbl_Copyrights.Text = VersionGlobals.displayCopyRight + ". " + viewer.GetString("COPYRIGHT");

            // Retrieve icons
            string bigIconSuffix = IconHelper.GetBigIconSuffix(Handle);
            System.Resources.ResourceManager resources = Resources.ResourceManager;
            // The resource name is a fixed prefix plus a suffix chosen from this window's handle;
            // if no resource matches, the "as" cast yields null and the designer image is cleared.
            pictureBox1.Image = resources.GetObject("JaltaTra" + bigIconSuffix) as Image;

            // Stretching makes whichever icon size was loaded fill the 79x79 box set in the
            // designer.
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

            labelIssuePanelVersion.Text = viewer.GetString("AB_ISSUE_PANEL_VERSION");
            labelIssuePanelVersionValue.Text = Globals.GetAssemblyFileVersion();

            labelApiVersion.Text = viewer.GetString("AB_API_VERSION");
            labelApiVersionValue.Text = viewer.GetAPIVersionString();

            labelWebserviceVersion.Text = viewer.GetString("AB_WEBSERVICE_VERSION");
            // The connection state comes back as a fixed English phrase, compared ignoring case,
            // and is swapped for localized text; any other string is shown as it is.
            string webserviceValue = viewer.GetWSVersionString().ToLower() == "not connected" ? viewer.GetString("TEXT_NOT_CONNECTED") : viewer.GetWSVersionString();
            labelWebserviceVersionValue.Text = webserviceValue;

            labelDatabaseVersion.Text = viewer.GetString("AB_DATABASE_VERSION");
            string databaseValue = viewer.GetDBVersionString().ToLower() == "not connected" ? viewer.GetString("TEXT_NOT_CONNECTED") : viewer.GetDBVersionString();
            labelDatabaseVersionValue.Text = databaseValue;

            // Set values right
            int temp = System.Math.Max(labelIssuePanelVersion.Location.X + labelIssuePanelVersion.Width, labelApiVersion.Location.X + labelApiVersion.Width);
            // The caption labels are AutoSize, so their widths follow the localized text set
            // above. The top two value labels line up past the wider of the issue panel and API
            // captions: a caption at X 6 with width 101 ends at 107, so the values start at 112.
            labelIssuePanelVersionValue.Location = new Point(temp + distanceBetweenLabels, labelIssuePanelVersionValue.Location.Y);
            labelApiVersionValue.Location = new Point(temp + distanceBetweenLabels, labelApiVersionValue.Location.Y);

            // The webservice and database rows use the widest of all four captions, so they can
            // start further right than the top two rows.
            temp = System.Math.Max(
                labelIssuePanelVersion.Location.X + labelIssuePanelVersion.Width,
                System.Math.Max(
                    labelApiVersion.Location.X + labelApiVersion.Width,
                    System.Math.Max(
                        labelWebserviceVersion.Location.X + labelWebserviceVersion.Width,
                        labelDatabaseVersion.Location.X + labelDatabaseVersion.Width)));

            labelWebserviceVersionValue.Location = new Point(temp + distanceBetweenLabels, labelWebserviceVersionValue.Location.Y);
            labelDatabaseVersionValue.Location = new Point(temp + distanceBetweenLabels, labelDatabaseVersionValue.Location.Y);
        }

        // Allow to exit the dialog window by pressing ESC
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks ESC as handled, so it is not passed on to the focused control.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
