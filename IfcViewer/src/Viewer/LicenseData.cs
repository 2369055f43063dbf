/*
 * Opaque 224-byte native value; CopyFrom does nothing for a null target, and both copying and
 * Destroy run in Module1 helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Viewer
{
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 224)]
  [UnsafeValueType]
  internal struct LicenseData
  {
    private long _nativeData;

    [SpecialName]
    public static unsafe void CopyFrom(LicenseData* target, LicenseData* source)
    {
      if (target == null)
        return;
      Module1.acmi(target, source);
    }

    [SpecialName]
    public static unsafe void Destroy(LicenseData* target) => Module1.vuh(target);
  }
}
