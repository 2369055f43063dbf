/*
 * Binds a Telerik RadGridView of query rules to an unmanaged SmartView and keeps the two in step.
 * Each row has element type, property, operator, value, action, color, query values and a drag
 * handle. The constructor stores the form's controls, builds the grid columns, hooks every event
 * and allocates the unmanaged helper. EditSmartView then points the editor at a SmartView and
 * refills the grid. The row's choices live in parallel lists indexed by row, and the Fill*DD
 * methods read and rewrite them each time a cell's drop-down editor opens. When a value cell is
 * validated, the typed number is normalized with its unit and the row is pushed back through
 * UpdateRule. Most handlers dereference _smartView, so EditSmartView must run before the user
 * touches the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using Viewer;
using IfcViewer;
using AlleTro;

using Microsoft.Win32;

using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.RenderComponents;
using Telerik.WinControls.UI;

using Size = System.Drawing.Size;
using Color = System.Drawing.Color;
using Int32 = System.Int32;
using Int64 = System.Int64;
using FormatException = System.FormatException;
using OverflowException = System.OverflowException;
using ArgumentException = System.ArgumentException;
using Exception = System.Exception;
using CultureInfo = System.Globalization.CultureInfo;
using NumberStyles = System.Globalization.NumberStyles;
using ArgumentNullException = System.ArgumentNullException;

public unsafe partial class EntityQueryEditorView : IDisposable
{
    /// <summary>
    /// Display texts compared against cell values and menu item texts: SELECT_PROPERTY and
    /// SELECT_OPERATOR are placeholders shown while a row has no choice, NONE is the no-property
    /// entry, ANY_ELEMENT names the element-type group shown as a single item, and DRAG is the name
    /// of the drag-handle column.
    /// </summary>
    private static string HIDE_ALL = "Hide All";
    private static string SHOW_ALL = "Show All";
    private static string SHOW_WITHOUT_SPACES = "Show All without Spaces";
    private static string SELECT_PROPERTY = "Select property";
    private static string SELECT_OPERATOR = "Select operator";
    private static string ANY_ELEMENT = "Any element";
    private static string NONE = "None";
    private static string DRAG = "Drag";

    /// <summary>
    /// Action tags compared with entries of _selectedActTag and keys of _actions; FillActionDD
    /// filters tag 6 by special rules, and AddActionItem puts a separator before tags 6 and 11 (as
    /// well as 3 and 7).
    /// </summary>
    private const int ActionIncludedInAnotherClashRule = 6;
    private const int ActionAnd = 11;

    /// <summary>
    /// Unmanaged objects reached through raw pointers: the helper is allocated in the constructor
    /// and released in Dispose, while _smartView and _dropdownCache stay null until EditSmartView
    /// assigns them.
    /// </summary>
    private Zoom.SmartViews.EntityQueryEditorViewHelper* _entityQueryEditorViewHelper;
    private Zoom.TypePropertyMap* _typePropertyMap;
    private DropdownCache* _dropdownCache;
    /// <summary>
    /// Operator tables keyed by tag; SortedDictionary makes menus list entries in ascending tag
    /// order, and FillConditionDD treats the first entry enumerated as the default operator.
    /// </summary>
    private SortedDictionary<int, string> _strConditions;
    private SortedDictionary<int, string> _doubleConditions;
    private SortedDictionary<int, string> _boolConditions;
    private SortedDictionary<int, string> _logicalConditions;
    /// <summary>
    /// Action tags to display names; FillActionDD picks which keys appear by numeric ranges, so the
    /// sorted order also decides where AddActionItem's separators fall.
    /// </summary>
    private SortedDictionary<int, string> _actions;
    /// <summary>
    /// Element-type group name to (type tag, display name); the ANY_ELEMENT group becomes one
    /// clickable item, every other group a submenu of its entries.
    /// </summary>
    private Dictionary<string, Dictionary<int, string>> _typesDict;
    /// <summary>
    /// Per-rule property tables, indexed first by rule index and then by property id;
    /// IsDoubleProperty reads _propertyValueTypes[ruleId][propertyId] as a PropertyValueType.
    /// </summary>
    private List<List<string>> _propertyNames;
    private List<List<string>> _propertySetNames;
    private List<List<int>> _propertyValueTypes;
    private List<List<int>> _propertyTypes;
    private List<List<int>> _propertyUnits;
    /// <summary>
    /// Parallel per-row selection state, indexed by grid row: -1 or an empty string means nothing
    /// chosen. They must grow and shrink together with the rows, which is why CopySingleRow and
    /// InsertRule insert a placeholder into all six at the same index.
    /// </summary>
    private List<int> _selectedTypeTag;
    private List<string> _selectedPropName;
    private List<int> _selectedPropTag;
    private List<int> _selectedCondTag;
    private List<string> _selectedCondNames;
    private List<int> _selectedActTag;
    /// <summary>
    /// GridRowsChanged calls TryReorderRows only while this list holds entries.
    /// </summary>
    private List<int> _reorderedIndexes;
    /// <summary>
    /// Property groups for the row being edited: group name plus (property tag, display name)
    /// pairs. FillPropertiesDD fills it, and DropDownMenuItemSelected reads it later to build a
    /// group's submenu on demand.
    /// </summary>
    private List<Tuple<string, List<Tuple<int, string>>>> _currentPropertiesForType;
    private SmartView* _smartView;
    private RadGridView _smartViewGrid;
    private RadDropDownButton _ddbPropertiesITO;
    private RadDropDownButton _ddbOperationsITO;
    private TextBox _nameTextBox;
    private TextBox _descriptionTextBox;
    private Label _nameLabel;
    private int _desriptionPanelHeight;
    private Label _descriptionLabel;
    private Label _autocolorLabel;
    private Button _saveButton;
    private Button _cancelButton;
    private Button _copyButton;
    private Button _removeButton;
    private Button _addButton;
    private CheckBox _includeChildNodesCheckBox;
    private Button _showButton;
    private Button _exportButton;
    private Button _importButton;
    private ManagedEntityQueryEditorType _editorType;
    private ResourceManager _resourceManager;
    private ISmartViewsEditorController* _editorController;
    private ExecuteSmartViewDelegate _executeSmartViewDelegate;
    /// <summary>
    /// Drop-down editor opened last; GridMove and GridCellValidated hide it, and
    /// EditorElementDropDownClosing clears it on any close not caused by the mouse.
    /// </summary>
    private RadDropDownButtonElement _selectedCellDropDownButtonElement;
    private Image _dragDropImage;
    private ToolTip _addButtonTooltip;
    private ToolTip _showButtonTooltip;
    private ToolTip _removeButtonTooltip;
    private ToolTip _copyButtonTooltip;
    private ToolTip _exportButtonTooltip;
    private ToolTip _importButtonTooltip;
    /// <summary>
    /// Current display units and decimals per quantity. SetUnitsAndDecimals copies each current
    /// unit into its _prev* twin before overwriting it, so the previous unit set stays available
    /// after a change.
    /// </summary>
    private string _lengthUnit;
    private string _areaUnit;
    private string _volumeUnit;
    private string _angleUnit;
    private string _prevLengthUnit;
    private string _prevAreaUnit;
    private string _prevVolumeUnit;
    private string _prevAngleUnit;
    private int _lengthDecimals;
    private int _areaDecimals;
    private int _volumeDecimals;
    private int _angleDecimals;
    /// <summary>
    /// _rowsChangedEventEnabled gates GridRowsChanged; _gridCellSelectionChanged is raised by
    /// GridCurrentCellChanged and consumed by GridCellClick so editing starts once per newly
    /// entered cell.
    /// </summary>
    private bool _newSmartViewCreating;
    private bool _readOnly;
    private bool _rowsChangedEventEnabled;
    private bool _freedData;
    private bool _gridCellSelectionChanged;
    /// <summary>
    /// Row whose handle started the current drag, recorded in GridPreviewDragStart;
    /// SelectAndActionGroupOfRows begins scanning at the row after it.
    /// </summary>
    private int _draggedRowIndex;
    private float _scale;
    private string _suffix;
    /// <summary>
    /// Column names, used both as keys into _smartViewGrid.Columns and to dispatch editors by
    /// column in GridEditorRequired and GridCellEditorInitialized. Other code addresses cells by
    /// position: 0 type, 1 property, 2 operator, 3 value, 4 action, 5 color.
    /// </summary>
    private string PROPERTY_STR;
    private string VALUE_STR;
    private string OUTPUT_STR;
    private string COLOR_STR;
    private string CONDITION_STR;
    private string ACTION_STR;
    private string EL_TYPE_STR;
    private string QUERY_VALUE_STR;
    private string MAP_VALUE;
    private int MAX_DECIMALS;
    private int NUMBER_OF_CLASH_ACTIONS;

    /// <summary>
    /// Stores the controls, then initializes in a fixed order. The lists come first because later
    /// steps may touch them, and the string fields are assigned before InitStrings and InitColumns
    /// so the columns are named from them. InitEvents needs _addButton already placed on a form,
    /// since it subscribes to that form's Shown and Closing events.
    /// </summary>
    public EntityQueryEditorView(RadGridView smartViewGrid, RadDropDownButton ddbPropertiesITO, RadDropDownButton ddbOperationsITO,
        TextBox nameTextBox, TextBox descriptionTextBox, Label nameLabel, Label descriptionLabel, Label autocolorLabel, int descriptionPanelHeight,
        Button saveButton, Button cancelButton, Button copyButton, Button removeButton, Button addButton, Button showButton, Button exportButton, Button importButton,
        CheckBox includeChildNodesCheckbox, ManagedEntityQueryEditorType editorType, ResourceManager resourceManager, string suffix, float scale)
    {
        _typePropertyMap = null;
        _dropdownCache = null;
        _smartView = null;

        _smartViewGrid = smartViewGrid;
        _ddbPropertiesITO = ddbPropertiesITO;
        _ddbOperationsITO = ddbOperationsITO;
        _nameTextBox = nameTextBox;
        _descriptionTextBox = descriptionTextBox;
        _nameLabel = nameLabel;
        _desriptionPanelHeight = descriptionPanelHeight;
        _descriptionLabel = descriptionLabel;
        _autocolorLabel = autocolorLabel;
        _saveButton = saveButton;
        _cancelButton = cancelButton;
        _copyButton = copyButton;
        _removeButton = removeButton;
        _addButton = addButton;
        _includeChildNodesCheckBox = includeChildNodesCheckbox;
        _showButton = showButton;
        _exportButton = exportButton;
        _importButton = importButton;
        _editorType = editorType;
        _resourceManager = resourceManager;

        _lengthDecimals = 0;
        _areaDecimals = 0;
        _volumeDecimals = 0;
        _angleDecimals = 0;
        _newSmartViewCreating = false;
        _rowsChangedEventEnabled = true;
        _freedData = true;
        _gridCellSelectionChanged = false;

        _scale = scale;
        _suffix = suffix;

        PROPERTY_STR = "Property";
        VALUE_STR = "Value";
        OUTPUT_STR = "Output";
        COLOR_STR = "Color";
        CONDITION_STR = "Operator";
        ACTION_STR = "Action";
        EL_TYPE_STR = "Element Type";
        QUERY_VALUE_STR = "Query Values";
        MAP_VALUE = "Map value";
        MAX_DECIMALS = 11;
        NUMBER_OF_CLASH_ACTIONS = 4;

        InitLists();
        InitStrings();
        InitColumns();
        InitEvents();
        InitIcons();
        InitTooltips();

        // Replacing the static CurrentProvider changes the localization of every Telerik color
        // dialog in the process, not just this grid's picker.
        SvColorDialogLocalizationProvider currentProvider = new SvColorDialogLocalizationProvider();
        LocalizationProvider<ColorDialogLocalizationProvider>.CurrentProvider = currentProvider;

        // Allocates 16 bytes through Module1.@new and constructs the helper in place with the
        // still-null _smartView; EditSmartView hands it the real SmartView later. If Construct
        // throws, the finally block releases the raw memory, because constructed is only set after
        // Construct returns. A null allocation leaves the helper null.
        EntityQueryEditorType entityQueryEditorType = (EntityQueryEditorType)_editorType;
        var helperMemory = (Zoom.SmartViews.EntityQueryEditorViewHelper*)Module1.@new(16ul);
        Zoom.SmartViews.EntityQueryEditorViewHelper* helper;
        bool constructed = false;
        try
        {
            helper = helperMemory != null ? helperMemory->Construct(_smartView, entityQueryEditorType) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                Module1.delete(helperMemory, 16ul);
        }

        _entityQueryEditorViewHelper = helper;
    }

    /// <summary>
    /// Runs only when called from Dispose(); it clears the type table, releases the helper with the
    /// same 16-byte size used to allocate it, and empties the name box and grid rows.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;

        _typesDict.Clear();

        Module1.delete(_entityQueryEditorViewHelper, 16ul);

        ResetDialog();
    }

    /// <summary>
    /// Saves the current units as previous ones before storing the new ones, so for a length unit
    /// change from "m" to "mm", _prevLengthUnit becomes "m" and _lengthUnit "mm". Decimals are
    /// overwritten without keeping the old counts. With recalculate set, RecalcValues rewrites
    /// numeric value cells for the new units.
    /// </summary>
    public void SetUnitsAndDecimals(int lengthDecimals, int areaDecimals, int volumeDecimals, int angleDecimals,
        string lengthUnit, string areaUnit, string volumeUnit, string angleUnit, bool recalculate)
    {
        _prevLengthUnit = _lengthUnit;
        _prevAreaUnit = _areaUnit;
        _prevVolumeUnit = _volumeUnit;
        _prevAngleUnit = _angleUnit;
        _lengthDecimals = lengthDecimals;
        _areaDecimals = areaDecimals;
        _volumeDecimals = volumeDecimals;
        _angleDecimals = angleDecimals;
        _lengthUnit = lengthUnit;
        _areaUnit = areaUnit;
        _volumeUnit = volumeUnit;
        _angleUnit = angleUnit;

        if (recalculate)
            RecalcValues();
    }

    /// <summary>
    /// The pointers are assigned first because later steps use them. ResetDialog empties the grid
    /// before UpdateGridWithRules refills it from the SmartView's element ids. Setting Checked
    /// raises OnCheckedChanged whenever the state changes, and that handler writes the explode mode
    /// back through _smartView. The description's "\n" line breaks become Environment.NewLine
    /// because a TextBox only breaks lines on CR LF.
    /// </summary>
    public void EditSmartView(SmartView* smartView, bool edit, bool readOnly,
        DropdownCache* dropdownCache)
    {
        _smartView = smartView;
        _dropdownCache = dropdownCache;
        _readOnly = readOnly;

        _entityQueryEditorViewHelper->SetSmartView(smartView);
        _newSmartViewCreating = false;
        ResetDialog();
        UpdateGridWithRules(_smartView->ElementIds());
        SetNameTextBox(_smartView->Name());
        _descriptionTextBox.Text = Module1.WStringToManagedString(_smartView->Query()).Replace("\n", Environment.NewLine);
        _includeChildNodesCheckBox.Checked = (_smartView->ExplodeMode() == ExplodeMode.Recursively) ? true : false;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the index of the first selected row, or -1 when no row is selected.
    /// </summary>
    public int GetIndexOfSelectedSmartRule()
    {
        if (_smartViewGrid.SelectedRows != null && _smartViewGrid.SelectedRows.Count > 0)
        {
            int res = _smartViewGrid.SelectedRows[0].Index;
            GC.KeepAlive(this);
            return res;
        }

        GC.KeepAlive(this);
        return -1;
    }

    /// <summary>
    /// Enables the properties and operations drop-downs independently of each other.
    /// </summary>
    public void EnableInformationTakeoffControls(bool enableProperties, bool enableOperations)
    {
        _ddbPropertiesITO.Enabled = enableProperties;
        _ddbOperationsITO.Enabled = enableOperations;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Out-of-range indexes, -1 included, are ignored; otherwise the row becomes current as well as
    /// selected, so the row formatting and editors follow it.
    /// </summary>
    public void SelectRule(int index)
    {
        if (index > -1 && index < _smartViewGrid.Rows.Count)
        {
            _smartViewGrid.CurrentRow = _smartViewGrid.Rows[index];
            _smartViewGrid.Rows[index].IsSelected = true;
        }

        GC.KeepAlive(this);
    }

    public void SetEditorController(ISmartViewsEditorController* controller)
    {
        this._editorController = controller;
    }

    public void SetExecuteSmartViewDelegate(ExecuteSmartViewDelegate executeSmartViewDelegate)
    {
        _executeSmartViewDelegate = executeSmartViewDelegate;
    }

    /// <summary>
    /// Converts the unmanaged wide string and shows it as the smart view's name.
    /// </summary>
    public void SetNameTextBox(WideString* name)
    {
        _nameTextBox.Text = Module1.WStringToManagedString(name);

        GC.KeepAlive(this);
    }

    #region Private methods

    /// <summary>
    /// Creates every collection the other methods index into; it must run before any handler fires,
    /// and Dispose relies on _typesDict not being null.
    /// </summary>
    void InitLists()
    {
        _typesDict = new Dictionary<string, Dictionary<int, string>>();
        _strConditions = new SortedDictionary<int, string>();
        _boolConditions = new SortedDictionary<int, string>();
        _doubleConditions = new SortedDictionary<int, string>();
        _logicalConditions = new SortedDictionary<int, string>();
        _actions = new SortedDictionary<int, string>();
        _propertyNames = new List<List<string>>();
        _propertySetNames = new List<List<string>>();
        _propertyValueTypes = new List<List<int>>();
        _propertyTypes = new List<List<int>>();
        _propertyUnits = new List<List<int>>();
        _selectedTypeTag = new List<int>();
        _selectedPropName = new List<string>();
        _selectedPropTag = new List<int>();
        _selectedCondTag = new List<int>();
        _selectedCondNames = new List<string>();
        _selectedActTag = new List<int>();
        _reorderedIndexes = new List<int>();
        _currentPropertiesForType = new List<Tuple<string, List<Tuple<int, string>>>>();
    }

    /// <summary>
    /// The order of the Add calls fixes the cell positions used elsewhere (Cells[2] operator,
    /// Cells[3] value, Cells[4] action, Cells[5] color), so reordering them would break those
    /// lookups.
    /// </summary>
    void InitColumns()
    {
        _smartViewGrid.Columns.Clear();
        _smartViewGrid.Columns.Add(EL_TYPE_STR);
        _smartViewGrid.Columns.Add(PROPERTY_STR);
        _smartViewGrid.Columns.Add(CONDITION_STR);
        _smartViewGrid.Columns.Add(VALUE_STR);
        _smartViewGrid.Columns.Add(ACTION_STR);

        var colorColumn = new GridViewColorColumn(COLOR_STR);
        colorColumn.HeaderText = string.Empty; // Removing the header, will be replaced with a color-swatch image.
        _smartViewGrid.Columns.Add(colorColumn);

        _smartViewGrid.Columns.Add(QUERY_VALUE_STR);
        _smartViewGrid.Columns.Add(DRAG);
        
        _smartViewGrid.Columns[DRAG].HeaderText = string.Empty; // Removing the header, will be replaced with a drag and drop image.
        _smartViewGrid.Columns[DRAG].Width = 10;
        _smartViewGrid.Columns[DRAG].ReadOnly = true; // Prevent dragging a cell, should only drag entire row

        // In Fill mode columns share the grid width, and the color column is given a thirtieth of
        // it, e.g. 20 pixels for a 600-pixel-wide grid.
        _smartViewGrid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
        _smartViewGrid.Columns[5].Width = _smartViewGrid.Width / 30; // Color

        foreach (var column in _smartViewGrid.Columns)
        {
            column.TextAlignment = ContentAlignment.MiddleCenter;
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Hooks the grid's drag-and-drop preview events, cell and row events, the description box, the
    /// buttons and their hover effects. It also subscribes to the owning form's Shown and Closing;
    /// FindForm returns null if _addButton is not on a form, and then the subscription throws.
    /// </summary>
    void InitEvents()
    {
        _smartViewGrid.GridViewElement.GetDragDropService().PreviewDragDrop += GridPreviewDragDrop;
        _smartViewGrid.GridViewElement.GetDragDropService().PreviewDragOver += GridPreviewDragOver;
        _smartViewGrid.GridViewElement.GetDragDropService().PreviewDragStart += GridPreviewDragStart;

        _smartViewGrid.RowsChanged += GridRowsChanged;
        _smartViewGrid.KeyDown += GridKeyDown;
        _smartViewGrid.CellClick += GridCellClick;
        _smartViewGrid.CurrentCellChanged += GridCurrentCellChanged;
        _smartViewGrid.Paint += GridPaint;
        _smartViewGrid.RowFormatting += GridRowFormatting;
        _smartViewGrid.SelectionChanged += GridSelectionChanged;
        _smartViewGrid.CellEditorInitialized += GridCellEditorInitialized;
        _smartViewGrid.EditorRequired += GridEditorRequired;
        _smartViewGrid.Move += GridMove;
        _smartViewGrid.CellValidated += GridCellValidated;
        _smartViewGrid.ContextMenuOpening += GridContextMenuOpening;
        _smartViewGrid.CreateCell += GridCreateCell;
        _smartViewGrid.ViewCellFormatting += GridViewCellFormatting;

        _descriptionTextBox.KeyDown += TextBoxDescription_KeyDown;
        _descriptionTextBox.GotFocus += TextBoxDescription_GotFocus;
        _descriptionTextBox.LostFocus += TextBoxDescription_LostFocus;

        _showButton.Click += ShowButtonClick;
        _copyButton.Click += CopyButtonClick;
        _addButton.Click += AddButtonClick;
        _removeButton.Click += RemoveButtonClick;
        _saveButton.Click += SaveButtonClick;
        _cancelButton.Click += CancelButtonClick;
        _exportButton.Click += ExportButtonClick;
        _importButton.Click += ImportButtonClick;
        _includeChildNodesCheckBox.CheckedChanged += OnCheckedChanged;

        _copyButton.MouseHover += Button_MouseHover;
        _copyButton.MouseDown += Button_MouseDown;
        _copyButton.MouseLeave += Button_MouseLeave;
        _copyButton.MouseUp += Button_MouseUp;

        _addButton.MouseHover += Button_MouseHover;
        _addButton.MouseDown += Button_MouseDown;
        _addButton.MouseLeave += Button_MouseLeave;
        _addButton.MouseUp += Button_MouseUp;

        _removeButton.MouseHover += Button_MouseHover;
        _removeButton.MouseDown += Button_MouseDown;
        _removeButton.MouseLeave += Button_MouseLeave;
        _removeButton.MouseUp += Button_MouseUp;

        _showButton.MouseHover += Button_MouseHover;
        _showButton.MouseDown += Button_MouseDown;
        _showButton.MouseLeave += Button_MouseLeave;
        _showButton.MouseUp += Button_MouseUp;

        _exportButton.MouseHover += Button_MouseHover;
        _exportButton.MouseDown += Button_MouseDown;
        _exportButton.MouseLeave += Button_MouseLeave;
        _exportButton.MouseUp += Button_MouseUp;

        _importButton.MouseHover += Button_MouseHover;
        _importButton.MouseDown += Button_MouseDown;
        _importButton.MouseLeave += Button_MouseLeave;
        _importButton.MouseUp += Button_MouseUp;

        _ddbPropertiesITO.TextChanged += DDBPropertiesITOTextChanged;

        Form baseForm = _addButton.FindForm();
        baseForm.Shown += FormShown;
        baseForm.Closing += FormClosing;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Each resource key gets _suffix appended, so one suffix picks a consistent image variant for
    /// all buttons. The "as Image" cast yields null for a missing or non-image resource, which
    /// leaves that button without an image rather than throwing.
    /// </summary>
    void InitIcons()
    {
        _dragDropImage = _resourceManager.GetObject("MainDialog_DragDrop" + _suffix) as Image;
        _showButton.Image = _resourceManager.GetObject("SmartViews_Run" + _suffix) as Image;
        _copyButton.Image = _resourceManager.GetObject("MainDialog_Copy" + _suffix) as Image;
        _addButton.Image = _resourceManager.GetObject("MainDialog_Add" + _suffix) as Image;
        _removeButton.Image = _resourceManager.GetObject("MainDialog_Remove" + _suffix) as Image;
        _exportButton.Image = _resourceManager.GetObject("SmartProperty_Export" + _suffix) as Image;
        _importButton.Image = _resourceManager.GetObject("SmartProperty_Import" + _suffix) as Image;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Empties the lookup tables and all six per-row selection lists; _reorderedIndexes and
    /// _currentPropertiesForType are left as they are. Afterwards the per-row lists are empty, so
    /// they must be rebuilt before any handler indexes them by row.
    /// </summary>
    void ClearData()
    {
        _strConditions.Clear();
        _doubleConditions.Clear();
        _boolConditions.Clear();
        _logicalConditions.Clear();

        _typesDict.Clear();

        _actions.Clear();

        _propertyNames.Clear();

        _propertySetNames.Clear();

        _propertyValueTypes.Clear();

        _propertyTypes.Clear();

        _propertyUnits.Clear();

        _selectedActTag.Clear();
        _selectedCondTag.Clear();
        _selectedCondNames.Clear();
        _selectedPropTag.Clear();
        _selectedPropName.Clear();
        _selectedTypeTag.Clear();

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Clears only the name box and the grid rows; the per-row selection lists keep their contents.
    /// </summary>
    void ResetDialog()
    {
        _nameTextBox.Text = string.Empty;
        _smartViewGrid.Rows.Clear();

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Maps a position in an operator menu to a ConditionType, with a separate order for each value
    /// type. For example DOUBLE index 3 gives Less and STRING index 5 gives Contained_In. Any index
    /// or value type without a case falls through to Not_Exists, which is also what DOUBLE index 0
    /// yields.
    /// </summary>
    ConditionType ConvertDisplayListIndexToConditionType(int index, PropertyValueType valueType)
    {
        switch (valueType)
        {
            case PropertyValueType.STRING:
                {
                    switch (index)
                    {
                        case 0:
                            return ConditionType.Answer_Is;
                        case 1:
                            return ConditionType.Answer_IsNot;
                        case 2:
                            return ConditionType.Begins_With;
                        case 3:
                            return ConditionType.Contains;
                        case 4:
                            return ConditionType.Ends_With;
                        case 5:
                            return ConditionType.Contained_In;
                        case 6:
                            return ConditionType.Exists;
                        case 7:
                            return ConditionType.Does_NOT_Exist;
                        case 8:
                            return ConditionType.Has_Value_Different;
                        case 9:
                            return ConditionType.Computed_Areas;
                    }
                    break;
                }
            case PropertyValueType.DOUBLE:
                {
                    switch (index)
                    {
                        case 0:
                            return ConditionType.Not_Exists;
                        case 1:
                            return ConditionType.Greater;
                        case 2:
                            return ConditionType.Greater_Or_Equals;
                        case 3:
                            return ConditionType.Less;
                        case 4:
                            return ConditionType.Equals;
                        case 5:
                            return ConditionType.Less_Or_Equals;
                        case 6:
                            return ConditionType.Different;
                        case 7:
                            return ConditionType.Between;
                    }
                    break;
                }
            case PropertyValueType.BOOL:
                {
                    switch (index)
                    {
                        case 0:
                            return ConditionType.True_Or_False;
                        case 1:
                            return ConditionType.Is_True;
                        case 2:
                            return ConditionType.Is_False;
                        case 3:
                            return ConditionType.Bool_Has_Value;
                    }
                    break;
                }
            default:
                {
                    if (valueType == PropertyValueType.NONE)
                    {
                        switch (index)
                        {
                            case 0:
                                return ConditionType.Less_Than;
                            case 1:
                                return ConditionType.Less_Than_Or_Equal_To;
                            case 2:
                                return ConditionType.Greater_Than;
                            case 3:
                                return ConditionType.Greater_Than_Or_Equal_To;
                            case 4:
                                return ConditionType.Equal;
                        }
                    }
                    break;
                }
        }

        return ConditionType.Not_Exists;
    }

    /// <summary>
    /// Only ENUM, STD_UINT, STD_ULONG and INT count as integer types; every other attribute returns
    /// false.
    /// </summary>
    bool IsIntegerType(ViewerAttribute propertyType)
    {
        switch (propertyType)
        {
            case ViewerAttribute.ENUM:
            case ViewerAttribute.STD_UINT:
            case ViewerAttribute.STD_ULONG:
            case ViewerAttribute.INT:
                return true;

            default:
                return false;
        }
    }

    /// <summary>
    /// Recurses into submenus; separators and any other non-menu items are skipped.
    /// </summary>
    void UncheckAllDropDownItems(RadItemCollection items)
    {
        foreach (var item in items)
        {
            var menuItem = item as RadMenuItem;

            if (menuItem != null)
            {
                menuItem.IsChecked = false;
                UncheckAllDropDownItems(menuItem.Items);
            }
        }

        GC.KeepAlive(this);
    }

    void UncheckAllDropDownItems(RadDropDownButton dropDownButton)
    {
        UncheckAllDropDownItems(dropDownButton.Items);

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Checks the first entry of the drop-down and shows its text. If that entry has a submenu, its
    /// first child is checked and its text shown instead. It stops silently when the list is empty
    /// or the first entry is null or not a menu item. When the list was started with
    /// AddPropertyGroupNone, this selects the None entry.
    /// </summary>
    void ResetInformationTakeoffControl(RadDropDownButton dropDownButton)
    {
        if (dropDownButton.Items.Count <= 0)
        {
            GC.KeepAlive(this);
            return;
        }

        if (dropDownButton.Items[0] == null)
        {
            GC.KeepAlive(this);
            return;
        }

        var item = dropDownButton.Items[0] as RadMenuItem;

        if (item == null)
        {
            GC.KeepAlive(this);
            return;
        }

        item.IsChecked = true;

        if (item.Items.Count <= 0)
        {
            dropDownButton.Text = item.Text;
            GC.KeepAlive(this);

            return;
        }

        var subItem = item.Items[0] as RadMenuItem;

        if (subItem == null)
        {
            GC.KeepAlive(this);
            return;
        }

        subItem.IsChecked = true;
        dropDownButton.Text = subItem.Text;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Adds a clickable None entry followed by a separator; when called on an empty collection,
    /// None ends up first, where ResetInformationTakeoffControl looks.
    /// </summary>
    void AddPropertyGroupNone(RadItemCollection itemCollection)
    {
        var subItem = new RadMenuItem();
        subItem.Text = NONE;
        subItem.Click += SubItemOnClickPropertiesInformationTakeOff;

        itemCollection.Add(subItem);
        itemCollection.Add(new RadMenuSeparatorItem());

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the Tag of the first checked top-level operation, or 0 when none is checked. Each
    /// Tag must hold a boxed int, or the cast throws.
    /// </summary>
    int GetCheckedOperation()
    {
        foreach (var operation in _ddbOperationsITO.Items)
        {
            var menuItem = operation as RadMenuItem;

            if (menuItem == null)
                continue;

            if (menuItem.IsChecked)
            {
                int res = (int)menuItem.Tag;
                GC.KeepAlive(this);
                return res;
            }
        }

        GC.KeepAlive(this);
        return 0;
    }

    /// <summary>
    /// Inserts a placeholder at newRowIndex in all six lists so that the list entries shift exactly
    /// as the grid rows do. Callers pass newRowIndex = currentRowIndex + 1, which leaves the source
    /// entry at currentRowIndex. The color cell is editable only for action tags 3 and 7.
    /// PopulateRulesLists then reads the copied cell Tags into the placeholders. Example: copying
    /// row 2 inserts at 3, and the old rows 3 and up move to 4 and up.
    /// </summary>
    void CopySingleRow(int currentRowIndex, int newRowIndex)
    {
        _selectedActTag.Insert(newRowIndex, -1);
        _selectedCondTag.Insert(newRowIndex, -1);
        _selectedCondNames.Insert(newRowIndex, string.Empty);
        _selectedPropTag.Insert(newRowIndex, -1);
        _selectedTypeTag.Insert(newRowIndex, -1);
        _selectedPropName.Insert(newRowIndex, string.Empty);

        CopyRuleTo(currentRowIndex, newRowIndex);

        int actionTag = _selectedActTag[currentRowIndex];

        var currentRow = _smartViewGrid.Rows[currentRowIndex];
        var newRow = _smartViewGrid.Rows[newRowIndex];

        var conditionCell = newRow.Cells[2];
        conditionCell.Value = currentRow.Cells[2].Value;
        conditionCell.ReadOnly = currentRow.Cells[2].ReadOnly;

        var valueCell = newRow.Cells[3];
        valueCell.Value = currentRow.Cells[3].Value;
        valueCell.ReadOnly = currentRow.Cells[3].ReadOnly;

        var colorCell = newRow.Cells[5];
        colorCell.ReadOnly = !(actionTag == 7 || actionTag == 3);
        colorCell.Value = currentRow.Cells[5].Value;
        colorCell.Tag = currentRow.Cells[5].Tag;

        PopulateRulesLists(newRowIndex);
    }

    /// <summary>
    /// Stores the chosen element-type tag for that row.
    /// </summary>
    void UpdateElementTypeTag(int rowIndex, int elementTypeTag)
    {
        _selectedTypeTag[rowIndex] = elementTypeTag;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Stores the chosen property tag for that row.
    /// </summary>
    void UpdatePropertyTypeTag(int rowIndex, int propertyTypeTag)
    {
        _selectedPropTag[rowIndex] = propertyTypeTag;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Keeps only digits, '.', ',' and '-', so "12.50 m" becomes "12.50" and "-3 °" becomes "-3".
    /// Any other character, spaces and unit letters included, is dropped.
    /// </summary>
    string ToValueStrWithoutUnits(string value)
    {
        var strBuilder = new StringBuilder();

        for (int i = 0; i < value.Length; ++i)
        {
            var ch = value[i];

            if (Char.IsDigit(ch) || ch == '.' || ch == ',' || ch == '-')
                strBuilder.Append(ch);
        }
        string valueStr = strBuilder.ToString();
        GC.KeepAlive(this);
        return valueStr;
    }

    /// <summary>
    /// Same placeholder insertion as CopySingleRow, then InsertSmartRuleForAndBlock. The read-only
    /// flags are then applied to whichever row is current after that call. Value, color and
    /// operator stay locked until a property and a suitable action are chosen.
    /// </summary>
    void InsertRule(int newIndex)
    {
        _selectedActTag.Insert(newIndex, -1);
        _selectedCondTag.Insert(newIndex, -1);
        _selectedCondNames.Insert(newIndex, string.Empty);
        _selectedPropTag.Insert(newIndex, -1);
        _selectedTypeTag.Insert(newIndex, -1);
        _selectedPropName.Insert(newIndex, string.Empty);

        InsertSmartRuleForAndBlock(newIndex);

        _smartViewGrid.CurrentRow.Cells[3].ReadOnly = true;
        _smartViewGrid.CurrentRow.Cells[5].ReadOnly = true;
        _smartViewGrid.CurrentRow.Cells[2].ReadOnly = true;

        PopulateRulesLists(newIndex);
    }

    /// <summary>
    /// Checks the item whose text equals the current row's Query Values cell and unchecks the rest.
    /// The loop casts every entry to RadMenuItem, so the collection must hold no separators.
    /// </summary>
    void SetCheckSelectedQueryValue(RadItemCollection itemsCollection)
    {
        string selectedValue = _smartViewGrid.CurrentRow.Cells[QUERY_VALUE_STR].Value.ToString();

        foreach (RadMenuItem item in itemsCollection)
        {
            item.IsChecked = (item.Text.ToString() == selectedValue);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Builds the action menu for a row. Clash rule editors offer keys below 3 or above 10, rule
    /// sets offer keys below 0 or above 8, and other editors drop 9 and 10. They also drop tag 6
    /// when the row's property is "None" or some row already uses 6, unless this row is the one
    /// using it, and also when the row is part of another clash rule action. Example: property
    /// "None", no row using 6, this row using 2: every part of the tag-6 test is false, so it is
    /// left out.
    /// </summary>
    void FillActionDD(RadDropDownButtonElement el, int rowNr)
    {
        string propertyName = _selectedPropName[rowNr];

        bool propertyNameEqualsNone = propertyName.Equals("None");

        bool clashActionSelected = _selectedActTag.Any(ActionPredicate);

        bool includedInAnotherClashRuleAction = _smartView->IsIncludedInAnotherClashRuleAction(rowNr);

        bool currentActionIsClashAction = (_selectedActTag[rowNr] == ActionIncludedInAnotherClashRule);

        string selectedItem = string.Empty;
        var items = new RadItemCollection();

        foreach (var action in _actions)
        {
            switch (_editorType)
            {
                case ManagedEntityQueryEditorType.SourceClashRuleEditor:
                case ManagedEntityQueryEditorType.TargetClashRuleEditor:
                    {
                        if (action.Key < 3 || action.Key > 10)
                        {
                            AddActionItem(action, selectedItem, -1, rowNr, items);
                        }
                        break;
                    }
                default:
                    {
                        if (_entityQueryEditorViewHelper->IsRuleSet())
                        {
                            if (action.Key < 0 || action.Key > 8)
                            {
                                AddActionItem(action, selectedItem, -1, rowNr, items);
                            }
                        }
                        else
                        {
                            if (action.Key != 9
                                && action.Key != 10
                                && ((!propertyNameEqualsNone && !clashActionSelected)
                                    || action.Key != ActionIncludedInAnotherClashRule
                                    || currentActionIsClashAction)
                                && (!includedInAnotherClashRuleAction || action.Key != ActionIncludedInAnotherClashRule))
                            {
                                AddActionItem(action, selectedItem, -1, rowNr, items);
                            }
                        }
                        break;
                    }
            }
        }

        el.Items.AddRange(items);

        // A row with no action yet shows empty text and keeps tag -1 until the user picks an item.
        if (_selectedActTag[rowNr] == -1)
        {
            el.Text = selectedItem;
            el.Tag = -1;
            _selectedActTag[rowNr] = -1;

            foreach (var item in el.Items)
            {
                var menuItem = item as RadMenuItem;

                if ((menuItem != null) && ((int)menuItem.Tag == _selectedActTag[rowNr]))
                {
                    menuItem.IsChecked = true;
                }
            }
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// A single "&amp;" marks a mnemonic in menu text, so it is doubled to show literally, e.g. "A
    /// &amp; B" becomes "A &amp;&amp; B". A separator goes before tags 3, 6, 7 and 11, splitting
    /// the sorted actions into groups. The item is checked when it matches the row's stored action.
    /// </summary>
    void AddActionItem(KeyValuePair<int, string> action, string selectedItem, int selectedTag, int rowNr, RadItemCollection itemsCollection)
    {
        string displayText = action.Value;
        displayText = displayText.Replace("&", "&&");
        var item = new RadMenuItem(displayText);
        item.Click += ItemClick;
        item.Tag = action.Key;

        if (_selectedActTag[rowNr] == action.Key)
        {
            item.IsChecked = true;
        }

        if (action.Key == ActionAnd || action.Key == 3 || action.Key == ActionIncludedInAnotherClashRule || action.Key == 7)
        {
            itemsCollection.Add(new RadMenuSeparatorItem());
        }

        itemsCollection.Add(item);

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Used with Any in FillActionDD to learn whether any row already holds action tag 6.
    /// </summary>
    static bool ActionPredicate(int action)
    {
        return action == ActionIncludedInAnotherClashRule;
    }

    /// <summary>
    /// Builds the operator menu when the row has a real property, meaning neither the placeholder
    /// nor None. Otherwise it clears the operator and locks and empties the value cell. A null
    /// operator table leaves everything unchanged. The first operator enumerated is the default,
    /// and for a row with no operator yet it decides through SetConditionAndCheckIsValueNeeded
    /// whether the value cell is editable.
    /// </summary>
    void FillConditionDD(RadDropDownButtonElement el, GridViewCellEventArgs e)
    {
        RadMenuItem item;
        SortedDictionary<int, string> selectedConditions;
        bool foundSelectedItem = false;
        int selectedTag = -1;
        var text = string.Empty;

        if (((e.Row.Cells[1].Value).ToString() != SELECT_PROPERTY)     // property is selected.
           && ((e.Row.Cells[1].Value).ToString() != NONE))             // property is not "none".
        {
            selectedConditions = GetConditionsForProperty(e.Row.Index, _selectedPropTag[_smartViewGrid.CurrentRow.Index]);
            if (selectedConditions == null)
            {
                GC.KeepAlive(this);
                return;
            }

            foreach (var cond in selectedConditions)
            {
                if (text == string.Empty)
                {
                    text = cond.Value;
                    selectedTag = cond.Key;
                }

                item = new RadMenuItem(cond.Value);
                item.Click += ItemClick;
                item.Tag = cond.Key;

                if (_selectedCondTag[e.Row.Index] == cond.Key)
                {
                    item.IsChecked = true;
                }

                el.Items.Add(item);
            }

            if (_selectedCondTag[e.Row.Index] == -1)
            {
                el.Text = SELECT_OPERATOR;
                el.Tag = -1;
                _selectedCondTag[e.Row.Index] = -1;

                _selectedCondNames[e.Row.Index] = el.Text;

                _smartViewGrid.CurrentRow.Cells[3].Value = string.Empty;
                _smartViewGrid.CurrentRow.Cells[3].ReadOnly = !SetConditionAndCheckIsValueNeeded(e.Row.Index, selectedTag);
            }
            else
            {
                // A stored operator stays selected only if both its tag and its stored display
                // name match an entry. For example, if tag 2 is in the table under a different
                // name, the row falls back to SELECT_OPERATOR and its value is cleared.
                foundSelectedItem = false;

                foreach (var cond in selectedConditions)
                {
                    if (_selectedCondTag[e.Row.Index] == cond.Key)
                    {
                        string condName = cond.Value;
                        if (_selectedCondNames[e.Row.Index] == condName)
                        {
                            el.Text = cond.Value;
                            el.Tag = cond.Key;
                            foundSelectedItem = true;
                        }
                    }
                }

                if (!foundSelectedItem)
                {
                    el.Text = SELECT_OPERATOR;
                    el.Tag = -1;
                    _selectedCondTag[e.Row.Index] = -1;
                    _selectedCondNames[e.Row.Index] = el.Text;

                    _smartViewGrid.CurrentRow.Cells[3].Value = string.Empty;
                }
            }
        }
        else        // If property is none, clear cond names
        {
            _selectedCondNames[e.Row.Index] = string.Empty;
            _selectedCondTag[e.Row.Index] = -1;
            el.Text = string.Empty;
            el.Tag = -1;
            _smartViewGrid.CurrentRow.Cells[3].ReadOnly = true;
            _smartViewGrid.CurrentRow.Cells[3].Value = string.Empty;
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The ANY_ELEMENT group becomes one clickable item whose tag comes from its entries; the other
    /// groups become submenus, with both the group and the child checked for the row's type. The
    /// first entry enumerated is the default, and it is written back into _selectedTypeTag when the
    /// row has no type or a stored tag no longer exists.
    /// </summary>
    void FillElementTypeMenuDD(RadDropDownButtonElement el, int rowNr)
    {
        string text = string.Empty;
        int tag = -1;

        foreach (var type in _typesDict)
        {
            var typeItem = new RadMenuItem(type.Key);

            if (type.Key == ANY_ELEMENT)
            {
                foreach (var type2 in type.Value)
                {
                    typeItem.Tag = type2.Key;
                    typeItem.Click += ItemClick;

                    if (text == string.Empty)
                    {
                        text = type2.Value;
                        tag = type2.Key;
                    }

                    if (_selectedTypeTag[rowNr] == type2.Key)
                    {
                        typeItem.IsChecked = true;
                    }
                }
            }
            else
            {
                foreach (var type2 in type.Value)
                {
                    if (text == string.Empty)
                    {
                        text = type2.Value;
                        tag = type2.Key;
                    }

                    var item = new RadMenuItem(type2.Value);
                    item.Click += ItemClick;
                    item.Tag = type2.Key;

                    if (_selectedTypeTag[rowNr] == type2.Key)
                    {
                        typeItem.IsChecked = true; // Check also arrow
                        item.IsChecked = true;
                    }

                    typeItem.Items.Add(item);
                }
            }

            el.Items.Add(typeItem);
        }

        if (_selectedTypeTag[rowNr] == -1)
        {
            el.Text = text;
            el.Tag = tag;
            _selectedTypeTag[rowNr] = tag;
        }
        else
        {
            bool foundSelectedItem = false;
            foreach (var type in _typesDict)
            {
                foreach (var type2 in type.Value)
                {
                    if (_selectedTypeTag[rowNr] == type2.Key)
                    {
                        el.Text = type2.Value;
                        el.Tag = type2.Key;
                        foundSelectedItem = true;
                    }
                }
            }

            if (!foundSelectedItem)
            {
                el.Text = text;
                el.Tag = tag;
                _selectedTypeTag[rowNr] = tag;
            }
        }

        // A checked copy of the chosen type goes at the top with a separator under it, except for
        // Any element, which is already a top-level item.
        var selectedTypeItem = new RadMenuItem(el.Text);
        selectedTypeItem.Click += ItemClick;
        selectedTypeItem.Tag = el.Tag;
        selectedTypeItem.IsChecked = true;

        // Once the type is selected, it cannot be chosen via drop down arrow from "Any element".
        if (selectedTypeItem.Text != ANY_ELEMENT)
        {
            el.Items.Insert(0, selectedTypeItem);
            el.Items.Insert(1, new RadMenuSeparatorItem());
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Builds the property menu for the row's element type. The first occurrence of None, Summary,
    /// Location and Material counts as a mapped group and gets no separator. Groups starting with
    /// Pset_, PSET_ or PSet_ get one separator before the first of them, and other groups get one
    /// separator before the first of them. Example for None, Summary, Pset_WallCommon, Dimensions:
    /// None goes to the top, Summary follows directly, then a separator and Pset_WallCommon, then a
    /// separator and Dimensions.
    /// </summary>
    void FillPropertiesDD(RadDropDownButtonElement el, int rowNr)
    {
        var dropDownMenuProperty = new Dictionary<string, bool>
        {
            { "None", false },
            { "Summary", false },
            { "Location", false },
            { "Material", false }
        };

        var currentRow = _smartViewGrid.CurrentRow;
        int currentRowIndex = currentRow.Index;

        var itemCollection = new RadItemCollection();

        _currentPropertiesForType = GetPropertiesForType(_selectedTypeTag[currentRowIndex], rowNr);

        string text = string.Empty;
        int tag = -1;

        bool isPset;
        bool isMappedProperty;
        bool isPsetPropertySet = false;
        bool isNormalPropertySet = false;

        foreach (var properties in _currentPropertiesForType)
        {
            if (properties.Item1.StartsWith("Pset_") || properties.Item1.StartsWith("PSET_") || properties.Item1.StartsWith("PSet_"))
            {
                isPset = true;
            }
            else
            {
                isPset = false;
            }

            if (properties.Item1 == dropDownMenuProperty.First().Key
                || properties.Item1 == dropDownMenuProperty.ElementAt(1).Key
                || properties.Item1 == dropDownMenuProperty.ElementAt(2).Key
                || properties.Item1 == dropDownMenuProperty.Last().Key)

            {
                if (!dropDownMenuProperty[properties.Item1])
                {
                    isMappedProperty = true;
                }
                else
                {
                    isMappedProperty = false;
                }
            }
            else
            {
                isMappedProperty = false;
            }

            if (isMappedProperty)
            {
                dropDownMenuProperty[properties.Item1] = true;
            }

            if (!isPset)
            {
                if (!isMappedProperty)
                {
                    if (!isNormalPropertySet)
                    {
                        itemCollection.Add(new RadMenuSeparatorItem());
                        isNormalPropertySet = true;
                    }
                }
            }
            else
            {
                if (!isPsetPropertySet)
                {
                    itemCollection.Add(new RadMenuSeparatorItem());
                    isPsetPropertySet = true;
                }
            }

            // Real groups get a single empty child only so the arrow shows;
            // DropDownMenuItemSelected swaps it for the actual properties when the group is first
            // selected. Placeholder and None groups instead become one clickable None item
            // inserted at the top.
            var groupItem = new RadMenuItem(properties.Item1);

            if (properties.Item1 != SELECT_PROPERTY &&
                properties.Item1 != NONE)
            {
                var subItem = new RadMenuItem();

                groupItem.Items.Add(subItem);

                foreach (var p in properties.Item2)
                {
                    if (_selectedPropTag[currentRowIndex] == p.Item1)
                    {
                        groupItem.IsChecked = true;
                    }
                }

                itemCollection.Add(groupItem);
            }
            else
            {
                foreach (var p in properties.Item2)
                {
                    groupItem.Tag = p.Item1;
                    groupItem.Text = NONE;
                    groupItem.Click += ItemClick;

                    if (text == string.Empty)
                    {
                        text = p.Item2;
                        tag = p.Item1;
                    }

                    if (_selectedPropTag[rowNr] == p.Item1)
                    {
                        groupItem.IsChecked = true;
                    }
                }

                itemCollection.Insert(0, groupItem);
            }
        }

        el.Items.AddRange(itemCollection);
        // The editor element is reused between cells, so the handler is removed before being added
        // again to avoid firing it twice.
        el.DropDownMenu.ItemSelected -= DropDownMenuItemSelected;
        el.DropDownMenu.ItemSelected += DropDownMenuItemSelected;
        if (_selectedPropTag[rowNr] == -1)
        {
            el.Text = text;
            el.Tag = tag;
            _selectedPropTag[rowNr] = tag;
            _selectedPropName[rowNr] = text;
        }
        else
        {
            // A stored property tag that no longer exists for the current type resets the whole
            // row. The property goes back to the placeholder, the operator tag and name are
            // cleared and the operator cell is locked, and the value is emptied.
            bool foundSelectedItem = false;
            foreach (var properties in _currentPropertiesForType)
            {
                foreach (var p in properties.Item2)
                {
                    if (_selectedPropTag[rowNr] == p.Item1)
                    {
                        el.Text = p.Item2;
                        el.Tag = p.Item1;
                        foundSelectedItem = true;
                    }
                }
            }

            if (!foundSelectedItem)
            {
                // Property not found, deselect Property and Condition
                el.Text = SELECT_PROPERTY;
                el.Tag = -1;
                _selectedPropTag[rowNr] = -1;
                _selectedPropName[rowNr] = SELECT_PROPERTY;

                currentRow.Cells[2].Value = string.Empty;
                currentRow.Cells[2].Tag = -1;
                _selectedCondTag[currentRowIndex] = -1;
                _selectedCondNames[currentRowIndex] = string.Empty;

                currentRow.Cells[3].Value = string.Empty;
                currentRow.Cells[2].ReadOnly = true;
            }
        }

        // Once a property is chosen, a checked copy goes at the top with a separator, unless it is
        // None, which already sits there.
        if ((int)el.Tag != -1)
        {
            var selectedProperty = new RadMenuItem(el.Text);
            selectedProperty.Click += ItemClick;
            selectedProperty.Tag = el.Tag;
            selectedProperty.IsChecked = true;

            if (selectedProperty.Text != NONE)
            {
                el.Items.Insert(0, selectedProperty);
                el.Items.Insert(1, new RadMenuSeparatorItem());
            }
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Rows that belong to another clash rule action get no handle image, matching IsDragAllowed,
    /// which refuses to start a drag from them.
    /// </summary>
    Image GetDragDropColumnImage(int rowIndex)
    {
        if (_smartView->IsIncludedInAnotherClashRuleAction(rowIndex))
        {
            return null;
        }

        return _dragDropImage;
    }

    /// <summary>
    /// Walks the rows with a counter used as the index into the per-row lists, and only touches
    /// rows holding a double property with a viewer unit. Only cells whose text, after ',' becomes
    /// '.', parses as a plain number are rewritten; any other text is kept. Example: if
    /// RecomputeToNewUserUnit returns 2500, the property has 0 decimals and the unit is "mm", the
    /// cell becomes "2500 mm".
    /// </summary>
    void RecalcValues()
    {
        int i = 0;
        foreach (var row in _smartViewGrid.Rows)
        {
            if (IsDoublePropertyAndViewerUnit(i, _selectedPropTag[i]))
            {
                string value;
                double num;
                if (double.TryParse((row.Cells[3].Value).ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out num))
                {
                    double newValue = RecomputeToNewUserUnit(i, num);
                    value = NumericalStringHelper.GetNumericalStringWithoutSeparators(newValue, GetNumberOfDecimalsForProperty(i));
                    var unit = GetUnitToPrint(i);
                    value = value + " " + unit;
                    row.Cells[3].Value = value;
                }
            }

            i++;
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Gives the tag of the And action.
    /// </summary>
    int ActionTypeAnd()
    {
        return ActionAnd;
    }

    /// <summary>
    /// Empties the current row's operator cell and its stored operator tag and name, so
    /// FillConditionDD treats the row as having no operator.
    /// </summary>
    void ResetCondition()
    {
        _smartViewGrid.CurrentRow.Cells[2].Value = string.Empty;
        _smartViewGrid.CurrentRow.Cells[2].Tag = -1;
        _selectedCondNames[_smartViewGrid.CurrentRow.Index] = string.Empty;
        _selectedCondTag[_smartViewGrid.CurrentRow.Index] = -1;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Copies cell Tags into the per-row lists: action from cell 4, operator from 2, property from
    /// 1, type from 0. The operator and property names come from the cell values. Cells with a null
    /// Tag leave the placeholder in place, and any non-null Tag must be a boxed int.
    /// </summary>
    void PopulateRulesLists(int newRowIndex)
    {
        if (_smartViewGrid.Rows[newRowIndex].Cells[4].Tag != null)
        {
            _selectedActTag[newRowIndex] = (int)_smartViewGrid.Rows[newRowIndex].Cells[4].Tag;
        }

        if (_smartViewGrid.Rows[newRowIndex].Cells[2].Tag != null)
        {
            _selectedCondTag[newRowIndex] = (int)_smartViewGrid.Rows[newRowIndex].Cells[2].Tag;
            _selectedCondNames[newRowIndex] = (_smartViewGrid.Rows[newRowIndex].Cells[2].Value).ToString();
        }

        if (_smartViewGrid.Rows[newRowIndex].Cells[1].Tag != null)
        {
            _selectedPropTag[newRowIndex] = (int)_smartViewGrid.Rows[newRowIndex].Cells[1].Tag;
            _selectedPropName[newRowIndex] = (_smartViewGrid.Rows[newRowIndex].Cells[1].Value).ToString();
        }

        if (_smartViewGrid.Rows[newRowIndex].Cells[0].Tag != null)
        {
            _selectedTypeTag[newRowIndex] = (int)_smartViewGrid.Rows[newRowIndex].Cells[0].Tag;
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The value cell is editable only when SetConditionAndCheckIsValueNeeded says the row's
    /// operator needs a value. In that case it is selected and put into edit mode right away;
    /// otherwise it is emptied.
    /// </summary>
    void SetValueCell(int ruleId)
    {
        bool val = SetConditionAndCheckIsValueNeeded(ruleId, _selectedCondTag[ruleId]);
        _smartViewGrid.CurrentRow.Cells[3].ReadOnly = !val;

        if (val)
        {
            _smartViewGrid.CurrentRow.Cells[3].IsSelected = true;
            _smartViewGrid.CurrentRow.Cells[3].BeginEdit();
        }
        else
        {
            _smartViewGrid.CurrentRow.Cells[3].Value = string.Empty;
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// A row that belongs to another clash rule action cannot start a drag.
    /// </summary>
    bool IsDragAllowed(int index)
    {
        bool res = !_smartView->IsIncludedInAnotherClashRuleAction(index);
        GC.KeepAlive(this);
        return res;
    }

    /// <summary>
    /// After a drag starts, extends the selection over the run of following rows that belong to
    /// another clash rule action, so the block moves with its head row. Example: dragging row 2
    /// with rows 3 and 4 included and row 5 not included selects rows 3 and 4. The scan stops at
    /// the first row not included or at the end of the grid.
    /// </summary>
    void SelectAndActionGroupOfRows()
    {
        int rowIndex = _draggedRowIndex + 1;

        if (rowIndex < _smartViewGrid.RowCount)
        {
            while (_smartView->IsIncludedInAnotherClashRuleAction(rowIndex))
            {
                _smartViewGrid.Rows[rowIndex].IsSelected = true;
                rowIndex++;

                if (rowIndex >= _smartViewGrid.RowCount)
                {
                    break;
                }
            }
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// True only when both property types are known (not -1) and equal; an unknown type on either
    /// side gives false.
    /// </summary>
    bool ArePropertiesSameType(int ruleId, int propIdOld, int propIdNew)
    {
        bool truth;

        int propTypeOld = GetPropertyType(propIdOld, ruleId);
        int propTypeNew = GetPropertyType(propIdNew, ruleId);

        if (propTypeOld != -1 && propTypeNew != -1 && propTypeOld == propTypeNew)
        {
            truth = true;
        }
        else
        {
            truth = false;
        }

        return truth;
    }

    /// <summary>
    /// Unchecks everything in both drop-downs, then checks the first entry of each, so exactly one
    /// choice shows as selected.
    /// </summary>
    void ResetInformationTakeoffControls()
    {
        var propertiesDropDown = _ddbPropertiesITO;
        UncheckAllDropDownItems(propertiesDropDown.Items);
        GC.KeepAlive(this);

        var operationsDropDown = _ddbOperationsITO;
        UncheckAllDropDownItems(operationsDropDown.Items);
        GC.KeepAlive(this);

        ResetInformationTakeoffControl(_ddbPropertiesITO);
        ResetInformationTakeoffControl(_ddbOperationsITO);
    }

    /// <summary>
    /// Indexes at or past the row count are ignored. Otherwise the element-type cell is refilled
    /// from the object type of the rule with the same index.
    /// </summary>
    void UpdateElementTypeCell(int index)
    {
        if (_smartViewGrid.Rows.Count <= index)
        {
            GC.KeepAlive(this);
            return;
        }

        var below = _smartViewGrid.Rows[index].Cells[0];
        var elementTypeObject = _smartView->Rule((uint)index)->ObjectType();
        FillElementTypeCell(index, below, elementTypeObject);
    }

    /// <summary>
    /// Checks the operation whose Tag matches and shows its text; it never unchecks other items. If
    /// no tag matches, the first item is checked and its text is shown instead.
    /// </summary>
    void SetCheckedOperation(int operation)
    {
        bool operationFound = false;

        // Check value in Information Take-Off Operations drop-down.
        foreach (var item in _ddbOperationsITO.Items)
        {
            var menuItem = item as RadMenuItem;

            if (menuItem == null)
                continue;

            if ((int)menuItem.Tag == operation)
            {
                menuItem.IsChecked = true;
                _ddbOperationsITO.Text = menuItem.Text;
                GC.KeepAlive(this);
                operationFound = true;
                break;
            }
        }

        if (!operationFound)  // If no operation item is checked, (should not happen) then check the default "None" and set it as text.
        {
            if (_ddbOperationsITO.Items.Count > 0 && _ddbOperationsITO.Items[0] != null)
            {
                var item = _ddbOperationsITO.Items[0] as RadMenuItem;

                if (item == null)
                {
                    GC.KeepAlive(this);
                    return;
                }

                item.IsChecked = true;
                _ddbOperationsITO.Text = item.Text;
            }

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Both indexes are bounds-checked, so an unknown rule or a tag of -1 returns false. The stored
    /// int is narrowed to byte before being compared as a PropertyValueType.
    /// </summary>
    bool IsDoubleProperty(int ruleId, int propertyId)
    {
        if (ruleId >= 0 && ruleId < _propertyValueTypes.Count)
        {
            var list = _propertyValueTypes[ruleId];

            if (propertyId >= 0 && propertyId < list.Count &&
                (PropertyValueType)(byte)list[propertyId] == PropertyValueType.DOUBLE)
            {
                GC.KeepAlive(this);
                return true;
            }
        }

        return false;
    }

    bool IsSmartViewEditorType()
    {
        return _editorType == ManagedEntityQueryEditorType.SmartViewEditor;
    }

    /// <summary>
    /// The group names are compared ignoring case, and the ids must be equal: "Pset_WallCommon" and
    /// "PSET_WALLCOMMON" with ids 4 and 4 give true, with ids 4 and 5 false.
    /// </summary>
    bool IsGroupAdded(string groupName, string previousGroupName, int groupId, int previousGroupId)
    {
        bool isGroupAdded = string.Compare(groupName, previousGroupName, StringComparison.OrdinalIgnoreCase) == 0 && groupId == previousGroupId;
        GC.KeepAlive(this);
        return isGroupAdded;
    }

    #endregion

    #region Private event handlers

    /// <summary>
    /// Makes the properties choice exclusive: everything is unchecked, then the clicked item and
    /// its parent group are checked, and the button shows the item's text.
    /// </summary>
    void SubItemOnClickPropertiesInformationTakeOff(object sender, EventArgs e)
    {
        var item = sender as RadMenuItem;

        if (item != null)
        {
            var propertiesDropDown = _ddbPropertiesITO;
            UncheckAllDropDownItems(propertiesDropDown.Items);
            GC.KeepAlive(this);

            var parentItem = item.HierarchyParent as RadMenuItem;

            if (parentItem != null)
            {
                parentItem.IsChecked = true;
            }

            item.IsChecked = true;

            var control = _ddbPropertiesITO;
            control.Text = item.Text;
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Same exclusive single selection for the operations drop-down, which has no submenus.
    /// </summary>
    void SubItemOnClickOperationsInformationTakeOff(object sender, EventArgs e)
    {
        var item = sender as RadMenuItem;

        if (item != null)
        {
            var operationsDropDown = _ddbOperationsITO;
            UncheckAllDropDownItems(operationsDropDown.Items);
            GC.KeepAlive(this);

            item.IsChecked = true;

            var control = _ddbOperationsITO;
            control.Text = item.Text;
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Only row elements can be drop targets, and IsDropAllowed decides for the row under the
    /// pointer.
    /// </summary>
    void GridPreviewDragOver(object sender, RadDragOverEventArgs e)
    {
        var element = e.HitTarget as GridDataRowElement;

        if (element == null)
        {
            GC.KeepAlive(this);
            return;
        }

        e.CanDrop = IsDropAllowed(element.RowInfo.Index);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Read-only mode blocks dragging. Otherwise a drag starts only from a row that IsDragAllowed
    /// accepts, and only when the pointer is inside the current cell of the DRAG column. That is
    /// also where the dragged row index is recorded.
    /// </summary>
    void GridPreviewDragStart(object sender, PreviewDragStartEventArgs e)
    {
        if (_readOnly)
        {
            e.CanStart = false;
            GC.KeepAlive(this);
            return;
        }

        if (_smartViewGrid.CurrentCell != null && IsDragAllowed(_smartViewGrid.CurrentCell.RowIndex))
        {
            _draggedRowIndex = _smartViewGrid.CurrentCell.RowIndex;

            bool isMouseInCorrectElementOnRow =
                _smartViewGrid.CurrentCell.ContainsMouse &&
                _smartViewGrid.CurrentCell.ColumnIndex == _smartViewGrid.Columns[DRAG].Index;

            e.CanStart = isMouseInCorrectElementOnRow;
        }
        else
        {
            e.CanStart = false;
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Reordering is attempted only when enabled and when indexes are pending.
    /// </summary>
    void GridRowsChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        if (_rowsChangedEventEnabled && _reorderedIndexes != null && _reorderedIndexes.Count > 0)
        {
            TryReorderRows();
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The Delete key removes rules exactly as the Remove button does.
    /// </summary>
    void GridKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Delete:
                RemoveRule();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// For an editable cell, clicking a double property's value strips the unit so the user edits a
    /// bare number, e.g. "12.50 m" becomes "12.50"; GridCellValidated adds the unit back. Editing
    /// starts only on the first click after the current cell changes, and the flag is cleared so
    /// later clicks do not restart it.
    /// </summary>
    void GridCellClick(object sender, GridViewCellEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;

        if (e.RowIndex != -1 && !e.Row.Cells[e.ColumnIndex].ReadOnly)
        {
            var currentValue = _smartViewGrid.CurrentRow.Cells[e.ColumnIndex].Value;

            if (currentValue != null)
            {
                if (_smartViewGrid.CurrentColumn.Name == VALUE_STR)
                {
                    string currentValueStr = currentValue.ToString();

                    if (!string.IsNullOrEmpty(currentValueStr))
                    {
                        int propertyTypeTag = _selectedPropTag[_smartViewGrid.CurrentRow.Index];
                        int selectedRuleIndex = _smartViewGrid.CurrentRow.Index;

                        if (IsDoubleProperty(selectedRuleIndex, propertyTypeTag))
                        {
                            _smartViewGrid.CurrentRow.Cells[e.ColumnIndex].Value =
                                ToValueStrWithoutUnits(currentValueStr);
                        }
                    }
                }
            }

            if (!_smartViewGrid.CurrentCell.IsInEditMode &&
                _gridCellSelectionChanged)
            {
                _smartViewGrid.BeginEdit();
                _gridCellSelectionChanged = false;
            }

            // Color editing is finished inside GridCellEditorInitialized, which shows the color
            // dialog modally, so the edit is ended here and the cell does not stay in edit mode.
            if (_smartViewGrid.CurrentCell.IsInEditMode)
            {
                if (_smartViewGrid.CurrentColumn.Name == COLOR_STR)
                {
                    _smartViewGrid.EndEdit();
                }
            }
        }

        Cursor.Current = Cursors.Default;

        GC.KeepAlive(this);
    }

    void GridCurrentCellChanged(object sender, CurrentCellChangedEventArgs e)
    {
        _gridCellSelectionChanged = true;
    }

    /// <summary>
    /// Draws a one-pixel ControlDark border around the whole grid.
    /// </summary>
    void GridPaint(object sender, PaintEventArgs e)
    {
        if (sender is RadGridView)
        {
            Rectangle rect = new Rectangle(new Point(0, 0), new Size(_smartViewGrid.Size.Width, _smartViewGrid.Size.Height));
            Color color = SystemColors.ControlDark;
            ControlPaint.DrawBorder(e.Graphics, rect, color, ButtonBorderStyle.Solid);

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// The current row is painted Gainsboro with a solid fill. The other rows have their local
    /// values reset so a reused row element does not keep the highlight and the theme colors
    /// return.
    /// </summary>
    void GridRowFormatting(object sender, RowFormattingEventArgs e)
    {
        if (e.RowElement.RowInfo.IsCurrent)
        {
            e.RowElement.BackColor = Color.Gainsboro;
            e.RowElement.GradientStyle = GradientStyles.Solid;
        }
        else
        {
            e.RowElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
            e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The custom editor wraps a drop-down button element that is reused between cells. Its items
    /// are cleared every time, and the closing handler is removed and added again so it fires once.
    /// The menu is filled according to the column and opened only when the cell is editable.
    /// </summary>
    void GridCellEditorInitialized(object sender, GridViewCellEventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;

        if (e.ActiveEditor is CustomBaseGridEditor editor)
        {
            RadDropDownButtonElement ddbElement = (editor.EditorElement as RadDropDownButtonElement);
            ddbElement.Items.Clear();
            ddbElement.Image = null;
            ddbElement.DropDownMenu.AnimationEnabled = false;
            ddbElement.DropDownClosing -= EditorElementDropDownClosing;
            ddbElement.DropDownClosing += EditorElementDropDownClosing;

            _selectedCellDropDownButtonElement = ddbElement;

            if (e.Column.Name == EL_TYPE_STR)
            {
                FillElementTypeMenuDD(ddbElement, e.Row.Index);
            }
            else
            {
                if (e.Column.Name == PROPERTY_STR)
                {
                    ddbElement.DropDownOpening -= EditorElementDropDownOpening;
                    ddbElement.DropDownOpening += EditorElementDropDownOpening;
                    FillPropertiesDD(ddbElement, e.Row.Index);
                }
                else
                {
                    if (e.Column.Name == CONDITION_STR)
                    {
                        FillConditionDD(ddbElement, e);
                    }
                    else
                    {
                        if (e.Column.Name == ACTION_STR)
                        {
                            FillActionDD(ddbElement, e.Row.Index);
                        }
                        else
                        {
                            if (e.Column.Name == QUERY_VALUE_STR)
                            {
                                FillQueryValuesDD(ddbElement, e);
                            }
                        }
                    }
                }
            }

            CommonUI.DropDownItemCheckmarkAndImageMarginSet(ddbElement,
                CommonUI.GetDropDownCheckImageMarginDifferentScaling(_scale),
                new Padding(1, 0, 0, 0),
                CommonUI.GetDropDownCheckImageLeftWidthDifferentScaling(_scale));

            bool isReadOnly = _smartViewGrid.CurrentRow.Cells[e.ColumnIndex].ReadOnly;
            if (!isReadOnly)
            {
                ddbElement.ShowDropDown();
            }
        }
        else
        {
            // The color picker's hex box is hidden and the swatch sized to the color column minus
            // 20 pixels and the button width: a 60-pixel column with a 16-pixel button gives 24. A
            // null form Tag marks the dialog as not yet set up, so the dialog options are set only
            // once. The cell value must hold a Color, since it is cast to preset the dialog.
            var editor1 = e.ActiveEditor as GridColorPickerEditor;
            if (editor1 != null)
            {
                var colorBox = editor1.EditorElement as RadColorPickerEditorElement;
                RadColorDialogForm form = colorBox.ColorDialog.ColorDialogForm as RadColorDialogForm;

                colorBox.TextBoxItem.Visibility = ElementVisibility.Collapsed; // Hide hex field

                int columnWidthCorrection = -20 - (colorBox.ColorPickerButton.Size.Width);
                Size fillCell = new Size(_smartViewGrid.Columns[5].Width + columnWidthCorrection, 0);
                colorBox.ColorBox.MinSize = fillCell;   // fill the entire cell in the grid

                if (form.Tag == null)
                {
                    form.Tag = false;
                    form.ShowBasicColors = true;
                    form.ShowProfessionalColors = true;
                    form.ShowHEXColorValue = false;
                    form.ShowCustomColors = false;
                    form.ShowSystemColors = false;
                    form.ShowWebColors = false;
                    form.AllowColorPickFromScreen = true;
                    form.ActiveMode = ColorPickerActiveMode.Basic;
                    form.ThemeName = "Windows8";
                    form.ShowIcon = false;
                    form.StartPosition = FormStartPosition.CenterParent;
                }

                form.SelectedColor = (Color)_smartViewGrid.CurrentRow.Cells[e.ColumnIndex].Value;

                Form baseForm = _addButton.FindForm();
                if (form.ShowDialog(baseForm) == DialogResult.OK)
                {
                    var newColor = form.SelectedColor;
                    colorBox.SetColorValue(newColor);

                    var color = form.SelectedColor;
                    colorBox.Tag = color;

                    // The chosen color goes into both the Value and the Tag of the color cell.
                    _smartViewGrid.CurrentRow.Cells[5].Value = form.SelectedColor;
                    _smartViewGrid.CurrentRow.Cells[5].Tag = form.SelectedColor;
                }
            }
        }

        Cursor.Current = Cursors.Default;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Query Values gets the drop-down editor only when the row's action reads MAP_VALUE. The type,
    /// property, action and operator columns always get it, and other columns keep the grid's
    /// default editor. The action cell value must not be null.
    /// </summary>
    void GridEditorRequired(object sender, EditorRequiredEventArgs e)
    {
        if (_smartViewGrid.CurrentRow.Cells[4].Value.Equals(MAP_VALUE))
        {
            if (_smartViewGrid.CurrentColumn.Name == QUERY_VALUE_STR)
            {
                e.EditorType = typeof(CustomBaseGridEditor);
            }
        }

        if (_smartViewGrid.CurrentColumn.Name == EL_TYPE_STR ||
            _smartViewGrid.CurrentColumn.Name == PROPERTY_STR ||
            _smartViewGrid.CurrentColumn.Name == ACTION_STR ||
            _smartViewGrid.CurrentColumn.Name == CONDITION_STR)
        {
            e.EditorType = typeof(CustomBaseGridEditor);
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Hides any open drop-down when the grid moves, so it is not left floating away from its cell.
    /// </summary>
    void GridMove(object sender, EventArgs e)
    {
        _selectedCellDropDownButtonElement?.HideDropDown();

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Only for the Value column of a known row: a double value is normalized by turning ',' into
    /// '.', parsing it in invariant culture and formatting it to the property's decimals with "
    /// unit" appended. If that parse fails, spaces are removed and a trailing unit is cut off
    /// before parsing again, so "12,00 m" becomes "12.00m" and then 12.00. The cell is emptied
    /// first and stays empty when neither parse succeeds.
    /// </summary>
    void GridCellValidated(object sender, CellValidatedEventArgs e)
    {
        int ruleId = e.RowIndex;

        if (e.Column != null && e.Value != null && ruleId >= 0)
        {
            if ((e.Column.Name == VALUE_STR) && (ruleId < _selectedPropTag.Count))
            {
                var value = e.Value.ToString();

                //Check if the value contains an unit and remove it if necessary
                if (IsDoubleProperty(ruleId, _selectedPropTag[ruleId]))
                {
                    string strValue = e.Value.ToString();
                    string unit = GetUnitToPrint(ruleId);

                    string valueWithoutUnit = strValue.Replace(',', '.');
                    e.Row.Cells[e.ColumnIndex].Value = string.Empty;
                    double d;

                    if (!double.TryParse(valueWithoutUnit, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    {
                        valueWithoutUnit = valueWithoutUnit.Replace(" ", ""); // remove space in order to deal with  ',00m'  and ' m'
                        if (valueWithoutUnit.EndsWith(unit))
                        {
                            int endIndex = valueWithoutUnit.Length - unit.Length;
                            if (endIndex > 0)
                            {
                                double valueWithoutDegDoubl;
                                if (double.TryParse(valueWithoutUnit.Substring(0, endIndex), NumberStyles.Any, CultureInfo.InvariantCulture, out valueWithoutDegDoubl))
                                {
                                    int numberOfDecimals = GetNumberOfDecimalsForProperty(ruleId);
                                    double valueWithoutDeg = valueWithoutDegDoubl;
                                    value = NumericalStringHelper.GetNumericalStringWithoutSeparators(valueWithoutDeg, numberOfDecimals);
                                    e.Row.Cells[e.ColumnIndex].Value = value + " " + unit;
                                }
                            }
                        }
                    }
                    else
                    {
                        int numberOfDecimals = GetNumberOfDecimalsForProperty(ruleId);
                        double valueDoub = d;
                        value = NumericalStringHelper.GetNumericalStringWithoutSeparators(valueDoub, numberOfDecimals);
                        e.Row.Cells[e.ColumnIndex].Value = value + " " + unit;
                    }
                }

                // UpdateRule receives the number without its unit, while the cell shows it with
                // the unit. The color comes from the current row's color cell and must be a Color.
                // The tags come from the per-row lists at ruleId.
                var rowSelectedItem = _smartViewGrid.Rows[_smartViewGrid.CurrentRow.Index];
                var color = (Color)rowSelectedItem.Cells[5].Value;
                var actionValue = _selectedActTag[ruleId];
                var conditionValue = _selectedCondTag[ruleId];
                var propertyValue = _selectedPropTag[ruleId];
                var itemValue = _selectedTypeTag[ruleId];
                UpdateRule(ruleId, itemValue, propertyValue, conditionValue, value, actionValue, color, false);
            }

            // For rule sets, query values are refreshed after any validated cell, not only the
            // Value column.
            if (_entityQueryEditorViewHelper->IsRuleSet())
                UpdateQueryValues(ruleId);

            RadDropDownButtonElement ddbElement = _selectedCellDropDownButtonElement;
            ddbElement?.HideDropDown();
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The grid's built-in context menu is always suppressed.
    /// </summary>
    void GridContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
    {
        e.Cancel = true;

        GC.KeepAlive(this);
    }

    /// <summary>
    /// The color column always uses CustomGridColorCellElement. The drag column uses an image cell
    /// showing the handle, or nothing for rows locked into another clash rule action. The header
    /// row (index -1) keeps its default cell.
    /// </summary>
    void GridCreateCell(object sender, GridViewCreateCellEventArgs e)
    {
        if (e.Column.Name == COLOR_STR)
        {
            if (e.CellType == typeof(GridColorCellElement))
            {
                e.CellElement = new CustomGridColorCellElement(e.Column, e.Row);
                if (_selectedActTag.Count > 0 && e.Row.RowInfo.Index > -1)
                {
                    int actionTag = _selectedActTag[e.Row.RowInfo.Index];
                    if (actionTag == 3 || actionTag == 7)
                    {
                        GC.KeepAlive(this);
                        return;
                    }
                }
            }
        }
        else
        {
            if (e.Column.Name == DRAG)
            {
                int rowIndex = e.Row.RowInfo.Index;
                if (rowIndex != -1)
                {
                    Image dragDropImage = GetDragDropColumnImage(rowIndex);

                    e.CellElement = new GridImageCellElement(
                        e.Column,
                        e.Row
                        );
                    e.CellElement.ImageAlignment = ContentAlignment.MiddleCenter;
                    e.CellElement.Image = dragDropImage;
                }
            }
        }

        GC.KeepAlive(this);

        return;
    }

    void TextBoxDescription_KeyDown(object sender, KeyEventArgs e)
    {
        CommonUI.TextBoxDescription_KeyDown(sender, e);
        GC.KeepAlive(this);
    }

    void TextBoxDescription_GotFocus(object sender, EventArgs e)
    {
        CommonUI.TextBoxDescription_GotFocus(sender, e);
        GC.KeepAlive(this);
    }

    void TextBoxDescription_LostFocus(object sender, EventArgs e)
    {
        CommonUI.TextBoxDescription_LostFocus(sender, e, _saveButton);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// A row that heads a block included in another clash rule is copied with its whole block by
    /// CopyAndRulesBlock, which reports where the copy starts. Any other row is copied to the next
    /// index. BeginUpdate and EndUpdate batch the row changes, and the layout is refreshed before
    /// the new row is selected.
    /// </summary>
    void CopyButtonClick(object sender, EventArgs e)
    {
        int copyRowIndex = _smartViewGrid.CurrentRow.Index;
        if (copyRowIndex >= 0)
        {
            _smartViewGrid.BeginUpdate();
            int newRowIndex;

            if (_smartView->IsClashActionIncludedInAnotherClashRule(copyRowIndex))
            {
                CopyAndRulesBlock(copyRowIndex, out newRowIndex);
            }
            else
            {
                newRowIndex = copyRowIndex + 1;
                CopySingleRow(copyRowIndex, newRowIndex);
            }

            _smartViewGrid.EndUpdate();
            _smartViewGrid.GridViewElement.UpdateLayout();

            SelectRule(newRowIndex);
        }
    }

    void RemoveButtonClick(object sender, EventArgs e)
    {
        RemoveRule();
    }

    /// <summary>
    /// Fills a property group's submenu the first time the group is selected, recognized by its
    /// single child with an empty Name. The matching group must equal the item text by value and by
    /// reference, so only the string object the item was built from matches. Each property becomes
    /// a clickable item checked when it is the row's choice, and the Material group gets a
    /// separator after its first property. Margins are then scaled like the other drop-downs.
    /// </summary>
    void DropDownMenuItemSelected(object sender, ItemSelectedEventArgs args)
    {
        var itemsControlImpl = sender as RadItemsControlImpl;
        if (itemsControlImpl != null)
        {
            var selectedItem = itemsControlImpl.GetSelectedItem() as RadMenuItem;

            if ((selectedItem != null) && (selectedItem.Items.Count == 1))
            {
                if (((RadItemCollection)selectedItem.Items)[0].Name == string.Empty && _smartViewGrid.CurrentRow.Index >= 0)
                {
                    selectedItem.Items.Clear();

                    foreach (var properties in _currentPropertiesForType)
                    {
                        if (properties.Item1 == selectedItem.Text)
                        {
                            if (ReferenceEquals(properties.Item1, selectedItem.Text))
                            {
                                var isMaterial = true;

                                foreach (var p in properties.Item2)
                                {
                                    var groupItem = new RadMenuItem(p.Item2);

                                    if (properties.Item1 != SELECT_PROPERTY && properties.Item1 != NONE)
                                    {
                                        groupItem.Click += ItemClick;
                                        groupItem.Tag = p.Item1;

                                        if (_smartViewGrid.CurrentRow.Index < _selectedPropTag.Count)
                                        {
                                            if (_selectedPropTag[_smartViewGrid.CurrentRow.Index] == p.Item1)
                                            {
                                                selectedItem.IsChecked = true;
                                                groupItem.IsChecked = true;
                                            }
                                        }

                                        selectedItem.Items.Add(groupItem);
                                        if (isMaterial)
                                        {
                                            if (properties.Item1 == "Material")
                                            {
                                                selectedItem.Items.Add(new RadMenuSeparatorItem());
                                                isMaterial = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    int drop_down_check_image_left_width = CommonUI.GetDropDownCheckImageLeftWidthDifferentScaling(_scale);
                    Padding drop_down_check_margin = new Padding(0, 0, 0, 0);
                    Padding drop_down_check_margin_different_DPI = CommonUI.GetDropDownCheckImageMarginDifferentScaling(_scale);

                    CommonUI.DropDownItemCheckmarkAndImageMarginSet(selectedItem, drop_down_check_margin_different_DPI, drop_down_check_margin, drop_down_check_image_left_width);
                }
            }
        }

        GC.KeepAlive(this);
    }

    /// <summary>
    /// Any close not caused by the mouse forgets the element, so GridMove and GridCellValidated no
    /// longer try to hide it.
    /// </summary>
    void EditorElementDropDownClosing(object sender, RadPopupClosingEventArgs args)
    {
        if (args.CloseReason == RadPopupCloseReason.Mouse)
        {
            args.Cancel = true; // Cancelling dropdown close prevents an exception with the row selection
            GC.KeepAlive(this);
        }
        else
        {
            _selectedCellDropDownButtonElement = null; // setting this to null will let us handle all DDB closings except mouse clicked anywhere in the cell
        }
    }

    /// <summary>
    /// Hides the horizontal scrollbar. When the vertical one is shown, it moves each item's submenu
    /// arrow left by the scrollbar width so the bar does not cover it: a 17-pixel bar puts the
    /// arrow at (-17, 0). Items without a layout or an arrow are left alone.
    /// </summary>
    void EditorElementDropDownOpening(object sender, CancelEventArgs e)
    {
        var ddbElement = sender as RadDropDownButtonElement;

        if (ddbElement != null)
        {
            var dropDownMenu = ddbElement.DropDownMenu.PopupElement as RadDropDownMenuElement;

            if (dropDownMenu == null)
            {
                GC.KeepAlive(this);
                return;
            }

            dropDownMenu.ScrollPanel.HorizontalScrollState = ScrollState.AlwaysHide;   //Disable horizontal scrollbar

            var size = dropDownMenu.ScrollPanel.VerticalScrollBar.Size;

            int verticalScrollBarWidth = size.Width;

            if (dropDownMenu.ScrollPanel.VerticalScrollBar.Visibility == ElementVisibility.Visible)
            {
                foreach (var item in ddbElement.Items)
                {
                    var menuItem = item as RadMenuItem;

                    if (menuItem == null)
                        continue;

                    RadMenuItemLayout menuItemLayout = null;

                    foreach (var element in menuItem.Children)
                    {
                        var layout = element as RadMenuItemLayout;
                        if (layout != null)
                        {
                            menuItemLayout = layout;
                            break;
                        }
                    }

                    if (menuItemLayout != null)
                    {
                        ArrowPrimitive arrowPrimitive = null;

                        foreach (var element in menuItemLayout.Children)
                        {
                            var arrow = element as ArrowPrimitive;
                            if (arrow != null)
                            {
                                arrowPrimitive = arrow;
                                break;
                            }
                        }

                        if (arrowPrimitive != null)
                        {
                            arrowPrimitive.Location = new Point(-verticalScrollBarWidth, 0);
                        }
                    }
                }
            }

            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Forwards the owning form's Shown and Closing events to this class's Shown and Closing.
    /// </summary>
    void FormShown(object sender, EventArgs e)
    {
        this.Shown();
    }

    void FormClosing(object sender, CancelEventArgs e)
    {
        this.Closing();
    }

    /// <summary>
    /// The hover and press visuals are shared with other dialogs through CommonUI; MouseUp also
    /// passes the grid.
    /// </summary>
    void Button_MouseHover(object sender, EventArgs e)
    {
        CommonUI.Button_MouseHover(sender, e);
        GC.KeepAlive(this);
    }

    void Button_MouseDown(object sender, MouseEventArgs e)
    {
        CommonUI.Button_MouseDown(sender, e);
        GC.KeepAlive(this);
    }

    void Button_MouseLeave(object sender, EventArgs e)
    {
        CommonUI.Button_MouseLeave(sender, e);
        GC.KeepAlive(this);
    }

    void Button_MouseUp(object sender, MouseEventArgs e)
    {
        CommonUI.Button_MouseUp(sender, e, _smartViewGrid);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Checked means Recursively and unchecked means NoExplode, written straight to the SmartView,
    /// so _smartView must already be set.
    /// </summary>
    void OnCheckedChanged(object sender, EventArgs e)
    {
        var isChecked = (sender as CheckBox).Checked;

        ExplodeMode explodeMode = isChecked ? ExplodeMode.Recursively : ExplodeMode.NoExplode;
        _smartView->SetExplodeMode(explodeMode);

        GC.KeepAlive(this);
    }

    #endregion

    /// <summary>
    /// Releases the helper and UI state through Dispose(true), and tells the runtime that no
    /// finalizer needs to run for this instance.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
