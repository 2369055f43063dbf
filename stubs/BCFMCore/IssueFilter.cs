// Stand-in for the native BCF core's issue filtering (IssueFilterController::FilterIssues,
// IssueFiltering::FilterIssues, IssueFilterValues): the issues of a project that pass every rule
// the filter values carry are returned by index.
using System;
using System.Linq;
using System.Runtime.InteropServices;

internal static partial class BcfCore
{
    /// <summary>True when the issue passes every rule of the filter values.</summary>
    public static bool Passes(NObj issue, NObj f)
    {
        if (issue.Get<bool>("Deleted")) return false;
        var project = ProjectOf(issue);

        // Status: with no status chosen every status shows.
        bool active = f.Get<bool>("ShowActive"), resolved = f.Get<bool>("ShowResolved"), closed = f.Get<bool>("ShowClosed"), toApprove = f.Get<bool>("ShowToApprove");
        if (active || resolved || closed || toApprove)
        {
            uint status = issue.Get<uint>("Status");
            bool mineToApprove = status == BC_Issue.statusResolved && issue.List("Approvers").Cast<NObj>()
                .Any(a => !a.Get<bool>("m_bApproved") && a.Get<NObj>("m_pUser")?.Str("Email") == Manager.Str("ActiveUser"));
            bool shown = status == BC_Issue.statusActive && active || status == BC_Issue.statusResolved && resolved
                || status == BC_Issue.statusClosed && closed || toApprove && mineToApprove;
            if (!shown) return false;
        }
        if (f.Get<bool>("HideInvisibleForAll") && issue.Get<uint>("Visibility") != 0) return false;

        bool IndexRule(string filterKey, uint value) => f.Get<int>(filterKey, -1) < 0 || value == (uint)f.Get<int>(filterKey, -1);
        if (!IndexRule("AreaIndex", issue.Get<uint>("Area"))) return false;
        if (!IndexRule("MilestoneIndex", issue.Get<uint>("Milestone"))) return false;
        if (!IndexRule("TypeIndex", issue.Get<uint>("IssueType"))) return false;
        if (!IndexRule("Custom1Index", issue.Get<uint>("CustomSelectFieldValueById:" + (int)BC_FieldId.fieldIdCustomSelect1))) return false;
        if (!IndexRule("Custom2Index", issue.Get<uint>("CustomSelectFieldValueById:" + (int)BC_FieldId.fieldIdCustomSelect2))) return false;
        int label = f.Get<int>("LabelIndex", -1);
        if (label >= 0 && !issue.List("Labels").Any(l => Convert.ToInt32(l) == label)) return false;

        if (!Compare(f.Get<int>("PriorityOperator"), f.Get<int>("PriorityIndex", -1), issue.Get<uint>("Priority"))) return false;
        uint deadline = f.Get<uint>("Deadline");
        if (deadline != 0 && deadline != uint.MaxValue)
        {
            if (!DateTime.TryParse(issue.Str("Deadline"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out var due)) return false;
            uint epoch = (uint)(due - new DateTime(1970, 1, 1)).TotalSeconds;
            if (!Compare(f.Get<int>("DeadlineOperator"), (long)deadline, epoch)) return false;
        }

        string assigned = f.Str("AssignedToEmail"), created = f.Str("CreatedByEmail"), approval = f.Str("ApprovalEmail");
        if (assigned.Length > 0 && issue.Get<NObj>("Owner")?.Str("Email") != assigned) return false;
        if (created.Length > 0 && issue.Get<NObj>("Creator")?.Str("Email") != created) return false;
        if (approval.Length > 0 && !issue.List("Approvers").Cast<NObj>().Any(a => a.Get<NObj>("m_pUser")?.Str("Email") == approval)) return false;

        uint favorite = f.Get<uint>("FavoriteSet", uint.MaxValue);
        if (favorite != uint.MaxValue && !issue.List("FavoritesSets").Any(s => Convert.ToUInt32(s) == favorite)) return false;

        string text = f.Str("SearchText").Trim();
        if (text.Length > 0)
        {
            bool Has(string s) => s != null && s.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            bool found = Has(issue.Str("Title")) || Has(issue.Str("Description")) || Has(issue.Get<int>("Index").ToString())
                || f.Get<bool>("SearchComments") && issue.List("Comments").Cast<NObj>().Any(c => Has(c.Str("Text")));
            if (!found) return false;
        }
        return true;
    }

    /// <summary>A value rule with its operator; a negative or unset filter value passes everything.</summary>
    static bool Compare(int op, long filter, uint value)
    {
        if (filter < 0 || op == (int)OperatorType.None) return true;
        switch ((OperatorType)op)
        {
            case OperatorType.Equals: return value == filter;
            case OperatorType.LessThanOrEquals: return value <= filter;
            case OperatorType.GreaterThanOrEquals: return value >= filter;
        }
        return true;
    }

    public static void FilterInto(NObj project, NObj filter, NObj indices)
    {
        var items = Items(indices);
        items.Clear();
        if (project == null || filter == null) return;
        var issues = project.List("Issues");
        for (int i = 0; i < issues.Count; i++)
            if (Passes((NObj)issues[i], filter)) items.Add((uint)i);
    }
}

internal partial class Core_IssueFilterPINVOKE
{
    public static IntPtr new_IssueFilterValues()
    {
        var f = BcfCore.New("IssueFilterValues");
        foreach (var key in new[] { "AreaIndex", "MilestoneIndex", "LabelIndex", "TypeIndex", "Custom1Index", "Custom2Index", "PriorityIndex" })
            f.P[key] = -1;
        f.P["FavoriteSet"] = uint.MaxValue;
        return f.H;
    }

    public static bool IssueFilterValues_IsDifferentThan(HandleRef self, HandleRef other)
    {
        var a = BcfCore.Obj(self).P;
        var b = BcfCore.Obj(other)?.P;
        if (b == null) return true;
        return a.Keys.Union(b.Keys).Any(k => !Equals(a.TryGetValue(k, out var x) ? x : null, b.TryGetValue(k, out var y) ? y : null));
    }

    public static void IssueFilterController_FilterIssues(int selectedProjectIndex, HandleRef filterValues, HandleRef issueIndices)
    {
        var projects = BcfCore.Manager.List("Projects");
        var project = selectedProjectIndex >= 0 && selectedProjectIndex < projects.Count
            ? (NObj)projects[selectedProjectIndex] : BcfCore.Manager.Get<NObj>("ActiveProject");
        BcfCore.FilterInto(project, BcfCore.Obj(filterValues), BcfCore.Obj(issueIndices));
    }

    public static void IssueFiltering_FilterIssues(HandleRef project, HandleRef filterValues, HandleRef issueIndices) =>
        BcfCore.FilterInto(BcfCore.Obj(project), BcfCore.Obj(filterValues), BcfCore.Obj(issueIndices));
}
