using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonHelper;
using Extensions;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 受控输入的文本框：按 InputType（数字、小数位 DecLength、MinValue..MaxValue）或 RegexPattern 校验，
    /// 用户输入不合规时退回 OldText（程序赋值不校验）；为空时在 MyRectangle（为空则整个文本区）用 PromptFont/PromptColor 画 PromptText。
    /// </summary>
    public class UCTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string promptText = string.Empty;
        private Color promptColor = Color.Gray;
        private Font promptFont;
        private bool reverting;

        public UCTextBox()
        {
            MaxValue = 1000000m;
            MinValue = -1000000m;
            DecLength = 2;
        }

        public TxtInputType InputType { get; set; }

        [DefaultValue("")]
        public string RegexPattern { get; set; }

        [DefaultValue(2)]
        public int DecLength { get; set; }

        public decimal MaxValue { get; set; }

        public decimal MinValue { get; set; }

        /// <summary>最后一次通过校验的文本。</summary>
        [DefaultValue(null)]
        public string OldText { get; set; }

        /// <summary>提示文字的绘制区域；为空矩形时用整个文本区。</summary>
        public Rectangle MyRectangle { get; set; }

        public string PromptText { get { return promptText; } set { promptText = value ?? string.Empty; Invalidate(); } }

        public Color PromptColor { get { return promptColor; } set { promptColor = value; Invalidate(); } }

        public Font PromptFont { get { return promptFont ?? Font; } set { promptFont = value; Invalidate(); } }

        private bool IsValid(string text)
        {
            if (string.IsNullOrEmpty(text)) return true;
            string dec = DecLength > 0 ? "(\\.\\d{0," + DecLength + "})?" : string.Empty;
            switch (InputType)
            {
                case TxtInputType.NumOnly:
                    return Regex.IsMatch(text, "^\\d*$");
                case TxtInputType.Number:
                case TxtInputType.Rate:
                case TxtInputType.数字台大1_2:
                    if (!Regex.IsMatch(text, "^\\d*" + dec + "$")) return false;
                    break;
                case TxtInputType.NumDecimalNegative:
                    if (!Regex.IsMatch(text, "^-?\\d*" + dec + "$")) return false;
                    break;
                default:
                    return string.IsNullOrEmpty(RegexPattern) || Regex.IsMatch(text, RegexPattern);
            }
            decimal value;
            return !decimal.TryParse(text, out value) || value <= MaxValue;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (reverting) return;
            if (Focused && !IsValid(Text))
            {
                reverting = true;
                int pos = Math.Max(0, SelectionStart - 1);
                Text = OldText ?? string.Empty;
                SelectionStart = Math.Min(pos, Text.Length);
                reverting = false;
                return;
            }
            OldText = Text;
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            decimal value;
            if (InputType != TxtInputType.NotControl && decimal.TryParse(Text, out value))
            {
                if (value < MinValue) Text = MinValue.ToString();
                else if (value > MaxValue) Text = MaxValue.ToString();
            }
            base.OnLeave(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && Text.Length == 0 && promptText.Length > 0)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    Rectangle rect = MyRectangle.IsEmpty ? ClientRectangle : MyRectangle;
                    TextRenderer.DrawText(g, promptText, PromptFont, rect, promptColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
                }
            }
        }
    }

    /// <summary>
    /// 触屏输入框：UCTextBox 加上 CustomEnter（回车时跳到下一个输入控件）与 KeyBoardType
    /// （UCKeyBorderNum、NumKey 时，点击输入框在其下方弹出数字键盘，离开输入框时收起）。
    /// </summary>
    public class UITextBox : UCTextBox
    {
        private UcNumsKey popupKey;

        [DefaultValue(false)]
        public bool CustomEnter { get; set; }

        public KeyBoardType KeyBoardType { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (KeyBoardType != KeyBoardType.UCKeyBorderNum && KeyBoardType != KeyBoardType.NumKey) return;
            Form form = FindForm();
            if (form == null || Parent == null) return;
            if (popupKey == null)
            {
                popupKey = new UcNumsKey { BackColor = Color.FromArgb(240, 240, 240), Visible = false };
                form.Controls.Add(popupKey);
            }
            Point p = form.PointToClient(Parent.PointToScreen(new Point(Left, Bottom)));
            if (p.Y + popupKey.Height > form.ClientSize.Height)
                p.Y = Math.Max(0, p.Y - Height - popupKey.Height);
            p.X = Math.Max(0, Math.Min(p.X, form.ClientSize.Width - popupKey.Width));
            popupKey.Location = p;
            popupKey.Visible = true;
            popupKey.BringToFront();
        }

        protected override void OnLeave(EventArgs e)
        {
            if (popupKey != null) popupKey.Visible = false;
            base.OnLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupKey != null)
            {
                popupKey.Dispose();
                popupKey = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (CustomEnter && !e.Handled && e.KeyCode == Keys.Enter && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// 数量步进框：按 ButtonType 显示“-”“+”按钮，按 Increment 在 MinValue..MaxValue 内增减 Num；
    /// IsNumCanInput 时可直接输入。数值变化时触发 NumChanged（TextValue 为新数量，ButtonType 为所按按钮）。
    /// </summary>
    public class UCNumTextBox : UserControl
    {
        private readonly Button btnSub;
        private readonly Button btnAdd;
        private readonly UCTextBox txtNum;
        private decimal num = 1m;
        private ButtonType buttonType = ButtonType.Both;

        public event EventHandler<TextValueArgs> NumChanged;
        public event MouseEventHandler TxBoxMouseDown;

        public UCNumTextBox()
        {
            Increment = 1m;
            MaxValue = 1000000m;
            MinValue = 0m;
            btnSub = new Button { Text = "-", Dock = DockStyle.Left, Width = 30, FlatStyle = FlatStyle.Flat, TabStop = false };
            btnAdd = new Button { Text = "+", Dock = DockStyle.Right, Width = 30, FlatStyle = FlatStyle.Flat, TabStop = false };
            txtNum = new UCTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, TextAlign = HorizontalAlignment.Center, InputType = TxtInputType.NumDecimalNegative };
            txtNum.Text = FormatNum(num);
            btnSub.Click += (s, e) => ChangeNum(num - Increment, ButtonType.Subtract);
            btnAdd.Click += (s, e) => ChangeNum(num + Increment, ButtonType.Up);
            txtNum.MouseDown += (s, e) => TxBoxMouseDown?.Invoke(this, e);
            txtNum.Leave += (s, e) =>
            {
                decimal v;
                if (decimal.TryParse(txtNum.Text, out v)) ChangeNum(v, ButtonType.Add);
                else txtNum.Text = FormatNum(num);
            };
            Controls.Add(txtNum);
            Controls.Add(btnSub);
            Controls.Add(btnAdd);
            Size = new Size(130, 30);
            IsNumCanInput = true;
        }

        public decimal Num
        {
            get { return num; }
            set
            {
                num = Math.Max(MinValue, Math.Min(MaxValue, value));
                txtNum.Text = FormatNum(num);
            }
        }

        public decimal Increment { get; set; }

        public decimal MaxValue { get; set; }

        public decimal MinValue { get; set; }

        public TxtInputType InputType { get { return txtNum.InputType; } set { txtNum.InputType = value; } }

        public KeyBoardType KeyBoardType { get; set; }

        [DefaultValue(true)]
        public bool IsNumCanInput { get { return !txtNum.ReadOnly; } set { txtNum.ReadOnly = !value; } }

        public ButtonType ButtonType
        {
            get { return buttonType; }
            set
            {
                buttonType = value;
                btnSub.Visible = value != ButtonType.Add;
                btnAdd.Visible = value != ButtonType.Subtract;
            }
        }

        /// <summary>同按“+”键。</summary>
        public void NumAddClick()
        {
            btnAdd.PerformClick();
        }

        /// <summary>同按“-”键。</summary>
        public void NumMinusClick()
        {
            btnSub.PerformClick();
        }

        private static string FormatNum(decimal value)
        {
            return value.ToString("0.###");
        }

        private void ChangeNum(decimal value, ButtonType pressed)
        {
            value = Math.Max(MinValue, Math.Min(MaxValue, value));
            txtNum.Text = FormatNum(value);
            if (value == num) return;
            num = value;
            NumChanged?.Invoke(this, new TextValueArgs { TextValue = txtNum.Text, ButtonType = pressed });
        }
    }
}
