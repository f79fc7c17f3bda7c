/*
 * Calls a device payment API to query orders, refund, and query refunds. Each call starts from
 * Common's four store, merchant and device fields, adds its own fields, and hands the map to
 * PayHttpHelper.SignedJsonPost with the configured signKey and a log title, which returns the
 * reply typed as ReturnLSYPayMaster or ReturnLSYRefundMaster. PostUrl is computed once, when the
 * class is first initialized.
 */
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.LSYBLL
{
    // 乐收赢:设备支付接口,参数按ASCII排序拼接后加key做MD5签名
    public class LSYPayBLL
    {
        /// <summary>
        /// This is evaluated at type initialization, so later config changes are not seen. A
        /// missing config or a blank field leaves it empty, and the endpoint paths then stand
        /// alone.
        /// </summary>
        public static string PostUrl = APICommonData.LSYConfig != null && !string.IsNullOrEmpty(APICommonData.LSYConfig.drasariaServiceNo) ? APICommonData.LSYConfig.drasariaServiceNo.Trim() : string.Empty;

        public static ReturnLSYPayMaster LSYqueryorder(QueryPayMaster queryPayMaster)
        {
            // Common reads LSYConfig directly, so the config must be loaded before any call.
            Dictionary<string, string> dic = Common();
            dic.Add("other_no", queryPayMaster.PayOrder.Trim());
            return PayHttpHelper.SignedJsonPost<ReturnLSYPayMaster>(PostUrl + "/api/devicepay/order_query", dic, APICommonData.LSYConfig.signKey, "调乐收赢订单查询");
        }

        public static ReturnLSYRefundMaster LSYrefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> dic = Common();
            dic.Add("refund_no", refundApply.RefundOrderID);
            // RefundAmt is sent as given, with no unit conversion.
            dic.Add("refund_amount", refundApply.RefundAmt);
            dic.Add("out_trade_no", refundApply.ThirdOrderID);
            return PayHttpHelper.SignedJsonPost<ReturnLSYRefundMaster>(PostUrl + "/api/devicepay/refund", dic, APICommonData.LSYConfig.signKey, "调乐收赢退款");
        }

        public static ReturnLSYRefundMaster WFTZFrefund_query(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> dic = Common();
            // refund_no takes orderID here, not the RefundOrderID that LSYrefund sends, so callers
            // must fill orderID for this query.
            dic.Add("refund_no", refundApply.orderID);
            return PayHttpHelper.SignedJsonPost<ReturnLSYRefundMaster>(PostUrl + "/api/devicepay/refund_query", dic, APICommonData.LSYConfig.signKey, "调乐收赢退款查询");
        }

        /// <summary>
        /// Each call returns a new dictionary, so fields added for one request never carry into
        /// another.
        /// </summary>
        private static Dictionary<string, string> Common()
        {
            return new Dictionary<string, string>()
            {
                { "store_id", APICommonData.LSYConfig.mchId },
                { "merchant_id", APICommonData.LSYConfig.sysServiceProviderId },
                { "device_id", APICommonData.LSYConfig.appid.Trim() },
                { "device_type", APICommonData.LSYConfig.payStoreNo }
            };
        }
    }

    public class ReturnLSYPayMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string trade_no { get; set; }
    }

    public class ReturnLSYRefundMaster
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
        public string result_code { get; set; }
        public string refund_no { get; set; }
    }

    public class LSYCode
    {
        public static readonly string LSYCodeSUCCESS = "SUCCESS";
        public static readonly string LSYresPAY_SUCCESS = "PAY_SUCCESS";
        public static readonly string LSYresPAY_IN_PROCESS = "PAY_IN_PROCESS";
    }
}
