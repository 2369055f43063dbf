using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    public partial class PrivivexGroupBoxCustomControl : GroupBox
    {
        private Color _borderColor = Color.LightGray;
        private int _labelBorderSpacing = 5;

        /// <summary>
        /// Group box that draws only its caption and a single line to the caption's right, instead
        /// of the standard frame.
        /// </summary>
        public PrivivexGroupBoxCustomControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or Sets the color of the top border.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or Sets the color of the top border.")]
        public Color BorderColor
        {
            set { this._borderColor = value; }
            get { return this._borderColor; }
        }

        /// <summary>
        /// Gets or Sets the spacing between the GroupBox label and the top border.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or Sets the spacing between the GroupBox label and the top border.")]
        public int LabelBorderSpacing
        {
            set { this._labelBorderSpacing = value; }
            get { return this._labelBorderSpacing; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            ChangeBorder(pe);
        }

        private void ChangeBorder(PaintEventArgs pe)
        {
            var gfx = pe.Graphics;
            // Clearing wipes out everything base.OnPaint drew, so only the line and caption below
            // remain.
            gfx.Clear(this.BackColor);

            SizeF strSize = gfx.MeasureString(this.Text, this.Font);
            // Convert.ToInt32 rounds to the nearest whole number. It does not truncate.
            int width = Convert.ToInt32(strSize.Width);
            int height = Convert.ToInt32(strSize.Height);

            //Custom Border Drawing
            Pen borderPen = new Pen(_borderColor); // Get the border color
            Brush textBrush = this.Enabled ? new SolidBrush(this.ForeColor) : SystemBrushes.GrayText; // Get the Label color

            //Draw the top border line
            Point startPoint = new Point(width + this.Margin.Left + _labelBorderSpacing, height / 2);
            Point endpoint = new Point(this.Width - this.Margin.Right, height / 2);
            gfx.DrawLine(borderPen, startPoint, endpoint);

            //Draw the label
            gfx.DrawString(Text, Font, textBrush, new Point(this.Margin.Left, 0));
        }
    }
}
