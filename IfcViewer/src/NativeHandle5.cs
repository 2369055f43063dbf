/*
 * An 8-byte native handle; Destroy passes its address to Module1.FreeUpdateProgressHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandle5
{
  private long _handle;

  [SpecialName]
  public static unsafe void Destroy(NativeHandle5* target) => Module1.FreeUpdateProgressHandle(target);
}
