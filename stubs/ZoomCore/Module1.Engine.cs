// Stands in for the native viewer core's engine functions that the bridge's views call through
// Module1 (clash rules and rule sets, property values, rule conditions, smart views, property
// dropdowns, the conflict toolbar, event listeners, entity tables, licence and progress blocks).
// Each native object keeps what is set on it, and the getters read that back; the conflict
// toolbar's commands go to the clash engine of ClashNatives.cs.
using System.Collections.Generic;

internal unsafe partial class Module1
{
	private static Dictionary<string, object> Fields(void* nativeObject) => NativeHeap.Fields(nativeObject);

	private static T Field<T>(void* nativeObject, string name, T fallback = default)
	{
		return Fields(nativeObject).TryGetValue(name, out object v) && v is T t ? t : fallback;
	}

	private static void SetField(void* nativeObject, string name, object value) => Fields(nativeObject)[name] = value;

	// ---- clash rules -------------------------------------------------------------------------

	internal static bool ClashRule_IsPointClashTypeEnabled(Zoom.ClashRule* rule) => Field<bool>(rule, "Point");

	internal static bool ClashRule_IsSurfaceClashTypeEnabled(Zoom.ClashRule* rule) => Field<bool>(rule, "Surface");

	internal static bool ClashRule_IsVolumeClashTypeEnabled(Zoom.ClashRule* rule) => Field<bool>(rule, "Volume");

	/// <summary>A hard clash is a point, surface or volume clash, so all three follow it.</summary>
	internal static void ClashRule_SetIsHardTypeEnabled(Zoom.ClashRule* rule, bool enabled)
	{
		SetField(rule, "Point", enabled);
		SetField(rule, "Surface", enabled);
		SetField(rule, "Volume", enabled);
	}

	internal static void ClashRule_SetIsDuplicateTypeEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "Duplicate", enabled);

	internal static void ClashRule_SetIsDistanceTypeEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "Distance", enabled);

	internal static void ClashRule_SetMinimumDistanceValue(Zoom.ClashRule* rule, double metres) => SetField(rule, "MinimumDistance", metres);

	internal static void ClashRule_SetIsVolumetricToleranceEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "VolumetricTolerance", enabled);

	internal static void ClashRule_SetIsPenetrationDepthEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "PenetrationDepth", enabled);

	internal static void ClashRule_SetIgnoreClashesComponentsWithinTheSameModelIsEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "IgnoreSameModel", enabled);

	internal static void ClashRule_SetIgnoreClashesComponentsWithinTheSameSystemIsEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "IgnoreSameSystem", enabled);

	internal static void ClashRule_SetIgnoreClashesSubpartsOfTheSameComponentIsEnabled(Zoom.ClashRule* rule, bool enabled) => SetField(rule, "IgnoreSubparts", enabled);

	internal static void ClashRuleSet_SetName(Zoom.ClashRuleSet* ruleSet, std.WideString* name) => SetField(ruleSet, "Name", NativeString.ReadWide(name));

	internal static void ClashRuleSet_SetDesc(Zoom.ClashRuleSet* ruleSet, std.WideString* desc) => SetField(ruleSet, "Description", NativeString.ReadWide(desc));

	/// <summary>Destroys a clash rule set.</summary>
	internal static void xxb(Zoom.ClashRuleSet* ruleSet) => NativeHeap.Drop(ruleSet);

	/// <summary>Destroys a conflict rule's results.</summary>
	internal static void xlq(Viewer.ConflictRuleResults* results) => NativeHeap.Drop(results);

	// ---- property values (80 bytes: a string value in place at 0, the rest kept here) ---------

	private sealed class PropertyValueState
	{
		public PropertyValueType Type;
		public object Value;
		public StateValue State;
	}

	private static PropertyValue* ConstructValue(PropertyValue* value, PropertyValueType type, object v, StateValue state)
	{
		NativeHeap.Set(value, new PropertyValueState { Type = type, Value = v, State = state });
		NativeString.InitWide(value, type == PropertyValueType.STRING ? (string)v : "");
		return value;
	}

	internal static PropertyValue* PropertyValue_Construct(PropertyValue* value, LogicalValue logical, StateValue state) => ConstructValue(value, PropertyValueType.BOOL, logical, state);

	internal static PropertyValue* PropertyValue_Construct(PropertyValue* value, bool b, StateValue state) => ConstructValue(value, PropertyValueType.BOOL, b, state);

	internal static PropertyValue* PropertyValue_Construct(PropertyValue* value, double d, StateValue state) => ConstructValue(value, PropertyValueType.DOUBLE, d, state);

	internal static PropertyValue* PropertyValue_Construct(PropertyValue* value, std.WideString* s, StateValue state) => ConstructValue(value, PropertyValueType.STRING, NativeString.ReadWide(s), state);

	/// <summary>Copy-constructs a property value.</summary>
	internal static PropertyValue* PropertyValue_Construct(PropertyValue* value, PropertyValue* source)
	{
		NativeHeap.TryGet(source, out PropertyValueState s);
		return ConstructValue(value, s?.Type ?? PropertyValueType.NONE, s?.Value, s?.State ?? StateValue.Undefined);
	}

	internal static PropertyValue* xlp(PropertyValue* value, PropertyValue* source) => PropertyValue_Construct(value, source);

	internal static void PropertyValue_Dispose(PropertyValue* value)
	{
		NativeString.DestroyWide(value);
		NativeHeap.Drop(value);
	}

	internal static void xlo(PropertyValue* value) => PropertyValue_Dispose(value);

	internal static std.WideString* PropertyValue_GetStringValue(PropertyValue* value) => (std.WideString*)value;

	/// <summary>The index a unique property attribute was registered under.</summary>
	internal static ulong GetUniquePropertyAttributesId(Viewer.UniquePropertyAttributes* attributes) => (ulong)Field<int>(attributes, "Index");

	internal static void DisposeMessageBox(CommonMessageBox* messageBox) => NativeHeap.Drop(messageBox);

	internal static void DisposePropertyQueryTreeNode(Zoom.PropertyQueryTreeNode* node) => NativeHeap.Drop(node);

	internal static void PropertyAttributes_Dispose(PropertyAttributes* attributes) => NativeHeap.Drop(attributes);

	internal static void SmartRule_Dispose(SmartRule* rule) => NativeHeap.Drop(rule);

	// ---- rule conditions (144 bytes: the condition type at 0, its value at 8) ----------------

	private static PropertyValue* ConditionValue(RuleCondition* condition) => (PropertyValue*)((byte*)condition + 8);

	internal static RuleCondition* RuleCondition_Construct(RuleCondition* condition, ConditionType type, LogicalValue value)
	{
		*(ConditionType*)condition = type;
		PropertyValue_Construct(ConditionValue(condition), value, StateValue.Defined);
		return condition;
	}

	internal static RuleCondition* RuleCondition_Construct(RuleCondition* condition, ConditionType type, bool value)
	{
		*(ConditionType*)condition = type;
		PropertyValue_Construct(ConditionValue(condition), value, StateValue.Defined);
		return condition;
	}

	internal static RuleCondition* RuleCondition_Construct(RuleCondition* condition, ConditionType type, double value)
	{
		*(ConditionType*)condition = type;
		PropertyValue_Construct(ConditionValue(condition), value, StateValue.Defined);
		return condition;
	}

	internal static RuleCondition* RuleCondition_Construct(RuleCondition* condition, ConditionType type, std.WideString* value)
	{
		*(ConditionType*)condition = type;
		PropertyValue_Construct(ConditionValue(condition), value, StateValue.Defined);
		return condition;
	}

	/// <summary>Copy-constructs a condition from the one whose type field is at source.</summary>
	internal static RuleCondition* RuleCondition_Construct(RuleCondition* condition, ConditionType* source)
	{
		*(ConditionType*)condition = *source;
		PropertyValue_Construct(ConditionValue(condition), ConditionValue((RuleCondition*)source));
		return condition;
	}

	internal static PropertyValue* RuleCondition_GetValue(RuleCondition* condition) => ConditionValue(condition);

	/// <summary>Only the conditions that test existence or a truth value take no value.</summary>
	internal static bool RuleCondition_ValueNeeded(RuleCondition* condition)
	{
		switch (*(ConditionType*)condition)
		{
			case ConditionType.Exists:
			case ConditionType.Not_Exists:
			case ConditionType.Does_NOT_Exist:
			case ConditionType.True_Or_False:
			case ConditionType.Is_True:
			case ConditionType.Is_False:
			case ConditionType.Bool_Has_Value:
				return false;
			default:
				return true;
		}
	}

	internal static void RuleCondition_Dispose(RuleCondition* condition) => PropertyValue_Dispose(ConditionValue(condition));

	// ---- smart views -------------------------------------------------------------------------

	/// <summary>The GUID string of a smart view or set, kept in a string block of its own.</summary>
	private static std.WideString* GuidString(void* nativeObject)
	{
		if (!Fields(nativeObject).TryGetValue("Guid", out object guid))
			Fields(nativeObject)["Guid"] = guid = (long)NativeHeap.Alloc(32);
		return (std.WideString*)(long)guid;
	}

	internal static std.WideString* GetSmartViewGuid(SmartView* view) => GuidString(view);

	internal static std.WideString* GetSmartViewSetGuid(SmartViewSet* set) => GuidString(set);

	/// <summary>A view is enabled unless it was marked as needing the Pro mode and that is off.</summary>
	internal static bool IsSmartViewEnabled(SmartView* view, bool inProMode) => inProMode || !Field<bool>(view, "ProOnly");

	// ---- property dropdowns ------------------------------------------------------------------

	/// <summary>The dropdown items cached for a type filter: a native vector of item pointers.</summary>
	internal static std.NativePropertyVector* LoadDropdownItems(DropdownCache* cache, int typeFilter, Zoom.TypePropertyMap* typePropertyMap, bool includeAttributes)
	{
		if (cache == null)
			return null;
		string key = "Items" + typeFilter;
		if (!Fields(cache).TryGetValue(key, out object vector))
			Fields(cache)[key] = vector = (long)NativeHeap.Alloc(24);
		return (std.NativePropertyVector*)(long)vector;
	}

	internal static int GetDropdownItemIndex(Zoom.IPropertyDropdownItem* item) => Zoom.PropertiesDropdownGroup.get_Index(item);

	internal static int GetIndex(Zoom.IPropertyDropdownItem* item) => Zoom.PropertiesDropdownGroup.get_Index(item);

	// ---- conflict rules and toolbar ----------------------------------------------------------

	/// <summary>Rules can be dragged once there are any.</summary>
	internal static bool ConflictRulesViewOnDragStarting(Zoom.Conflicts.ViewModel.ConflictRulesViewModel* viewModel) => Field<int>(viewModel, "Rules") > 0;

	// The toolbar's commands and their CanExecute go to the clash engine (ClashNatives.cs).
	/// <summary>Run.</summary>
	internal static void ConflictToolbarViewOnRunButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarRun(viewModel);

	/// <summary>Edit.</summary>
	internal static void ConflictToolbarViewOnEditButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarEdit(viewModel, false);

	/// <summary>Show specification.</summary>
	internal static void ConflictToolbarViewOnShowSpecificationButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarEdit(viewModel, true);

	/// <summary>Add a rule.</summary>
	internal static void ConflictToolbarViewOnAddButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarAdd(viewModel);

	/// <summary>Remove a rule.</summary>
	internal static void ConflictToolbarViewOnRemoveButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarRemove(viewModel);

	/// <summary>Import.</summary>
	internal static void ConflictToolbarViewOnImportButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarImport(viewModel);

	/// <summary>Export.</summary>
	internal static void ConflictToolbarViewOnExportButtonClicked(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarExport(viewModel);

	// CanExecute of Run, Edit, Show specification, Add, Remove, Import, Export.
	internal static bool ConflictToolbarViewCanRun(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarCan(viewModel, "Run");

	internal static bool ConflictToolbarViewCanEdit(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarCan(viewModel, "Edit");

	internal static bool ConflictToolbarViewCanShowSpecification(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarCan(viewModel, "Edit");

	internal static bool ConflictToolbarViewCanAdd(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => true;

	internal static bool ConflictToolbarViewCanRemove(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarCan(viewModel, "Remove");

	internal static bool ConflictToolbarViewCanImport(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => true;

	internal static bool ConflictToolbarViewCanExport(Zoom.Conflicts.ViewModel.ConflictToolbarViewModel* viewModel) => ClashToolbarCan(viewModel, "Export");

	// ---- event listeners ---------------------------------------------------------------------

	/// <summary>The listeners of a native event: monitor token to the callback it raises.</summary>
	private static readonly Dictionary<System.IntPtr, Dictionary<long, System.Delegate>> _listeners = new Dictionary<System.IntPtr, Dictionary<long, System.Delegate>>();

	private static Dictionary<long, System.Delegate> Listeners(void* nativeEvent)
	{
		lock (_listeners)
		{
			if (!_listeners.TryGetValue((System.IntPtr)nativeEvent, out var listeners))
				_listeners[(System.IntPtr)nativeEvent] = listeners = new Dictionary<long, System.Delegate>();
			return listeners;
		}
	}

	private static void Attach(void* nativeEvent, void* monitor, System.Delegate callback)
	{
		NativeHeap.Items(nativeEvent).Add((long)monitor);
		Listeners(nativeEvent)[(long)monitor] = callback;
	}

	private static void Detach(void* nativeEvent, void* monitor)
	{
		NativeHeap.Items(nativeEvent).Remove((long)monitor);
		Listeners(nativeEvent).Remove((long)monitor);
	}

	/// <summary>Raises a native event: every attached listener's callback is called with the arguments.</summary>
	internal static void RaiseNativeEvent(void* nativeEvent, params object[] arguments)
	{
		foreach (System.Delegate callback in new List<System.Delegate>(Listeners(nativeEvent).Values))
			callback.DynamicInvoke(arguments);
	}

	internal static void AttachValueEventMonitor(Viewer.Events.NativeValueEvent* nativeEvent, void* monitor, System.Delegate callback) => Attach(nativeEvent, monitor, callback);

	internal static void AttachVoidEventMonitor(Viewer.Events.NativeVoidEvent* nativeEvent, void* monitor, System.Delegate callback) => Attach(nativeEvent, monitor, callback);

	internal static void AttachChangeMonitor(Viewer.Events.NativeEventHandler2* nativeEvent, void* monitor, System.Delegate callback) => Attach(nativeEvent, monitor, callback);

	internal static void AttachProStatusChangedListener(Viewer.Events.NativeEventHandler* nativeEvent, void* monitor, System.Delegate callback) => Attach(nativeEvent, monitor, callback);

	internal static void DetachValueEventMonitor(Viewer.Events.NativeValueEvent* nativeEvent, void* monitor) => Detach(nativeEvent, monitor);

	internal static void DetachVoidEventMonitor(Viewer.Events.NativeVoidEvent* nativeEvent, void* monitor) => Detach(nativeEvent, monitor);

	internal static void DetachProStatusChangedListener(Viewer.Events.NativeEventHandler* nativeEvent, void* monitor) => Detach(nativeEvent, monitor);

	internal static void DetachChangeMonitor(Viewer.Events.NativeEventHandler2* nativeEvent, void* monitor) => Detach(nativeEvent, monitor);

	// ---- entity tables -----------------------------------------------------------------------

	internal static std.NativeEntityTable* ConstructEntityTable(std.NativeEntityTable* table)
	{
		NativeHeap.Items(table).Clear();
		return table;
	}

	internal static void ClearEntityTable(std.NativeEntityBase* table) => NativeHeap.Items(table).Clear();

	internal static void DestroyEntityTable(std.NativeEntityBase* table) => NativeHeap.Drop(table);

	// ---- plain blocks copied and destroyed as a whole (licence data, licence connection
	// components, progress event arguments) ---------------------------------------------------

	internal static void acmi(void* target, void* source) => NativeHeap.CopyState(target, source);

	internal static void vuh(void* target) => NativeHeap.Drop(target);

	internal static void acmh(void* target, void* source) => NativeHeap.CopyState(target, source);

	internal static void vug(void* target) => NativeHeap.Drop(target);

	internal static void ProgressEventArgsCopyFrom(void* target, void* source) => NativeHeap.CopyState(target, source);

	internal static void ProgressEventArgsDestroy(void* target) => NativeHeap.Drop(target);

	/// <summary>The name and the property set of a property identifier, kept in place.</summary>
	internal static std.WideString* xmm(Viewer.PropertyIdentifier* identifier) => (std.WideString*)identifier;

	internal static std.WideString* xmn(Viewer.PropertyIdentifier* identifier) => (std.WideString*)((byte*)identifier + 32);

	internal static void wdr(std.ViewerAdapterSlot* slot, IViewerView* view) => *(IViewerView**)slot = view;
}
