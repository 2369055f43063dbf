using System;
using System.Windows.Forms;
using System.Drawing;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public static partial class CommonUI
    {
        /// <summary>
        /// Ctrl+A selects all text in a TextBox; suppressing the key press also stops the control's
        /// default beep or character for that combination.
        /// </summary>
        public static void TextBoxDescription_KeyDown(object sender, KeyEventArgs e)
        {
            var textBox = sender as TextBox;

            // Senders that are not a TextBox are ignored, so this handler can be attached to any
            // control.
            if (textBox == null)
            {
                return;
            }

            if (e.Control && e.KeyCode == Keys.A)
            {
                textBox.SelectAll();

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Clears the form's accept button while a multiline box has focus, so Enter inserts a new
        /// line instead of closing the form.
        /// </summary>
        public static void TextBoxDescription_GotFocus(object sender, EventArgs e)
        {
            var form = (sender as TextBox)?.FindForm();
            if (form != null)
            {
                form.AcceptButton = null;
            }
        }
        /// <summary>
        /// Restores buttonSave as the accept button; call it on focus loss to pair with
        /// TextBoxDescription_GotFocus.
        /// </summary>
        public static void TextBoxDescription_LostFocus(object sender, EventArgs e, Button buttonSave)
        {
            var form = (sender as TextBox)?.FindForm();
            if (form != null)
            {
                form.AcceptButton = buttonSave;
            }
        }

        /// <summary>
        /// Puts a rebuilt tree back at the vertical position read before the rebuild. When the
        /// horizontal bar was hidden before, it is hidden again, so the kept position is not shifted
        /// by a bar the rebuild showed.
        /// </summary>
        public static void UpdateVerticalScrollBar(RadTreeView treeView, int value, bool horizontalScrollBarCollapsed)
        {
            if (horizontalScrollBarCollapsed)
            {
                treeView.HScrollBar.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            }
            var scrollBar = treeView.VScrollBar;
            scrollBar.Value = Math.Max(scrollBar.Minimum, Math.Min(value, scrollBar.Maximum));
        }

        /// <summary>
        /// Selects the whole text (a new name to type over) or puts the caret after it (editing).
        /// </summary>
        public static void TextBoxTextSelection(TextBox textBox, bool selectAll)
        {
            textBox.Focus();
            if (selectAll)
            {
                textBox.SelectAll();
            }
            else
            {
                textBox.Select(textBox.TextLength, 0);
            }
        }

        /// <summary>
        /// Ctrl+A in a name box selects all its text, as TextBoxDescription_KeyDown does.
        /// </summary>
        public static void TextBoxName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (sender is TextBox textBox && e.Control && e.KeyCode == Keys.A)
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// The save button is enabled only while the name holds more than white space.
        /// </summary>
        public static void TextBoxName_TextChanged(object sender, EventArgs e, Button buttonSave)
        {
            if (sender is TextBox textBox)
            {
                buttonSave.Enabled = !string.IsNullOrWhiteSpace(textBox.Text);
            }
        }

        public static void LinkLabel_MouseHover(object sender, EventArgs e)
        {

            LinkLabel linkLabel = sender as LinkLabel;

            if (linkLabel == null)
            {
                return;
            }

            linkLabel.LinkColor = Color.Black;
        }

        public static void LinkLabel_MouseLeave(object sender, EventArgs e)
        {

            LinkLabel linkLabel = sender as LinkLabel;

            if (linkLabel == null)
            {
                return;
            }

            // Returns the link to grey (116, 116, 116) after the black hover colour.
            linkLabel.LinkColor = Color.FromArgb(116, 116, 116);
        }

        public static Point GetFormCenterScreen(ShapedForm form)
        {
            // A ShapedForm gets its scale from its window handle; other forms must pass the scale
            // themselves.
            var formScale = IconHelper.GetFormScale(form.Handle);

            return GetFormCenterScreen(form, formScale);
        }

        public static Point GetFormCenterScreen(Form form, float formScale = 1.0f)
        {
            // Get current num in dpi scaling in followig link
            // https://docs.microsoft.com/en-us/dotnet/api/system.windows.forms.screen.workingarea?redirectedfrom=MSDN&view=net-5.0#System_Windows_Forms_Screen_WorkingArea
            Rectangle workingAreaOfMoniter = Screen.FromHandle(form.Handle).WorkingArea;

            // Centre is taken from the working area's size plus its Left and Top, so on a monitor
            // not at the origin the point is relative to the virtual screen.
            var centerX = workingAreaOfMoniter.Left + workingAreaOfMoniter.Width / 2;
            var centerY = workingAreaOfMoniter.Top + workingAreaOfMoniter.Height / 2;

            // Consider OS screen scaling
            var screenLocationX = centerX - (int)(formScale * form.Size.Width / 2f);
            // Example: working area 1920x1040, form 400x300 at scale 1.25 gives (960 - 250, 520 -
            // 187) = (710, 333).
            var screenLocationY = centerY - (int)(formScale * form.Size.Height / 2f);

            return new Point(screenLocationX, screenLocationY);
        }

        public static void DropDownItemCheckmarkAndImageMarginSet(CommandBarDropDownButton button, Padding checkmarkMargin, Padding imageMargin, int LeftColumnMinWidth = 0)
        {
            var dropDownMenu = button.DropDownMenu;
            // The first child of the drop-down's root element is expected to be the menu element;
            // any other type skips the column width but still styles the items.
            var dropDownMenuElement = dropDownMenu.RootElement.Children[0] as RadDropDownMenuElement;
            // A LeftColumnMinWidth of zero or less leaves the current width unchanged.
            if (dropDownMenuElement != null && LeftColumnMinWidth > 0)
            {
                dropDownMenuElement.Layout.LeftColumnMinWidth = LeftColumnMinWidth;
            }

            // Only direct items are styled here; nested submenus are left as they are, unlike the
            // RadDropDownButtonElement overload.
            foreach (var item in dropDownMenu.Items)
            {
                var menuItem = item as RadMenuItem;

                if (menuItem != null)
                {
                    // Removing the background shape and using the Mac check style gives a bare
                    // checkmark; the margins then position it and the image.
                    menuItem.Layout.Checkmark.CheckElement.BackgroundShape = null;
                    menuItem.Layout.Checkmark.CheckElement.CheckPrimitiveStyle = Telerik.WinControls.Enumerations.CheckPrimitiveStyleEnum.Mac;
                    menuItem.Layout.Checkmark.Margin = checkmarkMargin;
                    menuItem.Layout.ImagePrimitive.Margin = imageMargin;
                }
            }
        }

        public static void DropDownItemCheckmarkAndImageMarginSet(RadDropDownButtonElement el, Padding checkmarkMargin, Padding imageMargin, int LeftColumnMinWidth = 0)
        {
            var dropDownMenu = el.DropDownMenu;
            var dropDownMenuElement = dropDownMenu.RootElement.Children[0] as RadDropDownMenuElement;
            if (dropDownMenuElement != null && LeftColumnMinWidth > 0)
            {
                dropDownMenuElement.Layout.LeftColumnMinWidth = LeftColumnMinWidth;
            }

            foreach (var item in el.Items)
            {
                var menuItemBase = item as RadMenuItemBase;

                if (menuItemBase != null)
                {
                    var menuItem = menuItemBase as RadMenuItem;

                    if (menuItem != null)
                    {
                        menuItem.Layout.Checkmark.CheckElement.BackgroundShape = null;
                        menuItem.Layout.Checkmark.CheckElement.CheckPrimitiveStyle = Telerik.WinControls.Enumerations.CheckPrimitiveStyleEnum.Mac; 
                        menuItem.Layout.Checkmark.Margin = checkmarkMargin;
                        menuItem.Layout.ImagePrimitive.Margin = imageMargin;

                        // Re-Call when we have childrean
                        if (menuItem.Items.Count > 0)
                        {
                            // Recursion goes through the RadMenuItem overload, which styles just
                            // one level, so items two levels down are not reached.
                            DropDownItemCheckmarkAndImageMarginSet(menuItem, checkmarkMargin, imageMargin, LeftColumnMinWidth);
                        }
                    }
                }
            }
        }
        public static void DropDownItemCheckmarkAndImageMarginSet(RadMenuItem el, Padding checkmarkMargin, Padding imageMargin, int LeftColumnMinWidth = 0)
        {
            var dropDownMenu = el.DropDown;
            var dropDownMenuElement = dropDownMenu.RootElement.Children[0] as RadDropDownMenuElement;
            if (dropDownMenuElement != null && LeftColumnMinWidth > 0)
            {
                dropDownMenuElement.Layout.LeftColumnMinWidth = LeftColumnMinWidth;
            }

            foreach (var item in el.Items)
            {
                var menuItem = item as RadMenuItem;

                if (menuItem != null)
                {
                    menuItem.Layout.Checkmark.CheckElement.BackgroundShape = null;
                    menuItem.Layout.Checkmark.CheckElement.CheckPrimitiveStyle = Telerik.WinControls.Enumerations.CheckPrimitiveStyleEnum.Mac;
                    menuItem.Layout.Checkmark.Margin = checkmarkMargin;
                    menuItem.Layout.ImagePrimitive.Margin = imageMargin;
                }
            }
        }

        /// <summary>
        /// Returns the left margin in pixels for a tree node image at the given DPI scale; any
        /// scale other than the listed quarter steps returns 0.
        /// </summary>
        private static int GetTreeNodeImageElementMarginDifferentScaling(float scaleDpi)
        {
            int marginLeft = 0;
            
            // Scaling maintainance,
            // Work-around to adjust ImageElemnet location by adjust margin of element
            // Based on UI behavior between different scaling left margin -X means shift Element to left by X

            // Why this WA?
            // If we use SetupControlDpiScaling,
            // Unable to get correct DPI scale value because in this function we get DPI scaling value from parent form
            // But it is called before parent form's resize.
            // Event Callback may help but some control is created after form show.

            // Formula concluded by experiment
            // Where scheduling unit is 0.25f ex 1.00f 1.25f

            // https://docs.telerik.com/devtools/winforms/common-functionality/scaling/how-to/assign-scaling-to-entire-ui
            if (scaleDpi == 1.00f)
            {
                marginLeft = 0;
            }
            else if (scaleDpi == 1.25f)
            {
                marginLeft = -5;
            }
            else if (scaleDpi == 1.50f)
            {
                marginLeft = -7;
            }
            else if (scaleDpi == 1.75f)
            {
                marginLeft = -10;
            }
            else if (scaleDpi == 2.00f)
            {
                marginLeft = -15;
            }

            return marginLeft;
        }

        private static int GetTreeNodeContentElementMarginDifferentScaling(float scaleDpi)
        {
            // Scaling maintainance,
            // Work-around to adjust ContentElement location by adjust margin of element
            // Based on UI behavior between different scaling left margin -X means shift Element to left by X

            // Why this WA?
            // If we use SetupControlDpiScaling,
            // Unable to get correct DPI scale value because in this function we get DPI scaling value from parent form
            // But it is called before parent form's resize.
            // Event Callback may help but some control is created after form show.

            // Formula concluded by experiment
            // Where scheduling unit is 0.25f ex 1.00f 1.25f

            // https://docs.telerik.com/devtools/winforms/common-functionality/scaling/how-to/assign-scaling-to-entire-ui

            int marginLeft = 0;
            // Exact float comparison works for these steps because 1.25, 1.5 and 1.75 are exact in
            // binary, but a computed scale such as 120/96f must land on exactly the same value.
            if (scaleDpi == 1.00f)
            {
                marginLeft = 0;
            }
            else if (scaleDpi == 1.25f)
            {
                marginLeft = -1;
            }
            else if (scaleDpi == 1.50f)
            {
                marginLeft = -3;
            }
            else if (scaleDpi == 1.75f)
            {
                marginLeft = -4;
            }
            else if (scaleDpi == 2.00f)
            {
                marginLeft = -8;
            }
          
            return marginLeft;
        }

        private static int GetTreeNodeContentElementMarginDifferentScalingWithCheckBox(float scaleDpi)
        {
            int marginLeft = 0;
            
            // Scaling maintainance,
            // Work-around to adjust ImageElemnet location by adjust margin of element
            // Based on UI behavior between different scaling left margin -X means shift Element to left by X

            // Why this WA?
            // If we use SetupControlDpiScaling,
            // Unable to get correct DPI scale value because in this function we get DPI scaling value from parent form
            // But it is called before parent form's resize.
            // Event Callback may help but some control is created after form show.

            // Formula concluded by experiment
            // Where scheduling unit is 0.25f ex 1.00f 1.25f

            // https://docs.telerik.com/devtools/winforms/common-functionality/scaling/how-to/assign-scaling-to-entire-ui
            if (scaleDpi == 1.00f)
            {
                marginLeft = 0;
            }
            else if (scaleDpi == 1.25f)
            {
                marginLeft = -1;
            }
            else if (scaleDpi == 1.50f)
            {
                marginLeft = -3;
            }
            else if (scaleDpi == 1.75f)
            {
                // With a checkbox the shift is not monotonic: 1.75 and 2.00 go back to -1 and 0,
                // which fits the checkbox's own margin held at -5.
                marginLeft = -1;
            }
            else if (scaleDpi == 2.00f)
            {
                marginLeft = 0;
            }

            return marginLeft;
        }

        private static int GetTreeNodeCheckBoxElementMarginDifferentScaling(float scaleDpi)
        {
            int marginLeft = 0;
            
            // Scaling maintainance,
            // Work-around to adjust ImageElemnet location by adjust margin of element
            // Based on UI behavior between different scaling left margin -X means shift Element to left by X

            // Why this WA?
            // If we use SetupControlDpiScaling,
            // Unable to get correct DPI scale value because in this function we get DPI scaling value from parent form
            // But it is called before parent form's resize.
            // Event Callback may help but some control is created after form show.

            // Formula concluded by experiment
            // Where scheduling unit is 0.25f ex 1.00f 1.25f

            // https://docs.telerik.com/devtools/winforms/common-functionality/scaling/how-to/assign-scaling-to-entire-ui
            if (scaleDpi == 1.00f)
            {
                marginLeft = 0;
            }
            else if (scaleDpi == 1.25f)
            {
                marginLeft = -5;
            }
            else if (scaleDpi == 1.50f)
            {
                marginLeft = -7;
            }
            else if (scaleDpi == 1.75f || scaleDpi == 2.00f)
            {
                marginLeft = -5;
            }

            return marginLeft;
        }

        public static void FormatTreeNodeImageElement(TreeNodeElement nodeElement, float scaleDpi)
        {
            var imageElement = nodeElement?.ImageElement;

            if (imageElement == null)
            {
                return;
            }

            var marginLeft = GetTreeNodeImageElementMarginDifferentScaling(scaleDpi);
            // Only the left margin is set; top, right and bottom are reset to zero, replacing any
            // margin set earlier.
            imageElement.Margin = new System.Windows.Forms.Padding(marginLeft, 0, 0, 0);
        }

        public static void FormatTreeNodeCheckBoxElement(TreeNodeElement nodeElement, float scaleDpi)
        {
            // Checkbox is one of child element of RadTreeNodeElement but it is not Child of NodeElement
            // We need to find every TreeNodeCheckBoxElement from descendant.
            var checkboxElemnet = ((Telerik.WinControls.RadElement)nodeElement)?.FindDescendant<TreeNodeCheckBoxElement>();

            if (checkboxElemnet == null)
            {
                return;
            }

            var marginLeft = GetTreeNodeCheckBoxElementMarginDifferentScaling(scaleDpi);
            checkboxElemnet.Margin = new System.Windows.Forms.Padding(marginLeft, 0, 0, 0);
        }

        public static void FormatTreeNodeContentElement(TreeNodeElement nodeElement, float scaleDpi)
        {
            var contentElement = nodeElement?.ContentElement;

            if (contentElement == null)
            {
                return;
            }

            var marginLeft = GetTreeNodeContentElementMarginDifferentScaling(scaleDpi);
            contentElement.Margin = new System.Windows.Forms.Padding(marginLeft, 0, 0, 0);
        }
        public static void FormatTreeNodeContentElementWithCheckBox(TreeNodeElement nodeElement, float scaleDpi)
        {
            var contentElement = nodeElement?.ContentElement;

            if (contentElement == null)
            {
                return;
            }

            var marginLeft = GetTreeNodeContentElementMarginDifferentScalingWithCheckBox(scaleDpi);
            contentElement.Margin = new System.Windows.Forms.Padding(marginLeft, 0, 0, 0);
        }
        /// <summary>
        /// Turns on MultiSelect for a RadTreeView sender; any other sender is ignored. Pair with
        /// DisableTreeMultiSelectWorkAround.
        /// </summary>
        public static void EnableTreeMultiSelectWorkAround(object sender)
        {
            var treeView = sender as RadTreeView;

            if (treeView != null)
            {
                treeView.MultiSelect = true;
            }
        }

        public static void DisableTreeMultiSelectWorkAround(object sender)
        {
            var treeView = sender as RadTreeView;

            if (treeView != null)
            {
                treeView.MultiSelect = false;
            }
        }
    }
}
