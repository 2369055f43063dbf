// The message box button and icon sets are the Windows Forms ones under the bridge's names.
global using ManagedCommonMessageBoxButton = System.Windows.Forms.MessageBoxButtons;
global using ManagedCommonMessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A message box result, numbered as System.Windows.Forms.DialogResult so a DialogResult can be
/// cast to it.
/// </summary>
public enum ManagedCommonDialogResult { None, Ok, Cancel, Abort, Retry, Ignore, Yes, No }

/// <summary>A property entry is an Item; ManagedPropertyDropdownItem names it PropertyItem.</summary>
public enum PropertyDropdownItemTypeManaged { Item, PropertiesGroup, Separator, PropertyItem = Item }

public enum PropertyTypeManaged { Attribute, Property, Quantity, Classification, Material }

/// <summary>An entry of a property dropdown: a property, a group heading or a separator.</summary>
public interface IPropertyDropdownItem
{
	int Index { get; }
	int Level { get; }
	string Name { get; }
	PropertyDropdownItemTypeManaged PropertyDropdownItemType { get; }
}

/// <summary>Runs the smart view being edited, so the editor can show its result at once.</summary>
public delegate void ExecuteSmartViewDelegate();

namespace IfcViewer
{
	/// <summary>The files the user picked to open, and whether Shift was held to add them.</summary>
	public class FileOpenDataManaged
	{
		public List<string> filesToOpen;
		public bool shiftPressed;
	}
}

/// <summary>Names a property by its property set and its own name.</summary>
public class ManagedPropertyIdentifier
{
	public ManagedPropertyIdentifier(string propertySetName, string propertyName)
	{
		PropertySetName = propertySetName;
		PropertyName = propertyName;
	}

	public string PropertySetName { get; }

	public string PropertyName { get; }
}

/// <summary>A property's identity and kind, as the clash grouping setting keeps it.</summary>
public class ManagedPropertyAttributes : ManagedPropertyIdentifier
{
	public ManagedPropertyAttributes(string propertySetName, string propertyName, PropertyType propertyType)
		: base(propertySetName, propertyName)
	{
		PropertyType = propertyType;
	}

	public PropertyType PropertyType { get; }
}
