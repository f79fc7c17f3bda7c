/*
 * Dialog that changes a member's card code. It is built with a CustMaster, shows that customer's
 * current code read-only when it appears, and checks the typed new code when OK is pressed. It
 * then asks for confirmation, writes a business log, and runs CustomerBLL.PostUpdateCustCode
 * behind a FrmWaiting dialog. On a result code of "0" it updates the local record through CustBLL,
 * exposes the new code in PulCustNewCode and closes with DialogResult.OK; every other outcome
 * shows and logs a failure and leaves the dialog open.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 会员变更卡号
    /// </summary>
    public partial class FrmUpdateCustCode : BaseForm
    {
        /// <summary>
        /// 当前顾客
        /// </summary>
        public CustMaster CurrCust { get; set; }

        /// <summary>
        /// 更新后信息
        /// </summary>
        public string PulCustNewCode { get; set; }

        /// <summary>
        /// The customer is kept for the Shown handler, which fills the original code, and for
        /// BtnOK_Click, which sends its id and compares its code.
        /// </summary>
        public FrmUpdateCustCode(CustMaster cust)
        {
            InitializeComponent();
            this.CurrCust = cust;
        }

        private void FrmUpdateCustCode_Load(object sender, EventArgs e)
        {
            this.panel1.BackColor = GetColor();
            //设置按钮
            string filePath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            // Both buttons get the same stretched image only when a path comes back; with an empty
            // path they keep the light-blue flat look set in the designer.
            if(!string.IsNullOrEmpty(filePath))
            {
            this.BtnOK.ForeColor = System.Drawing.Color.White;
            this.BtnOK.FlatAppearance.BorderSize = 0;
            this.BtnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnOK.BackgroundImage = Image.FromFile(filePath);
            this.BtnCancel.ForeColor = System.Drawing.Color.White;
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnCancel.BackgroundImage =Image.FromFile(filePath);
        }
        }

        private void FrmUpdateCustCode_KeyUp(object sender, KeyEventArgs e)
        {
           
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmUpdateCustCode_Shown(object sender, EventArgs e)
        {
            // The work is done in Shown because Focus has an effect only once the form is visible,
            // which it is not yet during Load.
            if (CurrCust != null)
            {
                this.txtCustCode.Text = CurrCust.custCode;
                this.txtCustCode.Enabled = false;
          
                this.txtCustNewCode.Focus();
            }
        }
        /// <summary>
        /// 保存信息
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The checks run in order: empty, same as the original, characters, length. For
            // example, "AB-12" fails the character check. "ab12" against an original of "AB12"
            // passes the sameness check, because the comparison is case-sensitive.
            string CustNewCode = txtCustNewCode.Text;
        
            string pattern = @"^[A-Za-z0-9]+$";
            if(string.IsNullOrEmpty(CustNewCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入新卡号！");
                this.txtCustNewCode.Focus();
                return;
            }
            if (CurrCust.custCode == CustNewCode)
            {
                DrasaRiaMessageBox.ShowMsg("新卡号与原卡号相同！");
                this.txtCustNewCode.Select();
                return;
            }
            if (!Regex.IsMatch(CustNewCode, pattern))
            {
                DrasaRiaMessageBox.ShowMsg("会员卡号不允许存在特殊标点字符！");
                this.txtCustNewCode.Select();
                return;
            }
            // This mirrors the MaxLength of 30 set on the text box.
            if (CustNewCode.Length > 30)
            {
                DrasaRiaMessageBox.ShowMsg("会员卡号不允许超过30位数！");
                this.txtCustNewCode.Select();
                return;
            }
            // Any answer other than Yes stops the save before logging or any service call.
            if (DrasaRiaMessageBox.ShowConfirmMsg("会员卡号:"+CurrCust.custCode+"变更为"+CustNewCode+",是否确认继续!", "会员变更卡号") != DialogResult.Yes)
            {
                return;
            }
            //会员变更卡号的埋点
            DrasaRia.TLog.Log.SaveLogByBusiness(this.StaffName + "(" + this.StaffCode + ")操作会员卡号" + CurrCust.custCode + "变更为" + CustNewCode);

            // resultModel is assigned inside the delegate that FrmWaiting runs, so it is read only
            // after ShowDialog has returned.
            ResultModel<CustReturnData> resultModel = null;
            FrmWaiting frm = new FrmWaiting(delegate (object obj, EventArgs args) {
                resultModel = CustomerBLL.PostUpdateCustCode(CurrCust.id, CustNewCode, SysConfig.GetInstance().G_StoreInfo.StoreName, this.StaffCode);
            }, 30, "正在变更会员卡号,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            // When IsSuccess is false, the failure is logged with Data.msg if Data is present.
            if (resultModel.IsSuccess == false)
            {

                DrasaRiaMessageBox.ShowMsg("会员变更卡号失败！", "会员变更卡号");
                Log.SaveLogByError("会员变更卡号失败！" + (resultModel.Data != null ? resultModel.Data.msg : ""));
                return;
            }
            // Only code "0" counts as success. The local copy is then updated so it matches the
            // service, and PulCustNewCode plus DialogResult.OK tell the caller what changed.
            if (resultModel.Data != null && resultModel.Data.code == "0")//操作成功
            {
                this.PulCustNewCode = CustNewCode;
                CustBLL.GetInstance().UpdateCustNewCode(CurrCust.id, CustNewCode);
                DrasaRiaMessageBox.ShowMsg("会员变更卡号变更成功！", "会员变更卡号");
                DialogResult = DialogResult.OK;
                this.Close();

            }
            else
            {
                string msg = resultModel.Data != null ? resultModel.Data.msg : "";
                DrasaRiaMessageBox.ShowMsg("会员变更卡号失败！" + msg, "会员变更卡号");
                Log.SaveLogByError("会员变更卡号失败！" + msg);
                return;
            }
        }

        private void FrmUpdateCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)//确认
            {
                // PerformClick sends Enter through the same checks and confirmation as the OK
                // button.
                this.BtnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)//返回
            {
                this.Close();
            }
        }
    }
}
