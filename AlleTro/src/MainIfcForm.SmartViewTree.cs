/*
 * Routes user actions from menus, context menus, tree views and a splitter on the main form to the
 * `_viewer` object, and most handlers return early while `_loading` is set. Most of the code
 * drives the smart view sets tree. Mouse and key handlers keep a remembered selection in
 * `_prvSmartViewsTreeNodeArray`. The drag handlers share `dragStarted`, `draggedNode`,
 * `leftMouseButtonHold` and `currentEffect`, following the order DragStarting, DragStarted,
 * ItemDrag, the safeguard timer tick, then DragEnding or DragDrop. Node formatting picks an icon
 * and text color from each node's level and root index, and a one-shot timer delays expanding a
 * root while a set is dragged over it.
 */
using AlleTro.Events;
using IfcViewer;
using RadControlSpy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Security.Principal;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        #region Color picker
        // ColorPicker in submenu color
        private void ColorPicker_Click(object sender, EventArgs e)
        {
            // While the model is loading, no dialog is opened at all.
            if (_loading)
                return;

            // A fresh dialog is built on every click, so these settings are applied each time.
            var colorPicker = new RadColorDialogForm();

            colorPicker.ColorChanged += new ColorChangedEventHandler(colorDialogChanged);
            colorPicker.ShowBasicColors = true;
            colorPicker.ShowProfessionalColors = true;
            colorPicker.ShowHEXColorValue = false;
            colorPicker.ShowCustomColors = false;
            colorPicker.ShowSystemColors = false;
            colorPicker.ShowWebColors = false;
            colorPicker.AllowColorPickFromScreen = true;
            colorPicker.ActiveMode = Telerik.WinControls.ColorPickerActiveMode.Basic;
            colorPicker.ThemeName = "Windows8";
            colorPicker.ShowIcon = false;
            // OldColor seeds the dialog's comparison swatch with the viewer's last selected color.
            colorPicker.OldColor = _viewer.GetLastSelectedColor();
            // Only OK applies the color and records the analytics event; any other result just
            // returns focus to ModelPanel.
            if (colorPicker.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Color SelectedColor = colorPicker.SelectedColor;
                _viewer.ChangeColor(SelectedColor);

                // Track event to analytics
                FeatureTrackEvent(ManagedAnalyticsCategories.ChangeColor, ManagedAnalyticsEvents.ChangeColor);
            }
            else
                ModelPanel.Focus();
        }

        public void colorDialogChanged(object sender, ColorChangedEventArgs e)
        {
        }
        #endregion color picker

        #region Event Scratch
        /// <summary>
        /// These four methods pass a flag straight through to the viewer; nothing is stored on the
        /// form.
        /// </summary>
        public void EnableIsClosing(bool enabled)
        {
            _viewer.EnableIsClosing(enabled);
        }
        public void EnableIsFormattingNode(bool enabled)
        {
            _viewer.EnableIsFormattingNode(enabled);
        }
        public void EnableIsNodeEditing(bool enabled)
        {
            _viewer.EnableIsNodeEditing(enabled);
        }
        public void EnableDrawing(bool enabled)
        {
            _viewer.EnableDrawing(enabled);
        }

        #endregion

        #region Annotation

        private void AnnotationDuplicate_Click(object sender, EventArgs e)
        {
            // Duplication is skipped while loading.
            if (_loading)
                return;
            _viewer.DuplicateSelectedAnnotations();
        }

        private void Delete_Annotation_Click(object sender, EventArgs e)
        {
            // Removes only the last selected annotation; bulk removal goes through
            // Delete_Annotations_Click.
            _viewer.RemoveLastSelectedAnnotation();
        }

        /// <summary>
        /// Chooses which kinds to remove from the sender, compared by reference against the menu
        /// items.
        /// </summary>
        private void Delete_Annotations_Click(object sender, EventArgs e)
        {
            // A direct call passing EventArgs.Empty, or the model view's delete-all item, removes
            // whatever kinds are currently selected. For example, with only dimensions selected
            // this becomes RemoveAnnotations(false, true).
            if (EventArgs.Empty == e || sender == mv_AnnoDeleteAll)
            {
                bool dimensions = _viewer.DimensionsIsSelected();
                bool annotations = _viewer.IsSelectedAnnotation();
                _viewer.RemoveAnnotations(annotations, dimensions);
            }
            else if (sender == at_deleteAll)
            {
                // Annotations only; dimensions are kept.
                _viewer.RemoveAnnotations(true, false);
            }
            else if (sender == at_DimensionsDeleteAll)
            {
                // Dimensions only; annotations are kept.
                _viewer.RemoveAnnotations(false, true);
            }
            // Runs after every branch, including when the sender matches none of them.
            ModelPanel.Focus();
        }

        private void Rotate_Annotation_Click(object sender, EventArgs e)
        {
            _viewer.RotateAnnotation();
        }

        private void Flip_Annotation_Click(object sender, EventArgs e)
        {
            _viewer.FlipAnnotation();
        }

        /// <summary>
        /// The analytics event is recorded before every colored entity is decolorized.
        /// </summary>
        private void Remove_Colors_Click(object sender, EventArgs e)
        {
            // Track event to analytics
            FeatureTrackEvent(ManagedAnalyticsCategories.ChangeColor, ManagedAnalyticsEvents.RemoveAllColors);
            _viewer.DecolorizeAllColoredEntities();

        }
        #endregion

        #region IfcRightMouseContextMenu
        private void Remove_Color_Click(object sender, EventArgs e)
        {
            // Affects only the selected entities, unlike Remove_Colors_Click.
            _viewer.DecolorizeSelectedEntities();
        }

        private void Show_Similar(object sender, EventArgs e)
        {
            _viewer.ShowSimilar();
        }
        private void Filter_Similar(object sender, EventArgs e)
        {
            _viewer.FilterSimilar();
        }
        private void Hide_Similar(object sender, EventArgs e)
        {
            _viewer.HideSimilar();
        }

        private void Copy_Value_Click(object sender, EventArgs e)
        {
            // Track event to analytics
            FeatureTrackEvent(ManagedAnalyticsCategories.Properties, ManagedAnalyticsEvents.CopyValue);
            string selValue = _viewer.GetSelectedPropertyViewValue();
            // A null or empty value leaves the clipboard untouched. Otherwise the clipboard is
            // cleared and then given the text in Unicode format.
            if (!String.IsNullOrEmpty(selValue))
            {
                Clipboard.Clear();
                Clipboard.SetText(selValue, TextDataFormat.UnicodeText);
            }
        }

        private void Open_HyperLink_Click(object sender, EventArgs args)
        {
            if (_loading)
                return;

            // Links are opened only when a viewer exists.
            if (_viewer != null)
                _viewer.OpenLinkProperties(false);
        }

        private void Show_Similar_Type_Elements(object sender, EventArgs e)
        {
            _viewer.ShowSimilarTypeElements();

        }

        private void Hide_Similar_Type_Elements(object sender, EventArgs e)
        {
            _viewer.HideSimilarTypeElements();
        }

        private void Remove_Tree_Colors_Click(object sender, EventArgs e)
        {
            _viewer.RemoveTreeColors();
        }
        #endregion

        #region Selection

        private void FilterBySelectionSetSelectionSetMenu_Click(object sender, EventArgs e)
        {
            _viewer.FilterBySelectionSet();
        }
        #endregion

        #region Dimension

        private void mv_pumiFilterBySelectionSet_Click(object sender, EventArgs e)
        {
            _viewer.FilterBySelectionSet();
        }
        #endregion

        #region STRUCTURE

        /// <summary>
        /// The tree height is stored only when the window is not minimized, so a minimized layout
        /// is not saved as the tree height. The properties height and the cursor are updated in
        /// both cases.
        /// </summary>
        private void SmartViewSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (_viewer != null && WindowState != FormWindowState.Minimized)
                _viewer.StoreTreePanelHeight(SmartViewSplitter.SplitterDistance);
            SetPropertiesHeight();
            Cursor.Current = Cursors.Default;
        }

        private void SmartViewSplitter_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // Shows the split cursor while dragging; SplitterMoved puts the default cursor back.
            Cursor.Current = Cursors.HSplit;
        }

        #region IfcViewer control code

        #region PrivivexEvents

        private void IfcTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Cleared on every key release in this tree.
            viewSetKeys = false;

            ManagedKeyboardKey keyy = GetKeyboardKeyEx(e.Shift, e.KeyValue);


            // Ctrl+A selects all in both IfcTreeView and TypesTreeView, and the viewer is then
            // told once about the new selection.
            if (e.Control && (keyy == ManagedKeyboardKey.A))
            {
                IfcTreeView.SelectAll();
                TypesTreeView.SelectAll();
                _viewer.TreeViewModifySelection();
            }
        }
        #endregion


        #region Connection
        private void ConnectToJaltaTraMenu_Click(object sender, EventArgs e)
        {
            ConnectToJaltaTra();
        }

        /// <summary>
        /// The recent list is rebuilt each time the menu opens, so it reflects the MRU list at that
        /// moment. If no adapter exists, the previous items stay as they are.
        /// </summary>
        private void ConnectrecentMenu_DropDownOpening(object sender, EventArgs e)
        {
            if (_ICSIssuePanelAdapter != null)
            {
                ConnectrecentMenu.DropDownItems.Clear();
                List<string> projectmruList = _ICSIssuePanelAdapter.GetProjectMruList();
                int counterMRU = 0;
                foreach (string mru in projectmruList)
                {
                    ToolStripMenuItem newMRUItem = new ToolStripMenuItem();
                    newMRUItem.Text = mru;
                    // Tag holds the entry's position in the MRU list. For two entries the tags are
                    // 0 and 1, followed by a separator and the clear item.
                    newMRUItem.Tag = counterMRU;
                    newMRUItem.Click += tb_Connect_MRU_Click;
                    ConnectrecentMenu.DropDownItems.Add(newMRUItem);
                    counterMRU++;
                }

                if (projectmruList.Count > 0)
                {
                    ConnectrecentMenu.DropDownItems.Add(new ToolStripSeparator());
                    ToolStripMenuItem newClearItem = new ToolStripMenuItem();
                    newClearItem.Text = _viewer.GetString("GUI_CLEAR_MENU");
                    newClearItem.Click += tb_BC_ClearProjectMRUs_Click;
                    ConnectrecentMenu.DropDownItems.Add(newClearItem);
                }
                else
                {
                    // An empty MRU list yields a single disabled item showing the localized text
                    // for no saved connections.
                    ToolStripMenuItem newClearItem = new ToolStripMenuItem();
                    newClearItem.Text = _viewer.GetString("GUI_NO_SAVED_CONNECTIONS_YET");
                    newClearItem.Enabled = false;
                    ConnectrecentMenu.DropDownItems.Add(newClearItem);
                }
            }
        }
        #endregion

        #region SmartViewSetsTreeView

        private void SmartViewSetsTreeView_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            // Set before the loading check so that MouseDown skips this click even during loading;
            // MouseUp clears the flag.
            mouseDoubleClicked = true;
            if (_loading)
                return;
            // Modifier state is read from Control.ModifierKeys here, since these event args carry
            // no key flags.
            ManagedModifierFlags modifierKeys = new ManagedModifierFlags(Control.ModifierKeys.HasFlag(Keys.Control), Control.ModifierKeys.HasFlag(Keys.Shift), Control.ModifierKeys.HasFlag(Keys.Alt));

            _viewer.SmartViewTreeViewMouseDoubleClick(modifierKeys);
        }

        private void SmartViewSetsTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (_loading)
                return;
            // The key is forwarded first, then the modifier state; KeyUp sends the modifier state
            // again so that released modifiers reach the viewer.
            _viewer.SmartViewTreeViewKeyDown(GetKeyboardKey((ushort)e.KeyValue), new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
            _viewer.SmartViewTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));

        }

        private void SmartViewSetsTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            ManagedKeyboardKey keyz = GetKeyboardKeyEx(e.Shift, e.KeyValue);

            // Ctrl+A selects every smart view node and reports the change to the viewer.
            if (e.Control && (keyz == ManagedKeyboardKey.A))
            {
                SmartViewSetsTreeView.SelectAll();
                _viewer.SmartViewTreeViewModifySelection();
            }
            _viewer.SetContextMenuForSmartViewMultiSelection();
            // The argument is true when no node is selected.
            ShowProperties(SmartViewSetsTreeView.SelectedNode == null);

            _viewer.SmartViewTreeViewKeyModifierSet(new ManagedModifierFlags(e.Control, e.Shift, e.Alt));
        }

        private void SmartViewSetsTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (_loading)
                return;

            // Ignores the second click of a double-click and any press that follows
            // NodeMouseDoubleClick.
            if (e.Clicks > 1 || mouseDoubleClicked)
            {
                return;
            }

            RadTreeView tree = sender as RadTreeView;
            // For a multi-select gesture the tree takes focus before HandleMultiSelection updates
            // the remembered selection. Otherwise the selection is recorded as is. Both calls take
            // the array by ref and may replace it.
            if (GetEventType(e) == IfcViewer.ManagedEventType.MULTI_SELECT)
            {
                tree.Focus();
                HandleMultiSelection(tree, ref _prvSmartViewsTreeNodeArray);
            }
            else
            {
                RememberTreeSelectionRTV(tree, ref _prvSmartViewsTreeNodeArray);
            }
            _viewer.SetContextMenuForSmartViewMultiSelection();
            // ItemDrag later checks this flag, so only left-button drags can start a drag.
            leftMouseButtonHold = e.Button == MouseButtons.Left;
            ShowProperties(SmartViewSetsTreeView.SelectedNode == null);
        }
        /// <summary>
        /// Does the same selection bookkeeping as MouseDown and consumes the double-click flag, so
        /// the next single click is processed normally.
        /// </summary>
        private void SmartViewSetsTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Clicks > 1 || mouseDoubleClicked)
            {
                mouseDoubleClicked = false;
                return;
            }

            RadTreeView tree = sender as RadTreeView;
            if (GetEventType(e) == IfcViewer.ManagedEventType.MULTI_SELECT)
            {
                tree.Focus();
                HandleMultiSelection(tree, ref _prvSmartViewsTreeNodeArray);
            }
            else
            {
                RememberTreeSelectionRTV(tree, ref _prvSmartViewsTreeNodeArray);
            }
            leftMouseButtonHold = e.Button == MouseButtons.Left;
        }

        private void SmartViewSetsTreeView_DragEnding(object sender, RadTreeViewDragCancelEventArgs e)
        {
            if (_loading)
                return;

            // Cancelling stops the tree's own move; the viewer performs the move instead.
            e.Cancel = true;
            // Only a drop after the target counts as an insert; drops before or onto the target
            // pass false.
            bool isInsert = e.DropPosition == DropPosition.AfterNode;

            // The viewer is called only when the dragged node is part of the current selection. In
            // every case the drag state below is reset.
            if (SmartViewSetsTreeView.SelectedNodes.Count > 0
                && SmartViewSetsTreeView.SelectedNodes.Contains(e.Node))
            {
                _viewer.SmartViewTreeViewKeyModifierSet(new ManagedModifierFlags(Control.ModifierKeys.HasFlag(Keys.Control), Control.ModifierKeys.HasFlag(Keys.Shift), Control.ModifierKeys.HasFlag(Keys.Alt)));
                _viewer.SmartViewTreeViewDragEnding(e.Node, e.TargetNode, isInsert);
                // The selection is cleared once the viewer has handled the drop.
                SmartViewSetsTreeView.SelectedNodes.Clear();
            }
            ActiveControl = null;
            dragStarted = false;
            draggedNode = null;
        }
        private void SmartViewSetsTreeView_Edited(object sender, TreeNodeEditedEventArgs e)
        {
            if (_loading)
                return;

            // The new name reaches the viewer as the node's Value converted to a string.
            if (e.Node != null && e.Node.Value != null)
            {
                _viewer.SmartViewSetsTreeViewEdited(e.Node.Value == null ? e.Node.Name : e.Node.Value.ToString());
            }
            // Cleared even when nothing is sent; EditorInitialized sets it when editing starts.
            IsNodeEditing = false;
        }

        private void SmartViewSetsTreeView_GotFocus(object sender, EventArgs e)
        {

            SharedPrivivexLogging.Log.Console("SmartViewSetsTreeView_GotFocus");
            // Prevents repeated focus events from re-running this code until LostFocus clears the
            // flag.
            if (smartViewTreeViewFocused)
                return;

            smartViewTreeViewFocused = true;
            // Cursor.Position is in screen coordinates, so it is converted to tree client
            // coordinates before the hit test.
            RadTreeNode hoverNode = SmartViewSetsTreeView.GetNodeAt(SmartViewSetsTreeView.PointToClient(Cursor.Position));

            if (hoverNode == null)
                return;

            CommonUI.EnableTreeMultiSelectWorkAround(sender);

            var selectedNodes = SmartViewSetsTreeView.SelectedNodes;
            // When the click that focuses the tree lands on the single node already selected, the
            // next Editing event is cancelled, so gaining focus does not start a rename.
            if (selectedNodes.Count == 1 && selectedNodes.Contains(hoverNode))
                cancelSmartViewTreeViewEdit = true;
        }

        private void SmartViewSetsTreeView_LostFocus(object sender, EventArgs e)
        {
            SharedPrivivexLogging.Log.Console("SmartViewSetsTreeView_LostFocus");
            smartViewTreeViewFocused = false;
        }

        private void SmartViewSetsTreeView_NodeExpandedChanged(object sender, RadTreeViewEventArgs e)
        {
            if (_loading || !_smartViewsTreeViewEventsEnabled)
                return;

            // Only root and set level expansions are reported; level-2 nodes are not.
            if (e.Node.Level == 0 || e.Node.Level == 1)
            {
                _viewer.SmartViewSetNodeExpandedChanged(e.Node, e.Node.Expanded);
            }
        }

        private void SmartViewSetsTreeView_NodeExpandedChanging(object sender, RadTreeViewCancelEventArgs e)
        {
            // Does nothing unless a node is being dragged.
            if (draggedNode == null || !_smartViewsTreeViewEventsEnabled)
                return;

            // During a drag of a root-level or set-level node, expanding a set node is cancelled.
            if (e.Node.Level == 1 && dragStarted)
            {
                if (draggedNode.Level == 0 || draggedNode.Level == 1)
                {
                    e.Cancel = true;
                }
            }

            // Once DragOverNode has armed the delay, the expansion is cancelled and replayed by a
            // timer. The flag is reset so that only one timer starts per arming.
            if (!expandDelayed)
                return;

            e.Cancel = true;
            expandingNode = e.Node;
            expandDelayed = false;

            // A new timer is created each time; its Tick handler stops it after expanding the
            // node.
            Timer timerExpandDelay = new Timer { Interval = 500 };      // Delay 500 ms
            timerExpandDelay.Tick += new EventHandler(timerExpandDelay_Tick);

            timerExpandDelay.Start();


        }
        private void SmartViewSetsTreeView_DragOverNode(object sender, RadTreeViewDragCancelEventArgs e)
        {
            // The delay is armed only when a set-level node hovers over a root node.
            if (e.Node.Level != 1 || e.TargetNode.Level != 0)
                return;

            expandDelayed = true;

        }

        private void timerExpandDelay_Tick(object sender, EventArgs e)
        {
            if (expandingNode == null)
                return;

            // The handler is detached while expanding so that it cannot cancel this expansion or
            // start another timer. It is reattached afterwards.
            SmartViewSetsTreeView.NodeExpandedChanging -= SmartViewSetsTreeView_NodeExpandedChanging;
            expandingNode.Expand();
            expandingNode = null;

            ((Timer)sender).Stop();

            SmartViewSetsTreeView.NodeExpandedChanging += SmartViewSetsTreeView_NodeExpandedChanging;
        }

        private void SmartViewSetsTreeView_Editing(object sender, TreeNodeEditingEventArgs e)
        {
            // Each of these checks can cancel the edit on its own, and none of them re-enables it.
            // Root nodes can never be renamed.
            if (e.Node.Level == 0)
                e.Cancel = true;

            // Consumes the one-shot cancel set by GotFocus.
            if (cancelSmartViewTreeViewEdit)
            {
                cancelSmartViewTreeViewEdit = false;
                e.Cancel = true;
            }
            if (IsOnlineSmartViewNode(e.Node) && _viewer != null)
            {
                // Online smart view nodes need both edit permission and pro mode.
                if (!_viewer.IsAllowedToEditOnlineSmartViewSets() || !_viewer.IsInProMode())
                    e.Cancel = true;
            }

        }
        private void SmartViewSetsTreeView_EditorInitialized(object sender, TreeNodeEditorInitializedEventArgs e)
        {
            if (_loading)
                return;

            // Only text box editors are adjusted; other editors are left as they are.
            var editor = e.Editor as BaseTextBoxEditor;
            if (editor == null)
                return;

            IsNodeEditing = true;
            // Passes false, whereas node formatting passes true to get the displayed status text.
            editor.Value = _viewer.GetSmartViewNameWithModificationIndicator(e.TreeView.SelectedNode, false);
            // AutoSize is turned off so that the width set below is kept. The width is twice the
            // measured node text, for example 80 px of text gives a 160 px editor.
            editor.EditorElement.AutoSize = false;
            var size = TextRenderer.MeasureText(e.TreeView.SelectedNode.Text, e.Node.Font);
            editor.EditorElement.Size = new Size(size.Width * 2, editor.EditorElement.Size.Height);

            editor.EditorElement.UpdateLayout();
        }

        private void SmartViewSetsTreeView_SelectedNodesChanged(object sender, RadTreeViewEventArgs e)
        {
            // When the selection changes, the viewer is updated, the properties grid loses its
            // current row and hides its selection, and the legend flag is set.
            if (_viewer != null)
            {
                _viewer.SmartViewTreeViewModifySelection();
                DeselectSmartViewPropertiesGrid();
                _autoColorLegendSelectionIsCleared = true;
            }
        }

        private void DeselectSmartViewPropertiesGrid()
        {
            SmartViewPropertiesGrid.CurrentRow = null;
            SmartViewPropertiesGrid.HideSelection = true;
        }
        #endregion

        #region SmartViewSetsTreeView Drag and Drop
        private void SmartViewSetsTreeView_ItemDrag(object sender, RadTreeViewEventArgs e)
        {
            if (_loading)
                return;

            // Continues only after DragStarted set dragStarted and the left button was held on the
            // last press.
            if (!leftMouseButtonHold || !dragStarted)
                return;

            // Ctrl held at this moment makes the drag a copy; otherwise it is a move.
            currentEffect = Control.ModifierKeys.HasFlag(Keys.Control) ?
                DragDropEffects.Copy : DragDropEffects.Move;

            // The actual DoDragDrop is deferred to the safeguard timer's tick instead of being
            // called inside this event.
            timerSafeguard.Start();

        }
        private void timerSafeguard_Tick(object sender, EventArgs e)
        {
            // The timer stops first: the drag's message loop would otherwise tick it again.
            timerSafeguard.Stop();

            // DragEnding or DragDrop may have cleared draggedNode before the tick, in which case
            // no drag starts.
            if (draggedNode != null)
                SmartViewSetsTreeView.DoDragDrop(draggedNode, currentEffect);

        }

        private void SmartViewSetsTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Files dropped from outside are refused; any other data gets the effect the source
            // allows.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.None : e.AllowedEffect;
        }

        private void SmartViewSetsTreeView_DragStarted(object sender, RadTreeViewDragEventArgs e)
        {
            dragStarted = true;
            // Remembered for the safeguard timer, expand checks and drop handlers.
            draggedNode = e.Node;
        }

        private void SmartViewSetsTreeView_DragStarting(object sender, RadTreeViewDragCancelEventArgs e)
        {
            // Root nodes cannot be dragged.
            if (e.Node.Level == 0)
                e.Cancel = true;
        }

        private void SmartViewSetsTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // Handles only drops on empty tree space while a drag is active.
            if (SmartViewSetsTreeView.GetNodeAt(SmartViewSetsTreeView.PointToClient(Cursor.Position)) == null
                && draggedNode != null)
            {
                if (draggedNode.Level == 2)
                {
                    // A level-2 node is not moved; e.Effect comes from a DoDragDrop call with
                    // DragDropEffects.None.
                    e.Effect = DoDragDrop(draggedNode, DragDropEffects.None);
                }
                else
                {
                    _viewer.SmartViewTreeViewKeyModifierSet(new ManagedModifierFlags(Control.ModifierKeys.HasFlag(Keys.Control), Control.ModifierKeys.HasFlag(Keys.Shift), Control.ModifierKeys.HasFlag(Keys.Alt)));
                    // Root-level or set-level nodes dropped on empty space are inserted after the
                    // last root node.
                    _viewer.SmartViewTreeViewDragEnding(draggedNode, SmartViewSetsTreeView.Nodes.Last(), true);
                }
            }
            // The drag state is reset whatever happened above.
            dragStarted = false;
            draggedNode = null;
        }
        #endregion

        #region Conditional column formatting for SmartViewSetsTreeView
        private void SmartViewSetsTreeView_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            // Formatting is skipped when the helper reports true or while tree events are
            // disabled.
            if (NodeFormattingCheckConditions(e))
                return;

            if (!_smartViewsTreeViewEventsEnabled)
                return;

            // Image resource names are a base name plus this suffix, which is looked up for the
            // form's window handle.
            string iconSuffix = IconHelper.GetIconSuffix(this.Handle);
            var rm = Properties.Resources.ResourceManager;                   // named resource

            // Raised for the duration of formatting and lowered at the end.
            IsFormattingNode = true;
            var rootNode = e.Node.RootNode;
            CommonUI.FormatTreeNodeImageElement(e.NodeElement, _scaleDpi);
            CommonUI.FormatTreeNodeContentElement(e.NodeElement, _scaleDpi);
            switch (e.Node.Level)
            {
            case 0:
                // The first root reflects the connection state, using a loaded or offline cloud
                // icon with black or dark gray text. The second root reflects the archived state.
                if (rootNode.Index == 0)
                {
                    if (_viewer.IsConnected())
                    {
                        e.Node.Image = rm.GetObject("CloudSymbolLoaded" + iconSuffix) as Image;
                        e.Node.ForeColor = Color.Black;
                    }
                    else
                    {
                        e.Node.Image = rm.GetObject("CloudSymbolOffline" + iconSuffix) as Image;
                        e.Node.ForeColor = Color.DarkGray;
                    }
                    SetSmartViewsSetTreeNodeStatusText(e);
                }
                else if (rootNode.Index == 1)
                {
                    // The archived state is taken from whether the trial request button is
                    // visible.
                    var isArchived = tb_RequestTrialSV.Visibility == ElementVisibility.Visible;
                    e.Node.Image = rm.GetObject((isArchived ? "TreeView_LocalModel_Grey" : "TreeView_LocalGroup") + iconSuffix) as Image;
                    e.Node.ForeColor = isArchived ? Color.DarkGray : Color.Black;
                }
                break;
            case 1:
                {
                    var isArchived = tb_RequestTrialSV.Visibility == ElementVisibility.Visible;
                    e.Node.Image = rm.GetObject((isArchived ? "SmartViews_Grey" : "SmartViews_Set") + iconSuffix) as Image;
                    e.Node.ForeColor = isArchived ? Color.DarkGray : Color.Black;
                    // Status text is refreshed only for nodes under the first root.
                    if (rootNode.Index == 0)
                        SetSmartViewsSetTreeNodeStatusText(e);
                    break;
                }
            case 2:
                {
                    var isArchived = tb_RequestTrialSV.Visibility == ElementVisibility.Visible;
                    e.Node.Image = rm.GetObject("SmartViews_Grey" + iconSuffix) as Image;
                    // When archived the text is dark gray. Otherwise dark gray turns back to black
                    // and any other color is kept, so a red node stays red.
                    e.Node.ForeColor = isArchived ? Color.DarkGray : e.Node.ForeColor == Color.DarkGray ? Color.Black : e.Node.ForeColor;
                    if (rootNode.Index == 0)
                        SetSmartViewsSetTreeNodeStatusText(e);
                    break;
                }
            }
            IsFormattingNode = false;
        }

        private void SetSmartViewsSetTreeNodeStatusText(TreeNodeFormattingEventArgs e)
        {
            // Adds the modification indicator to the name.
            var text = _viewer.GetSmartViewNameWithModificationIndicator(e.Node, true);
            // Assigns the text only when it differs, leaving unchanged nodes untouched.
            if (e.Node.Text != text)
                e.Node.Text = text;
        }
        #endregion

        private void SmartViewSetsTreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Replaces the default drag cursors with the plain arrow only when no tree drag is in
            // progress.
            if (dragStarted)
                return;

            e.UseDefaultCursors = false;
            Cursor.Current = Cursors.Default;
        }

        private void SmartViewSetTreeViewHScrollBarOnRadPropertyChanged(object sender, RadPropertyChangedEventArgs e)
        {
            // Whenever the horizontal scrollbar's visibility changes, it is forced back to
            // collapsed, so it never stays visible.
            if (Equals(e.Property, RadElement.VisibilityProperty))
                SmartViewSetsTreeView.HScrollBar.Visibility = ElementVisibility.Collapsed;
        }
        #endregion
        #endregion

        #region Context Menu Deselect Function

        private void tv_tsmiShowSmartView_Click(object sender, EventArgs e)
        {
            _viewer.ExecuteSmartViewOnAll();
        }

        private void tv_tsmiShowForSelectionSet_Click(object sender, EventArgs e)
        {

            _viewer.ExecuteSmartViewOnSelectionSet();
        }

        private void tv_tsmiShowForVisible_Click(object sender, EventArgs e)
        {
            _viewer.ExecuteSmartViewOnVisible();
        }

        private void editSmartViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewer.EditSmartViewOrSmartViewSet();
        }

        private void copySmartViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewer.CopySmartViewOrSmartViewSet();
        }

        private void removeSmartViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewer.RemoveSmartViewsOrSmartViewSets();
        }

        private void newSmartViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null and true select between creating a smart view and creating a smart view set.
            _viewer.NewSmartViewOrSmartViewSet(null);
        }

        private void newSmartViewSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewer.NewSmartViewOrSmartViewSet(true);
        }

        private void importSmartViewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turns off the multi-select workaround that GotFocus enables before the import
            // starts.
            CommonUI.DisableTreeMultiSelectWorkAround(SmartViewSetsTreeView);
            _viewer.ImportSmartViewSets();
        }

        private void exportSelectedSmartViewSets_Click(object sender, EventArgs e)
        {
            // False exports only the selected sets; the export-all handler passes true.
            _viewer.ExportSmartViewSets(false);
        }

        private void exportAllSmartViewSetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _viewer.ExportSmartViewSets(true);
        }
        #endregion

        private void MainIfcForm_GotFocus(object sender, EventArgs e)
        {
            // Regaining focus shows the hourglass cursor again while waitingCursorActive is set,
            // and the default cursor otherwise.
            if (waitingCursorActive)
            {
                _viewer.DisplayHourGlassCursor();
            }
            else
            {
                _viewer.DisplayDefaultCursor();
            }
        }
    }
}
