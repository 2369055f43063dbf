/*
 * Two 8-byte sequential structs, each holding one 64-bit value, with a static Destroy that passes
 * the struct's address to a Module1 free routine.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandle
{
  private long _handle;

  public static unsafe void Destroy(NativeHandle* handle)
  {
    Module1.FreePropertiesViewHandle(handle);
  }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct NativeBuffer
{
  private long _buffer;

  public static unsafe void Destroy(NativeBuffer* buffer)
  {
    Module1.FreeGuiQueryEditorViewHandle(buffer);
  }
}
