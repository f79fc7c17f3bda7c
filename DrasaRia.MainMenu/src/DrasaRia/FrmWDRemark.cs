/*
 * Dialog that collects a required cancellation reason for an order. OK trims the text and stores
 * it in ReturnValue only when it is not empty, then closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia
{
    /// <summary>
    /// 网店订单取消原因录入，ReturnValue 为输入的原因
    /// </summary>
    public partial class FrmWDRemark : BaseForm
    {
        public enum OtherPeiSong
        {
            WDPeiSong
        }

        public string ReturnValue { get; set; }

        public FrmWDRemark(OtherPeiSong type, string waimaiType, string orderId)
        {
            InitializeComponent();
            this.lblTitle.Text = "取消订单";
            this.lblTitle.ForeColor = Color.White;
            this.lblOrder.Text = string.Format("订单号：{0}", orderId);
        }

        private void FrmWDRemark_Load(object sender, EventArgs e)
        {
            this.palTitle.BackColor = GetColor();
            this.txtRemark.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRemark.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请输入取消原因!");
                txtRemark.Focus();
                return;
            }
            // ReturnValue stays null if the dialog is cancelled, so callers must check
            // DialogResult before reading it.
            this.ReturnValue = txtRemark.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
