/*
 * Opaque 88-byte block, 8-byte aligned by its one long field.
 */
using System.Runtime.InteropServices;

namespace Viewer
{
	[StructLayout(LayoutKind.Sequential, Size = 88)]
	public unsafe struct IfcHeader
	{
		private long data;
	}
}
