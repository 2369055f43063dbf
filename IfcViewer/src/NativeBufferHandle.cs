/*
 * An 8-byte native handle; Destroy passes its address to Module1.FreeViewerViewHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeBufferHandle
{
  private long _handle;

  [SpecialName]
  public static unsafe void Destroy(NativeBufferHandle* target) => Module1.FreeViewerViewHandle(target);
}
