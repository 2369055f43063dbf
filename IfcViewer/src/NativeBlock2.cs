/*
 * Holds an eight-byte native value and releases it by passing the block's address to
 * Module1.FreeGcHandle.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable
#pragma warning disable RS0016
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock2
{
  private long _value;

  [SpecialName]
  public static unsafe void Release(NativeBlock2* block)
  {
    Module1.FreeGcHandle(block);
  }
}
