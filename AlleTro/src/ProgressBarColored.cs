/*
 * Progress bar that paints itself: the standard bar background when visual styles are supported,
 * then a vertical gradient from ForeColor to BackColor whose width follows the current value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace AlleTro
{
    public class ProgressBarColored : ProgressBar
    {
        public ProgressBarColored()
        {
            // UserPaint makes the control call OnPaint; double buffering reduces flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                LinearGradientBrush brush = null;
                Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);
                // With Minimum 0, Maximum 200 and Value 50 the fraction is 0.25, so a
                // 100-pixel-wide bar gets a 23-pixel fill inset by one pixel.
                double scaleFactor = ((double)Value - (double)Minimum) / ((double)Maximum - (double)Minimum);
                if (ProgressBarRenderer.IsSupported)
                    ProgressBarRenderer.DrawHorizontalBar(e.Graphics, rec);
                rec.Width = (int)((rec.Width * scaleFactor) - 2);
                rec.Height -= 2;
                if(rec.Width > 0 && rec.Height > 0)
                {
                    brush = new LinearGradientBrush(rec, this.ForeColor, this.BackColor, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(brush, 1, 1, rec.Width, rec.Height);
                }
                
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
