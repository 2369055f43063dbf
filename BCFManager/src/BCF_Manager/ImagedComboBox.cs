using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// Owner-drawn combo box of the issue dialog's labels: items carry their own images and are drawn
    /// by the dialog's DrawItem handler; the item height follows the neighbouring combo boxes.
    /// </summary>
    public class ImagedComboBox : ComboBox
    {
        /// <summary>CreateControlsInstance made callable from the dialog that builds the combo box.</summary>
        public Control.ControlCollection CreateControlsInstancePublic()
        {
            return CreateControlsInstance();
        }

        public void SetItemheight(int height)
        {
            if (height > 0) ItemHeight = height;
        }
    }
}
