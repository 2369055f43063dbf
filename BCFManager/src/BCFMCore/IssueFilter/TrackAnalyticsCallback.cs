/*
 * Declares the callback through which issue-filter analytics events are passed on as event
 * arguments.
 */
namespace BCFMCore.IssueFilter
{
    public delegate void TrackAnalyticsCallback(TrackIssueFilterAnalyticsEventArgs args);
}
