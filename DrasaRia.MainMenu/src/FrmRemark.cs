/*
 * Edits a remark in a dialog: the constructor fills the box with the given remark, OK stores the
 * trimmed text in returnRemark and sets DialogResult.OK, and Cancel sets DialogResult.Cancel
 * without touching returnRemark.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 输入单据备注
    /// </summary>
    public partial class FrmRemark : BaseForm
    {
        /// <summary>
        /// 确定后输入的备注
        /// </summary>
        public string returnRemark { get; set; }

        public FrmRemark(string remark)
        {
            InitializeComponent();
            this.txtRemark.Text = remark;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            returnRemark = txtRemark.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
