/*
 * Builds pay-code and order-query requests as string maps. Each map starts from Common's app,
 * merchant, nonce and order-number fields and is posted through PayHttpHelper.SignedJsonPost with
 * the HMQ sign key, which maps the reply to ReturnOrderMaster. The endpoint is the configured base
 * address joined with a relative path by a slash. HMQCode and HMQTradeCode hold reply and business
 * code strings as text.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.HMQBLL
{
    // 好码齐:JSON请求,参数按ASCII排序拼接后加key做MD5签名
    public class HMQPayBLL
    {
        public static ReturnOrderMaster HMQreverseScan(string ordId, string amount, string authCode, string payTypeCode)
        {
            Dictionary<string, string> dic = Common(ordId);
            // The amount arrives in yuan and is sent in fen: "12.34" becomes 1234. Convert.ToInt32
            // rounds halves to even, so "0.125" gives 12, and non-numeric text throws.
            dic.Add("total_fee", Convert.ToInt32(Convert.ToDecimal(amount) * 100).ToString());
            dic.Add("auth_code", authCode);
            dic.Add("pay_type", payTypeCode);
            return Post("api/pay/micropay", dic, "好码齐付款码支付");
        }

        public static ReturnOrderMaster HMQrefresh(string ordId)
        {
            return Post("api/pay/query", Common(ordId), "好码齐订单查询");
        }

        public static ReturnOrderMaster HMQrefresh(QueryPayMaster queryPayMaster)
        {
            // PayOrder is trimmed before the query, so stray spaces from storage do not reach the
            // order-number field.
            return HMQrefresh(queryPayMaster.PayOrder.Trim());
        }

        private static Dictionary<string, string> Common(string ordId)
        {
            return new Dictionary<string, string>()
            {
                { "app_id", APICommonData.HMQConfig.appid.Trim() },
                { "mch_id", APICommonData.HMQConfig.mchId.Trim() },
                { "nonce_str", Guid.NewGuid().ToString("N") },
                { "out_trade_no", ordId }
            };
        }

        private static ReturnOrderMaster Post(string path, Dictionary<string, string> dic, string name)
        {
            return PayHttpHelper.SignedJsonPost<ReturnOrderMaster>(string.Format("{0}/{1}", APICommonData.HMQConfig.drasariaServiceNo.Trim(), path), dic, APICommonData.HMQConfig.signKey, name);
        }
    }

    public class HMQCode
    {
        public static readonly string HMQ0000 = "0000";
        public static readonly string HMQ0004 = "0004";
        public static readonly string HMQ0007 = "0007";
        public static readonly string HMQ0012 = "0012";
    }

    public class HMQTradeCode
    {
        public static readonly string HMQ_Bus_Code1 = "1";
    }
}
