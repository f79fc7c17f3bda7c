using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 勾选框：左侧画方框（选中时填充并打勾），右侧画 TextValue；点击切换 Checked 并触发 CheckedChanged。
    /// </summary>
    public class UCCheckBox : UserControl
    {
        private bool isChecked;
        private string textValue = string.Empty;

        public event EventHandler CheckedChanged;

        public UCCheckBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(20, 20);
            Cursor = Cursors.Hand;
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string TextValue { get { return textValue; } set { textValue = value ?? string.Empty; Invalidate(); } }

        protected override void OnClick(EventArgs e)
        {
            if (Enabled) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int size = Math.Min(Height - Padding.Vertical, Width - Padding.Horizontal) - 1;
            if (size <= 2) return;
            Rectangle box = new Rectangle(Padding.Left, Padding.Top + (Height - Padding.Vertical - size) / 2, size, size);
            Color main = Enabled ? Color.FromArgb(0, 162, 245) : Color.Gray;
            if (isChecked)
            {
                using (SolidBrush b = new SolidBrush(main)) g.FillRectangle(b, box);
                using (Pen pen = new Pen(Color.White, Math.Max(2f, size / 8f)))
                    g.DrawLines(pen, new[] { new PointF(box.X + size * 0.2f, box.Y + size * 0.5f), new PointF(box.X + size * 0.42f, box.Y + size * 0.72f), new PointF(box.X + size * 0.8f, box.Y + size * 0.28f) });
            }
            else
            {
                using (SolidBrush b = new SolidBrush(Color.White)) g.FillRectangle(b, box);
                using (Pen pen = new Pen(Color.FromArgb(180, 180, 180))) g.DrawRectangle(pen, box);
            }
            if (textValue.Length > 0)
            {
                Rectangle txt = new Rectangle(box.Right + 4, 0, Width - box.Right - 4, Height);
                TextRenderer.DrawText(g, textValue, Font, txt, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
