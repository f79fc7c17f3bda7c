/*
 * Builds query, refund and refund-query requests, each starting from Common's app, merchant and
 * nonce fields. Each is posted through PayHttpHelper.SignedJsonPost to the configured base address
 * plus a path, and the reply is read into ReturnPayMaster. Config picks one of two configs by a
 * bool, and Common and Post each look it up again, so one request must pass the same flag to both.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.JFBLL
{
    // 捷付:JSON请求,参数按ASCII排序拼接后加key做MD5签名
    public class JFPayBLL
    {
        public static ReturnPayMaster JFquery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> dic = Common(queryPayMaster.isCustRechargeIsPBank);
            dic.Add("outTradeNo", queryPayMaster.PayOrder.Trim());
            return Post("api/pay/query", dic, queryPayMaster.isCustRechargeIsPBank, "捷付订单查询");
        }

        public static ReturnPayMaster JFrefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> dic = Common(refundApply.isCustRechargeIsPBank);
            dic.Add("tradeId", refundApply.ThirdOrderID);
            dic.Add("outRefundNo", refundApply.RefundOrderID);
            // The refund amount goes in fen, so "3.20" becomes 320; the original payment is named
            // by the third-party trade id.
            dic.Add("refundAmount", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString());
            return Post("api/pay/refund", dic, refundApply.isCustRechargeIsPBank, "捷付退款");
        }

        public static ReturnPayMaster JFrefundQuery(string refundOrderID)
        {
            // The refund query takes no flag, so it always uses the config chosen by false for
            // both the fields and the endpoint.
            Dictionary<string, string> dic = Common(false);
            dic.Add("outRefundNo", refundOrderID);
            return Post("api/pay/refundQuery", dic, false, "捷付退款查询");
        }

        private static DrasaRia.SysManage.Entity.wp_store_payconfigMaster Config(bool isPBank)
        {
            return isPBank ? APICommonData.JFZFPConfig : APICommonData.JFZFConfig;
        }

        private static Dictionary<string, string> Common(bool isPBank)
        {
            return new Dictionary<string, string>()
            {
                { "appId", Config(isPBank).appid.Trim() },
                { "mchId", Config(isPBank).mchId.Trim() },
                { "nonceStr", Guid.NewGuid().ToString("N") }
            };
        }

        private static ReturnPayMaster Post(string path, Dictionary<string, string> dic, bool isPBank, string name)
        {
            return PayHttpHelper.SignedJsonPost<ReturnPayMaster>(string.Format("{0}/{1}", Config(isPBank).drasariaServiceNo.Trim(), path), dic, Config(isPBank).signKey, name);
        }
    }

    /// <summary>
    /// Target type for query and refund replies; fields the reply lacks stay null.
    /// </summary>
    public class ReturnPayMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string status { get; set; }
        public string tradeId { get; set; }
    }
}
