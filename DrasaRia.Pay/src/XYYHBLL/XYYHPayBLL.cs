/*
 * Sends Industrial Bank (兴业银行) query, refund and refund-query requests. Each names its service and
 * adds a fresh nonce. It signs and posts through YHFPayHelper.SignJsonPost with XYYHConfig and the
 * key name "mch_id", and parses the reply. Query and refund share ReturnXYYHQueryMaster, and
 * refund query has its own type that lists refunds.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.XYYHBLL
{
    public class XYYHCode
    {
        /// <summary>
        /// status or code "0" means the call succeeded. SUCCESS and USERPAYING are result and
        /// trade-state values.
        /// </summary>
        public static readonly string XYYHCode0 = "0";
        public static readonly string XYYHCodeSUCCESS = "SUCCESS";
        public static readonly string XYYHCodeUSERPAYING = "USERPAYING";
    }

    public class ReturnXYYHQueryMaster
    {
        public string status { get; set; }
        public string code { get; set; }
        public string msg { get; set; }
        public string result_code { get; set; }
        public string err_code { get; set; }
        public string err_msg { get; set; }
        public string trade_state { get; set; }
        public string trade_state_desc { get; set; }
        public string transaction_id { get; set; }
    }

    public class ReturnXYYHRefundQueryMaster
    {
        public string status { get; set; }
        public string msg { get; set; }
        public string result_code { get; set; }
        public string err_code { get; set; }
        /// <summary>
        /// Each entry is matched to a request by out_refund_no.
        /// </summary>
        public List<RefundDetails> refundDetails { get; set; }
    }

    public class RefundDetails
    {
        public string out_refund_no { get; set; }
        public string refund_status { get; set; }
    }

    // 兴业银行支付
    public class XYYHPayBLL
    {
        public static ReturnXYYHQueryMaster XYYHQuery(QueryPayMaster queryPayMaster)
        {
            // Guid "N" gives 32 hex digits with no hyphens, new for each request.
            Dictionary<string, string> data = new Dictionary<string, string> { { "service", "unified.trade.query" }, { "out_trade_no", queryPayMaster.PayOrder.Trim() }, { "nonce_str", Guid.NewGuid().ToString("N") } };
            return new JsonFile<ReturnXYYHQueryMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.XYYHConfig, c => c.payQueryUrl, "mch_id", data, "兴业银行查询"));
        }

        public static ReturnXYYHQueryMaster XYYHRefund(RefundApplyMaster refundApply)
        {
            // Amounts go in cents. OrderAmt "12.34" becomes 1234. Convert.ToInt32 rounds a half
            // cent to even, so 12.345 becomes 1234. total_fee is the whole order, and refund_fee
            // is this refund.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "service", "unified.trade.refund" },
                { "out_trade_no", refundApply.orderID.Trim() },
                { "out_refund_no", refundApply.RefundOrderID.Trim() },
                { "total_fee", Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt) * 100).ToString() },
                { "refund_fee", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString() },
                { "nonce_str", Guid.NewGuid().ToString("N") }
            };
            return new JsonFile<ReturnXYYHQueryMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.XYYHConfig, c => c.returnUrl, "mch_id", data, "兴业银行退款"));
        }

        public static ReturnXYYHRefundQueryMaster XYYHRefundQuery(RefundApplyMaster refundApply)
        {
            // Queried by out_trade_no, the order, so the reply can list several refunds of that
            // order.
            Dictionary<string, string> data = new Dictionary<string, string> { { "service", "unified.trade.refundquery" }, { "out_trade_no", refundApply.orderID.Trim() }, { "nonce_str", Guid.NewGuid().ToString("N") } };
            return new JsonFile<ReturnXYYHRefundQueryMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.XYYHConfig, c => c.returnQueryUrl, "mch_id", data, "兴业银行退款查询"));
        }
    }
}
