/*
 * Declares opaque value blocks of fixed byte size. Each struct holds one private field that sets
 * its alignment, and StructLayout Size pads it out to the stated total, so sizeof and marshaled
 * size both equal that number. For example, Clash is 144 bytes while its only field covers 8. No
 * field beyond that one can be read, so code can only copy these structs whole or point at them.
 * ConflictGroup and ConflictRuleResults are public, and the rest are internal to the assembly.
 */
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Runtime.InteropServices;

namespace Viewer
{
	[StructLayout(LayoutKind.Sequential, Size = 56)]
	public unsafe struct ConflictGroup
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public unsafe struct ConflictRuleResults
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	unsafe struct ComponentType
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	unsafe struct Component
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	unsafe struct EntitiesOfModel
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	unsafe struct EntityOfModel
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	unsafe struct ConflictTypeGroup
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	unsafe struct EntityRelationship
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	unsafe struct EntityComponentSystem
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 96)]
	unsafe struct EntityManager
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 144)]
	unsafe struct Clash
	{
		private long data;
	};

	/// <summary>
	/// Unlike the others, Color's one field is an int, so it is 4-byte aligned while still 16 bytes
	/// long.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	unsafe struct Color
	{
		private int data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 128)]
	unsafe struct BcConnectionData
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 200)]
	unsafe struct Dimension
	{
		private long data;
	};

	[StructLayout(LayoutKind.Sequential, Size = 168)]
	unsafe struct Annotation
	{
		private long data;
	};
}
