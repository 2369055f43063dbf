/*
 * Holds a numeric status and an analytics event string, both set once in the constructor.
 */
namespace BCF_Manager
{
	public sealed class ChangeIssueStatusEventArgs
	{
		public uint Status { get; }
    public string AnalyticsEvent { get; }

    public ChangeIssueStatusEventArgs(uint status, string analyticsEvent)
		{
			Status = status;
      AnalyticsEvent = analyticsEvent;
		}
	}
}
