using System.Drawing;

namespace JaltaTra.Login.Webview.Properties
{
    /// <summary>
    /// The library's resources. The window icon is a blank placeholder made in code.
    /// </summary>
    internal static class Resources
    {
        private static Icon _jaltatra;

        internal static Icon Jaltatra
        {
            get
            {
                if (_jaltatra == null)
                {
                    using (var bitmap = new Bitmap(32, 32))
                    {
                        _jaltatra = Icon.FromHandle(bitmap.GetHicon());
                    }
                }
                return _jaltatra;
            }
        }
    }
}
