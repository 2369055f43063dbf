// Stands in for the members of the native viewer core's classes that the bridge calls on them
// (property dropdown items, the smart property manager's controller and presenter, the pro-status
// event). Each reads or records the state kept for the object's address.
using System.Collections.Generic;

namespace Zoom
{
	public unsafe partial struct IPropertyDropdownItem
	{
		public static uint get_Level(IPropertyDropdownItem* item) => NativeHeap.Get<Dictionary<string, object>>(item).TryGetValue("Level", out object v) ? (uint)v : 0u;
	}

	public unsafe partial struct PropertiesDropdownGroup
	{
		/// <summary>The group's name, kept in the item's first 32 bytes.</summary>
		public static std.WideString* get_GroupName(IPropertyDropdownItem* item) => (std.WideString*)item;

		public static int get_Index(IPropertyDropdownItem* item) => NativeHeap.Get<Dictionary<string, object>>(item).TryGetValue("Index", out object v) ? (int)v : -1;
	}

	/// <summary>The smart property manager's commands, recorded on the controller.</summary>
	public unsafe partial struct PropertyQueryManagerController
	{
		private static List<long> Commands(PropertyQueryManagerController* controller) => NativeHeap.Items(controller);

		public static void Duplicate(PropertyQueryManagerController* controller) => Commands(controller).Add(1);

		public static void Edit(PropertyQueryManagerController* controller) => Commands(controller).Add(2);

		/// <summary>Nothing is imported: there is no file to read smart properties from.</summary>
		public static bool ImportSmartProperties(PropertyQueryManagerController* controller) => false;

		public static void Export(PropertyQueryManagerController* controller, bool all) => Commands(controller).Add(all ? 4 : 3);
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

		public static void ShowManager(PropertyQueryManagerPresenter* presenter) { }
	}
}

namespace Viewer.Events
{
	public unsafe partial struct NativeEventHandler
	{
		public static void RemoveProStatusChangedListener(NativeEventHandler* handler, int* monitor) => NativeHeap.Items(handler).Remove((long)monitor);
	}
}
