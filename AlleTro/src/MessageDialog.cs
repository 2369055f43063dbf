/*
 * A modal message dialog with an icon, a message, an OK button and a don't-show-again check box.
 * The caller creates it, calls InitDialog with the text, shows it, and afterwards reads
 * GetReturnValue and GetDontShowAgain, which are set only when OK is clicked.
 */
using System;
using System.Windows.Forms;
using IfcViewer;
using AlleTro.Properties;


namespace AlleTro
{
    public partial class MessageDialog : Form
    {
        private ManagedDialogReturnValue _returnDialog;
        private bool _dontShowAgain;

        public MessageDialog()
        {
            InitializeComponent();

            string suffix = IconHelper.GetBigIconSuffix(this.Handle);
            var rm = Resources.ResourceManager;
            // Loads the icon variant whose resource name carries the size suffix; if no such
            // resource exists, the cast yields null and the box shows no image. StretchImage
            // scales the image to the 64 by 64 box.
            pictureBox1.Image = rm.GetObject("JaltaTra" + suffix) as System.Drawing.Image;
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;

        }

        public ManagedDialogReturnValue GetReturnValue()
        {
            return _returnDialog;
        }

        public bool GetDontShowAgain()
        {
            return _dontShowAgain;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // Adds the same extra window-class style bit as the importer form, keeping the
                // base styles.
                parms.ClassStyle = parms.ClassStyle | 0x200;
                return parms;
            }
        }

        private void Init()
        {
            Icon = Resources.JaltaTra_Icon;


            btn_Ok.Text = DNETViewerController.GetStringStatic("GUI_OK");

            cb_dontShowAgain.Text = DNETViewerController.GetStringStatic("GUI_DONT_SHOW_ME_THIS_AGAIN");
            cb_dontShowAgain.Checked = false;

        }


        public void InitDialog(string message)
        {
            // Init resets the check box to unchecked, so each InitDialog call starts from a
            // cleared choice.
            Init();

            lbl_MessageLabel.Text = message;
 
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Closing by any other means leaves both results at their defaults: false and the
            // enum's default value.
            _dontShowAgain = cb_dontShowAgain.Checked;

            _returnDialog = ManagedDialogReturnValue.OPTION_2;
            Close();
        }
    }
}
