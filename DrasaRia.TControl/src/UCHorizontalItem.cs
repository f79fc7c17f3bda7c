using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 横排分类/区域按钮：显示 DataSource 的 Value；点击触发 SelectedItem；
    /// SetSelect(true) 时以 SelectedColor 为底、白字显示。
    /// </summary>
    public class UCHorizontalItem : UserControl
    {
        private KeyValuePair<string, string> dataSource;
        private Color selectedColor = Color.FromArgb(223, 110, 65);
        private bool selected;

        public event EventHandler SelectedItem;

        public UCHorizontalItem()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ForeColor = Color.FromArgb(51, 51, 51);
            Cursor = Cursors.Hand;
        }

        /// <summary>Key 为编码，Value 为显示的名称。</summary>
        public KeyValuePair<string, string> DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Invalidate(); }
        }

        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; Invalidate(); }
        }

        /// <summary>设置选中状态。</summary>
        public void SetSelect(bool isSelect)
        {
            selected = isSelect;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SelectedItem?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (selected)
            {
                using (SolidBrush brush = new SolidBrush(selectedColor))
                    e.Graphics.FillRectangle(brush, r);
            }
            else
            {
                using (Pen pen = new Pen(Color.FromArgb(220, 220, 220)))
                    e.Graphics.DrawRectangle(pen, 0, 0, r.Width - 1, r.Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, dataSource.Value ?? string.Empty, Font, r, selected ? Color.White : ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
