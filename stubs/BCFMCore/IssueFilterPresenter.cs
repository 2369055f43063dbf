// Stand-in for the native BCF core's issue filter panel logic (IssueFilterPresenter,
// IssueFilterController, IssueFilterCaller, the IssueFilterCallback director): the dropdowns are
// filled from the project (types, areas, milestones, labels, priorities, users, custom fields), the
// choices become IssueFilterValues, saved filters are kept per project, and the view is told what
// to refresh through the managed callback.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal partial class Core_IssueFilterPINVOKE
{
    const uint ItemNoSelection = 0xFFFFFFFF, ItemAll = 0xFFFFFFFE, ItemUnassigned = 0xFFFFFFFD;

    public static uint IssueFilterPresenter_GetIdDropdownItemAll() => ItemAll;
    public static uint IssueFilterPresenter_GetIdDropdownItemNoSelection() => ItemNoSelection;
    public static uint IssueFilterPresenter_GetIdDropdownItemUnassigned() => ItemUnassigned;

    static NObj P(HandleRef h) => BcfCore.Obj(h);

    // Each dropdown: a list of (id, text) pairs and the selected id.
    static List<object> Items(NObj presenter, uint dropdown) => presenter.List("dd:" + dropdown);
    static uint Selected(NObj presenter, uint dropdown) => presenter.Get<uint>("sel:" + dropdown, ItemAll);

    public static IntPtr new_IssueFilterPresenter(string guiStringAll, string guiStringUnassigned)
    {
        var p = BcfCore.New("IssueFilterPresenter");
        p.P["GuiStringAll"] = guiStringAll;
        p.P["GuiStringUnassigned"] = guiStringUnassigned;
        return p.H;
    }

    public static uint IssueFilterPresenter_GetDropdownItemsCount(HandleRef self, uint dropdown) => (uint)Items(P(self), dropdown).Count;

    public static IntPtr IssueFilterPresenter_GetDropdownItemAt(HandleRef self, uint dropdown, uint index)
    {
        var items = Items(P(self), dropdown);
        var item = index < items.Count ? (KeyValuePair<uint, string>)items[(int)index] : new KeyValuePair<uint, string>(ItemNoSelection, "");
        return new_DropdownItemPair__SWIG_1(item.Key, item.Value);
    }

    public static IntPtr IssueFilterPresenter_GetDropdownItemByValue(HandleRef self, uint dropdown, string value)
    {
        var match = Items(P(self), dropdown).Cast<KeyValuePair<uint, string>>().Where(kv => kv.Value == value).ToList();
        var item = match.Count > 0 ? match[0] : new KeyValuePair<uint, string>(ItemNoSelection, "");
        return new_DropdownItemPair__SWIG_1(item.Key, item.Value);
    }

    public static uint IssueFilterPresenter_GetDropdownSelectedId(HandleRef self, uint dropdown) => Selected(P(self), dropdown);

    public static string IssueFilterPresenter_GetDropdownSelectedValue(HandleRef self, uint dropdown)
    {
        uint id = Selected(P(self), dropdown);
        return Items(P(self), dropdown).Cast<KeyValuePair<uint, string>>().FirstOrDefault(kv => kv.Key == id).Value ?? "";
    }

    public static void IssueFilterPresenter_SetDropdownSelectedId(HandleRef self, uint dropdown, uint id)
    {
        var p = P(self);
        p.P["sel:" + dropdown] = id;
        p.P.Remove("SelectedSavedFilterGuid");
    }

    public static bool IssueFilterPresenter_IsDropdownEnabled(HandleRef self, uint dropdown) => Items(P(self), dropdown).Count > 1;

    public static string IssueFilterPresenter_GetDropdownLabel(HandleRef self, uint dropdown)
    {
        var p = P(self);
        if (dropdown == (uint)UIDropDownId.CustomLabel1) return p.Str("Custom1");
        if (dropdown == (uint)UIDropDownId.CustomLabel2) return p.Str("Custom2");
        return ((UIDropDownId)dropdown).ToString();
    }

    public static void IssueFilterPresenter_SetCustomSelectLabels(HandleRef self, string custom1, string custom2)
    {
        P(self).P["Custom1"] = custom1;
        P(self).P["Custom2"] = custom2;
    }

    public static bool IssueFilterPresenter_IsCheckBoxChecked(HandleRef self, uint id) => P(self).Get<bool>("chk:" + id);

    public static void IssueFilterPresenter_SetCheckBoxChecked(HandleRef self, uint id, bool value)
    {
        P(self).P["chk:" + id] = value;
        P(self).P.Remove("SelectedSavedFilterGuid");
    }

    public static bool IssueFilterPresenter_IsCheckBoxEnabled(HandleRef self, uint id) => true;

    public static string IssueFilterPresenter_GetCheckBoxLabel(HandleRef self, uint id) => ((UICheckBoxId)id).ToString();

    public static void IssueFilterPresenter_SetDeadlineInDaysSinceEpoch(HandleRef self, uint days) => P(self).P["DeadlineDays"] = days;

    public static uint IssueFilterPresenter_GetDeadlineInDaysSinceEpoch(HandleRef self) => P(self).Get<uint>("DeadlineDays");

    public static void IssueFilterPresenter_ClearDeadline(HandleRef self) => P(self).P.Remove("DeadlineDays");

    public static bool IssueFilterPresenter_IsDeadlineEnabled(HandleRef self) => true;

    public static string IssueFilterPresenter_GetDeleteButtonLabel(HandleRef self) => "Delete";

    public static string IssueFilterPresenter_GetResetButtonLabel(HandleRef self) => "Reset";

    public static string IssueFilterPresenter_GetSaveButtonLabel(HandleRef self) => "Save";

    public static string IssueFilterPresenter_GetOKButtonLabel(HandleRef self) => "OK";

    public static string IssueFilterPresenter_GetDeadlineLabel(HandleRef self) => "Deadline";

    public static bool IssueFilterPresenter_IsDeleteButtonEnabled(HandleRef self) => P(self).Str("SelectedSavedFilterGuid").Length > 0;

    public static bool IssueFilterPresenter_IsResetButtonEnabled(HandleRef self) => true;

    public static bool IssueFilterPresenter_IsSaveButtonEnabled(HandleRef self) => true;

    public static bool IssueFilterPresenter_IsOKButtonEnabled(HandleRef self) => true;

    public static uint IssueFilterPresenter_GetAvailableSavedFilterCount(HandleRef self) => (uint)SavedFilters(P(self)).Count;

    public static string IssueFilterPresenter_GetAvailableSavedFilterGuidAt(HandleRef self, uint i) { var l = SavedFilters(P(self)); return i < l.Count ? ((NObj)l[(int)i]).Str("Guid") : ""; }

    public static string IssueFilterPresenter_GetAvailableSavedFilterNameAt(HandleRef self, uint i) { var l = SavedFilters(P(self)); return i < l.Count ? ((NObj)l[(int)i]).Str("Name") : ""; }

    public static void IssueFilterPresenter_UnselectSelectedFilter(HandleRef self) => P(self).P.Remove("SelectedSavedFilterGuid");

    public static void IssueFilterPresenter_SetEventCallback(HandleRef self, HandleRef callback) => P(self).P["Callback"] = BcfCore.Obj(callback);

    public static void IssueFilterPresenter_UpdateView(HandleRef self) => Refresh(P(self), (uint)UIRefreshHintFlag.RefreshAll);

    public static void IssueFilterPresenter_TrackAnalyticsEvent(HandleRef self, int analyticsEvent)
    {
        var args = BcfCore.New("TrackIssueFilterAnalyticsEventArgs");
        args.P["_analyticEvent"] = (uint)analyticsEvent;
        Invoke(P(self).Get<NObj>("Callback"), 1, args);
    }

    static List<object> SavedFilters(NObj presenter) =>
        presenter.Get<NObj>("Project")?.List("SavedFilters") ?? presenter.List("SavedFilters");

    /// <summary>Calls the managed override (director delegate) of the callback, if it has one.</summary>
    static void Invoke(NObj callback, int method, NObj args)
    {
        var delegates = callback?.Get<object[]>("director");
        if (delegates == null || method >= delegates.Length || delegates[method] == null) return;
        if (method == 0) ((IssueFilterCallback.SwigDelegateIssueFilterCallback_0)delegates[0])(args.H);
        else ((IssueFilterCallback.SwigDelegateIssueFilterCallback_1)delegates[1])(args.H);
    }

    static void Refresh(NObj presenter, uint hint)
    {
        var args = BcfCore.New("RefreshIssueFilterPanelEventArgs");
        args.P["_refreshHint"] = hint;
        Invoke(presenter.Get<NObj>("Callback"), 0, args);
    }

    // Callers: a caller holds a callback and forwards events to it.
    public static void IssueFilterCaller_SetCallback(HandleRef self, HandleRef callback) => P(self).P["Callback"] = BcfCore.Obj(callback);

    public static void IssueFilterCaller_Call__SWIG_0(HandleRef self, HandleRef args) => Invoke(P(self).Get<NObj>("Callback"), 0, BcfCore.Obj(args));

    public static void IssueFilterCaller_Call__SWIG_1(HandleRef self, HandleRef args) => Invoke(P(self).Get<NObj>("Callback"), 1, BcfCore.Obj(args));

    // Controller
    public static IntPtr new_IssueFilterController(HandleRef presenter, string token, string version, string clientId)
    {
        var c = BcfCore.New("IssueFilterController");
        c.P["Presenter"] = BcfCore.Obj(presenter);
        return c.H;
    }

    static NObj Presenter(HandleRef controller) => BcfCore.Obj(controller).Get<NObj>("Presenter");

    /// <summary>Fills the dropdowns from the project and shows them.</summary>
    public static void IssueFilterController_InitializeView(HandleRef self, int projectIndex)
    {
        var p = Presenter(self);
        var projects = BcfCore.Manager.List("Projects");
        var project = projectIndex >= 0 && projectIndex < projects.Count ? (NObj)projects[projectIndex] : BcfCore.Manager.Get<NObj>("ActiveProject");
        p.P["Project"] = project;
        string all = p.Str("GuiStringAll");

        void Fill(UIDropDownId id, IEnumerable<string> labels, bool unassigned = false)
        {
            var items = Items(p, (uint)id);
            items.Clear();
            items.Add(new KeyValuePair<uint, string>(ItemAll, all));
            if (unassigned) items.Add(new KeyValuePair<uint, string>(ItemUnassigned, p.Str("GuiStringUnassigned")));
            uint i = 0;
            foreach (var label in labels) if (label.Length > 0) items.Add(new KeyValuePair<uint, string>(i++, label)); else i++;
            if (!p.P.ContainsKey("sel:" + (uint)id)) p.P["sel:" + (uint)id] = ItemAll;
        }
        IEnumerable<string> L(string list) => project == null ? new string[0] : BcfCore.Labels(project, list).Cast<string>();
        var users = project?.List("Users").Cast<NObj>().Select(u => u.Str("Email")).ToList() ?? new List<string>();
        Fill(UIDropDownId.IssueType, L("IssueType"));
        Fill(UIDropDownId.Area, L("Area"));
        Fill(UIDropDownId.Milestone, L("Milestone"));
        Fill(UIDropDownId.Label, L("IssueLabel"));
        Fill(UIDropDownId.Priority, L("IssuePriority"));
        Fill(UIDropDownId.AssignedTo, users, true);
        Fill(UIDropDownId.CreatedBy, users);
        Fill(UIDropDownId.Approval, users);
        Fill(UIDropDownId.CustomLabel1, new string[0]);
        Fill(UIDropDownId.CustomLabel2, new string[0]);
        foreach (var op in new[] { UIDropDownId.PriorityOperator, UIDropDownId.DeadlineOperator })
        {
            var items = Items(p, (uint)op);
            items.Clear();
            foreach (var t in new[] { OperatorType.Equals, OperatorType.LessThanOrEquals, OperatorType.GreaterThanOrEquals })
                items.Add(new KeyValuePair<uint, string>((uint)t, t == OperatorType.Equals ? "=" : t == OperatorType.LessThanOrEquals ? "<=" : ">="));
            if (!p.P.ContainsKey("sel:" + (uint)op)) p.P["sel:" + (uint)op] = (uint)(op == UIDropDownId.PriorityOperator ? OperatorType.Equals : OperatorType.LessThanOrEquals);
        }
        Refresh(p, (uint)UIRefreshHintFlag.RefreshAll);
    }

    public static void IssueFilterController_UpdateView(HandleRef self) => Refresh(Presenter(self), (uint)UIRefreshHintFlag.RefreshAll);

    static readonly Dictionary<UIDropDownId, string> indexKeys = new Dictionary<UIDropDownId, string>
    {
        { UIDropDownId.IssueType, "TypeIndex" }, { UIDropDownId.Area, "AreaIndex" }, { UIDropDownId.Milestone, "MilestoneIndex" },
        { UIDropDownId.Label, "LabelIndex" }, { UIDropDownId.Priority, "PriorityIndex" },
        { UIDropDownId.CustomLabel1, "Custom1Index" }, { UIDropDownId.CustomLabel2, "Custom2Index" },
    };

    static readonly Dictionary<UIDropDownId, string> emailKeys = new Dictionary<UIDropDownId, string>
    {
        { UIDropDownId.AssignedTo, "AssignedToEmail" }, { UIDropDownId.CreatedBy, "CreatedByEmail" }, { UIDropDownId.Approval, "ApprovalEmail" },
    };

    static readonly Dictionary<UICheckBoxId, string> checkKeys = new Dictionary<UICheckBoxId, string>
    {
        { UICheckBoxId.ActiveIssues, "ShowActive" }, { UICheckBoxId.ResolvedIssues, "ShowResolved" }, { UICheckBoxId.ClosedIssues, "ShowClosed" },
        { UICheckBoxId.HideIssuesNotVisibleForAll, "HideInvisibleForAll" }, { UICheckBoxId.IssuesIHaveToApprove, "ShowToApprove" },
    };

    /// <summary>Shows the given filter values in the dropdowns and check boxes.</summary>
    static void Select(NObj p, NObj values)
    {
        foreach (var kv in indexKeys)
        {
            int i = values.Get<int>(kv.Value, -1);
            p.P["sel:" + (uint)kv.Key] = i < 0 ? ItemAll : (uint)i;
        }
        var users = p.Get<NObj>("Project")?.List("Users").Cast<NObj>().ToList() ?? new List<NObj>();
        foreach (var kv in emailKeys)
        {
            int i = users.FindIndex(u => u.Str("Email") == values.Str(kv.Value) && values.Str(kv.Value).Length > 0);
            p.P["sel:" + (uint)kv.Key] = i < 0 ? ItemAll : (uint)i;
        }
        foreach (var kv in checkKeys) p.P["chk:" + (uint)kv.Key] = values.Get<bool>(kv.Value);
        p.P["sel:" + (uint)UIDropDownId.PriorityOperator] = (uint)values.Get<int>("PriorityOperator", (int)OperatorType.Equals);
        p.P["sel:" + (uint)UIDropDownId.DeadlineOperator] = (uint)values.Get<int>("DeadlineOperator", (int)OperatorType.LessThanOrEquals);
        uint deadline = values.Get<uint>("Deadline");
        if (deadline != 0 && deadline != uint.MaxValue) p.P["DeadlineDays"] = deadline / 86400; else p.P.Remove("DeadlineDays");
    }

    public static void IssueFilterController_SelectFilterForFilterValues(HandleRef self, HandleRef values) => Select(Presenter(self), BcfCore.Obj(values));

    /// <summary>The filter values the dropdowns and check boxes show.</summary>
    public static IntPtr IssueFilterController_GetSelectedIssueFilterValues(HandleRef self)
    {
        var p = Presenter(self);
        var values = BcfCore.Obj(new_IssueFilterValues());
        foreach (var kv in indexKeys)
        {
            uint id = Selected(p, (uint)kv.Key);
            values.P[kv.Value] = id >= ItemUnassigned ? -1 : (int)id;
        }
        var users = p.Get<NObj>("Project")?.List("Users").Cast<NObj>().ToList() ?? new List<NObj>();
        foreach (var kv in emailKeys)
        {
            uint id = Selected(p, (uint)kv.Key);
            values.P[kv.Value] = id < users.Count ? users[(int)id].Str("Email") : "";
        }
        foreach (var kv in checkKeys) values.P[kv.Value] = p.Get<bool>("chk:" + (uint)kv.Key);
        values.P["PriorityOperator"] = (int)Selected(p, (uint)UIDropDownId.PriorityOperator);
        values.P["DeadlineOperator"] = (int)Selected(p, (uint)UIDropDownId.DeadlineOperator);
        values.P["Deadline"] = p.P.ContainsKey("DeadlineDays") ? p.Get<uint>("DeadlineDays") * 86400u : 0u;
        return values.H;
    }

    public static void IssueFilterController_SaveFilterProject(HandleRef self, string name, bool overwrite)
    {
        var p = Presenter(self);
        var saved = SavedFilters(p);
        var existing = saved.Cast<NObj>().FirstOrDefault(f => f.Str("Name") == name);
        if (existing != null && !overwrite) return;
        var filter = existing ?? BcfCore.New("SavedFilter");
        filter.P["Name"] = name;
        if (existing == null) { filter.P["Guid"] = Guid.NewGuid().ToString(); saved.Add(filter); }
        filter.P["Values"] = BcfCore.Obj(IssueFilterController_GetSelectedIssueFilterValues(self));
        p.P["SelectedSavedFilterGuid"] = filter.Str("Guid");
        Refresh(p, (uint)(UIRefreshHintFlag.AVAILABLE_SAVED_FILTERS | UIRefreshHintFlag.UI_SELECTED_SAVED_FILTER));
        IssueFilterPresenter_TrackAnalyticsEvent(new HandleRef(null, p.H), (int)IssueFilterAnalyticsEvent.IssueFilterSavedEvent);
    }

    public static void IssueFilterController_SelectFilterForProject(HandleRef self, string guid)
    {
        var p = Presenter(self);
        var filter = SavedFilters(p).Cast<NObj>().FirstOrDefault(f => f.Str("Guid") == guid);
        if (filter == null) { p.P.Remove("SelectedSavedFilterGuid"); return; }
        Select(p, filter.Get<NObj>("Values"));
        p.P["SelectedSavedFilterGuid"] = guid;
        Refresh(p, (uint)UIRefreshHintFlag.RefreshAllButSavedFilterSelect);
        IssueFilterPresenter_TrackAnalyticsEvent(new HandleRef(null, p.H), (int)IssueFilterAnalyticsEvent.SavedIssueFilterSelectedEvent);
    }

    public static void IssueFilterController_DeleteProjectFilter(HandleRef self, string guid)
    {
        var p = Presenter(self);
        SavedFilters(p).RemoveAll(f => ((NObj)f).Str("Guid") == guid);
        if (p.Str("SelectedSavedFilterGuid") == guid) p.P.Remove("SelectedSavedFilterGuid");
        Refresh(p, (uint)(UIRefreshHintFlag.AVAILABLE_SAVED_FILTERS | UIRefreshHintFlag.UI_SELECTED_SAVED_FILTER));
    }

    public static void IssueFilterController_ResetProjectFilterToDefaults(HandleRef self)
    {
        var p = Presenter(self);
        Select(p, BcfCore.Obj(new_IssueFilterValues()));
        p.P.Remove("SelectedSavedFilterGuid");
        Refresh(p, (uint)UIRefreshHintFlag.RefreshAll);
    }
}
