/*
 * Provides the panel's icon and named bitmaps through one ResourceManager that is created on first
 * use. Each Bitmap property asks that manager for the object under its own name and casts the
 * result. PlaceholderResourceManager answers every such request with a new blank square bitmap,
 * whose size it reads from the name. It answers every text request with the name itself. The same
 * members are also reachable through two empty subclasses in other namespaces.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BCF_Manager.BcfManagerResources
{
    /// <summary>
    /// The panel's resources. The images and icons of the original resource file are not part of
    /// the sources: every image is a blank placeholder bitmap of its named size (16 px when the name
    /// gives none), made in code; every text resource returns its name.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read. From then on, every property shares this
        /// one instance.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created lazily on first access. Later reads return the same manager.
        /// </summary>
        public static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new PlaceholderResourceManager());

        private static Icon icon;

        /// <summary>
        /// Built once from a blank 32×32 bitmap and cached, so every form that sets Icon gets the
        /// same object.
        /// </summary>
        public static Icon Icon => icon ?? (icon = Icon.FromHandle(new Bitmap(32, 32).GetHicon()));

        /// <summary>
        /// Each property read asks the manager again, and each call returns a new Bitmap object
        /// rather than a cached one.
        /// </summary>
        public static Bitmap Favorites_G_16 => (Bitmap)ResourceManager.GetObject("Favorites_G_16");

        public static Bitmap Favorites_R_16 => (Bitmap)ResourceManager.GetObject("Favorites_R_16");

        public static Bitmap Favorites_Y_16 => (Bitmap)ResourceManager.GetObject("Favorites_Y_16");

        public static Bitmap IDS_ModelSelection_Button_20 => (Bitmap)ResourceManager.GetObject("IDS_ModelSelection_Button_20");

        public static Bitmap IDS_ModelSelection_Button_Gray_20 => (Bitmap)ResourceManager.GetObject("IDS_ModelSelection_Button_Gray_20");

        public static Bitmap Icon_Add_16 => (Bitmap)ResourceManager.GetObject("Icon_Add_16");

        public static Bitmap Icon_ArrowDown_16 => (Bitmap)ResourceManager.GetObject("Icon_ArrowDown_16");

        public static Bitmap Icon_ArrowRight_16 => (Bitmap)ResourceManager.GetObject("Icon_ArrowRight_16");

        public static Bitmap Icon_BC_16 => (Bitmap)ResourceManager.GetObject("Icon_BC_16");

        public static Bitmap Icon_Boundingbox_16 => (Bitmap)ResourceManager.GetObject("Icon_Boundingbox_16");

        public static Bitmap Icon_Camera_16 => (Bitmap)ResourceManager.GetObject("Icon_Camera_16");

        public static Bitmap Icon_Check_Sign => (Bitmap)ResourceManager.GetObject("Icon_Check_Sign");

        public static Bitmap Icon_CloudOffline_16 => (Bitmap)ResourceManager.GetObject("Icon_CloudOffline_16");

        public static Bitmap Icon_CloudOffline_24 => (Bitmap)ResourceManager.GetObject("Icon_CloudOffline_24");

        public static Bitmap Icon_CloudOnline_24 => (Bitmap)ResourceManager.GetObject("Icon_CloudOnline_24");

        public static Bitmap Icon_Delete_16 => (Bitmap)ResourceManager.GetObject("Icon_Delete_16");

        public static Bitmap Icon_Edit_16 => (Bitmap)ResourceManager.GetObject("Icon_Edit_16");

        public static Bitmap Icon_Error_16 => (Bitmap)ResourceManager.GetObject("Icon_Error_16");

        public static Bitmap Icon_Filter_16 => (Bitmap)ResourceManager.GetObject("Icon_Filter_16");

        public static Bitmap Icon_Help_16 => (Bitmap)ResourceManager.GetObject("Icon_Help_16");

        public static Bitmap Icon_Import_16 => (Bitmap)ResourceManager.GetObject("Icon_Import_16");

        public static Bitmap Icon_InfoViewpoint_16 => (Bitmap)ResourceManager.GetObject("Icon_InfoViewpoint_16");

        public static Bitmap Icon_Info_16 => (Bitmap)ResourceManager.GetObject("Icon_Info_16");

        public static Bitmap Icon_LargeImage_16 => (Bitmap)ResourceManager.GetObject("Icon_LargeImage_16");

        public static Bitmap Icon_ListView_16 => (Bitmap)ResourceManager.GetObject("Icon_ListView_16");

        public static Bitmap Icon_Minus_Sign => (Bitmap)ResourceManager.GetObject("Icon_Minus_Sign");

        public static Bitmap Icon_Misc_16 => (Bitmap)ResourceManager.GetObject("Icon_Misc_16");

        public static Bitmap Icon_New_16 => (Bitmap)ResourceManager.GetObject("Icon_New_16");

        public static Bitmap Icon_OpenImage_16 => (Bitmap)ResourceManager.GetObject("Icon_OpenImage_16");

        public static Bitmap Icon_Open_16 => (Bitmap)ResourceManager.GetObject("Icon_Open_16");

        public static Bitmap Icon_OverrideIssueVP_16 => (Bitmap)ResourceManager.GetObject("Icon_OverrideIssueVP_16");

        public static Bitmap Icon_Paste_16 => (Bitmap)ResourceManager.GetObject("Icon_Paste_16");

        public static Bitmap Icon_QuickCommentSend_16 => (Bitmap)ResourceManager.GetObject("Icon_QuickCommentSend_16");

        public static Bitmap Icon_Refresh2_16 => (Bitmap)ResourceManager.GetObject("Icon_Refresh2_16");

        public static Bitmap Icon_Remove_16 => (Bitmap)ResourceManager.GetObject("Icon_Remove_16");

        public static Bitmap Icon_Save_16 => (Bitmap)ResourceManager.GetObject("Icon_Save_16");

        public static Bitmap Icon_Settings_16 => (Bitmap)ResourceManager.GetObject("Icon_Settings_16");

        public static Bitmap Icon_TileView_Large_16 => (Bitmap)ResourceManager.GetObject("Icon_TileView_Large_16");

        public static Bitmap Icon_TileView_Medium_16 => (Bitmap)ResourceManager.GetObject("Icon_TileView_Medium_16");

        public static Bitmap Icon_TileView_Small_16 => (Bitmap)ResourceManager.GetObject("Icon_TileView_Small_16");

        public static Bitmap Icon_UpdateAvailable_16 => (Bitmap)ResourceManager.GetObject("Icon_UpdateAvailable_16");

        public static Bitmap Icon_ZoomTo_16 => (Bitmap)ResourceManager.GetObject("Icon_ZoomTo_16");

        public static Bitmap Image_CommentTileEmpty => (Bitmap)ResourceManager.GetObject("Image_CommentTileEmpty");

        public static Bitmap Image_IssueTileEmpty => (Bitmap)ResourceManager.GetObject("Image_IssueTileEmpty");

        public static Bitmap JaltaTra_logo => (Bitmap)ResourceManager.GetObject("JaltaTra_logo");
    }

    /// <summary>Resource manager that makes blank bitmaps for image names and returns text names.</summary>
    internal class PlaceholderResourceManager : ResourceManager
    {
        /// <summary>
        /// The culture is ignored. This overload forwards with null, and the other one never reads
        /// it.
        /// </summary>
        public override object GetObject(string name) => GetObject(name, null);

        public override object GetObject(string name, CultureInfo culture)
        {
            // A null or empty name returns null, so a cast Bitmap property would also be null.
            if (string.IsNullOrEmpty(name)) return null;
            // Default edge length when the name gives no usable size and no special prefix or
            // suffix.
            int size = 16;
            int us = name.LastIndexOf('_');
            // Takes the text after the last underscore as the size if it parses to a number from 1
            // to 256. For example, "Icon_CloudOnline_24" gives 24, while "Icon_Check_Sign" ends in
            // "Sign" and keeps 16.
            if (us >= 0 && int.TryParse(name.Substring(us + 1), out int n) && n > 0 && n <= 256) size = n;
            else if (name.StartsWith("Image_") || name.EndsWith("_logo")) size = 64;
            // A new, uninitialised square bitmap of the chosen size is made on every call.
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Text lookups return the key unchanged, so any caller gets its resource name back as the
        /// text.
        /// </summary>
        public override string GetString(string name) => name;

        public override string GetString(string name, CultureInfo culture) => name;
    }
}

namespace BcfManagerResources
{
    /// <summary>The same resources under the namespace the files import.</summary>
    public class Resources : BCF_Manager.BcfManagerResources.Resources
    {
    }
}

namespace BCF_Manager.Properties
{
    /// <summary>The project's resources namespace, imported by the panel's files.</summary>
    public class Resources : BcfManagerResources.Resources
    {
    }
}
