/*
 * Eight-byte native handle struct whose ReleaseNative passes its pointer to
 * Module1.FreeSmartViewTreeViewHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandle3
{
	private long _handle;

	[SpecialName]
	public unsafe static void ReleaseNative(NativeHandle3* handle)
	{
		Module1.FreeSmartViewTreeViewHandle(handle);
	}
}
