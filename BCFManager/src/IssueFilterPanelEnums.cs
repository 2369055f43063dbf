/*
 * Defines the identifiers for the issue-filter panel: bit flags naming which controls to refresh,
 * indices for its drop-downs and check boxes, the rule kinds a filter holds, and the value and
 * comparison kinds of those rules. The numeric orders line up: drop-down and check-box indices map
 * to RuleType by fixed offsets, and each rule kind has its own refresh bit. System is imported for
 * the Flags attribute.
 */
using System;

/// <summary>
/// One bit per control, so hints combine with |; a rule's bit is 1 &lt;&lt; (RuleType + 1), e.g.
/// IssueType 0 → 0x2, Deadline 12 → 0x2000, IssuesIHaveToApprove 17 → 0x40000.
/// </summary>
[Flags]
public enum UIRefreshHintFlag : uint
{
    /// <summary>
    /// Bit 0 belongs to the saved-filter list, which has no RuleType counterpart.
    /// </summary>
    RefreshSavedFilterSelect     = 0x00000001,
    RefreshIssueType             = 0x00000002,
    RefreshArea                  = 0x00000004,
    RefreshMilestone             = 0x00000008,
    RefreshLabel                 = 0x00000010,
    RefreshPriorityOperator      = 0x00000020,
    RefreshPriority              = 0x00000040,
    RefreshAssignedTo            = 0x00000080,
    RefreshApproval              = 0x00000100,
    RefreshCreatedBy             = 0x00000200,
    RefreshCustomLabel1          = 0x00000400,
    RefreshCustomLabel2          = 0x00000800,
    RefreshDeadlineOperator      = 0x00001000,
    RefreshDeadline              = 0x00002000,
    RefreshActiveIssues          = 0x00004000,
    RefreshResolvedIssues        = 0x00008000,
    RefreshClosedIssues          = 0x00010000,
    RefreshHideIssuesNotVisibleForAll = 0x00020000,
    RefreshIssuesIHaveToApprove  = 0x00040000,
    RefreshDeleteButton          = 0x00080000,
    RefreshResetButton           = 0x00100000,
    RefreshSaveButton            = 0x00200000,
    /// <summary>
    /// The OK button bit is the only one without a UI_ alias below.
    /// </summary>
    RefreshOKButton              = 0x00400000,
    RefreshSavedFilterSelectedItem = 0x00800000,
    // The names the filter view uses for the same bits.
    AVAILABLE_SAVED_FILTERS = RefreshSavedFilterSelect, UI_SELECTED_SAVED_FILTER = RefreshSavedFilterSelectedItem,
    UI_UPDATED_TYPE_DROPDOWN = RefreshIssueType, UI_UPDATED_AREA_DROPDOWN = RefreshArea, UI_UPDATED_MILESTONE_DROPDOWN = RefreshMilestone,
    UI_UPDATED_LABEL_DROPDOWN = RefreshLabel, UI_UPDATED_PRIORITY_OPERATOR = RefreshPriorityOperator, UI_UPDATED_PRIORITY_DROPDOWN = RefreshPriority,
    UI_UPDATED_ASSIGNED_TO_DROPDOWN = RefreshAssignedTo, UI_UPDATED_APPROVAL_DROPDOWN = RefreshApproval, UI_UPDATED_AUTHOR_DROPDOWN = RefreshCreatedBy,
    UI_UPDATED_CUSTOM1_DROPDOWN = RefreshCustomLabel1, UI_UPDATED_CUSTOM2_DROPDOWN = RefreshCustomLabel2, UI_UPDATED_DEADLINE_OPERATOR = RefreshDeadlineOperator,
    UI_UPDATED_DEADLINE = RefreshDeadline, UI_UPDATED_SHOW_ACTIVE = RefreshActiveIssues, UI_UPDATED_SHOW_RESOLVED = RefreshResolvedIssues,
    UI_UPDATED_SHOW_CLOSED = RefreshClosedIssues, UI_UPDATED_IS_NOT_VISIBLE_TO_ALL = RefreshHideIssuesNotVisibleForAll, UI_UPDATED_SHOW_TO_APPROVE = RefreshIssuesIHaveToApprove,
    UI_UPDATED_DELETE_BUTTON = RefreshDeleteButton, UI_UPDATED_RESET_BUTTON = RefreshResetButton, UI_UPDATED_SAVE_BUTTON = RefreshSaveButton,
    /// <summary>
    /// Sets all 32 bits, including bits 24 to 31, which no named control uses.
    /// </summary>
    RefreshAll                   = 0xFFFFFFFF,
    RefreshNone                  = 0x00000000,
    /// <summary>
    /// Clears only bit 0, so the saved-filter list is left alone while its selected item (bit 23)
    /// is still refreshed.
    /// </summary>
    RefreshAllButSavedFilterSelect = 0xFFFFFFFE
}

/// <summary>
/// Values are consecutive indices, not single bits: First (0) to Last (12) spans thirteen
/// drop-downs, and drop-down n after FilterSelect matches RuleType n - 1.
/// </summary>
[Flags]
public enum UIDropDownId : uint
{
    FilterSelect = 0x00000000,
    IssueType = 0x00000001,
    Area = 0x00000002,
    Milestone = 0x00000003,
    Label = 0x00000004,
    PriorityOperator = 0x00000005,
    Priority = 0x00000006,
    AssignedTo = 0x00000007,
    Approval = 0x00000008,
    CreatedBy = 0x00000009,
    CustomLabel1  = 0x0000000A,
    CustomLabel2  = 0x0000000B,
    DeadlineOperator = 0x0000000C,
    First        = FilterSelect,
    Last         = DeadlineOperator,
}

/// <summary>
/// Indices 0 to 4 bounded by First and Last; check box n matches RuleType n + 13, e.g. ActiveIssues
/// 0 → 13.
/// </summary>
[Flags]
public enum UICheckBoxId : int
{
    ActiveIssues = 0x000000000,
    ResolvedIssues = 0x00000001,
    ClosedIssues = 0x00000002,
    HideIssuesNotVisibleForAll = 0x00000003,
    IssuesIHaveToApprove = 0x00000004,
    First        = ActiveIssues,
    Last         = IssuesIHaveToApprove,
}   

/// <summary>
/// Deadline (12) is the only rule kind with neither a drop-down nor a check-box id.
/// </summary>
public enum RuleType : uint
{
    IssueType = 0,
    Area = 1,
    Milestone = 2,
    Label = 3,
    PriorityOperator = 4,
    Priority = 5,
    AssignedTo = 6,
    Approval = 7,
    CreatedBy = 8,
    CustomLabel1 = 9,
    CustomLabel2 = 10,
    DeadlineOperator = 11,
    Deadline = 12,
    ActiveIssues = 13,
    ResolvedIssues = 14,
    ClosedIssues = 15,
    HideIssuesNotVisibleForAll = 16,
    IssuesIHaveToApprove = 17,
}

public enum ValueType
{
    Boolean,
    String,
    DateTime
}

/// <summary>
/// None is 0, so default(OperatorType) is None.
/// </summary>
public enum OperatorType
{ 
    None,
    Equals,
    LessThanOrEquals,
    GreaterThanOrEquals

}
