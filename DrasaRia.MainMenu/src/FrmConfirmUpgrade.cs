using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 询问是否升级到新版本: Yes 立即升级, No 暂不升级
    /// </summary>
    public partial class FrmConfirmUpgrade : BaseForm
    {
        /// <summary>
        /// 新版本号
        /// </summary>
        public string VersionNum { get; set; }

        /// <summary>
        /// 新版本说明
        /// </summary>
        public string VersionRemark { get; set; }

        public FrmConfirmUpgrade()
        {
            InitializeComponent();
        }

        private void FrmConfirmUpgrade_Load(object sender, EventArgs e)
        {
            lblVersionNum.Text = "发现新版本: " + VersionNum;
            txtVersionRemark.Text = VersionRemark ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }
    }
}
