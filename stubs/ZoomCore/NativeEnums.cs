// Stands in for the native viewer core's enums (rule conditions, property values, dialog results,
// message icons, keys, cursors, settings tabs, annotation types). Where callers spell a member in
// different ways, the other spellings are aliases of one value.

public enum ActiveTreeView { SpatialStructureTreeView, TypesTreeView }

public enum ConditionType
{
	Answer_Is, Answer_IsNot, Begins_With, Contains, Ends_With, Contained_In, Exists, Does_NOT_Exist,
	Has_Value_Different, Computed_Areas, Not_Exists, Greater, Greater_Or_Equals, Less, Equals,
	Less_Or_Equals, Different, Between, True_Or_False, Is_True, Is_False, Bool_Has_Value, Less_Than,
	Less_Than_Or_Equal_To, Greater_Than, Greater_Than_Or_Equal_To, Equal
}

public enum LogicalValue { False, True, Unknown }

public enum StateValue { Undefined, Defined }

public enum ActionType { Show, Hide, Transparent, Color, Select }

public enum Unit { UNIT_LENGTH, UNIT_AREA, UNIT_VOLUME }

public enum DialogReturnValue
{
	dlgReturnNo, dlgReturnYes, dlgReturnOk, dlgReturnCancel, dlgReturnOverwrite, dlgReturnDiscard, dlgReturnKeepBoth,
	Abort, Retry, Ignore,
	No = dlgReturnNo, Yes = dlgReturnYes, Ok = dlgReturnOk, Cancel = dlgReturnCancel,
	DialogReturnValue_No = dlgReturnNo, DialogReturnValue_Yes = dlgReturnYes, DialogReturnValue_Ok = dlgReturnOk,
	DialogReturnValue_Cancel = dlgReturnCancel, DialogReturnValue_Overwrite = dlgReturnOverwrite,
	DialogReturnValue_Discard = dlgReturnDiscard, DialogReturnValue_KeepBoth = dlgReturnKeepBoth
}

public enum MessageIcon { iconNone = 0, iconError = 16, iconQuestion = 32, iconExclamation = 48, iconInformation = 64 }

/// <summary>Numbered as IfcViewer.ManagedKeyboardKey, which is cast to it.</summary>
public enum KeyboardKey { NoKey = 0 }

public enum ExplodeMode { NoExplode, Recursively }

public enum SettingsTab
{
	KeepCurrentTab, General, Model, Navigation, Numbers, Properties, Connection, Licensing,
	CurrentTabId = KeepCurrentTab, GeneralTabId = General, ModelTabId = Model, NavigationTabId = Navigation,
	NumbersTabId = Numbers, PropertiesTabId = Properties, ConnectionTabId = Connection, LicensingTabId = Licensing
}

public enum PropertyType { Attribute, Property, Quantity, Classification, Material }

public enum PropertyValueType { NONE, STRING, DOUBLE, BOOL }

public enum ViewerAttribute { STRING, DOUBLE, BOOL, INT, ENUM, STD_UINT, STD_ULONG }

public enum TreeViewSelectionModeType { Properties, ElementTypes }

public enum CommonMessageBoxButton { OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel }

public enum CommonMessageBoxIcon { None, Hand, Question, Exclamation, Asterisk }

public enum CommonMessageDialogResult { None, Ok, Cancel, Abort, Retry, Ignore, Yes, No }

public enum DimensionCursor { DimensionCursorCorner, DimensionCursorEdge, DimensionCursorPlane }

public enum DimensionCursorTmp { Corner, Edge, Plane }

namespace Viewer
{
	public enum AnnotationType
	{
		AnnotationType_Line, AnnotationType_Arrow, AnnotationType_Circle, AnnotationType_Cloud, AnnotationType_Rectangle,
		AnnotationType_Text, AnnotationType_PropertyStamp, AnnotationType_Unknown,
		Line = AnnotationType_Line, Arrow = AnnotationType_Arrow, Circle = AnnotationType_Circle, Cloud = AnnotationType_Cloud,
		Rectangle = AnnotationType_Rectangle, Text = AnnotationType_Text, PropertyStamp = AnnotationType_PropertyStamp
	}

	public enum ProjectFileSource { ProjectFileSource_Local, ProjectFileSource_Remote }
}

/// <summary>Numbered as IfcViewer.ManagedEntityQueryEditorType.</summary>
public enum EntityQueryEditorType
{
	SmartViewEditor = 0, SourceClashRuleEditor = 1, TargetClashRuleEditor = 3, FilterTableEditor = 4, PropertyQueryEditor = 5
}

public enum SmartViewExecutionSet { SmartViewExecutionSet_All, SmartViewExecutionSet_Visible, SmartViewExecutionSet_SelectionSet }

namespace Viewer
{
	public enum ClashResultViewMode { ClashResultViewMode_Regular, ClashResultViewMode_Schematic, ClashResultViewMode_Selected }

	public enum SectionBoxMode { SectionBoxMode_None, SectionBoxMode_Model }

	public enum FloorplansMode { FloorplansMode_None, FloorplansMode_Slice }
}
