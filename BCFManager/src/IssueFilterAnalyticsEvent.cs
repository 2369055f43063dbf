/// <summary>
/// SavedIssueFilterSelectedEvent is implicitly 1. Append new events at the end so existing values
/// stay the same.
/// </summary>
public enum IssueFilterAnalyticsEvent : uint
{
    IssueFilterSavedEvent = 0,
    SavedIssueFilterSelectedEvent
}
