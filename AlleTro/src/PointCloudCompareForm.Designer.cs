using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    partial class PointCloudCompareForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gb_Settings = new GroupBox();
            this.lbl_Threshold = new Label();
            this.nud_Threshold = new NumericUpDown();
            this.lbl_Tolerance = new Label();
            this.nud_Tolerance = new NumericUpDown();
            this.btn_Compare = new Button();
            this.gb_Results = new GroupBox();
            this.lbl_Match = new Label();
            this.lbl_MatchValue = new Label();
            this.lbl_NoMatch = new Label();
            this.lbl_NoMatchValue = new Label();
            this.lbl_Intersect = new Label();
            this.lbl_IntersectValue = new Label();
            this.cb_ShowColors = new CheckBox();
            this.btn_Clear = new Button();
            this.btn_Close = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Tolerance)).BeginInit();
            this.gb_Settings.SuspendLayout();
            this.gb_Results.SuspendLayout();
            this.SuspendLayout();
            //
            // gb_Settings
            //
            this.gb_Settings.Controls.Add(this.lbl_Threshold);
            this.gb_Settings.Controls.Add(this.nud_Threshold);
            this.gb_Settings.Controls.Add(this.lbl_Tolerance);
            this.gb_Settings.Controls.Add(this.nud_Tolerance);
            this.gb_Settings.Controls.Add(this.btn_Compare);
            this.gb_Settings.Location = new Point(12, 12);
            this.gb_Settings.Name = "gb_Settings";
            this.gb_Settings.Size = new Size(300, 110);
            this.gb_Settings.Text = "Compare";
            //
            // lbl_Threshold
            //
            this.lbl_Threshold.AutoSize = true;
            this.lbl_Threshold.Location = new Point(10, 26);
            this.lbl_Threshold.Name = "lbl_Threshold";
            this.lbl_Threshold.Text = "Threshold (mm)";
            //
            // nud_Threshold
            //
            this.nud_Threshold.Location = new Point(150, 22);
            this.nud_Threshold.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nud_Threshold.Name = "nud_Threshold";
            this.nud_Threshold.Size = new Size(138, 20);
            this.nud_Threshold.TabIndex = 0;
            this.nud_Threshold.Value = new decimal(new int[] { 50, 0, 0, 0 });
            //
            // lbl_Tolerance
            //
            this.lbl_Tolerance.AutoSize = true;
            this.lbl_Tolerance.Location = new Point(10, 52);
            this.lbl_Tolerance.Name = "lbl_Tolerance";
            this.lbl_Tolerance.Text = "Tolerance (mm)";
            //
            // nud_Tolerance
            //
            this.nud_Tolerance.Location = new Point(150, 48);
            this.nud_Tolerance.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nud_Tolerance.Name = "nud_Tolerance";
            this.nud_Tolerance.Size = new Size(138, 20);
            this.nud_Tolerance.TabIndex = 1;
            this.nud_Tolerance.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // btn_Compare
            //
            this.btn_Compare.Location = new Point(202, 76);
            this.btn_Compare.Name = "btn_Compare";
            this.btn_Compare.Size = new Size(86, 24);
            this.btn_Compare.TabIndex = 2;
            this.btn_Compare.Text = "Compare";
            this.btn_Compare.UseVisualStyleBackColor = true;
            this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
            //
            // gb_Results
            //
            this.gb_Results.Controls.Add(this.lbl_Match);
            this.gb_Results.Controls.Add(this.lbl_MatchValue);
            this.gb_Results.Controls.Add(this.lbl_NoMatch);
            this.gb_Results.Controls.Add(this.lbl_NoMatchValue);
            this.gb_Results.Controls.Add(this.lbl_Intersect);
            this.gb_Results.Controls.Add(this.lbl_IntersectValue);
            this.gb_Results.Location = new Point(12, 130);
            this.gb_Results.Name = "gb_Results";
            this.gb_Results.Size = new Size(300, 96);
            this.gb_Results.Text = "Results (points)";
            //
            // result labels
            //
            this.lbl_Match.AutoSize = true;
            this.lbl_Match.Location = new Point(10, 24);
            this.lbl_Match.Name = "lbl_Match";
            this.lbl_Match.Text = "Match";
            this.lbl_MatchValue.Location = new Point(150, 24);
            this.lbl_MatchValue.Name = "lbl_MatchValue";
            this.lbl_MatchValue.Size = new Size(138, 16);
            this.lbl_MatchValue.TextAlign = ContentAlignment.TopRight;
            this.lbl_NoMatch.AutoSize = true;
            this.lbl_NoMatch.Location = new Point(10, 46);
            this.lbl_NoMatch.Name = "lbl_NoMatch";
            this.lbl_NoMatch.Text = "No match";
            this.lbl_NoMatchValue.Location = new Point(150, 46);
            this.lbl_NoMatchValue.Name = "lbl_NoMatchValue";
            this.lbl_NoMatchValue.Size = new Size(138, 16);
            this.lbl_NoMatchValue.TextAlign = ContentAlignment.TopRight;
            this.lbl_Intersect.AutoSize = true;
            this.lbl_Intersect.Location = new Point(10, 68);
            this.lbl_Intersect.Name = "lbl_Intersect";
            this.lbl_Intersect.Text = "Intersect";
            this.lbl_IntersectValue.Location = new Point(150, 68);
            this.lbl_IntersectValue.Name = "lbl_IntersectValue";
            this.lbl_IntersectValue.Size = new Size(138, 16);
            this.lbl_IntersectValue.TextAlign = ContentAlignment.TopRight;
            //
            // cb_ShowColors
            //
            this.cb_ShowColors.AutoSize = true;
            this.cb_ShowColors.Location = new Point(14, 236);
            this.cb_ShowColors.Name = "cb_ShowColors";
            this.cb_ShowColors.TabIndex = 3;
            this.cb_ShowColors.Text = "Show compare colors";
            this.cb_ShowColors.UseVisualStyleBackColor = true;
            this.cb_ShowColors.CheckedChanged += new System.EventHandler(this.cb_ShowColors_CheckedChanged);
            //
            // btn_Clear
            //
            this.btn_Clear.Location = new Point(130, 264);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new Size(86, 24);
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            //
            // btn_Close
            //
            this.btn_Close.Location = new Point(226, 264);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(86, 24);
            this.btn_Close.TabIndex = 5;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            //
            // PointCloudCompareForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 300);
            this.Controls.Add(this.gb_Settings);
            this.Controls.Add(this.gb_Results);
            this.Controls.Add(this.cb_ShowColors);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointCloudCompareForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.PointCloudCompareForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Tolerance)).EndInit();
            this.gb_Settings.ResumeLayout(false);
            this.gb_Settings.PerformLayout();
            this.gb_Results.ResumeLayout(false);
            this.gb_Results.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupBox gb_Settings;
        private Label lbl_Threshold;
        private NumericUpDown nud_Threshold;
        private Label lbl_Tolerance;
        private NumericUpDown nud_Tolerance;
        private Button btn_Compare;
        private GroupBox gb_Results;
        private Label lbl_Match;
        private Label lbl_MatchValue;
        private Label lbl_NoMatch;
        private Label lbl_NoMatchValue;
        private Label lbl_Intersect;
        private Label lbl_IntersectValue;
        private CheckBox cb_ShowColors;
        private Button btn_Clear;
        private Button btn_Close;
    }
}
