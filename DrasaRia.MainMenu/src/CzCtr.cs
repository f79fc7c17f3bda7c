/*
 * Wraps the stored-value card calls: payment, member balance lookup, and cancelling a sale's
 * member charge and its online payment order. Both payment methods end in
 * SalesCtr.RechargePayByRatio; the split variant first copies the queried card list onto the
 * payment model. The balance lookup parses a customer record from the customer service and throws
 * when no record can be read. The two cancel methods return nothing, and their outcome only
 * reaches the business log.
 */
using System;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    // Stored-value card calls of the self-service screen: payment, member balance and the
    // backing out of a payment the ledger does not confirm.
    public static class CzCtr
    {
        /// <summary>
        /// 储值卡支付
        /// </summary>
        public static ReturnType RcuPay(CustRechargeLedgerMaster model, CustMaster cust, PaymentMaster payment, SalesPayMaster salesPay, out ReturnMsg rm)
        {
            string strMsg;
            ReturnType rt = SalesCtr.RechargePayByRatio(model, cust, payment, salesPay, out strMsg);
            // ReturnResult is true only for ExecSuccess. The message text from the payment call is
            // not copied into rm.
            rm = new ReturnMsg { ReturnResult = rt == ReturnType.ExecSuccess };
            return rt;
        }

        /// <summary>
        /// 储值卡按卡类拆分支付
        /// </summary>
        public static ReturnMsg RcuPaySplitCard(CustRechargeLedgerMaster queryCrl, CustRechargeLedgerMaster model, CustMaster cust, PaymentMaster payment, SalesPayMaster salesPay)
        {
            // Replaces the model's card payments with the queried card list before paying. The
            // return type of RcuPay is dropped here, so callers get only rm.
            model.custCardPays = queryCrl.cardleList;
            ReturnMsg rm;
            RcuPay(model, cust, payment, salesPay, out rm);
            return rm;
        }

        /// <summary>
        /// 从云端读取会员可用储值余额
        /// </summary>
        public static decimal CalcCustRechargeLst(string custId)
        {
            ResultModel<ResultComDataBinDing> rm = CustomerBLL.GetInstance().GetLstCustById(custId);
            // A record is parsed only when the call succeeded, Data is present and code is "0".
            // Any other case leaves cust null and leads to the exception below.
            CustMaster cust = rm.IsSuccess && rm.Data != null && rm.Data.code == "0" ? new JsonFile<CustMaster>().GetInstanceByStr(rm.Data.data) : null;
            if (cust == null)
            {
                // Uses the service error text when there is one, otherwise a fixed message.
                throw new Exception(string.IsNullOrEmpty(rm.ErrorMessage) ? "查询会员储值余额失败" : rm.ErrorMessage);
            }
            return cust.ttlUseRecharge;
        }

        /// <summary>
        /// 取消销售单的会员附加积分(撤销该单的会员账交易)
        /// </summary>
        public static void CancelAnnexPoint(string salesId, string staffCode)
        {
            // The cancellation is keyed by the current store id, the sale id and the handover id.
            // The log records Data.msg when Data is present, otherwise ErrorMessage.
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().CancelCustCharge(SysConfig.GetInstance().G_StoreInfo.Id, salesId, SysConfig.GetInstance().HandoverHId);
            TLog.Log.SaveLogByBusiness(string.Format("取消附加积分:{0},操作人:{1},结果:{2}", salesId, staffCode, rm.Data == null ? rm.ErrorMessage : rm.Data.msg));
        }

        /// <summary>
        /// 取消销售单未完成的线上付款单
        /// </summary>
        public static void CancelBankPay(string salesId, string staffCode, string staffName)
        {
            // Removes the order stored under salesId. No result is checked before the log entry is
            // written.
            TBLog.BLog.GetInstance().DeleteOrderByOrderId(salesId);
            TLog.Log.SaveLogByBusiness(string.Format("取消银行卡支付:{0},操作人:{1} {2}", salesId, staffCode, staffName));
        }
    }
}
