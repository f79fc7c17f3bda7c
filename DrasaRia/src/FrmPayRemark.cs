/*
 * Collects a non-blank remark in a modal dialog. OK trims the text; if nothing is left it shows a
 * message and refocuses the box. Otherwise it stores the trimmed text in strPayRemark and sets
 * DialogResult OK. Cancel sets DialogResult Cancel.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia
{
    /// <summary>
    /// 强制完成订单备注
    /// </summary>
    public partial class FrmPayRemark : BaseForm
    {
        /// <summary>
        /// 备注内容
        /// </summary>
        public string strPayRemark { get; set; }

        public FrmPayRemark()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 团购券撤销时输入撤销原因
        /// </summary>
        /// <param name="strCouponType">券类型(如 MT)</param>
        public FrmPayRemark(string strCouponType) : this()
        {
            // Runs after the chained default constructor has built the controls, so the label
            // exists here; the strCouponType argument itself is not read.
            lblTitle.Text = "撤销原因";
            this.Text = "撤销原因";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRemark.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请输入备注信息");
                txtRemark.Focus();
                return;
            }
            strPayRemark = txtRemark.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
