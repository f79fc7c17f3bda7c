/*
 * Collects the name, unit price and quantity of an item with no code, for a caller that shows the
 * form and reads ItemPrices, ItemQtys and ReturnConten once it returns OK. btnOK_Click checks
 * price, then quantity, stops at the first bad value and refocuses that box, and sets the
 * properties and DialogResult only when both pass.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 无码商品: the cashier types the name, price and quantity of an item that has no code.
    /// </summary>
    public partial class FrmNoCodeItems : BaseForm
    {
        /// <param name="isInputQty">Keyboard screens take the quantity here; touch screens change
        /// it on the sales row afterwards, so the quantity stays 1.</param>
        public FrmNoCodeItems(bool isInputQty)
        {
            InitializeComponent();
            // A disabled box keeps its designer text "1", so btnOK_Click still parses a quantity
            // of 1.
            txtQty.Enabled = isInputQty;
            ActiveControl = txtPrice;
        }

        public decimal ItemPrices { get; private set; }

        public string ReturnConten { get; private set; }

        public decimal ItemQtys { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal price;
            // Empty, non-numeric, zero and negative entries are all rejected here.
            if (!decimal.TryParse(txtPrice.Text.Trim(), out price) || price <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的金额.", "无码商品");
                txtPrice.Focus();
                txtPrice.SelectAll();
                return;
            }
            // Exactly 100000000 still passes; only larger values are refused.
            if (price > 100000000)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许超过1亿.", "无码商品");
                txtPrice.Focus();
                txtPrice.SelectAll();
                return;
            }
            decimal qty;
            if (!decimal.TryParse(txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的数量.", "无码商品");
                txtQty.Focus();
                txtQty.SelectAll();
                return;
            }
            string name = txtName.Text.Trim();
            // decimal.Round rounds midpoints to even, so 12.345 becomes 12.34.
            ItemPrices = decimal.Round(price, 2);
            ItemQtys = qty;
            // A blank name falls back to the form's default label.
            ReturnConten = string.IsNullOrEmpty(name) ? "无码商品" : name;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFormSet.AmountKeyPress((TextBox)sender, e, btnOK);
        }
    }
}
