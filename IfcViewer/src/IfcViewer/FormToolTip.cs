/*
 * A borderless, topmost WinForms window that stays out of the taskbar and does not take focus. It
 * is laid out as a header label above three name/value label rows. The labels are public, so
 * callers set their text directly; only the first two name labels get fixed text here. The form's
 * size after layout is recorded in the constructor so callers can read it back through
 * GetDefaultSize after AutoSize labels have grown the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IfcViewer
{
    public class FormToolTip : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label nameLabel1;
        public System.Windows.Forms.Label nameLabel2;
        public System.Windows.Forms.Label dataLabel2;
        public System.Windows.Forms.Label dataLabel1;
        public System.Windows.Forms.Label IfcObjectTypeLabel;
        public System.Windows.Forms.Label nameLabel3;
        public System.Windows.Forms.Label dataLabel3;

        Size DefaultSize;

        public FormToolTip()
        {
            // If InitializeComponent throws, the finally block disposes the half-built form before
            // the exception leaves the constructor.
            bool success = false;
            try
            {
                InitializeComponent();
                this.DefaultSize = this.Size;
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        public System.Drawing.Size GetDefaultSize()
        {
            return this.DefaultSize;
        }

        /// <summary>
        /// Returning true shows the form without activating it, so the window that had focus keeps
        /// it.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return true; }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            this.nameLabel1 = new System.Windows.Forms.Label();
            this.nameLabel2 = new System.Windows.Forms.Label();
            this.dataLabel1 = new System.Windows.Forms.Label();
            this.dataLabel2 = new System.Windows.Forms.Label();
            this.IfcObjectTypeLabel = new System.Windows.Forms.Label();
            this.nameLabel3 = new System.Windows.Forms.Label();
            this.dataLabel3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // nameLabel1
            // 
            this.nameLabel1.AutoSize = true;
            this.nameLabel1.Location = new System.Drawing.Point(8, 24);
            this.nameLabel1.Name = "nameLabel1";
            this.nameLabel1.Size = new System.Drawing.Size(31, 13);
            this.nameLabel1.TabIndex = 0;
            this.nameLabel1.Text = "Name";
            // 
            // nameLabel2
            // 
            this.nameLabel2.AutoSize = true;
            this.nameLabel2.Location = new System.Drawing.Point(8, 39);
            this.nameLabel2.Name = "nameLabel2";
            this.nameLabel2.Size = new System.Drawing.Size(35, 13);
            this.nameLabel2.TabIndex = 1;
            this.nameLabel2.Text = "Type";


            // 
            // nameLabel3
            // 
            this.nameLabel3.AutoSize = true;
            this.nameLabel3.Location = new System.Drawing.Point(8, 55);
            this.nameLabel3.Name = "nameLabel3";
            this.nameLabel3.Size = new System.Drawing.Size(35, 13);
            this.nameLabel3.TabIndex = 1;
            this.nameLabel3.Text = "";
            // 
            // dataLabel1
            // 
            this.dataLabel1.AutoSize = true;
            this.dataLabel1.Location = new System.Drawing.Point(55, 24);
            this.dataLabel1.Name = "dataLabel1";
            this.dataLabel1.Size = new System.Drawing.Size(160, 13);
            this.dataLabel1.TabIndex = 2;
            // 
            // dataLabel2
            // 
            this.dataLabel2.AutoSize = true;
            this.dataLabel2.Location = new System.Drawing.Point(55, 39);
            this.dataLabel2.Name = "dataLabel2";
            this.dataLabel2.Size = new System.Drawing.Size(160, 13);
            this.dataLabel2.TabIndex = 3;
            // 
            // dataLabel3
            // 
            this.dataLabel3.AutoSize = true;
            this.dataLabel3.Location = new System.Drawing.Point(55, 55);
            this.dataLabel3.Name = "dataLabel3";
            this.dataLabel3.Size = new System.Drawing.Size(160, 13);
            this.dataLabel3.TabIndex = 3;
            // 
            // IfcObjectTypeLabel
            // 
            this.IfcObjectTypeLabel.AutoSize = true;
            this.IfcObjectTypeLabel.Location = new System.Drawing.Point(8, 8);
            this.IfcObjectTypeLabel.Name = "IfcObjectTypeLabel";
            this.IfcObjectTypeLabel.Size = new System.Drawing.Size(193, 13);
            this.IfcObjectTypeLabel.TabIndex = 4;
            // 
            // FormToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 58);
            this.Controls.Add(this.IfcObjectTypeLabel);
            this.Controls.Add(this.dataLabel1);
            this.Controls.Add(this.dataLabel2);
            this.Controls.Add(this.dataLabel3);
            this.Controls.Add(this.nameLabel2);
            this.Controls.Add(this.nameLabel1);
            this.Controls.Add(this.nameLabel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Name = "FormToolTip";
            this.Text = "FormToolTip";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Runs in finally so the base form is disposed even if disposing components
                    // throws.
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
