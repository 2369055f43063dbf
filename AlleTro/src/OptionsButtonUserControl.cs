/*
 * Builds a 24x24 control holding one Telerik command bar whose single strip carries an Options
 * drop-down button with Import and Export items. The getters hand these elements out so the owning
 * view can attach handlers, because the control itself subscribes to no events.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlleTro
{
    /// <summary>
    /// The options button of the smart property manager's toolbar: a command bar drop-down button
    /// whose menu holds Import and Export. The manager's view wires the two items.
    /// </summary>
    public class OptionsButtonUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private RadCommandBar commandBar;
        private CommandBarRowElement commandBarRow;
        private CommandBarStripElement commandBarStrip;
        private CommandBarDropDownButton optionButton;
        private RadButtonItem importItem;
        private RadButtonItem exportItem;

        public OptionsButtonUserControl()
        {
            InitializeComponent();
        }

        public CommandBarDropDownButton GetOptionButton() { return optionButton; }

        public RadButtonItem GetImportButton() { return importItem; }

        public RadButtonItem GetExportButton() { return exportItem; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests bottom-up: items into the drop-down, the drop-down into the strip, the strip into
        /// the row, the row into the bar, which fills the control.
        /// </summary>
        private void InitializeComponent()
        {
            commandBar = new RadCommandBar();
            commandBarRow = new CommandBarRowElement();
            commandBarStrip = new CommandBarStripElement();
            optionButton = new CommandBarDropDownButton();
            importItem = new RadButtonItem();
            exportItem = new RadButtonItem();
            SuspendLayout();

            importItem.Name = "importItem";
            importItem.Text = "Import";
            exportItem.Name = "exportItem";
            exportItem.Text = "Export";

            // The image is a blank placeholder.
            optionButton.Image = new Bitmap(16, 16);
            optionButton.Name = "optionButton";
            optionButton.Text = "Options";
            optionButton.Items.Add(importItem);
            optionButton.Items.Add(exportItem);

            commandBarStrip.Name = "commandBarStrip";
            commandBarStrip.Items.Add(optionButton);
            commandBarRow.Strips.Add(commandBarStrip);

            commandBar.Dock = DockStyle.Fill;
            commandBar.Name = "commandBar";
            commandBar.Rows.Add(commandBarRow);
            commandBar.Size = new Size(24, 24);

            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(commandBar);
            Margin = new Padding(0);
            Name = "OptionsButtonUserControl";
            Size = new Size(24, 24);
            ResumeLayout(false);
        }
    }
}
