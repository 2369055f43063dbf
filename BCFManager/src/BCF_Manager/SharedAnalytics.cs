/*
 * Forwards analytics events to the Zoom IssueAPI; setup and teardown have empty bodies, so
 * TrackEvent can be called without calling SetupAnalytics first.
 */
using Zoom;

namespace BCF_Manager
{
    public class SharedAnalytics
    {
        public static void TrackEvent(string category, string eventName)
        {
            IssueAPI.TrackEvent(category, eventName);
        }

        /// <summary>
        /// Passes an integer value with the event to the IssueAPI overload.
        /// </summary>
        public static void TrackEvent(string category, string eventName, int value)
        {
            IssueAPI.TrackEvent(category, eventName, value);
        }

        public static void SetupAnalytics(string managerName, string edition, bool optOut = false)
        {
        }

        public static void TeardownAnalytics()
        {
        }
    }
}
