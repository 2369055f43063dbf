/*
 * Holds a native ConflictRuleResults pointer and releases it on Dispose.
 * DestroyConflictRuleResults runs before Delete, and the field is then set to null, so a repeated
 * Dispose skips both calls. Unmanaged returns the current pointer, so callers must not use a value
 * obtained before disposal.
 */
using System.Runtime.InteropServices;
using Viewer;
using Zoom;

public class ManagedClashRuleResults : System.IDisposable
{
	private unsafe ConflictRuleResults* _clashRuleResults;

	public unsafe ManagedClashRuleResults(ConflictRuleResults* clashRuleResults)
	{
		_clashRuleResults = clashRuleResults;
	}

	private unsafe void ReleaseClashRuleResults()
	{
		ConflictRuleResults* clashRuleResults = _clashRuleResults;
		if (clashRuleResults != null)
		{
			NativeInterop.DestroyConflictRuleResults(clashRuleResults);
			NativeInterop.Delete(clashRuleResults, 64UL);
		}
		_clashRuleResults = null;
	}

	public unsafe ConflictRuleResults* Unmanaged => _clashRuleResults;

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseClashRuleResults();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		System.GC.SuppressFinalize(this);
		System.GC.KeepAlive(this);
	}
}
