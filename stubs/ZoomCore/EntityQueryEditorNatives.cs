// Stands in for the native viewer core's smart view rule members that the entity query editor
// reaches through pointers (the rules of a smart view, each rule's type, property, operator, value,
// action and colour, the name and query text, and the value kind and unit of a dropdown property).
// Each reads or records the state kept for the object's address; nothing is computed by an engine.
using System.Collections.Generic;

public unsafe partial struct SmartView
{
	/// <summary>Rule blocks are 416 bytes, as ManagedSmartRule frees them.</summary>
	private const ulong RuleSize = 416;

	public uint RuleCount() => (uint)NativeHeap.Items(Self()).Count;

	/// <summary>Inserts a new empty rule at the index (at the end when past it).</summary>
	public SmartRule* InsertRule(int index)
	{
		List<long> rules = NativeHeap.Items(Self());
		var rule = (SmartRule*)NativeHeap.Alloc(RuleSize);
		rules.Insert(System.Math.Min(System.Math.Max(index, 0), rules.Count), (long)rule);
		return rule;
	}

	public void RemoveRule(int index)
	{
		List<long> rules = NativeHeap.Items(Self());
		if (index < 0 || index >= rules.Count)
			return;
		NativeHeap.Drop((void*)rules[index]);
		rules.RemoveAt(index);
	}

	/// <summary>Moves a rule so that it ends at the new index.</summary>
	public void MoveRule(int from, int to)
	{
		List<long> rules = NativeHeap.Items(Self());
		if (from < 0 || from >= rules.Count || to < 0 || to >= rules.Count || from == to)
			return;
		long rule = rules[from];
		rules.RemoveAt(from);
		rules.Insert(to, rule);
	}

	public void SetName(string name) => NativeString.AssignWide(Name(), name);

	public void SetQuery(string query) => NativeString.AssignWide(Query(), query);
}

public unsafe partial struct SmartRule
{
	private Dictionary<string, object> Fields()
	{
		fixed (SmartRule* self = &this)
			return NativeHeap.Fields(self);
	}

	private int Get(string name) => Fields().TryGetValue(name, out object v) ? (int)v : -1;

	public void SetObjectType(Viewer.IfcObjectType type) => Fields()["ObjectType"] = type;

	public int Property() => Get("Property");

	public string PropertyName() => Fields().TryGetValue("PropertyName", out object v) ? (string)v : string.Empty;

	public void SetProperty(int property, string name)
	{
		Fields()["Property"] = property;
		Fields()["PropertyName"] = name;
	}

	public int Condition() => Get("Condition");

	public ConditionType ConditionType() => Fields().TryGetValue("ConditionType", out object v) ? (ConditionType)v : global::ConditionType.Not_Exists;

	public void SetCondition(int condition, ConditionType type)
	{
		Fields()["Condition"] = condition;
		Fields()["ConditionType"] = type;
	}

	public string Value() => Fields().TryGetValue("Value", out object v) ? (string)v : string.Empty;

	public void SetValue(string value) => Fields()["Value"] = value;

	public int Action() => Get("Action");

	public void SetAction(int action) => Fields()["Action"] = action;

	/// <summary>The rule's colour as ARGB; white until set.</summary>
	public int Color() => Fields().TryGetValue("Color", out object v) ? (int)v : -1;

	public void SetColor(int argb) => Fields()["Color"] = argb;

	public string QueryValue() => Fields().TryGetValue("QueryValue", out object v) ? (string)v : string.Empty;

	public void SetQueryValue(string value) => Fields()["QueryValue"] = value;

	/// <summary>Copies everything recorded for the other rule onto this one.</summary>
	public void CopyFrom(SmartRule* source)
	{
		Dictionary<string, object> fields = Fields();
		foreach (KeyValuePair<string, object> field in NativeHeap.Fields(source))
			fields[field.Key] = field.Value;
	}
}

namespace Zoom
{
	public unsafe partial struct PropertyDropdownItem
	{
		/// <summary>The kind of value the property holds, as recorded (text unless told otherwise).</summary>
		public static PropertyValueType get_ValueType(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("ValueType", out object v) ? (PropertyValueType)v : PropertyValueType.STRING;

		public static ViewerAttribute get_Attribute(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("Attribute", out object v) ? (ViewerAttribute)v : ViewerAttribute.STRING;

		/// <summary>The unit kind (a Unit value) of a measured property, or -1.</summary>
		public static int get_Unit(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("Unit", out object v) ? (int)v : -1;
	}
}

/// <summary>The editor controller records what the editor finished with, saved or cancelled, and tells the core's editing of it.</summary>
public unsafe partial struct ISmartViewsEditorController
{
	public void Save(SmartView* smartView)
	{
		fixed (ISmartViewsEditorController* self = &this)
		{
			NativeHeap.Fields(self)["Saved"] = (long)smartView;
			(NativeHeap.Fields(self).TryGetValue("OnSave", out object done) ? done as System.Action<long> : null)?.Invoke((long)smartView);
		}
	}

	public void Cancel(SmartView* smartView)
	{
		fixed (ISmartViewsEditorController* self = &this)
		{
			NativeHeap.Fields(self)["Cancelled"] = (long)smartView;
			(NativeHeap.Fields(self).TryGetValue("OnCancel", out object done) ? done as System.Action<long> : null)?.Invoke((long)smartView);
		}
	}
}
