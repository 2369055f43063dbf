/*
 * Supplies the shared resource manager and typed accessors that look images up by name. Every
 * accessor goes through PlaceholderResourceManager, so a missing image gives a blank 16x16 bitmap
 * instead of an exception. resourceCulture is never assigned here, so lookups pass a null culture,
 * which a ResourceManager treats as the current UI culture.
 */
namespace AlleTro.Properties {
    using System.Drawing;
    using System.Globalization;

    // The resource manager, culture and the entries that the generated parts
    // (Resources.Designer.cs, Resources.2.Designer.cs) do not declare.
    public partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager {
            // Created on first access and reused for every later lookup.
            get { return resourceMan ?? (resourceMan = new PlaceholderResourceManager(typeof(Resources))); }
        }

        /// <summary>
        /// The cast holds for a missing name too, since the placeholder manager then returns a
        /// Bitmap.
        /// </summary>
        public static Bitmap Feedback_SmileNegative_16 { get { return (Bitmap)ResourceManager.GetObject("Feedback_SmileNegative_16", resourceCulture); } }

        public static Bitmap Feedback_SmileNeutral_16 { get { return (Bitmap)ResourceManager.GetObject("Feedback_SmileNeutral_16", resourceCulture); } }

        public static Bitmap Feedback_SmilePositive_16 { get { return (Bitmap)ResourceManager.GetObject("Feedback_SmilePositive_16", resourceCulture); } }

        public static Bitmap JaltaTra_128 { get { return (Bitmap)ResourceManager.GetObject("JaltaTra_128", resourceCulture); } }

        public static Bitmap MainDialog_Add_16 { get { return (Bitmap)ResourceManager.GetObject("MainDialog_Add_16", resourceCulture); } }

        public static Bitmap MainDialog_Copy_16 { get { return (Bitmap)ResourceManager.GetObject("MainDialog_Copy_16", resourceCulture); } }

        public static Bitmap MainDialog_Edit_16 { get { return (Bitmap)ResourceManager.GetObject("MainDialog_Edit_16", resourceCulture); } }

        public static Bitmap MainDialog_Remove_16 { get { return (Bitmap)ResourceManager.GetObject("MainDialog_Remove_16", resourceCulture); } }

        /// <summary>The application icon, made from the image of the same name.</summary>
        public static Icon JaltaTra_Icon {
            // Each read converts the bitmap afresh through GetHicon, so callers get a new Icon
            // every time. Without an embedded image, the blank placeholder becomes a blank icon.
            get { return Icon.FromHandle(((Bitmap)ResourceManager.GetObject("JaltaTra_Icon", resourceCulture)).GetHicon()); }
        }
    }
}
