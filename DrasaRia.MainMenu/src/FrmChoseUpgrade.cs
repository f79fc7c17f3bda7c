using System;
using System.Windows.Forms;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 选择要升级的版本线: Yes 时 CurVer 为所选版本
    /// </summary>
    public partial class FrmChoseUpgrade : BaseForm
    {
        /// <summary>
        /// 所选版本线, 未确认时为 None
        /// </summary>
        public NewVer CurVer { get; private set; } = NewVer.None;

        public FrmChoseUpgrade()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CurVer = rbRelease.Checked ? NewVer.Release : NewVer.Beta;
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
