/*
 * Runs the host's dialog for a property set's name and description. Save ends the dialog with OK,
 * while CloseDialog ends it with Cancel and hides the form. The text box handlers pass their work
 * on to shared CommonUI helpers, and several get the save button so those helpers can change it as
 * the text changes. Whether the name text is selected on showing depends on the _edit flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IfcViewer;
using AlleTro;

public partial class PropertyQuerySetView : IDisposable
{
	// Controls
    private Form _form;
    private TextBox _nameTextBox;
    private TextBox _descriptionTextBox;
    private Label _nameLabel;
    private Label _descriptionLabel;
    private Button _saveButton;
    private Button _cancelButton;

	// Translations
    private string _translationFormTitleEdit;
    private string _translationFormTitleAdd;

	// Flags
    private bool _edit;

    public PropertyQuerySetView(IGuiPropertyQuerySetView view)
    {
        _form = view.GetForm();
        _nameTextBox = view.GetTextBoxName();
        _descriptionTextBox = view.GetTextBoxDescription();
        _nameLabel = view.GetLabelName();
        _descriptionLabel = view.GetLabelDescription();
        _saveButton = view.GetButtonSave();
        _cancelButton = view.GetButtonCancel();
        _edit = false;
        // Titles are read before events are wired, from the form text the host set.
        InitTranslations();
        InitEvents();
    }

    /// <summary>The dialog's titles for adding and editing start as the title the host gave the form.</summary>
    private void InitTranslations()
    {
        _translationFormTitleAdd = _form.Text;
        _translationFormTitleEdit = _form.Text;
    }

    public void CloseDialog()
    {
        // The result is set before hiding, so code waiting on the dialog sees Cancel.
        _form.DialogResult = DialogResult.Cancel;
        _form.Hide();
        GC.KeepAlive(this);
    }

    private void InitEvents()
    {
        _form.Shown += Form_Shown;
        _saveButton.Click += SaveButton_Click;
        _nameTextBox.PreviewKeyDown += TextBoxName_PreviewKeyDown;
        _nameTextBox.TextChanged += TextBoxName_TextChanged;
        _descriptionTextBox.KeyDown += TextBoxDescription_KeyDown;
        _descriptionTextBox.GotFocus += TextBoxDescription_GotFocus;
        _descriptionTextBox.LostFocus += TextBoxDescription_LostFocus;
        GC.KeepAlive(this);
    }

    private void Form_Shown(object sender, EventArgs e)
    {
        _form.BringToFront();
        // With _edit false, as set in the constructor, true is passed to
        // CommonUI.TextBoxTextSelection.
        var flag = !_edit;
        CommonUI.TextBoxTextSelection(_nameTextBox, flag);
        GC.KeepAlive(this);
    }
    
    private void SaveButton_Click(object sender, EventArgs e)
    {
        // The OK result is set before Close, so the caller reads OK when the dialog ends.
        _form.DialogResult = DialogResult.OK;
        _form.Close();
        GC.KeepAlive(this);
    }
    
    private void TextBoxName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        CommonUI.TextBoxName_PreviewKeyDown(sender, e);
        GC.KeepAlive(this);
    }

    private void TextBoxName_TextChanged(object sender, EventArgs e)
    {
        // The save button is passed so the helper can update it as the name changes.
        CommonUI.TextBoxName_TextChanged(sender, e, _saveButton);
        GC.KeepAlive(this);
    }
    
    private void TextBoxDescription_KeyDown(object sender, KeyEventArgs e)
    {
        CommonUI.TextBoxDescription_KeyDown(sender, e);
        GC.KeepAlive(this);
    }

    private void TextBoxDescription_GotFocus(object sender, EventArgs e)
    {
        CommonUI.TextBoxDescription_GotFocus(sender, e);
        GC.KeepAlive(this);
    }
    
    private void TextBoxDescription_LostFocus(object sender, EventArgs e)
    {
        // The save button is passed here too, so leaving the description box can update it.
        CommonUI.TextBoxDescription_LostFocus(sender, e, _saveButton);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Empty; this view creates no notifiers or other objects it must release.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }    

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
