/*
 * Copies a native grid model into an existing Telerik RadGridView, row by row and then cell by
 * cell, writing each native cell's text into the managed cell at the same index. After the copy it
 * sets the vertical scroll bar to the model's scroll position. Indices map one to one, so the
 * managed grid must already hold at least as many rows and cells as the model reports. If it holds
 * fewer, the indexer throws.
 */
using Telerik.WinControls.UI;
using Zoom.Models;

public sealed partial class GridViewAdapter
{
    public unsafe static void UpdateRadGridView(RadGridView radGridView, EntityQueryGridModel* gridModel)
    {
        if (radGridView != null)
        {
            // Both suspensions wrap the whole copy so the grid updates once at the end instead of
            // once per cell.
            radGridView.BeginUpdate();
            radGridView.SuspendLayout();

            ulong rowsCount = gridModel->RowsCount;
            for (ulong rowIndex = 0; rowIndex < rowsCount; rowIndex++)
            {
                var managedRow = radGridView.Rows[(int)rowIndex];
                var commonRow = gridModel->RowAt(rowIndex);
                SetManagedRowFromCommonRow(commonRow, managedRow);
            }

            radGridView.ResumeLayout();
            radGridView.EndUpdate();

            // A position outside the scroll bar's range makes the setter throw.
            radGridView.TableElement.VScrollBar.Value = gridModel->ScrollPos;
        }
    }

    unsafe static void SetManagedRowFromCommonRow(EntityQueryGridModelRow* row, GridViewRowInfo managedRow)
    {
        ulong cellsCount = row->CellsCount;
        for (ulong cellIndex = 0; cellIndex < cellsCount; cellIndex++)
        {
            var managedCell = managedRow.Cells[(int)cellIndex];
            var commonCell = row->CellAt(cellIndex);
            SetManagedCellFromCommonCell(commonCell, managedCell);
        }
    }
}

public sealed partial class GridViewAdapter
{
    /// <summary>The managed cell shows the text of the core's cell.</summary>
    unsafe static void SetManagedCellFromCommonCell(EntityQueryGridModelCell* cell, GridViewCellInfo managedCell)
    {
        managedCell.Value = NativeInterop.WStringToManagedString(cell->Text());
    }
}
