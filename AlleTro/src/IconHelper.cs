using System;

namespace AlleTro.Helpers
{
    /// <summary>
    /// The viewer's icon helper: BCF_Manager.IconHelper (small icon sizes and suffixes) plus the
    /// per-window scale and suffixes, taken from the DPI of the window's display. With the
    /// -noscaling option (disableScaling) every window counts as 100%.
    /// </summary>
    class IconHelper : BCF_Manager.IconHelper
    {
        /// <summary>Set by the -noscaling start option.</summary>
        public static bool disableScaling = false;

        /// <summary>The window's DPI relative to 96 DPI, e.g. 1.25 at 120 DPI.</summary>
        public static float GetFormScale(IntPtr handle)
        {
            return GetDpi(handle) / 96f;
        }

        /// <summary>"_16", "_20", "_24" or "_32" for 100%, 125%, 150% and 200% or more.</summary>
        public static string GetIconSuffix(IntPtr handle)
        {
            return ScaledSuffix(handle, 16);
        }

        /// <summary>"_64", "_128" (125% and 150%) or "_256" (200% or more).</summary>
        public static string GetBigIconSuffix(IntPtr handle)
        {
            float scale = GetFormScale(handle);
            return scale >= 2f ? "_256" : scale >= 1.25f ? "_128" : "_64";
        }

        /// <summary>Suffix of the settings page icons: "_32", "_40", "_48" or "_64".</summary>
        public static string GetSettingsIconSuffix(IntPtr handle)
        {
            return ScaledSuffix(handle, 32);
        }

        private static string ScaledSuffix(IntPtr handle, int baseSize)
        {
            float scale = GetFormScale(handle);
            float step = scale >= 2f ? 2f : scale >= 1.5f ? 1.5f : scale >= 1.25f ? 1.25f : 1f;
            return "_" + (int)(baseSize * step);
        }

        private static float GetDpi(IntPtr handle)
        {
            if (disableScaling)
            {
                return 96f;
            }
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(handle))
            {
                return graphics.DpiX;
            }
        }
    }
}

namespace AlleTro
{
    /// <summary>The icon helper under the name the viewer's forms use.</summary>
    class IconHelper : Helpers.IconHelper
    {
    }
}
