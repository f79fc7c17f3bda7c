using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 单品优惠/整单折扣. IsDiscountAmt tells what ReturnValue holds: 0 the amount to pay
    /// (typed), 1 the percentage kept, 2 the amount to pay (typed as amount off), 3 a percentage
    /// for every line of SalesDetailItemList.
    /// </summary>
    public partial class FrmDiscount : BaseForm
    {
        private readonly decimal ttlAmount;

        /// <param name="strTitle">标题</param>
        /// <param name="amount">可优惠金额</param>
        /// <param name="wholeOrder">整单折扣</param>
        /// <param name="authority">1 when DicAuthority holds the staff whose limits apply</param>
        public FrmDiscount(string strTitle, decimal amount, bool wholeOrder, int authority)
        {
            InitializeComponent();
            this.Text = strTitle;
            lblTitle.Text = strTitle;
            ttlAmount = amount;
            Authority = authority;
            lblAmount.Text = string.Format("金额: {0}", Math.Abs(amount).ToString("N2"));
            rdoAll.Visible = !wholeOrder;
            cmbRound.Visible = wholeOrder;
            lblRound.Visible = wholeOrder;
            cmbRound.Items.AddRange(new object[] { RoundType.优惠取小, RoundType.四舍五入, RoundType.整数, RoundType.一位, RoundType.取商品顺序 });
            cmbRound.SelectedIndex = 0;
            rdoRate.Checked = true;
            ActiveControl = txtValue;
        }

        public int Authority { get; private set; }

        /// <summary> 不参与折扣的金额 </summary>
        public decimal TTLNoDiscountValue { get; set; }

        public List<DictionaryEntry> DicAuthority { get; set; }

        /// <summary> 最低销售金额, 0 for no floor </summary>
        public decimal LowestAmt { get; set; }

        public SalesDetailMaster CurrentSalesDetail { get; set; }

        public List<SalesDetailMaster> SalesDetailItemList { get; set; }

        public int IsDiscountAmt { get; private set; }

        public decimal ReturnValue { get; private set; }

        public FullOrderDisType FullOrderDis { get; private set; } = FullOrderDisType.None;

        public RoundType DisRoundType { get; private set; } = RoundType.优惠取小;

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal value;
            if (!decimal.TryParse(txtValue.Text.Trim(), out value) || value < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的数值.", lblTitle.Text);
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }
            decimal amount = Math.Abs(ttlAmount);
            decimal payAmt;
            if (rdoRate.Checked || rdoAll.Checked)
            {
                if (value > 100)
                {
                    DrasaRiaMessageBox.ShowMsg("折扣比例不允许超过100.", lblTitle.Text);
                    txtValue.Focus();
                    return;
                }
                payAmt = decimal.Round((amount - TTLNoDiscountValue) * value / 100 + TTLNoDiscountValue, 2);
            }
            else if (rdoAmount.Checked)
            {
                payAmt = value;
            }
            else
            {
                payAmt = amount - value;
            }
            if (payAmt < 0 || payAmt > amount)
            {
                DrasaRiaMessageBox.ShowMsg("优惠后金额不允许小于0或大于原金额.", lblTitle.Text);
                txtValue.Focus();
                return;
            }
            if (LowestAmt > 0 && payAmt < LowestAmt)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("优惠后金额不允许低于最低销售金额[{0}]元.", LowestAmt.ToString("N2")), lblTitle.Text);
                txtValue.Focus();
                return;
            }
            // The staff in DicAuthority may give at most (100 - MinDiscount)% off, and never more
            // than MinDiscountValue when that is set. Staff 1001 has no limit.
            StaffMaster staff = DicAuthority != null && DicAuthority.Count > 0 ? DicAuthority.First().Value as StaffMaster : null;
            if (Authority == 1 && staff != null && !staff.StaffCode.Equals("1001"))
            {
                decimal allowDisAmt = amount * (100.00M - staff.MinDiscount) / 100;
                if (staff.MinDiscountValue > 0 && staff.MinDiscountValue < allowDisAmt)
                {
                    allowDisAmt = staff.MinDiscountValue;
                }
                if (amount - payAmt > allowDisAmt)
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("折后金额不允许低于[{0}]元.", (amount - allowDisAmt).ToString("N2")), lblTitle.Text);
                    txtValue.Focus();
                    return;
                }
            }
            if (rdoAll.Checked)
            {
                IsDiscountAmt = 3;
                ReturnValue = value;
            }
            else if (rdoRate.Checked)
            {
                IsDiscountAmt = 1;
                ReturnValue = value;
                FullOrderDis = FullOrderDisType.DisRate;
                DisRoundType = (RoundType)cmbRound.SelectedItem;
            }
            else if (rdoAmount.Checked)
            {
                IsDiscountAmt = 0;
                ReturnValue = payAmt;
                FullOrderDis = FullOrderDisType.DisAmt;
            }
            else
            {
                IsDiscountAmt = 2;
                ReturnValue = payAmt;
                FullOrderDis = FullOrderDisType.CouponAmt;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommonFormSet.AmountKeyPress(txtValue, e, btnOK);
        }

        private void rdoType_CheckedChanged(object sender, EventArgs e)
        {
            lblValue.Text = rdoRate.Checked || rdoAll.Checked ? "折扣(%):" : rdoAmount.Checked ? "实收金额:" : "优惠金额:";
            cmbRound.Enabled = rdoRate.Checked;
            txtValue.Focus();
            txtValue.SelectAll();
        }
    }
}
