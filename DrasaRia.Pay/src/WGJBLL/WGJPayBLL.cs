/*
 * Sends WGJ query, refund and refund-query requests. Each public method builds its own fields and
 * calls WGJSend. WGJSend adds a timestamp, signs and posts through YHFPayHelper.SignJsonPost with
 * WGJConfig and the key name "pos_no", then parses the reply into the generic envelope.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.WGJBLL
{
    /// <summary>
    /// Reply envelope: code and msg describe the call, and Data holds the payload.
    /// </summary>
    public class WGJPayMaster<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T Data { get; set; }
    }

    public class WGJReturnOrderMaster
    {
        public string order_status { get; set; }
        public string refund_status { get; set; }
        public string trade_no { get; set; }
    }

    public class WGJPayBLL
    {
        public static WGJPayMaster<WGJReturnOrderMaster> WGJQueryOrder(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "out_trade_no", queryPayMaster.PayOrder.Trim() } };
            return WGJSend(c => c.payQueryUrl, data, "查询");
        }

        public static WGJPayMaster<WGJReturnOrderMaster> WGJRefund(RefundApplyMaster refundApply)
        {
            // The refund is keyed by our orderID, not the channel's number. The amount is
            // formatted with two decimals, for example 8 becomes "8.00".
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "out_trade_no", refundApply.orderID.Trim() },
                { "out_refund_no", refundApply.RefundOrderID.Trim() },
                { "refund_amount", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00") }
            };
            return WGJSend(c => c.returnUrl, data, "退款");
        }

        public static WGJPayMaster<WGJReturnOrderMaster> WGJRefundQuery(RefundApplyMaster refundApply)
        {
            // The refund query uses the same RefundOrderID sent as out_refund_no in WGJRefund.
            Dictionary<string, string> data = new Dictionary<string, string> { { "out_refund_no", refundApply.RefundOrderID.Trim() } };
            return WGJSend(c => c.returnQueryUrl, data, "退款查询");
        }

        private static WGJPayMaster<WGJReturnOrderMaster> WGJSend(Func<DrasaRia.SysManage.Entity.wp_store_payconfigMaster, string> url, Dictionary<string, string> data, string title)
        {
            // Local time as 14 digits, year down to second. Add throws if the caller's dictionary
            // already holds "timestamp", and none of the callers here add it.
            data.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            return new JsonFile<WGJPayMaster<WGJReturnOrderMaster>>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.WGJConfig, url, "pos_no", data, "WGJ支付" + title));
        }
    }
}
