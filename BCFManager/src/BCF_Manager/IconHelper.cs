/*
 * Picks one of four icon sizes (16, 20, 24 or 32 pixels) from the system small-icon height and
 * loads matching images from the resource set by appending a size suffix to a base name. The same
 * thresholds are repeated in the size, suffix and loader methods, so a change to one must be made
 * in all of them to keep them in agreement. The setup methods build the suffix once per call, look
 * up each control's named bitmap and assign it, turning AutoSize on.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using BcfManagerResources;

namespace BCF_Manager
{
    class IconHelper
    {
        /// <summary>
        /// Read once when the class is first used and not reread, so a later change to the system
        /// metric is not seen by any method here.
        /// </summary>
        private static int smallIconSize = SystemInformation.SmallIconSize.Height;

        /// <summary>
        /// Scale against the 16-pixel base size, e.g. a system height of 26 gives size 24 and a
        /// scale of 1.5.
        /// </summary>
        public static float GetResizeScale()
        {
            return (float)((float)GetSmallIconSize() / (float)16);
        }

        public static int GetSmallIconSize()
        {
            int iconSize = 16;
            // Rounds down to the nearest supported size: 22 gives 20, 40 gives 32, and anything
            // below 20 stays at 16.
            if (smallIconSize >=32 )
            {
                iconSize = 32;
            }
            else if (smallIconSize >= 24 )
            {
                iconSize = 24;
            }
            else if ( smallIconSize >= 20)
            {
                iconSize = 20;
            }

            return iconSize;
        }

        public static Size GetSmallIconSizeAsSize()
        {
            int iconSize = GetSmallIconSize();
            return new Size(iconSize, iconSize);
        }

        /// <summary>
        /// With the default empty name only the suffix comes back, which is how the setup methods
        /// use it; "save" at height 24 gives "save_24".
        /// </summary>
        public static string GetIconSuffix(string iconName = "")
        {
            string suffix = "_16";
            if (smallIconSize >= 32)
            {
                suffix = "_32";
            }
            else if (smallIconSize >= 24)
            {
                suffix = "_24";
            }
            else if (smallIconSize >= 20)
            {
                suffix = "_20";
            }

            return iconName + suffix;
        }

        public static Bitmap GetIconWithSuffix(string iconName = "")
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = "_16";
            if (smallIconSize >= 32)
            {
                suffix = "_32";
            }
            else if (smallIconSize >= 24)
            {
                suffix = "_24";
            }
            else if (smallIconSize >= 20)
            {
                suffix = "_20";
            }

            // GetObject returns null for an unknown name, and the as cast also gives null when the
            // resource is not a Bitmap, so callers get null rather than an exception.
            Bitmap bmp = rm.GetObject(iconName + suffix) as Bitmap;

            return bmp;

        }

        public static Icon GetIconWithSuffixAsIcon(string iconName = "")
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = "_16";
            if (smallIconSize >= 32)
            {
                suffix = "_32";
            }
            else if (smallIconSize >= 24)
            {
                suffix = "_24";
            }
            else if (smallIconSize >= 20)
            {
                suffix = "_20";
            }

            // A resource stored as a Bitmap under this name yields null here, since the cast only
            // accepts an Icon.
            Icon icon = rm.GetObject(iconName + suffix) as Icon;

            return icon;

        }

        /// <summary>
        /// Each item pairs a base resource name with its control; AutoSize is set so the control
        /// can grow to fit the larger images at sizes above 16.
        /// </summary>
        public static void SetupDpiIcons(params IconButton[] iconButtons)
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = GetIconSuffix();

            foreach (IconButton item in iconButtons)
            {
                Bitmap bmp = rm.GetObject(item.iconName + suffix) as Bitmap;
                // When no bitmap matches, the control keeps its current image and AutoSize
                // setting.
                if (bmp != null)
                {
                    item.control.AutoSize = true;
                    item.control.Image = bmp;
                }
            }
        }

        /// <summary>
        /// Same lookup as SetupDpiIcons but for tool strip buttons, and it takes a plain array, so
        /// callers must build the array themselves.
        /// </summary>
        public static void SetupDpiToolStripIcons(IconToolStripButton[] iconToolStripButtons)
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = GetIconSuffix();

            foreach (IconToolStripButton item in iconToolStripButtons)
            {
                Bitmap bmp = rm.GetObject(item.iconName + suffix) as Bitmap;
                if (bmp != null)
                {
                    item.control.AutoSize = true;
                    item.control.Image = bmp;
                }
            }
        }

        /// <summary>
        /// Split buttons follow the same pattern: the suffix is computed once, then each named
        /// bitmap is applied if found.
        /// </summary>
        public static void SetupDpiToolStripSplitIcons(IconToolStripSplitButton[] iconToolStripSplitButtons)
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = GetIconSuffix();

            foreach (IconToolStripSplitButton item in iconToolStripSplitButtons)
            {
                Bitmap bmp = rm.GetObject(item.iconName + suffix) as Bitmap;
                if (bmp != null)
                {
                    item.control.AutoSize = true;
                    item.control.Image = bmp;
                }
            }
        }

        /// <summary>
        /// Drop-down buttons are handled the same way, skipping any whose resource is missing.
        /// </summary>
        public static void SetupDpiToolStripDropDownIcons(IconToolStripDropDownButton[] iconToolStripDropDownButtons)
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = GetIconSuffix();

            foreach (IconToolStripDropDownButton item in iconToolStripDropDownButtons)
            {
                Bitmap bmp = rm.GetObject(item.iconName + suffix) as Bitmap;
                if (bmp != null)
                {
                    item.control.AutoSize = true;
                    item.control.Image = bmp;
                }
            }
        }

        /// <summary>
        /// Menu items get the same treatment; an item with no matching resource is left unchanged.
        /// </summary>
        public static void SetupDpiToolStripMenuItems(IconToolStripMenuItem[] iconToolStripMenuItems)
        {
            System.Resources.ResourceManager rm = BcfManagerResources.Resources.ResourceManager;
            string suffix = GetIconSuffix();

            foreach (IconToolStripMenuItem item in iconToolStripMenuItems)
            {
                Bitmap bmp = rm.GetObject(item.iconName + suffix) as Bitmap;
                if (bmp != null)
                {
                    item.control.AutoSize = true;
                    item.control.Image = bmp;
                }
            }
        }
    }
}
