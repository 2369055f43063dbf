/*
 * An 8-byte native handle; Destroy passes its address to Module1.FreeTreeViewSelectionHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeRefHandle
{
  private long _handle;

  [SpecialName]
  public static unsafe void Destroy(NativeRefHandle* target) => Module1.FreeTreeViewSelectionHandle(target);
}
