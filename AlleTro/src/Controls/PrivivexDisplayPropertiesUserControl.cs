/*
 * Panel of check boxes choosing which element properties are shown, plus a separate pan-first
 * option. Twelve of the boxes are kept in a fixed list. Translated labels and saved checked states
 * are exchanged with callers as plain lists in that list's order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro.Controls
{
    public class PrivivexDisplayPropertiesUserControl : UserControl
    {
        /// <summary>
        /// Index order is the contract for SetTranslations, GetCheckedItems and SetCheckedItems: 0
        /// is ConstructionType and 11 is VertexCount. cb_ShowPanFirst is not in the list.
        /// </summary>
        private List<CheckBox> _controlState = null;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox TypeStyleName;
        private CheckBox IFCElement;
        private CheckBox ShapeType;
        private CheckBox GeometryType;
        private CheckBox PredefinedType;
        private CheckBox ElementType;
        private CheckBox OperationType;
        private CheckBox CompositionType;
        private CheckBox ConstructionType;
        private CheckBox VertexCount;
        private CheckBox IFCElementTypeStyle;
        private CheckBox cb_ShowPanFirst;
        private CheckBox ObjectType;

        public PrivivexDisplayPropertiesUserControl()
        {
            InitializeComponent();

            _controlState = new List<CheckBox>
            {
                ConstructionType,
                CompositionType,
                ElementType,
                GeometryType,
                IFCElement,
                IFCElementTypeStyle,
                ObjectType,
                OperationType,
                PredefinedType,
                ShapeType,
                TypeStyleName,
                VertexCount
            };
        }

        /// <summary>
        /// Needs at least 12 strings in list order; a shorter list throws
        /// ArgumentOutOfRangeException after the earlier labels have already changed, and extra
        /// entries are ignored.
        /// </summary>
        public void SetTranslations(List<string> translations)
        {
            for (int i = 0; i < _controlState.Count; i++)
            {
                _controlState[i].Text = translations[i];
            }
        }

        /// <summary>
        /// Always returns 12 values, one per listed box in list order, suitable for passing back to
        /// SetCheckedItems.
        /// </summary>
        public List<bool> GetCheckedItems()
        {
            var checkedItems = new List<bool>();
            foreach (var control in _controlState)
            {
                checkedItems.Add(control.Checked);
            }
            return checkedItems;
        }

        /// <summary>
        /// Same contract as SetTranslations: at least 12 values, applied by index.
        /// </summary>
        public void SetCheckedItems(List<bool> checkedItems)
        {
            for (int i = 0; i < _controlState.Count; i++)
            {
                _controlState[i].Checked = checkedItems[i];
            }
        }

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.VertexCount = new CheckBox();
            this.IFCElementTypeStyle = new CheckBox();
            this.TypeStyleName = new CheckBox();
            this.IFCElement = new CheckBox();
            this.ShapeType = new CheckBox();
            this.GeometryType = new CheckBox();
            this.PredefinedType = new CheckBox();
            this.ElementType = new CheckBox();
            this.OperationType = new CheckBox();
            this.CompositionType = new CheckBox();
            this.ConstructionType = new CheckBox();
            this.cb_ShowPanFirst = new CheckBox();
            this.ObjectType = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cb_ShowPanFirst, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.VertexCount, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.IFCElementTypeStyle, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.TypeStyleName, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.IFCElement, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ShapeType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.GeometryType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.PredefinedType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ElementType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.OperationType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CompositionType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ObjectType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ConstructionType, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new Size(371, 182);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // VertexCount
            // 
            this.VertexCount.Anchor = AnchorStyles.Left;
            this.VertexCount.AutoSize = true;
            this.VertexCount.Location = new Point(207, 129);
            this.VertexCount.Margin = new Padding(7, 3, 3, 3);
            this.VertexCount.Name = "VertexCount";
            this.VertexCount.Size = new Size(87, 17);
            this.VertexCount.TabIndex = 11;
            this.VertexCount.Text = "Vertex Count";
            this.VertexCount.UseVisualStyleBackColor = true;
            // 
            // IFCElementTypeStyle
            // 
            this.IFCElementTypeStyle.Anchor = AnchorStyles.Left;
            this.IFCElementTypeStyle.AutoSize = true;
            this.IFCElementTypeStyle.Location = new Point(7, 129);
            this.IFCElementTypeStyle.Margin = new Padding(7, 3, 3, 3);
            this.IFCElementTypeStyle.Name = "IFCElementTypeStyle";
            this.IFCElementTypeStyle.Size = new Size(138, 17);
            this.IFCElementTypeStyle.TabIndex = 10;
            this.IFCElementTypeStyle.Text = "IFC Element Type/Style";
            this.IFCElementTypeStyle.UseVisualStyleBackColor = true;
            // 
            // TypeStyleName
            // 
            this.TypeStyleName.Anchor = AnchorStyles.Left;
            this.TypeStyleName.AutoSize = true;
            this.TypeStyleName.Location = new Point(207, 104);
            this.TypeStyleName.Margin = new Padding(7, 3, 3, 3);
            this.TypeStyleName.Name = "TypeStyleName";
            this.TypeStyleName.Size = new Size(109, 17);
            this.TypeStyleName.TabIndex = 9;
            this.TypeStyleName.Text = "Type/Style Name";
            this.TypeStyleName.UseVisualStyleBackColor = true;
            // 
            // IFCElement
            // 
            this.IFCElement.Anchor = AnchorStyles.Left;
            this.IFCElement.AutoSize = true;
            this.IFCElement.Location = new Point(7, 104);
            this.IFCElement.Margin = new Padding(7, 3, 3, 3);
            this.IFCElement.Name = "IFCElement";
            this.IFCElement.Size = new Size(83, 17);
            this.IFCElement.TabIndex = 8;
            this.IFCElement.Text = "IFC Element";
            this.IFCElement.UseVisualStyleBackColor = true;
            // 
            // ShapeType
            // 
            this.ShapeType.Anchor = AnchorStyles.Left;
            this.ShapeType.AutoSize = true;
            this.ShapeType.Location = new Point(207, 79);
            this.ShapeType.Margin = new Padding(7, 3, 3, 3);
            this.ShapeType.Name = "ShapeType";
            this.ShapeType.Size = new Size(84, 17);
            this.ShapeType.TabIndex = 7;
            this.ShapeType.Text = "Shape Type";
            this.ShapeType.UseVisualStyleBackColor = true;
            // 
            // GeometryType
            // 
            this.GeometryType.Anchor = AnchorStyles.Left;
            this.GeometryType.AutoSize = true;
            this.GeometryType.Location = new Point(7, 79);
            this.GeometryType.Margin = new Padding(7, 3, 3, 3);
            this.GeometryType.Name = "GeometryType";
            this.GeometryType.Size = new Size(98, 17);
            this.GeometryType.TabIndex = 6;
            this.GeometryType.Text = "Geometry Type";
            this.GeometryType.UseVisualStyleBackColor = true;
            // 
            // PredefinedType
            // 
            this.PredefinedType.Anchor = AnchorStyles.Left;
            this.PredefinedType.AutoSize = true;
            this.PredefinedType.Location = new Point(207, 54);
            this.PredefinedType.Margin = new Padding(7, 3, 3, 3);
            this.PredefinedType.Name = "PredefinedType";
            this.PredefinedType.Size = new Size(104, 17);
            this.PredefinedType.TabIndex = 5;
            this.PredefinedType.Text = "Predefined Type";
            this.PredefinedType.UseVisualStyleBackColor = true;
            // 
            // ElementType
            // 
            this.ElementType.Anchor = AnchorStyles.Left;
            this.ElementType.AutoSize = true;
            this.ElementType.Location = new Point(7, 54);
            this.ElementType.Margin = new Padding(7, 3, 3, 3);
            this.ElementType.Name = "ElementType";
            this.ElementType.Size = new Size(91, 17);
            this.ElementType.TabIndex = 4;
            this.ElementType.Text = "Element Type";
            this.ElementType.UseVisualStyleBackColor = true;
            // 
            // OperationType
            // 
            this.OperationType.Anchor = AnchorStyles.Left;
            this.OperationType.AutoSize = true;
            this.OperationType.Location = new Point(207, 29);
            this.OperationType.Margin = new Padding(7, 3, 3, 3);
            this.OperationType.Name = "OperationType";
            this.OperationType.Size = new Size(99, 17);
            this.OperationType.TabIndex = 3;
            this.OperationType.Text = "Operation Type";
            this.OperationType.UseVisualStyleBackColor = true;
            // 
            // CompositionType
            // 
            this.CompositionType.Anchor = AnchorStyles.Left;
            this.CompositionType.AutoSize = true;
            this.CompositionType.Location = new Point(7, 29);
            this.CompositionType.Margin = new Padding(7, 3, 3, 3);
            this.CompositionType.Name = "CompositionType";
            this.CompositionType.Size = new Size(110, 17);
            this.CompositionType.TabIndex = 2;
            this.CompositionType.Text = "Composition Type";
            this.CompositionType.UseVisualStyleBackColor = true;
            // 
            // ConstructionType
            // 
            this.ConstructionType.Anchor = AnchorStyles.Left;
            this.ConstructionType.AutoSize = true;
            this.ConstructionType.Location = new Point(7, 4);
            this.ConstructionType.Margin = new Padding(7, 3, 3, 3);
            this.ConstructionType.Name = "ConstructionType";
            this.ConstructionType.Size = new Size(112, 17);
            this.ConstructionType.TabIndex = 0;
            this.ConstructionType.Text = "Construction Type";
            this.ConstructionType.UseVisualStyleBackColor = true;
            // 
            // cb_ShowPanFirst
            // 
            this.cb_ShowPanFirst.Anchor = AnchorStyles.Left;
            this.cb_ShowPanFirst.AutoSize = true;
            this.cb_ShowPanFirst.Location = new Point(7, 179);
            this.cb_ShowPanFirst.Margin = new Padding(7, 3, 3, 3);
            this.cb_ShowPanFirst.Name = "cb_ShowPanFirst";
            this.cb_ShowPanFirst.Size = new Size(190, 17);
            this.cb_ShowPanFirst.TabIndex = 12;
            this.cb_ShowPanFirst.Text = "Pan first in orbit mode (+shift for rotate)";
            this.cb_ShowPanFirst.UseVisualStyleBackColor = true;
            // 
            // ObjectType
            // 
            this.ObjectType.Anchor = AnchorStyles.Left;
            this.ObjectType.AutoSize = true;
            this.ObjectType.Location = new Point(207, 4);
            this.ObjectType.Margin = new Padding(7, 3, 3, 3);
            this.ObjectType.Name = "ObjectType";
            this.ObjectType.Size = new Size(84, 17);
            this.ObjectType.TabIndex = 1;
            this.ObjectType.Text = "Object Type";
            this.ObjectType.UseVisualStyleBackColor = true;
            // 
            // PrivivexDisplayPropertiesUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "PrivivexDisplayPropertiesUserControl";
            this.Size = new Size(371, 182);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
