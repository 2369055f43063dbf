/*
 * Offers a drop-down list of length units that opens on the model's current unit. The caller reads
 * the choice from UserUnit once the dialog closes. The buttons only set the dialog result, so
 * nothing reaches the viewer from here, which supplies only the texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// Lets the user pick the length unit a model is read in (tree menu "Change model units").
    /// Opens on the model's current unit; after OK, UserUnit holds the unit chosen, which the main
    /// form passes to the viewer.
    /// </summary>
    public class EditUnitsForm : Form
    {
        /// <summary>
        /// The units offered, in list order; the first is the fallback when no current unit is
        /// given.
        /// </summary>
        private static readonly string[] Units = { "Meters", "Centimeters", "Millimeters", "Feet", "Inches" };

        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private Label unitLabel;
        private ComboBox unitComboBox;
        private Button btn_Ok;
        private Button btn_Cancel;

        public EditUnitsForm(DNETViewerController viewer, string currentUnit)
        {
            _viewer = viewer;
            InitializeComponent();

            btn_Ok.Text = _viewer.GetString("GUI_OK");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
            Text = _viewer.GetString("GUI_EDIT_UNITS");

            unitComboBox.Items.AddRange(Units);
            // A unit the list does not know is kept as a choice of its own, so OK without a change
            // gives the model its current unit back.
            int index = -1;
            for (int i = 0; i < unitComboBox.Items.Count; i++)
            {
                // Case is ignored, so "meters" selects "Meters"; the loop does not stop at a
                // match, but the names differ, so at most one matches.
                if (string.Equals((string)unitComboBox.Items[i], currentUnit, StringComparison.OrdinalIgnoreCase))
                    index = i;
            }
            if (index < 0 && !string.IsNullOrEmpty(currentUnit))
                index = unitComboBox.Items.Add(currentUnit);
            // With a null or empty current unit, index stays -1 and the list opens on Meters; an
            // unknown "Yards" is appended at index 5 and selected.
            unitComboBox.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>
        /// The unit selected in the dialog.
        /// </summary>
        public string UserUnit
        {
            // The list style allows no free text and the constructor always selects an item, so
            // this is a list entry, possibly the appended current unit.
            get { return (string)unitComboBox.SelectedItem; }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            unitLabel = new Label();
            unitComboBox = new ComboBox();
            btn_Ok = new Button();
            btn_Cancel = new Button();
            SuspendLayout();

            unitLabel.AutoSize = true;
            unitLabel.Location = new Point(12, 16);
            unitLabel.Name = "unitLabel";
            unitLabel.Text = "Model length unit";

            unitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            unitComboBox.Location = new Point(120, 12);
            unitComboBox.Name = "unitComboBox";
            unitComboBox.Size = new Size(170, 21);
            unitComboBox.TabIndex = 0;

            btn_Ok.Location = new Point(109, 50);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(86, 24);
            btn_Ok.TabIndex = 1;
            btn_Ok.Text = "OK";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += btn_Ok_Click;

            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(204, 50);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(86, 24);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;

            AcceptButton = btn_Ok;
            CancelButton = btn_Cancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(302, 86);
            Controls.Add(unitLabel);
            Controls.Add(unitComboBox);
            Controls.Add(btn_Ok);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditUnitsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Model units";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
