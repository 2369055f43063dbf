/*
 * Pairs a 144-byte native RuleCondition with a managed copy of its condition type and value. The
 * four value constructors build the native condition and, separately, a ManagedPropertyValue from
 * the same value in the Defined state; the pointer constructor instead wraps the value read back
 * from the new native condition. StringValue and ValueNeeded read the native condition, while Type
 * and Value read and write only managed fields, so setting them leaves the native condition
 * unchanged. Every instance starts with Unselected true.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for RuleCondition and its ManagedPropertyValue.
/// </summary>
public class ManagedRuleCondition : IDisposable
{
    private unsafe RuleCondition* _ruleCondition;
    private ConditionType _type;
    private ManagedPropertyValue _value;
    private bool _unselected;

    public unsafe ManagedRuleCondition(ConditionType conditionType, LogicalValue value)
    {
        // Allocate, then construct: if RuleCondition_Construct throws, the finally deletes the
        // 144-byte block because flag is still false; on success the pointer is kept until
        // ReleaseNative frees it.
        RuleCondition* block = (RuleCondition*)Module1.@new(144UL);
        bool flag = false;
        RuleCondition* line;
        try
        {
            line = block != null ? Module1.RuleCondition_Construct(block, conditionType, value) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 144UL);
        }
        this._ruleCondition = line;
        this._type = conditionType;
        // A separate 80-byte allocation from the value held inside the native condition.
        this._value = new ManagedPropertyValue(value, StateValue.Defined);
        this._unselected = true;
    }

    public unsafe ManagedRuleCondition(ConditionType conditionType, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        RuleCondition* block = (RuleCondition*)Module1.@new(144UL);
        bool flag = false;
        RuleCondition* line;
        try
        {
            line = block != null ? Module1.RuleCondition_Construct(block, conditionType, value) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 144UL);
        }
        this._ruleCondition = line;
        this._type = conditionType;
        this._value = new ManagedPropertyValue(value, StateValue.Defined);
        this._unselected = true;
    }

    public unsafe ManagedRuleCondition(ConditionType conditionType, WideString* value)
    {
        RuleCondition* block = (RuleCondition*)Module1.@new(144UL);
        bool flag = false;
        RuleCondition* line;
        try
        {
            line = block != null ? Module1.RuleCondition_Construct(block, conditionType, value) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 144UL);
        }
        this._ruleCondition = line;
        this._type = conditionType;
        this._value = new ManagedPropertyValue(value, StateValue.Defined);
        this._unselected = true;
    }

    public unsafe ManagedRuleCondition(ConditionType conditionType, double value)
    {
        RuleCondition* block = (RuleCondition*)Module1.@new(144UL);
        bool flag = false;
        RuleCondition* line;
        try
        {
            line = block != null ? Module1.RuleCondition_Construct(block, conditionType, value) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 144UL);
        }
        this._ruleCondition = line;
        this._type = conditionType;
        this._value = new ManagedPropertyValue(value, StateValue.Defined);
        this._unselected = true;
    }

    /// <summary>
    /// Copies the type out of the pointer and wraps the native condition's current value, so Value
    /// starts from whatever RuleCondition_Construct stored for this type.
    /// </summary>
    public unsafe ManagedRuleCondition(ConditionType* conditionType)
    {
        RuleCondition* line;
        RuleCondition* block = (RuleCondition*)Module1.@new(144UL);
        bool flag = false;
        try
        {
            line = block != null ? Module1.RuleCondition_Construct(block, conditionType) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 144UL);
        }
        this._ruleCondition = line;
        this._type = *conditionType;
        this._value = new ManagedPropertyValue(Module1.RuleCondition_GetValue(line));
        this._unselected = true;
    }

    /// <summary>
    /// Releases only the native condition; the ManagedPropertyValue in _value has its own Dispose
    /// and is not touched here.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        RuleCondition* block = this._ruleCondition;
        if (block != null)
        {
            Module1.RuleCondition_Dispose(block);
            Module1.delete(block, 144UL);
        }
        this._ruleCondition = null;
    }

    public ConditionType Type
    {
        get => this._type;
        set => this._type = value;
    }

    public ManagedPropertyValue Value
    {
        get => this._value;
        set => this._value = value;
    }

    public ManagedRuleCondition Condition => this;

    /// <summary>
    /// Reads the string from the native condition's value, not from _value, so any Value assigned
    /// through the setter has no effect here; KeepAlive keeps this object reachable until the
    /// native read is done.
    /// </summary>
    public unsafe string StringValue
    {
        get
        {
            string result = Module1.WStringToManagedString(
                Module1.PropertyValue_GetStringValue(Module1.RuleCondition_GetValue(this._ruleCondition)));
            GC.KeepAlive(this);
            return result;
        }
    }

    public unsafe bool ValueNeeded
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool result = Module1.RuleCondition_ValueNeeded(this._ruleCondition);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Stored only; every constructor sets it to true and nothing in this class reads it.
    /// </summary>
    public bool Unselected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => this._unselected;
        [param: MarshalAs(UnmanagedType.U1)]
        set => this._unselected = value;
    }

    /// <summary>
    /// As with the property value wrapper, only an explicit Dispose frees the native block;
    /// Dispose(false) does nothing.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
