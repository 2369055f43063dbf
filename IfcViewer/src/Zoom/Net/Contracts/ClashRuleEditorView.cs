/*
 * Connects the clash rule editor form to a native ClashRule. The toggle methods write flags
 * straight to the rule, and the penetration depth and volume tolerance text boxes are reformatted
 * to a fixed number of decimals when clicked and when validated. The minimum distance comes from
 * an IConflictRuleEditorView: its PropertyChanged handler converts the text from the user's length
 * unit to metres and stores it in the rule, and its validation handler reformats the text.
 * SetClashRulePtr and SetUnitsAndDecimals should be called before these paths run, because the
 * rule pointer and the unit strings start out null.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Viewer;
using Zoom.Net.Contracts;
using Form = System.Windows.Forms.Form;
using CheckBox = System.Windows.Forms.CheckBox;
using IfcViewer;

/// <summary>
/// Clash Rule Editor View.
/// </summary>
public partial class ClashRuleEditorView : IDisposable
{
    IfcViewer.IHost.IGuiClashRulesEditorView _form;
    IConflictRuleEditorView _conflictRuleEditorView;
    Form _dlForm;
    bool _readOnly;
    private CheckBox _penetrationDepthCheckBox;
    private CheckBox _volumeCheckBox;
    private TextBox _penetrationDepth;
    private TextBox _volume;
    private CheckBox _ignoreClashesComponentsWithinTheSameModel;
    private CheckBox _ignoreClashesSubpartsOfTheSameComponent;
    private int _draggedRowIndex;
    private unsafe Zoom.ClashRule* _clashRule;
    private string _lengthUnit;
    private string _volumeUnit;
    /// <summary>
    /// Decimal places used when reformatting depth and minimum distance text; 4 until
    /// SetUnitsAndDecimals replaces it.
    /// </summary>
    private int _lengthToleranceDecimals;
    /// <summary>
    /// Decimal places for volume tolerance text; 6 until SetUnitsAndDecimals replaces it.
    /// </summary>
    private int _volumeToleranceDecimals;

    public unsafe ClashRuleEditorView(IfcViewer.IHost.IGuiClashRulesEditorView form, IConflictRuleEditorView conflictRuleEditorView)
    {
        this._form = form;
        this._conflictRuleEditorView = conflictRuleEditorView;
        this._dlForm = form.GetClashRuleEditorForm();
        this._readOnly = false;
        this._clashRule = null;
        this._lengthToleranceDecimals = 4;
        this._volumeToleranceDecimals = 6;
        // These two handlers are the only path by which the minimum distance and the distance type
        // reach the native rule.
        this._conflictRuleEditorView.PropertyChanged += new PropertyChangedEventHandler(this.OnPropertyChanged);
        this._conflictRuleEditorView.ValidateChangedEvent += new EventHandler<ValidatorChangedEventArgs>(this.OnValidateChangedEvent);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Keeps only the depth and volume tolerance decimals and the length and volume unit strings;
    /// the other decimals, the area and angle units and recalculate are not used here. A null or
    /// empty unit string leaves formatted values without a unit suffix.
    /// </summary>
    public void SetUnitsAndDecimals(int lengthDecimals, int areaDecimals, int volumeDecimals, int angleDecimals,
        int depthToleranceDecimals, int volumeToleranceDecimals,
        string lengthUnit, string areaUnit,
        string volumeUnit, string angleUnit, [MarshalAs(UnmanagedType.U1)] bool recalculate)
    {
        this._lengthToleranceDecimals = depthToleranceDecimals;
        this._volumeToleranceDecimals = volumeToleranceDecimals;
        this._lengthUnit = lengthUnit;
        this._volumeUnit = volumeUnit;
    }

    public unsafe Zoom.ClashRule* GetClashRulePtr()
    {
        return this._clashRule;
    }

    public void CloseWindow()
    {
        this._dlForm.Close();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Is the dialog box open.
    /// </summary>
    /// <returns>True if dialog is open.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsWindowOpen()
    {
        bool result = this._dlForm.Visible;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Bring the dialog center window to foreground.
    /// </summary>
    public void BringWindowToFront()
    {
        this._dlForm.BringToFront();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Can the clash rule be saved.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSaveAllowed()
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        // Save is allowed when at least one of the point, surface or volume clash types is
        // enabled; the checks stop at the first true.
        bool flag = Module1.ClashRule_IsPointClashTypeEnabled(clashRule) || Module1.ClashRule_IsSurfaceClashTypeEnabled(clashRule) || Module1.ClashRule_IsVolumeClashTypeEnabled(clashRule);
        GC.KeepAlive(this);
        return flag;
    }

    public unsafe void ClashRuleClashTypeToggle([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        // Writes through the pointer from SetClashRulePtr; until that is called, the rule passed
        // here is null.
        Module1.ClashRule_SetIsHardTypeEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    public unsafe void ClashRuleDuplicateTypeToggle([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        Module1.ClashRule_SetIsDuplicateTypeEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// On click the text is rewritten without a unit and then fully selected, so the user types
    /// over a bare number; for example "12.5 mm" with 4 decimals becomes "12.5000".
    /// </summary>
    public void ClashRulePenetrationDepthClick(object sender)
    {
        TextBox senderTextBox = sender as TextBox;
        if (senderTextBox != null)
        {
            this._form.SetPenetrationDepth(this.FormatDecimalStringToNumberString(
                    (senderTextBox.Text),
                    Unit.UNIT_LENGTH, true
            ,
                    false, this._lengthToleranceDecimals));
            senderTextBox.SelectAll();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// On validation the same text is rewritten with the length unit appended; for example "3"
    /// becomes "3.0000 mm" when the length unit is mm.
    /// </summary>
    public void ClashRulePenetrationDepthValidated(object sender)
    {
        TextBox senderTextBox = sender as TextBox;
        if (senderTextBox != null)
        {
            this._form.SetPenetrationDepth(this.FormatDecimalStringToNumberString(
                    (senderTextBox.Text),
                    Unit.UNIT_LENGTH, true
            ,
                    true, this._lengthToleranceDecimals));
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Same click behaviour for volume tolerance, using the volume decimals and the volume unit;
    /// with 6 decimals "0.5" becomes "0.500000".
    /// </summary>
    public void ClashRuleVolumeToleranceClick(object sender)
    {
        TextBox senderTextBox = sender as TextBox;
        if (senderTextBox != null)
        {
            this._form.SetVolume(this.FormatDecimalStringToNumberString(
                    (senderTextBox.Text),
                    Unit.UNIT_VOLUME, true
            ,
                    false, this._volumeToleranceDecimals));
            senderTextBox.SelectAll();
        }
        GC.KeepAlive(this);
    }

    public void ClashRuleVolumeToleranceValidated(object sender)
    {
        TextBox senderTextBox = sender as TextBox;
        if (senderTextBox != null)
        {
            this._form.SetVolume(this.FormatDecimalStringToNumberString(
                    (senderTextBox.Text),
                    Unit.UNIT_VOLUME, true
            ,
                    true, this._volumeToleranceDecimals));
        }
        GC.KeepAlive(this);
    }

    public unsafe void ClashRuleVolumeToleranceToggle([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        Module1.ClashRule_SetIsVolumetricToleranceEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    public unsafe void ClashRulePenDepthToggle([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        Module1.ClashRule_SetIsPenetrationDepthEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    public unsafe void ClashRuleIncludeClashesComponentsWithinSameModel([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        Module1.ClashRule_SetIgnoreClashesComponentsWithinTheSameModelIsEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    public unsafe void ClashRuleIncludeClashesSameSystem([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        Module1.ClashRule_SetIgnoreClashesComponentsWithinTheSameSystemIsEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    public unsafe void ClashRuleIncludeClashesSubpartsOfTheSameComponent([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
        Zoom.ClashRule* clashRule = this._clashRule;
        Module1.ClashRule_SetIgnoreClashesSubpartsOfTheSameComponentIsEnabled(clashRule, enabled);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Only these two property names are handled, and any other change is ignored. The minimum
    /// distance goes from text to a number to metres; for example "250 mm" with length unit mm
    /// gives 250, then 0.25 is stored in the rule.
    /// </summary>
    private unsafe void OnPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
    {
        Zoom.ClashRule* clashRule;
        if (eventArgs.PropertyName == nameof(IConflictRuleEditorView.MinimumDistance))
        {
            clashRule = this._clashRule;
            double d = this.ValueUserUnitToMetre(this.ToValueStrWithoutUnits(this._conflictRuleEditorView.MinimumDistance));
            Module1.ClashRule_SetMinimumDistanceValue(clashRule, d);
        }
        else if (eventArgs.PropertyName == nameof(IConflictRuleEditorView.IsDistanceTypeEnabled))
        {
            clashRule = this._clashRule;
            bool distTypeEnabled = this._conflictRuleEditorView.IsDistanceTypeEnabled;
            Module1.ClashRule_SetIsDistanceTypeEnabled(clashRule, distTypeEnabled);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Reformats the validated text box with the length unit and tolerance decimals and writes it
    /// back into the contract view's MinimumDistance; a sender that is not a TextBox is skipped.
    /// </summary>
    private void OnValidateChangedEvent(object sender, ValidatorChangedEventArgs eventArgs)
    {
        if (eventArgs.PropertyName == nameof(IConflictRuleEditorView.MinimumDistance))
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                this._conflictRuleEditorView.MinimumDistance = this.FormatDecimalStringToNumberString(
                        (textBox.Text), Unit.UNIT_LENGTH, true, true, this._lengthToleranceDecimals);
            }
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Keeps only digits, '.', ',' and '-' in their order and parses the result with the invariant
    /// culture and NumberStyles.Any, so ',' counts as a group separator, not as a decimal point.
    /// For example "-1.25 m" gives -1.25, while text that fails to parse, such as "abc" or "1-2",
    /// gives 0; value must not be null.
    /// </summary>
    private double ToValueStrWithoutUnits(string value)
    {
        string source = "";
        int index = 0;
        if (index < value.Length)
        {
            do
            {
                if ((char.IsDigit(value[index]) || (value[index] == '.')) || ((value[index] == ',') || (value[index] == '-')))
                {
                    source = source + value[index];
                }
                index++;
            }
            while (index < value.Length);
        }
        double result;
        if (double.TryParse(source, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out result))
        {
            GC.KeepAlive(this);
            return result;
        }
        return 0.0;
    }

    /// <summary>
    /// Maps 0 to 9 to a custom format with that many decimal places, for example 4 gives "0.0000";
    /// any other count, including negatives and 10 or more, falls back to two decimals.
    /// </summary>
    private string GetDecimalFormatter(int number)
    {
        if (number == 0)
        {
            return "0";
        }
        if (number == 1)
        {
            return "0.0";
        }
        if (number == 2)
        {
            return "0.00";
        }
        if (number == 3)
        {
            return "0.000";
        }
        if (number == 4)
        {
            return "0.0000";
        }
        if (number == 5)
        {
            return "0.00000";
        }
        if (number == 6)
        {
            return "0.000000";
        }
        if (number == 7)
        {
            return "0.0000000";
        }
        if (number == 8)
        {
            return "0.00000000";
        }
        if (number == 9)
        {
            return "0.000000000";
        }
        return "0.00";
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
/// Eight-byte handle whose DestroyNative passes the reference to Module1.FreeClashRuleEditorHandle.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeObjectRef
{
    private long _handle;

    public static unsafe void DestroyNative(NativeObjectRef* reference)
    {
        Module1.FreeClashRuleEditorHandle(reference);
    }
}

public partial class ClashRuleEditorView
{
    /// <summary>The rule the core opens in the editor; the toggles and fields write to it.</summary>
    public unsafe void SetClashRulePtr(Zoom.ClashRule* clashRule)
    {
        // Stored as given; the toggles, IsSaveAllowed and the minimum distance handler all read or
        // write this rule.
        this._clashRule = clashRule;
    }

    /// <summary>
    /// Reads the number in text (units stripped), formats it with decimals places and, when
    /// withUnit is set, appends the unit of the kind, e.g. "12.5000 mm".
    /// </summary>
    private string FormatDecimalStringToNumberString(string text, Unit unit, bool inUserUnits, bool withUnit, int decimals)
    {
        // The custom format rounds to the given decimals and, with the invariant culture, always
        // uses '.' as the decimal point.
        string number = ToValueStrWithoutUnits(text).ToString(GetDecimalFormatter(decimals), CultureInfo.InvariantCulture);
        // Any unit other than UNIT_VOLUME takes the length unit string.
        string unitText = unit == Unit.UNIT_VOLUME ? _volumeUnit : _lengthUnit;
        // With withUnit false, or with a null or empty unit string, the bare number is returned.
        return withUnit && !string.IsNullOrEmpty(unitText) ? number + " " + unitText : number;
    }

    /// <summary>A length in the user's length unit, in metres.</summary>
    private double ValueUserUnitToMetre(double value)
    {
        // A null unit counts as metres, and the match ignores case and surrounding spaces; an
        // unknown unit returns the value unchanged. For example 250 with "mm" gives 0.25, and 2
        // with "ft" gives 0.6096.
        switch ((_lengthUnit ?? "m").Trim().ToLowerInvariant())
        {
            case "mm": return value / 1000.0;
            case "cm": return value / 100.0;
            case "dm": return value / 10.0;
            case "km": return value * 1000.0;
            case "in": case "\"": return value * 0.0254;
            case "ft": case "'": return value * 0.3048;
            case "yd": return value * 0.9144;
            default: return value;
        }
    }
}
