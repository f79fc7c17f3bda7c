/*
 * Builds parameter maps for a cloud consumption terminal's pay, order query, paid-order upload and
 * refund calls, and sends each through YGZXFJSend. That helper adds the method name, the app id
 * from APICommonData.YGZXFJConfig and a local timestamp. It then posts the map through
 * YHFPayHelper.SignJsonPost, using the config's payUrl and the "mch_id" key, and parses the reply
 * text into YGZXFJReturnDataMaster. All four calls share one config and endpoint and differ only
 * in method name and fields.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.YGZXFJBLL
{
    public class YGZXFJCode
    {
        // code为"200"时的sub_code:成功、支付中
        public static readonly string GZXFJSUCCESS = "SUCCESS";
        public static readonly string GZXFJPAYING = "PAYING";
    }

    public class YGZXFJReturnDataMaster
    {
        public string code { get; set; }
        public string sub_code { get; set; }
        public string msg { get; set; }
        public YGZXFJReturnData data { get; set; }
    }

    public class YGZXFJReturnData
    {
        public string username { get; set; }
        public string user_no { get; set; }
        public string balance { get; set; }
        public string cash { get; set; }
        public string subsidy { get; set; }
        public string total_price { get; set; }
        public string real_price { get; set; }
        public string pay_type { get; set; }
        public string order_no { get; set; }
    }

    // 戈子消费机(云)
    public class YGZXFJPayBLL
    {
        // 协议付款
        public static YGZXFJReturnDataMaster YXFJPay(PayMaster payMaster)
        {
            // The amount goes in whole fen as text, so 12.34 becomes "1234". Convert.ToInt32
            // rounds rather than truncates, and throws OverflowException past int range. A null
            // order or card number throws here, before any request is sent.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "order_no", payMaster.PayOrdNo.Trim() },
                { "card_no", payMaster.PayAuthNo.Trim() },
                { "total_price", Convert.ToInt32(payMaster.PayAmt * 100).ToString() },
                { "pay_type", payMaster.Paytype ?? string.Empty },
                { "create_date", payMaster.Paytime ?? string.Empty },
                { "pattern", payMaster.pattern.ToString() }
            };
            return YGZXFJSend("trade.pay", data, "付款");
        }

        public static YGZXFJReturnDataMaster tradeQuery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "order_no", queryPayMaster.PayOrder.Trim() } };
            return YGZXFJSend("trade.query", data, "查询");
        }

        // 已付订单回传
        public static YGZXFJReturnDataMaster tradeUnifiedorder(QueryPayMaster queryPayMaster)
        {
            // Unlike the pay call, card and user numbers may be null here and are sent as empty
            // strings. Only the order number must be present.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "order_no", queryPayMaster.PayOrder.Trim() },
                { "card_no", queryPayMaster.PayAuthNo ?? string.Empty },
                { "user_no", queryPayMaster.PayUserCode ?? string.Empty },
                { "total_price", Convert.ToInt32(queryPayMaster.Amt * 100).ToString() },
                { "pay_type", queryPayMaster.Paytype ?? string.Empty },
                { "create_date", queryPayMaster.PayTime ?? string.Empty },
                { "pattern", queryPayMaster.pattern.ToString() }
            };
            return YGZXFJSend("trade.unifiedorder", data, "订单回传");
        }

        public static YGZXFJReturnDataMaster tradeRefund(RefundApplyMaster refundApply)
        {
            // Converting the decimal to int rounds half to even, so a refund of 1.005 becomes
            // 100.5 and then "100".
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "order_no", refundApply.ThirdOrderID.Trim() },
                { "refund_no", refundApply.RefundOrderID.Trim() },
                { "refund_price", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString() }
            };
            return YGZXFJSend("trade.refund", data, "退款");
        }

        private static YGZXFJReturnDataMaster YGZXFJSend(string method, Dictionary<string, string> data, string title)
        {
            // Adds the shared fields to the caller's map. Each public method builds a fresh map
            // without these keys, so these Add calls do not collide.
            data.Add("method", method);
            // A missing config still sends an empty app_id, but SignJsonPost then throws on
            // config.mchId, catches it and returns null.
            data.Add("app_id", null != APICommonData.YGZXFJConfig ? APICommonData.YGZXFJConfig.appid : string.Empty);
            data.Add("timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The title is prefixed so that SignJsonPost's failure log reads, for example,
            // 戈子消费机(云)付款失败.
            return new JsonFile<YGZXFJReturnDataMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.YGZXFJConfig, c => c.payUrl, "mch_id", data, "戈子消费机(云)" + title));
        }
    }
}
