// Stands in for the native viewer core's namespaced types (Viewer::, Zoom::, msclr:: handles) that
// the bridge code reaches through pointers. Members called on them live in the partial parts of the
// same structs (ZoomMembers.cs).
using System.Runtime.InteropServices;

namespace Viewer
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictType { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PresentationConflict { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public partial struct PropertyIdentifier { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct UniquePropertyAttributes { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct WindowHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ModelFileInfo { private long data; }

}

namespace Viewer.Events
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeValueEvent { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeVoidEvent { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeEventHandler { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeEventHandler2 { private long data; }

}

namespace Zoom
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ClashRule { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ClashRuleSet { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public partial struct IPropertyDropdownItem { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public partial struct PropertyDropdownItem { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PropertyDropdownSeparator { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public partial struct PropertiesDropdownGroup { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct TypePropertyMap { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct UniquePropertyAttributesByIndexComparer { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PropertyQueryManagerPresenter { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PropertyQueryManagerController { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PropertyQueryTreeNode { private long data; }

}

namespace Zoom.SmartViews
{
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public partial struct EntityQueryEditorViewHelper { private long data; }

}

namespace Zoom.Conflicts
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ResultsController { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictTracker { private long data; }

}

namespace Zoom.Conflicts.ViewModel
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictRulesViewModel { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ConflictToolbarViewModel { private long data; }

}

namespace Zoom.Projects
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ProjectInfoProvider { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ProjectCache { private long data; }

}

namespace Zoom.Communication
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ProxySettingsProvider { private long data; }

}

namespace Zoom.Clashes
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct PropertiesController { private long data; }

}

namespace Zoom.UI.Component
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct IProgressBar { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct IFileDialogHandler { private long data; }

}

namespace Zoom.UI.Component.ContextMenu
{
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public partial struct ContextMenuItem { private long data; }

}

namespace msclr
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeToolStripItemsHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct NativeIconServiceHandle { private long data; }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct cpk { private long data; }

}

namespace Viewer
{
	/// <summary>Stored as a four-byte integer (ManagedIfcObjectType reads it so).</summary>
	public enum IfcObjectType { Unknown }
}

namespace Zoom.Models { }

namespace Zoom.UI.Component.TreeView { }

namespace phstruct { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct node_info_t { private long data; }

namespace Zoom
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ContextMenu { private long data; }
}

namespace Zoom.UI.Component.ContextMenu
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public partial struct ContextMenuItemCollection { private long data; }
}

/// <summary>The native pro-status change event's arguments, passed by value: whether Pro mode is on.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct ProStatusChangedArguments
{
	private long data;

	public ProStatusChangedArguments(bool proMode) { data = proMode ? 1 : 0; }

	public bool IsProMode => data != 0;
}
