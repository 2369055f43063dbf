/*
 * Owns one 80-byte native PropertyValue, built from a logical, string, double or boolean value
 * with a state, or from an existing PropertyValue. Each constructor allocates with Module1.@new,
 * constructs in place, and deletes the block itself if construction throws. After that the block
 * belongs to the wrapper until Dispose runs PropertyValue_Dispose and frees it with the same size.
 * Unmanaged exposes the raw pointer for native calls.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for PropertyValue.
/// </summary>
public class ManagedPropertyValue : IDisposable
{
    private unsafe PropertyValue* _propertyValue;

    public unsafe ManagedPropertyValue(LogicalValue logicalValue, StateValue state)
    {
        // The finally frees the raw block only when PropertyValue_Construct throws, because flag
        // is set just after it succeeds; if @new returns null, _propertyValue stays null and the
        // wrapper holds nothing.
        PropertyValue* block = (PropertyValue*)Module1.@new(80UL);
        bool flag = false;
        PropertyValue* line;
        try
        {
            line = block != null ? Module1.PropertyValue_Construct(block, logicalValue, state) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 80UL);
        }
        this._propertyValue = line;
    }

    public unsafe ManagedPropertyValue(WideString* stringValue, StateValue state)
    {
        PropertyValue* block = (PropertyValue*)Module1.@new(80UL);
        bool flag = false;
        PropertyValue* line;
        try
        {
            line = block != null ? Module1.PropertyValue_Construct(block, stringValue, state) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 80UL);
        }
        this._propertyValue = line;
    }

    public unsafe ManagedPropertyValue(double doubleValue, StateValue state)
    {
        PropertyValue* block = (PropertyValue*)Module1.@new(80UL);
        bool flag = false;
        PropertyValue* line;
        try
        {
            line = block != null ? Module1.PropertyValue_Construct(block, doubleValue, state) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 80UL);
        }
        this._propertyValue = line;
    }

    public unsafe ManagedPropertyValue([MarshalAs(UnmanagedType.U1)] bool boolValue, StateValue state)
    {
        PropertyValue* block = (PropertyValue*)Module1.@new(80UL);
        bool flag = false;
        PropertyValue* line;
        try
        {
            line = block != null ? Module1.PropertyValue_Construct(block, boolValue, state) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 80UL);
        }
        this._propertyValue = line;
    }

    /// <summary>
    /// Constructs a new block from the given PropertyValue instead of keeping that pointer, so
    /// propertyValue stays the caller's to free.
    /// </summary>
    public unsafe ManagedPropertyValue(PropertyValue* propertyValue)
    {
        PropertyValue* block = (PropertyValue*)Module1.@new(80UL);
        bool flag = false;
        PropertyValue* line;
        try
        {
            line = block != null ? Module1.PropertyValue_Construct(block, propertyValue) : null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete(block, 80UL);
        }
        this._propertyValue = line;
    }

    /// <summary>
    /// Runs the native dispose before delete, and nulls the field so a second Dispose call skips
    /// the free.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        PropertyValue* block = this._propertyValue;
        if (block != null)
        {
            Module1.PropertyValue_Dispose(block);
            Module1.delete(block, 80UL);
        }
        this._propertyValue = null;
    }

    /// <summary>
    /// Valid only until Dispose; after that it returns null.
    /// </summary>
    public unsafe PropertyValue* Unmanaged => this._propertyValue;

    public ManagedPropertyValue Property => this;

    /// <summary>
    /// Dispose(false) frees nothing, so the native block is released only by an explicit Dispose
    /// call.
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
