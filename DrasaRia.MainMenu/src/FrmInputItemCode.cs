/*
 * Takes an item barcode typed on the on-screen number pad or the keyboard. Enter from either one
 * confirms, returning the trimmed, non-empty code through SItemCode with DialogResult OK, while
 * the cancel button returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银手工录入商品条码:数字键盘输入,确定后由 SItemCode 返回.
    /// </summary>
    public partial class FrmInputItemCode : BaseForm
    {
        /// <summary>
        /// 录入的商品条码
        /// </summary>
        public string SItemCode { get; set; } = string.Empty;

        public FrmInputItemCode()
        {
            InitializeComponent();
            // Focus is set once the form is shown, so typed input goes straight into the text box.
            this.Shown += (s, e) => txtItemCode.Focus();
        }

        private void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (e.M_Value == "{ENTER}")
            {
                BtnOKClick(sender, e);
                return;
            }
            // Any other pad key returns focus to the text box.
            txtItemCode.Focus();
        }

        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BtnOKClick(sender, e);
            }
        }

        private void BtnOKClick(object sender, EventArgs e)
        {
            // Input that is only whitespace trims to empty, so the dialog stays open with focus
            // back in the box.
            SItemCode = txtItemCode.Text.Trim();
            if (string.IsNullOrEmpty(SItemCode))
            {
                txtItemCode.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
