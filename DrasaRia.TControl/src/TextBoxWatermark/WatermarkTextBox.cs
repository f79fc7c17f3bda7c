using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TextBoxWatermark
{
    /// <summary>
    /// 带水印的文本框：文本为空时，用 EmptyTextTipColor 画出 EmptyTextTip。
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string emptyTextTip;
        private Color emptyTextTipColor = Color.DarkGray;

        /// <summary>文本为空时显示的提示。</summary>
        [DefaultValue(null)]
        public string EmptyTextTip
        {
            get { return emptyTextTip; }
            set { emptyTextTip = value; Invalidate(); }
        }

        /// <summary>提示文字的颜色。</summary>
        public Color EmptyTextTipColor
        {
            get { return emptyTextTipColor; }
            set { emptyTextTipColor = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && !string.IsNullOrEmpty(emptyTextTip))
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis
                        | (Multiline ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter);
                    if (TextAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                    else if (TextAlign == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
                    Rectangle rect = ClientRectangle;
                    rect.Inflate(-1, 0);
                    TextRenderer.DrawText(g, emptyTextTip, Font, rect, emptyTextTipColor, flags);
                }
            }
        }
    }
}
