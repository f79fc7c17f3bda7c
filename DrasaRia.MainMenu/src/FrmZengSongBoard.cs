/*
 * Asks for a quantity and a remark, capping the quantity at the absolute value of the sales
 * quantity passed in. The constructor prefills the box with that cap and selects it for
 * overtyping. OK validates the input and only then sets ReturnValue and ReturnRemark and sets
 * DialogResult to Yes, so callers should read them only after a Yes result.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 赠送: the quantity to give away (at most the line quantity) and a remark. Yes confirms.
    /// </summary>
    public partial class FrmZengSongBoard : BaseForm
    {
        private readonly decimal maxQty;

        public FrmZengSongBoard(string strTitle, decimal salesQty)
        {
            InitializeComponent();
            lblTitle.Text = strTitle;
            // A negative line quantity such as -3 still allows up to 3.
            maxQty = Math.Abs(salesQty);
            // "0.###" drops trailing zeros: 2.500 shows as "2.5".
            txtQty.Text = maxQty.ToString("0.###");
            ActiveControl = txtQty;
            txtQty.SelectAll();
        }

        public decimal ReturnValue { get; private set; }

        public string ReturnRemark { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal qty;
            // Blank, unparsable, zero or negative input is rejected and reselected for retyping.
            if (!decimal.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的赠送数量.", "赠送");
                txtQty.Focus();
                txtQty.SelectAll();
                return;
            }
            // A quantity equal to maxQty passes; only larger amounts are refused.
            if (qty > maxQty)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("赠送数量不允许大于商品数量[{0}].", maxQty.ToString("0.###")), "赠送");
                txtQty.Focus();
                txtQty.SelectAll();
                return;
            }
            ReturnValue = qty;
            ReturnRemark = txtRemark.Text.Trim();
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFormSet.AmountKeyPress(txtQty, e, btnOK);
        }
    }
}
