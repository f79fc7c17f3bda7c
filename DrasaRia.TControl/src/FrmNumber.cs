/*
 * Collects a number through a key-filtered text box and an on-screen keypad, with Enter and Escape
 * mapped to OK and Cancel. The decimal-place count given to the constructor enables the keypad's
 * dot key, limits digits after the dot while typing, and is passed to DataParse.GetDecimal when OK
 * stores the value in ReturnQty and returns DialogResult.OK.
 */
using DrasaRia.Common;
using DrasaRia.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 输入数量/金额的对话框：标题、输入框与数字键盘；确定时按 qtynumber 位小数把输入放入 ReturnQty 并返回 OK。
    /// </summary>
    public partial class FrmNumber : Form
    {
        private int qtyNumber;

        /// <param name="strTitle">标题</param>
        /// <param name="strNum">输入框初值</param>
        /// <param name="qtynumber">小数位数</param>
        public FrmNumber(string strTitle, string strNum, int qtynumber)
        {
            InitializeComponent();
            this.qtyNumber = qtynumber;
            this.lblTitle.Text = strTitle;
            this.txtNumber.Text = strNum;
            this.Text = strTitle;
        }

        /// <summary>
        /// 输入框中的数量
        /// </summary>
        public decimal ReturnQty { get; set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strNum = txtNumber.Text.Trim();
            if (string.IsNullOrEmpty(strNum))
            {
                DrasaRiaMessageBox.ShowMsg("输入框不能为空", "数量");
                return;
            }
            // ToDBC runs before parsing, and qtyNumber is passed along with the converted text.
            this.ReturnQty = TData.DataParse.GetDecimal(TData.DataParse.ToDBC(strNum), this.qtyNumber);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way leaves DialogResult as Cancel, and ReturnQty keeps its
            // default of 0.
            this.Close();
        }

        private void FrmNumber_Load(object sender, EventArgs e)
        {
            this.NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
            // With 0 decimal places the dot key is disabled, matching the key filter below.
            this.NumKey1.NumDot.Enabled = qtyNumber > 0;
        }

        private void FrmNumber_Shown(object sender, EventArgs e)
        {
            this.txtNumber.Focus();
            // Selecting all lets the first keystroke replace the initial value.
            this.txtNumber.SelectAll();
        }

        private void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            this.txtNumber.Focus();
        }

        private void FrmNumber_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 只接受数字、一个小数点（小数不超过 qtyNumber 位）和退格。
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace and Enter pass through unchecked, so editing and OK keep working.
            if (e.KeyChar == '\b' || e.KeyChar == '\r') return;
            // Builds the text the box would hold after this key by replacing the selection, e.g.
            // "12.3" with the caret at the end and key '4' gives "12.34".
            string newText = txtNumber.Text.Remove(txtNumber.SelectionStart, txtNumber.SelectionLength).Insert(txtNumber.SelectionStart, e.KeyChar.ToString());
            int dot = newText.IndexOf('.');
            // A dot is accepted only when decimals are allowed, it is not the first character and
            // no other dot exists, so ".5" is rejected.
            bool ok = char.IsDigit(e.KeyChar) || (e.KeyChar == '.' && qtyNumber > 0 && dot > 0 && dot == newText.LastIndexOf('.'));
            // With qtyNumber 2, "12.34" passes, but one more digit would give "12.345", which has
            // three decimals, so that key is dropped.
            if (!ok || (dot >= 0 && newText.Length - dot - 1 > qtyNumber))
                e.Handled = true;
        }

        private void FrmNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.btnOK.PerformClick();
            else if (e.KeyCode == Keys.Escape)
                this.btnCancel.PerformClick();
        }
    }
}
