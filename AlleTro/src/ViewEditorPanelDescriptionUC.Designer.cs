namespace AlleTro
{
    public class ViewEditorPanelDescriptionUC : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ViewEditorPanelDescriptionUC()
        {
            InitializeComponent();
        }

        public System.Windows.Forms.TextBox GetDescriptionTextBox()
        {
            return this.textBoxDescription;
        }

        public System.Windows.Forms.Label GetDescriptionLabel()
        {
            return this.labelDescription;
        }
        public System.Windows.Forms.TableLayoutPanel GetTableLayoutPanelAutoColor()
        {
            return this.tableLayoutPanelAutoColor;
        }

        public System.Windows.Forms.TableLayoutPanel GetTableLayoutPanelDescription()
        {
            return this.tableLayoutPanelDescription;
        }

        public Telerik.WinControls.UI.RadDropDownButton GetPropertiesITO()
        {
            return this.ddbPropertiesITO;
        }

        public Telerik.WinControls.UI.RadDropDownButton GetOperationsITO()
        {
            return this.ddbOperationsITO;
        }

        public System.Windows.Forms.Label GetAutoColorLabel()
        {
            return this.labelInformationTakeoff;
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();

            this.tableLayoutPanelAutoColor = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDescription = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();

            this.labelInformationTakeoff = new System.Windows.Forms.Label();
            this.ddbOperationsITO = new Telerik.WinControls.UI.RadDropDownButton();
            this.ddbPropertiesITO = new Telerik.WinControls.UI.RadDropDownButton();

            // set tablelayout containing both the description textbox and the autocolor info
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddbOperationsITO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddbPropertiesITO)).BeginInit();
            this.SuspendLayout();

            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanelDescription, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanelAutoColor, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanelAutoColor";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanel.TabIndex = 0;

            // set auto color table
            this.tableLayoutPanelAutoColor.AutoSize = true;
            this.tableLayoutPanelAutoColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelAutoColor.ColumnCount = 1;
            this.tableLayoutPanelAutoColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelAutoColor.Controls.Add(this.labelInformationTakeoff, 0, 0);
            this.tableLayoutPanelAutoColor.Controls.Add(this.ddbPropertiesITO, 0, 1);
            this.tableLayoutPanelAutoColor.Controls.Add(this.ddbOperationsITO, 0, 2);
            this.tableLayoutPanelAutoColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAutoColor.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            this.tableLayoutPanelAutoColor.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAutoColor.Name = "tableLayoutPanelAutoColor";
            this.tableLayoutPanelAutoColor.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelAutoColor.RowCount = 3;
            this.tableLayoutPanelAutoColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelAutoColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelAutoColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelAutoColor.TabIndex = 2;

            // set auto color label
            //
            // labelInformationTakeoff
            //
            this.labelInformationTakeoff.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelInformationTakeoff.AutoSize = true;
            this.labelInformationTakeoff.Name = "labelInformationTakeoff";
            this.labelInformationTakeoff.TabIndex = 26;
            this.labelInformationTakeoff.Text = "Auto color property listing";
            this.labelInformationTakeoff.Margin = new System.Windows.Forms.Padding(0);

            // set operations dropbox
            //
            // ddbOperationsITO
            //
            this.ddbOperationsITO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.ddbOperationsITO.Enabled = false;
            this.ddbOperationsITO.Name = "ddbOperationsITO";
            // ddbOperationsITO.RootElement
            //
            this.ddbOperationsITO.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 140, 24);
            this.ddbOperationsITO.RootElement.Enabled = false;
            this.ddbOperationsITO.Size = new System.Drawing.Size(252, 24);
            this.ddbOperationsITO.TabIndex = 25;
            this.ddbOperationsITO.Text = "Sum";
            this.ddbOperationsITO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddbOperationsITO.ThemeName = "Windows8";
            
            // set properties dropbox
            //
            // ddbPropertiesITO
            //
            this.ddbPropertiesITO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.ddbPropertiesITO.Enabled = false;
            this.ddbPropertiesITO.Name = "ddbPropertiesITO";
            // ddbPropertiesITO.RootElement
            //
            this.ddbPropertiesITO.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 140, 24);
            this.ddbPropertiesITO.RootElement.Enabled = false;
            this.ddbPropertiesITO.Size = new System.Drawing.Size(252, 24);
            this.ddbPropertiesITO.TabIndex = 24;
            this.ddbPropertiesITO.Text = "None";
            this.ddbPropertiesITO.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddbPropertiesITO.ThemeName = "Windows8";
            
            // description table
            this.tableLayoutPanelDescription.AutoSize = true;
            this.tableLayoutPanelDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDescription.ColumnCount = 1;
            this.tableLayoutPanelDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelDescription.Controls.Add(this.labelDescription, 0, 0);
            this.tableLayoutPanelDescription.Controls.Add(this.textBoxDescription, 0, 1);
            this.tableLayoutPanelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDescription.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            this.tableLayoutPanelDescription.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelDescription.Name = "tableLayoutPanelAutoColor";
            this.tableLayoutPanelDescription.RowCount = 2;
            this.tableLayoutPanelDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelDescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 100F));
            this.tableLayoutPanelDescription.TabIndex = 1;
            this.tableLayoutPanelDescription.Margin = new System.Windows.Forms.Padding(0);

            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(535, 55);
            this.textBoxDescription.TabIndex = 23;
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(0);

            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelDescription.AutoSize = true;
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 22;
            this.labelDescription.Text = "Description";
            this.labelDescription.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);

            // 
            // ViewEditorPanelDescriptionUC
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ViewEditorPanelDescriptionUC";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddbOperationsITO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddbPropertiesITO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAutoColor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDescription;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelInformationTakeoff;
        private Telerik.WinControls.UI.RadDropDownButton ddbOperationsITO;
        private Telerik.WinControls.UI.RadDropDownButton ddbPropertiesITO;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDescription;
    }
}
