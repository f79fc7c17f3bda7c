/*
 * Owner-draws combo box items. OnMeasureItem gives every item the control's ItemHeight. OnDrawItem
 * fills each item's bounds with blue when selected, or BackColor otherwise, then draws its display
 * text left-aligned, vertically centred and cut with an ellipsis when too long.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 下拉框：DrawMode 为自绘时，按 ItemHeight 画出各项（选中项高亮，文字垂直居中）。
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index -1 means there is no item to draw, so only the default drawing runs.
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = selected ? Color.FromArgb(0, 162, 245) : BackColor;
            Color fore = selected ? Color.White : ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            // Calling base after the custom drawing still raises DrawItem for any subscribers.
            base.OnDrawItem(e);
        }
    }
}
