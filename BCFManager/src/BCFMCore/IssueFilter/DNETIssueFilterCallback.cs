/*
 * Adapts the issue-filter callback base class to two delegates. Run passes refresh-panel events to
 * the view callback. TrackAnalyticsEvent passes analytics events on only when an analytics
 * delegate was supplied, so null may be given for that one.
 */
namespace BCFMCore.IssueFilter
{
    public class DNETIssueFilterCallback : IssueFilterCallback
    {
        private readonly ViewUpdatedCallback _callback;
        private readonly TrackAnalyticsCallback _cbTrackAnalytics;

        public DNETIssueFilterCallback(ViewUpdatedCallback callback, TrackAnalyticsCallback cbTrackAnalytics)
        {
            _callback = callback;
            _cbTrackAnalytics = cbTrackAnalytics;
        }

        public override void Run(RefreshIssueFilterPanelEventArgs eventArgs)
        {
            _callback(eventArgs);
        }

        public override void TrackAnalyticsEvent(TrackIssueFilterAnalyticsEventArgs eventArgs)
        {
            if (_cbTrackAnalytics != null)
                _cbTrackAnalytics(eventArgs);
        }
    }
}
