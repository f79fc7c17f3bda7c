/*
 * Maintenance menu for the self-checkout. The two action buttons set ReturnValue to 1 or 2 and
 * close with OK, while the back button closes with Cancel. ReturnValue defaults to 1, so only
 * DialogResult tells a cancel apart from a data-sync choice.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银维护入口:1 数据同步,2 主屏显示设置.
    /// </summary>
    public partial class FrmAndroidScreenSelect : BaseForm
    {
        /// <summary>
        /// 选择结果:1 数据同步,2 显示设置
        /// </summary>
        public int ReturnValue { get; set; } = 1;

        public FrmAndroidScreenSelect()
        {
            InitializeComponent();
        }

        private void btnDataSwap_Click(object sender, EventArgs e)
        {
            ReturnValue = 1;
            this.DialogResult = DialogResult.OK;
        }

        private void btnScreenSet_Click(object sender, EventArgs e)
        {
            ReturnValue = 2;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
