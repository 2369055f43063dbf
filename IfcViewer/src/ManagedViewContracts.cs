using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>The clash grouping settings view the native core drives.</summary>
public interface IManagedClashGroupingView
{
}

/// <summary>The conflict rules tree view the native core drives.</summary>
public interface IManagedConflictRulesView
{
}

/// <summary>The settings dialog view model the native core drives.</summary>
public interface IManagedSettingsView
{
}

/// <summary>The download progress view the native core drives.</summary>
public interface IManagedProgressView
{
}

/// <summary>Decorates the elements the tree views create for their nodes (icons, status).</summary>
public interface ITreeNodeElementDecorator
{
}

/// <summary>
/// Turns a native context menu item collection into Windows Forms menu items: separators become
/// separators, every other item a menu item with the item's text and enabled state that runs the
/// item's command when clicked.
/// </summary>
public sealed unsafe class ContextMenuStripGenerator
{
	public ToolStripItem[] Generate(Zoom.UI.Component.ContextMenu.ContextMenuItemCollection* items)
	{
		var result = new List<ToolStripItem>();
		int count = items == null ? 0 : Zoom.UI.Component.ContextMenu.ContextMenuItemCollection.Count(items);
		for (int i = 0; i < count; i++)
		{
			Zoom.UI.Component.ContextMenu.ContextMenuItem* item = Zoom.UI.Component.ContextMenu.ContextMenuItemCollection.ItemAt(items, i);
			if (Zoom.UI.Component.ContextMenu.ContextMenuItem.IsSeparator(item))
			{
				result.Add(new ToolStripSeparator());
				continue;
			}
			var menuItem = new ToolStripMenuItem(NativeInterop.WStringToManagedString(Zoom.UI.Component.ContextMenu.ContextMenuItem.Text(item)));
			menuItem.Enabled = Zoom.UI.Component.ContextMenu.ContextMenuItem.IsEnabled(item);
			System.IntPtr address = (System.IntPtr)item;
			menuItem.Click += (sender, e) => Zoom.UI.Component.ContextMenu.ContextMenuItem.Execute((Zoom.UI.Component.ContextMenu.ContextMenuItem*)address);
			result.Add(menuItem);
		}
		return result.ToArray();
	}
}
