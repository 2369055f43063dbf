namespace BCF_Manager
{
	class VersionGlobals
	{
        /// <summary>
        /// Display version used in about box
        /// </summary>
        public static string sDisplayVersion = "7.2";

        /// <summary>
        /// Display copyright used in about box
        /// </summary>
        public static string sDisplayCopyRight = "© 2013-2026 PRIVIVEX BV";

    }
}
