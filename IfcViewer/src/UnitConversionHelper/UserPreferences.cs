/*
 * Opaque 88-byte block, 8-byte aligned by its one long field.
 */
using System.Runtime.InteropServices;

namespace UnitConversionHelper
{
    [StructLayout(LayoutKind.Sequential, Size = 88)]
    unsafe struct UserPreferences
    {
        private long data;
    };
}
