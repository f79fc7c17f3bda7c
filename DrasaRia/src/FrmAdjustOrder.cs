/*
 * Re-queries the cloud by order id when the result of a stored-value recharge or a coupon payment
 * is unknown. The constructor fills the labels and, for coupon payments only, builds TmpRemark
 * from the coupon numbers. Shown copies TmpRemark into its label, so a caller may set it after
 * construction but before showing. btnQuery_Click asks CustomerBLL for the record and closes with
 * OK only on success. Otherwise it logs, shows the server message and leaves the dialog open for
 * another try.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia
{
    /// <summary>
    /// 订单调整：会员储值充值或优惠券收银结果不明时，按订单号到云端查询结果；
    /// 查到成功返回 OK（充值时 ReturnTransId 为充值单号），取消由调用方按失败处理
    /// </summary>
    public partial class FrmAdjustOrder : BaseForm
    {
        private readonly string orderId;
        private readonly AdjustOrderType adjustType;

        /// <summary>
        /// 业务说明（如充值备注），显示在窗体上并写入日志
        /// </summary>
        public string TmpRemark { get; set; }

        /// <summary>
        /// 查到的充值单号
        /// </summary>
        public string ReturnTransId { get; set; }

        /// <param name="amt">金额</param>
        /// <param name="orderId">订单号（充值为订单 Id，优惠券为销售单 Id）</param>
        /// <param name="cust">会员</param>
        /// <param name="adjustType">调整单类型：Charge 储值充值，PayCoupon 优惠券收银</param>
        /// <param name="lstCoupons">优惠券收银所用的券</param>
        public FrmAdjustOrder(decimal amt, string orderId, CustMaster cust, AdjustOrderType adjustType, List<ListCoupons> lstCoupons = null)
        {
            InitializeComponent();
            this.orderId = orderId;
            this.adjustType = adjustType;
            lblAmt.Text = "金额：" + amt.ToString("N2");
            lblOrderId.Text = "订单号：" + orderId;
            lblCust.Text = "会员：" + (cust == null ? "" : cust.custName + "(" + cust.custCode + ")");
            if (lstCoupons != null)
            {
                // For Charge the caller must set TmpRemark. Otherwise the label and the log lines
                // show nothing for it.
                TmpRemark = $"优惠券支付：{amt} 元，券号：{string.Join(",", lstCoupons.Select(p => p.CouponNo))}";
            }
        }

        private void FrmAdjustOrder_Shown(object sender, EventArgs e)
        {
            lblRemark.Text = TmpRemark;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bool success = false;
            string msg = "";
            this.Cursor = Cursors.WaitCursor;
            if (adjustType == AdjustOrderType.Charge)
            {
                CustRechargeLedgerMaster ledger = null;
                var rm = CustomerBLL.GetInstance().GetCustrechargeledger(StoreId, orderId, ref ledger);
                // Success needs three things: a transport success, code "0", and a ledger filled
                // through the ref argument.
                success = rm.IsSuccess && rm.Data.code == "0" && ledger != null;
                // Every click overwrites ReturnTransId, so a failed retry clears a number from an
                // earlier attempt.
                ReturnTransId = success ? ledger.rechargeNo : null;
                // Joins the transport error with the server's message. Either part may be empty.
                msg = rm.ErrorMessage + (rm.Data == null ? "" : rm.Data.msg);
            }
            else if (adjustType == AdjustOrderType.PayCoupon)
            {
                var rm = CustomerBLL.GetInstance().GetCouponUsedRecord(orderId);
                // Any non-empty data string counts as a usage record; its content is not
                // inspected.
                success = rm.IsSuccess && rm.Data.code == "0" && !string.IsNullOrEmpty(rm.Data.data);
                msg = rm.ErrorMessage + (rm.Data == null ? "" : rm.Data.msg);
            }
            this.Cursor = Cursors.Default;
            if (success)
            {
                Log.SaveLogByBusiness("订单调整查询：" + TmpRemark + "成功,订单号:" + orderId);
                this.DialogResult = DialogResult.OK;
                return;
            }
            Log.SaveLogByBusiness("订单调整查询：" + TmpRemark + "未查到成功记录,订单号:" + orderId + "," + msg);
            // The dialog stays open, so the cashier can query again or cancel.
            DrasaRiaMessageBox.ShowMsg("未查询到成功记录，请稍后再查询。" + msg, "订单调整");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
