/*
 * Pays a member's card fee back in cash. Load shows the member and the amount. OK finds the
 * enabled "RB" payment method, builds a foregift ledger entry of type "FOUT", signs the ledger id
 * and amount with CustomerBLL.GetRSA, and sends them through custforegiftPay behind a waiting
 * dialog. Only a successful result with code "0" is handed to FrmCustProduction.InsertSayPay and
 * sets DialogResult OK; any failure shows a message and leaves the form open.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 退工本费: pays the member's card fee (foregiftAmt) back in cash, type "FOUT".
    /// </summary>
    public partial class FrmCustRefundCash : BaseForm
    {
        private readonly CustMaster custMaster;

        public FrmCustRefundCash(CustMaster custMaster)
        {
            InitializeComponent();
            this.custMaster = custMaster;
        }

        private void FrmCustRefundCash_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}({1})", custMaster.custName, custMaster.custCode);
            lblAmt.Text = string.Format("退工本费:{0}", DataParse.GetDecimal(custMaster.foregiftAmt).ToString("N2"));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If no enabled method has code "RB", the refund stops before anything is sent.
            PaymentMaster cash = PaymentBLL.GetInstance().GetModelListEnable().Find(p => p.PayCode.Equals("RB"));
            if (cash == null)
            {
                DrasaRiaMessageBox.ShowMsg("未启用现金支付方式");
                return;
            }
            // This id reaches the server only inside the signed payload, under
            // custforegiftledgerId.
            string ledgerId = Utils.GuidToStringID();
            Custforegiftledger ledger = new Custforegiftledger
            {
                storeId = StoreId,
                custId = custMaster.id,
                posId = POSId,
                payId = cash.Id,
                payCode = cash.PayCode,
                payName = cash.PayName,
                cashierId = StaffId,
                cashierCode = StaffCode,
                cashierName = StaffName,
                handoverId = SysConfig.GetInstance().HandoverHId,
                foregiftDate = Utils.CurrentDateToString,
                foregiftType = "FOUT",
                remark = txtRemark.Text.Trim()
            };
            // Compact JSON of id, full foregiftAmt and a payChangeAmt of "0", signed as one string
            // and sent with the ledger.
            JObject sign = new JObject();
            sign.Add("custforegiftledgerId", ledgerId);
            sign.Add("payAmt", DataParse.GetDecimal(custMaster.foregiftAmt));
            sign.Add("payChangeAmt", "0");
            CustPurcdedoPayMaster pay = new CustPurcdedoPayMaster { sign = CustomerBLL.GetRSA(sign.ToString(Formatting.None, null)), custforegiftledger = ledger };
            ResultModel<CustReturnData> result = null;
            // The call runs inside FrmWaiting, and result is filled by the closure when it
            // returns.
            using (FrmWaiting wait = new FrmWaiting((obj, args) => { result = CustomerBLL.custforegiftPay(pay); }, 40, "正在退工本费，请稍后..."))
            {
                wait.StartPosition = FormStartPosition.CenterScreen;
                wait.ShowDialog(this);
                // A non-empty Message from the waiting dialog aborts the refund without logging.
                if (!string.IsNullOrEmpty(wait.Message))
                {
                    DrasaRiaMessageBox.ShowMsg("退工本费失败,失败原因:" + wait.Message);
                    return;
                }
            }
            // A null result, a transport failure or a code other than "0" is logged with
            // ErrorMessage and shown.
            if (result == null || !result.IsSuccess || result.Data == null || !"0".Equals(result.Data.code))
            {
                string msg = "退工本费失败.失败描述:" + (result == null ? "" : result.ErrorMessage);
                Log.SaveLogByBusiness(msg);
                DrasaRiaMessageBox.ShowMsg(msg);
                return;
            }
            // Passes the returned data and an empty second argument before the success message.
            FrmCustProduction.InsertSayPay(result.Data.data, "");
            DrasaRiaMessageBox.ShowMsg("退工本费成功", 1);
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
