/*
 * Collects the main window's user-interaction plumbing: it shows modal prompts for import
 * conflicts and messages, forwards tree-view, search-box and keyboard input to the shared
 * `_viewer`, and answers node-state queries with fixed defaults when no viewer exists. It keeps
 * two recent-file lists in memory, capped at ten and ordered oldest-first, persists
 * semicolon-joined lists under a registry key in the current user hive, and rebuilds the
 * recent-file menus each time they open. Most handlers return at once while `_loading` is set.
 * Closing the form is vetoed while loading or when the viewer refuses to exit. `WndProc` clamps
 * splitters on restore and turns touch gestures into viewer calls, using `begin` and
 * `_lastGestureID` to carry gesture state from one message to the next.
 */
using AlleTro.Events;
using IfcViewer;
using Microsoft.Win32;
using SharedPrivivexLogging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Fills the shared `_conflictSolver` with the old and new table-set names and descriptions
        /// plus the count of remaining conflicts, then shows it modally. Because `ShowDialog`
        /// blocks until the dialog closes, the apply-to-all flag and the return value are read from
        /// the finished dialog. The four conflict prompts reuse one dialog instance, so the Init
        /// call must come before `ShowDialog` to overwrite what the previous prompt left.
        /// </summary>
        private ManagedDialogReturnValue AskUserForConflictsTableSet(string tsName, string tsDesc, string newTsName, string newTsDesc, ref bool applyToAll, int remainingConflicts)
        {
            _conflictSolver.InitTableSet(tsName, tsDesc, newTsName, newTsDesc, remainingConflicts);
            _conflictSolver.ShowDialog();
            applyToAll = _conflictSolver.GetApplyToAllValue();
            return _conflictSolver.GetReturnValue();
        }

        /// <summary>
        /// Same modal pattern as the table-set prompt, but the dialog is filled with a single table
        /// name and its modifier instead of old/new pairs.
        /// </summary>
        private ManagedDialogReturnValue AskUserForConflictsTable(string tName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
        {
            _conflictSolver.InitTable(tName, modifiedBy, remainingConflicts);
            _conflictSolver.ShowDialog();
            applyToAll = _conflictSolver.GetApplyToAllValue();
            return _conflictSolver.GetReturnValue();
        }

        /// <summary>
        /// Smart-property-set variant of the conflict prompt: old and new names and descriptions go
        /// in, and the apply-to-all choice comes back through the ref parameter.
        /// </summary>
        private ManagedDialogReturnValue AskUserForConflictsSmartPropertySet(string psName, string psDesc, string newPsName, string newPsDesc, ref bool applyToAll, int remainingConflicts)
        {
            _conflictSolver.InitSmartPropertySet(psName, psDesc, newPsName, newPsDesc, remainingConflicts);
            _conflictSolver.ShowDialog();
            applyToAll = _conflictSolver.GetApplyToAllValue();
            return _conflictSolver.GetReturnValue();
        }

        /// <summary>
        /// Single smart-property variant of the conflict prompt, filled with the property name and
        /// its modifier.
        /// </summary>
        private ManagedDialogReturnValue AskUserForConflictsSmartProperty(string pName, string modifiedBy, ref bool applyToAll, int remainingConflicts)
        {
            _conflictSolver.InitSmartProperty(pName, modifiedBy, remainingConflicts);
            _conflictSolver.ShowDialog();
            applyToAll = _conflictSolver.GetApplyToAllValue();
            return _conflictSolver.GetReturnValue();
        }

        /// <summary>
        /// Shows the reusable `_messageDialog` modally, then copies its "don't show again" state
        /// into the ref parameter before returning the pressed button.
        /// </summary>
        private ManagedDialogReturnValue ShowMessageDialog(string message, ref bool dontShowAgain)
        {
            _messageDialog.InitDialog(message);
            _messageDialog.ShowDialog();
            dontShowAgain = _messageDialog.GetDontShowAgain();
            return _messageDialog.GetReturnValue();
        }

        /// <summary>
        /// Shows a standard message box owned by this form, with the product name as caption. The
        /// OK flag picks the OK family of buttons and otherwise the Yes/No family, and the cancel
        /// flag adds Cancel to either one. For example, showOkButton false and showCancelButton
        /// true gives YesNoCancel. The WinForms result is then mapped back to the managed enum.
        /// </summary>
        private ManagedDialogReturnValue ShowUserMessage(string message, bool showCancelButton, bool showOkButton, ManagedMessageIcon icon)
        {
            DialogResult result;
            MessageBoxIcon iconType = MessageBoxIcon.None;
            // In WinForms, Hand is the error icon and Asterisk the information icon. Any enum
            // value not listed keeps the None default.
            switch (icon)
            {
                case ManagedMessageIcon.ICON_ERROR:
                    iconType = MessageBoxIcon.Hand;
                    break;
                case ManagedMessageIcon.ICON_INFORMATION:
                    iconType = MessageBoxIcon.Asterisk;
                    break;
                case ManagedMessageIcon.ICON_NONE:
                    iconType = MessageBoxIcon.None;
                    break;
                case ManagedMessageIcon.ICON_QUESTION:
                    iconType = MessageBoxIcon.Question;
                    break;
                case ManagedMessageIcon.ICON_WARNING:
                    iconType = MessageBoxIcon.Exclamation;
                    break;
            }
            
            // The C# literal "\\n" is the two characters backslash and n, not a newline. Text such
            // as `Line1\nLine2` that arrives with escaped newlines is turned into real CRLF breaks
            // so it displays on separate lines.
            message = message.Replace("\\n", "\r\n");
            if (showOkButton)
            {
                if (showCancelButton)
                {
                    result = MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OKCancel, iconType);
                }
                else
                {
                    result = MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, iconType);
                }
            }
            else
            {
                if (showCancelButton)
                {
                    result = MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNoCancel, iconType);
                }
                else
                {
                    result = MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.YesNo, iconType);
                }
            }
            
            // Only Yes, No and OK have their own managed values. Every other result, Cancel
            // included, returns CANCEL.
            if (result == DialogResult.Yes)
            {
                return ManagedDialogReturnValue.YES;
            }
            else if (result == DialogResult.No)
            {
                return ManagedDialogReturnValue.NO;
            }
            else if (result == DialogResult.OK)
            {
                return ManagedDialogReturnValue.OK;
            }
            else
            {
                return ManagedDialogReturnValue.CANCEL;
            }
        }

        

        /// <summary>
        /// Ignored while loading. A click is reported to the viewer as a tree/model click unless it
        /// lands on a visible vertical scrollbar, but pending viewer commands are reset in either
        /// case.
        /// </summary>
        void TreeView_MouseClick(object sender, MouseEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            RadTreeView treeView = GetVisibleTreeView();
            // Suppresses the report only when the scrollbar is both shown and under the mouse, so
            // scrolling the tree does not count as a selection click.
            if ((!treeView.VScrollBar.IsElementVisible) || (!treeView.VScrollBar.ContainsMouse))
            {
                _viewer.TreeViewOrModelViewClicked(true);
            }
            _viewer.ResetCommands();

        }

        /// <summary>
        /// The two tree views share a parent, and whichever sits at index 0 of the parent's
        /// Controls collection is treated as the one shown, since index 0 is the front of the
        /// WinForms z-order. If neither is there, the IFC tree is returned. This relies on
        /// `IfcTreeView` having a parent.
        /// </summary>
        private RadTreeView GetVisibleTreeView()
        {
            Control control = IfcTreeView.Parent.Controls[0];
            if (control == IfcTreeView)
            {
                return IfcTreeView;
            }
            if (control == TypesTreeView)
            {
                return TypesTreeView;
            }

            return IfcTreeView;
        }

        /// <summary>
        /// Uses the same scrollbar filter as the single click. A middle-button double click fits
        /// the model in the window and hands focus to the model panel. Any other button forwards
        /// the click position to the viewer and then resets pending commands.
        /// </summary>
        void TreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            RadTreeView treeView = GetVisibleTreeView();
            if ((!treeView.VScrollBar.IsElementVisible) || (!treeView.VScrollBar.ContainsMouse))
            {
                if(e.Button == MouseButtons.Middle)
                {
                    // Middle mouse button triggers fit in window/zoom extents
                    if (_viewer != null)
                    {
                        _viewer.FitInWindow();
                        this.ModelPanel.Focus();
                    }
                }
                else
                {
                    bool ctrlPressed = ModifierKeys.HasFlag(Keys.Control);
                    bool shiftPressed = ModifierKeys.HasFlag(Keys.Shift);
                    bool altPressed = ModifierKeys.HasFlag(Keys.Alt);

                    ManagedModifierFlags modifiers = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);


                    ManagedMouseButton button = this.GetEventType(e);

                    // e.X and e.Y are in the client coordinates of the tree view that raised the
                    // event.
                    _viewer.TreeViewDoubleClick(e.X, e.Y);
                    _viewer.ResetCommands();
                }
            }
        }

        /// <summary>
        /// Maps the key, with its shift state, to the managed enum. Arrow keys, Delete, Enter and
        /// Escape go straight to the viewer. A, C, R and S run selection-set commands and set
        /// `viewSetKeys`. Keys not listed are ignored.
        /// </summary>
        private void TreeView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            bool altPressed = ModifierKeys.HasFlag(Keys.Alt);

            // Convert .NET key enum to our Managed Key enum
            ManagedKeyboardKey key = this.GetKeyboardKeyEx(e.Shift, e.KeyValue);

            switch (key)
            {
                case ManagedKeyboardKey.KEY_UP:
                case ManagedKeyboardKey.KEY_DOWN:
                case ManagedKeyboardKey.KEY_RIGHT:
                case ManagedKeyboardKey.KEY_LEFT:
                    _viewer.TreeViewKeyPressed(key);
                    break;                
                case ManagedKeyboardKey.KEY_A:
                    {
                        // The boolean passed is the inverse of Alt: A alone passes true and Alt+A
                        // passes false. R and S follow the same rule.
                        _viewer.AddToSelectionSetCommand(!altPressed);
                        // Records that a selection-set shortcut was handled by this key press.
                        viewSetKeys = true;
                        break;
                    }
                case ManagedKeyboardKey.KEY_C:
                    {
                        _viewer.ClearSelectionSetCommand();
                        viewSetKeys = true;
                        break;
                    }
                case ManagedKeyboardKey.KEY_R:
                    {
                        _viewer.RemoveFromSelectionSetCommand(!altPressed);
                        viewSetKeys = true;
                        break;
                    }
                case ManagedKeyboardKey.KEY_S:
                    {
                        // Ctrl+S is left alone here so that a save shortcut does not also replace
                        // the selection set.
                        if (!e.Control)
                        {
                            _viewer.SetAsSelectionSetCommand(!altPressed);
                            viewSetKeys = true;
                        }
                        break;
                    }
                case ManagedKeyboardKey.KEY_DELETE: 
                case ManagedKeyboardKey.KEY_ENTER:
                case ManagedKeyboardKey.KEY_ESCAPE:
                    {
                        _viewer.TreeViewKeyPressed(key);
                        break;
                    }
            }
        }

        /// <summary>
        /// Sends the text box contents to the viewer's text search, moves focus back to the model
        /// panel, and then passes the same text to `ZoomCliStarter.StartCLI`.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }

            string searchBoxText = tb_SearchTextBox.Text;
            _viewer.TextSearch(searchBoxText);
            this.ModelPanel.Focus();

            ZoomCliStarter.StartCLI(searchBoxText);
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (_loading)
            {
                return;
            }

            // Every key pressed in the search box resets pending viewer commands. Only Enter goes
            // on to run the search, by calling the button handler with the form as sender.
            _viewer.ResetCommands();
            if (e.KeyCode == Keys.Enter)
            {
                SearchButton_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Puts the watermark back only when the user left the box empty, so typed search text
        /// survives losing focus.
        /// </summary>
        private void SearchTextBox_LostFocus(object sender, EventArgs e)
        {
            if (tb_SearchTextBox.Text == string.Empty)
            {
                SetSearchBoxWatermarkText();
            }
        }

        /// <summary>
        /// Ignores multi-clicks and clicks while `mouseDoubleClicked` is set. Otherwise, if the box
        /// still shows the localized watermark string, the text is cleared and the normal font
        /// restored so the user can type.
        /// </summary>
        private void SearchTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Clicks > 1 || mouseDoubleClicked)
            {
                return;
            }

            // Watermark state is detected only by comparing the text with
            // `GetString("GUI_SEARCH")`. The key used here must match the one in
            // `SetSearchBoxWatermarkText`.
            if(tb_SearchTextBox.Text == _viewer.GetString("GUI_SEARCH"))
            {
                SetSearchBoxFont();
            }
        }

        /// <summary>
        /// Switches the box to italic Segoe UI at its current size with gray text, then shows the
        /// localized search prompt. If no viewer exists yet it shows an empty string instead, and
        /// that empty text does not match the watermark check in the mouse-down handler.
        /// </summary>
        void SetSearchBoxWatermarkText()
        {
            float hackFontSize = tb_SearchTextBox.Font.Size;
            System.Drawing.Font font = new System.Drawing.Font("Segoe UI", hackFontSize, System.Drawing.FontStyle.Italic);
            tb_SearchTextBox.TextBoxElement.Font = font;
            tb_SearchTextBox.ForeColor = Color.Gray;
            tb_SearchTextBox.Text = _viewer == null ? string.Empty : _viewer.GetString("GUI_SEARCH");
        }

        /// <summary>
        /// Restores the regular Segoe UI at the current size with fully opaque black text (alpha
        /// 255, RGB 0,0,0) and empties the box for typing.
        /// </summary>
        void SetSearchBoxFont()
        {
            float hackFontSize = tb_SearchTextBox.Font.Size;
            
            System.Drawing.Font font = new System.Drawing.Font("Segoe UI", hackFontSize);
            tb_SearchTextBox.TextBoxElement.Font = font;
            tb_SearchTextBox.ForeColor = Color.FromArgb(255, 0, 0, 0);
            tb_SearchTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Node-state wrappers like this one pass the query to the viewer when it exists. Without a
        /// viewer they return a fixed default, false for this query.
        /// </summary>
        private bool IsEntityVisibleForNode(RadTreeNode node)
        {
            bool isVisible = false;
            if (_viewer != null)
            {
                isVisible = _viewer.IsEntityVisibleForNode(node);
            }
            return isVisible;
        }

        private bool IsFileUpdated(RadTreeNode node)
        {
            bool isUpdated = false;
            if (_viewer != null)
            {
                isUpdated = _viewer.IsFileUpdated(node);
            }
            return isUpdated;
        }

        private bool IsFileAvailableForRootNode(RadTreeNode node)
        {
            bool isAvailable = false;
            if (_viewer != null)
            {
                isAvailable = _viewer.IsFileAvailableForRootNode(node);
            }
            return isAvailable;
        }

        private bool IsFileDeprecatedForRootNode(RadTreeNode node)
        {
            bool isDeprecated = false;
            if (_viewer != null)
            {
                isDeprecated = _viewer.IsFileDeprecatedForRootNode(node);
            }
            return isDeprecated;
        }

        private bool IsFileLoadedForRootNode(RadTreeNode node)
        {
            bool isLoaded = false;
            if (_viewer != null)
            {
                isLoaded = _viewer.IsFileLoadedForRootNode(node);
            }
            return isLoaded;
        }

        /// <summary>
        /// Unlike the neighbouring wrappers, this one defaults to true when there is no viewer, so
        /// nodes count as local before the viewer exists.
        /// </summary>
        private bool IsModelLocalForRootNode(RadTreeNode node)
        {
            bool isLocal = true;
            if (_viewer != null)
            {
                isLocal = _viewer.IsModelLocalForRootNode(node);
            }
            return isLocal;
        }

        /// <summary>
        /// Same null-guarded delegation as the other wrappers, with false as the default.
        /// </summary>
        private bool IsModelRemoteForRootNode(RadTreeNode node)
        {
            bool result;
            if (_viewer == null)
            {
                result = false;
            }
            else
            {
                result = _viewer.IsModelRemoteForRootNode(node);
            }
            return result;
        }

        private bool IsScanLoadedForNode(RadTreeNode node)
        {
            bool isLoaded = false;
            if (_viewer != null)
            {
                isLoaded = _viewer.IsScanLoadedForNode(node);
            }
            return isLoaded;
        }

        private bool IsScanNode(RadTreeNode node)
        {
            bool isScan = false;
            if (_viewer != null)
            {
                isScan = _viewer.IsScanNode(node);
            }
            return isScan;
        }

        private bool IsOnlineSmartViewNode(RadTreeNode node)
        {
            bool isOnline = false;
            if (_viewer != null)
            {
                isOnline = _viewer.IsOnlineSmartViewNode(node);
            }
            return isOnline;
        }

        private bool IsOnlineClashRuleNode(RadTreeNode node)
        {
            bool isOnline = false;
            if (_viewer != null)
            {
                isOnline = _viewer.IsOnlineClashRuleNode(node);
            }
            return isOnline;
        }

        private bool IsOnlineTableNode(RadTreeNode node)
        {
            bool isOnline = false;
            if (_viewer != null)
            {
                isOnline = _viewer.IsOnlineTableNode(node);
            }
            return isOnline;
        }

        /// <summary>
        /// Opens or creates REGISTRY_KEY under HKEY_CURRENT_USER and reads the named value as a
        /// semicolon-separated list. A missing or empty value is written back as an empty string,
        /// and an empty list is returned. Otherwise empty pieces are dropped and the oldest entries
        /// are trimmed from the front until the count fits the capacity. Example: "a;;b;c" with
        /// capacity 2 splits to [a, b, c], and removing index 0 leaves [b, c]. Any exception is
        /// logged, and whatever had been collected so far is returned.
        /// </summary>
        public List<string> LoadRegistryData(string registryEntry, int registryEntryCapacity)
        {
            List<string> entries = new List<string>();
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY);
                string fileFolder = "";
                if (key.GetValue(registryEntry) != null)
                {
                    fileFolder = key.GetValue(registryEntry).ToString();
                }
                if (fileFolder == "")
                {
                    key.SetValue(registryEntry, "");
                }
                else
                {
                    string[] strings = fileFolder.Split(';');
                    foreach (string fileListMember in strings)
                    {
                        if (fileListMember != "")
                        {
                            entries.Add(fileListMember);
                        }
                    }
                    // Trims from the front because the lists keep the newest entry at the end, so
                    // the most recent entries are the ones kept.
                    while (entries.Count > registryEntryCapacity)
                    {
                        entries.RemoveAt(0);
                    }
                }
                key.Close();
            }
            catch (Exception ex)
            {
                Log.Write(Log.FormatException(ex));
            }
            return entries;
        }

        /// <summary>
        /// Writes the list to the named value as one semicolon-joined string. An empty list writes
        /// an empty string, which `LoadRegistryData` reads back as an empty list. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        public void SaveRegistryData(string registryEntry, int registryEntryCapacity, List<string> registryProperties)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY);

                string fileFolder = "";
                if (registryProperties.Count != 0)
                {
                    foreach (string entry in registryProperties)
                    {
                        fileFolder = fileFolder + entry + ";";
                    }
                    // Drops the trailing separator left by the loop: [a, b] builds "a;b;" and
                    // becomes "a;b".
                    fileFolder = fileFolder.Remove(fileFolder.Length - 1);
                }

                key.SetValue(registryEntry, fileFolder);
                key.Close();
            }
            catch (Exception ex)
            {
                Log.Write(Log.FormatException(ex));
            }
        }

        #region MRU

        /// <summary>
        /// Moves the path to the newest position at the end of the list. An existing copy is
        /// removed first, so no path appears twice. When ten entries are present, the oldest one at
        /// index 0 is dropped. Re-adding a path already in a full list brings the count to nine
        /// first, so nothing else is dropped. The string match uses default List equality, which is
        /// case-sensitive.
        /// </summary>
        private void AddToMRUList(string filePath)
        {
            if (_mostRecentlyUsedFilepaths.Contains(filePath))
            {
                _mostRecentlyUsedFilepaths.Remove(filePath);
            }

            // Equality against ten holds the cap only while the list enters this method with at
            // most ten items.
            if (_mostRecentlyUsedFilepaths.Count == 10)
            {
                _mostRecentlyUsedFilepaths.RemoveAt(0);
            }

            _mostRecentlyUsedFilepaths.Add(filePath);
        }

        /// <summary>
        /// Same move-to-end and cap-of-ten rules as the used-files list, applied to the list of
        /// recently added files.
        /// </summary>
        private void AddToMRAList(string filePath)
        {
            if (_mostRecentlyAddedFilepaths.Contains(filePath))
            {
                _mostRecentlyAddedFilepaths.Remove(filePath);
            }
            
            if (_mostRecentlyAddedFilepaths.Count == 10)
            {
                _mostRecentlyAddedFilepaths.RemoveAt(0);
            }

            _mostRecentlyAddedFilepaths.Add(filePath);
        }

        /// <summary>
        /// One removal is enough because the Add methods never store duplicates.
        /// </summary>
        private void RemoveFromMRUList(string filePath)
        {
            if (_mostRecentlyUsedFilepaths.Contains(filePath))
            {
                _mostRecentlyUsedFilepaths.Remove(filePath);
            }
        }

        private void RemoveFromMRAList(string filePath)
        {
            if (_mostRecentlyAddedFilepaths.Contains(filePath))
            {
                _mostRecentlyAddedFilepaths.Remove(filePath);
            }
        }

        /// <summary>
        /// Rebuilds both recent-file submenus from the in-memory lists every time the File menu is
        /// clicked, so they always reflect the current lists. Each submenu lists the newest entry
        /// first, followed by a separator and a Clear item. When a list is empty, only the Clear
        /// item is added. Afterwards it updates menu state that depends on the viewer's connection
        /// and shared-folder status.
        /// </summary>
        private void FileMenu_Click(object sender, EventArgs e)
        {
            // Clear the older list
            OpenRecentFileMenu.DropDownItems.Clear();
            AddRecentFileMenu.DropDownItems.Clear();
            if (_mostRecentlyUsedFilepaths.Count > 0)
            {
                // This method only ever sets the submenu to visible. It never hides it when the
                // list empties.
                OpenRecentFileMenu.Visible = true;
                // Show the top 10 of recently used entries
                for (int i = 9; i > -1; i--)
                {
                    if (i < _mostRecentlyUsedFilepaths.Count)
                    {
                        ToolStripMenuItem menuItem = new ToolStripMenuItem(_mostRecentlyUsedFilepaths[i], null, FileOpenRecent_Click);
                        OpenRecentFileMenu.DropDownItems.Add(menuItem);
                    }
                }
                ToolStripSeparator separator = new ToolStripSeparator();
                OpenRecentFileMenu.DropDownItems.Add(separator);

                // Clear items click button
                ToolStripMenuItem clearItemsMenu = new ToolStripMenuItem(_viewer.GetString("GUI_CLEAR_MENU"), null, ClearMRUOpenRecentMenu_Click);
                OpenRecentFileMenu.DropDownItems.Add(clearItemsMenu);
            }
            else
            {
                OpenRecentFileMenu.DropDownItems.Clear();
                
                // Clear items click button
                ToolStripMenuItem clearItemsMenu = new ToolStripMenuItem(_viewer.GetString("GUI_CLEAR_MENU"), null, ClearMRUOpenRecentMenu_Click);
                OpenRecentFileMenu.DropDownItems.Add(clearItemsMenu);
            }

            if (_mostRecentlyAddedFilepaths.Count > 0)
            {
                AddRecentFileMenu.Visible = true;
                // Show the top 10 of recently added entries
                for (int i = 9; i > -1; i--)
                {
                    if (i < _mostRecentlyAddedFilepaths.Count)
                    {
                        ToolStripMenuItem menuItem = new ToolStripMenuItem(_mostRecentlyAddedFilepaths[i], null, FileAddRecent_Click);
                        AddRecentFileMenu.DropDownItems.Add(menuItem);
                    }
                }
                ToolStripSeparator separator = new ToolStripSeparator();
                AddRecentFileMenu.DropDownItems.Add(separator);

                // Clear items click button
                ToolStripMenuItem clearItemsMenu = new ToolStripMenuItem(_viewer.GetString("GUI_CLEAR_MENU"), null, ClearMRAOpenRecentMenu_Click);
                AddRecentFileMenu.DropDownItems.Add(clearItemsMenu);
            }
            else
            {
                AddRecentFileMenu.DropDownItems.Clear();

                // Clear items click button
                ToolStripMenuItem clearItemsMenu = new ToolStripMenuItem(_viewer.GetString("GUI_CLEAR_MENU"), null, ClearMRAOpenRecentMenu_Click);
                AddRecentFileMenu.DropDownItems.Add(clearItemsMenu);
            }

            // Shared-folder setup and synchronization are available only while the viewer reports
            // a connection. Automatic project saving is disabled once shared folders exist.
            SharedFolderSetupFileMenu.Enabled = _viewer.IsConnected();
            SynchronizeFileMenu.Enabled = _viewer.IsConnected();
            SaveProjectAutoFileMenu.Enabled = !_viewer.HasSharedFolders();
            // With shared folders the same menu item becomes an export command instead of "save
            // as", and an ellipsis is appended to either label.
            SaveProjectFileMenu.Text = (_viewer.HasSharedFolders() ? _viewer.GetString("GUI_EXPORT_BCP") : _viewer.GetString("GUI_SAVE_PROJECT_AS")) + "...";
        }
        #endregion

        /// <summary>
        /// Rebuilds the toolbar's open drop-down with Telerik menu items, in the same newest-first
        /// order as the File menu's recent list and with the same Clear item. Each item's text is
        /// the file path, which `FileOpenRecent_Click` reads back.
        /// </summary>
        private void tb_FileOpen_DropDownOpening(object sender, CancelEventArgs e)
        {
            string selectedButtonName = string.Empty;
            if (sender is RadMenuItem)
            {
                selectedButtonName = (sender as RadMenuItem).Text;
            }
            else if (sender is ToolStripMenuItem)
            {
                selectedButtonName = (sender as ToolStripMenuItem).Text;
            }
            

            // MRU
            tb_FileOpen.Items.Clear();
            if (_mostRecentlyUsedFilepaths.Count > 0)
            {
                tb_FileOpen.Items.Clear();
                // Show the top 10 of recently used entries
                for (int i = 9; i > -1; i--)
                {
                    if (i < _mostRecentlyUsedFilepaths.Count)
                    {
                        RadMenuItem menuItem = new RadMenuItem();
                        menuItem.Text = _mostRecentlyUsedFilepaths[i];
                        menuItem.Click += new EventHandler(FileOpenRecent_Click);
                        tb_FileOpen.Items.Add(menuItem);
                    }
                }
                tb_FileOpen.Items.Add(new RadMenuSeparatorItem());

                // Clear items click button
                RadMenuItem clearItemsMenu = new RadMenuItem();
                clearItemsMenu.Text = _viewer.GetString("GUI_CLEAR_MENU");
                clearItemsMenu.Click += new EventHandler(ClearMRUOpenRecentMenu_Click);
                tb_FileOpen.Items.Add(clearItemsMenu);
            }
            else
            {
                // Clear items click button
                RadMenuItem clearItemsMenu = new RadMenuItem();
                clearItemsMenu.Text = _viewer.GetString("GUI_CLEAR_MENU");
                clearItemsMenu.Click += new EventHandler(ClearMRUOpenRecentMenu_Click);
                tb_FileOpen.Items.Add(clearItemsMenu);
            }
        }

        /// <summary>
        /// Accepts both Telerik and WinForms menu items, because both recent-file menus share this
        /// handler. The item's text is the path. Holding Shift while clicking is passed to the
        /// viewer with it. A sender of any other type leaves the path as an empty string.
        /// </summary>
        private void FileOpenRecent_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }

            string filepath = string.Empty;
            if (sender is RadMenuItem)
            {
                filepath = (sender as RadMenuItem).Text;
            }
            else if (sender is ToolStripMenuItem)
            {
                filepath = (sender as ToolStripMenuItem).Text;
            }

            bool shiftPressed = ModifierKeys.HasFlag(Keys.Shift);
            _viewer.OpenRecentlyUsedFile(filepath, shiftPressed);
        }

        /// <summary>
        /// Expects a WinForms menu item as sender, which is the type `FileMenu_Click` creates for
        /// this handler, and uses its text as the path of the file to add.
        /// </summary>
        private void FileAddRecent_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }

            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            string filepath = menuItem.Text;

            _viewer.AddRecentlyAddedFile(filepath);
        }

        /// <summary>
        /// Empties only the in-memory list. The menus show the change the next time they are
        /// rebuilt on opening.
        /// </summary>
        private void ClearMRUOpenRecentMenu_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }

            _mostRecentlyUsedFilepaths.Clear();
        }

        /// <summary>
        /// Empties the in-memory list of recently added files. As with the used-files list, the
        /// menu changes when it is next rebuilt.
        /// </summary>
        private void ClearMRAOpenRecentMenu_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }

            _mostRecentlyAddedFilepaths.Clear();
        }

        /// <summary>
        /// Cancels closing while a load is in progress. With a viewer present, closing proceeds
        /// only if `Exit` returns true, in which case the window geometry is stored and license
        /// handling runs first. Without a viewer the close is not altered.
        /// </summary>
        private void MainIfcForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(_loading)
            {
                e.Cancel = true;
                return;
            }

            if (_viewer != null)
            {
                if (_viewer.Exit())
                {
                    // Size and location are saved only from the Normal state, so the maximized and
                    // minimized flags passed here are always false. Closing while maximized or
                    // minimized keeps the previously stored geometry.
                    if (WindowState == FormWindowState.Normal)
                    {
                        _viewer.StoreWindowSize(this.Width, this.Height, this.WindowState == FormWindowState.Maximized, this.WindowState == FormWindowState.Minimized);
                        _viewer.StoreWindowLocation(this.Top, this.Left);
                    }

                    Program.HandleLicenseOnExit();
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Win32 message IDs and the restore system command checked in `WndProc`.
        /// </summary>
        const int WM_SYSCOMMAND = 0x0112;
        const int WM_UPDATEUISTATE = 0x0128;
        const int WM_GESTURE = 0x0119;
        const int WM_GESTURENOTIFY = 0x011A;
        const int SC_RESTORE = 0xF120;

        /// <summary>
        /// Gesture IDs and want/block flags passed to `SetGestureConfig` when the system asks for
        /// the gesture configuration.
        /// </summary>
        const int GID_ZOOM = 3;
        const int GID_PAN = 4;
        const int GID_ROTATE = 5;
        const int GC_ALLGESTURES = 1;
        const int GC_PAN_WITH_SINGLE_FINGER_VERTICALLY = 2;
        const int GC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY = 4;

        /// <summary>
        /// Swallows WM_UPDATEUISTATE entirely by returning before the base handler. On a restore
        /// system command it clamps the splitters to the stored window size before the base handler
        /// restores the window. Gesture messages are translated into viewer trackpad calls and then
        /// also passed on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            IntPtr param;
            if(m.Msg == WM_UPDATEUISTATE)
            {
                return;
            }
            else if (m.Msg == WM_SYSCOMMAND)
            {
                param = m.WParam;
                // The low four bits of the system-command wParam are masked off before comparing,
                // so any variant of the restore command matches.
                if ((((int)param) & 0xFFF0) == SC_RESTORE)
                {
                    int width = _viewer.LoadWindowWidth();
                    int height = _viewer.LoadWindowHeight();

                    // A splitter set beyond the stored size is reset to a fraction of it. For
                    // example, with a stored width of 1000 and a distance of 1200, the distance
                    // becomes 400. With a stored height of 800 and a distance of 900, it becomes
                    // 520.
                    if (ContentSplitterContainer.SplitterDistance > width)
                    {
                        ContentSplitterContainer.SplitterDistance = (int)(width * 0.4F);
                    }
                    if (TreeTabSplitterContainer.SplitterDistance > height)
                    {
                        TreeTabSplitterContainer.SplitterDistance = (int)(height * 0.65F);
                    }
                }
            }
            else
            {
                switch (m.Msg)
                {
                    case WM_GESTURE:
                        {
                            Gestures.GID gestureId = Gestures.GID.UNKNOWN;
                            // Only messages that `DecodeGesture` accepts are acted on. The decoded
                            // points and delta are read from static fields on `Gestures`.
                            if (Gestures.DecodeGesture(ref m, ref gestureId))
                            {
                                if (_viewer != null)
                                {
                                    // Map gesture to touchpad navigation
                                    bool altPressed = ModifierKeys.HasFlag(Keys.Alt);
                                    bool ctrlPressed = ModifierKeys.HasFlag(Keys.Control);
                                    bool shiftPressed = ModifierKeys.HasFlag(Keys.Shift);
                                    var modifiers = new ManagedModifierFlags(ctrlPressed, shiftPressed, altPressed);

                                    if (gestureId == Gestures.GID.BEGIN)
                                    {
                                        // BEGIN only arms `begin` and clears the delta. The first
                                        // ROTATE, PAN or ZOOM message that follows calls the
                                        // matching begin method and disarms the flag, and later
                                        // messages continue the gesture.
                                        begin = true;
                                        Gestures.delta = 0.0;
                                    }
                                    else if (gestureId == Gestures.GID.ROTATE)
                                    {
                                        // `_lastGestureID` remembers the active gesture so that
                                        // END can call the matching end method.
                                        _lastGestureID = Gestures.GID.ROTATE;
                                        Point firstPoint = new Point(Gestures.firstPoint.X, Gestures.firstPoint.Y);
                                        Point firstPointClient = this.ModelPanel.PointToClient(firstPoint);
                                        // The first rotate message shows the orbit point and
                                        // starts rotating at the gesture point in model-panel
                                        // coordinates. Later messages rotate by the delta only
                                        // while that point lies inside the panel.
                                        if (begin)
                                        {
                                            begin = false;
                                            _viewer.ShowOrbitPoint();
                                            _viewer.TrackpadBeginRotate(modifiers, firstPointClient.X, firstPointClient.Y);
                                        }
                                        else if (this.ModelPanel.ClientRectangle.Contains(firstPointClient))
                                        {
                                            _viewer.TrackpadRotate(modifiers, ((float)Gestures.delta));
                                        }
                                    }
                                    else if (gestureId == Gestures.GID.PAN)
                                    {
                                        _lastGestureID = Gestures.GID.PAN;
                                        if (begin)
                                        {
                                            begin = false;

                                            Point firstPoint = new Point(Gestures.firstPoint.X, Gestures.firstPoint.Y);
                                            Point firstPointClient = this.ModelPanel.PointToClient(firstPoint);
                                            _viewer.TrackpadBeginPanning(modifiers, firstPointClient.X, firstPointClient.Y);
                                        }
                                        else
                                        {
                                            Point secondPoint = new Point(Gestures.secondPoint.X, Gestures.secondPoint.Y);
                                            Point secondPointClient = this.ModelPanel.PointToClient(secondPoint);
                                            if (this.ModelPanel.ClientRectangle.Contains(secondPointClient))
                                            {
                                                // Pan offsets are the difference between the two
                                                // screen points. A first point of (100,200) and a
                                                // second of (130,190) pan by (30,-10).
                                                _viewer.TrackpadIsPanning(modifiers, Gestures.secondPoint.X - Gestures.firstPoint.X, Gestures.secondPoint.Y - Gestures.firstPoint.Y);
                                            }
                                        }
                                    }
                                    else if (gestureId == Gestures.GID.ZOOM)
                                    {
                                        _lastGestureID = Gestures.GID.ZOOM;
                                        // Zoom flags always clear Ctrl and keep only Shift and
                                        // Alt.
                                        ManagedModifierFlags flags = new ManagedModifierFlags(false, shiftPressed, altPressed);
                                        if (begin)
                                        {
                                            begin = false;
                                            _viewer.TrackpadBeginMagnifying();
                                        }
                                        else
                                        {
                                            Point firstPoint = new Point(Gestures.firstPoint.X, Gestures.firstPoint.Y);
                                            Point firstPointClient = this.ModelPanel.PointToClient(firstPoint);

                                            if (this.ModelPanel.ClientRectangle.Contains(firstPointClient))
                                            {
                                                _viewer.TrackpadBeginMagnifying();
                                                // The delta is turned into a wheel amount around the
                                                // gesture point. A delta of 1.2 gives (0.2)*2500 =
                                                // 500, and a delta of 0.9 gives -250, so a delta
                                                // above 1 and one below 1 give opposite signs.
                                                _viewer.MouseWheel((float)((Gestures.delta - 1) * 2500.0), firstPointClient.X, firstPointClient.Y, flags, true, true);
                                            }
                                        }
                                    }
                                    else if (gestureId == Gestures.GID.END)
                                    {
                                        Point firstPoint = new Point(Gestures.firstPoint.X, Gestures.firstPoint.Y);
                                        Point firstPointClient = this.ModelPanel.PointToClient(firstPoint);

                                        // END calls the end method for the last recorded gesture
                                        // and then always hides the orbit point, even after pan or
                                        // zoom.
                                        if (_lastGestureID == Gestures.GID.ROTATE)
                                        {
                                            _viewer.TrackpadEndRotate(firstPointClient.X, firstPointClient.Y);
                                        }
                                        else if (_lastGestureID == Gestures.GID.PAN)
                                        {
                                            _viewer.TrackpadEndPanning(firstPointClient.X, firstPointClient.Y);
                                        }
                                        else if (_lastGestureID == Gestures.GID.ZOOM)
                                        {
                                            _viewer.TrackpadEndMagnifying();
                                        }

                                        _viewer.HideOrbitPoint();
                                    }
                                }

                            }
                            break;
                        }
                    case WM_GESTURENOTIFY:
                        {
                            // Requests all zoom and rotate gestures. Pan is wanted too, but
                            // single-finger vertical and horizontal panning are blocked.
                            Gestures.GESTURECONFIG[] gestureConfigurations = new Gestures.GESTURECONFIG[]
                            {
                                 new Gestures.GESTURECONFIG(){ dwID = GID_ZOOM, dwWant = GC_ALLGESTURES, dwBlock = 0 },
                                 new Gestures.GESTURECONFIG(){ dwID = GID_ROTATE, dwWant = GC_ALLGESTURES, dwBlock = 0 },
                                 new Gestures.GESTURECONFIG(){ dwID = GID_PAN, dwWant = GC_ALLGESTURES, dwBlock = GC_PAN_WITH_SINGLE_FINGER_VERTICALLY | GC_PAN_WITH_SINGLE_FINGER_HORIZONTALLY }
                            };

                            // A failed configuration is only logged, and message handling
                            // continues.
                            if (!Gestures.SetGestureConfig(Handle, 0, gestureConfigurations.Length, gestureConfigurations, Marshal.SizeOf(typeof(Gestures.GESTURECONFIG))))
                            {
                                Log.Write("Error in execution of SetGestureConfig");
                            }
                            break;
                        }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Tells the viewer that a node expansion in the tree has finished.
        /// </summary>
        private void TreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            _viewer.TreeViewExpandingFinished();
        }

        /// <summary>
        /// Tells the viewer that a node collapse in the tree has finished.
        /// </summary>
        private void TreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            _viewer.TreeViewCollapsingFinished();
        }

        private void TreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            return;
        }

        private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            return;
        }

        private void SaveProjectFileMenu_Click(object sender, EventArgs e)
        {
            if (_loading)
            {
                return;
            }


            // Passes the shared-folder state to the viewer, the same condition `FileMenu_Click`
            // uses to label this item as export or "save as".
            _viewer.SaveProjectToNewFile(_viewer.HasSharedFolders());
        }
    }
}
