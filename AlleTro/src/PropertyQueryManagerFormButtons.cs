/*
 * A user control that lays out four flat icon buttons (duplicate, edit, add, remove) and an
 * options drop-down in a single-row, five-column table, and hands them out through getters. The
 * constructor builds the controls, fixes their sizes and then hooks the mouse events. Sizing
 * copies buttonAdd's size onto the options control, pins the four buttons to the options button's
 * size, and sets the control's own size from buttonAdd. The mouse handlers give a button a blue
 * border on hover or press and a Control-coloured border on leave or release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    public partial class PropertyQueryManagerFormButtons : UserControl
    {
        /// <summary>
        /// ResizeComponents reads sizes set by InitializeComponent, so it has to run after it.
        /// </summary>
        public PropertyQueryManagerFormButtons()
        {
            InitializeComponent();
            ResizeComponents();
            InitEvent();
        }

        /// <summary>
        /// The order of these calls matters: the options control is bounded by buttonAdd's size
        /// before ResizeButtons reads the options button's size, and the control's own size is set
        /// last.
        /// </summary>
        private void ResizeComponents()
        {
            ResizeOptionsButton();
            ResizeButtons();
            ResizeUserControl();
        }
        /// <summary>
        /// Giving each button the same minimum and maximum size fixes its size, so AutoSize cannot
        /// grow it past the options button.
        /// </summary>
        private void ResizeButtons()
        {
            Size buttonSize = buttonOptions.GetOptionButton().Size;

            buttonAdd.MinimumSize = buttonSize;
            buttonAdd.MaximumSize = buttonSize;

            buttonRemove.MinimumSize = buttonSize;
            buttonRemove.MaximumSize = buttonSize;

            buttonEdit.MinimumSize = buttonSize;
            buttonEdit.MaximumSize = buttonSize;

            buttonDuplicate.MinimumSize = buttonSize;
            buttonDuplicate.MaximumSize = buttonSize;
        }
        /// <summary>
        /// Both the drop-down item (MinSize/MaxSize) and the user control around it are bounded,
        /// since the options control is AutoSize and would otherwise follow its content.
        /// </summary>
        private void ResizeOptionsButton()
        {
            Size buttonSize = buttonAdd.Size;

            buttonOptions.GetOptionButton().MinSize = buttonSize;
            buttonOptions.GetOptionButton().MaxSize = buttonSize;

            buttonOptions.MinimumSize = buttonSize;
            buttonOptions.MaximumSize = buttonSize;
        }
        /// <summary>
        /// Overrides the designer's 96x30 size. For example, with a 24x24 buttonAdd and five
        /// columns, the control becomes 5 * 24 = 120 wide and 24 high.
        /// </summary>
        private void ResizeUserControl()
        {
            Size buttonSize = buttonAdd.Size;

            Height = buttonSize.Height;
            Width = tableLayoutPanel.ColumnCount * buttonSize.Width;
        }

        public System.Windows.Forms.Button GetDuplicateButton() { return buttonDuplicate; }
        public System.Windows.Forms.Button GetEditButton() { return buttonEdit; }
        public System.Windows.Forms.Button GetAddButton() { return buttonAdd; }
        public System.Windows.Forms.Button GetRemoveButton() { return buttonRemove; }
        public Telerik.WinControls.UI.RadButtonItem GetImportButton() { return this.buttonOptions.GetImportButton(); }
        public Telerik.WinControls.UI.RadButtonItem GetExportButton() { return this.buttonOptions.GetExportButton(); }
        public Telerik.WinControls.UI.CommandBarDropDownButton GetOptionButton() { return buttonOptions.GetOptionButton(); }




        /// <summary>
        /// The blue border marks the button under the pointer. HideBorder restores
        /// SystemColors.Control, which is the same border colour the designer sets, so the border
        /// blends into the background again.
        /// </summary>
        private void DisplayBorder(Button button)
        {
            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.BorderColor = Color.FromArgb(126, 180, 234);

        }
        private void HideBorder(Button button)
        {

            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.BorderColor = SystemColors.Control;
        }

        /// <summary>
        /// Only the four plain buttons are hooked here; the options drop-down keeps its own look.
        /// </summary>
        private void InitEvent()
        {
            buttonDuplicate.MouseHover += new EventHandler(button_MouseHover);
            buttonDuplicate.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonDuplicate.MouseLeave += new EventHandler(button_MouseLeave);
            buttonDuplicate.MouseUp += new MouseEventHandler(button_MouseUp);

            buttonEdit.MouseHover += new EventHandler(button_MouseHover);
            buttonEdit.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonEdit.MouseLeave += new EventHandler(button_MouseLeave);
            buttonEdit.MouseUp += new MouseEventHandler(button_MouseUp);

            buttonRemove.MouseHover += new EventHandler(button_MouseHover);
            buttonRemove.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonRemove.MouseLeave += new EventHandler(button_MouseLeave);
            buttonRemove.MouseUp += new MouseEventHandler(button_MouseUp);

            buttonAdd.MouseHover += new EventHandler(button_MouseHover);
            buttonAdd.MouseDown += new MouseEventHandler(button_MouseDown);
            buttonAdd.MouseLeave += new EventHandler(button_MouseLeave);
            buttonAdd.MouseUp += new MouseEventHandler(button_MouseUp);
        }

        /// <summary>
        /// MouseHover fires only after the pointer rests on the button, while MouseDown below shows
        /// the border at once on press. Senders that are not Buttons are ignored.
        /// </summary>
        private void button_MouseHover(object sender, EventArgs e)
        {
            var button = sender as Button;

            if (button == null)
            {
                return;
            }

            DisplayBorder(button);
        }

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            var button = sender as Button;
            if (button == null)
            {
                return;
            }

            DisplayBorder(button);
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button == null)
            {
                return;
            }
            HideBorder(button);
        }

        /// <summary>
        /// The border is hidden on release even when the pointer is still over the button.
        /// </summary>
        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            var button = sender as Button;
            if (button == null)
            {
                return;
            }

            HideBorder(button);

            // Unused label is focused, so user will first leave their focus of current control, before clicking next control.
            unusedLabel.Focus();
        }
    }
}
