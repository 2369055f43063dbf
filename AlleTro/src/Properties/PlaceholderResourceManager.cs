namespace AlleTro.Properties {
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Resource manager for the program's resources. The build embeds no image or text resources,
    /// so a name it does not find gives a blank 16x16 placeholder bitmap (images) or the name itself (texts).
    /// </summary>
    internal class PlaceholderResourceManager : ResourceManager {

        public PlaceholderResourceManager(Type resourceSource) : base(resourceSource) {
        }

        public override object GetObject(string name) {
            return GetObject(name, null);
        }

        public override object GetObject(string name, CultureInfo culture) {
            return Lookup(() => base.GetObject(name, culture)) ?? new Bitmap(16, 16);
        }

        public override string GetString(string name) {
            return GetString(name, null);
        }

        public override string GetString(string name, CultureInfo culture) {
            return (string)Lookup(() => base.GetString(name, culture)) ?? name;
        }

        private static object Lookup(Func<object> find) {
            try {
                return find();
            } catch (MissingManifestResourceException) {
                return null;
            }
        }
    }
}
