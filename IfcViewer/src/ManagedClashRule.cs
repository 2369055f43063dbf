/*
 * Holds a native ClashRule pointer and releases it on Dispose: DestroyClashRule runs first, then
 * Delete, and the pointer is then set to null so a second Dispose does nothing. Unmanaged exposes
 * the pointer, which is null after disposal.
 */
using System.Runtime.InteropServices;
using Zoom;

public class ManagedClashRule : System.IDisposable
{
	private unsafe ClashRule* _rule;

	public unsafe ManagedClashRule(ClashRule* rule)
	{
		_rule = rule;
	}

	private unsafe void ReleaseRule()
	{
		ClashRule* rule = _rule;
		if (rule != null)
		{
			NativeInterop.DestroyClashRule(rule);
			NativeInterop.Delete(rule, 1024UL);
		}
		_rule = null;
	}

	public unsafe ClashRule* Unmanaged => _rule;

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseRule();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
