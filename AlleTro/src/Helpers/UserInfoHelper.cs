namespace AlleTro.Helpers
{
    /// <summary>
    /// The user details the issue panel keeps in its connection settings.
    /// </summary>
    internal static class UserInfoHelper
    {
        /// <summary>
        /// The e-mail used for offline issues, the one SettingsHelper.SetConnectionSettings stores;
        /// empty when none is set.
        /// </summary>
        internal static string GetOfflineEmail()
        {
            return BCF_Manager.SettingsHelper.GetEmail() ?? string.Empty;
        }
    }
}
