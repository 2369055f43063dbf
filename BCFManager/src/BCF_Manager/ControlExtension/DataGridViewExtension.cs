using System.Windows.Forms;

namespace BCF_Manager.ControlExtension
{
  static public class DataGridViewExtension
  {
    /// <summary>
    /// Scales resizable visible columns to fill the display width; fixed visible columns keep their
    /// width. ColumnWidths must have at least ColumnCount entries.
    /// </summary>
    public static void ResizeDatagridviewColumns(this DataGridView dgv, int[] ColumnWidths, ref double dScale, int iColumnForRoundErrors)
    {
      int iResizableRange = dgv.DisplayRectangle.Width;
      int iResizableColumnWidthSum = 0;

      if (ColumnWidths == null)
      {
        return;
      }
      // All columns may not be visible, below for loop considers only visible columns
      // stretchable(non moveable columns) for total with calculations
      for (int i = 0; i < dgv.ColumnCount; i++)
      {
        DataGridViewColumn col = dgv.Columns[i];

        //Width of non resizalbe columns are removed from total width
        if (col.Resizable != DataGridViewTriState.False
            && true == col.Visible)
        {
          iResizableColumnWidthSum += ColumnWidths[i];

        }
        else if (col.Visible)
        {
          // Fixed columns shrink the space shared by resizable ones, e.g. 800 wide minus a fixed
          // 100 leaves 700.
          iResizableRange -= ColumnWidths[i];
        }

      }
      if (iResizableRange > 0)
      {
        // With resizable widths summing to 350 and 700 free, scale is 2.0; the value is handed
        // back through dScale for ResizeColumnData.
        dScale = (double)iResizableRange / (double)iResizableColumnWidthSum;
        {
          int NewWidthDGV = 0;
          for (int i = 0; i < dgv.ColumnCount; i++)
          {
            //Columns will be redrawn only if they are resizable and visible.
            if (dgv.Columns[i].Resizable != DataGridViewTriState.False && dgv.Columns[i].Visible == true)
            {
              dgv.Columns[i].Width = (int)(ColumnWidths[i] * dScale);
              NewWidthDGV += dgv.Columns[i].Width;
            }

            else if (dgv.Columns[i].Visible == true) //Other visible columns use their starting width
            {

              dgv.Columns[i].Width = ColumnWidths[i];
              NewWidthDGV += dgv.Columns[i].Width;
            }
          }
          //Floating point subtraction can cause round errors and fill th
          //remainder back into the required column
          int iRoundErrors = NewWidthDGV - dgv.DisplayRectangle.Width;
          // Truncating each scaled width can leave a few pixels over or under; that difference is
          // pushed into one chosen column.
          if (iRoundErrors != 0)
          {
            dgv.Columns[iColumnForRoundErrors].Width -= iRoundErrors;
          }


        }
      }
    }

    /// <summary>
    /// Adjust ColumnWidth Array
    /// </summary>
    /// Algorithm adapted from: http://www.codeproject.com/csharp/DataGridColumnResizing.asp
    public static void ResizeColumnData(this DataGridView dgv, int[] ColumnWidths, int iColumn, int iNewWidth, int iResizableColumns, double dScale)
    {
      // Only resize if it's among resizable columns
      if (iColumn < iResizableColumns - 1)
      {
        // Converts the new on-screen width back to unscaled units, e.g. 300 at scale 2.0 gives
        // 150.
        int iDifference = (int)((int)iNewWidth / dScale - (int)ColumnWidths[iColumn]);
        if (iDifference < 0)
        {
          // Shrinking gives the freed width to the right-hand neighbour.
          ColumnWidths[iColumn] += iDifference;
          ColumnWidths[iColumn + 1] -= iDifference;
        }
        else
        {
          ColumnWidths[iColumn] += iDifference;
          // Growing takes width from following columns in turn, dropping each to its minimum until
          // the gain is covered.
          while (iDifference > 0 && iColumn < ColumnWidths.Length - 1)
          {
            iColumn += 1;
            if (ColumnWidths[iColumn] < iDifference)
            {
              int iMinWidth = dgv.Columns[iColumn].MinimumWidth;
              iDifference -= (int)(ColumnWidths[iColumn] - iMinWidth);
              ColumnWidths[iColumn] = iMinWidth;
            }
            else
            {
              ColumnWidths[iColumn] -= iDifference;
              iDifference = 0;
            }
          }
        }
      }
    }
  }
}
