using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    /// <summary>
    /// The drop-down check image sizes for a DPI scale and the look of the flat tool buttons of
    /// the editors (hovered, pressed, left).
    /// </summary>
    public static partial class CommonUI
    {
        private static readonly Color ButtonHoverColor = Color.FromArgb(229, 241, 251);
        private static readonly Color ButtonPressedColor = Color.FromArgb(204, 228, 247);

        /// <summary>Check image margin for each DPI scale; scales not listed get none.</summary>
        public static Padding GetDropDownCheckImageMarginDifferentScaling(float scale)
        {
            if (scale == 1.75f)
                return new Padding(-1, 0, 0, 0);
            if (scale == 2f)
                return new Padding(-2, 0, 0, 0);
            return Padding.Empty;
        }

        /// <summary>Width in pixels of the check image column for each DPI scale; 0 for scales not listed.</summary>
        public static int GetDropDownCheckImageLeftWidthDifferentScaling(float scale)
        {
            if (scale == 1f)
                return 18;
            if (scale == 1.25f)
                return 24;
            if (scale == 1.5f || scale == 1.75f || scale == 2f)
                return 28;
            return 0;
        }

        public static void Button_MouseHover(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null && button.Enabled)
                button.BackColor = ButtonHoverColor;
        }

        public static void Button_MouseDown(object sender, MouseEventArgs e)
        {
            var button = sender as Button;
            if (button != null && button.Enabled && e.Button == MouseButtons.Left)
                button.BackColor = ButtonPressedColor;
        }

        public static void Button_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
                button.BackColor = SystemColors.Control;
        }

        /// <summary>Back to the hover look; the focus goes back to the control the button works on.</summary>
        public static void Button_MouseUp(object sender, MouseEventArgs e, Control focusTarget)
        {
            var button = sender as Button;
            if (button != null)
                button.BackColor = button.ClientRectangle.Contains(e.Location) ? ButtonHoverColor : SystemColors.Control;
            focusTarget?.Focus();
        }
    }
}
