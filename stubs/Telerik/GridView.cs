// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// The grid view: rows, columns and cells kept in collections and shown in a WinForms DataGridView
// (hidden columns left out; while grouping is on, a caption line above each group's rows).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }

    public class GridViewColumn
    {
        public GridViewColumn() { }
        public GridViewColumn(string fieldName) { Name = fieldName; HeaderText = fieldName; }
        private string _headerText;
        private int _width = 100;
        private bool _readOnly;
        private bool _visible = true;

        public string Name { get; set; }
        public int Index { get; internal set; } = -1;
        internal RadGridView Grid { get; set; }
        public string HeaderText { get => _headerText; set { _headerText = value; Grid?.SyncColumn(this); } }
        public int Width { get => _width; set { _width = value; Grid?.SyncColumn(this); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; Grid?.SyncColumn(this); } }
        /// <summary>A hidden column keeps its cells but shows no header and no cells.</summary>
        public bool IsVisible { get => _visible; set { _visible = value; Grid?.SyncColumn(this); } }
        /// <summary>
        /// Text alignment is only stored in this stub and never reaches the shown cells, unlike
        /// Telerik, where a column's TextAlignment aligns the text of its cells.
        /// </summary>
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public SizeF DpiScale { get; set; } = new SizeF(1f, 1f);
        public object Tag { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) : base(fieldName) { }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() { }
        public GridViewTextBoxColumn(string fieldName) : base(fieldName) { }
    }

    public class GridViewColorColumn : GridViewDataColumn
    {
        public GridViewColorColumn() { }
        public GridViewColorColumn(string fieldName) : base(fieldName) { }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView _grid;
        internal GridViewColumnCollection(RadGridView grid) { _grid = grid; }
        public GridViewDataColumn this[string name] => this.FirstOrDefault(c => c.Name == name);
        public void Add(string name) => Add(new GridViewTextBoxColumn(name));
        protected override void InsertItem(int index, GridViewDataColumn item) { base.InsertItem(index, item); Renumber(); }
        protected override void RemoveItem(int index) { this[index].Grid = null; this[index].Index = -1; base.RemoveItem(index); Renumber(); }
        protected override void ClearItems() { foreach (var c in this) { c.Grid = null; c.Index = -1; } base.ClearItems(); Renumber(); }
        private void Renumber()
        {
            for (int i = 0; i < Count; i++) { this[i].Index = i; this[i].Grid = _grid; }
            _grid.SyncView();
        }
    }

    /// <summary>One cell: its value, tag, row and column.</summary>
    public class GridViewCellInfo
    {
        private object _value;
        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column) { RowInfo = row; ColumnInfo = column; }
        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }
        public object Tag { get; set; }
        public object Value
        {
            get => _value;
            set { _value = value; RowInfo.Grid?.SyncCell(this); }
        }
        public int ColumnIndex => ColumnInfo.Index;
        public int RowIndex => RowInfo.Index;
        public bool ReadOnly { get; set; }

        /// <summary>The selected cell is the grid's current cell.</summary>
        public bool IsSelected
        {
            get { RadGridView grid = RowInfo.Grid; return grid != null && grid.CurrentRow == RowInfo && grid.CurrentColumn == ColumnInfo; }
            set
            {
                RadGridView grid = RowInfo.Grid;
                if (grid == null || !value) return;
                grid.CurrentColumn = ColumnInfo;
                grid.CurrentRow = RowInfo;
            }
        }

        /// <summary>Makes the cell current and opens its editor, unless it is read-only.</summary>
        public bool BeginEdit()
        {
            if (ReadOnly || RowInfo.Grid == null) return false;
            IsSelected = true;
            return RowInfo.Grid.BeginEdit();
        }
    }

    public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo>
    {
        private readonly GridViewRowInfo _row;
        private readonly Dictionary<GridViewColumn, GridViewCellInfo> _cells = new Dictionary<GridViewColumn, GridViewCellInfo>();
        internal GridViewCellInfoCollection(GridViewRowInfo row) { _row = row; }
        private IList<GridViewDataColumn> Columns => _row.ViewInfo?.Grid.Columns ?? (IList<GridViewDataColumn>)new GridViewDataColumn[0];
        public int Count => Columns.Count;
        public GridViewCellInfo this[int index] => Cell(Columns[index]);
        public GridViewCellInfo this[string name] => Cell(Columns.First(c => c.Name == name));
        private GridViewCellInfo Cell(GridViewColumn column)
        {
            if (!_cells.TryGetValue(column, out GridViewCellInfo cell)) _cells[column] = cell = new GridViewCellInfo(_row, column);
            return cell;
        }
        public IEnumerator<GridViewCellInfo> GetEnumerator() => Columns.Select(Cell).GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridViewInfo
    {
        internal GridViewInfo(RadGridView grid) { Grid = grid; }
        internal RadGridView Grid { get; }
    }

    /// <summary>A row of the grid.</summary>
    public class GridViewRowInfo
    {
        public GridViewRowInfo(GridViewInfo viewInfo) { ViewInfo = viewInfo; Cells = new GridViewCellInfoCollection(this); }
        public GridViewInfo ViewInfo { get; }
        internal RadGridView Grid => ViewInfo?.Grid;
        public GridViewCellInfoCollection Cells { get; }
        public object Tag { get; set; }
        /// <summary>
        /// Row height is only stored in this stub and the shown line keeps the DataGridView's own
        /// height, unlike Telerik, which sizes the row by it.
        /// </summary>
        public int Height { get; set; } = 24;
        public int Index => Grid?.Rows.IndexOf(this) ?? -1;
        public bool IsCurrent => Grid?.CurrentRow == this;
        public bool IsSelected
        {
            get => Grid != null && Grid.SelectedRows.Contains(this);
            set { if (Grid != null) Grid.SetSelected(this, value); }
        }
        /// <summary>
        /// A row whose IsVisible is false is still shown in this stub, unlike Telerik, which leaves
        /// hidden rows out of the view.
        /// </summary>
        public bool IsVisible { get; set; } = true;
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        public GridViewDataRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    public class GridViewRowCollection : Collection<GridViewRowInfo>
    {
        private readonly RadGridView _grid;
        internal GridViewRowCollection(RadGridView grid) { _grid = grid; }

        /// <summary>Adds a row holding the values given, one per column.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            var row = new GridViewDataRowInfo(_grid.MasterView);
            for (int i = 0; i < values.Length && i < row.Cells.Count; i++) row.Cells[i].Value = values[i];
            base.Add(row);
            return row;
        }
        public new void Add(GridViewRowInfo row) => base.Add(row);
        protected override void InsertItem(int index, GridViewRowInfo item)
        {
            base.InsertItem(index, item);
            _grid.OnRowsChanged();
            if (_grid.MasterTemplate.SelectLastAddedRow) _grid.CurrentRow = item;
        }
        protected override void RemoveItem(int index) { GridViewRowInfo row = this[index]; base.RemoveItem(index); _grid.ForgetRow(row); _grid.OnRowsChanged(); }
        protected override void ClearItems() { base.ClearItems(); _grid.ForgetRow(null); _grid.OnRowsChanged(); }
    }

    public class GridViewTemplate
    {
        private readonly RadGridView _grid;
        internal GridViewTemplate(RadGridView grid) { _grid = grid; }
        public bool AllowAutoSizeColumns { get; set; }
        /// <summary>When set, a row added to the grid becomes its current row.</summary>
        public bool SelectLastAddedRow { get; set; } = true;
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get => _grid.AutoSizeColumnsMode; set => _grid.AutoSizeColumnsMode = value; }
        public void Refresh() => _grid.SyncView();
    }

    public class GridTableElement : LightVisualElement
    {
        private readonly DataGridView _view;
        internal GridTableElement(DataGridView view) { _view = view; VScrollBar = new RadScrollBarElement(); Children.Add(VScrollBar); }
        public RadScrollBarElement VScrollBar { get; }

        /// <summary>Height of the column header row.</summary>
        public int TableHeaderHeight
        {
            get => _view.ColumnHeadersHeight;
            set
            {
                _view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                _view.ColumnHeadersHeight = Math.Max(4, value);
            }
        }

        /// <summary>Back colour of every second row.</summary>
        public Color AlternatingRowColor
        {
            get => _view.AlternatingRowsDefaultCellStyle.BackColor;
            set => _view.AlternatingRowsDefaultCellStyle.BackColor = value;
        }
    }

    /// <summary>The column header row: clicks on the headers report it as their row.</summary>
    public class GridViewTableHeaderRowInfo : GridViewRowInfo
    {
        public GridViewTableHeaderRowInfo(GridViewInfo viewInfo) : base(viewInfo) { }
    }

    /// <summary>The grouping levels; an expression such as "A, B" groups by A, then by B.</summary>
    public class GroupDescriptorCollection : Collection<Telerik.WinControls.Data.GroupDescriptor>
    {
        public string Expression
        {
            get => string.Join(", ", this.Select(g => g.Expression));
            set
            {
                Clear();
                foreach (string name in (value ?? "").Split(new[] { ',', '>' }, StringSplitOptions.RemoveEmptyEntries))
                    if (name.Trim().Length > 0) Add(new Telerik.WinControls.Data.GroupDescriptor(name.Trim()));
            }
        }
    }

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column) { Row = row; Column = column; }
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, BaseInputEditor activeEditor) : this(row, column) { ActiveEditor = activeEditor; }
        public BaseInputEditor ActiveEditor { get; }
        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
        public int RowIndex => Row?.Index ?? -1;
        public int ColumnIndex => Column?.Index ?? -1;
    }

    public class CurrentCellChangedEventArgs : EventArgs
    {
        public CurrentCellChangedEventArgs() { }
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class CellValidatedEventArgs : GridViewCellEventArgs
    {
        public CellValidatedEventArgs(GridViewRowInfo row, GridViewColumn column, object value) : base(row, column) { Value = value; }
        public object Value { get; }
    }

    public delegate void CellValidatedEventHandler(object sender, CellValidatedEventArgs e);
    public delegate void CurrentCellChangedEventHandler(object sender, CurrentCellChangedEventArgs e);

    public class GridViewCollectionChangedEventArgs : EventArgs { }
    public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

    /// <summary>A grid of rows and columns shown in a DataGridView filling the control.</summary>
    public class RadGridView : UserControl
    {
        private readonly DataGridView _view = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly List<GridViewRowInfo> _selected = new List<GridViewRowInfo>();
        private GridViewRowInfo _currentRow;
        private int _updateCount;
        private bool _syncing;

        public RadGridView()
        {
            MasterView = new GridViewInfo(this);
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            MasterTemplate = new GridViewTemplate(this);
            TableElement = new GridTableElement(_view);
            HeaderRow = new GridViewTableHeaderRowInfo(MasterView);
            GridViewElement = new RadGridViewElement(this);
            RootElement = new RootRadElement();
            RootElement.Children.Add(GridViewElement);
            GridViewElement.Children.Add(TableElement);
            ElementTree = new ComponentThemableElementTree(RootElement);
            SelectedRows = new ReadOnlyCollection<GridViewRowInfo>(_selected);
            Controls.Add(_view);
            _view.CurrentCellChanged += (s, e) =>
            {
                // Only the user's moves count; the view also moves its cell by itself when shown.
                if (_syncing || _view.CurrentCell == null || !_view.ContainsFocus) return;
                int r = _view.CurrentCell.RowIndex, c = _view.CurrentCell.ColumnIndex;
                if (Shown(r) != null) { CurrentColumn = c >= 0 && c < Columns.Count ? Columns[c] : null; CurrentRow = Shown(r); }
            };
            _view.VisibleChanged += (s, e) => ShowCurrent();
            _view.AllowDrop = true;
            _view.MouseDown += (s, e) =>
            {
                DataGridView.HitTestInfo hit = _view.HitTest(e.X, e.Y);
                _dragRow = e.Button == MouseButtons.Left ? Shown(hit.RowIndex) : null;
            };
            _view.MouseUp += (s, e) => _dragRow = null;
            _view.MouseMove += (s, e) =>
            {
                GridViewRowInfo row = _dragRow;
                if (row == null || e.Button != MouseButtons.Left || _view.IsCurrentCellInEditMode) return;
                _dragRow = null;
                if (GridViewElement.DragDropService.CanStart()) _view.DoDragDrop(row, DragDropEffects.Move);
            };
            _view.DragOver += (s, e) =>
            {
                GridViewRowInfo target = DropTarget(e);
                e.Effect = target != null && e.Data.GetDataPresent(typeof(GridViewDataRowInfo))
                    && GridViewElement.DragDropService.CanDrop(new GridDataRowElement(target)) ? DragDropEffects.Move : DragDropEffects.None;
            };
            _view.DragDrop += (s, e) =>
            {
                var row = e.Data.GetData(typeof(GridViewDataRowInfo)) as GridViewRowInfo;
                GridViewRowInfo target = DropTarget(e);
                if (row == null || target == null || row == target || row.Grid != this) return;
                if (!GridViewElement.DragDropService.Drop(new GridDataRowElement(target))) return;
                // The dragged row takes the place of the row it is dropped on.
                int index = target.Index;
                Rows.Remove(row);
                Rows.Insert(index, row);
                CurrentRow = row;
            };
            _view.CellClick += (s, e) =>
            {
                // A click on a group's caption line asks to expand or collapse the group.
                if (e.RowIndex >= 0 && e.RowIndex < _shown.Count && _shown[e.RowIndex] is DataGroup group)
                {
                    var expanding = new GroupExpandingEventArgs(group);
                    GroupExpanding?.Invoke(this, expanding);
                    if (expanding.Cancel) return;
                    if (!_collapsed.Remove(group.Key)) _collapsed.Add(group.Key);
                    SyncView();
                    return;
                }
                // A click on a column header (row -1) reports the header row.
                GridViewRowInfo row = e.RowIndex == -1 ? HeaderRow : Shown(e.RowIndex);
                if (row != null)
                    CellClick?.Invoke(this, new GridViewCellEventArgs(row, e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] : null));
            };
            _view.CellFormatting += (s, e) =>
            {
                if (Shown(e.RowIndex) == null || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
                var cell = new GridDataCellElement(Columns[e.ColumnIndex], new GridDataRowElement(Shown(e.RowIndex)));
                var args = new CellFormattingEventArgs(cell);
                CellFormatting?.Invoke(this, args);
                ViewCellFormatting?.Invoke(this, args);
                if (!cell.ForeColor.IsEmpty) e.CellStyle.ForeColor = cell.ForeColor;
                if (!cell.BackColor.IsEmpty) e.CellStyle.BackColor = cell.BackColor;
                if (cell.TextWrap) e.CellStyle.WrapMode = DataGridViewTriState.True;
            };
            _view.RowPrePaint += (s, e) =>
            {
                if (Shown(e.RowIndex) == null) return;
                var row = new GridDataRowElement(Shown(e.RowIndex));
                RowFormatting?.Invoke(this, new RowFormattingEventArgs(row));
                if (!row.BackColor.IsEmpty) _view.Rows[e.RowIndex].DefaultCellStyle.BackColor = row.BackColor;
            };
            _view.CellBeginEdit += (s, e) =>
            {
                if (Shown(e.RowIndex) == null || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
                GridViewCellInfo cell = Shown(e.RowIndex).Cells[e.ColumnIndex];
                if (cell.ReadOnly || cell.ColumnInfo.ReadOnly) { e.Cancel = true; return; }
                var required = new EditorRequiredEventArgs(cell.ColumnInfo is GridViewColorColumn ? typeof(GridColorPickerEditor) : null);
                EditorRequired?.Invoke(this, required);
                BaseInputEditor editor = required.Editor as BaseInputEditor
                    ?? (required.EditorType != null && typeof(BaseInputEditor).IsAssignableFrom(required.EditorType) ? (BaseInputEditor)Activator.CreateInstance(required.EditorType) : null);
                if (editor != null) editor.Value = cell.Value;
                CellEditorInitialized?.Invoke(this, new GridViewCellEventArgs(cell.RowInfo, cell.ColumnInfo, editor));
            };
            _view.CellMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var menu = new RadDropDownMenu();
                var args = new ContextMenuOpeningEventArgs(menu);
                ContextMenuOpening?.Invoke(this, args);
                if (!args.Cancel && args.ContextMenu != null && args.ContextMenu.Items.Count > 0) args.ContextMenu.Show(Cursor.Position);
            };
            _view.CellToolTipTextNeeded += (s, e) =>
            {
                if (Shown(e.RowIndex) == null || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
                var args = new ToolTipTextNeededEventArgs(e.ToolTipText);
                ToolTipTextNeeded?.Invoke(this, args);
                e.ToolTipText = args.ToolTipText;
            };
            _view.CellDoubleClick += (s, e) =>
            {
                // A click on a column header (row -1) reports the header row.
                GridViewRowInfo row = e.RowIndex == -1 ? HeaderRow : Shown(e.RowIndex);
                if (row != null)
                    CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(row, e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex] : null));
            };
            _view.CellValueChanged += (s, e) =>
            {
                if (_syncing || Shown(e.RowIndex) == null || e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
                GridViewCellInfo cell = Shown(e.RowIndex).Cells[e.ColumnIndex];
                _syncing = true;
                try { cell.Value = _view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value; } finally { _syncing = false; }
                CellValidated?.Invoke(this, new CellValidatedEventArgs(cell.RowInfo, cell.ColumnInfo, cell.Value));
            };
        }

        private GridViewRowInfo _dragRow;

        private GridViewRowInfo DropTarget(DragEventArgs e)
        {
            Point p = _view.PointToClient(new Point(e.X, e.Y));
            return Shown(_view.HitTest(p.X, p.Y).RowIndex);
        }

        /// <summary>What each line of the shown table stands for: a row, or the caption of a group (DataGroup).</summary>
        private readonly List<object> _shown = new List<object>();
        private readonly HashSet<object> _collapsed = new HashSet<object>();

        /// <summary>The row shown on a line of the table; null for a group's caption or no line.</summary>
        private GridViewRowInfo Shown(int line) => line >= 0 && line < _shown.Count ? _shown[line] as GridViewRowInfo : null;

        /// <summary>
        /// The rows by their group key at the first grouping level: the key a CustomGrouping handler
        /// gives (unless it leaves the row to default grouping), else the value of the grouped column.
        /// </summary>
        private IEnumerable<IGrouping<object, GridViewRowInfo>> GroupRows()
        {
            // Only the first grouping level and its first property are used in this stub, so
            // further descriptors make no nested groups, unlike Telerik, which nests a level of
            // groups for each descriptor.
            string column = GroupDescriptors[0].GroupNames.FirstOrDefault()?.PropertyName;
            return Rows.GroupBy(row =>
            {
                var args = new GridViewCustomGroupingEventArgs(row, 0) { Handled = EnableCustomGrouping };
                if (EnableCustomGrouping) CustomGrouping?.Invoke(this, args);
                return args.Handled ? args.GroupKey : Columns[column] == null ? null : row.Cells[column].Value;
            });
        }

        public GridViewInfo MasterView { get; }
        public GridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns { get; }
        internal GridViewTableHeaderRowInfo HeaderRow { get; }
        public GridViewRowCollection Rows { get; }
        public ReadOnlyCollection<GridViewRowInfo> SelectedRows { get; }
        public IList<GridViewCellInfo> SelectedCells => _selected.SelectMany(r => r.Cells).ToList();
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();
        public GridTableElement TableElement { get; }
        public RadGridViewElement GridViewElement { get; }
        public RootRadElement RootElement { get; }
        public ComponentThemableElementTree ElementTree { get; }
        /// <summary>
        /// The theme name is only stored in this stub and changes nothing on screen, unlike
        /// Telerik, which applies the named theme to the control.
        /// </summary>
        public string ThemeName { get; set; }
        public int RowCount => Rows.Count;
        public int ColumnCount => Columns.Count;
        public bool EnableGrouping { get; set; }
        public bool EnableCustomGrouping { get; set; }
        /// <summary>
        /// This flag is ignored in this stub, so grouped columns stay shown either way, unlike
        /// Telerik, which hides them while it is false.
        /// </summary>
        public bool ShowGroupedColumns { get; set; }
        public bool AutoGenerateHierarchy { get; set; }
        public bool ReadOnly { get => _view.ReadOnly; set => _view.ReadOnly = value; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => _view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None;
            set => _view.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }
        public GridViewColumn CurrentColumn { get; set; }
        /// <summary>The element of the current cell, or null when no cell is current.</summary>
        public GridDataCellElement CurrentCell
        {
            get
            {
                if (_currentRow == null || CurrentColumn == null) return null;
                int r = _currentRow.Index, c = CurrentColumn.Index;
                Point p = _view.PointToClient(Cursor.Position);
                DataGridView.HitTestInfo hit = _view.HitTest(p.X, p.Y);
                return new GridDataCellElement(CurrentColumn, new GridDataRowElement(_currentRow))
                {
                    ContainsMouse = hit.RowIndex == r && hit.ColumnIndex == c,
                    IsInEditMode = _view.IsCurrentCellInEditMode && _view.CurrentCell != null && _view.CurrentCell.RowIndex == r && _view.CurrentCell.ColumnIndex == c
                };
            }
        }
        public bool IsInEditMode => _view.IsCurrentCellInEditMode;

        /// <summary>While set, selected rows are drawn like the others.</summary>
        public bool HideSelection
        {
            get => _hideSelection;
            set
            {
                _hideSelection = value;
                DataGridViewCellStyle style = _view.DefaultCellStyle;
                style.SelectionBackColor = value ? style.BackColor : SystemColors.Highlight;
                style.SelectionForeColor = value ? style.ForeColor : SystemColors.HighlightText;
            }
        }
        private bool _hideSelection;
        private GridViewCellInfo CurrentCellInfo => _currentRow != null && CurrentColumn != null && CurrentColumn.Index >= 0 ? _currentRow.Cells[CurrentColumn.Index] : null;

        public event GridViewCellEventHandler CellClick;
        public event GridViewCellEventHandler CellDoubleClick;
        public event CellValidatedEventHandler CellValidated;
        public event CurrentCellChangedEventHandler CurrentCellChanged;
        public event EventHandler SelectionChanged;
        public event GridViewCollectionChangedEventHandler RowsChanged;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        public bool ShowItemToolTips { get => _view.ShowCellToolTips; set => _view.ShowCellToolTips = value; }
        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        /// <summary>
        /// CreateCell is never raised in this stub, unlike Telerik, which raises it when it creates
        /// a cell element.
        /// </summary>
        public event GridViewCreateCellEventHandler CreateCell;
        public event EditorRequiredEventHandler EditorRequired;
        public event GridViewCellEventHandler CellEditorInitialized;
        public event GridViewCustomGroupingEventHandler CustomGrouping;
        public event GroupSummaryEvaluationEventHandler GroupSummaryEvaluate;
        public event GroupExpandingEventHandler GroupExpanding;
        public event ContextMenuOpeningEventHandler ContextMenuOpening;

        public GridViewRowInfo CurrentRow
        {
            get => _currentRow;
            set
            {
                if (_currentRow == value) return;
                _currentRow = value;
                _selected.Clear();
                if (value != null) _selected.Add(value);
                ShowCurrent();
                CurrentCellChanged?.Invoke(this, new CurrentCellChangedEventArgs());
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetSelected(GridViewRowInfo row, bool selected)
        {
            if (selected && !_selected.Contains(row)) _selected.Add(row);
            else if (!selected) _selected.Remove(row);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void ForgetRow(GridViewRowInfo row)
        {
            if (row == null) { _selected.Clear(); _currentRow = null; }
            else { _selected.Remove(row); if (_currentRow == row) _currentRow = null; }
        }

        internal void OnRowsChanged()
        {
            SyncView();
            RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs());
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            SyncView();
        }

        public bool BeginEdit()
        {
            ShowCurrent();
            return _view.CurrentCell != null && _view.BeginEdit(true);
        }
        public bool EndEdit() => _view.EndEdit();

        /// <summary>Rebuilds the shown table from the rows and columns.</summary>
        internal void SyncView()
        {
            if (_updateCount > 0) return;
            _syncing = true;
            try
            {
                _view.Rows.Clear();
                _view.Columns.Clear();
                foreach (GridViewDataColumn column in Columns)
                {
                    int i = _view.Columns.Add(column.Name ?? "", column.HeaderText ?? column.Name ?? "");
                    _view.Columns[i].Width = Math.Max(2, column.Width);
                    _view.Columns[i].ReadOnly = column.ReadOnly;
                    _view.Columns[i].Visible = column.IsVisible;
                }
                _shown.Clear();
                if (Columns.Count == 0) return;
                // Grouped, each group shows a caption line (as GroupSummaryEvaluate words it) above its rows.
                foreach (IGrouping<object, GridViewRowInfo> group in EnableGrouping && GroupDescriptors.Count > 0 ? GroupRows() : Rows.GroupBy(r => (object)null))
                {
                    if (EnableGrouping && GroupDescriptors.Count > 0)
                    {
                        var summary = new GroupSummaryEvaluationEventArgs(new DataGroup(group.Key, 0), Convert.ToString(group.Key));
                        GroupSummaryEvaluate?.Invoke(this, summary);
                        _shown.Add(summary.Group);
                        DataGridViewRow caption = _view.Rows[_view.Rows.Add(summary.FormatString)];
                        caption.ReadOnly = true;
                        caption.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                        if (_collapsed.Contains(group.Key)) continue;
                    }
                    foreach (GridViewRowInfo row in group)
                    {
                        _shown.Add(row);
                        _view.Rows.Add(row.Cells.Select(c => c.Value).ToArray());
                    }
                }
                ShowCurrent();
            }
            finally { _syncing = false; }
        }

        internal void SyncColumn(GridViewColumn column)
        {
            if (_updateCount > 0 || column.Index < 0 || column.Index >= _view.Columns.Count) return;
            DataGridViewColumn shown = _view.Columns[column.Index];
            shown.HeaderText = column.HeaderText ?? "";
            shown.Width = Math.Max(2, column.Width);
            shown.ReadOnly = column.ReadOnly;
            shown.Visible = column.IsVisible;
        }

        internal void SyncCell(GridViewCellInfo cell)
        {
            if (_syncing || _updateCount > 0) return;
            int r = _shown.IndexOf(cell.RowInfo), c = cell.ColumnIndex;
            if (r < 0 || r >= _view.Rows.Count || c < 0 || c >= _view.Columns.Count) return;
            _syncing = true;
            try { _view.Rows[r].Cells[c].Value = cell.Value; } finally { _syncing = false; }
        }

        private void ShowCurrent()
        {
            int r = _currentRow == null ? -1 : _shown.IndexOf(_currentRow);
            if (r < 0 || r >= _view.Rows.Count || _view.Columns.Count == 0) return;
            bool was = _syncing;
            _syncing = true;
            try { _view.CurrentCell = _view.Rows[r].Cells[Math.Max(0, CurrentColumn?.Index ?? 0)]; } catch (InvalidOperationException) { } finally { _syncing = was; }
        }
    }


    public class RadGridViewElement : LightVisualElement
    {
        private readonly RadGridView _grid;
        private readonly RadGridViewDragDropService _dragDrop = new RadGridViewDragDropService();
        internal RadGridViewElement(RadGridView grid) { _grid = grid; }
        internal RadGridViewDragDropService DragDropService => _dragDrop;
        public GridTableElement TableElement => _grid.TableElement;
        public override void UpdateLayout() => _grid.SyncView();
        public RadGridViewDragDropService GetDragDropService() => _dragDrop;
    }
}

namespace Telerik.WinControls.Data
{
    using System.Linq;

    public class SortDescriptor
    {
        public SortDescriptor(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
    }

    /// <summary>One grouping level: the properties whose values make the groups.</summary>
    public class GroupDescriptor
    {
        public GroupDescriptor() { }
        public GroupDescriptor(string propertyName) { GroupNames.Add(new SortDescriptor(propertyName)); }
        public System.Collections.ObjectModel.Collection<SortDescriptor> GroupNames { get; } = new System.Collections.ObjectModel.Collection<SortDescriptor>();
        public string Expression => string.Join(", ", GroupNames.Select(n => n.PropertyName));
    }
}
