/*
 * Shows a borderless, topmost modal prompt whose header color comes from an "r,g,b" string, and
 * closes it by setting DialogResult from the buttons, the keyboard or an optional timer. The
 * constructor parses the color and starts the timer, and each timer tick calls the virtual TimeUp.
 * Because the button handlers are virtual too, FrmConfirmMsgBox turns OK into Yes and shows Cancel
 * (No), and FrmMsgBoxNew makes a timeout return No. ShowInfo covers the plain case: it creates the
 * form, shows it modally and disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 提示框：标题栏按 headerColor（"r,g,b"）着色，显示内容与“确定”键；
    /// timerNumber[0] 大于 0 时到秒自动关闭（timer 由调用方在关闭后释放）。
    /// </summary>
    public partial class FrmMsgBox : Form
    {
        /// <summary>自动关闭的计时器；未设秒数时为 null。</summary>
        public Timer timer;

        public FrmMsgBox(string strContent, string strTitle, string headerColor, params int[] timerNumber)
        {
            InitializeComponent();
            this.lblTitle.Text = strTitle;
            this.Text = strTitle;
            this.lblContent.Text = strContent;
            // An unparsable or empty string keeps the designer's header color, and the OK button
            // is then painted to match either way.
            this.palTitle.BackColor = ParseColor(headerColor, this.palTitle.BackColor);
            this.btnOK.BackColor = this.palTitle.BackColor;
            if (timerNumber != null && timerNumber.Length > 0 && timerNumber[0] > 0)
            {
                // Seconds become milliseconds, e.g. 5 gives an interval of 5000.
                timer = new Timer { Interval = timerNumber[0] * 1000 };
                // Stopping first makes the timeout fire only once, even if the form stays open
                // after TimeUp.
                timer.Tick += (s, e) => { timer.Stop(); TimeUp(); };
                timer.Start();
            }
        }

        /// <summary>显示提示，seconds 秒后自动关闭。</summary>
        public static void ShowInfo(IWin32Window owner, string strContent, int seconds)
        {
            // A null header color keeps the default header, and 0 seconds creates no timer.
            using (FrmMsgBox frm = new FrmMsgBox(strContent, Application.ProductName, null, seconds))
            {
                frm.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                frm.ShowDialog(owner);
                // The timer is not added to components, so it is disposed here once the dialog has
                // returned.
                if (frm.timer != null) frm.timer.Dispose();
            }
        }

        /// <summary>显示提示，按“确定”关闭。</summary>
        public static void ShowInfo(string strContent)
        {
            ShowInfo(null, strContent, 0);
        }

        /// <summary>把 "r,g,b" 转成颜色，无法解析时用 fallback。</summary>
        protected static Color ParseColor(string rgb, Color fallback)
        {
            if (string.IsNullOrEmpty(rgb)) return fallback;
            string[] parts = rgb.Split(',');
            int r, g, b;
            // For example "26,173,25" gives that color, while "1,2" or "300,0,0" falls back;
            // int.TryParse also accepts padding such as " 26".
            if (parts.Length == 3 && int.TryParse(parts[0], out r) && int.TryParse(parts[1], out g) && int.TryParse(parts[2], out b)
                && r >= 0 && r < 256 && g >= 0 && g < 256 && b >= 0 && b < 256)
                return Color.FromArgb(r, g, b);
            return fallback;
        }

        /// <summary>计时到了：提示框以 OK 关闭。</summary>
        protected virtual void TimeUp()
        {
            this.DialogResult = DialogResult.OK;
        }

        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it.
            this.DialogResult = DialogResult.OK;
        }

        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void FrmMsgBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter reaches the form before the focused control.
            if (e.KeyCode == Keys.Return)
                this.btnOK.PerformClick();
            else if (e.KeyCode == Keys.Escape)
            {
                // With Cancel hidden, Escape acts as OK, so a plain prompt closes with OK either
                // way.
                if (this.btnCancel.Visible) this.btnCancel.PerformClick();
                else this.btnOK.PerformClick();
            }
        }

        private void FrmMsgBox_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), ButtonBorderStyle.Solid);
        }
    }

    /// <summary>
    /// 确认框：“确定”返回 Yes，“取消”返回 No；有 MessageParam 时在正文下方以红字显示其 Content。
    /// </summary>
    public class FrmConfirmMsgBox : FrmMsgBox
    {
        public FrmConfirmMsgBox(string strContent, string strTitle, string headerColor, MessageParam extContent, params int[] timerNumber)
            : base(strContent, strTitle, headerColor, timerNumber)
        {
            // Showing Cancel also makes Escape return No through FrmMsgBox_KeyDown.
            this.btnCancel.Visible = true;
            if (extContent != null && !string.IsNullOrEmpty(extContent.Content))
            {
                this.lblExt.Text = extContent.Content;
                this.lblExt.Visible = true;
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }
    }

    /// <summary>
    /// 限时确认框：标题栏颜色随皮肤（CommonAPI.Pifu，"1" 为绿色）；到秒未选按“取消”（No）关闭，秒数为负则不限时。
    /// </summary>
    public class FrmMsgBoxNew : FrmConfirmMsgBox
    {
        /// <summary>
        /// Only skin "1" gives green; any other value passes null and keeps the default header
        /// color.
        /// </summary>
        public FrmMsgBoxNew(string strContent, string strTitle, string pifu, params int[] timerNumber)
            : base(strContent, strTitle, pifu == "1" ? "26,173,25" : null, null, timerNumber)
        {
        }

        protected override void TimeUp()
        {
            this.DialogResult = DialogResult.No;
        }
    }
}
