/*
 * Dialog that asks whether to agree to a customer's cancellation request. The constructor fills in
 * the title, the reason and the order number. The radio choice shows or hides the box for a
 * disagree reason. OK checks the input, sets ReturnValue and ReturnContent, and closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia
{
    /// <summary>
    /// 顾客申请取消（退款）：同意返回 ReturnValue=1，不同意返回 0 及原因 ReturnContent
    /// </summary>
    public partial class FrmUserCancel : BaseForm
    {
        public int ReturnValue { get; set; }

        public string ReturnContent { get; set; }

        public FrmUserCancel(string strTitle, string cancelReason, WaimaiMaster order)
        {
            InitializeComponent();
            this.lblTitle.Text = strTitle;
            this.lblTitle.ForeColor = Color.White;
            this.lblReason.Text = string.Format("取消原因：{0}", cancelReason);
            if (order != null)
            {
                this.lblOrder.Text = string.Format("订单号：{0}", order.orderId);
            }
            // Called directly so the reason box starts hidden or shown to match the starting radio
            // state, before any CheckedChanged event fires.
            rdbAgree_CheckedChanged(null, null);
        }

        private void FrmUserCancel_Load(object sender, EventArgs e)
        {
            this.palTitle.BackColor = GetColor();
        }

        private void rdbAgree_CheckedChanged(object sender, EventArgs e)
        {
            this.lblContent.Visible = rdbDisagree.Checked;
            this.txtContent.Visible = rdbDisagree.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Disagreeing with a blank or whitespace-only reason keeps the dialog open and puts
            // focus back on the box.
            if (rdbDisagree.Checked && string.IsNullOrEmpty(txtContent.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请输入不同意原因!");
                txtContent.Focus();
                return;
            }
            this.ReturnValue = rdbAgree.Checked ? 1 : 0;
            this.ReturnContent = rdbAgree.Checked ? "" : txtContent.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing this way leaves ReturnValue at its default 0, which looks the same as
            // disagreeing, so callers must check DialogResult first.
            this.Close();
        }
    }
}
