/*
 * Asks for confirmation, then resets upload flags in the configured POS database through
 * SysINITBLL. The dialog returns OK only when that reset succeeds. On failure it shows a message
 * and stays open, so the user can retry or cancel.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 重置上传标识: 已上传数据改为未上传(销售数据为近一个月), 返回 OK 后由数据传输重新上传.
    /// </summary>
    public partial class FrmResetData : BaseForm
    {
        public FrmResetData()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!SysINITBLL.GetInstance().InitSysDataForUpload(SysConfig.GetInstance().POSDBName))
            {
                DrasaRiaMessageBox.ShowMsg("重置上传标识失败.", this.Text);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
