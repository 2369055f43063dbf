/*
 * Provides a flat, text-less button that draws its own one-pixel border while the mouse is over it
 * or in the designer, and suppresses focus cues while hovered. NativeConstants holds Win32
 * mouse-activation message and reply codes as constants; its private constructor prevents
 * instances.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    internal sealed class NativeConstants
    {
        /// <summary>
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/ms646244.aspx
        /// </summary>
        internal const uint WM_MOUSEACTIVATE = 0x0021;

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ms646243.aspx
        /// </summary>
        internal const uint MA_ACTIVATE = 1;

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ms646243.aspx
        /// </summary>
        internal const uint MA_ACTIVATEANDEAT = 2;

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ms646243.aspx
        /// </summary>
        internal const uint MA_NOACTIVATE = 3;

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/ms646243.aspx
        /// </summary>
        internal const uint MA_NOACTIVATEANDEAT = 4;

        private NativeConstants()
        {
        }
    }

    internal class ToolButton : Button
    {
        private bool ShowBorder { get; set; }

        public ToolButton()
        {
            // A zero BorderSize removes the built-in flat border, so the rectangle from OnPaint is
            // the only one; BorderColor still supplies that rectangle's color.
            FlatAppearance.BorderSize = 0;
            FlatAppearance.BorderColor = Color.FromArgb(86, 157, 229);
            FlatAppearance.CheckedBackColor = Color.FromArgb(217, 235, 252);
            FlatAppearance.MouseDownBackColor = Color.FromArgb(217, 235, 252);
            FlatAppearance.MouseOverBackColor = Color.FromArgb(235, 244, 252);
            FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// Focus cues are hidden while hovered, so the focus rectangle does not show together with
        /// the hover border.
        /// </summary>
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignMode || ShowBorder)
            {
                Pen borderPen = new Pen(FlatAppearance.BorderColor, 1);
                // One less than the size keeps the right and bottom edges inside the control; a 24
                // by 24 button gets a rectangle ending at 23.
                Rectangle borderRectangle = new Rectangle(0, 0, Size.Width - 1, Size.Height - 1);
                e.Graphics.DrawRectangle(borderPen, borderRectangle);
            }
        }

        /// <summary>
        /// Text always reads empty and any assigned value is dropped, and it is hidden from the
        /// property grid, so the button shows no caption.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return string.Empty;
            }
            set
            {
                base.Text = string.Empty;
            }
        }

        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get => base.TextAlign;
            set => base.TextAlign = value;
        }
    }
}
