/*
 * An 8-byte sequential struct wrapping one native handle. ReleaseNative frees a block through the
 * native tree-handle free routine.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeEntityBlock
{
    private long _handle;

    public static unsafe void ReleaseNative(NativeEntityBlock* block)
    {
        Module1.FreeManagedTreeHandle(block);
    }
}
