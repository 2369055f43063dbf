// Stand-in for the native BCF core's project manager, project, issue, comment and viewpoint entry
// points that do work: file (offline) projects with their users, value lists and fields, issues
// created and removed, comments and viewpoints with snapshots, rights (IsOperationAllowed), and
// the issue server connection, handed to the store stand-in of IssueServer.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

internal static partial class BcfCore
{
    static NObj manager;

    public static NObj Manager => manager ?? (manager = New("BC_ProjectManager"));

    public static string Now() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);

    /// <summary>The value lists of a project, by the name the entry points use; the areas start with their reserved empty value.</summary>
    static readonly Dictionary<string, string[]> defaultLists = new Dictionary<string, string[]>
    {
        { "IssueType", new[] { "Issue", "Clash", "Request", "Remark" } },
        { "IssuePriority", new[] { "Low", "Normal", "High", "Critical" } },
        { "IssueVisibility", new[] { "All" } },
        { "IssueLabel", new string[0] },
        { "Area", new[] { "" } },
        { "Milestone", new string[0] },
        { "ProjectionType", new[] { "None", "Orthogonal", "Perspective", "Drawing" } },
    };

    public static List<object> Labels(NObj project, string list)
    {
        if (!project.P.ContainsKey("lbl:" + list))
        {
            var l = project.List("lbl:" + list);
            if (defaultLists.TryGetValue(list, out var d)) l.AddRange(d);
        }
        return project.List("lbl:" + list);
    }

    public static NObj ActiveUser()
    {
        var email = Manager.Str("ActiveUser");
        var user = New("BC_User");
        user.P["Email"] = user.P["Name"] = email;
        user.P["Guid"] = Guid.NewGuid().ToString();
        user.P["CanBecomeOwner"] = user.P["CanBecomeApprover"] = user.P["CanBeNotified"] = true;
        user.P["ProjectLeader"] = true;
        return user;
    }

    public static NObj UserOf(NObj project, string email)
    {
        var user = project.List("Users").Cast<NObj>().FirstOrDefault(u => u.Str("Email") == email || u.Str("Name") == email);
        if (user == null && !string.IsNullOrEmpty(email))
        {
            user = New("BC_User");
            user.P["Email"] = user.P["Name"] = email;
            user.P["Guid"] = Guid.NewGuid().ToString();
            user.P["CanBecomeOwner"] = user.P["CanBecomeApprover"] = user.P["CanBeNotified"] = true;
            project.List("Users").Add(user);
        }
        return user;
    }

    public static NObj NewProject(string title)
    {
        var project = New("BC_Project");
        project.P["Id"] = Guid.NewGuid().ToString();
        project.P["Title"] = title;
        project.P["UnassignedIssueAllowed"] = true;
        project.P["DefaultIssueTypeIndex"] = 0u;
        project.P["DefaultIssuePriorityIndex"] = 1u;
        var author = ActiveUser();
        project.List("Users").Add(author);
        project.P["Author"] = author;
        foreach (BC_FieldId id in Enum.GetValues(typeof(BC_FieldId)))
        {
            if (id == BC_FieldId.fieldIdUnknown) continue;
            var field = New("BC_Field");
            field.P["Id"] = (int)id;
            field.P["Label"] = id.ToString().Substring(7);
            // A file project has no server-side custom fields, visibility or approval lists.
            field.P["Enabled"] = id < BC_FieldId.fieldIdVisibility || id == BC_FieldId.fieldIdDeadline || id == BC_FieldId.fieldIdDescription || id == BC_FieldId.fieldIdLabels;
            field.P["Mandatory"] = id == BC_FieldId.fieldIdTitle;
            field.P["Custom"] = id >= BC_FieldId.fieldIdCustomSelect1 && id <= BC_FieldId.fieldIdCustomText2;
            field.P["Project"] = project;
            project.List("Fields").Add(field);
        }
        return project;
    }

    /// <summary>The value list whose labels are the options of a field of a file project.</summary>
    static readonly Dictionary<BC_FieldId, string> optionLists = new Dictionary<BC_FieldId, string>
    {
        { BC_FieldId.fieldIdType, "IssueType" }, { BC_FieldId.fieldIdPriority, "IssuePriority" }, { BC_FieldId.fieldIdArea, "Area" },
        { BC_FieldId.fieldIdMilestone, "Milestone" }, { BC_FieldId.fieldIdLabels, "IssueLabel" }, { BC_FieldId.fieldIdVisibility, "IssueVisibility" },
    };

    /// <summary>A field's options (enumerations: label, value, active), kept in step with its project's value list.</summary>
    public static List<object> Options(NObj field)
    {
        var options = field.List("Options");
        var project = field.Get<NObj>("Project");
        if (project == null || !optionLists.TryGetValue((BC_FieldId)field.Get<int>("Id"), out var list)) return options;
        var labels = Labels(project, list);
        while (options.Count < labels.Count) { var option = New("BC_Enumeration"); option.P["Value"] = (uint)options.Count; option.P["Active"] = true; options.Add(option); }
        options.RemoveRange(labels.Count, options.Count - labels.Count);
        for (int i = 0; i < labels.Count; i++) ((NObj)options[i]).P["Label"] = labels[i];
        return options;
    }

    /// <summary>An issue's deadline (epoch seconds, 0 for none: the epoch itself) in a date format.</summary>
    public static string Deadline(NObj issue, string format) =>
        new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(issue.Get<uint>("EpochDeadline")).ToString(format, CultureInfo.InvariantCulture);

    public static NObj NewIssue(NObj project)
    {
        var issue = New("BC_Issue");
        var issues = project.List("Issues");
        issue.P["Guid"] = Guid.NewGuid().ToString();
        issue.P["Index"] = issues.Count == 0 ? 1 : issues.Cast<NObj>().Max(i => i.Get<int>("Index")) + 1;
        issue.P["Project"] = project;
        issue.P["Title"] = "";
        issue.P["Status"] = BC_Issue.statusActive;
        issue.P["IssueType"] = project.Get<uint>("DefaultIssueTypeIndex");
        issue.P["Priority"] = project.Get<uint>("DefaultIssuePriorityIndex");
        issue.P["CreatedOn"] = issue.P["ModifiedOn"] = Now();
        issue.P["Creator"] = issue.P["Modifier"] = UserOf(project, Manager.Str("ActiveUser"));
        issue.P["IncludedInPublish"] = true;
        issue.P["Changes"] = true;
        issues.Add(issue);
        return issue;
    }

    public static NObj NewComment(NObj issue)
    {
        var comment = New("BC_Comment");
        comment.P["Guid"] = Guid.NewGuid().ToString();
        comment.P["Issue"] = issue;
        comment.P["Text"] = "";
        comment.P["CreatedOn"] = comment.P["ModifiedOn"] = Now();
        comment.P["Creator"] = comment.P["Modifier"] = UserOf(ProjectOf(issue), Manager.Str("ActiveUser"));
        issue.List("Comments").Add(comment);
        return comment;
    }

    public static NObj NewViewPoint(NObj issue, string guid = null)
    {
        var vp = New("BC_ViewPoint");
        vp.P["Guid"] = string.IsNullOrEmpty(guid) ? Guid.NewGuid().ToString() : guid;
        vp.P["Issue"] = issue;
        vp.P["Project"] = ProjectOf(issue);
        vp.P["ProjectionType"] = 0u;
        issue.List("ViewPoints").Add(vp);
        return vp;
    }

    public static NObj SnapShotOf(NObj vp)
    {
        var ss = vp.Get<NObj>("SnapShot");
        if (ss == null) { ss = New("BC_SnapShot"); ss.P["ViewPoint"] = vp; vp.P["SnapShot"] = ss; }
        return ss;
    }

    public static NObj DefaultViewPoint(NObj issue) =>
        issue.Get<NObj>("DefaultViewPoint") ?? issue.List("ViewPoints").Cast<NObj>().FirstOrDefault();

    /// <summary>
    /// Rights of the local user: in a file project every operation is allowed on objects that are
    /// not deleted; a closed issue only allows changing its status (reopening) and comments.
    /// </summary>
    public static bool IsAllowed(NObj o, BC_Operation op)
    {
        if (o == null || o.Get<bool>("Deleted")) return false;
        // On the issue server the user's role in the project counts: a viewer only reads, which the
        // core reports on the project as operationIssueActionEdit (the panel then says "read-only").
        string role = ProjectOf(o)?.Str("Role") ?? "";
        if (role.Length > 0 && o.Type == "BC_Project" && op == BC_Operation.operationIssueActionEdit) return role == "viewer";
        if (role == "viewer") return false;
        if (o.Type == "BC_Issue" && o.Get<uint>("Status") == BC_Issue.statusClosed)
            return op == BC_Operation.operationIssueChangeStatus || op == BC_Operation.operationIssueCreateComment;
        // Areas, milestones and visibilities are the server's lists: a file project has none to choose from.
        return op != BC_Operation.operationIssueChangeArea && op != BC_Operation.operationIssueChangeMilestone && op != BC_Operation.operationIssueChangeVisibility;
    }

    public static NObj O(HandleRef h) => Obj(h);
}

internal partial class JaltaTra_ProjectManagerPINVOKE
{
    public static IntPtr BC_ProjectManager_GetInstance(string token, string addOnVersion, string clientId)
    {
        var m = BcfCore.Manager;
        m.P["Token"] = token;
        m.P["AddOnVersion"] = addOnVersion;
        m.P["ClientId"] = clientId;
        return m.H;
    }

    public static void BC_ProjectManager_SetActiveUser__SWIG_0(HandleRef self, string lastName, string firstName, string password, string email, string initials) =>
        BcfCore.O(self).P["ActiveUser"] = email;

    public static void BC_ProjectManager_SetActiveUser__SWIG_1(HandleRef self, string email, string password) => BcfCore.O(self).P["ActiveUser"] = email;

    public static string BC_ProjectManager_GetActiveUser(HandleRef self) => BcfCore.O(self).Str("ActiveUser");

    static uint AddProject(HandleRef self, string title)
    {
        var projects = BcfCore.O(self).List("Projects");
        projects.Add(BcfCore.NewProject(title));
        return (uint)(projects.Count - 1);
    }

    public static uint BC_ProjectManager_CreateFileProject(HandleRef self) => AddProject(self, "");

    public static uint BC_ProjectManager_CreateBcfImportExportProject(HandleRef self) => AddProject(self, "BCF");

    public static uint BC_ProjectManager_CreateCsvImportProject(HandleRef self) => AddProject(self, "CSV");

    public static void BC_ProjectManager_SelectProjectByIndex(HandleRef self, uint idx)
    {
        var m = BcfCore.O(self);
        var projects = m.List("Projects");
        if (idx >= projects.Count) throw new ArgumentOutOfRangeException(nameof(idx));
        m.P["ActiveProject"] = projects[(int)idx];
    }

    public static void BC_ProjectManager_SelectProjectByIndexAsync(HandleRef self, uint idx) => BC_ProjectManager_SelectProjectByIndex(self, idx);

    public static IntPtr BC_ProjectManager_GetActiveProject(HandleRef self)
    {
        var m = BcfCore.O(self);
        var p = m.Get<NObj>("ActiveProject");
        if (p == null && m.List("Projects").Count > 0) m.P["ActiveProject"] = p = (NObj)m.List("Projects")[0];
        if (p == null) throw new InvalidOperationException("No active project.");
        return p.H;
    }

    public static void BC_ProjectManager_Discard(HandleRef self)
    {
        var m = BcfCore.O(self);
        m.List("Projects").Clear();
        m.P.Remove("ActiveProject");
        m.P["Online"] = false;
    }

    public static bool BC_ProjectManager_IsOnlineMode(HandleRef self) => BcfCore.O(self).Get<bool>("Online");

    public static bool BC_ProjectManager_IsOfflineMode(HandleRef self) => !BcfCore.O(self).Get<bool>("Online");

    /// <summary>The issue server is a store folder on this machine (IssueServer.cs).</summary>
    public static void BC_ProjectManager_Connect(HandleRef self, string server, string token, bool switchUser) => IssueServer.Connect(BcfCore.O(self), server, token, switchUser);

    public static int BC_ProjectManager_ConnectSetupConnection(HandleRef self, string server, bool switchUser) { IssueServer.Connect(BcfCore.O(self), server, "", switchUser); return 0; }

    public static int BC_ProjectManager_TestConnection(HandleRef self, string server) =>
        (int)(IssueServer.SpaceFolder(server) != null ? BC_TestConnectionResult.testConnectionResultOk : BC_TestConnectionResult.testConnectionResultServerConnectFailed);

    public static uint BC_ProjectManager_GetNumberOfComponentsInViewpointWarnLimit(HandleRef self) => 5000;

    public static uint BC_ProjectManager_GetNumberOfComponentsInViewpointUpperLimit(HandleRef self) => 50000;

    public static uint BC_ProjectManager_GetMaxNumberOfLinesInViewpoint(HandleRef self) => 1000;

    public static uint BC_ProjectManager_GetMaxNumberOfClippingPlanesInViewpoint(HandleRef self) => 6;

    public static uint BC_ProjectManager_GetMaxNumberOfAnnotationsInViewpoint(HandleRef self) => 100;

    public static uint BC_ProjectManager_GetMaxNumberOfDimensionsInViewpoint(HandleRef self) => 100;

    // Projects
    public static IntPtr BC_Project_CreateIssue(HandleRef self) => BcfCore.NewIssue(BcfCore.O(self)).H;

    public static IntPtr BC_Project_GetIssueByGuid(HandleRef self, string guid) =>
        BcfCore.Ptr(BcfCore.O(self).List("Issues").Cast<NObj>().FirstOrDefault(i => i.Str("Guid") == guid));

    public static int BC_Project_GetIssueIndexByGuid(HandleRef self, string guid) =>
        BcfCore.O(self).List("Issues").Cast<NObj>().ToList().FindIndex(i => i.Str("Guid") == guid);

    public static bool BC_Project_CanRemoveIssueByIndex(HandleRef self, uint index)
    {
        // An issue in the issue server's store is not removed here; only one not yet published is.
        var issue = BcfCore.O(self).List("Issues").ElementAtOrDefault((int)index) as NObj;
        return issue != null && !issue.Get<bool>("Published") && BcfCore.IsAllowed(issue, BC_Operation.operationIssueActionEdit);
    }

    public static bool BC_Project_IsOperationAllowed(HandleRef self, int operation) => BcfCore.IsAllowed(BcfCore.O(self), (BC_Operation)operation);

    public static bool BC_Project_HasChanges(HandleRef self) => BcfCore.O(self).List("Issues").Cast<NObj>().Any(i => i.Get<bool>("Changes"));

    public static uint BC_Project_GetUserIndexByGuid(HandleRef self, string guid) =>
        (uint)Math.Max(0, BcfCore.O(self).List("Users").Cast<NObj>().ToList().FindIndex(u => u.Str("Guid") == guid));

    public static void BC_Project_AddUser(HandleRef self, string guid, string name, string company, string firstName, string lastName)
    {
        var user = BcfCore.New("BC_User");
        user.P["Guid"] = guid; user.P["Name"] = user.P["Email"] = name; user.P["Company"] = company;
        user.P["FirstName"] = firstName; user.P["LastName"] = lastName;
        user.P["CanBecomeOwner"] = user.P["CanBecomeApprover"] = user.P["CanBeNotified"] = true;
        BcfCore.O(self).List("Users").Add(user);
    }

    public static bool BC_Project_HasField(HandleRef self, int fieldId) => BC_Project_GetFieldById(self, fieldId) != IntPtr.Zero;

    public static IntPtr BC_Project_GetFieldById(HandleRef self, int fieldId) =>
        BcfCore.Ptr(BcfCore.O(self).List("Fields").Cast<NObj>().FirstOrDefault(f => f.Get<int>("Id") == fieldId));

    // Value lists: GetNumberOf{X}s, Get{X}LabelByIndex, Get{X}ActiveByIndex, Get{X}Index(label).
    static string Label(HandleRef self, string list, uint i) { var l = BcfCore.Labels(BcfCore.O(self), list); return i < l.Count ? (string)l[(int)i] : ""; }
    static bool Active(HandleRef self, string list, uint i) => i < BcfCore.Labels(BcfCore.O(self), list).Count;
    static uint Count(HandleRef self, string list) => (uint)BcfCore.Labels(BcfCore.O(self), list).Count;
    static uint IndexOf(HandleRef self, string list, string label) => (uint)Math.Max(0, BcfCore.Labels(BcfCore.O(self), list).IndexOf(label));

    public static uint BC_Project_GetNumberOfAreas(HandleRef self) => Count(self, "Area");
    public static string BC_Project_GetAreaLabelByIndex(HandleRef self, uint i) => Label(self, "Area", i);
    public static bool BC_Project_GetAreaActiveByIndex(HandleRef self, uint i) => Active(self, "Area", i);
    public static uint BC_Project_GetNumberOfMilestones(HandleRef self) => Count(self, "Milestone");
    public static string BC_Project_GetMilestoneLabelByIndex(HandleRef self, uint i) => Label(self, "Milestone", i);
    public static bool BC_Project_GetMilestoneActiveByIndex(HandleRef self, uint i) => Active(self, "Milestone", i);
    public static uint BC_Project_GetNumberOfIssueLabels(HandleRef self) => Count(self, "IssueLabel");
    public static string BC_Project_GetIssueLabelLabelByIndex(HandleRef self, uint i) => Label(self, "IssueLabel", i);
    public static bool BC_Project_GetIssueLabelActiveByIndex(HandleRef self, uint i) => Active(self, "IssueLabel", i);
    public static uint BC_Project_GetNumberOfIssuePriorities(HandleRef self) => Count(self, "IssuePriority");
    public static string BC_Project_GetIssuePriorityLabelByIndex(HandleRef self, uint i) => Label(self, "IssuePriority", i);
    public static bool BC_Project_GetIssuePriorityActiveByIndex(HandleRef self, uint i) => Active(self, "IssuePriority", i);
    public static uint BC_Project_GetIssuePriorityIndex(HandleRef self, string label) => IndexOf(self, "IssuePriority", label);
    public static string BC_Project_GetIssueTypeLabelByIndex(HandleRef self, uint i) => Label(self, "IssueType", i);
    public static bool BC_Project_GetIssueTypeActiveByIndex(HandleRef self, uint i) => Active(self, "IssueType", i);
    public static uint BC_Project_GetIssueTypeIndex(HandleRef self, string label) => IndexOf(self, "IssueType", label);
    public static uint BC_Project_GetNumberOfIssueVisibilities(HandleRef self) => Count(self, "IssueVisibility");
    public static string BC_Project_GetIssueVisibilityLabelByIndex(HandleRef self, uint i) => Label(self, "IssueVisibility", i);
    public static bool BC_Project_GetIssueVisibilityActiveByIndex(HandleRef self, uint i) => Active(self, "IssueVisibility", i);
    public static string BC_Project_GetProjectionTypeLabelByIndex(HandleRef self, uint i) => Label(self, "ProjectionType", i);
    public static uint BC_Project_GetProjectionTypeIndex(HandleRef self, string label) => IndexOf(self, "ProjectionType", label);

    public static uint BC_Project_AddMilestone(HandleRef self, uint index, string label)
    {
        var l = BcfCore.Labels(BcfCore.O(self), "Milestone");
        int i = (int)Math.Min(index, (uint)l.Count);
        l.Insert(i, label);
        return (uint)i;
    }

    public static string BC_Project_GetMilestoneDeadlineByIndex(HandleRef self, uint i) => BcfCore.O(self).Str("MilestoneDeadline:" + i);

    public static uint BC_Project_GetEpochMilestoneDeadlineByIndex(HandleRef self, uint i) =>
        DateTime.TryParse(BC_Project_GetMilestoneDeadlineByIndex(self, i), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var d)
            ? (uint)(d - new DateTime(1970, 1, 1)).TotalSeconds : 0u;

    public static void BC_Project_Refresh(HandleRef self) => IssueServer.Refresh(BcfCore.O(self));
}

internal partial class JaltaTra_IssuePINVOKE
{
    public static string BC_Issue_GetDeadline(HandleRef self) => BcfCore.Deadline(BcfCore.O(self), "dd-MM-yyyyTHH:mm:ss");
    public static string BC_Issue_GetISODeadline(HandleRef self) => BcfCore.Deadline(BcfCore.O(self), "yyyy-MM-ddTHH:mm:ssZ");

    public static IntPtr BC_Issue_CreateComment(HandleRef self) => BcfCore.NewComment(BcfCore.O(self)).H;

    public static bool BC_Issue_CanRemoveCommentByIndex(HandleRef self, uint idx)
    {
        var comments = BcfCore.O(self).List("Comments");
        return idx < comments.Count && BcfCore.IsAllowed(BcfCore.O(self), BC_Operation.operationIssueCreateComment);
    }

    public static IntPtr BC_Issue_CreateViewPointWithSortedComponents(HandleRef self) => BcfCore.NewViewPoint(BcfCore.O(self)).H;

    public static IntPtr BC_Issue_CreateDuplicateViewPoint(HandleRef self, string viewpointGuid)
    {
        var issue = BcfCore.O(self);
        var source = issue.List("ViewPoints").Cast<NObj>().FirstOrDefault(v => v.Str("Guid") == viewpointGuid);
        var vp = BcfCore.NewViewPoint(issue);
        if (source != null)
            foreach (var kv in source.P.Where(kv => kv.Key != "Guid" && kv.Key != "SnapShot"))
                vp.P[kv.Key] = kv.Value is List<object> l ? new List<object>(l) : kv.Value;
        return vp.H;
    }

    public static IntPtr BC_Issue_GetViewPointByGuid(HandleRef self, string guid) =>
        BcfCore.Ptr(BcfCore.O(self).List("ViewPoints").Cast<NObj>().FirstOrDefault(v => v.Str("Guid") == guid));

    public static bool BC_Issue_HasDefaultViewPoint(HandleRef self) => BcfCore.DefaultViewPoint(BcfCore.O(self)) != null;

    public static IntPtr BC_Issue_GetDefaultViewPoint(HandleRef self) => BcfCore.Ptr(BcfCore.DefaultViewPoint(BcfCore.O(self)));

    static List<NObj> Snapshots(HandleRef self) =>
        BcfCore.O(self).List("ViewPoints").Cast<NObj>().Select(v => v.Get<NObj>("SnapShot")).Where(s => s != null && s.Get<byte[]>("Image") != null).ToList();

    public static uint BC_Issue_GetNumberOfSnapshots(HandleRef self) => (uint)Snapshots(self).Count;

    public static IntPtr BC_Issue_GetSnapShotByIndex(HandleRef self, uint idx) { var l = Snapshots(self); return idx < l.Count ? l[(int)idx].H : IntPtr.Zero; }

    public static bool BC_Issue_HasDefaultSnapShot(HandleRef self)
    {
        var vp = BcfCore.DefaultViewPoint(BcfCore.O(self));
        return vp?.Get<NObj>("SnapShot")?.Get<byte[]>("Image") != null;
    }

    public static IntPtr BC_Issue_GetDefaultSnapShot(HandleRef self)
    {
        var vp = BcfCore.DefaultViewPoint(BcfCore.O(self));
        return vp == null ? IntPtr.Zero : BcfCore.SnapShotOf(vp).H;
    }

    public static bool BC_Issue_IsOperationAllowed__SWIG_0(HandleRef self, int operation, uint target) => BcfCore.IsAllowed(BcfCore.O(self), (BC_Operation)operation);

    public static bool BC_Issue_IsOperationAllowed__SWIG_1(HandleRef self, int operation) => BcfCore.IsAllowed(BcfCore.O(self), (BC_Operation)operation);

    public static void BC_Issue_AddApprover(HandleRef self, HandleRef user)
    {
        var approver = BcfCore.New("BC_Approver");
        approver.P["m_pUser"] = BcfCore.O(user);
        BcfCore.O(self).List("Approvers").Add(approver);
    }

    public static void BC_Issue_AddApproverByIndex(HandleRef self, uint idx)
    {
        var users = BcfCore.ProjectOf(BcfCore.O(self))?.List("Users");
        if (users != null && idx < users.Count) BC_Issue_AddApprover(self, new HandleRef(null, ((NObj)users[(int)idx]).H));
    }

    public static bool BC_Issue_IsApprovalComplete(HandleRef self) =>
        BcfCore.O(self).List("Approvers").Cast<NObj>().All(a => a.Get<bool>("m_bApproved"));

    public static void BC_Issue_Approve(HandleRef self, bool approve)
    {
        var email = BcfCore.Manager.Str("ActiveUser");
        foreach (NObj a in BcfCore.O(self).List("Approvers"))
            if (a.Get<NObj>("m_pUser")?.Str("Email") == email) a.P["m_bApproved"] = approve;
        BcfCore.O(self).P["ApprovalStatus"] = approve ? (int)BC_ApprovalStatus.approvalStatusApproved : (int)BC_ApprovalStatus.approvalStatusDisapproved;
    }

    public static bool BC_Issue_Save(HandleRef self, string path, int version)
    {
        BcfCore.WriteBcf(path, new[] { BcfCore.O(self) });
        return true;
    }
}

internal partial class JaltaTra_CommentPINVOKE
{
    public static IntPtr BC_Comment_CreateViewPointWithSortedComponents__SWIG_0(HandleRef self) => CreateFor(self, null);

    public static IntPtr BC_Comment_CreateViewPointWithSortedComponents__SWIG_1(HandleRef self, string guid) => CreateFor(self, guid);

    static IntPtr CreateFor(HandleRef self, string guid)
    {
        var comment = BcfCore.O(self);
        var vp = BcfCore.NewViewPoint(comment.Get<NObj>("Issue"), guid);
        comment.P["ViewPoint"] = vp;
        return vp.H;
    }

    public static IntPtr BC_Comment_CreateDuplicateViewPoint(HandleRef self)
    {
        var comment = BcfCore.O(self);
        var source = comment.Get<NObj>("ViewPoint");
        var issue = comment.Get<NObj>("Issue");
        var vp = new HandleRef(null, JaltaTra_IssuePINVOKE.BC_Issue_CreateDuplicateViewPoint(new HandleRef(null, issue.H), source?.Str("Guid")));
        comment.P["ViewPoint"] = BcfCore.Obj(vp);
        return vp.Handle;
    }

    public static string BC_Comment_GetViewPointGuid(HandleRef self) => BcfCore.O(self).Get<NObj>("ViewPoint")?.Str("Guid") ?? "";

    public static void BC_Comment_SetViewPointGuid(HandleRef self, string guid)
    {
        var comment = BcfCore.O(self);
        comment.P["ViewPoint"] = comment.Get<NObj>("Issue")?.List("ViewPoints").Cast<NObj>().FirstOrDefault(v => v.Str("Guid") == guid);
    }

    public static bool BC_Comment_IsOperationAllowed(HandleRef self, int operation) => BcfCore.IsAllowed(BcfCore.O(self), (BC_Operation)operation);

    // Viewpoints
    public static void BC_ViewPoint_MarkAsDefaultViewPoint(HandleRef self)
    {
        var vp = BcfCore.O(self);
        vp.Get<NObj>("Issue").P["DefaultViewPoint"] = vp;
    }

    public static bool BC_ViewPoint_HasSnapShot(HandleRef self) => BcfCore.O(self).Get<NObj>("SnapShot")?.Get<byte[]>("Image") != null;

    public static IntPtr BC_ViewPoint_GetSnapShot(HandleRef self) => BcfCore.SnapShotOf(BcfCore.O(self)).H;

    static NObj Point(HandleRef p) => BcfCore.Obj(p);

    public static void BC_ViewPoint_CreateComponent(HandleRef self, string ifcGuid, string color, bool selected, bool visible)
    {
        var c = BcfCore.New("BC_Component");
        c.P["IfcGlobalId"] = ifcGuid; c.P["Color"] = color; c.P["Selected"] = selected; c.P["Visible"] = visible;
        BcfCore.O(self).List("Components").Add(c);
    }

    public static uint BC_ViewPoint_GetNumberOfComponentsInSource(HandleRef self) => (uint)BcfCore.O(self).List("Components").Count;

    public static bool BC_ViewPoint_MoveComponentIteratorToFirst(HandleRef self) { BcfCore.O(self).P["iterator"] = 0; return BcfCore.O(self).List("Components").Count > 0; }

    public static bool BC_ViewPoint_MoveComponentIteratorToNext(HandleRef self)
    {
        var vp = BcfCore.O(self);
        int i = vp.Get<int>("iterator") + 1;
        vp.P["iterator"] = i;
        return i < vp.List("Components").Count;
    }

    public static IntPtr BC_ViewPoint_GetComponent(HandleRef self)
    {
        var vp = BcfCore.O(self);
        var l = vp.List("Components");
        int i = vp.Get<int>("iterator");
        return i < l.Count ? ((NObj)l[i]).H : IntPtr.Zero;
    }

    public static IntPtr BC_ViewPoint_CreateClippingPlane(HandleRef self, HandleRef direction, HandleRef location)
    {
        var plane = BcfCore.New("BC_ClippingPlane");
        plane.P["Direction"] = Point(direction); plane.P["Location"] = Point(location);
        BcfCore.O(self).List("ClippingPlanes").Add(plane);
        return plane.H;
    }

    public static IntPtr BC_ViewPoint_CreateAnnotation(HandleRef self, HandleRef normal, HandleRef origin, HandleRef widthPoint, HandleRef heightPoint, uint type, double lineWidth, string color)
    {
        var a = BcfCore.New("BC_Annotation");
        a.P["Normal"] = Point(normal); a.P["Origin"] = Point(origin); a.P["WidthPoint"] = Point(widthPoint); a.P["HeightPoint"] = Point(heightPoint);
        a.P["AnnotationType"] = type; a.P["LineWidth"] = lineWidth; a.P["Color"] = color;
        BcfCore.O(self).List("Annotations").Add(a);
        return a.H;
    }

    public static IntPtr BC_ViewPoint_CreateDimension(HandleRef self)
    {
        var d = BcfCore.New("BC_Dimension");
        BcfCore.O(self).List("Dimensions").Add(d);
        return d.H;
    }

    // Snapshots
    public static uint BC_SnapShot_GetImageSize(HandleRef self) => (uint)(BcfCore.O(self).Get<byte[]>("Image")?.Length ?? 0);

    public static void BC_SnapShot_GetImage(HandleRef self, byte[] data, uint size) => Copy(BcfCore.O(self).Get<byte[]>("Image"), data, size);

    public static void BC_SnapShot_SetImage(HandleRef self, byte[] data, uint size)
    {
        var image = new byte[size];
        Array.Copy(data, image, size);
        BcfCore.O(self).P["Image"] = image;
    }

    public static bool BC_SnapShot_HasThumbnail(HandleRef self) => BcfCore.O(self).Get<byte[]>("Image") != null;

    public static uint BC_SnapShot_GetThumbnailSize(HandleRef self) => BC_SnapShot_GetImageSize(self);

    public static void BC_SnapShot_GetThumbnail(HandleRef self, byte[] data, uint size) => BC_SnapShot_GetImage(self, data, size);

    static void Copy(byte[] from, byte[] to, uint size)
    {
        if (from != null) Array.Copy(from, to, Math.Min(Math.Min(from.Length, to.Length), (int)size));
    }
}

internal partial class JaltaTra_AnnotationPINVOKE
{
    public static void BC_Dimension_SetFirstPoint(HandleRef self, HandleRef point, HandleRef normal, HandleRef vector, uint type) => SetEnd(self, "First", point, normal, vector, type);

    public static void BC_Dimension_SetSecondPoint(HandleRef self, HandleRef point, HandleRef normal, HandleRef vector, uint type) => SetEnd(self, "Second", point, normal, vector, type);

    static void SetEnd(HandleRef self, string end, HandleRef point, HandleRef normal, HandleRef vector, uint type)
    {
        var d = BcfCore.O(self);
        d.P[end + "Point"] = BcfCore.Obj(point); d.P[end + "Normal"] = BcfCore.Obj(normal); d.P[end + "Vector"] = BcfCore.Obj(vector); d.P[end + "Type"] = type;
    }

    public static void BC_Dimension_SetAdditionalParameters(HandleRef self, bool pointToPoint, HandleRef up, HandleRef dirToCamera, string color, double lineWidth, double textHeight, uint firstSymbol, uint secondSymbol, double symbolHeight)
    {
        var d = BcfCore.O(self);
        d.P["IsPointToPoint"] = pointToPoint; d.P["UpVector"] = BcfCore.Obj(up); d.P["DirToCameraVector"] = BcfCore.Obj(dirToCamera);
        d.P["Color"] = color; d.P["LineWidth"] = lineWidth; d.P["TextHeight"] = textHeight;
        d.P["FirstPointSymbol"] = firstSymbol; d.P["SecondPointSymbol"] = secondSymbol; d.P["EndPointSymbolHeight"] = symbolHeight;
    }
}

internal partial class JaltaTra_UserPINVOKE
{
    public static bool BC_User_IsOperationAllowed(HandleRef self, int operation) => BcfCore.IsAllowed(BcfCore.O(self), (BC_Operation)operation);
}

internal partial class JaltaTra_SynchronizationObjectPINVOKE
{
    public static bool BC_SynchronizationObject_IsOperationAllowed(HandleRef self, int operation) => BcfCore.IsAllowed(BcfCore.O(self), (BC_Operation)operation);
}

internal partial class JaltaTra_FieldPINVOKE
{
    public static uint BC_Field_GetNumberOfOptions(HandleRef self) => (uint)BcfCore.Options(BcfCore.O(self)).Count;

    public static IntPtr BC_Field_GetOptionByIndex(HandleRef self, uint i)
    {
        var options = BcfCore.Options(BcfCore.O(self));
        return i < options.Count ? BcfCore.Ptr((NObj)options[(int)i]) : IntPtr.Zero;
    }

    /// <summary>The project's default type or priority; no default (uint.MaxValue) for the other fields.</summary>
    public static uint BC_Field_GetDefaultOptionIndex(HandleRef self)
    {
        var field = BcfCore.O(self);
        var project = field.Get<NObj>("Project");
        var id = (BC_FieldId)field.Get<int>("Id");
        if (project == null || (id != BC_FieldId.fieldIdType && id != BC_FieldId.fieldIdPriority)) return uint.MaxValue;
        return project.Get<uint>(id == BC_FieldId.fieldIdType ? "DefaultIssueTypeIndex" : "DefaultIssuePriorityIndex");
    }
}
