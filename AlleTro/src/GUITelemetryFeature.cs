namespace AlleTro
{
    /// <summary>Features reported with the feedback smiley (FeedbackSmile).</summary>
    public enum GUITelemetryFeature
    {
        SmilePositiveTotal,
        SmilePositiveClash,
        SmilePositiveIssues
    }
}
