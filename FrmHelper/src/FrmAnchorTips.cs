using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrmHelper
{
    /// <summary>
    /// 锚定提示框：在控件（或屏幕区域）旁显示一段提示文字，autoCloseTime 毫秒后自动关闭（0 为点击才关闭）。
    /// </summary>
    public partial class FrmAnchorTips : Form
    {
        /// <summary>
        /// Space between each window edge and the text; added twice to each measured dimension and
        /// subtracted twice when painting.
        /// </summary>
        private const int TipsPadding = 10;
        /// <summary>
        /// Gap in pixels between the anchor rectangle and the tip.
        /// </summary>
        private const int TipsSpace = 5;

        private readonly string strMsg;
        private readonly StringAlignment stringAlignment;
        private readonly StringAlignment lineAlignment;

        private FrmAnchorTips(string msg, Color background, Color foreColor, int fontSize, StringAlignment alignment, StringAlignment lineAlign)
        {
            InitializeComponent();
            // A null message becomes empty so that measuring and drawing never receive null.
            strMsg = msg ?? string.Empty;
            stringAlignment = alignment;
            lineAlignment = lineAlign;
            BackColor = background;
            ForeColor = foreColor;
            // The font is set here, before ShowTips measures the text, so the window size follows
            // fontSize.
            Font = new Font("微软雅黑", fontSize);
        }

        /// <summary>
        /// The tip appears without taking focus from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 在控件旁显示提示
        /// </summary>
        /// <param name="parentControl">锚定的控件</param>
        /// <param name="strMsg">提示内容</param>
        /// <param name="location">提示框相对控件的位置</param>
        /// <param name="background">背景色，默认橙色</param>
        /// <param name="foreColor">文字颜色，默认白色</param>
        /// <param name="deviation">位置偏移</param>
        /// <param name="fontSize">字号</param>
        /// <param name="autoCloseTime">自动关闭的毫秒数，0 为不自动关闭</param>
        /// <param name="blnTopMost">是否置顶</param>
        /// <param name="stringAlignment">文字水平对齐</param>
        /// <param name="lineAlignment">文字垂直对齐</param>
        public static FrmAnchorTips ShowTips(Control parentControl, string strMsg, AnchorTipsLocation location = AnchorTipsLocation.RIGHT, Color? background = null, Color? foreColor = null, Size? deviation = null, int fontSize = 10, int autoCloseTime = 5000, bool blnTopMost = true, StringAlignment stringAlignment = StringAlignment.Near, StringAlignment lineAlignment = StringAlignment.Center)
        {
            // Client-area coordinates are converted to screen coordinates, since the tip is a
            // top-level window positioned on the screen.
            Rectangle rect = parentControl.RectangleToScreen(parentControl.ClientRectangle);
            // The two overloads order fontSize, autoCloseTime and deviation differently; this call
            // passes them in the rectangle overload's order.
            return ShowTips(rect, strMsg, location, background, foreColor, fontSize, autoCloseTime, deviation, blnTopMost, stringAlignment, lineAlignment);
        }

        /// <summary>
        /// 在屏幕区域旁显示提示
        /// </summary>
        /// <param name="rectControl">锚定的屏幕区域</param>
        public static FrmAnchorTips ShowTips(Rectangle rectControl, string strMsg, AnchorTipsLocation location = AnchorTipsLocation.RIGHT, Color? background = null, Color? foreColor = null, int fontSize = 10, int autoCloseTime = 5000, Size? deviation = null, bool blnTopMost = true, StringAlignment stringAlignment = StringAlignment.Near, StringAlignment lineAlignment = StringAlignment.Center)
        {
            FrmAnchorTips frm = new FrmAnchorTips(strMsg, background ?? Color.FromArgb(237, 122, 37), foreColor ?? Color.White, fontSize, stringAlignment, lineAlignment);
            Size textSize;
            using (Graphics g = frm.CreateGraphics())
            {
                // Rounding up keeps the text from being clipped: a measured 83.2 × 19.6 becomes 84
                // × 20, giving a 104 × 40 window.
                textSize = Size.Ceiling(g.MeasureString(frm.strMsg, frm.Font));
            }
            frm.Size = new Size(textSize.Width + TipsPadding * 2, textSize.Height + TipsPadding * 2);

            Point point;
            switch (location)
            {
                case AnchorTipsLocation.TOP:
                    // With an anchor at Left 100, Width 200 and a window 104 wide, X = 100 + 96 /
                    // 2 = 148; the window's bottom sits 5 pixels above the anchor.
                    point = new Point(rectControl.Left + (rectControl.Width - frm.Width) / 2, rectControl.Top - frm.Height - TipsSpace);
                    break;
                case AnchorTipsLocation.BOTTOM:
                    point = new Point(rectControl.Left + (rectControl.Width - frm.Width) / 2, rectControl.Bottom + TipsSpace);
                    break;
                case AnchorTipsLocation.LEFT_TOP:
                    point = new Point(rectControl.Left, rectControl.Top - frm.Height - TipsSpace);
                    break;
                case AnchorTipsLocation.Center:
                    point = new Point(rectControl.Left + (rectControl.Width - frm.Width) / 2, rectControl.Top + (rectControl.Height - frm.Height) / 2);
                    break;
                default:
                    // Handles RIGHT and its alias Right, and also any value not listed above.
                    point = new Point(rectControl.Right + TipsSpace, rectControl.Top + (rectControl.Height - frm.Height) / 2);
                    break;
            }
            if (deviation.HasValue)
            {
                // The offset is applied before clamping, so it cannot push the tip outside the
                // working area.
                point.Offset(deviation.Value.Width, deviation.Value.Height);
            }
            //不超出屏幕工作区
            Rectangle area = Screen.FromRectangle(rectControl).WorkingArea;
            // If X = 1850 on a working area ending at 1920 with a window 104 wide, X becomes
            // min(1850, 1816) = 1816. When the window is wider than the area, Max wins and the
            // left edge goes to area.Left.
            point.X = Math.Max(area.Left, Math.Min(point.X, area.Right - frm.Width));
            point.Y = Math.Max(area.Top, Math.Min(point.Y, area.Bottom - frm.Height));
            frm.Location = point;
            frm.TopMost = blnTopMost;
            // Zero or a negative time starts no timer; the tip then stays until it is clicked or
            // the caller closes it.
            if (autoCloseTime > 0)
            {
                frm.timerClose.Interval = autoCloseTime;
                frm.timerClose.Start();
            }
            // Show is modeless and returns at once, so the caller gets the open form.
            frm.Show();
            return frm;
        }

        private void FrmAnchorTips_Paint(object sender, PaintEventArgs e)
        {
            // Uses the same padding as the sizing in ShowTips, so the text area equals the
            // measured text size.
            Rectangle rect = new Rectangle(TipsPadding, TipsPadding, ClientSize.Width - TipsPadding * 2, ClientSize.Height - TipsPadding * 2);
            using (StringFormat format = new StringFormat { Alignment = stringAlignment, LineAlignment = lineAlignment })
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(strMsg, Font, brush, rect, format);
            }
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so that it cannot tick again while the form closes.
            timerClose.Stop();
            Close();
        }

        private void FrmAnchorTips_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
