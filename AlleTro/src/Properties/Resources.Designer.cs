namespace AlleTro.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_ShadingDevice_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_ShadingDevice_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_16 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_20 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_24 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_32 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Slab_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Slab_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_16 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_20 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_24 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_32 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Stairs_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Stairs_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_16 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_20 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_24 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_32 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Wall_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Wall_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_16 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_20 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_24 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_32 {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap BuildingElements_Window_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("BuildingElements_Window_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_AddSet_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_AddSet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_CheckSolid_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_CheckSolid_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_CheckSolid_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_CheckSolid_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_CheckSolid_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_CheckSolid_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_CheckSolid_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_CheckSolid_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Clash_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Clash_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Clash_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Clash_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Clash_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Clash_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Clash_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Clash_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashGroup_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ClashGroup_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashGroup_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ClashGroup_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashGroup_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ClashGroup_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashGroup_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ClashGroup_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRule_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRule_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRule_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRule_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRule_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRule_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRule_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRule_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSet_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSet_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSet_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSet_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSet_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSet_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSet_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSet_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSetDisabled_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSetDisabled_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSetDisabled_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSetDisabled_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSetDisabled_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSetDisabled_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ClashRuleSetDisabled_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-ClashRuleSetDisabled_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Distance_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Distance_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Distance_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Distance_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Distance_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Distance_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Distance_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Distance_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Duplicate_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Duplicate_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Duplicate_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Duplicate_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Duplicate_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Duplicate_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Duplicate_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Duplicate_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_GenerateIssues_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_GenerateIssues_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_GenerateIssues_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_GenerateIssues_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_GenerateIssues_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_GenerateIssues_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_GenerateIssues_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_GenerateIssues_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Inside_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Inside_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Inside_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Inside_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Inside_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Inside_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Inside_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Inside_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_NoApplicableComponents_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-NoApplicableComponents_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_NoApplicableComponents_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-NoApplicableComponents_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_NoApplicableComponents_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-NoApplicableComponents_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_NoApplicableComponents_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection-NoApplicableComponents_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_NoResultsPending_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_NoResultsPending_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_StatusClashesFound_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_StatusClashesFound_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_StatusDisabled_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_StatusDisabled_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_StatusInProgress16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_StatusInProgress16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_StatusNoComponentsFound_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_StatusNoComponentsFound_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_StatusNoResults_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_StatusNoResults_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_StopCheck_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_StopCheck_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Update_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Update_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Update_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Update_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Update_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Update_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_Update_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_Update_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ViewModes_16 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ViewModes_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ViewModes_20 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ViewModes_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ViewModes_24 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ViewModes_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashDetection_ViewModes_32 {
            get {
                object obj = ResourceManager.GetObject("ClashDetection_ViewModes_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_alt_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_alt_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_alt_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_alt_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_alt_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_alt_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_alt_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_alt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_coloured_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_coloured_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_coloured_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_coloured_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_coloured_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_coloured_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_coloured_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_coloured_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_Alt_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_Alt_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_Alt_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_Alt_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_Alt_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_Alt_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Ignored_Status_Alt_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Ignored_Status_Alt_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_coloured_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_coloured_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_coloured_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_coloured_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_coloured_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_coloured_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_coloured_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_coloured_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_Status_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_Status_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_Status_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_Status_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_Status_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_Status_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_New_Status_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_New_Status_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_coloured_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_coloured_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_coloured_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_coloured_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_coloured_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_coloured_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_coloured_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_coloured_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_Status_16 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_Status_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_Status_20 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_Status_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_Status_24 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_Status_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClashTracking_Reported_Status_32 {
            get {
                object obj = ResourceManager.GetObject("ClashTracking_Reported_Status_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClippingPlanes_Create_16 {
            get {
                object obj = ResourceManager.GetObject("ClippingPlanes_Create_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ClippingPlanes_Create_20 {
            get {
                object obj = ResourceManager.GetObject("ClippingPlanes_Create_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
