/*
 * Draws a one-pixel frame, plus a divider before the drop-down button, over the standard combo
 * box. The frame is painted after each WM_PAINT the base control handles. It uses FocusColor while
 * the control is focused and BorderColor otherwise, and focus changes invalidate the control so
 * the color switches. Hovering sets ShowBorder, which turns off focus cues.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    public class CustomComboBox : ComboBox
    {
        private const int WM_PAINT = 0xF;

        public Color BorderColor { get; set; }

        public Color FocusColor { get; set; }

        private bool ShowBorder { get; set; }

        /// <summary>
        /// Read from the system scroll-arrow width when the control is constructed, and used as the
        /// drop-down button's width.
        /// </summary>
        private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

        public CustomComboBox()
        {
            BorderColor = Color.FromArgb(122, 122, 122);
            FocusColor = Color.FromArgb(0, 120, 215);
        }
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics graphics = Graphics.FromHwnd(Handle))
                {
                    using (Pen pen = new Pen(Focused ? FocusColor : BorderColor, 1))
                    {
                        graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                        // Popup style shifts the divider one pixel left. With Width 120 and a
                        // 17-pixel arrow width, it sits at x 103, or at 102 for Popup.
                        int ButtonBorderSize = FlatStyle == FlatStyle.Popup ? 1 : 0;
                        graphics.DrawLine(pen, Width - buttonWidth - ButtonBorderSize, 0, Width - buttonWidth - ButtonBorderSize, Height);
                    }
                }
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override bool ShowFocusCues
        {
            get => !ShowBorder;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ShowBorder = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ShowBorder = false;
        }
    }
}
