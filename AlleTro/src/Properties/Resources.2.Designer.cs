namespace AlleTro.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctFitting_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctFitting_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctFitting_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctFitting_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctFitting_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctFitting_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_DuctSilencer_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_DuctSilencer_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricAppliance_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricAppliance_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionBoard_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionBoard_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricDistributionPoint_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricDistributionPoint_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricFlowStorageDevice_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricFlowStorageDevice_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricGenerator_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricGenerator_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricHeater_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricHeater_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricMotor_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricMotor_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_ElectricTimeControl_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_ElectricTimeControl_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EnergyConversionDevice_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EnergyConversionDevice_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Engine_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Engine_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_EvaporativeTower_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_EvaporativeTower_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Evaporator_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Evaporator_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Fan_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Fan_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_24_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_24_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_32 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_Filter_32_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_Filter_32_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_FireSuppressionTerminal_16 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_FireSuppressionTerminal_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_FireSuppressionTerminal_16_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_FireSuppressionTerminal_16_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_FireSuppressionTerminal_20 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_FireSuppressionTerminal_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_FireSuppressionTerminal_20_Yellow {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_FireSuppressionTerminal_20_Yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DistributionElements_FireSuppressionTerminal_24 {
            get {
                object obj = ResourceManager.GetObject("DistributionElements_FireSuppressionTerminal_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
