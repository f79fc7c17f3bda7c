/*
 * Builds the request parameters for the TG channel's order query, refund and refund query, and
 * passes each to YHFPayHelper.SignJsonPost. That helper gets the store config, a selector for
 * which URL field to post to, the key name "account" and a log title. The config is TGPConfig when
 * the request's isCustRechargeIsPBank flag is set and TGConfig otherwise. The raw JSON reply is
 * returned unparsed, so callers compare fields against the TGCode values themselves.
 */
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.TGBLL
{
    /// <summary>
    /// Reply values: TGstatus100 marks a successful call, and the state fields give the trade
    /// state.
    /// </summary>
    public class TGCode
    {
        // 接口调用成功
        public static readonly string TGstatus100 = "100";
        // 交易状态:0成功 4支付中 5、6退款处理中
        public static readonly string TGstate0 = "0";
        public static readonly string TGstate4 = "4";
        public static readonly string TGstate5 = "5";
        public static readonly string TGstate6 = "6";
    }

    // 通莞支付,各接口返回应答JSON原文
    public class TGPayBLL
    {
        public static string TGorderQuery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "lowOrderId", queryPayMaster.PayOrder.Trim() } };
            // The PBank flag picks the config, and with it the payQueryUrl field that is read. The
            // order is identified only by the trimmed PayOrder.
            return YHFPayHelper.SignJsonPost(queryPayMaster.isCustRechargeIsPBank ? APICommonData.TGPConfig : APICommonData.TGConfig, c => c.payQueryUrl, "account", data, "通莞支付查询");
        }

        public static string TGrefund(RefundApplyMaster refundApply)
        {
            // The refund points at the channel's order number (ThirdOrderID), not ours. The amount
            // is given two decimals, so "12.5" becomes "12.50". Convert.ToDecimal throws on
            // non-numeric text, before anything is sent.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "upOrderId", refundApply.ThirdOrderID.Trim() },
                { "lowRefundNo", refundApply.RefundOrderID.Trim() },
                { "refundMoney", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00") }
            };
            return YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.TGPConfig : APICommonData.TGConfig, c => c.returnUrl, "account", data, "通莞支付退款");
        }

        public static string TGqueryRefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "lowRefundNo", refundApply.RefundOrderID.Trim() } };
            // Finds the refund by the same RefundOrderID that TGrefund sent as lowRefundNo, so
            // both calls must use the same refund record.
            return YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.TGPConfig : APICommonData.TGConfig, c => c.returnQueryUrl, "account", data, "通莞支付退款查询");
        }
    }
}
