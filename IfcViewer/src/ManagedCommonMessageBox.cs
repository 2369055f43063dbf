/*
 * Managed form of a message box request: message text, button set and icon. Static converters
 * translate the Common* and Managed* enums for buttons, icons and dialog results. Each converter
 * is a chain of equality tests that maps members by name. Any value it does not list falls back to
 * OK or None instead of throwing. The three-argument constructor repeats the same button and icon
 * chains as CommonToManagedButton and CommonToManagedIcon, so a change to one mapping has to be
 * made in both places. The U1 attributes marshal each bool query as a single byte for native
 * callers.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class ManagedCommonMessageBox
{
    public string message;
    public ManagedCommonMessageBoxButton button;
    public ManagedCommonMessageBoxIcon icon;

    /// <summary>
    /// Example: (CommonMessageBoxButton.YesNo, CommonMessageBoxIcon.Hand) gives YesNo and Hand. A
    /// button outside the six tested values becomes OK, and an icon outside the five tested values
    /// becomes None. The message is stored as given, including null.
    /// </summary>
    public ManagedCommonMessageBox(string message, CommonMessageBoxButton button, CommonMessageBoxIcon icon)
    {
        this.message = message;
        this.button = (button == CommonMessageBoxButton.OK) ? ManagedCommonMessageBoxButton.OK :
                      (button == CommonMessageBoxButton.OKCancel) ? ManagedCommonMessageBoxButton.OKCancel :
                      (button == CommonMessageBoxButton.AbortRetryIgnore) ? ManagedCommonMessageBoxButton.AbortRetryIgnore :
                      (button == CommonMessageBoxButton.YesNoCancel) ? ManagedCommonMessageBoxButton.YesNoCancel :
                      (button == CommonMessageBoxButton.YesNo) ? ManagedCommonMessageBoxButton.YesNo :
                      (button == CommonMessageBoxButton.RetryCancel) ? ManagedCommonMessageBoxButton.RetryCancel :
                      ManagedCommonMessageBoxButton.OK;

        this.icon = (icon == CommonMessageBoxIcon.None) ? ManagedCommonMessageBoxIcon.None :
                    (icon == CommonMessageBoxIcon.Hand) ? ManagedCommonMessageBoxIcon.Hand :
                    (icon == CommonMessageBoxIcon.Question) ? ManagedCommonMessageBoxIcon.Question :
                    (icon == CommonMessageBoxIcon.Exclamation) ? ManagedCommonMessageBoxIcon.Exclamation :
                    (icon == CommonMessageBoxIcon.Asterisk) ? ManagedCommonMessageBoxIcon.Asterisk :
                    ManagedCommonMessageBoxIcon.None;
    }

    /// <summary>
    /// Starts with an empty, non-null message, OK and no icon, so isEmpty is true until message is
    /// set.
    /// </summary>
    public ManagedCommonMessageBox()
    {
        this.message = "";
        this.button = ManagedCommonMessageBoxButton.OK;
        this.icon = ManagedCommonMessageBoxIcon.None;
    }

    /// <summary>
    /// Six button values map by name; any other value maps to OK.
    /// </summary>
    public static ManagedCommonMessageBoxButton CommonToManagedButton(CommonMessageBoxButton button)
    {
        return (button == CommonMessageBoxButton.OK) ? ManagedCommonMessageBoxButton.OK :
               (button == CommonMessageBoxButton.OKCancel) ? ManagedCommonMessageBoxButton.OKCancel :
               (button == CommonMessageBoxButton.AbortRetryIgnore) ? ManagedCommonMessageBoxButton.AbortRetryIgnore :
               (button == CommonMessageBoxButton.YesNoCancel) ? ManagedCommonMessageBoxButton.YesNoCancel :
               (button == CommonMessageBoxButton.YesNo) ? ManagedCommonMessageBoxButton.YesNo :
               (button == CommonMessageBoxButton.RetryCancel) ? ManagedCommonMessageBoxButton.RetryCancel :
               ManagedCommonMessageBoxButton.OK;
    }

    /// <summary>
    /// Five icon values map by name; any other value maps to None.
    /// </summary>
    public static ManagedCommonMessageBoxIcon CommonToManagedIcon(CommonMessageBoxIcon icon)
    {
        return (icon == CommonMessageBoxIcon.None) ? ManagedCommonMessageBoxIcon.None :
               (icon == CommonMessageBoxIcon.Hand) ? ManagedCommonMessageBoxIcon.Hand :
               (icon == CommonMessageBoxIcon.Question) ? ManagedCommonMessageBoxIcon.Question :
               (icon == CommonMessageBoxIcon.Exclamation) ? ManagedCommonMessageBoxIcon.Exclamation :
               (icon == CommonMessageBoxIcon.Asterisk) ? ManagedCommonMessageBoxIcon.Asterisk :
               ManagedCommonMessageBoxIcon.None;
    }

    /// <summary>
    /// Eight result values map by name; any other value maps to None.
    /// </summary>
    public static ManagedCommonDialogResult CommonToManagedDialogResult(CommonMessageDialogResult result)
    {
        return (result == CommonMessageDialogResult.None) ? ManagedCommonDialogResult.None :
               (result == CommonMessageDialogResult.Ok) ? ManagedCommonDialogResult.Ok :
               (result == CommonMessageDialogResult.Cancel) ? ManagedCommonDialogResult.Cancel :
               (result == CommonMessageDialogResult.Abort) ? ManagedCommonDialogResult.Abort :
               (result == CommonMessageDialogResult.Retry) ? ManagedCommonDialogResult.Retry :
               (result == CommonMessageDialogResult.Ignore) ? ManagedCommonDialogResult.Ignore :
               (result == CommonMessageDialogResult.Yes) ? ManagedCommonDialogResult.Yes :
               (result == CommonMessageDialogResult.No) ? ManagedCommonDialogResult.No :
               ManagedCommonDialogResult.None;
    }

    /// <summary>
    /// Inverse of CommonToManagedDialogResult for the same eight values, so a round trip through
    /// both keeps each of them; any other value becomes None.
    /// </summary>
    public static CommonMessageDialogResult ManagedToCommonDialogResult(ManagedCommonDialogResult result)
    {
        return (result == ManagedCommonDialogResult.None) ? CommonMessageDialogResult.None :
               (result == ManagedCommonDialogResult.Ok) ? CommonMessageDialogResult.Ok :
               (result == ManagedCommonDialogResult.Cancel) ? CommonMessageDialogResult.Cancel :
               (result == ManagedCommonDialogResult.Abort) ? CommonMessageDialogResult.Abort :
               (result == ManagedCommonDialogResult.Retry) ? CommonMessageDialogResult.Retry :
               (result == ManagedCommonDialogResult.Ignore) ? CommonMessageDialogResult.Ignore :
               (result == ManagedCommonDialogResult.Yes) ? CommonMessageDialogResult.Yes :
               (result == ManagedCommonDialogResult.No) ? CommonMessageDialogResult.No :
               CommonMessageDialogResult.None;
    }

    /// <summary>
    /// Only the length is tested, so a null message throws NullReferenceException instead of
    /// counting as empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool isEmpty() { return message.Length == 0; }

    /// <summary>
    /// Error and warning are read from the icon alone: Hand means error and Exclamation means
    /// warning. The button set plays no part.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool isError() { return icon == ManagedCommonMessageBoxIcon.Hand; }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool isWarning() { return icon == ManagedCommonMessageBoxIcon.Exclamation; }
}
