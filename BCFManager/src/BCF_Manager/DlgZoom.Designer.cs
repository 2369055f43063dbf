using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PRIVIVEX;

namespace BCF_Manager
{
	internal class DlgZoom : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictPreview;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button btnCancel;

		#region Methods

		/// <summary>
		/// Performs all translating from code
		/// </summary>
		public void TranslateCaptions()
		{
			this.Text = Globals.GUI_JALTATRA_BCF_MANAGER + " - " + Localization.GetText(Globals.GUI_BIG_SNAPSHOT);
			toolTip1.SetToolTip(pictPreview, Localization.GetText(Globals.GUI_TLTP_RESIZE_CLICK));
		}

		public DlgZoom()
		{
			InitializeComponent();
			TranslateCaptions();
			Location = new Point(Globals.iZoomScreenPosX, Globals.iZoomScreenPosY);
			Width = Globals.iZoomScreenSizeX;
			Height = Globals.iZoomScreenSizeY;
			ResizeToMax();
			this.Icon = global::BcfManagerResources.Resources.Icon;
		}

		#endregion
		#region GFU
		private void ResizeToMax()
		{
			pictPreview.Width = this.ClientSize.Width;
			pictPreview.Height = this.ClientSize.Height;
		}

		public void ShowForm(string sTempPicturePath)
		{
			try
			{
				using (FileStream fs = new FileStream(sTempPicturePath + Globals.FILE_SNAPSHOT, FileMode.Open, FileAccess.Read))
				{
					using (Image streamImage = Image.FromStream(fs))
						pictPreview.Image = new Bitmap(streamImage);
					pictPreview.Invalidate();
				}
            }
            catch (Exception ex)
			{
				Globals.HandleException(ex);
			}

			ShowDialog();
		}

		public void ShowForm(Image bigImage)
		{
			pictPreview.Image = bigImage;
			pictPreview.Invalidate();
			ShowDialog();
		}
		#endregion GFU
		private void DlgZoom_FormClosing(object sender, FormClosingEventArgs e)
		{
			Globals.iZoomScreenPosX = Location.X;
			Globals.iZoomScreenPosY = Location.Y;
			Globals.iZoomScreenSizeX = Size.Width;
			Globals.iZoomScreenSizeY = Size.Height;
			Globals.SaveSettings();
		}

		private void DlgZoom_Resize(object sender, EventArgs e)
		{
			ResizeToMax();
		}

		private void pictPreview_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void DlgZoom_Shown(object sender, EventArgs e)
		{
			Globals.SetFormLocation(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgZoom));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.pictPreview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(-100, -50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(61, 32);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pictPreview
			// 
			this.pictPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictPreview.Location = new System.Drawing.Point(0, 0);
			this.pictPreview.Name = "pictPreview";
			this.pictPreview.Size = new System.Drawing.Size(648, 708);
			this.pictPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictPreview.TabIndex = 20;
			this.pictPreview.TabStop = false;
			this.pictPreview.WaitOnLoad = true;
			this.pictPreview.Click += new System.EventHandler(this.pictPreview_Click);
			// 
			// DlgZoom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(648, 708);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pictPreview);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = global::BcfManagerResources.Resources.Icon;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 150);
			this.Name = "DlgZoom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgZoom_FormClosing);
			this.Shown += new System.EventHandler(this.DlgZoom_Shown);
			this.Resize += new System.EventHandler(this.DlgZoom_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pictPreview)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
