/*
 * Wraps a property-query editor dialog supplied by an IGuiPropertyQueryEditorView and keeps its
 * Save button enabled only while the rules grid has at least one row, the name box holds
 * non-whitespace text and the grid is not read-only. GetSaveButtonIsEnabled runs this check before
 * each ShowDialog and again on every name change and grid row change, through handlers the
 * constructor hooks. Dispose unhooks those handlers, and ShowDialog reports whether the dialog
 * ended with OK.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

public class PropertyQueryEditorView : IDisposable
{
    /// <summary>The smart property editor dialog: Save is enabled once the property has a name and a rule.</summary>
    public PropertyQueryEditorView(IfcViewer.IGuiPropertyQueryEditorView view)
    {
        _form = view.GetForm();
        _saveButton = view.GetSaveButton();
        _propertyQueryNameTextBox = view.GetPropertyQueryNameTextBox();
        _smartRulesGridView = view.GetSmartRulesGridView();
        _propertyQueryNameTextBox.TextChanged += TextBoxName_TextChanged;
        _smartRulesGridView.RowsChanged += RadGridView_RowsChanged;
    }

    public bool ShowDialog()
    {
        bool isEnabled = GetSaveButtonIsEnabled();
        _saveButton.Enabled = isEnabled;
        GC.KeepAlive(this);
        // Blocks until the form closes; any result other than OK, including Cancel from closing
        // the window, gives false.
        bool accepted = _form.ShowDialog() == DialogResult.OK;
        GC.KeepAlive(this);
        return accepted;
    }
        
    public void Close()
    {
        // Hides the form without disposing it, so the same form can be shown again.
        _form.Hide();
        GC.KeepAlive(this);
    }
        
    private Form _form;
    private Button _saveButton;
    private TextBox _propertyQueryNameTextBox;
    private RadGridView _smartRulesGridView;

    private void RemoveHandlers()
    {
        _propertyQueryNameTextBox.TextChanged -= TextBoxName_TextChanged;
        _smartRulesGridView.RowsChanged -= RadGridView_RowsChanged;
        GC.KeepAlive(this);
    }
        
    private void TextBoxName_TextChanged(object sender, EventArgs e)
    {
        bool isEnabled = GetSaveButtonIsEnabled();
        _saveButton.Enabled = isEnabled;
        GC.KeepAlive(this);
    }

    private void RadGridView_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        bool isEnabled = GetSaveButtonIsEnabled();
        _saveButton.Enabled = isEnabled;
        GC.KeepAlive(this);
    }
        
    private bool GetSaveButtonIsEnabled()
    {
        bool isEnabled = false;
        if (!IsSmartRulesGridViewEmpty() && !IsTextBoxNameNullOrEmpty())
        {
            bool isReadOnly = _smartRulesGridView.ReadOnly;
            GC.KeepAlive(this);
            // A read-only grid keeps Save disabled even when there is a name and at least one
            // rule.
            isEnabled = !isReadOnly;
        }
        return isEnabled;
    } 
    
    private void SetSaveButtonIsEnabled(bool isEnabled)
    {
        _saveButton.Enabled = isEnabled;
        GC.KeepAlive(this);
    }
    
    private bool IsSmartRulesGridViewEmpty()
    {
        bool isEmpty = _smartRulesGridView.RowCount == 0;
        GC.KeepAlive(this);
        return isEmpty;
    }

    private bool IsTextBoxNameNullOrEmpty()
    {
        // IsNullOrWhiteSpace already covers the empty case, so a name made only of spaces also
        // counts as empty.
        bool isNullOrEmpty = string.IsNullOrEmpty(_propertyQueryNameTextBox.Text) || string.IsNullOrWhiteSpace(_propertyQueryNameTextBox.Text);
        GC.KeepAlive(this);
        return isNullOrEmpty;
    }

    private bool IsSmartRulesGridReadOnly()
    {
        bool isReadOnly = _smartRulesGridView.ReadOnly;
        GC.KeepAlive(this);
        return isReadOnly;
    }

    /* IDisposable */
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    protected virtual void Dispose(bool disposing)
    {
        // Handlers are unhooked only on this path; with no finalizer, Dispose(false) does nothing.
        if (disposing)
        {
            RemoveHandlers();
        }
    }
}
