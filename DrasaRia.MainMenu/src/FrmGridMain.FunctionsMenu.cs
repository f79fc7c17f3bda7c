/*
 * Opens the other-functions dialog from the main grid form, after closing any open payment-info
 * form and copying the selected customer into the shared config singleton.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia;
    using DrasaRia.CustManage.Entity;
    using DrasaRia.TLog;
    using System;
    using System.Windows.Forms;

    public partial class FrmGridMain : BaseForm
    {
        #region 支付
        /// <summary>
        /// 关闭支付信息界面
        /// </summary>
        private void ClosePayMsg()
        {
            try
            {
                // The field is null when no payment-info form is open, so the close is skipped.
                if (G_frmPayMsg != null)
                {
                    G_frmPayMsg.Close();
                    G_frmPayMsg.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so ShowOtherFun still goes on to open its dialog.
                Log.SaveLogByError("关闭支付信息界面出错:" + ex.Message);
            }
        }

        #endregion

        #region 其他功能

        /// <summary>
        /// 其他功能
        /// </summary>
        private void ShowOtherFun()
        {
            ClosePayMsg();//关闭支付界面
            // Set before the dialog is created and shown.
            SysConfig.GetInstance().CurCustMaster = SelectedCustomer;//赋值

            FrmOtherFunNew frmOtherFun = new FrmOtherFunNew(frmKeyborad, this);
            frmOtherFun.StartPosition = FormStartPosition.CenterScreen;//中
            frmOtherFun.ShowInTaskbar = false;
            frmOtherFun.Activate();
            // Modal call, so this method returns only after the dialog closes.
            frmOtherFun.ShowDialog();
        }
        #endregion
    }
}
