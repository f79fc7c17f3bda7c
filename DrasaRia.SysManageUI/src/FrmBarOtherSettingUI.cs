/*
 * Keeps one barcode-scale option, shown as chkCloseBarYunPrice, in step with the POS INI section.
 * The constructor loads the stored value into the checkbox, and the save button writes "1" or "0"
 * back.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.SysManage;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBarOtherSettingUI : BaseForm
    {
        public FrmBarOtherSettingUI()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it sets the checkbox created there.
            LoadData();
        }

        #region 条码秤其他设置
        private void btnBarcodeOtherSave_Click(object sender, EventArgs e)
        {
            string CloseBarYunPrice = "";
            if (chkCloseBarYunPrice.Checked == true)
            {
                CloseBarYunPrice = "1";
            }
            else
            {
                CloseBarYunPrice = "0";
            }
            // Writes both the INI file and the in-memory config, so the running program sees the
            // change without reloading.
            INIFile.GetInstance().IniWriteValue("POS",INIType.CloseBarYunPrice,CloseBarYunPrice);
            SysConfig.GetInstance().SysINIData.CloseBarYunPrice = CloseBarYunPrice;
            DrasaRiaMessageBox.ShowMsg("条码秤其他设置保存成功.", "条码秤其他设置");
        }

        private void LoadData()
        {
            // Any value other than "1", including an empty one, leaves the box unchecked.
            if (SysConfig.GetInstance().SysINIData.CloseBarYunPrice == "1")
            {
                chkCloseBarYunPrice.Checked = true;
            }
            else
            {
                chkCloseBarYunPrice.Checked = false;
            }
        }
        #endregion

    }
}
