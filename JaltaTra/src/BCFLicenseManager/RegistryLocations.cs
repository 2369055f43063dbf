namespace PrivivexLicensing
{
    /// <summary>
    /// Registry key of the product settings at machine scope (HKLM). The same path that
    /// ControllerRegistry.SetRegistryValue writes at machine scope.
    /// </summary>
    public static class MachineLvlConstants
    {
        public const string REG_KEYNAME_FULL = "SOFTWARE\\PRIVIVEX\\JaltaTra";
    }

    /// <summary>
    /// Registry keys of the product settings at user scope (HKCU): the new location and the old one
    /// shared with the issue manager.
    /// </summary>
    public static class UserLvlConstants
    {
        public const string REG_KEYNAME_FULL = "Software\\Privivex\\JaltaTra";
        public const string REG_KEYNAME_FULL_OLD_LOCATION = "Software\\Privivex\\BCF Manager";
    }
}
