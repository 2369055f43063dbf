// Stand-in for Telerik UI for WinForms (not served by any registry): plain WinForms work only.
// Grid cell and row elements and the grid's formatting, editing, grouping and drag events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class GridRowElement : LightVisualElement
    {
        public GridRowElement(GridViewRowInfo rowInfo) { RowInfo = rowInfo; }
        public GridViewRowInfo RowInfo { get; }
    }

    public class GridDataRowElement : GridRowElement
    {
        public GridDataRowElement(GridViewRowInfo rowInfo) : base(rowInfo) { }
    }

    public class GridCellElement : LightVisualElement
    {
        public GridCellElement(GridViewColumn column, GridRowElement row) { ColumnInfo = column; RowElement = row; }
        public GridViewColumn ColumnInfo { get; }
        public GridRowElement RowElement { get; }
        public GridViewRowInfo RowInfo => RowElement?.RowInfo;
        public int ColumnIndex => ColumnInfo?.Index ?? -1;
        public int RowIndex => RowInfo?.Index ?? -1;
        public object Value => RowInfo != null && ColumnInfo != null && ColumnIndex >= 0 ? RowInfo.Cells[ColumnIndex].Value : null;
        public bool IsInEditMode { get; internal set; }
    }

    public class GridDataCellElement : GridCellElement
    {
        public GridDataCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridImageCellElement : GridDataCellElement
    {
        public GridImageCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridColorCellElement : GridDataCellElement
    {
        public GridColorCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { }
    }

    public class GridHeaderCellElement : GridCellElement
    {
        public GridHeaderCellElement(GridViewColumn column, GridRowElement row) : base(column, row) { Arrow = new ArrowPrimitive(); Children.Add(Arrow); }
        public ArrowPrimitive Arrow { get; }
    }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement) { CellElement = cellElement; }
        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
        public int RowIndex => CellElement.RowIndex;
        public int ColumnIndex => CellElement.ColumnIndex;
    }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement rowElement) { RowElement = rowElement; }
        public GridRowElement RowElement { get; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);

    public class GridViewCreateCellEventArgs : EventArgs
    {
        public GridViewCreateCellEventArgs(GridRowElement row, GridViewColumn column, Type cellType) { Row = row; Column = column; CellType = cellType; }
        public GridRowElement Row { get; }
        public GridViewColumn Column { get; }
        public Type CellType { get; set; }
        public GridCellElement CellElement { get; set; }
    }

    public delegate void GridViewCreateCellEventHandler(object sender, GridViewCreateCellEventArgs e);

    public class EditorRequiredEventArgs : EventArgs
    {
        public EditorRequiredEventArgs(Type editorType) { EditorType = editorType; }
        public Type EditorType { get; set; }
        public object Editor { get; set; }
    }

    public delegate void EditorRequiredEventHandler(object sender, EditorRequiredEventArgs e);

    public class GridViewCustomGroupingEventArgs : EventArgs
    {
        public GridViewCustomGroupingEventArgs(GridViewRowInfo row, int level) { Row = row; Level = level; }
        public GridViewRowInfo Row { get; }
        public int Level { get; }
        public object GroupKey { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridViewCustomGroupingEventHandler(object sender, GridViewCustomGroupingEventArgs e);

    public class DataGroup
    {
        public DataGroup(object key, int level) { Key = key; Level = level; }
        public object Key { get; }
        public int Level { get; }
    }

    public class GroupSummaryEvaluationEventArgs : EventArgs
    {
        public GroupSummaryEvaluationEventArgs(DataGroup group, string formatString) { Group = group; FormatString = formatString; }
        public DataGroup Group { get; }
        public string FormatString { get; set; }
    }

    public delegate void GroupSummaryEvaluationEventHandler(object sender, GroupSummaryEvaluationEventArgs e);

    public class GroupExpandingEventArgs : CancelEventArgs
    {
        public GroupExpandingEventArgs(DataGroup group) { Group = group; }
        public DataGroup Group { get; }
    }

    public delegate void GroupExpandingEventHandler(object sender, GroupExpandingEventArgs e);

    public class ContextMenuOpeningEventArgs : CancelEventArgs
    {
        public ContextMenuOpeningEventArgs(RadDropDownMenu contextMenu) { ContextMenu = contextMenu; }
        public RadDropDownMenu ContextMenu { get; set; }
    }

    public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);

    public class RadDragOverEventArgs : EventArgs
    {
        public RadDragOverEventArgs(object hitTarget) { HitTarget = hitTarget; }
        public object HitTarget { get; }
        public bool CanDrop { get; set; }
    }

    public class RadDropEventArgs : CancelEventArgs
    {
        public RadDropEventArgs(object hitTarget) { HitTarget = hitTarget; }
        public object HitTarget { get; }
    }

    public class PreviewDragStartEventArgs : EventArgs
    {
        public bool CanStart { get; set; } = true;
    }

    /// <summary>Asks the grid's handlers before a row drag starts, moves over a row, and drops.</summary>
    public class RadGridViewDragDropService
    {
        public event EventHandler<PreviewDragStartEventArgs> PreviewDragStart;
        public event EventHandler<RadDragOverEventArgs> PreviewDragOver;
        public event EventHandler<RadDropEventArgs> PreviewDragDrop;

        internal bool CanStart()
        {
            var e = new PreviewDragStartEventArgs();
            PreviewDragStart?.Invoke(this, e);
            return e.CanStart;
        }

        internal bool CanDrop(object hitTarget)
        {
            var e = new RadDragOverEventArgs(hitTarget) { CanDrop = true };
            PreviewDragOver?.Invoke(this, e);
            return e.CanDrop;
        }

        internal bool Drop(object hitTarget)
        {
            var e = new RadDropEventArgs(hitTarget);
            PreviewDragDrop?.Invoke(this, e);
            return !e.Cancel;
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>An editor a grid opens in a cell: its element and the value being edited.</summary>
    public abstract class BaseInputEditor
    {
        public RadElement EditorElement { get; protected set; }
        public virtual object Value { get; set; }
    }

    public abstract class BaseGridEditor : BaseInputEditor { }

    /// <summary>Edits text in a WinForms text box: the value is the box's text, and the
    /// element's size is given to the box when the element is laid out.</summary>
    public class BaseTextBoxEditor : BaseInputEditor
    {
        private readonly TextBox _box;
        public BaseTextBoxEditor() : this(new TextBox()) { }
        /// <summary>
        /// The text box made by the parameterless constructor is added to no control, so nothing
        /// shows it inside a cell, unlike Telerik, where the editor element hosts the text box in
        /// the grid.
        /// </summary>
        internal BaseTextBoxEditor(TextBox box) { _box = box; EditorElement = new RadTextBoxEditorElement(box); }
        public override object Value { get => _box.Text; set => _box.Text = value?.ToString() ?? string.Empty; }
    }

    public class RadTextBoxEditorElement : RadItem
    {
        private readonly TextBox _box;
        internal RadTextBoxEditorElement(TextBox box) { _box = box; Location = box.Location; Size = box.Size; }

        /// <summary>Gives the box the element's size, unless the element sizes itself.</summary>
        public override void UpdateLayout()
        {
            if (!AutoSize && !_box.IsDisposed) _box.Size = Size;
        }
    }

    public class RadTextBoxItem : RadItem { }

    public class RadColorDialog
    {
        public RadColorDialog() { ColorDialogForm = new RadColorDialogForm(); }
        public System.Windows.Forms.Form ColorDialogForm { get; }
    }

    public class RadColorPickerEditorElement : RadItem
    {
        public RadColorPickerEditorElement()
        {
            ColorDialog = new RadColorDialog();
            TextBoxItem = new RadTextBoxItem();
            // Nothing connects this button to ColorDialog, so clicking it opens no dialog, unlike
            // Telerik, where the editor's button opens the colour dialog.
            ColorPickerButton = new RadButtonElement();
            ColorBox = new LightVisualElement();
            Children.Add(ColorBox);
            Children.Add(TextBoxItem);
            Children.Add(ColorPickerButton);
        }
        public RadColorDialog ColorDialog { get; }
        public RadTextBoxItem TextBoxItem { get; }
        public RadButtonElement ColorPickerButton { get; }
        public LightVisualElement ColorBox { get; }
        public Color Value { get; private set; }

        /// <summary>Keeps the colour and shows it in the colour box.</summary>
        public void SetColorValue(Color color)
        {
            Value = color;
            ColorBox.BackColor = color;
        }
    }

    /// <summary>Edits a colour cell through the colour dialog.</summary>
    public class GridColorPickerEditor : BaseGridEditor
    {
        /// <summary>
        /// The editor's Value is a plain stored object that is not tied to the colour SetColorValue
        /// keeps on the element, unlike Telerik, where the editor's value is the picked colour.
        /// </summary>
        public GridColorPickerEditor() { EditorElement = new RadColorPickerEditorElement(); }
    }
}
