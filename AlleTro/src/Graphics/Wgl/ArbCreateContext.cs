/*
 * WGL context-creation attribute names and values; profile bits and flag bits share numbers, told
 * apart by the attribute they follow.
 */
namespace AlleTro.Graphics.Wgl
{
    public enum ArbCreateContext
    {
        CoreProfileBit = 0x00000001,
        CompatibilityProfileBit = 0x00000002,

        DebugBit = 0x00000001,
        ForwardCompatibleBit = 0x00000002,

        MajorVersion = 0x2091,
        MinorVersion = 0x2092,
        LayerPlane = 0x2093,
        ContextFlags = 0x2094,
        ErrorInvalidVersion = 0x2095,

        ProfileMask = 0x9126
    }

}
