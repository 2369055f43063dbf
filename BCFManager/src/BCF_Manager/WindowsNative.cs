/*
 * Declares thin P/Invoke wrappers over user32 and helpers built on them. SuspendControlDrawing and
 * ResumeControlDrawing send WM_SETREDRAW off and then on, so they belong in pairs around changes
 * to a control. ResumeControlDrawing also forces a Refresh so the suppressed painting appears.
 * SetComboBoxCue sends the cue banner text immediately if the combo's window exists, and otherwise
 * on HandleCreated.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BCF_Manager
{
  internal static class WindowsNative
  {
    //----------------------------------------------

    public const int DEFAULT_DPI        = 96;
    public const float DEFAULT_DPI_FLOAT = 96f;

    //----------------------------------------------

    private const int WM_SETREDRAW      = 0x000B;

    //----------------------------------------------

    public const int GWLP_HWNDPARENT    = -8;

    //----------------------------------------------

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern System.IntPtr SendMessage(System.IntPtr hWnd, int msg, System.IntPtr wParam, System.IntPtr lParam);

    /// <summary>
    /// This overload marshals lParam as a UTF-16 string pointer, which CB_SETCUEBANNER expects.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
    public static extern System.IntPtr SendMessage(System.IntPtr hWnd, int msg, System.IntPtr wParam,  string lParam);

    [DllImport("user32.dll", EntryPoint = "GetDpiForWindow", SetLastError = true)]
    public static extern UInt32 GetDpiForWindow(System.IntPtr hwnd);

    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    public static extern bool SetForegroundWindow(System.IntPtr hWnd);

    [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
    public static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, System.IntPtr dwNewLong);

    //----------------------------------------------

    public static void SuspendControlDrawing(this Control control) => SendMessage(control.Handle, WM_SETREDRAW, System.IntPtr.Zero, System.IntPtr.Zero);
    public static void ResumeControlDrawing(this Control control)
    {
      SendMessage(control.Handle, WM_SETREDRAW, new System.IntPtr(1), System.IntPtr.Zero);
      control.Refresh();
    }

    //----------------------------------------------

    private const int CB_SETCUEBANNER = 0x1703;

    public static void SetComboBoxCue(ComboBox combo, string text)
    {
      if (combo.IsHandleCreated)
      {
        SendMessage(combo.Handle, CB_SETCUEBANNER, System.IntPtr.Zero, text);
      }
      else
      {
        // Without a handle there is no window to send to yet. The handler stays subscribed, so it
        // sends the text again whenever the handle is recreated.
        combo.HandleCreated += (_, __) => { SendMessage(combo.Handle, CB_SETCUEBANNER, System.IntPtr.Zero, text); };
      }
    }

    //----------------------------------------------

    public const int EM_REPLACESEL      = 0x000C2;
  }
}
