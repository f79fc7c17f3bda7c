/*
 * Sends YCF query, refund and refund-query requests. YCFSend adds the terminal ID and a timestamp,
 * signs and posts through YHFPayHelper.SignJsonPost with YCFConfig and the key name "mchntCd", and
 * parses the reply. respCd gives the call result, and txnSta gives the transaction state, as
 * listed in YCFCode.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.YCFBLL
{
    public class YCFCode
    {
        // 应答码:0000成功,9022、9030、9607交易处理中,9998受理中
        public static readonly string YCFCode0000 = "0000";
        public static readonly string YCFCode9022 = "9022";
        public static readonly string YCFCode9030 = "9030";
        public static readonly string YCFCode9607 = "9607";
        public static readonly string YCFCode9998 = "9998";
        // 交易状态:01、02、99处理中,03成功
        public static readonly string YCFSta01 = "01";
        public static readonly string YCFSta02 = "02";
        public static readonly string YCFSta03 = "03";
        public static readonly string YCFSta99 = "99";
    }

    public class YCFReturnQueryMaster
    {
        public string respCd { get; set; }
        public string respDesc { get; set; }
        public string txnSta { get; set; }
        public string reqTraceID { get; set; }
    }

    public class YCFPayBLL
    {
        public static YCFReturnQueryMaster YCForderQuery(QueryPayMaster queryPayMaster)
        {
            // The order is found by the PayOrder that was sent as the original trace ID.
            Dictionary<string, string> data = new Dictionary<string, string> { { "txnType", "query" }, { "origReqTraceID", queryPayMaster.PayOrder.Trim() } };
            return YCFSend(c => c.payQueryUrl, data, "查询");
        }

        public static YCFReturnQueryMaster YCForderRefund(RefundApplyMaster refundApply)
        {
            // The refund's own trace ID is RefundOrderID, and it points at orderID. txnAmt is in
            // cents, so "5.20" becomes 520.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "txnType", "refund" },
                { "reqTraceID", refundApply.RefundOrderID.Trim() },
                { "origReqTraceID", refundApply.orderID.Trim() },
                { "txnAmt", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString() }
            };
            return YCFSend(c => c.returnUrl, data, "退款");
        }

        public static YCFReturnQueryMaster YCFrefundQuery(RefundApplyMaster refundApply)
        {
            // The refund is looked up as a transaction whose original trace ID is the
            // RefundOrderID sent as reqTraceID in YCForderRefund.
            Dictionary<string, string> data = new Dictionary<string, string> { { "txnType", "query" }, { "origReqTraceID", refundApply.RefundOrderID.Trim() } };
            return YCFSend(c => c.returnQueryUrl, data, "退款查询");
        }

        private static YCFReturnQueryMaster YCFSend(Func<DrasaRia.SysManage.Entity.wp_store_payconfigMaster, string> url, Dictionary<string, string> data, string title)
        {
            // A null terminal ID becomes an empty string, so the key is always signed.
            data.Add("termId", APICommonData.YCFTermID ?? string.Empty);
            // Local time as 14 digits. Add throws if a caller has already set txnTime or termId.
            data.Add("txnTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            return new JsonFile<YCFReturnQueryMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.YCFConfig, url, "mchntCd", data, "YCF支付" + title));
        }
    }
}
