using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Form = System.Windows.Forms.Form;

/// <summary>
/// Clash Rule Set Editor View.
/// </summary>
public sealed class ClashRuleSetEditorView : IDisposable
{
    IfcViewer.IHost.IGuiClashRuleSetEditorView _clashRuleSetEditorForm;
    Form _clashRuleSetDialog;
    /// <summary>
    /// Null after construction; SetClashRuleSetPtr gives it the set the editor opens.
    /// </summary>
    unsafe Zoom.ClashRuleSet* _clashRuleSet;

    public unsafe ClashRuleSetEditorView(IfcViewer.IHost.IGuiClashRuleSetEditorView clashRuleSetEditorForm, Form dialog)
    {
        this._clashRuleSetEditorForm = clashRuleSetEditorForm;
        this._clashRuleSetDialog = dialog;
        this._clashRuleSet = null;
    }

    public unsafe Zoom.ClashRuleSet* GetClashRuleSet()
    {
        return this._clashRuleSet;
    }

    /// <summary>The set the core opens in the editor; SetClashRuleSetName writes to it.</summary>
    public unsafe void SetClashRuleSetPtr(Zoom.ClashRuleSet* clashRuleSet)
    {
        this._clashRuleSet = clashRuleSet;
    }

    /// <summary>
    /// The name and the description are written in that order to the same native set.
    /// </summary>
    public unsafe void SetClashRuleSetName(WideString* name, WideString* desc)
    {
        Zoom.ClashRuleSet* clashRuleSet = this._clashRuleSet;
        Module1.ClashRuleSet_SetName(clashRuleSet, name);
        Module1.ClashRuleSet_SetDesc(clashRuleSet, desc);
        GC.KeepAlive(this);
    }

    public void CloseWindow()
    {
        this._clashRuleSetDialog.Close();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Is the dialog box open.
    /// </summary>
    /// <returns>True if dialog is open.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsWindowOpen()
    {
        bool result = this._clashRuleSetDialog.Visible;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Bring the dialog center window to foreground.
    /// </summary>
    public void BringWindowToFront()
    {
        this._clashRuleSetDialog.BringToFront();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Releases nothing; the set pointer is not freed by this class.
    /// </summary>
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

/// <summary>
/// Size 8 matches the single 64-bit handle field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeSetRef
{
    private long _handle;

    public static unsafe void DestroyNative(NativeSetRef* reference)
    {
        Module1.FreeClashRuleSetEditorHandle(reference);
    }
}
