/*
 * Registers a cloud account in two calls. The first asks the registration service for an SMS code
 * for an 11-character mobile and keeps the returned id in codeId. The second posts store name,
 * mobile, password, code and codeId. A reply counts only if its code is "0" and it carries a store
 * system code; otherwise the reason is logged and shown, and the form stays open. On success the
 * local store id is switched if the reply names another one, the registration is saved through
 * StoreBLL, and only then are the credentials set in APICommonData and the dialog closed with OK.
 */
using System;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 注册云账户: 手机验证码经云端注册接口(ucenter/register)注册,成功后写入本地门店注册信息; 注册被拒时不关闭.
    /// </summary>
    public partial class FrmRegYunTwo : DrasaRia.BaseForm
    {
        /// <summary>
        /// Id of the last code request that succeeded; it stays empty until then, and
        /// btnReg_BtnClick refuses to post without it.
        /// </summary>
        private string codeId;

        /// <summary>
        /// isLocalUpCloud 为真时,注册成功后本地数据将上传至云端.
        /// </summary>
        public FrmRegYunTwo(bool isLocalUpCloud)
        {
            InitializeComponent();
            this.pnlTitle.BackColor = GetColor();
            // In the code here the flag only shows or hides lblUpCloud.
            this.lblUpCloud.Visible = isLocalUpCloud;
        }

        private void btnGetCode_BtnClick(object sender, EventArgs e)
        {
            string mobile = txtMobile.Text.Trim();
            // Only the length is checked, after trimming; the characters themselves are not
            // checked to be digits.
            if (mobile.Length != 11)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的手机号", "注册云账户");
                txtMobile.Focus();
                return;
            }
            var result = HttpPostBLL.GetMobileCode(APICommonData.HttpRegURL, mobile);
            // A request succeeds only with a parsed reply whose code is "0" and whose payload is
            // present; the button is disabled after that.
            if (result.Data != null && result.Data.code == "0" && result.Data.data != null)
            {
                codeId = result.Data.data.id;
                btnGetCode.Enabled = false;
                txtCode.Focus();
            }
            else
            {
                // Shows the server's msg when a reply was parsed, and the result's ErrorMessage
                // when Data is null.
                DrasaRiaMessageBox.ShowMsg(string.Format("获取验证码失败,错误描述:[{0}]", result.Data != null ? result.Data.msg : result.ErrorMessage), "注册云账户");
            }
        }

        private void btnReg_BtnClick(object sender, EventArgs e)
        {
            string storeName = txtStoreName.Text.Trim();
            string mobile = txtMobile.Text.Trim();
            // The password is not trimmed, so spaces count and must match txtPassword2 exactly.
            string password = txtPassword.Text;
            if (string.IsNullOrEmpty(storeName) || mobile.Length != 11 || string.IsNullOrEmpty(txtCode.Text.Trim()) || string.IsNullOrEmpty(password))
            {
                DrasaRiaMessageBox.ShowMsg("请填写门店名称、手机号、验证码和密码", "注册云账户");
                return;
            }
            if (password != txtPassword2.Text)
            {
                DrasaRiaMessageBox.ShowMsg("两次输入的密码不一致", "注册云账户");
                return;
            }
            // Checked after the field checks, so the missing code id is reported only once every
            // field is filled.
            if (string.IsNullOrEmpty(codeId))
            {
                DrasaRiaMessageBox.ShowMsg("请先获取验证码", "注册云账户");
                return;
            }
            RegStoreInfo regInfo = new RegStoreInfo { code = txtCode.Text.Trim(), codeId = codeId, storeName = storeName, mobile = mobile, password = password, storeId = StoreId };
            var result = HttpPostBLL.RegStoreInfo(APICommonData.HttpRegURL, regInfo);
            // info is null both when no reply was parsed and when code is not "0"; either way it
            // falls into the failure branch below.
            RegSuccessInfo info = result.Data != null && result.Data.code == "0" ? result.Data.data : null;
            if (info == null || string.IsNullOrEmpty(info.storeSysCode))
            {
                // For example, a reply with code "1" and an empty msg reports the result's
                // ErrorMessage instead.
                string msg = result.Data != null && !string.IsNullOrEmpty(result.Data.msg) ? result.Data.msg : result.ErrorMessage;
                Log.SaveLogByBusiness(string.Format("注册云账户失败:{0}", msg));
                DrasaRiaMessageBox.ShowMsg(string.Format("注册失败:{0}", msg), "注册云账户");
                return;
            }
            // The login user falls back to the typed mobile when the reply gives no mobileNo.
            string userId = string.IsNullOrEmpty(info.mobileNo) ? mobile : info.mobileNo;
            // The cloud names the registered store: the till's data takes the id the reply gives.
            string storeId = string.IsNullOrEmpty(info.storeId) ? StoreId : info.storeId;
            // Runs only when the id changes, and before the registration is saved, so the saved
            // store record uses the reply's id.
            if (storeId != StoreId)
                SysINITBLL.GetInstance().InitSysStoreId(storeId);
            // The store name from the reply wins over the typed one; if the save fails, the form
            // stays open.
            if (!StoreBLL.GetInstance().RegYunStoreInfo(storeId, info.storeSysCode, info.expiretionTime, userId, password, string.IsNullOrEmpty(info.storeName) ? storeName : info.storeName))
            {
                DrasaRiaMessageBox.ShowMsg("保存注册信息失败", "注册云账户");
                return;
            }
            // Set only after the local save succeeded, so a failed save leaves these values as
            // they were.
            APICommonData.GetInstance().userId = userId;
            APICommonData.GetInstance().userPassword = password;
            APICommonData.GetInstance().StoreSysCode = info.storeSysCode;
            Log.SaveLogByBusiness(string.Format("注册云账户成功,门店编码:{0}", info.storeSysCode));
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
