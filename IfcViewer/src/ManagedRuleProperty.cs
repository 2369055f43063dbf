/*
 * Holds the description of a rule property in managed fields that callers read and change freely:
 * name, property set name, property type, value type and unit, plus an Unselected flag that starts
 * true. It also carries a pointer to a 104-byte native PropertyAttributes block, which the
 * constructor sets to null; Dispose runs PropertyAttributes_Dispose and frees the block only when
 * the pointer is non-null.
 */
using System;
using System.Runtime.InteropServices;
using Viewer;

/// <summary>
/// Managed wrapper for PropertyAttributes.
/// </summary>
public class ManagedRuleProperty : IDisposable
{
    private unsafe PropertyAttributes* _propertyAttributes;
    private string _name;
    private string _propertySetName;
    private PropertyType _type;
    private PropertyValueType _valueType;
    private Unit _unit;
    private bool _unselected;

    public unsafe ManagedRuleProperty(string name, string propertySetName, PropertyType type,
        PropertyValueType valueType, Unit unit)
    {
        this._propertyAttributes = null;
        this._name = name;
        this._propertySetName = propertySetName;
        this._type = type;
        this._valueType = valueType;
        this._unit = unit;
        this._unselected = true;
    }

    /// <summary>
    /// Nulls the field after freeing, so repeated Dispose calls do nothing more.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        PropertyAttributes* propertyAttributes = this._propertyAttributes;
        if (propertyAttributes != null)
        {
            Module1.PropertyAttributes_Dispose(propertyAttributes);
            Module1.delete(propertyAttributes, 104UL);
        }
        this._propertyAttributes = null;
    }

    /// <summary>
    /// Returns the pointer as stored, which is null after construction.
    /// </summary>
    public unsafe PropertyAttributes* Unmanaged => this._propertyAttributes;

    public string Name
    {
        get => this._name;
        set => this._name = value;
    }

    public string PropertySetName
    {
        get => this._propertySetName;
        set => this._propertySetName = value;
    }

    public PropertyType Type
    {
        get => this._type;
        set => this._type = value;
    }

    public PropertyValueType ValueType
    {
        get => this._valueType;
        set => this._valueType = value;
    }

    /// <summary>
    /// Kept exactly as given; nothing here converts between units.
    /// </summary>
    public Unit Unit
    {
        get => this._unit;
        set => this._unit = value;
    }

    public bool Unselected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => this._unselected;
        [param: MarshalAs(UnmanagedType.U1)]
        set => this._unselected = value;
    }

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
