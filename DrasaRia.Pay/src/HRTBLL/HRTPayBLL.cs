/*
 * Builds signed JSON requests for one channel. HRTGetkey asks for a device key using the agent and
 * merchant numbers from HRTConfig and signs with HRTConfig's sign key. Query and refund calls, for
 * both normal and card orders, start from Same, which carries the mid and device number held in
 * APICommonData, and are signed with APICommonData.HRTsignKey, so those three values must be set
 * before such calls. Every call goes through Post, which joins PostURL with a relative path and
 * prefixes the label with the channel name.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.HRTBLL
{
    // 和融通(立码富):设备密钥由HRTGetkey取得,业务请求以该密钥MD5签名
    public class HRTPayBLL
    {
        /// <summary>
        /// The static initializer runs once, when the class is first used, so later changes to
        /// HRTConfig are not seen. A missing config or address leaves this empty, and URLs then
        /// become just "/api/...".
        /// </summary>
        public static string PostURL = APICommonData.HRTConfig != null && !string.IsNullOrEmpty(APICommonData.HRTConfig.drasariaServiceNo) ? APICommonData.HRTConfig.drasariaServiceNo.Trim() : string.Empty;

        public static ReturnHRTKeyMaster HRTGetkey(string session_key)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {"agentNo", APICommonData.HRTConfig.appid.Trim()},
                {"merchantNo", APICommonData.HRTConfig.mchId.Trim()},
                {"deviceNo", session_key},
            };
            return Post<ReturnHRTKeyMaster>("api/device/getKey", dic, APICommonData.HRTConfig.signKey.Trim(), "获取密钥");
        }

        public static ReturnHRTPayMaster HRTquery(QueryPayMaster queryPayMaster)
        {
            return Post<ReturnHRTPayMaster>("api/pay/query", Same("orderNo", queryPayMaster.PayOrder.Trim()), APICommonData.HRTsignKey, "订单查询");
        }

        public static ReturnHRTPayMaster HRTCardPayQuery(QueryPayMaster queryPayMaster)
        {
            return Post<ReturnHRTPayMaster>("api/card/query", Same("orderNo", queryPayMaster.PayOrder.Trim()), APICommonData.HRTsignKey, "刷卡订单查询");
        }

        public static ReturnHRTPayMaster HRTrefund(RefundApplyMaster refundApply)
        {
            return Post<ReturnHRTPayMaster>("api/pay/refund", Refund(refundApply), APICommonData.HRTsignKey, "退款");
        }

        public static ReturnHRTPayMaster HRTrefundquery(RefundApplyMaster refundApply)
        {
            return Post<ReturnHRTPayMaster>("api/pay/refundQuery", Same("refundNo", refundApply.RefundOrderID), APICommonData.HRTsignKey, "退款查询");
        }

        public static ReturnHRTPayMaster HRTCardRefund(RefundApplyMaster refundApply)
        {
            return Post<ReturnHRTPayMaster>("api/card/refund", Refund(refundApply), APICommonData.HRTsignKey, "刷卡退款");
        }

        public static ReturnHRTPayMaster HRTCardRefundQuery(RefundApplyMaster refundApply)
        {
            return Post<ReturnHRTPayMaster>("api/card/refundQuery", Same("refundNo", refundApply.RefundOrderID), APICommonData.HRTsignKey, "刷卡退款查询");
        }

        /// <summary>
        /// The extra key is added last. A key equal to mid, deviceNo or nonceStr would make the
        /// initializer throw on the duplicate; callers here pass only orderNo or refundNo.
        /// </summary>
        private static Dictionary<string, string> Same(string key, string value)
        {
            return new Dictionary<string, string>()
            {
                {"mid", APICommonData.HRTmid},
                {"deviceNo", APICommonData.HRTdevice_no},
                {"nonceStr", Guid.NewGuid().ToString("N")},
                {key, value},
            };
        }

        private static Dictionary<string, string> Refund(RefundApplyMaster refundApply)
        {
            // Refunds name the original payment by the third-party order number and the refund by
            // our own refund number. The amount goes in fen, so "5.00" becomes 500.
            Dictionary<string, string> dic = Same("orderNo", refundApply.ThirdOrderID);
            dic.Add("refundNo", refundApply.RefundOrderID);
            dic.Add("refundAmount", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString());
            return dic;
        }

        private static T Post<T>(string path, Dictionary<string, string> dic, string key, string name) where T : class
        {
            // Card and non-card calls differ only in the path passed here; the signing key is
            // chosen by each caller.
            return PayHttpHelper.SignedJsonPost<T>(string.Format("{0}/{1}", PostURL, path), dic, key, "和融通" + name);
        }
    }

    public class ReturnHRTPayMaster
    {
        public string status { get; set; }
        public string msg { get; set; }
        public string orderStatus { get; set; }
        public string orderNo { get; set; }
    }

    public class ReturnHRTKeyMaster
    {
        public string status { get; set; }
        public string msg { get; set; }
        public string key { get; set; }
        public string mid { get; set; }
    }
}
