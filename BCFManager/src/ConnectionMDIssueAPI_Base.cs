/*
 * Declares the numeric codes shared by the issue API: connection setup and mode, approval status,
 * feature ids and limit types, field ids and types, result messages, view-setup hints, avatar
 * formats and team roles. Apart from BC_ConnectionSetupType, every member has an explicit value,
 * so reordering lines never renumbers them. Most lists put an Unknown or Ok member at 0, which is
 * what a zero-initialized field or default(T) yields.
 */
#region BC_IssueAPI
/// <summary>
/// No explicit values, so members number by declaration order: Unknown 0, Passive 1, Active 2,
/// NotSupported 3; inserting a member above one renumbers everything below it.
/// </summary>
public enum BC_ConnectionSetupType
{
    connectionSetupTypeUnknown,
    connectionSetupTypePassive,
    connectionSetupTypeActive,
    connectionSetupTypeNotSupported,
}

/// <summary>
/// Unchanged is 0, so an uninitialized approval status reads as no change rather than approved or
/// disapproved.
/// </summary>
public enum BC_ApprovalStatus
{
    approvalStatusUnchanged = 0,
    approvalStatusApproved = 1,
    approvalStatusDisapproved = 2,
}
#endregion

#region BC_IssueAPI_Service
/// <summary>
/// Automatic modes (1 to 3) sit apart from modes pinned to one API version and level (4 to 6);
/// Unknown at 0 is the default.
/// </summary>
public enum BC_ConnectMode
{
    connectModeUnknown = 0,
    connectModeBcfApiAuto = 1,
    connectModeBcfApiAutoBasic = 2,
    connectModeBcfApiAutoExtended = 3,
    connectModeBcfApi10Basic = 4,
    connectModeBcfApi21Basic = 5,
    connectModeBcfApi21Extended = 6,
}
#endregion

#region BcConstants
/// <summary>
/// Values run from 0 to 30 without gaps; a new feature takes the next unused number, 31, so
/// existing members keep their values.
/// </summary>
public enum BC_FeatureId
{
    featureUnknown = 0,
    featureReportsXlsPdfIssues = 1,
    featureReportsXlsPdfActivities = 2,
    featureReportsXlsPdf_graphs = 3,
    featureReportsScheduledMailActivitesProjectLeader = 4,
    featureReportsXlsPdfBcfIssuesForNonProjectLeader = 5,
    featureReportsCombineGraphAndPdf = 6,
    featureProjectsUseSettingsTemplate = 7,
    featureProjectsSetOwner = 8,
    featureAreaSetOwner = 9,
    featureIssuesSetClosingRights = 10,
    featureIssuesSetVisibility = 11,
    featureIssuesSetApprovalList = 12,
    featureIssuesMandatoryFields = 13,
    featureIssuesCustomFields = 14,
    featureGraphsSettingsAccess = 15,
    featureGraphsIssuesPerCompany = 16,
    featureGraphsIssuesPerPriority = 17,
    featureGraphsIssuesTimeToClose = 18,
    featureGraphsActivityOverTime = 19,
    featureGraphsIssuesOverTime = 20,
    featureGraphsCrossProject = 21,
    featureIntegrationsBim360 = 22,
    featureIntegrationsDropbox = 23,
    featureIntegrationsTrimbleConnect = 24,
    featureLicensingMultipleLicensepools = 25,
    featureLicensingOnedriveBusiness = 26,
    featurePowerBIApi = 27,
    featurePowerBIAPIActivity = 28,
    featureIssuesVisibilityFilter = 29,
    featureIDSEditor = 30,
}


/// <summary>
/// Separates a feature that is just switched on or off (OnOff, 1) from one limited by a count
/// (Number, 2).
/// </summary>
public enum BC_FeatureLimitType
{
    featureLimitTypeUnknown = 0,
    featureLimitTypeOnOff = 1,
    featureLimitTypeNumber = 2,
}

/// <summary>
/// Owner through Labels (1 to 15) each have a matching mandatory-field publish code in
/// BC_MessageCode; Approvers (16) has none.
/// </summary>
public enum BC_FieldId
{
    fieldIdUnknown = 0,
    fieldIdOwner = 1,
    fieldIdTitle = 2,
    fieldIdStatus = 3,
    fieldIdType = 4,
    fieldIdMilestone = 5,
    fieldIdArea = 6,
    fieldIdPriority = 7,
    fieldIdVisibility = 8,
    fieldIdDeadline = 9,
    fieldIdDescription = 10,
    fieldIdCustomSelect1 = 11,
    fieldIdCustomSelect2 = 12,
    fieldIdCustomText1 = 13,
    fieldIdCustomText2 = 14,
    fieldIdLabels = 15,
    fieldIdApprovers = 16,
}

/// <summary>
/// Date, Time and DateTime are three separate kinds (4, 5 and 6), not flags that combine.
/// </summary>
public enum BC_FieldType
{
    fieldTypeUnknown = 0,
    fieldTypeText = 1,
    fieldTypeInteger = 2,
    fieldTypeList = 3,
    fieldTypeDate = 4,
    fieldTypeTime = 5,
    fieldTypeDateTime = 6,
}

/// <summary>
/// Ok is 0, so a default message code reads as success; every nonzero member names a failure case.
/// </summary>
public enum BC_MessageCode
{
    messageCodeOk                                               = 0,
    messageCodeGeneralError                                     = 1,
    messageCodeConnectionError                                  = 2,
    messageCodeLoadFailed                                       = 3,
    messageCodePublishFailedModified                            = 4,
    messageCodePublishFailedGeneral                             = 5,
    messageCodeIssueRetrieveFailed                              = 6,
    messageCodeIssueMergeFailed                                 = 7,
    messageCodeAccessDenied                                     = 8,
    messageCodePublishFailedEditRightRevoked                    = 9,
    messageCodePublishFailedAssignRightRevoked                  = 10,
    messageCodePublishFailedChangeVisibilityNotAllowed          = 11,
    messageCodePublishFailedValueMadeUnavailableIssueType       = 12,
    messageCodePublishFailedValueMadeUnavailableIssueLabel      = 13,
    messageCodePublishFailedValueMadeUnavailableIssueVisibility = 14,
    messageCodePublishFailedValueMadeUnavailableIssueArea       = 15,
    messageCodePublishFailedValueMadeUnavailableIssueMilestone  = 16,
    messageCodePublishFailedProjectNotActive                    = 17,
    messageCodePublishFailedClosingRightRevoked                 = 18,
    messageCodePublishFailedValueMadeUnavailableFavoritesSet    = 19,
    messageCodePublishFailedModifyClientIssueIdNotAllowed       = 20,
    messageCodePublishFailedClientIssueIdNotUnique              = 21,
    messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1 = 22,
    messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2 = 23,
    messageCodeForbidden                                               = 24,
    /// <summary>
    /// Codes 25 to 39 equal the BC_FieldId value plus 24, e.g. Owner 1 → 25, Deadline 9 → 33,
    /// Labels 15 → 39, so renumbering either enum breaks that correspondence.
    /// </summary>
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner = 25,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldTitle = 26,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldStatus = 27,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType = 28,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone = 29,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea = 30,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldPriority = 31,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldVisibility = 32,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline = 33,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDescription = 34,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1 = 35,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2 = 36,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1 = 37,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2 = 38,
    messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels = 39,
}

/// <summary>
/// Values 0, 1 and 2 are ordinals, not bits, so OR-ing hints clashes: SpacesVisible 0 |
/// OpeningsVisible 2 gives 2, the same as OpeningsVisible alone.
/// </summary>
public enum BC_ViewSetupHint
{
    viewSetupHintSpacesVisible = 0,
    viewSetupHintSpaceBoundariesVisible = 1,
    viewSetupHintOpeningsVisible = 2,
}

/// <summary>
/// Unknown 0 is what an unset avatar format holds.
/// </summary>
public enum AvatarType
{
    Unknown = 0,
    SVG = 1,
    PNG = 2,
}

/// <summary>
/// Project leader is 0, so a zero-initialized role field reads as project leader, not viewer.
/// </summary>
public enum BC_TeamMemberRole
{
    teamMemberRoleProjectLeader= 0,
    teamMemberRoleEditor = 1,
    teamMemberRoleReviewer = 2,
    teamMemberRoleViewer = 3,
}
#endregion
