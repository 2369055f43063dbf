namespace BCF_Manager
{
    /// <summary>
    /// Members of Globals the panel's callers use that only the left-out copy (Globals.cs) declares,
    /// joined here with the copy that is built (Globals.Fields.cs), and the names the callers use for
    /// values declared elsewhere.
    /// </summary>
    public partial class Globals
    {
        public const string GUI_JALTATRA = "JaltaTra";
        public const string GUI_BCF_MANAGER = "BCF Manager";
        public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED1 = "Could not load language file for '";
        public const string TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2 = "'.\nSwitching to English.";
        public const string TEXT_LANGUAGES_NOT_INSTALLED = "Could not load language files.\nPlease reinstall the BCF Manager";

        /// <summary>The issue status values (BC_Issue.GetStatus).</summary>
        public enum BCStatus : uint
        {
            ACTIVE = BC_Issue.statusActive,
            RESOLVED = BC_Issue.statusResolved,
            DONE = BC_Issue.statusClosed,
        }

        /// <summary>The colour codes of the issue list rows (the hidden "color" column).</summary>
        public enum BCColors
        {
            ACTIVE = 0,
            RESOLVED = 1,
            TOAPPROVE = 2,
            DONE = 3,
            DUEDATE_WARNING = 4,
        }

        /// <summary>The language settings, under the name the Globals parts use for them.</summary>
        public static class SettingsLanguage
        {
            public static string DEFAULT_LANGUAGE_PATH => BCF_Manager.SettingsLanguage.DEFAULT_LANGUAGE_PATH;

            public static string CUSTOM_LANGUAGE_PATH => BCF_Manager.SettingsLanguage.CUSTOM_LANGUAGE_PATH;

            public static bool IsValidLanguageCode(string languageCode) => BCF_Manager.SettingsLanguage.IsValidLanguageCode(languageCode);
        }
    }

    /// <summary>The filter analytics events (IssueFilterAnalyticsEvent) as the values the event arguments carry.</summary>
    internal static class EIssueFilterAnalytics
    {
        public const uint SAVE_FILTER = (uint)IssueFilterAnalyticsEvent.IssueFilterSavedEvent;
        public const uint SELECTED_SAVED_FILTER = (uint)IssueFilterAnalyticsEvent.SavedIssueFilterSelectedEvent;
    }
}

namespace PRIVIVEX
{
    /// <summary>The panel's analytics (BCF_Manager.SharedAnalytics) under the name some DlgMain parts use.</summary>
    internal static class SharedAnalytics
    {
        public static void TrackEvent(string category, string eventName) => BCF_Manager.SharedAnalytics.TrackEvent(category, eventName);

        public static void TrackEvent(string category, string eventName, int value) => BCF_Manager.SharedAnalytics.TrackEvent(category, eventName, value);
    }
}
