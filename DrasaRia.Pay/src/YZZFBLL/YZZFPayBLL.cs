/*
 * Queries orders, refunds and queries refunds on one payment service, and each call names its
 * operation in a "service" field. Every method picks YZZFPConfig or YZZFConfig by
 * isCustRechargeIsPBank and adds a fresh nonce. It then hands the map to YHFPayHelper.SignJsonPost
 * with the merchant key "mch_id" and a URL selector. The returned text is parsed into
 * ReturnQueryMaster or ReturnRefundMaster.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.YZZFBLL
{
    // 易支支付
    public class YZZFPayBLL
    {
        public static ReturnQueryMaster YZZFquery(QueryPayMaster queryPayMaster)
        {
            // The "N" format gives 32 hex digits without hyphens, and a new value is made for
            // every request.
            Dictionary<string, string> data = new Dictionary<string, string> { { "service", "unified.trade.query" }, { "out_trade_no", queryPayMaster.PayOrder.Trim() }, { "nonce_str", Guid.NewGuid().ToString("N") } };
            return new JsonFile<ReturnQueryMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(queryPayMaster.isCustRechargeIsPBank ? APICommonData.YZZFPConfig : APICommonData.YZZFConfig, c => c.payQueryUrl, "mch_id", data, "易支支付查询"));
        }

        public static ReturnRefundMaster YZZFrefund(RefundApplyMaster refundApply)
        {
            // Both amounts go in as integer cents, so an OrderAmt of 20.00 and a RefundAmt of 5.5
            // give 2000 and 550.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "service", "unified.trade.refund" },
                { "out_trade_no", refundApply.orderID.Trim() },
                { "out_refund_no", refundApply.RefundOrderID.Trim() },
                { "total_fee", Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt) * 100).ToString() },
                { "refund_fee", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString() },
                { "nonce_str", Guid.NewGuid().ToString("N") }
            };
            return new JsonFile<ReturnRefundMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.YZZFPConfig : APICommonData.YZZFConfig, c => c.returnUrl, "mch_id", data, "易支支付退款"));
        }

        public static ReturnRefundMaster YZZFrefundQuery(RefundApplyMaster refundApply, string refund_id)
        {
            // A null refund_id is sent as an empty string, so the key is always present.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "service", "unified.trade.refundquery" },
                { "out_refund_no", refundApply.RefundOrderID.Trim() },
                { "refund_id", refund_id ?? string.Empty },
                { "nonce_str", Guid.NewGuid().ToString("N") }
            };
            return new JsonFile<ReturnRefundMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.YZZFPConfig : APICommonData.YZZFConfig, c => c.returnQueryUrl, "mch_id", data, "易支支付退款查询"));
        }
    }
}
