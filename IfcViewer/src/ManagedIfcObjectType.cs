/*
 * Wraps a native IfcObjectType pointer. Type reads and writes the enum as the int stored at that
 * address, and Dispose passes the pointer to Delete, then sets it to null.
 */
using System.Runtime.InteropServices;
using Viewer;

public class ManagedIfcObjectType : System.IDisposable
{
	private unsafe IfcObjectType* _ifcObjectType;

	public unsafe ManagedIfcObjectType(IfcObjectType* ifcObjectType)
	{
		_ifcObjectType = ifcObjectType;
	}

	private unsafe void ReleaseIfcObjectType()
	{
		NativeInterop.Delete(_ifcObjectType, 4UL);
		_ifcObjectType = null;
	}

	public unsafe IfcObjectType* Unmanaged => _ifcObjectType;

	public unsafe IfcObjectType Type
	{
		get
		{
			// The pointer must be valid and not yet disposed, because it is dereferenced directly
			// as an int.
			return (IfcObjectType)(*(int*)_ifcObjectType);
		}
		set
		{
			*(int*)_ifcObjectType = (int)value;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseIfcObjectType();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
