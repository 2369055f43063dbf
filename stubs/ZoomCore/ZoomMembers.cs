// Stands in for the members of the native viewer core's classes that the bridge calls on them or
// through pointers to them (dropdown items, the smart property manager's controller, presenter and
// tree, the pro-status event, context menus, smart views and rules, pivot tables, grids, tree and
// folder nodes, the clash rules view model, draw targets). Each reads or records the state kept
// for the object's address; nothing is computed by an engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zoom
{
	public unsafe partial struct IPropertyDropdownItem
	{
		public static uint get_Level(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("Level", out object v) ? (uint)v : 0u;

		/// <summary>The item's kind as recorded: "Property" (the default), "Group" or "Separator".</summary>
		private static string Kind(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("Kind", out object v) ? (string)v : "Property";

		public static bool IsProperty(IPropertyDropdownItem* item) => Kind(item) == "Property";

		/// <summary>Visits the item as the kind it is.</summary>
		internal static void Accept(IPropertyDropdownItem* item, PropertyDropdownConverterVisitorNet visitor)
		{
			switch (Kind(item))
			{
				case "Group": visitor.Visit((PropertiesDropdownGroup*)item); break;
				case "Separator": visitor.Visit((PropertyDropdownSeparator*)item); break;
				default: visitor.Visit((PropertyDropdownItem*)item); break;
			}
		}
	}

	public unsafe partial struct PropertiesDropdownGroup
	{
		/// <summary>The group's name, kept in the item's first 32 bytes.</summary>
		public static std.WideString* get_GroupName(IPropertyDropdownItem* item) => (std.WideString*)item;

		public static int get_Index(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("Index", out object v) ? (int)v : -1;
	}

	/// <summary>The smart property manager's commands, recorded on the controller.</summary>
	public unsafe partial struct PropertyQueryManagerController
	{
		private static List<long> Commands(PropertyQueryManagerController* controller) => NativeHeap.Items(controller);

		public static void Duplicate(PropertyQueryManagerController* controller) { Commands(controller).Add(1); Module1.PropertyQueryCommand(controller, "Duplicate"); }

		public static void Edit(PropertyQueryManagerController* controller) { Commands(controller).Add(2); Module1.PropertyQueryCommand(controller, "Edit"); }

		/// <summary>Reads smart properties from a file the user picks; false when none was read.</summary>
		public static bool ImportSmartProperties(PropertyQueryManagerController* controller) => Module1.PropertyQueryCommand(controller, "Import");

		public static void Export(PropertyQueryManagerController* controller, bool all) { Commands(controller).Add(all ? 4 : 3); Module1.PropertyQueryCommand(controller, "Export"); }

		public static void Select(PropertyQueryManagerController* controller) { Commands(controller).Add(5); Module1.PropertyQueryCommand(controller, "Select"); }

		public static void Remove(PropertyQueryManagerController* controller) { Commands(controller).Add(6); Module1.PropertyQueryCommand(controller, "Remove"); }
	}

	/// <summary>What the manager offers depends on the selection kept for the presenter.</summary>
	public unsafe partial struct PropertyQueryManagerPresenter
	{
		private static int Selected(PropertyQueryManagerPresenter* presenter) => NativeHeap.Items(presenter).Count;

		public static bool CanSelect(PropertyQueryManagerPresenter* presenter) => true;

		public static bool CanRemove(PropertyQueryManagerPresenter* presenter) => Selected(presenter) > 0;

		public static bool CanEdit(PropertyQueryManagerPresenter* presenter) => Selected(presenter) == 1;

		public static bool CanDuplicate(PropertyQueryManagerPresenter* presenter) => Selected(presenter) == 1;

		public static void DragDone(PropertyQueryManagerPresenter* presenter) { }

		public static void ShowManager(PropertyQueryManagerPresenter* presenter) => Module1.PropertyQueryShowManager(presenter);

		private static List<long> Roots(PropertyQueryManagerPresenter* presenter)
		{
			var fields = NativeHeap.Fields(presenter);
			if (!fields.TryGetValue("Roots", out object roots))
				fields["Roots"] = roots = new List<long>();
			return (List<long>)roots;
		}

		public static int RootCount(PropertyQueryManagerPresenter* presenter) => Roots(presenter).Count;

		public static PropertyQueryTreeNode* RootAt(PropertyQueryManagerPresenter* presenter, int index) => (PropertyQueryTreeNode*)Roots(presenter)[index];

		/// <summary>The selected nodes: what CanRemove, CanEdit and CanDuplicate look at.</summary>
		public static void SetSelection(PropertyQueryManagerPresenter* presenter, List<System.IntPtr> nodes)
		{
			List<long> selected = NativeHeap.Items(presenter);
			selected.Clear();
			foreach (System.IntPtr node in nodes)
				selected.Add((long)node);
			Module1.PropertyQuerySelectionChanged(presenter);
		}

		/// <summary>Moves a smart property node under another set node.</summary>
		public static void Move(PropertyQueryManagerPresenter* presenter, PropertyQueryTreeNode* node, PropertyQueryTreeNode* target)
		{
			foreach (long root in Roots(presenter))
				NativeHeap.Items((void*)root).Remove((long)node);
			NativeHeap.Items(target).Add((long)node);
		}

		public static UI.Component.ContextMenu.ContextMenuItemCollection* ContextMenuItems(PropertyQueryManagerPresenter* presenter)
		{
			var fields = NativeHeap.Fields(presenter);
			if (!fields.TryGetValue("ContextMenu", out object items))
				fields["ContextMenu"] = items = (long)NativeHeap.Alloc(8);
			return (UI.Component.ContextMenu.ContextMenuItemCollection*)(long)items;
		}
	}

	/// <summary>A node of the smart property tree: its name in the first 32 bytes, its children as a list.</summary>
	public unsafe partial struct PropertyQueryTreeNode
	{
		public static std.WideString* Name(PropertyQueryTreeNode* node) => (std.WideString*)node;

		public static int ChildCount(PropertyQueryTreeNode* node) => NativeHeap.Items(node).Count;

		public static PropertyQueryTreeNode* ChildAt(PropertyQueryTreeNode* node, int index) => (PropertyQueryTreeNode*)NativeHeap.Items(node)[index];

		public static bool IsExpanded(PropertyQueryTreeNode* node) => NativeHeap.Fields(node).TryGetValue("Expanded", out object v) && (bool)v;

		public static void SetExpanded(PropertyQueryTreeNode* node, bool expanded) => NativeHeap.Fields(node)["Expanded"] = expanded;

		public static bool IsSelected(PropertyQueryTreeNode* node) => NativeHeap.Fields(node).TryGetValue("Selected", out object v) && (bool)v;
	}
}

namespace Viewer.Events
{
	public unsafe partial struct NativeEventHandler
	{
		public static void RemoveProStatusChangedListener(NativeEventHandler* handler, int* monitor) => Module1.DetachProStatusChangedListener(handler, monitor);
	}
}

namespace Zoom.UI.Component.ContextMenu
{
	/// <summary>The items of a native context menu, in order.</summary>
	public unsafe partial struct ContextMenuItemCollection
	{
		public static int Count(ContextMenuItemCollection* items) => NativeHeap.Items(items).Count;

		public static ContextMenuItem* ItemAt(ContextMenuItemCollection* items, int index) => (ContextMenuItem*)NativeHeap.Items(items)[index];
	}

	/// <summary>A native context menu item: its text kept in its first 32 bytes, the rest kept here.</summary>
	public unsafe partial struct ContextMenuItem
	{
		private static Dictionary<string, object> Fields(ContextMenuItem* item) => NativeHeap.Fields(item);

		public static std.WideString* Text(ContextMenuItem* item) => (std.WideString*)item;

		public static bool IsEnabled(ContextMenuItem* item) => !Fields(item).TryGetValue("Enabled", out object v) || (bool)v;

		public static bool IsSeparator(ContextMenuItem* item) => Fields(item).TryGetValue("Separator", out object v) && (bool)v;

		/// <summary>Runs the item's command: counts the runs, which is all this core does with it.</summary>
		public static void Execute(ContextMenuItem* item) => Fields(item)["Runs"] = (Fields(item).TryGetValue("Runs", out object v) ? (int)v : 0) + 1;
	}
}

namespace std
{
	/// <summary>The core's draw call for a render panel: nothing is drawn; the draws are counted.</summary>
	public unsafe partial struct NativeDrawTarget
	{
		public void DoDraw()
		{
			fixed (NativeDrawTarget* self = &this)
			{
				var fields = NativeHeap.Fields(self);
				fields["Draws"] = (fields.TryGetValue("Draws", out object v) ? (int)v : 0) + 1;
			}
		}
	}
}

namespace Viewer
{
	/// <summary>Where a model file of the project comes from, as recorded for it.</summary>
	public unsafe partial struct ModelFileInfo
	{
		public ProjectFileSource getModelSource()
		{
			fixed (ModelFileInfo* self = &this)
				return NativeHeap.Fields(self).TryGetValue("Source", out object v) ? (ProjectFileSource)v : ProjectFileSource.ProjectFileSource_Local;
		}
	}
}

/// <summary>The entities the extra (filtered) views show: for a controller's own block, what it shows.</summary>
public unsafe partial struct ExtraViewsInfo
{
	public bool EntityExistsInExt(ulong entity)
	{
		fixed (ExtraViewsInfo* self = &this)
		{
			IntPtr block = (IntPtr)self;
			var controller = ViewerControllerState.Controllers.Values.FirstOrDefault(c => c.ExtraViewsInfo == block);
			return controller != null ? Module1.ViewerControllerIsShown(controller, entity) : NativeHeap.Items(self).Contains((long)entity);
		}
	}
}

/// <summary>A running download: its visibility and progress events; cancelling it is recorded.</summary>
public unsafe partial struct DownloadProgressViewModel
{
	private static void* Block(DownloadProgressViewModel* viewModel, string name)
	{
		var fields = NativeHeap.Fields(viewModel);
		if (!fields.TryGetValue(name, out object block))
			fields[name] = block = (long)NativeHeap.Alloc(8);
		return (void*)(long)block;
	}

	public static Viewer.Events.NativeValueEvent* VisibilityChangedEvent(DownloadProgressViewModel* viewModel) => (Viewer.Events.NativeValueEvent*)Block(viewModel, "VisibilityChanged");

	public static Viewer.Events.NativeEventHandler2* ProgressChangedEvent(DownloadProgressViewModel* viewModel) => (Viewer.Events.NativeEventHandler2*)Block(viewModel, "ProgressChanged");

	public void CancelProcess()
	{
		fixed (DownloadProgressViewModel* self = &this)
			NativeHeap.Fields(self)["Cancelled"] = true;
	}
}

/// <summary>The rows of an entity query editor's grid, kept as a list of row blocks.</summary>
public unsafe partial struct EntityQueryGridModel
{
	public ulong RowsCount
	{
		get
		{
			fixed (EntityQueryGridModel* self = &this)
				return (ulong)NativeHeap.Items(self).Count;
		}
	}

	public EntityQueryGridModelRow* RowAt(ulong index)
	{
		fixed (EntityQueryGridModel* self = &this)
			return (EntityQueryGridModelRow*)NativeHeap.Items(self)[(int)index];
	}

	public int ScrollPos
	{
		get
		{
			fixed (EntityQueryGridModel* self = &this)
				return NativeHeap.Fields(self).TryGetValue("ScrollPos", out object v) ? (int)v : 0;
		}
	}
}

/// <summary>A grid row, kept as a list of cell blocks.</summary>
public unsafe partial struct EntityQueryGridModelRow
{
	public ulong CellsCount
	{
		get
		{
			fixed (EntityQueryGridModelRow* self = &this)
				return (ulong)NativeHeap.Items(self).Count;
		}
	}

	public EntityQueryGridModelCell* CellAt(ulong index)
	{
		fixed (EntityQueryGridModelRow* self = &this)
			return (EntityQueryGridModelCell*)NativeHeap.Items(self)[(int)index];
	}
}

/// <summary>A grid cell: its text kept in its first 32 bytes.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
public unsafe struct EntityQueryGridModelCell
{
	private long data;

	public std.WideString* Text()
	{
		fixed (EntityQueryGridModelCell* self = &this)
			return (std.WideString*)self;
	}
}

/// <summary>A node of the core's folder tree: its name kept in its first 32 bytes, its children as a list.</summary>
public unsafe partial struct DataNodeTree
{
	public static int ChildCount(DataNodeTree* node) => node == null ? 0 : NativeHeap.Items(node).Count;

	public static DataNodeTree* ChildAt(DataNodeTree* node, int index) => (DataNodeTree*)NativeHeap.Items(node)[index];

	public static std.WideString* Name(DataNodeTree* node) => (std.WideString*)node;
}

/// <summary>An item of a core tree view: its text in its first 32 bytes, its icon's name in the next 32.</summary>
public unsafe partial struct TreeViewNodeItem
{
	public static std.WideString* Text(TreeViewNodeItem* item) => (std.WideString*)item;

	public static std.WideString* IconName(TreeViewNodeItem* item) => (std.WideString*)((byte*)item + 32);
}

namespace Zoom
{
	/// <summary>A property entry of a dropdown: its name in the first 32 bytes, its set's name in the next 32.</summary>
	public unsafe partial struct PropertyDropdownItem
	{
		public static std.WideString* get_PropertyName(IPropertyDropdownItem* item) => (std.WideString*)item;

		public static std.WideString* get_PropertySetName(IPropertyDropdownItem* item) => (std.WideString*)((byte*)item + 32);

		public static int get_PropertyType(IPropertyDropdownItem* item) => NativeHeap.Fields(item).TryGetValue("Type", out object v) ? (int)v : 0;
	}
}

namespace Zoom.Conflicts
{
	public unsafe partial struct ResultsController
	{
		/// <summary>How clashes are grouped under the type nodes of the results tree.</summary>
		public enum ClashGroupingType { GroupByClash, GroupByClosest, GroupByOverlap, GroupByInside, GroupByDuplicates, GroupByNonDuplicates }
	}
}

public unsafe partial struct TreeViewNodeItem
{
	public static int ChildCount(TreeViewNodeItem* item) => NativeHeap.Items(item).Count;

	public static TreeViewNodeItem* ChildAt(TreeViewNodeItem* item, int index) => (TreeViewNodeItem*)NativeHeap.Items(item)[index];

	public static bool IsExpanded(TreeViewNodeItem* item) => Flag(item, "Expanded");

	public static bool IsSelected(TreeViewNodeItem* item) => Flag(item, "Selected");

	private static bool Flag(TreeViewNodeItem* item, string name) => NativeHeap.Fields(item).TryGetValue(name, out object v) && (bool)v;
}

namespace Zoom.Conflicts.ViewModel
{
	/// <summary>The clash rules tree and its selection and context menu, kept for the view model.</summary>
	public unsafe partial struct ConflictRulesViewModel
	{
		private static Dictionary<string, object> Fields(ConflictRulesViewModel* viewModel) => NativeHeap.Fields(viewModel);

		private static void* Block(ConflictRulesViewModel* viewModel, string name, ulong size)
		{
			if (!Fields(viewModel).TryGetValue(name, out object v))
				Fields(viewModel)[name] = v = (long)NativeHeap.Alloc(size);
			return (void*)(long)v;
		}

		public static TreeViewNodeItem* Tree(ConflictRulesViewModel* viewModel) => (TreeViewNodeItem*)Block(viewModel, "Tree", 64);

		public static UI.Component.ContextMenu.ContextMenuItemCollection* ContextMenuItems(ConflictRulesViewModel* viewModel) => (UI.Component.ContextMenu.ContextMenuItemCollection*)Block(viewModel, "ContextMenu", 8);

		/// <summary>The tree's selection; the toolbar is told, to enable its commands for it.</summary>
		public static void SetSelection(ConflictRulesViewModel* viewModel, List<System.IntPtr> items)
		{
			Fields(viewModel)["Selection"] = items;
			Module1.ClashRulesSelectionChanged(viewModel);
		}

		public static Viewer.Events.NativeVoidEvent* TreeChangedEvent(ConflictRulesViewModel* viewModel) => (Viewer.Events.NativeVoidEvent*)Block(viewModel, "TreeChanged", 8);

		public static Viewer.Events.NativeVoidEvent* EnableMultiSelectEvent(ConflictRulesViewModel* viewModel) => (Viewer.Events.NativeVoidEvent*)Block(viewModel, "EnableMultiSelect", 8);

		public static Viewer.Events.NativeVoidEvent* DisableMultiSelectEvent(ConflictRulesViewModel* viewModel) => (Viewer.Events.NativeVoidEvent*)Block(viewModel, "DisableMultiSelect", 8);
	}
}

/// <summary>
/// A smart view: its name in the first 32 bytes (the GUID lookups read the same place), its query
/// text in the next 32, its rules as a list, the rest kept as fields.
/// </summary>
public unsafe partial struct SmartView
{
	private SmartView* Self()
	{
		fixed (SmartView* self = &this)
			return self;
	}

	public std.WideString* Name() => (std.WideString*)Self();

	public std.WideString* Query() => (std.WideString*)((byte*)Self() + 32);

	/// <summary>The ids of the elements the rules select, as a native vector.</summary>
	public std.NativePropertyVector* ElementIds()
	{
		var fields = NativeHeap.Fields(Self());
		if (!fields.TryGetValue("ElementIds", out object vector))
			fields["ElementIds"] = vector = (long)NativeHeap.Alloc(24);
		return (std.NativePropertyVector*)(long)vector;
	}

	public ExplodeMode ExplodeMode() => NativeHeap.Fields(Self()).TryGetValue("ExplodeMode", out object v) ? (ExplodeMode)v : global::ExplodeMode.NoExplode;

	public void SetExplodeMode(ExplodeMode mode) => NativeHeap.Fields(Self())["ExplodeMode"] = mode;

	public SmartRule* Rule(uint index) => (SmartRule*)NativeHeap.Items(Self())[(int)index];

	/// <summary>Rules are shared with clash rule actions only when recorded so.</summary>
	public bool IsIncludedInAnotherClashRuleAction(int rule) => NativeHeap.Fields(Self()).ContainsKey("SharedRule" + rule);

	public bool IsClashActionIncludedInAnotherClashRule(int rule) => NativeHeap.Fields(Self()).ContainsKey("SharedAction" + rule);
}

/// <summary>A rule of a smart view: the object type it selects.</summary>
public unsafe partial struct SmartRule
{
	public Viewer.IfcObjectType ObjectType()
	{
		fixed (SmartRule* self = &this)
			return NativeHeap.Fields(self).TryGetValue("ObjectType", out object v) ? (Viewer.IfcObjectType)v : Viewer.IfcObjectType.Unknown;
	}
}

namespace Zoom.SmartViews
{
	/// <summary>The editor's helper: the smart view it edits and the kind of editor.</summary>
	public unsafe partial struct EntityQueryEditorViewHelper
	{
		private EntityQueryEditorViewHelper* Self()
		{
			fixed (EntityQueryEditorViewHelper* self = &this)
				return self;
		}

		public EntityQueryEditorViewHelper* Construct(SmartView* smartView, EntityQueryEditorType editorType)
		{
			EntityQueryEditorViewHelper* self = Self();
			NativeHeap.Fields(self)["EditorType"] = editorType;
			SetSmartView(smartView);
			return self;
		}

		public void SetSmartView(SmartView* smartView) => NativeHeap.Fields(Self())["SmartView"] = (long)smartView;

		/// <summary>
		/// The smart property (property query) editor edits a rule set whose rules map values; the
		/// clash rule editors have their own action list and the others edit single views.
		/// </summary>
		public bool IsRuleSet()
		{
			return NativeHeap.Fields(Self()).TryGetValue("EditorType", out object v)
				&& (EntityQueryEditorType)v == EntityQueryEditorType.PropertyQueryEditor;
		}
	}
}
