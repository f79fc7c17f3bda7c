/*
 * Prompts for a promotion code. OK validates the text and closes with DialogResult OK, and Cancel
 * closes through its designer DialogResult.
 */
using DrasaRia.Common;
using System;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 复制促销：输入要复制的促销单号
    /// </summary>
    public partial class FrmPromCopy : BaseForm
    {
        /// <summary>
        /// 输入的促销单号
        /// </summary>
        public string PromCode { get; set; }

        public FrmPromCopy()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // PromCode is assigned before validation, so after a rejected attempt it holds the
            // empty text.
            PromCode = txtPromCode.Text.Trim();
            if (string.IsNullOrEmpty(PromCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入促销单号");
                txtPromCode.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
