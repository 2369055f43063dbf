using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    /// <summary>
    /// Start-up splash: a borderless window in the middle of the screen with the product name and
    /// version, shown by Program.ShowSplashForm on its own thread until the main form is ready.
    /// </summary>
    public partial class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();

            productLabel.Text = Application.ProductName;
            versionLabel.Text = "Version " + Application.ProductVersion;
            statusLabel.Text = "Starting...";
        }
    }
}
