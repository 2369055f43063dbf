/// <summary>
/// The operations a user may be allowed on a project, an issue or a comment; the core answers
/// IsOperationAllowed with them. ToggleApproved and ToggleDisapproved are the names the approve
/// toggle uses for the approve and disapprove actions.
/// </summary>
public enum BC_Operation
{
    operationProjectActionSave = 0,
    operationProjectCreateIssue = 1,
    operationIssueActionApprove = 2,
    operationIssueActionDisapprove = 3,
    operationIssueActionEdit = 4,
    operationIssueChangeArea = 5,
    operationIssueChangeCustomSelectField1 = 6,
    operationIssueChangeCustomSelectField2 = 7,
    operationIssueChangeCustomTextField1 = 8,
    operationIssueChangeCustomTextField2 = 9,
    operationIssueChangeDeadline = 10,
    operationIssueChangeDescription = 11,
    operationIssueChangeMilestone = 12,
    operationIssueChangeOwner = 13,
    operationIssueChangePriority = 14,
    operationIssueChangeStatus = 15,
    operationIssueChangeTitle = 16,
    operationIssueChangeType = 17,
    operationIssueChangeVisibility = 18,
    operationIssueCreateApprover = 19,
    operationIssueCreateComment = 20,
    operationIssueCreateFavoritesSet = 21,
    operationIssueCreateLabel = 22,
    operationIssueCreateNotifiedUser = 23,
    operationIssueCreateSnapshot = 24,
    operationIssueRemoveApprover = 25,
    operationIssueRemoveLabel = 26,
    operationIssueRemoveNotifiedUser = 27,
    operationIssueRemoveSnapshot = 28,
    operationCommentActionEdit = 29,
    operationCommentChangeText = 30,
    ToggleApproved = operationIssueActionApprove,
    ToggleDisapproved = operationIssueActionDisapprove,
}
