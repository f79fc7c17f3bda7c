/*
 * A DataGridView that draws a multi-level column header from a TreeView's node tree and can blank
 * out repeated values in chosen data columns. Assigning ColumnTreeView flattens the first tree's
 * leaves depth-first into a list whose index i maps to grid column i. Painting each header cell
 * draws its leaf plus a slice of every ancestor band. The slices are clipped to the cell, so
 * neighbouring cells join into one band across the spanned columns. Data cells in MergeColumnNames
 * columns are compared with the rows above and below and drawn as merged runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.ReportUI.HeadControl
{
    /// <summary>
    /// 多层表头表格：表头按 ColumnTreeView 的树画出（叶子节点依次对应各列，父节点横跨其叶子列），
    /// 每层高 CellHeight；MergeColumnNames 中的列上下相同的值合并显示
    /// </summary>
    public class HeaderUnitView : DataGridView
    {
        /// <summary>
        /// Only element 0 is read, and leaves is rebuilt only in the setter, so later edits to the
        /// tree's nodes show up only after the property is assigned again.
        /// </summary>
        private TreeView[] columnTreeView;
        /// <summary>
        /// Depth-first, left-to-right leaves; a leaf's index here equals the column index it heads.
        /// </summary>
        private List<TreeNode> leaves = new List<TreeNode>();

        /// <summary>表头每层的高度</summary>
        public int CellHeight { get; set; } = 25;

        /// <summary>表头层数</summary>
        public int ColumnDeep { get; set; } = 1;

        /// <summary>水平滚动时重画表头</summary>
        public bool RefreshAtHscroll { get; set; }

        /// <summary>上下相同值合并显示的列名</summary>
        public List<string> MergeColumnNames { get; set; }

        /// <summary>表头树（取第一棵）</summary>
        [DefaultValue(null)]
        public TreeView[] ColumnTreeView
        {
            get { return columnTreeView; }
            set
            {
                columnTreeView = value;
                leaves.Clear();
                // A null array, an empty array or a null first tree leaves the list empty, so
                // every header cell keeps default painting.
                if (value != null && value.Length > 0 && value[0] != null)
                {
                    AddLeaves(value[0].Nodes);
                }
                Invalidate();
            }
        }

        public HeaderUnitView()
        {
            DoubleBuffered = true;
        }

        public HeaderUnitView(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Any node without children counts as a leaf at whatever depth, so leaves at different
        /// levels can coexist.
        /// </summary>
        private void AddLeaves(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Nodes.Count == 0)
                {
                    leaves.Add(node);
                }
                else
                {
                    AddLeaves(node.Nodes);
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            // Repaints the whole grid so the ancestor bands of partly scrolled columns are redrawn
            // as a whole.
            if (RefreshAtHscroll && e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                Invalidate();
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Skips the row-header column and cells already marked handled by base processing or
            // CellPainting subscribers.
            if (e.Handled || e.ColumnIndex < 0)
            {
                return;
            }
            // Columns beyond the number of leaves keep the default header.
            if (e.RowIndex == -1 && e.ColumnIndex < leaves.Count)
            {
                PaintHeader(e);
            }
            else if (e.RowIndex >= 0 && MergeColumnNames != null && MergeColumnNames.Contains(Columns[e.ColumnIndex].Name))
            {
                PaintMergeCell(e);
            }
        }

        /// <summary>
        /// 画本列的叶子节点（到表头底部）和各层父节点（横跨其全部叶子列，只画落在本列内的部分）
        /// </summary>
        private void PaintHeader(DataGridViewCellPaintingEventArgs e)
        {
            Rectangle cell = e.CellBounds;
            // With CellHeight at 0 or less, the header height is split evenly: a 60 px header with
            // ColumnDeep 3 gives 20 px per level.
            int levelHeight = CellHeight > 0 ? CellHeight : cell.Height / Math.Max(1, ColumnDeep);
            GraphicsState state = e.Graphics.Save();
            // The clip lets a parent band be drawn wider than this cell while only the slice
            // inside the cell appears.
            e.Graphics.SetClip(cell, CombineMode.Intersect);
            e.PaintBackground(cell, false);
            TreeNode leaf = leaves[e.ColumnIndex];
            // A Level 2 leaf with 25 px levels starts 50 px below the top and fills down to the
            // header bottom, so shallow leaves stretch downward.
            int top = cell.Top + leaf.Level * levelHeight;
            DrawHeaderText(e, leaf.Text, new Rectangle(cell.Left, top, cell.Width, cell.Bottom - top));
            for (TreeNode node = leaf.Parent; node != null; node = node.Parent)
            {
                int first = leaves.IndexOf(FirstLeaf(node));
                int left = cell.Left;
                int width = 0;
                // Relies on a node's leaves being contiguous in depth-first order. Hidden columns
                // add no width. For a node spanning visible columns 2 to 4, each 80 px wide,
                // painting column 3 gives left = cell.Left - 80 and width 240.
                for (int i = first; i < leaves.Count && i < Columns.Count && IsUnder(leaves[i], node); i++)
                {
                    if (!Columns[i].Visible)
                    {
                        continue;
                    }
                    if (i < e.ColumnIndex)
                    {
                        left -= Columns[i].Width;
                    }
                    width += Columns[i].Width;
                }
                DrawHeaderText(e, node.Text, new Rectangle(left, cell.Top + node.Level * levelHeight, width, levelHeight));
            }
            // Restoring the state removes the clip, and Handled stops the default header text from
            // drawing over this one.
            e.Graphics.Restore(state);
            e.Handled = true;
        }

        private static TreeNode FirstLeaf(TreeNode node)
        {
            while (node.Nodes.Count > 0)
            {
                node = node.Nodes[0];
            }
            return node;
        }

        /// <summary>
        /// True when node is the leaf itself or one of its ancestors.
        /// </summary>
        private static bool IsUnder(TreeNode leaf, TreeNode node)
        {
            for (TreeNode p = leaf; p != null; p = p.Parent)
            {
                if (p == node)
                {
                    return true;
                }
            }
            return false;
        }

        private void DrawHeaderText(DataGridViewCellPaintingEventArgs e, string text, Rectangle rect)
        {
            using (Pen pen = new Pen(GridColor))
            {
                // Only the right and bottom edges are drawn, and the neighbouring cells supply the
                // others.
                e.Graphics.DrawLine(pen, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
                e.Graphics.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            }
            TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, rect, e.CellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// 与上一行同值时不再写字，与下一行同值时不画底边线
        /// </summary>
        private void PaintMergeCell(DataGridViewCellPaintingEventArgs e)
        {
            string value = Convert.ToString(e.Value);
            // Values are compared as strings, so null and DBNull both become empty strings and
            // count as equal.
            bool sameAsUp = e.RowIndex > 0 && Convert.ToString(Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value) == value;
            bool sameAsDown = e.RowIndex < Rows.Count - 1 && Convert.ToString(Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value) == value;
            // The selection background is used only when the whole row is selected.
            e.PaintBackground(e.CellBounds, Rows[e.RowIndex].Selected);
            using (Pen pen = new Pen(GridColor))
            {
                e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                if (!sameAsDown)
                {
                    e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }
            }
            // For values A, A, B: row 0 shows A with no bottom line, row 1 stays blank with a
            // bottom line, and row 2 shows B.
            if (!sameAsUp)
            {
                e.PaintContent(e.CellBounds);
            }
            e.Handled = true;
        }
    }
}
