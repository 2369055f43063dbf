using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The bridge's own managed helpers: string conversion and comparison, the gcroot handle slots of
/// the views, the Win32 message call and the width kept free for the extra tabs button.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>Width in pixels kept at the right of a properties tab strip for the extra tabs button.</summary>
	internal const int ExtraTabsButtonWidth = 24;

	/// <summary>
	/// Decodes the UTF-8 bytes of a native narrow string into a managed copy.
	/// </summary>
	internal static string UTF8StringToManagedString(std.Utf8String* @in)
	{
		int length = (int)*(ulong*)((byte*)@in + 16);
		byte[] bytes = new byte[length];
		Marshal.Copy((IntPtr)acgy((std.NativeStringNode*)@in), bytes, 0, length);
		return Encoding.UTF8.GetString(bytes);
	}

	/// <summary>Two native wide strings are equal when they hold the same characters.</summary>
	internal static bool WideStringEquals(std.WideString* left, std.WideString* right)
	{
		return new string(acgz((std.NativeWideStringNode*)left)) == new string(acgz((std.NativeWideStringNode*)right));
	}

	[DllImport("user32.dll")]
	internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// Frees the GCHandle stored in an 8-byte slot and zeroes the slot, as FreeToolStripItemsHandle
	/// does.
	/// </summary>
	private static void FreeHandleSlot(void* slot)
	{
		IntPtr value = new IntPtr(*(long*)slot);
		if (value != IntPtr.Zero)
			((GCHandle)value).Free();
		*(long*)slot = 0L;
	}

	internal static void FreeClashRuleEditorHandle(void* handle) => FreeHandleSlot(handle);

	internal static void FreeClashRuleSetEditorHandle(void* handle) => FreeHandleSlot(handle);

	internal static void FreeCursorFacadeHandle(void* handle) => FreeHandleSlot(handle);

	internal static void FreeSmartViewTreeViewHandle(void* handle) => FreeHandleSlot(handle);

	internal static void FreeViewerViewHandle(void* handle) => FreeHandleSlot(handle);
}
