// Stand-in for the native BCF core's P/Invoke entry points (the *PINVOKE classes SWIG generates
// over the C++ library). Each entry point hands its call to BcfCore, which keeps the native
// objects as managed objects in a handle table; the entry points written out in the other files
// of this folder do the work their names say. Signatures follow the wrappers' calls.
using System;
using System.Runtime.InteropServices;

internal partial class Core_IDSPINVOKE {
  /// <summary>
  /// In the class SWIG generates, a native callback records a C# exception through a Set method,
  /// and the wrapper rethrows it after the call returns. This stub has no Set. Pending and Retrieve
  /// only read and clear the thread-static exception kept by BcfCore, so Retrieve hands an
  /// exception back once, after which Pending is false on that thread. Each copy of this class
  /// below does the same.
  /// </summary>
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static int IDSModelIndex_GetSpecificationIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IDSModelIndex_GetSpecificationIndex", a0)); }
  public static int IDSModelIndex_GetSpecificationSetIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IDSModelIndex_GetSpecificationSetIndex", a0)); }
  public static string IDSPaletteModel_GeneratedHTML(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IDSPaletteModel_GeneratedHTML", a0)); }
  /// <summary>
  /// SWIG's upcast casts the native pointer to its base class and returns it, so a nonzero pointer
  /// stays nonzero. Here the handle is looked up in BcfCore's table and the same handle comes back.
  /// A handle that is not in the table, never allocated or already freed, gives IntPtr.Zero
  /// instead. Every SWIGUpcast entry below works this way.
  /// </summary>
  public static IntPtr IDSPaletteModel_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("IDSPaletteModel_SWIGUpcast", a0)); }
  public static long IDSPaletteModel_SelectedIDSSpecificationSetId(HandleRef a0) { return BcfCore.Ret<long>(BcfCore.Call("IDSPaletteModel_SelectedIDSSpecificationSetId", a0)); }
  public static void IDSQueryParameter_IfcClassNames_set(HandleRef a0, HandleRef a1) { BcfCore.Call("IDSQueryParameter_IfcClassNames_set", a0, a1); }
  public static string IDSQueryParameter_SearchText_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IDSQueryParameter_SearchText_get", a0)); }
  public static void IDSQueryParameter_SearchText_set(HandleRef a0, string a1) { BcfCore.Call("IDSQueryParameter_SearchText_set", a0, a1); }
  public static uint IDSQueryParameter_SetIdx_get(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("IDSQueryParameter_SetIdx_get", a0)); }
  public static void IDSQueryParameter_SetIdx_set(HandleRef a0, uint a1) { BcfCore.Call("IDSQueryParameter_SetIdx_set", a0, a1); }
  public static IntPtr IDSQuerySystem_ByIndex(HandleRef a0, HandleRef a1, HandleRef a2) { return BcfCore.Ret<IntPtr>(BcfCore.Call("IDSQuerySystem_ByIndex", a0, a1, a2)); }
  public static IntPtr IDSQuerySystem_InvalidSpecification_get() { return BcfCore.Ret<IntPtr>(BcfCore.Call("IDSQuerySystem_InvalidSpecification_get")); }
  public static string IDSSpecificationSet_Description_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IDSSpecificationSet_Description_get", a0)); }
  public static void IDSSpecificationSet_Description_set(HandleRef a0, string a1) { BcfCore.Call("IDSSpecificationSet_Description_set", a0, a1); }
  public static long IDSSpecificationSet_Id_get(HandleRef a0) { return BcfCore.Ret<long>(BcfCore.Call("IDSSpecificationSet_Id_get", a0)); }
  public static void IDSSpecificationSet_Id_set(HandleRef a0, long a1) { BcfCore.Call("IDSSpecificationSet_Id_set", a0, a1); }
  public static string IDSSpecificationSet_Name_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IDSSpecificationSet_Name_get", a0)); }
  public static void IDSSpecificationSet_Name_set(HandleRef a0, string a1) { BcfCore.Call("IDSSpecificationSet_Name_set", a0, a1); }
  public static string PropertyChangedArgs_PropertyChanged_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("PropertyChangedArgs_PropertyChanged_get", a0)); }
  public static void PropertyChangedArgs_PropertyChanged_set(HandleRef a0, string a1) { BcfCore.Call("PropertyChangedArgs_PropertyChanged_set", a0, a1); }
  public static void PropertyChangedCallback_OnModelPropertyChanged(HandleRef a0, HandleRef a1) { BcfCore.Call("PropertyChangedCallback_OnModelPropertyChanged", a0, a1); }
  public static void PropertyChangedCallback_OnModelPropertyChangedSwigExplicitPropertyChangedCallback(HandleRef a0, HandleRef a1) { BcfCore.Call("PropertyChangedCallback_OnModelPropertyChangedSwigExplicitPropertyChangedCallback", a0, a1); }
  /// <summary>
  /// In SWIG, director_connect hands the delegates to the native director, which calls them when
  /// the core invokes an overridden virtual method. Here Call only stores the delegates, as an
  /// array, in the object's "director" property.
  /// </summary>
  public static void PropertyChangedCallback_director_connect(HandleRef a0, PropertyChangedCallback.SwigDelegatePropertyChangedCallback_0 a1) { BcfCore.Call("PropertyChangedCallback_director_connect", a0, a1); }
  public static void PropertyChangedCaller_ResetCallback(HandleRef a0) { BcfCore.Call("PropertyChangedCaller_ResetCallback", a0); }
  /// <summary>
  /// A SWIG delete_ entry destroys the native object. Here, as in every delete_ entry below, only
  /// the handle is removed from BcfCore's table. The managed object lives on while another object
  /// still holds it, and BcfCore.Alloc gives it the same handle back when it is handed out again.
  /// </summary>
  public static void delete_BindableModel(HandleRef a0) { BcfCore.Call("delete_BindableModel", a0); }
  public static void delete_IDSModelIndex(HandleRef a0) { BcfCore.Call("delete_IDSModelIndex", a0); }
  public static void delete_IDSModelIndices(HandleRef a0) { BcfCore.Call("delete_IDSModelIndices", a0); }
  public static void delete_IDSPaletteController(HandleRef a0) { BcfCore.Call("delete_IDSPaletteController", a0); }
  public static void delete_IDSPaletteModel(HandleRef a0) { BcfCore.Call("delete_IDSPaletteModel", a0); }
  public static void delete_IDSQueryParameter(HandleRef a0) { BcfCore.Call("delete_IDSQueryParameter", a0); }
  public static void delete_IDSQuerySystem(HandleRef a0) { BcfCore.Call("delete_IDSQuerySystem", a0); }
  public static void delete_IDSSpecificationSet(HandleRef a0) { BcfCore.Call("delete_IDSSpecificationSet", a0); }
  public static void delete_IDSToHTMLGenerator(HandleRef a0) { BcfCore.Call("delete_IDSToHTMLGenerator", a0); }
  public static void delete_LocalizationMap(HandleRef a0) { BcfCore.Call("delete_LocalizationMap", a0); }
  public static void delete_PropertyChangedArgs(HandleRef a0) { BcfCore.Call("delete_PropertyChangedArgs", a0); }
  public static void delete_PropertyChangedCallback(HandleRef a0) { BcfCore.Call("delete_PropertyChangedCallback", a0); }
  public static void delete_PropertyChangedCaller(HandleRef a0) { BcfCore.Call("delete_PropertyChangedCaller", a0); }
  public static void delete_wstring_vector(HandleRef a0) { BcfCore.Call("delete_wstring_vector", a0); }
  public static IntPtr new_BindableModel() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BindableModel")); }
  public static IntPtr new_IDSModelIndex() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSModelIndex")); }
  public static IntPtr new_IDSModelIndices() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSModelIndices")); }
  public static IntPtr new_IDSPaletteController() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSPaletteController")); }
  public static IntPtr new_IDSPaletteModel() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSPaletteModel")); }
  public static IntPtr new_IDSQueryParameter() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSQueryParameter")); }
  public static IntPtr new_IDSQuerySystem() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSQuerySystem")); }
  public static IntPtr new_IDSSpecificationSet() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSSpecificationSet")); }
  public static IntPtr new_IDSToHTMLGenerator__SWIG_0() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSToHTMLGenerator__SWIG_0")); }
  public static IntPtr new_IDSToHTMLGenerator__SWIG_1(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IDSToHTMLGenerator__SWIG_1", a0)); }
  public static IntPtr new_PropertyChangedArgs() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_PropertyChangedArgs")); }
  public static IntPtr new_PropertyChangedCallback() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_PropertyChangedCallback")); }
  public static IntPtr new_PropertyChangedCaller() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_PropertyChangedCaller")); }
  public static IntPtr new_wstring_vector() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_wstring_vector")); }
}

internal partial class Core_IssueFilterPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static uint DropdownItemPair_first_get(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("DropdownItemPair_first_get", a0)); }
  public static void DropdownItemPair_first_set(HandleRef a0, uint a1) { BcfCore.Call("DropdownItemPair_first_set", a0, a1); }
  public static string DropdownItemPair_second_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("DropdownItemPair_second_get", a0)); }
  public static void DropdownItemPair_second_set(HandleRef a0, string a1) { BcfCore.Call("DropdownItemPair_second_set", a0, a1); }
  public static void IssueFilterCallback_Run(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterCallback_Run", a0, a1); }
  public static void IssueFilterCallback_RunSwigExplicitIssueFilterCallback(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterCallback_RunSwigExplicitIssueFilterCallback", a0, a1); }
  public static void IssueFilterCallback_TrackAnalyticsEvent(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterCallback_TrackAnalyticsEvent", a0, a1); }
  public static void IssueFilterCallback_TrackAnalyticsEventSwigExplicitIssueFilterCallback(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterCallback_TrackAnalyticsEventSwigExplicitIssueFilterCallback", a0, a1); }
  public static void IssueFilterCallback_director_connect(HandleRef a0, IssueFilterCallback.SwigDelegateIssueFilterCallback_0 a1, IssueFilterCallback.SwigDelegateIssueFilterCallback_1 a2) { BcfCore.Call("IssueFilterCallback_director_connect", a0, a1, a2); }
  public static void IssueFilterCaller_DeleteCallback(HandleRef a0) { BcfCore.Call("IssueFilterCaller_DeleteCallback", a0); }
  public static void IssueFilterCaller_ResetCallback(HandleRef a0) { BcfCore.Call("IssueFilterCaller_ResetCallback", a0); }
  public static IntPtr IssueFilterPresenter_GetEventCaller(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("IssueFilterPresenter_GetEventCaller", a0)); }
  public static string IssueFilterPresenter_GetGuiStringAll(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterPresenter_GetGuiStringAll", a0)); }
  public static string IssueFilterPresenter_GetGuiStringUnassigned(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterPresenter_GetGuiStringUnassigned", a0)); }
  public static string IssueFilterPresenter_GetSelectedSavedFilterGuid(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterPresenter_GetSelectedSavedFilterGuid", a0)); }
  public static void IssueFilterPresenter_SelectFilterValues(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterPresenter_SelectFilterValues", a0, a1); }
  public static void IssueFilterPresenter_SelectProjectFilter(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterPresenter_SelectProjectFilter", a0, a1); }
  public static void IssueFilterPresenter_SetAvailableProjectFilters(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterPresenter_SetAvailableProjectFilters", a0, a1); }
  public static void IssueFilterPresenter_UpdateProjectFilter(HandleRef a0, HandleRef a1) { BcfCore.Call("IssueFilterPresenter_UpdateProjectFilter", a0, a1); }
  public static string IssueFilterValues_GetApprovalEmail(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterValues_GetApprovalEmail", a0)); }
  public static int IssueFilterValues_GetAreaIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetAreaIndex", a0)); }
  public static string IssueFilterValues_GetAssignedToEmail(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterValues_GetAssignedToEmail", a0)); }
  public static string IssueFilterValues_GetCreatedByEmail(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterValues_GetCreatedByEmail", a0)); }
  public static int IssueFilterValues_GetCustom1Index(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetCustom1Index", a0)); }
  public static int IssueFilterValues_GetCustom2Index(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetCustom2Index", a0)); }
  public static uint IssueFilterValues_GetDeadline(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("IssueFilterValues_GetDeadline", a0)); }
  public static int IssueFilterValues_GetDeadlineOperator(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetDeadlineOperator", a0)); }
  public static UInt32 IssueFilterValues_GetFavoriteSet(HandleRef a0) { return BcfCore.Ret<UInt32>(BcfCore.Call("IssueFilterValues_GetFavoriteSet", a0)); }
  public static int IssueFilterValues_GetLabelIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetLabelIndex", a0)); }
  public static int IssueFilterValues_GetMilestoneIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetMilestoneIndex", a0)); }
  public static int IssueFilterValues_GetPriorityIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetPriorityIndex", a0)); }
  public static int IssueFilterValues_GetPriorityOperator(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetPriorityOperator", a0)); }
  public static string IssueFilterValues_GetSearchText(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("IssueFilterValues_GetSearchText", a0)); }
  public static int IssueFilterValues_GetTypeIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("IssueFilterValues_GetTypeIndex", a0)); }
  public static bool IssueFilterValues_IsHideInvisibleForAll(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("IssueFilterValues_IsHideInvisibleForAll", a0)); }
  public static bool IssueFilterValues_IsSearchComments(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("IssueFilterValues_IsSearchComments", a0)); }
  public static bool IssueFilterValues_IsShowActive(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("IssueFilterValues_IsShowActive", a0)); }
  public static bool IssueFilterValues_IsShowClosed(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("IssueFilterValues_IsShowClosed", a0)); }
  public static bool IssueFilterValues_IsShowResolved(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("IssueFilterValues_IsShowResolved", a0)); }
  public static bool IssueFilterValues_IsShowToApprove(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("IssueFilterValues_IsShowToApprove", a0)); }
  public static void IssueFilterValues_SetApprovalEmail(HandleRef a0, string a1) { BcfCore.Call("IssueFilterValues_SetApprovalEmail", a0, a1); }
  public static void IssueFilterValues_SetAreaIndex(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetAreaIndex", a0, a1); }
  public static void IssueFilterValues_SetAssignedToEmail(HandleRef a0, string a1) { BcfCore.Call("IssueFilterValues_SetAssignedToEmail", a0, a1); }
  public static void IssueFilterValues_SetCreatedByEmail(HandleRef a0, string a1) { BcfCore.Call("IssueFilterValues_SetCreatedByEmail", a0, a1); }
  public static void IssueFilterValues_SetCustom1Index(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetCustom1Index", a0, a1); }
  public static void IssueFilterValues_SetCustom2Index(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetCustom2Index", a0, a1); }
  public static void IssueFilterValues_SetDeadline(HandleRef a0, uint a1) { BcfCore.Call("IssueFilterValues_SetDeadline", a0, a1); }
  public static void IssueFilterValues_SetDeadlineOperator(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetDeadlineOperator", a0, a1); }
  public static void IssueFilterValues_SetFavoriteSet(HandleRef a0, uint a1) { BcfCore.Call("IssueFilterValues_SetFavoriteSet", a0, a1); }
  public static void IssueFilterValues_SetHideInvisibleForAll(HandleRef a0, bool a1) { BcfCore.Call("IssueFilterValues_SetHideInvisibleForAll", a0, a1); }
  public static void IssueFilterValues_SetLabelIndex(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetLabelIndex", a0, a1); }
  public static void IssueFilterValues_SetMilestoneIndex(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetMilestoneIndex", a0, a1); }
  public static void IssueFilterValues_SetPriorityIndex(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetPriorityIndex", a0, a1); }
  public static void IssueFilterValues_SetPriorityOperator(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetPriorityOperator", a0, a1); }
  public static void IssueFilterValues_SetSearchComments(HandleRef a0, bool a1) { BcfCore.Call("IssueFilterValues_SetSearchComments", a0, a1); }
  public static void IssueFilterValues_SetSearchText(HandleRef a0, string a1) { BcfCore.Call("IssueFilterValues_SetSearchText", a0, a1); }
  public static void IssueFilterValues_SetShowActive(HandleRef a0, bool a1) { BcfCore.Call("IssueFilterValues_SetShowActive", a0, a1); }
  public static void IssueFilterValues_SetShowClosed(HandleRef a0, bool a1) { BcfCore.Call("IssueFilterValues_SetShowClosed", a0, a1); }
  public static void IssueFilterValues_SetShowResolved(HandleRef a0, bool a1) { BcfCore.Call("IssueFilterValues_SetShowResolved", a0, a1); }
  public static void IssueFilterValues_SetShowToApprove(HandleRef a0, bool a1) { BcfCore.Call("IssueFilterValues_SetShowToApprove", a0, a1); }
  public static void IssueFilterValues_SetTypeIndex(HandleRef a0, int a1) { BcfCore.Call("IssueFilterValues_SetTypeIndex", a0, a1); }
  public static uint RefreshIssueFilterPanelEventArgs__refreshHint_get(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("RefreshIssueFilterPanelEventArgs__refreshHint_get", a0)); }
  public static void RefreshIssueFilterPanelEventArgs__refreshHint_set(HandleRef a0, uint a1) { BcfCore.Call("RefreshIssueFilterPanelEventArgs__refreshHint_set", a0, a1); }
  public static uint RuleValue_id_get(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("RuleValue_id_get", a0)); }
  public static void RuleValue_id_set(HandleRef a0, uint a1) { BcfCore.Call("RuleValue_id_set", a0, a1); }
  public static string RuleValue_value_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("RuleValue_value_get", a0)); }
  public static void RuleValue_value_set(HandleRef a0, string a1) { BcfCore.Call("RuleValue_value_set", a0, a1); }
  public static string SavedFilterEntry_guid_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("SavedFilterEntry_guid_get", a0)); }
  public static void SavedFilterEntry_guid_set(HandleRef a0, string a1) { BcfCore.Call("SavedFilterEntry_guid_set", a0, a1); }
  public static string SavedFilterEntry_name_get(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("SavedFilterEntry_name_get", a0)); }
  public static void SavedFilterEntry_name_set(HandleRef a0, string a1) { BcfCore.Call("SavedFilterEntry_name_set", a0, a1); }
  public static void SelectedIssueFilterRules_ConvertFromFilterValues(HandleRef a0, HandleRef a1, HandleRef a2, HandleRef a3) { BcfCore.Call("SelectedIssueFilterRules_ConvertFromFilterValues", a0, a1, a2, a3); }
  public static void SelectedIssueFilterRules_ConvertToFilterValues(HandleRef a0, HandleRef a1, HandleRef a2) { BcfCore.Call("SelectedIssueFilterRules_ConvertToFilterValues", a0, a1, a2); }
  public static IntPtr SelectedIssueFilterRules_CreateFilterRule(HandleRef a0, int a1, int a2, int a3) { return BcfCore.Ret<IntPtr>(BcfCore.Call("SelectedIssueFilterRules_CreateFilterRule", a0, a1, a2, a3)); }
  public static IntPtr SelectedIssueFilterRules_GetFilterRule(HandleRef a0, int a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("SelectedIssueFilterRules_GetFilterRule", a0, a1)); }
  public static IntPtr SelectedIssueFilterRules_GetFilterRules(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("SelectedIssueFilterRules_GetFilterRules", a0)); }
  public static uint SelectedIssueFilterRules_GetFilterValueId(HandleRef a0, int a1, string a2, uint a3) { return BcfCore.Ret<uint>(BcfCore.Call("SelectedIssueFilterRules_GetFilterValueId", a0, a1, a2, a3)); }
  public static bool SelectedIssueFilterRules_GetFilterValue__SWIG_0(HandleRef a0, int a1, bool a2) { return BcfCore.Ret<bool>(BcfCore.Call("SelectedIssueFilterRules_GetFilterValue__SWIG_0", a0, a1, a2)); }
  public static double SelectedIssueFilterRules_GetFilterValue__SWIG_1(HandleRef a0, int a1, double a2) { return BcfCore.Ret<double>(BcfCore.Call("SelectedIssueFilterRules_GetFilterValue__SWIG_1", a0, a1, a2)); }
  public static string SelectedIssueFilterRules_GetFilterValue__SWIG_2(HandleRef a0, int a1, string a2) { return BcfCore.Ret<string>(BcfCore.Call("SelectedIssueFilterRules_GetFilterValue__SWIG_2", a0, a1, a2)); }
  public static string SelectedIssueFilterRules_GetRuleValueById(HandleRef a0, int a1, uint a2) { return BcfCore.Ret<string>(BcfCore.Call("SelectedIssueFilterRules_GetRuleValueById", a0, a1, a2)); }
  public static void SelectedIssueFilterRules_SetFilterValue__SWIG_0(HandleRef a0, int a1, bool a2) { BcfCore.Call("SelectedIssueFilterRules_SetFilterValue__SWIG_0", a0, a1, a2); }
  public static void SelectedIssueFilterRules_SetFilterValue__SWIG_1(HandleRef a0, int a1, double a2) { BcfCore.Call("SelectedIssueFilterRules_SetFilterValue__SWIG_1", a0, a1, a2); }
  public static void SelectedIssueFilterRules_SetFilterValue__SWIG_2(HandleRef a0, int a1, string a2) { BcfCore.Call("SelectedIssueFilterRules_SetFilterValue__SWIG_2", a0, a1, a2); }
  public static int StringHelpersW_CompareUnderscoreAwareCI(string a0, string a1) { return BcfCore.Ret<int>(BcfCore.Call("StringHelpersW_CompareUnderscoreAwareCI", a0, a1)); }
  public static uint TrackIssueFilterAnalyticsEventArgs__analyticEvent_get(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("TrackIssueFilterAnalyticsEventArgs__analyticEvent_get", a0)); }
  public static void TrackIssueFilterAnalyticsEventArgs__analyticEvent_set(HandleRef a0, uint a1) { BcfCore.Call("TrackIssueFilterAnalyticsEventArgs__analyticEvent_set", a0, a1); }
  public static void delete_DropdownItemPair(HandleRef a0) { BcfCore.Call("delete_DropdownItemPair", a0); }
  public static void delete_IssueFilterCallback(HandleRef a0) { BcfCore.Call("delete_IssueFilterCallback", a0); }
  public static void delete_IssueFilterCaller(HandleRef a0) { BcfCore.Call("delete_IssueFilterCaller", a0); }
  public static void delete_IssueFilterController(HandleRef a0) { BcfCore.Call("delete_IssueFilterController", a0); }
  public static void delete_IssueFilterPresenter(HandleRef a0) { BcfCore.Call("delete_IssueFilterPresenter", a0); }
  public static void delete_IssueFilterValues(HandleRef a0) { BcfCore.Call("delete_IssueFilterValues", a0); }
  public static void delete_IssueFiltering(HandleRef a0) { BcfCore.Call("delete_IssueFiltering", a0); }
  public static void delete_IssueIndexVector(HandleRef a0) { BcfCore.Call("delete_IssueIndexVector", a0); }
  public static void delete_RefreshIssueFilterPanelEventArgs(HandleRef a0) { BcfCore.Call("delete_RefreshIssueFilterPanelEventArgs", a0); }
  public static void delete_RuleValue(HandleRef a0) { BcfCore.Call("delete_RuleValue", a0); }
  public static void delete_SavedFilterEntry(HandleRef a0) { BcfCore.Call("delete_SavedFilterEntry", a0); }
  public static void delete_SelectedIssueFilterRules(HandleRef a0) { BcfCore.Call("delete_SelectedIssueFilterRules", a0); }
  public static void delete_TrackIssueFilterAnalyticsEventArgs(HandleRef a0) { BcfCore.Call("delete_TrackIssueFilterAnalyticsEventArgs", a0); }
  public static void delete_ValuesById(HandleRef a0) { BcfCore.Call("delete_ValuesById", a0); }
  public static IntPtr new_DropdownItemPair__SWIG_0() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_DropdownItemPair__SWIG_0")); }
  public static IntPtr new_IssueFilterCallback() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IssueFilterCallback")); }
  public static IntPtr new_IssueFilterCaller() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IssueFilterCaller")); }
  public static IntPtr new_IssueIndexVector() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_IssueIndexVector")); }
  public static IntPtr new_RefreshIssueFilterPanelEventArgs() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_RefreshIssueFilterPanelEventArgs")); }
  public static IntPtr new_RuleValue(uint a0, string a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_RuleValue", a0, a1)); }
  public static IntPtr new_SavedFilterEntry(string a0, string a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_SavedFilterEntry", a0, a1)); }
  public static IntPtr new_SelectedIssueFilterRules__SWIG_0() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_SelectedIssueFilterRules__SWIG_0")); }
  public static IntPtr new_SelectedIssueFilterRules__SWIG_1(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_SelectedIssueFilterRules__SWIG_1", a0)); }
  public static IntPtr new_TrackIssueFilterAnalyticsEventArgs() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_TrackIssueFilterAnalyticsEventArgs")); }
}

internal partial class JaltaTra_2DPointPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static double BC_2DPoint_GetX(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_2DPoint_GetX", a0)); }
  public static double BC_2DPoint_GetY(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_2DPoint_GetY", a0)); }
  public static IntPtr BC_2DPoint_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_2DPoint_SWIGUpcast", a0)); }
  public static void delete_BC_2DPoint(HandleRef a0) { BcfCore.Call("delete_BC_2DPoint", a0); }
}

internal partial class JaltaTra_3DPointPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static double BC_3DPoint_GetX(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_3DPoint_GetX", a0)); }
  public static double BC_3DPoint_GetY(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_3DPoint_GetY", a0)); }
  public static double BC_3DPoint_GetZ(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_3DPoint_GetZ", a0)); }
  public static IntPtr BC_3DPoint_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_3DPoint_SWIGUpcast", a0)); }
  public static void delete_BC_3DPoint(HandleRef a0) { BcfCore.Call("delete_BC_3DPoint", a0); }
}

internal partial class JaltaTra_AnnotationPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static uint BC_Annotation_GetAnnotationType(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Annotation_GetAnnotationType", a0)); }
  public static double BC_Annotation_GetCharacterWidth(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_Annotation_GetCharacterWidth", a0)); }
  public static string BC_Annotation_GetColor(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Annotation_GetColor", a0)); }
  public static string BC_Annotation_GetExtendedData(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Annotation_GetExtendedData", a0)); }
  public static IntPtr BC_Annotation_GetHeightPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Annotation_GetHeightPoint", a0)); }
  public static uint BC_Annotation_GetLineEndPointSymbol(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Annotation_GetLineEndPointSymbol", a0)); }
  public static uint BC_Annotation_GetLineStartPointSymbol(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Annotation_GetLineStartPointSymbol", a0)); }
  public static uint BC_Annotation_GetLineType(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Annotation_GetLineType", a0)); }
  public static double BC_Annotation_GetLineWidth(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_Annotation_GetLineWidth", a0)); }
  public static IntPtr BC_Annotation_GetNormal(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Annotation_GetNormal", a0)); }
  public static IntPtr BC_Annotation_GetOrigin(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Annotation_GetOrigin", a0)); }
  public static string BC_Annotation_GetText(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Annotation_GetText", a0)); }
  public static IntPtr BC_Annotation_GetWidthPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Annotation_GetWidthPoint", a0)); }
  public static IntPtr BC_Annotation_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Annotation_SWIGUpcast", a0)); }
  public static void BC_Annotation_SetExtendedData(HandleRef a0, string a1) { BcfCore.Call("BC_Annotation_SetExtendedData", a0, a1); }
  public static string BC_Dimension_GetColor(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Dimension_GetColor", a0)); }
  public static IntPtr BC_Dimension_GetDirToCameraVector(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetDirToCameraVector", a0)); }
  public static double BC_Dimension_GetEndPointSymbolHeight(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_Dimension_GetEndPointSymbolHeight", a0)); }
  public static IntPtr BC_Dimension_GetFirstNormal(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetFirstNormal", a0)); }
  public static IntPtr BC_Dimension_GetFirstPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetFirstPoint", a0)); }
  public static uint BC_Dimension_GetFirstPointSymbol(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Dimension_GetFirstPointSymbol", a0)); }
  public static uint BC_Dimension_GetFirstType(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Dimension_GetFirstType", a0)); }
  public static IntPtr BC_Dimension_GetFirstVector(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetFirstVector", a0)); }
  public static bool BC_Dimension_GetIsPointToPoint(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Dimension_GetIsPointToPoint", a0)); }
  public static double BC_Dimension_GetLineWidth(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_Dimension_GetLineWidth", a0)); }
  public static IntPtr BC_Dimension_GetSecondNormal(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetSecondNormal", a0)); }
  public static IntPtr BC_Dimension_GetSecondPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetSecondPoint", a0)); }
  public static uint BC_Dimension_GetSecondPointSymbol(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Dimension_GetSecondPointSymbol", a0)); }
  public static uint BC_Dimension_GetSecondType(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Dimension_GetSecondType", a0)); }
  public static IntPtr BC_Dimension_GetSecondVector(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetSecondVector", a0)); }
  public static double BC_Dimension_GetTextHeight(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_Dimension_GetTextHeight", a0)); }
  public static IntPtr BC_Dimension_GetUpVector(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_GetUpVector", a0)); }
  public static IntPtr BC_Dimension_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Dimension_SWIGUpcast", a0)); }
  public static void delete_BC_Annotation(HandleRef a0) { BcfCore.Call("delete_BC_Annotation", a0); }
  public static void delete_BC_Dimension(HandleRef a0) { BcfCore.Call("delete_BC_Dimension", a0); }
  public static IntPtr new_BC_Annotation() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Annotation")); }
  public static IntPtr new_BC_Dimension() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Dimension")); }
}

internal partial class JaltaTra_AvatarPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  /// <summary>
  /// The core is given this buffer to fill with the image. Here the call falls into BcfCore.Call's
  /// generic Get branch, which only reads a property keyed by the name and arguments. The array
  /// passed in is left as it was.
  /// </summary>
  public static void BC_Avatar_GetImageBuffer(HandleRef a0, byte[] a1, uint a2) { BcfCore.Call("BC_Avatar_GetImageBuffer", a0, a1, a2); }
  public static uint BC_Avatar_GetImageSize(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Avatar_GetImageSize", a0)); }
  public static int BC_Avatar_GetType(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Avatar_GetType", a0)); }
  public static bool BC_Avatar_HasImage(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Avatar_HasImage", a0)); }
  public static bool BC_Avatar_IsLoaded(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Avatar_IsLoaded", a0)); }
  public static void delete_BC_Avatar(HandleRef a0) { BcfCore.Call("delete_BC_Avatar", a0); }
  public static IntPtr new_BC_Avatar() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Avatar")); }
}

internal partial class JaltaTra_ClippingPlanePINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static IntPtr BC_ClippingPlane_GetDirection(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ClippingPlane_GetDirection", a0)); }
  public static IntPtr BC_ClippingPlane_GetLocation(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ClippingPlane_GetLocation", a0)); }
  public static IntPtr BC_ClippingPlane_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ClippingPlane_SWIGUpcast", a0)); }
  public static void delete_BC_ClippingPlane(HandleRef a0) { BcfCore.Call("delete_BC_ClippingPlane", a0); }
  public static IntPtr new_BC_ClippingPlane() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_ClippingPlane")); }
}

internal partial class JaltaTra_CommentPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static string BC_Comment_GetCreatedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetCreatedOn", a0)); }
  public static IntPtr BC_Comment_GetCreator(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Comment_GetCreator", a0)); }
  public static uint BC_Comment_GetCreatorIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Comment_GetCreatorIndex", a0)); }
  public static uint BC_Comment_GetEpochCreatedOn(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Comment_GetEpochCreatedOn", a0)); }
  public static ulong BC_Comment_GetEpochMicroSecCreatedOn(HandleRef a0) { return BcfCore.Ret<ulong>(BcfCore.Call("BC_Comment_GetEpochMicroSecCreatedOn", a0)); }
  public static ulong BC_Comment_GetEpochMicroSecModifiedOn(HandleRef a0) { return BcfCore.Ret<ulong>(BcfCore.Call("BC_Comment_GetEpochMicroSecModifiedOn", a0)); }
  public static uint BC_Comment_GetEpochModifiedOn(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Comment_GetEpochModifiedOn", a0)); }
  public static string BC_Comment_GetExtendedData(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetExtendedData", a0)); }
  public static string BC_Comment_GetGuid(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetGuid", a0)); }
  public static string BC_Comment_GetISOCreatedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetISOCreatedOn", a0)); }
  public static string BC_Comment_GetISOModifiedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetISOModifiedOn", a0)); }
  public static IntPtr BC_Comment_GetIssue(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Comment_GetIssue", a0)); }
  public static string BC_Comment_GetModifiedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetModifiedOn", a0)); }
  public static IntPtr BC_Comment_GetModifier(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Comment_GetModifier", a0)); }
  public static uint BC_Comment_GetModifierIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Comment_GetModifierIndex", a0)); }
  public static string BC_Comment_GetText(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Comment_GetText", a0)); }
  public static IntPtr BC_Comment_GetViewPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Comment_GetViewPoint", a0)); }
  public static bool BC_Comment_HasViewPoint(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Comment_HasViewPoint", a0)); }
  public static bool BC_Comment_IsPublished(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Comment_IsPublished", a0)); }
  public static void BC_Comment_RemoveViewPoint(HandleRef a0) { BcfCore.Call("BC_Comment_RemoveViewPoint", a0); }
  public static IntPtr BC_Comment_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Comment_SWIGUpcast", a0)); }
  public static void BC_Comment_SetCreatedOn(HandleRef a0, string a1) { BcfCore.Call("BC_Comment_SetCreatedOn", a0, a1); }
  public static void BC_Comment_SetCreator(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Comment_SetCreator", a0, a1); }
  public static void BC_Comment_SetCreatorByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Comment_SetCreatorByIndex", a0, a1); }
  public static void BC_Comment_SetEpochCreatedOn(HandleRef a0, uint a1) { BcfCore.Call("BC_Comment_SetEpochCreatedOn", a0, a1); }
  public static void BC_Comment_SetEpochModifiedOn(HandleRef a0, uint a1) { BcfCore.Call("BC_Comment_SetEpochModifiedOn", a0, a1); }
  public static void BC_Comment_SetExtendedData(HandleRef a0, string a1) { BcfCore.Call("BC_Comment_SetExtendedData", a0, a1); }
  public static void BC_Comment_SetModifiedOn(HandleRef a0, string a1) { BcfCore.Call("BC_Comment_SetModifiedOn", a0, a1); }
  public static void BC_Comment_SetModifier(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Comment_SetModifier", a0, a1); }
  public static void BC_Comment_SetModifierByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Comment_SetModifierByIndex", a0, a1); }
  public static void BC_Comment_SetText(HandleRef a0, string a1) { BcfCore.Call("BC_Comment_SetText", a0, a1); }
  public static void BC_Comment_SetViewPoint(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Comment_SetViewPoint", a0, a1); }
  public static string BC_Component_GetColor(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Component_GetColor", a0)); }
  public static string BC_Component_GetIfcGlobalId(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Component_GetIfcGlobalId", a0)); }
  public static bool BC_Component_IsSelected(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Component_IsSelected", a0)); }
  public static bool BC_Component_IsVisible(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Component_IsVisible", a0)); }
  public static IntPtr BC_Component_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Component_SWIGUpcast", a0)); }
  public static IntPtr BC_Line_GetEndPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Line_GetEndPoint", a0)); }
  public static IntPtr BC_Line_GetStartPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Line_GetStartPoint", a0)); }
  public static IntPtr BC_Line_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Line_SWIGUpcast", a0)); }
  public static bool BC_SnapShot_HasImage(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_SnapShot_HasImage", a0)); }
  public static IntPtr BC_SnapShot_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_SnapShot_SWIGUpcast", a0)); }
  public static IntPtr BC_ViewPoint_GetAnnotationByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetAnnotationByIndex", a0, a1)); }
  public static IntPtr BC_ViewPoint_GetClippingPlaneByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetClippingPlaneByIndex", a0, a1)); }
  public static IntPtr BC_ViewPoint_GetDimensionByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetDimensionByIndex", a0, a1)); }
  public static string BC_ViewPoint_GetDrawingViewportClient(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ViewPoint_GetDrawingViewportClient", a0)); }
  public static string BC_ViewPoint_GetDrawingViewportViewName(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ViewPoint_GetDrawingViewportViewName", a0)); }
  public static string BC_ViewPoint_GetGuid(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ViewPoint_GetGuid", a0)); }
  public static uint BC_ViewPoint_GetNumberOfAnnotations(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ViewPoint_GetNumberOfAnnotations", a0)); }
  public static uint BC_ViewPoint_GetNumberOfClippingPlanes(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ViewPoint_GetNumberOfClippingPlanes", a0)); }
  public static uint BC_ViewPoint_GetNumberOfComponents(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ViewPoint_GetNumberOfComponents", a0)); }
  public static uint BC_ViewPoint_GetNumberOfDimensions(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ViewPoint_GetNumberOfDimensions", a0)); }
  public static IntPtr BC_ViewPoint_GetOrthogonalCameraDirection(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetOrthogonalCameraDirection", a0)); }
  public static IntPtr BC_ViewPoint_GetOrthogonalCameraUpVector(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetOrthogonalCameraUpVector", a0)); }
  public static IntPtr BC_ViewPoint_GetOrthogonalCameraViewPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetOrthogonalCameraViewPoint", a0)); }
  public static double BC_ViewPoint_GetOrthogonalCameraViewToWorldScale(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_ViewPoint_GetOrthogonalCameraViewToWorldScale", a0)); }
  public static IntPtr BC_ViewPoint_GetPerspectiveCameraDirection(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetPerspectiveCameraDirection", a0)); }
  public static double BC_ViewPoint_GetPerspectiveCameraFieldOfView(HandleRef a0) { return BcfCore.Ret<double>(BcfCore.Call("BC_ViewPoint_GetPerspectiveCameraFieldOfView", a0)); }
  public static IntPtr BC_ViewPoint_GetPerspectiveCameraUpVector(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetPerspectiveCameraUpVector", a0)); }
  public static IntPtr BC_ViewPoint_GetPerspectiveCameraViewPoint(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetPerspectiveCameraViewPoint", a0)); }
  public static IntPtr BC_ViewPoint_GetProject(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_GetProject", a0)); }
  public static uint BC_ViewPoint_GetProjectionType(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ViewPoint_GetProjectionType", a0)); }
  public static bool BC_ViewPoint_IsSetNumberOfComponentsToRetrieve(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_ViewPoint_IsSetNumberOfComponentsToRetrieve", a0)); }
  public static void BC_ViewPoint_RemoveAnnotationByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_ViewPoint_RemoveAnnotationByIndex", a0, a1); }
  public static void BC_ViewPoint_RemoveClippingPlaneByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_ViewPoint_RemoveClippingPlaneByIndex", a0, a1); }
  public static void BC_ViewPoint_RemoveDimensionByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_ViewPoint_RemoveDimensionByIndex", a0, a1); }
  public static IntPtr BC_ViewPoint_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ViewPoint_SWIGUpcast", a0)); }
  public static void BC_ViewPoint_SetMaxNumberOfComponents(HandleRef a0, uint a1) { BcfCore.Call("BC_ViewPoint_SetMaxNumberOfComponents", a0, a1); }
  public static void BC_ViewPoint_SetNumberOfComponentsToRetrieve(HandleRef a0, uint a1) { BcfCore.Call("BC_ViewPoint_SetNumberOfComponentsToRetrieve", a0, a1); }
  public static void BC_ViewPoint_SetOrthogonalCameraDirection(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_ViewPoint_SetOrthogonalCameraDirection", a0, a1); }
  public static void BC_ViewPoint_SetOrthogonalCameraUpVector(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_ViewPoint_SetOrthogonalCameraUpVector", a0, a1); }
  public static void BC_ViewPoint_SetOrthogonalCameraViewPoint(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_ViewPoint_SetOrthogonalCameraViewPoint", a0, a1); }
  public static void BC_ViewPoint_SetOrthogonalCameraViewToWorldScale(HandleRef a0, double a1) { BcfCore.Call("BC_ViewPoint_SetOrthogonalCameraViewToWorldScale", a0, a1); }
  public static void BC_ViewPoint_SetPerspectiveCameraDirection(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_ViewPoint_SetPerspectiveCameraDirection", a0, a1); }
  public static void BC_ViewPoint_SetPerspectiveCameraFieldOfView(HandleRef a0, double a1) { BcfCore.Call("BC_ViewPoint_SetPerspectiveCameraFieldOfView", a0, a1); }
  public static void BC_ViewPoint_SetPerspectiveCameraUpVector(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_ViewPoint_SetPerspectiveCameraUpVector", a0, a1); }
  public static void BC_ViewPoint_SetPerspectiveCameraViewPoint(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_ViewPoint_SetPerspectiveCameraViewPoint", a0, a1); }
  public static void BC_ViewPoint_SetProjectionType(HandleRef a0, uint a1) { BcfCore.Call("BC_ViewPoint_SetProjectionType", a0, a1); }
  public static void delete_BC_Comment(HandleRef a0) { BcfCore.Call("delete_BC_Comment", a0); }
  public static void delete_BC_Component(HandleRef a0) { BcfCore.Call("delete_BC_Component", a0); }
  public static void delete_BC_Line(HandleRef a0) { BcfCore.Call("delete_BC_Line", a0); }
  public static void delete_BC_SnapShot(HandleRef a0) { BcfCore.Call("delete_BC_SnapShot", a0); }
  public static void delete_BC_ViewPoint(HandleRef a0) { BcfCore.Call("delete_BC_ViewPoint", a0); }
  public static IntPtr new_BC_Comment() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Comment")); }
  public static IntPtr new_BC_Component() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Component")); }
  public static IntPtr new_BC_Line() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Line")); }
  public static IntPtr new_BC_SnapShot() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_SnapShot")); }
  public static IntPtr new_BC_ViewPoint() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_ViewPoint")); }
}

internal partial class JaltaTra_ControllableDataPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static void delete_BC_ControllableData(HandleRef a0) { BcfCore.Call("delete_BC_ControllableData", a0); }
  public static IntPtr new_BC_ControllableData() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_ControllableData")); }
}

internal partial class JaltaTra_EnumerationPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static string BC_Enumeration_GetLabel(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Enumeration_GetLabel", a0)); }
  public static uint BC_Enumeration_GetValue(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Enumeration_GetValue", a0)); }
  public static bool BC_Enumeration_IsActive(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Enumeration_IsActive", a0)); }
  public static bool BC_Enumeration_IsDefault(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Enumeration_IsDefault", a0)); }
  public static void delete_BC_Enumeration(HandleRef a0) { BcfCore.Call("delete_BC_Enumeration", a0); }
  public static IntPtr new_BC_Enumeration() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Enumeration")); }
}

internal partial class JaltaTra_ExceptionPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static int BC_Exception_GetErrorCode(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Exception_GetErrorCode", a0)); }
  public static string BC_Exception_what(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Exception_what", a0)); }
  public static void delete_BC_Exception(HandleRef a0) { BcfCore.Call("delete_BC_Exception", a0); }
  public static IntPtr new_BC_Exception__SWIG_0() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Exception__SWIG_0")); }
  public static IntPtr new_BC_Exception__SWIG_1(uint a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Exception__SWIG_1", a0, a1)); }
  public static IntPtr new_BC_Exception__SWIG_2(int a0, string a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Exception__SWIG_2", a0, a1)); }
}

internal partial class JaltaTra_FeaturePINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static int BC_Feature_GetLimit(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Feature_GetLimit", a0)); }
  public static int BC_Feature_GetLimitType(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Feature_GetLimitType", a0)); }
  public static bool BC_Feature_IsActive(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Feature_IsActive", a0)); }
  public static void delete_BC_Feature(HandleRef a0) { BcfCore.Call("delete_BC_Feature", a0); }
  public static IntPtr new_BC_Feature() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Feature")); }
}

internal partial class JaltaTra_FieldPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static int BC_Field_GetFieldType(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Field_GetFieldType", a0)); }
  public static string BC_Field_GetLabel(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Field_GetLabel", a0)); }
  public static bool BC_Field_IsCustom(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Field_IsCustom", a0)); }
  public static bool BC_Field_IsEnabled(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Field_IsEnabled", a0)); }
  public static bool BC_Field_IsMandatory(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Field_IsMandatory", a0)); }
  public static void delete_BC_Field(HandleRef a0) { BcfCore.Call("delete_BC_Field", a0); }
  public static IntPtr new_BC_Field() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Field")); }
}

internal partial class JaltaTra_HelperPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static bool BC_BimSnippet_GetAttributeIsExternal(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_BimSnippet_GetAttributeIsExternal", a0)); }
  public static string BC_BimSnippet_GetAttributeSnippetType(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_BimSnippet_GetAttributeSnippetType", a0)); }
  public static string BC_BimSnippet_GetElementReference(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_BimSnippet_GetElementReference", a0)); }
  public static string BC_BimSnippet_GetElementReferenceSchema(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_BimSnippet_GetElementReferenceSchema", a0)); }
  public static void BC_BimSnippet_SetAttributeIsExternal(HandleRef a0, bool a1) { BcfCore.Call("BC_BimSnippet_SetAttributeIsExternal", a0, a1); }
  public static void BC_BimSnippet_SetAttributeSnippetType(HandleRef a0, string a1) { BcfCore.Call("BC_BimSnippet_SetAttributeSnippetType", a0, a1); }
  public static void BC_BimSnippet_SetElementReference(HandleRef a0, string a1) { BcfCore.Call("BC_BimSnippet_SetElementReference", a0, a1); }
  public static void BC_BimSnippet_SetElementReferenceSchema(HandleRef a0, string a1) { BcfCore.Call("BC_BimSnippet_SetElementReferenceSchema", a0, a1); }
  public static string BC_RelatedIssue_GetAttributeGuid(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_RelatedIssue_GetAttributeGuid", a0)); }
  public static void BC_RelatedIssue_SetAttributeGuid(HandleRef a0, string a1) { BcfCore.Call("BC_RelatedIssue_SetAttributeGuid", a0, a1); }
  public static void delete_BC_BimSnippet(HandleRef a0) { BcfCore.Call("delete_BC_BimSnippet", a0); }
  public static void delete_BC_RelatedIssue(HandleRef a0) { BcfCore.Call("delete_BC_RelatedIssue", a0); }
  public static IntPtr new_BC_BimSnippet() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_BimSnippet")); }
  public static IntPtr new_BC_RelatedIssue() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_RelatedIssue")); }
}

internal partial class JaltaTra_IssuePINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static bool BC_Approver_m_hasApproved_get(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Approver_m_hasApproved_get", a0)); }
  public static void BC_Approver_m_hasApproved_set(HandleRef a0, bool a1) { BcfCore.Call("BC_Approver_m_hasApproved_set", a0, a1); }
  public static IntPtr BC_Approver_m_pUser_get(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Approver_m_pUser_get", a0)); }
  public static void BC_Approver_m_pUser_set(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Approver_m_pUser_set", a0, a1); }
  public static int BC_ConflictsInfo_m_nrReported_get(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_ConflictsInfo_m_nrReported_get", a0)); }
  public static void BC_ConflictsInfo_m_nrReported_set(HandleRef a0, int a1) { BcfCore.Call("BC_ConflictsInfo_m_nrReported_set", a0, a1); }
  public static int BC_ConflictsInfo_m_nrResolved_get(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_ConflictsInfo_m_nrResolved_get", a0)); }
  public static void BC_ConflictsInfo_m_nrResolved_set(HandleRef a0, int a1) { BcfCore.Call("BC_ConflictsInfo_m_nrResolved_set", a0, a1); }
  public static void BC_Issue_AddFavoritesSet(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_AddFavoritesSet", a0, a1); }
  public static void BC_Issue_AddLabel(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_AddLabel", a0, a1); }
  public static void BC_Issue_AddNotifiedUser(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Issue_AddNotifiedUser", a0, a1); }
  public static void BC_Issue_AddNotifiedUserByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_AddNotifiedUserByIndex", a0, a1); }
  public static void BC_Issue_AddReferenceLink(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_AddReferenceLink", a0, a1); }
  public static bool BC_Issue_CanUserAccessThisIssue(HandleRef a0, HandleRef a1) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_CanUserAccessThisIssue", a0, a1)); }
  public static IntPtr BC_Issue_CreateIfcFile(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_CreateIfcFile", a0)); }
  public static IntPtr BC_Issue_GetActiveError(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetActiveError", a0)); }
  public static int BC_Issue_GetApprovalStatus(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Issue_GetApprovalStatus", a0)); }
  public static IntPtr BC_Issue_GetApproverByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetApproverByIndex", a0, a1)); }
  public static uint BC_Issue_GetArea(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetArea", a0)); }
  public static string BC_Issue_GetClientIssueId(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetClientIssueId", a0)); }
  public static IntPtr BC_Issue_GetCommentByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetCommentByIndex", a0, a1)); }
  public static IntPtr BC_Issue_GetConflictStatus(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetConflictStatus", a0)); }
  public static string BC_Issue_GetCreatedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetCreatedOn", a0)); }
  public static IntPtr BC_Issue_GetCreator(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetCreator", a0)); }
  public static uint BC_Issue_GetCreatorIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetCreatorIndex", a0)); }
  public static uint BC_Issue_GetCustomSelectFieldValueById(HandleRef a0, int a1) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetCustomSelectFieldValueById", a0, a1)); }
  public static string BC_Issue_GetCustomTextFieldValueById(HandleRef a0, int a1) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetCustomTextFieldValueById", a0, a1)); }
  public static uint BC_Issue_GetDeadlineStatus(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetDeadlineStatus", a0)); }
  public static string BC_Issue_GetDescription(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetDescription", a0)); }
  public static uint BC_Issue_GetEpochCreatedOn(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetEpochCreatedOn", a0)); }
  public static uint BC_Issue_GetEpochDeadline(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetEpochDeadline", a0)); }
  public static ulong BC_Issue_GetEpochMicroSecCreatedOn(HandleRef a0) { return BcfCore.Ret<ulong>(BcfCore.Call("BC_Issue_GetEpochMicroSecCreatedOn", a0)); }
  public static ulong BC_Issue_GetEpochMicroSecDeadline(HandleRef a0) { return BcfCore.Ret<ulong>(BcfCore.Call("BC_Issue_GetEpochMicroSecDeadline", a0)); }
  public static ulong BC_Issue_GetEpochMicroSecModifiedOn(HandleRef a0) { return BcfCore.Ret<ulong>(BcfCore.Call("BC_Issue_GetEpochMicroSecModifiedOn", a0)); }
  public static uint BC_Issue_GetEpochModifiedOn(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetEpochModifiedOn", a0)); }
  public static string BC_Issue_GetExtendedData(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetExtendedData", a0)); }
  public static uint BC_Issue_GetFavoritesSetByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetFavoritesSetByIndex", a0, a1)); }
  public static string BC_Issue_GetGuid(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetGuid", a0)); }
  public static string BC_Issue_GetISOCreatedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetISOCreatedOn", a0)); }
  public static string BC_Issue_GetISOModifiedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetISOModifiedOn", a0)); }
  public static IntPtr BC_Issue_GetIfcFileByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetIfcFileByIndex", a0, a1)); }
  public static int BC_Issue_GetIndex(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Issue_GetIndex", a0)); }
  public static IntPtr BC_Issue_GetIssueLocation(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetIssueLocation", a0)); }
  public static uint BC_Issue_GetIssueType(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetIssueType", a0)); }
  public static string BC_Issue_GetJaltaTraUrl(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetJaltaTraUrl", a0)); }
  public static uint BC_Issue_GetLabelByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetLabelByIndex", a0, a1)); }
  public static IntPtr BC_Issue_GetMessageByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetMessageByIndex", a0, a1)); }
  public static uint BC_Issue_GetMilestone(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetMilestone", a0)); }
  public static string BC_Issue_GetModifiedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetModifiedOn", a0)); }
  public static IntPtr BC_Issue_GetModifier(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetModifier", a0)); }
  public static uint BC_Issue_GetModifierIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetModifierIndex", a0)); }
  public static IntPtr BC_Issue_GetNotifiedUserByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetNotifiedUserByIndex", a0, a1)); }
  public static uint BC_Issue_GetNumberOfApprovers(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfApprovers", a0)); }
  public static uint BC_Issue_GetNumberOfComments(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfComments", a0)); }
  public static uint BC_Issue_GetNumberOfFavoritesSets(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfFavoritesSets", a0)); }
  public static uint BC_Issue_GetNumberOfIfcFiles(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfIfcFiles", a0)); }
  public static uint BC_Issue_GetNumberOfLabels(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfLabels", a0)); }
  public static uint BC_Issue_GetNumberOfMessages(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfMessages", a0)); }
  public static uint BC_Issue_GetNumberOfNotifiedUsers(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfNotifiedUsers", a0)); }
  public static uint BC_Issue_GetNumberOfReferenceLinks(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfReferenceLinks", a0)); }
  public static uint BC_Issue_GetNumberOfViewPoints(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetNumberOfViewPoints", a0)); }
  public static IntPtr BC_Issue_GetOwner(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetOwner", a0)); }
  public static uint BC_Issue_GetOwnerIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetOwnerIndex", a0)); }
  public static uint BC_Issue_GetPriority(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetPriority", a0)); }
  public static IntPtr BC_Issue_GetProject(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetProject", a0)); }
  public static string BC_Issue_GetReferenceLinkByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetReferenceLinkByIndex", a0, a1)); }
  public static uint BC_Issue_GetStatus(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetStatus", a0)); }
  public static string BC_Issue_GetTitle(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Issue_GetTitle", a0)); }
  public static IntPtr BC_Issue_GetViewPointByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_GetViewPointByIndex", a0, a1)); }
  public static uint BC_Issue_GetVisibility(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Issue_GetVisibility", a0)); }
  public static bool BC_Issue_HasActiveError(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasActiveError", a0)); }
  public static bool BC_Issue_HasChangedColdProperties(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasChangedColdProperties", a0)); }
  public static bool BC_Issue_HasChangedHotProperties(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasChangedHotProperties", a0)); }
  public static bool BC_Issue_HasChangedProperties(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasChangedProperties", a0)); }
  public static bool BC_Issue_HasChanges(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasChanges", a0)); }
  public static bool BC_Issue_HasCustomSelectField(HandleRef a0, int a1) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasCustomSelectField", a0, a1)); }
  public static bool BC_Issue_HasCustomTextField(HandleRef a0, int a1) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasCustomTextField", a0, a1)); }
  public static bool BC_Issue_HasIssueLocation(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasIssueLocation", a0)); }
  public static bool BC_Issue_HasOwner(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasOwner", a0)); }
  public static bool BC_Issue_HasUpdates(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HasUpdates", a0)); }
  public static bool BC_Issue_HaveToApprove(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_HaveToApprove", a0)); }
  public static bool BC_Issue_IsDeleted(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_IsDeleted", a0)); }
  public static bool BC_Issue_IsIncludedInPublish(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_IsIncludedInPublish", a0)); }
  public static bool BC_Issue_IsPublishActive(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_IsPublishActive", a0)); }
  public static bool BC_Issue_IsPublished(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Issue_IsPublished", a0)); }
  public static void BC_Issue_Refresh(HandleRef a0) { BcfCore.Call("BC_Issue_Refresh", a0); }
  public static void BC_Issue_RemoveAllApprovers(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveAllApprovers", a0); }
  public static void BC_Issue_RemoveAllFavoritesSets(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveAllFavoritesSets", a0); }
  public static void BC_Issue_RemoveAllIfcFiles(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveAllIfcFiles", a0); }
  public static void BC_Issue_RemoveAllLabels(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveAllLabels", a0); }
  public static void BC_Issue_RemoveAllNotifiedUsers(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveAllNotifiedUsers", a0); }
  public static void BC_Issue_RemoveAllReferenceLinks(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveAllReferenceLinks", a0); }
  public static void BC_Issue_RemoveApproverByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveApproverByIndex", a0, a1); }
  public static void BC_Issue_RemoveCommentByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveCommentByIndex", a0, a1); }
  public static void BC_Issue_RemoveFavoritesSet(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveFavoritesSet", a0, a1); }
  public static void BC_Issue_RemoveFavoritesSetByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveFavoritesSetByIndex", a0, a1); }
  public static void BC_Issue_RemoveIfcFileByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveIfcFileByIndex", a0, a1); }
  public static void BC_Issue_RemoveLabel(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveLabel", a0, a1); }
  public static void BC_Issue_RemoveLabelByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveLabelByIndex", a0, a1); }
  public static void BC_Issue_RemoveNotifiedUserByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveNotifiedUserByIndex", a0, a1); }
  public static void BC_Issue_RemoveOwner(HandleRef a0) { BcfCore.Call("BC_Issue_RemoveOwner", a0); }
  public static void BC_Issue_RemoveReferenceLink(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_RemoveReferenceLink", a0, a1); }
  public static void BC_Issue_RemoveReferenceLinkByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_RemoveReferenceLinkByIndex", a0, a1); }
  public static IntPtr BC_Issue_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Issue_SWIGUpcast", a0)); }
  public static void BC_Issue_SetArea(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetArea", a0, a1); }
  public static void BC_Issue_SetClientIssueId(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetClientIssueId", a0, a1); }
  public static void BC_Issue_SetCreatedOn(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetCreatedOn", a0, a1); }
  public static void BC_Issue_SetCreator(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Issue_SetCreator", a0, a1); }
  public static void BC_Issue_SetCreatorByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetCreatorByIndex", a0, a1); }
  public static void BC_Issue_SetCustomSelectFieldValueById(HandleRef a0, int a1, uint a2) { BcfCore.Call("BC_Issue_SetCustomSelectFieldValueById", a0, a1, a2); }
  public static void BC_Issue_SetCustomTextFieldValueById(HandleRef a0, int a1, string a2) { BcfCore.Call("BC_Issue_SetCustomTextFieldValueById", a0, a1, a2); }
  public static void BC_Issue_SetDeadline(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetDeadline", a0, a1); }
  public static void BC_Issue_SetDescription(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetDescription", a0, a1); }
  public static void BC_Issue_SetEpochCreatedOn(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetEpochCreatedOn", a0, a1); }
  public static void BC_Issue_SetEpochDeadline(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetEpochDeadline", a0, a1); }
  public static void BC_Issue_SetEpochModifiedOn(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetEpochModifiedOn", a0, a1); }
  public static void BC_Issue_SetExtendedData(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetExtendedData", a0, a1); }
  public static void BC_Issue_SetIssueLocation(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Issue_SetIssueLocation", a0, a1); }
  public static void BC_Issue_SetIssueType(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetIssueType", a0, a1); }
  public static void BC_Issue_SetMilestone(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetMilestone", a0, a1); }
  public static void BC_Issue_SetModifiedOn(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetModifiedOn", a0, a1); }
  public static void BC_Issue_SetOwner(HandleRef a0, HandleRef a1) { BcfCore.Call("BC_Issue_SetOwner", a0, a1); }
  public static void BC_Issue_SetOwnerByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetOwnerByIndex", a0, a1); }
  public static void BC_Issue_SetPriority(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetPriority", a0, a1); }
  public static void BC_Issue_SetStatus(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetStatus", a0, a1); }
  public static void BC_Issue_SetTitle(HandleRef a0, string a1) { BcfCore.Call("BC_Issue_SetTitle", a0, a1); }
  public static void BC_Issue_SetVisibility(HandleRef a0, uint a1) { BcfCore.Call("BC_Issue_SetVisibility", a0, a1); }
  public static void BC_Issue_WaitForPublishToFinish(HandleRef a0) { BcfCore.Call("BC_Issue_WaitForPublishToFinish", a0); }
  public static void delete_BC_Approver(HandleRef a0) { BcfCore.Call("delete_BC_Approver", a0); }
  public static void delete_BC_ConflictsInfo(HandleRef a0) { BcfCore.Call("delete_BC_ConflictsInfo", a0); }
  public static void delete_BC_Issue(HandleRef a0) { BcfCore.Call("delete_BC_Issue", a0); }
  public static IntPtr new_BC_Approver() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Approver")); }
  public static IntPtr new_BC_ConflictsInfo() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_ConflictsInfo")); }
  public static IntPtr new_BC_Issue() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Issue")); }
}

internal partial class JaltaTra_ProjectManagerPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static int BC_Message_GetCode(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_Message_GetCode", a0)); }
  public static string BC_Message_GetText(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Message_GetText", a0)); }
  public static void BC_ProjectManager_ClearProxy(HandleRef a0) { BcfCore.Call("BC_ProjectManager_ClearProxy", a0); }
  public static void BC_ProjectManager_ConnectCancel(HandleRef a0) { BcfCore.Call("BC_ProjectManager_ConnectCancel", a0); }
  public static void BC_ProjectManager_ConnectFinalize(HandleRef a0) { BcfCore.Call("BC_ProjectManager_ConnectFinalize", a0); }
  public static string BC_ProjectManager_ConnectGetSessionId(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_ConnectGetSessionId", a0)); }
  public static bool BC_ProjectManager_ConnectIsInteractionPhaseDone(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_ProjectManager_ConnectIsInteractionPhaseDone", a0)); }
  public static bool BC_ProjectManager_ConnectStartAuthentication(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_ProjectManager_ConnectStartAuthentication", a0)); }
  public static void BC_ProjectManager_ForceProxy(HandleRef a0, string a1, uint a2, string a3, string a4) { BcfCore.Call("BC_ProjectManager_ForceProxy", a0, a1, a2, a3, a4); }
  public static string BC_ProjectManager_GetAPIVersionString(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetAPIVersionString", a0)); }
  public static string BC_ProjectManager_GetAddOnDownloadUrl(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetAddOnDownloadUrl", a0)); }
  public static string BC_ProjectManager_GetAvailableAddOnVersion(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetAvailableAddOnVersion", a0)); }
  public static int BC_ProjectManager_GetConnectedMode(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_ProjectManager_GetConnectedMode", a0)); }
  public static string BC_ProjectManager_GetDBVersionString(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetDBVersionString", a0)); }
  public static IntPtr BC_ProjectManager_GetFeatureById(HandleRef a0, int a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ProjectManager_GetFeatureById", a0, a1)); }
  public static string BC_ProjectManager_GetMessageByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetMessageByIndex", a0, a1)); }
  public static uint BC_ProjectManager_GetNumberOfMessages(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ProjectManager_GetNumberOfMessages", a0)); }
  public static uint BC_ProjectManager_GetNumberOfProjects(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ProjectManager_GetNumberOfProjects", a0)); }
  public static IntPtr BC_ProjectManager_GetProjectByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_ProjectManager_GetProjectByIndex", a0, a1)); }
  public static string BC_ProjectManager_GetRefreshToken(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetRefreshToken", a0)); }
  public static uint BC_ProjectManager_GetTimestampFormatMode(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ProjectManager_GetTimestampFormatMode", a0)); }
  public static string BC_ProjectManager_GetTimestampFormatString(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetTimestampFormatString", a0)); }
  public static uint BC_ProjectManager_GetVersionCheckStatus(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_ProjectManager_GetVersionCheckStatus", a0)); }
  public static string BC_ProjectManager_GetWSVersionString(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_ProjectManager_GetWSVersionString", a0)); }
  public static bool BC_ProjectManager_HasFeature(HandleRef a0, int a1) { return BcfCore.Ret<bool>(BcfCore.Call("BC_ProjectManager_HasFeature", a0, a1)); }
  public static bool BC_ProjectManager_IsPublishActive(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_ProjectManager_IsPublishActive", a0)); }
  public static void BC_ProjectManager_SetConnectData__SWIG_0(HandleRef a0, string a1, int a2) { BcfCore.Call("BC_ProjectManager_SetConnectData__SWIG_0", a0, a1, a2); }
  public static void BC_ProjectManager_SetConnectData__SWIG_1(HandleRef a0, string a1, int a2, int a3, int a4) { BcfCore.Call("BC_ProjectManager_SetConnectData__SWIG_1", a0, a1, a2, a3, a4); }
  public static void BC_ProjectManager_SetIssueSelectionFilter(HandleRef a0, bool a1, bool a2, bool a3, bool a4) { BcfCore.Call("BC_ProjectManager_SetIssueSelectionFilter", a0, a1, a2, a3, a4); }
  public static void BC_ProjectManager_SetProxy(HandleRef a0, string a1, uint a2, string a3, string a4) { BcfCore.Call("BC_ProjectManager_SetProxy", a0, a1, a2, a3, a4); }
  public static void BC_ProjectManager_SetTimestampFormat__SWIG_0(HandleRef a0, uint a1, string a2) { BcfCore.Call("BC_ProjectManager_SetTimestampFormat__SWIG_0", a0, a1, a2); }
  public static void BC_ProjectManager_SetTimestampFormat__SWIG_1(HandleRef a0, uint a1) { BcfCore.Call("BC_ProjectManager_SetTimestampFormat__SWIG_1", a0, a1); }
  public static void BC_ProjectManager_StartGetAvailableAddOnVersion(HandleRef a0) { BcfCore.Call("BC_ProjectManager_StartGetAvailableAddOnVersion", a0); }
  public static void BC_ProjectManager_ToggleUniformLogin(HandleRef a0) { BcfCore.Call("BC_ProjectManager_ToggleUniformLogin", a0); }
  public static void BC_ProjectManager_WaitForPublishToFinish(HandleRef a0) { BcfCore.Call("BC_ProjectManager_WaitForPublishToFinish", a0); }
  public static IntPtr BC_Project_GetActiveError(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_GetActiveError", a0)); }
  public static IntPtr BC_Project_GetAreaResponsibleUserByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_GetAreaResponsibleUserByIndex", a0, a1)); }
  public static IntPtr BC_Project_GetAuthor(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_GetAuthor", a0)); }
  public static uint BC_Project_GetDefaultIssuePriorityIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Project_GetDefaultIssuePriorityIndex", a0)); }
  public static uint BC_Project_GetDefaultIssueTypeIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Project_GetDefaultIssueTypeIndex", a0)); }
  public static string BC_Project_GetId(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Project_GetId", a0)); }
  public static IntPtr BC_Project_GetIssueByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_GetIssueByIndex", a0, a1)); }
  public static uint BC_Project_GetNumberOfIssues(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Project_GetNumberOfIssues", a0)); }
  public static uint BC_Project_GetNumberOfUsers(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_Project_GetNumberOfUsers", a0)); }
  public static IntPtr BC_Project_GetResponsibleUser(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_GetResponsibleUser", a0)); }
  public static string BC_Project_GetTitle(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_Project_GetTitle", a0)); }
  public static IntPtr BC_Project_GetUserByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_GetUserByIndex", a0, a1)); }
  public static bool BC_Project_HasActiveError(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Project_HasActiveError", a0)); }
  public static bool BC_Project_HasAreaResponsibleUserByIndex(HandleRef a0, uint a1) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Project_HasAreaResponsibleUserByIndex", a0, a1)); }
  public static bool BC_Project_HasResponsibleUser(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Project_HasResponsibleUser", a0)); }
  public static bool BC_Project_IsUnassignedIssueAllowed(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_Project_IsUnassignedIssueAllowed", a0)); }
  public static void BC_Project_RemoveIssueByIndex(HandleRef a0, uint a1) { BcfCore.Call("BC_Project_RemoveIssueByIndex", a0, a1); }
  public static IntPtr BC_Project_SWIGUpcast(IntPtr a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_Project_SWIGUpcast", a0)); }
  public static void delete_BC_IfcFile(HandleRef a0) { BcfCore.Call("delete_BC_IfcFile", a0); }
  public static void delete_BC_Message(HandleRef a0) { BcfCore.Call("delete_BC_Message", a0); }
  public static void delete_BC_Project(HandleRef a0) { BcfCore.Call("delete_BC_Project", a0); }
  public static void delete_BC_ProjectManager(HandleRef a0) { BcfCore.Call("delete_BC_ProjectManager", a0); }
  public static IntPtr new_BC_IfcFile() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_IfcFile")); }
  public static IntPtr new_BC_Message() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Message")); }
  public static IntPtr new_BC_Project() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_Project")); }
  public static IntPtr new_BC_ProjectManager() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_ProjectManager")); }
}

internal partial class JaltaTra_SynchronizationObjectPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static IntPtr BC_SynchronizationObject_GetCreator(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_SynchronizationObject_GetCreator", a0)); }
  public static uint BC_SynchronizationObject_GetCreatorIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_SynchronizationObject_GetCreatorIndex", a0)); }
  public static string BC_SynchronizationObject_GetData(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_SynchronizationObject_GetData", a0)); }
  public static ulong BC_SynchronizationObject_GetEpochMicroSecCreatedOn(HandleRef a0) { return BcfCore.Ret<ulong>(BcfCore.Call("BC_SynchronizationObject_GetEpochMicroSecCreatedOn", a0)); }
  public static string BC_SynchronizationObject_GetISOCreatedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_SynchronizationObject_GetISOCreatedOn", a0)); }
  public static string BC_SynchronizationObject_GetISOModifiedOn(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_SynchronizationObject_GetISOModifiedOn", a0)); }
  public static IntPtr BC_SynchronizationObject_GetModifier(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_SynchronizationObject_GetModifier", a0)); }
  public static uint BC_SynchronizationObject_GetModifierIndex(HandleRef a0) { return BcfCore.Ret<uint>(BcfCore.Call("BC_SynchronizationObject_GetModifierIndex", a0)); }
  public static void BC_SynchronizationObject_SetData(HandleRef a0, string a1) { BcfCore.Call("BC_SynchronizationObject_SetData", a0, a1); }
  public static void delete_BC_SynchronizationObject(HandleRef a0) { BcfCore.Call("delete_BC_SynchronizationObject", a0); }
  public static IntPtr new_BC_SynchronizationObject() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_SynchronizationObject")); }
}

internal partial class JaltaTra_UserPINVOKE {
  public class SWIGPendingException { public static bool Pending => BcfCore.Pending; public static Exception Retrieve() => BcfCore.Retrieve(); }
  public static bool BC_User_CanBeNotified(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_User_CanBeNotified", a0)); }
  public static bool BC_User_CanBecomeApprover(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_User_CanBecomeApprover", a0)); }
  public static bool BC_User_CanBecomeOwner(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_User_CanBecomeOwner", a0)); }
  public static IntPtr BC_User_GetAvatar(HandleRef a0) { return BcfCore.Ret<IntPtr>(BcfCore.Call("BC_User_GetAvatar", a0)); }
  public static string BC_User_GetCompany(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetCompany", a0)); }
  public static string BC_User_GetEmail(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetEmail", a0)); }
  public static string BC_User_GetFirstName(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetFirstName", a0)); }
  public static string BC_User_GetGuid(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetGuid", a0)); }
  public static string BC_User_GetInitials(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetInitials", a0)); }
  public static string BC_User_GetLastName(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetLastName", a0)); }
  public static string BC_User_GetName(HandleRef a0) { return BcfCore.Ret<string>(BcfCore.Call("BC_User_GetName", a0)); }
  public static int BC_User_GetRole(HandleRef a0) { return BcfCore.Ret<int>(BcfCore.Call("BC_User_GetRole", a0)); }
  public static bool BC_User_IsDeleted(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_User_IsDeleted", a0)); }
  public static bool BC_User_IsProjectLeader(HandleRef a0) { return BcfCore.Ret<bool>(BcfCore.Call("BC_User_IsProjectLeader", a0)); }
  public static void delete_BC_User(HandleRef a0) { BcfCore.Call("delete_BC_User", a0); }
  public static IntPtr new_BC_User() { return BcfCore.Ret<IntPtr>(BcfCore.Call("new_BC_User")); }
}
