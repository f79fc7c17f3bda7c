/*
 * Sends query, refund and refund query requests for a bank channel through
 * YHFPayHelper.SignJsonPost. Each call picks NYYHPConfig when isCustRechargeIsPBank is true and
 * NYYHConfig otherwise, passes a selector for the endpoint URL, "MerchantID" as the merchant field
 * name, and a log title. Each call returns the reply string without parsing it.
 */
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.NYYHBLL
{
    public class NYYHCode
    {
        public static readonly string NYYHReturnCode0000 = "0000";
        // 订单状态:01未支付 02支付中 03已支付 04已完成 05已退款
        public static readonly string NYYHStatus01 = "01";
        public static readonly string NYYHStatus02 = "02";
        public static readonly string NYYHStatus03 = "03";
        public static readonly string NYYHStatus04 = "04";
        public static readonly string NYYHStatus05 = "05";
    }

    // 农业银行支付,各接口返回应答JSON原文(Data节点为JSON串)
    public class NYYHPayBLL
    {
        public static string NYYHquery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "TrxType", "Query" }, { "OrderNo", queryPayMaster.PayOrder.Trim() } };
            // The lambda tells SignJsonPost which URL field of the chosen config to post to.
            return YHFPayHelper.SignJsonPost(queryPayMaster.isCustRechargeIsPBank ? APICommonData.NYYHPConfig : APICommonData.NYYHConfig, c => c.payQueryUrl, "MerchantID", data, "农业银行查询");
        }

        public static string NYYRefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "TrxType", "Refund" },
                { "OrderNo", refundApply.ThirdOrderID.Trim() },
                { "NewOrderNo", refundApply.RefundOrderID.Trim() },
                { "TrxAmount", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00") }
            };
            return YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.NYYHPConfig : APICommonData.NYYHConfig, c => c.returnUrl, "MerchantID", data, "农业银行退款");
        }

        public static string NYYRefundQuery(RefundApplyMaster refundApply)
        {
            // The refund query is keyed by the refund number sent as NewOrderNo, not by the
            // original order.
            Dictionary<string, string> data = new Dictionary<string, string> { { "TrxType", "RefundQuery" }, { "OrderNo", refundApply.RefundOrderID.Trim() } };
            return YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.NYYHPConfig : APICommonData.NYYHConfig, c => c.returnQueryUrl, "MerchantID", data, "农业银行退款查询");
        }
    }
}
