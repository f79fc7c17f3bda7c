/*
 * Paints the chosen grid columns so that runs of equal adjacent values read as one merged cell.
 * The constructor hooks CellPainting, and for each listed column the handler compares the cell's
 * formatted text with the rows above and below.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 表格纵向合并：指定列中相邻行的值相同时合并显示
    /// </summary>
    public class MergeDataGridView
    {
        private readonly DataGridView grid;
        private readonly int[] mergeColumns;

        public MergeDataGridView(DataGridView dgv, int[] columns)
        {
            grid = dgv;
            // A null column list becomes empty, so nothing is merged.
            mergeColumns = columns ?? new int[0];
            grid.CellPainting += GridCellPainting;
        }

        private bool SameAsRow(int row, int otherRow, int col)
        {
            if (otherRow < 0 || otherRow >= grid.Rows.Count)
            {
                return false;
            }
            // Appending "" turns a null value into an empty string, so two empty cells count as
            // equal and merge.
            return string.Equals(grid.Rows[row].Cells[col].FormattedValue + "", grid.Rows[otherRow].Cells[col].FormattedValue + "");
        }

        private void GridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !mergeColumns.Contains(e.ColumnIndex))
            {
                return;
            }
            bool sameAbove = SameAsRow(e.RowIndex, e.RowIndex - 1, e.ColumnIndex);
            bool sameBelow = SameAsRow(e.RowIndex, e.RowIndex + 1, e.ColumnIndex);
            e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            using (Pen gridPen = new Pen(grid.GridColor))
            {
                e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                // The bottom border is drawn only where a run ends, which hides the line between
                // equal rows; the right border is always drawn.
                if (!sameBelow)
                {
                    e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }
            }
            // Only the first row of a run draws its text: for values A, A, B, row 0 shows A, row 1
            // is blank and row 2 shows B.
            if (!sameAbove)
            {
                e.PaintContent(e.ClipBounds);
            }
            e.Handled = true;
        }
    }
}
