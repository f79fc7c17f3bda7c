/*
 * Handles the change-transfer button: once the setting, member and positive change amount pass
 * their checks, it sets a flag, logs the amount and completes payment through the OK button.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmPay : BaseForm
    {
        /// <summary>
        /// 零钱转存
        /// </summary>
        private void btnTransferAmtTips_Click(object sender, EventArgs e)
        {
            // With the setting off, only a business log is written, and the cashier sees no
            // message.
            if (!SysConfig.GetInstance().G_BaseParamConfig.TransferOfChange)
            {
                Log.SaveLogByBusiness("未开启零钱转存！请去参数设置中开启！");
                return;
            }
            if (this.SelectedCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                return;
            }
            // Unless the label names the pending amount as change, nothing is owed back, so the
            // request is rejected.
            if (!this.lblWaitPayName.Text.Contains("找零"))
            {
                DrasaRiaMessageBox.ShowMsg("找零金额不能小于0！");
                return;
            }
            if (Convert.ToDecimal(this.lblWaitPay.Text.Trim()) <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("找零金额不能小于0！");
                return;
            }

            // This is set before the click so the flag is already true when the OK handler runs.
            skipTransferAmtTips = true;
            string fastCutType = "零钱转存:" + this.lblWaitPay.Text;
            string content = string.Format("业务按钮日志：{0}", fastCutType);
            DailyOperateLog.SaveOpeLog("20", content, null, strauthorizer);
            this.btnOK.PerformClick();
        }
    }
}
