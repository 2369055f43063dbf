/*
 * Paints a 2-pixel grey line over the middle third of the width, two pixels below
 * SplitterDistance; with Width 300 it spans x 100 to 200.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    internal class SplitPanelContainer : SplitContainer
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            var pen = new Pen(ColorTranslator.FromHtml("#FFb3b3b3"));
            pen.Width = 2.0f;
            e.Graphics.DrawLine(pen, Width / 3, SplitterDistance + 2, Width / 3 * 2, SplitterDistance + 2);
        }
    }
}
