/*
 * Holds a native ClashRuleSet pointer and releases it on Dispose by calling DestroyClashRuleSet
 * and then Delete. The field is set to null afterwards, so disposing twice frees nothing a second
 * time, and Unmanaged then returns null.
 */
using System.Runtime.InteropServices;
using Zoom;

public class ManagedClashRuleSet : System.IDisposable
{
	private unsafe ClashRuleSet* _clashRuleSet;

	public unsafe ManagedClashRuleSet(ClashRuleSet* clashRuleSet)
	{
		_clashRuleSet = clashRuleSet;
	}

	private unsafe void ReleaseClashRuleSet()
	{
		ClashRuleSet* clashRuleSet = _clashRuleSet;
		if (clashRuleSet != null)
		{
			NativeInterop.DestroyClashRuleSet(clashRuleSet);
			NativeInterop.Delete(clashRuleSet, 176UL);
		}
		_clashRuleSet = null;
	}

	public unsafe ClashRuleSet* Unmanaged => _clashRuleSet;

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseClashRuleSet();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
