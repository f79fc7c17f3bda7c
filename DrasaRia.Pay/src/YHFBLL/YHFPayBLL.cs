/*
 * Queries one order at the YHF gateway by out_trade_no, with a fresh 32-hex-character nonce from
 * Guid's "N" format, and hands back the raw reply JSON.
 */
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.YHFBLL
{
    public class YHFCode
    {
        // status、result_code为0表示成功
        public static readonly string YHFPay0 = "0";
        // trade_state支付成功
        public static readonly string YHFSUCCESS = "SUCCESS";
    }

    // 银汇付支付
    public class YHFPayBLL
    {
        // 订单查询,返回应答JSON原文
        public static string YHFquery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "service", "unified.trade.query" },
                { "out_trade_no", queryPayMaster.PayOrder.Trim() },
                { "nonce_str", Guid.NewGuid().ToString("N") }
            };
            // isCustRechargeIsPBank picks YHFPConfig over YHFConfig, and either way the request
            // goes to that config's payQueryUrl.
            string responseMsg = YHFPayHelper.SignJsonPost(queryPayMaster.isCustRechargeIsPBank ? APICommonData.YHFPConfig : APICommonData.YHFConfig, c => c.payQueryUrl, "mch_id", data, "银汇付查询");
            // An empty reply is turned into null, so callers test only for null.
            return string.IsNullOrEmpty(responseMsg) ? null : responseMsg;
        }
    }
}
