/*
 * Runs the cloud-registration dialog and, when it ends with OK, refreshes local store data and
 * uploads it to the cloud behind a waiting dialog. The constructor's form serves only as that
 * waiting dialog's owner. IsLocalUpCloud is passed to the registration dialog and also decides
 * whether point and stock ledgers are processed before the upload.
 */
using DrasaRia.API;
using DrasaRia.Common;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 注册云客户
    /// </summary>
    public class CommonRegYun
    {
        System.Windows.Forms.Form form { get; set; }

       public bool IsLocalUpCloud { get; set; }

        /// <summary>
        /// 注册云客户
        /// </summary>
        /// <param name="dialog"></param>
        public CommonRegYun(Form dialog)
        {
            this.form = dialog;
        }


        /// <summary>
        /// 注册云
        /// </summary>
        /// <returns></returns>
        public bool RegYun()
        {
            Form frmReg = new DrasaRia.SysManageUI.FrmRegYunTwo(IsLocalUpCloud);
            frmReg.StartPosition = FormStartPosition.CenterParent;
            frmReg.ShowDialog();

            if (frmReg.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                SysConfig.GetInstance().G_StoreInfo = DrasaRia.SysManage.BLL.StoreBLL.GetInstance().GetSysStore();

                List<SysManage.Entity.StaffJosn> storeStaffs = null;

                // Staff "1001" is looked up only when store info loaded and the API holds a staff
                // id; otherwise storeStaffs stays null.
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(API.APICommonData.GetInstance().staffId))
                {
                    storeStaffs = SysManage.BLL.StaffBLL.GetInstance().GetStaffModel("1001");
                }
                Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.ISREGYUN, string.Empty);

                if (IsLocalUpCloud)
                {

                    // Falls back to an empty id when no staff "1001" was found.
                    string storeStaffId = storeStaffs != null && storeStaffs.Count > 0 ? storeStaffs[0].id : "";

                    API.DataSwap.GetInstance().ExecutePointAndStockLedger(storeStaffId);
                }


                FrmWaiting waitV = new FrmWaiting((objYun, args) =>
                {
                    API.DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
                }, 1200, "正在上传数据至云端，请稍后...", false, true);
                waitV.StartPosition = FormStartPosition.CenterScreen;
                waitV.ShowDialog(this.form);

                // A non-empty Message from the waiting dialog is treated as upload error text. It
                // is shown, and the method returns false even though registration itself ended
                // with OK.
                if (!string.IsNullOrEmpty(waitV.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(waitV.Message);
                    return false;
                }

                return true;
            }
            return false;
        }
    }
}
