/*
 * Opaque 72-byte native progress value; CopyFrom does nothing for a null target, and both copying
 * and Destroy run in Module1 helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zoom.Project
{
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 72)]
  [UnsafeValueType]
  public struct ProgressEventArgs
  {
    private long _nativeData;

    [SpecialName]
    public static unsafe void CopyFrom(ProgressEventArgs* target, ProgressEventArgs* source)
    {
      if (target == null)
        return;
      Module1.ProgressEventArgsCopyFrom(target, source);
    }

    [SpecialName]
    public static unsafe void Destroy(ProgressEventArgs* target) => Module1.ProgressEventArgsDestroy(target);
  }
}
