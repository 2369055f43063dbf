using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    internal partial class DlgIssue
    {
        /// <summary>Draws the light grey border (borderColor) around the dialog's section panels.</summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            if (sender is Control panel)
            {
                using (Pen pen = new Pen(borderColor, 1))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, panel.Width - 1, panel.Height - 1);
                }
            }
        }
    }
}
