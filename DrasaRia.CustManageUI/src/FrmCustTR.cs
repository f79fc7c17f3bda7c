using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 次卡退卡: shows the suggested refund, lets the operator confirm the amount and choose the
    /// refund payment. The amount comes back in consumeAmt and the payment in PayCode; No means
    /// the refund is cancelled.
    /// </summary>
    public partial class FrmCustTR : BaseForm
    {
        private readonly decimal total;

        /// <summary>
        /// The refund amount confirmed.
        /// </summary>
        public decimal consumeAmt { get; private set; }
        /// <summary>
        /// Code of the refund payment chosen.
        /// </summary>
        public string PayCode { get; private set; }

        public FrmCustTR(decimal total)
        {
            InitializeComponent();
            this.total = total;
        }

        private void FrmCustTR_Shown(object sender, EventArgs e)
        {
            txtAmt.Text = total.ToString("0.00");
            List<PaymentMaster> payments = PaymentBLL.GetInstance().GetModelRB();
            cmbPayment.DisplayMember = "PayName";
            cmbPayment.ValueMember = "PayCode";
            cmbPayment.DataSource = payments;
            txtAmt.Focus();
            txtAmt.SelectAll();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal amt;
            if (!decimal.TryParse(txtAmt.Text.Trim(), out amt) || amt < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的退款金额！");
                txtAmt.Focus();
                return;
            }
            if (cmbPayment.SelectedValue == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择退款方式！");
                return;
            }
            consumeAmt = amt;
            PayCode = cmbPayment.SelectedValue.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
