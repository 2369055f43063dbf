/*
 * Drives a two-level check tree of groups and their items, with a search box and a save button.
 * Fill sets the mode and the selection limit, loads the nodes from "group|item" keys and builds an
 * autocomplete list of "item - [group]" texts. Checking is capped by the limit in the checking
 * handler, and Enter in the search box checks the item named by an exact autocomplete match. The
 * save button is enabled only while at least one item is checked. The disabled flags mute
 * individual handlers while the code changes checks, fonts or text itself, so those changes don't
 * retrigger the limit or the focus logic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using System.Drawing;

public partial class TreeViewSelectionView : IDisposable
{
    private Form _form;
    private RadTreeView _treeView;
    private Button _saveButton;
    private TextBox _searchTextBox;
    /// <summary>
    /// Stays 0 until Fill runs; with 0, the count is always at or above the limit, so every attempt
    /// to check a node is cancelled.
    /// </summary>
    private int _maxNumberOfSelectableNodes;
    private TreeViewSelectionModeType _mode;
    /// <summary>
    /// Each entry holds the displayed autocomplete text, the item text and the group text, so a
    /// search match maps back to its nodes.
    /// </summary>
    private List<Tuple<string, string, string>> _autocompleteList;

    /// <summary>
    /// Both node flags are set around programmatic check changes; the focus flags are set while the
    /// search box is restyled.
    /// </summary>
    private bool _disabledNodeCheckedChanging = false;
    private bool _disabledNodeCheckedChanged = false;
    private bool _disabledLostFocus = false;
    private bool _disabledGotFocus = false;

    public TreeViewSelectionView(Form form, RadTreeView treeView, Button saveButton, TextBox searchTextBox)
    {
        _form = form;
        _treeView = treeView;
        _saveButton = saveButton;
        _searchTextBox = searchTextBox;

        _disabledNodeCheckedChanging = false;
        _disabledNodeCheckedChanged = false;
        _disabledLostFocus = false;
        _disabledGotFocus = false;

        if (_form != null)
        {
            _form.Shown += FormOnShown;
        }

        _treeView.NodeCheckedChanging += OnNodeCheckedChanging;
        _treeView.NodeCheckedChanged += OnNodeCheckedChanged;
        _treeView.ThemeName = "Windows8";

        _searchTextBox.KeyDown += SearchTextBoxOnKeyDown;
        _searchTextBox.LostFocus += SearchTextBoxOnLostFocus;
        _searchTextBox.GotFocus += SearchTextBoxOnGotFocus;
        _searchTextBox.MouseDown += SearchTextBoxOnMouseDown;
        // Suggestions come from the custom source that CreateAutoCompleteSourceCollection rebuilds
        // on each Fill.
        _searchTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        _searchTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;

        _autocompleteList = new List<Tuple<string, string, string>>();
    }

    public void SetEnabled(bool enabled)
    {
        _searchTextBox.Enabled = enabled;
        _treeView.Enabled = enabled;
    }
    
    public void DeselectAll()
    {
        // Both check events are muted, so clearing many nodes skips the limit test and repeated
        // save-button updates; the button is refreshed once at the end.
        _disabledNodeCheckedChanging = true;
        _disabledNodeCheckedChanged = true;

        foreach (var node in _treeView.Nodes)
        {
            node.CheckState = ToggleState.Off;
            node.Checked = false;

            foreach (var subNode in node.Nodes)
            {
                subNode.CheckState = ToggleState.Off;
                subNode.Checked = false;
            }
        }

        EnableSaveButton();
        _disabledNodeCheckedChanging = false;
        _disabledNodeCheckedChanged = false;
    }

    public void SelectAll()
    {
        // After DeselectAll the flags are off again, so each check below still passes through
        // OnNodeCheckedChanging and the limit.
        DeselectAll();

        foreach (var node in _treeView.Nodes)
        {
            node.CheckState = ToggleState.On;
            node.Checked = true;

            foreach (var subNode in node.Nodes)
            {
                subNode.CheckState = ToggleState.On;
                subNode.Checked = true;
            }
        }

        EnableSaveButton();
    }

    public void Show()
    {
        // ShowDialog blocks until the form closes; without a form nothing happens.
        _form?.ShowDialog();
    }

    public void CloseWindow()
    {
        _form?.Close();
    }

    public bool IsWindowOpen()
    {
        return _form?.Visible ?? false;
    }

    public void BringWindowToFront()
    {
        _form?.BringToFront();
    }

    public bool IsAnySelected()
    {
        return NumberOfCheckedSubNodes() > 0;
    }

    private void FormOnShown(object sender, EventArgs e)
    {
        _searchTextBox.Focus();
    }

    private void OnNodeCheckedChanging(object sender, RadTreeViewCancelEventArgs e)
    {
        if (_disabledNodeCheckedChanging)
        {
            return;
        }

        // Only a node that is still Off, that is, one being checked, is tested; unchecking is
        // always allowed. With a limit of 3 and 3 checked, a fourth check is cancelled; with a
        // limit of 1, the old check is cleared and the new one goes through.
        if (NumberOfCheckedSubNodes() >= _maxNumberOfSelectableNodes && e.Node.CheckState == ToggleState.Off)
        {
            if (_maxNumberOfSelectableNodes == 1)
            {
                DeselectAll();
            }
            else
            {
                e.Cancel = true;
            }
        }
    }

    private void SearchTextBoxOnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            SelectItemsFromSearchTextBox();
        }
    }

    private void SearchTextBoxOnLostFocus(object sender, EventArgs e)
    {
        if (_disabledLostFocus)
        {
            return;
        }

        // An empty box gets the gray "Search" watermark back, and the save button becomes the
        // form's Enter key again.
        if (_searchTextBox.Text == string.Empty)
        {
            SetSearchTextBoxWatermarkText();
        }

        if (_form != null)
        {
            _form.AcceptButton = _saveButton;
        }
    }

    private void SearchTextBoxOnGotFocus(object sender, EventArgs e)
    {
        if (_disabledGotFocus)
        {
            return;
        }

        // Text equal to the watermark is taken to be the watermark and cleared before typing.
        if (_searchTextBox.Text == "Search")
        {
            SetSearchTextBoxRegularFont();
        }

        if (_form != null)
        {
            // With no accept button, Enter reaches SearchTextBoxOnKeyDown instead of pressing
            // save.
            _form.AcceptButton = null;
        }
    }

    private void SearchTextBoxOnMouseDown(object sender, MouseEventArgs e)
    {
        if (_searchTextBox.Text == "Search")
        {
            SetSearchTextBoxRegularFont();
        }

        if (_form != null)
        {
            _form.AcceptButton = null;
        }
    }

    private void SetSearchTextBoxWatermarkText()
    {
        // The focus handlers are muted while font, color and text change, so the restyling can't
        // re-enter them.
        _disabledLostFocus = true;
        _disabledGotFocus = true;

        _searchTextBox.Font = new Font("Segoe UI", _searchTextBox.Font.Size, FontStyle.Italic);
        _searchTextBox.ForeColor = Color.Gray;
        _searchTextBox.Text = "Search";

        _disabledLostFocus = false;
        _disabledGotFocus = false;
    }

    private void SetSearchTextBoxRegularFont()
    {
        _disabledLostFocus = true;
        _disabledGotFocus = true;

        _searchTextBox.Font = new Font("Segoe UI", _searchTextBox.Font.Size);
        _searchTextBox.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0, 0); ;
        _searchTextBox.Text = string.Empty;

        _disabledLostFocus = false;
        _disabledGotFocus = false;
    }

    private void CreateAutoCompleteSourceCollection()
    {
        _autocompleteList.Clear();
        
        var auCol = new AutoCompleteStringCollection();

        foreach (var node in _treeView.Nodes)
        {
            string parent = node.Text;
            foreach (var subNode in node.Nodes)
            {
                // For example, item "Width" under group "Dimensions" shows as "Width -
                // [Dimensions]".
                string text = subNode.Text + " - [" + parent + "]";
                auCol.Add(text);

                _autocompleteList.Add(new Tuple<string, string, string>(subNode.Text + " - [" + parent + "]", subNode.Text, parent));
            }
        }

        _searchTextBox.AutoCompleteCustomSource = auCol;
    }

    private void SelectItemsFromSearchTextBox()
    {
        // Only the changed event is muted; the changing handler still runs, so the limit can
        // cancel the check made below.
        _disabledNodeCheckedChanged = true;

        // When no suggestion matches exactly, both names are empty, so only a group with empty
        // text could match.
        Tuple<string, string> itemText = FindAutocompleteItem();
        string subItemText = itemText.Item1;
        string parentItemText = itemText.Item2;

        foreach (var node in _treeView.Nodes)
        {
            if (node.Text == parentItemText)
            {
                foreach (var subNode in node.Nodes)
                {
                    if (subNode.Text == subItemText)
                    {
                        subNode.CheckState = ToggleState.On;
                        subNode.EnsureVisible();
                        break;
                    }
                }

                // The group's box is recomputed from its children, so it shows On, Indeterminate
                // or Off after the item is checked.
                node.CheckState = GetSetNodeState(node);

                node.Expand();
                node.EnsureVisible();

                // Only the first group with a matching name is searched.
                break;
            }
        }

        EnableSaveButton();

        _disabledNodeCheckedChanged = false;
    }

    /// <summary>
    /// Compares text exactly, and only on the given level, without descending into children.
    /// </summary>
    private List<RadTreeNode> FindNodes(string value, RadTreeNodeCollection nodes)
    {
        var result = new List<RadTreeNode>();

        foreach (var node in nodes)
        {
            if (node.Text.Equals(value))
            {
                result.Add(node);
            }
        }

        return result;
    }

    private RadTreeNode FindNode(string value, RadTreeNodeCollection nodes)
    {
        foreach (var node in nodes)
        {
            if (node.Text.Equals(value))
            {
                return node;
            }
        }
        return null;
    }

    /// <summary>
    /// Counts only second-level items; the group nodes' own check state is never counted.
    /// </summary>
    private int NumberOfCheckedSubNodes()
    {
        int numChecked = 0;

        foreach (var node in _treeView.Nodes)
        {
            foreach (var subNode in node.Nodes)
            {
                if (subNode.Checked)
                {
                    numChecked += 1;
                }
            }
        }

        return numChecked;
    }

    /// <summary>
    /// For example, 3 children with 1 checked gives Indeterminate, and none checked gives Off. A
    /// group with no children counts as all checked and gives On.
    /// </summary>
    private ToggleState GetSetNodeState(RadTreeNode treeNode)
    {
        bool isAtLEastOneNodeChecked = false;
        bool isAllNodesChecked = true;

        foreach (var node in treeNode.Nodes)
        {
            if (node.Checked)
            {
                isAtLEastOneNodeChecked = isAtLEastOneNodeChecked ? isAtLEastOneNodeChecked : true;
            }

            if (!node.Checked)
            {
                isAllNodesChecked = false;
            }
        }

        if (isAllNodesChecked)
        {
            return ToggleState.On;
        }
        else
        {
            return isAtLEastOneNodeChecked ? ToggleState.Indeterminate : ToggleState.Off;
        }
    }

    private void EnableSaveButton()
    {
        _saveButton.Enabled = (NumberOfCheckedSubNodes() != 0);
    }

    private Tuple<string, string> FindAutocompleteItem()
    {
        // The box text must equal a full autocomplete entry, case included; the first equal entry
        // wins.
        string searchText = _searchTextBox.Text;

        foreach (var item in _autocompleteList)
        {
            if (item.Item1 == searchText)
            {
                return new Tuple<string, string>(item.Item2, item.Item3);
            }
        }

        string resultAsEmptyString = string.Empty;
        return new Tuple<string, string>(resultAsEmptyString, resultAsEmptyString);
    }

    private bool IsInPropertiesTreeViewMode()
    {
        return _mode == TreeViewSelectionModeType.Properties;
    }

    private bool IsInElementTypeTreeViewMode()
    {
        return _mode == TreeViewSelectionModeType.ElementTypes;
    }

    private bool IsMaximumNumberOfNodesSelected()
    {
        return NumberOfCheckedSubNodes() >= _maxNumberOfSelectableNodes;
    }

    public void Dispose()
    {
    }
}

public partial class TreeViewSelectionView
{
    private void OnNodeCheckedChanged(object sender, TreeNodeCheckedEventArgs e)
    {
        if (_disabledNodeCheckedChanged)
            return;
        EnableSaveButton();
    }

    /// <summary>
    /// Fills the tree with the groups and their items (properties under their property set, or
    /// element types), the chosen "group|item" ones checked; at most max items can be checked.
    /// </summary>
    public void Fill(TreeViewSelectionModeType mode, int max, List<Tuple<string, List<string>>> groups, List<string> chosen)
    {
        _mode = mode;
        _maxNumberOfSelectableNodes = max;
        // Changing is muted, so preselected items are loaded without the limit test; changed
        // events still fire but only refresh the save button.
        _disabledNodeCheckedChanging = true;
        _treeView.CheckBoxes = true;
        _treeView.Nodes.Clear();
        foreach (var group in groups)
        {
            var node = new RadTreeNode(group.Item1);
            _treeView.Nodes.Add(node);
            foreach (string item in group.Item2)
                node.Nodes.Add(new RadTreeNode(item) { Checked = chosen.Contains(group.Item1 + "|" + item) });
            node.CheckState = GetSetNodeState(node);
        }
        // The autocomplete list is rebuilt after the nodes, because it reads their texts.
        CreateAutoCompleteSourceCollection();
        EnableSaveButton();
        _disabledNodeCheckedChanging = false;
    }

    /// <summary>The checked items as "group|item".</summary>
    public List<string> GetChecked()
    {
        // Keys are produced in tree order, in the same "group|item" form that Fill reads, so the
        // result can be passed back as chosen.
        var chosen = new List<string>();
        foreach (var node in _treeView.Nodes)
            foreach (var subNode in node.Nodes)
                if (subNode.Checked)
                    chosen.Add(node.Text + "|" + subNode.Text);
        return chosen;
    }
}
