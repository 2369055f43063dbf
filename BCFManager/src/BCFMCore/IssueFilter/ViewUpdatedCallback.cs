/*
 * Declares the callback that receives issue-filter panel refresh requests as event arguments.
 */
namespace BCFMCore.IssueFilter
{
    public delegate void ViewUpdatedCallback(RefreshIssueFilterPanelEventArgs args);
}
