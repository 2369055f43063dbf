/*
 * Opaque 96-byte native value; CopyFrom does nothing for a null target, and both copying and
 * Destroy run in Module1 helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
[UnsafeValueType]
internal struct LicenseConnectionComponents
{
  private long _nativeData;

  [SpecialName]
  public static unsafe void CopyFrom(LicenseConnectionComponents* target, LicenseConnectionComponents* source)
  {
    if (target == null)
      return;
    Module1.acmh(target, source);
  }

  [SpecialName]
  public static unsafe void Destroy(LicenseConnectionComponents* target) => Module1.vug(target);
}
