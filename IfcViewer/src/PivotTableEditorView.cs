/*
 * Connects the controls of a table-editing dialog, supplied by the caller, to getters for the
 * entered name, description and chosen table type. The combo box selection is mapped to a
 * Table.TableType and kept in a field. While the search box has focus, the dialog's Enter and
 * Escape shortcuts are switched off so typing a search cannot save or cancel the dialog.
 */
using System;
using System.Windows.Forms;

public partial class PivotTableEditorView : IDisposable
{
    private TextBox _nameTextBox;
    private TextBox _descriptionTextBox;
    private ComboBox _typeComboBox;
    private TextBox _searchTextBox;
    private Button _saveButton;
    private Button _cancelButton;
    private Form _tableDialog;
    /// <summary>
    /// Updated only by OnSelectedIndexChanged; GetTableType returns this cached value without
    /// reading the combo box.
    /// </summary>
    private Table.TableType _tableType;

    public PivotTableEditorView(TextBox nameTextBox, TextBox descriptionTextBox, ComboBox typeComboBox, TextBox searchTextBox, Button saveButton, Button cancelButton, Form dialog)
    {
        _nameTextBox = nameTextBox;
        _descriptionTextBox = descriptionTextBox;
        _typeComboBox = typeComboBox;
        _searchTextBox = searchTextBox;
        _saveButton = saveButton;
        _cancelButton = cancelButton;
        _tableDialog = dialog;

        // The two handlers together switch the dialog's Enter and Escape buttons off and on around
        // search-box focus.
        _searchTextBox.GotFocus += OnGotFocus;
        _searchTextBox.LostFocus += OnLostFocus;

        // The items are loaded and the first one selected before the selection handler is
        // attached. That first selection therefore does not update _tableType, which keeps its
        // default value until the user picks a type.
        InitTypeComboBoxItems(updateChecked: false);

        _typeComboBox.SelectedIndexChanged += OnSelectedIndexChanged;

        GC.KeepAlive(this);
    }

    public string GetName()
    {
        string text = _nameTextBox.Text;

        GC.KeepAlive(this);

        return text;
    }

    public string GetDescription()
    {
        string text = _descriptionTextBox.Text;

        GC.KeepAlive(this);

        return text;
    }

    public Table.TableType GetTableType()
    {
        return _tableType;
    }

    public void SetEnabled(bool enabled)
    {
        // The search box is left as it is, so searching stays possible while the rest of the
        // editor is disabled.
        _nameTextBox.Enabled = enabled;
        _descriptionTextBox.Enabled = enabled;
        _typeComboBox.Enabled = enabled;
        _saveButton.Enabled = enabled;

        GC.KeepAlive(this);
    }

    public void SaveButtonEnabled(bool enabled)
    {
        _saveButton.Enabled = enabled;

        GC.KeepAlive(this);
    }

    public void CloseWindow()
    {
        // Close, unlike Hide, ends the dialog, so the dialog's usual closing handling runs.
        _tableDialog.Close();

        GC.KeepAlive(this);
    }

    public bool IsWindowOpen()
    {
        bool visible = _tableDialog.Visible;

        GC.KeepAlive(this);

        return visible;
    }

    public void BringWindowToFront()
    {
        _tableDialog.BringToFront();

        GC.KeepAlive(this);
    }

    private void OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0, 1 and 2 give flat, pivot and tree. Any other index, such as -1 when nothing is
        // selected, falls back to flat.
        if (_typeComboBox.SelectedIndex == 0)
        {
            _tableType = Table.TableType.FLAT;
        }
        else if (_typeComboBox.SelectedIndex == 1)
        {
            _tableType = Table.TableType.PIVOT;
        }
        else if (_typeComboBox.SelectedIndex == 2)
        {
            _tableType = Table.TableType.TREE;
        }
        else
        {
            _tableType = Table.TableType.FLAT;
        }
    }

    private void OnGotFocus(object sender, EventArgs e)
    {
        // With no accept or cancel button, Enter and Escape typed into the search box stay in the
        // box and do not press Save or Cancel.
        _tableDialog.AcceptButton = null;
        _tableDialog.CancelButton = null;

        GC.KeepAlive(this);
    }

    private void OnLostFocus(object sender, EventArgs e)
    {
        // Once focus leaves the search box, Enter presses Save and Escape presses Cancel again.
        _tableDialog.AcceptButton = _saveButton;
        _tableDialog.CancelButton = _cancelButton;

        GC.KeepAlive(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);

        GC.KeepAlive(this);
    }
}

public partial class PivotTableEditorView
{
    /// <summary>The three table types in the order OnSelectedIndexChanged reads them: flat, pivot, tree.</summary>
    private void InitTypeComboBoxItems(bool updateChecked)
    {
        // Clearing first keeps repeated calls from adding the three items again.
        _typeComboBox.Items.Clear();
        _typeComboBox.Items.AddRange(new object[] { "Flat", "Pivot", "Tree" });
        // When updateChecked is true, the enum's numeric value is used directly as the item index,
        // so it must fall in the range 0 to 2.
        _typeComboBox.SelectedIndex = updateChecked ? (int)_tableType : 0;
    }
}
