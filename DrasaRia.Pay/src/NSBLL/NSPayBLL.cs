/*
 * Calls a bank channel's sign-in, order query, refund and refund query endpoints. Each call starts
 * from SameParmer's merchant, terminal, batch and time fields and adds its own. NSSend then
 * appends an MD5 sign, posts the map as JSON to payUrl joined with the action name, logs both
 * directions, and parses the reply into ReturnNSMaster, giving null on any failure.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.NSBLL
{
    public class ReturnNSMaster
    {
        public string resultCode { get; set; }
        public string resultMessage { get; set; }
        public string errorDesc { get; set; }
        public string orderStatus { get; set; }
        public string refundStatus { get; set; }
        public string itpOrderId { get; set; }
        public string batchNo { get; set; }
    }

    public class NSPayBLL
    {
        public static ReturnNSMaster NSsignIn()
        {
            return NSSend("signIn", SameParmer(), "签到");
        }

        public static ReturnNSMaster NSorderQuery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = SameParmer();
            data.Add("orderId", queryPayMaster.PayOrder.Trim());
            return NSSend("orderQuery", data, "查询");
        }

        public static ReturnNSMaster NSrefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> data = SameParmer();
            data.Add("orderId", refundApply.RefundOrderID.Trim());
            data.Add("origItpOrderId", refundApply.ThirdOrderID.Trim());
            // Converts yuan to cents, so "12.34" gives 1234. Convert.ToInt32 rounds halves to
            // even, so 0.125 gives 12.5, which becomes 12.
            data.Add("refundAmt", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString());
            return NSSend("refund", data, "退款");
        }

        public static ReturnNSMaster NSrefundQuery(string refundOrderId, string thirdOrderId)
        {
            Dictionary<string, string> data = SameParmer();
            // These ids are sent untrimmed, unlike the ones in NSrefund.
            data.Add("orderId", refundOrderId);
            data.Add("origItpOrderId", thirdOrderId);
            return NSSend("refundQuery", data, "退款查询");
        }

        private static Dictionary<string, string> SameParmer()
        {
            return new Dictionary<string, string>
            {
                {"merchantNo", APICommonData.NSConfig.mchId.Trim() },
                {"terminalNo", APICommonData.NSterminalNo ?? string.Empty },
                {"batchNo", APICommonData.NSbathNo ?? string.Empty },
                {"txnTime", DateTime.Now.ToString("yyyyMMddHHmmss") }
            };
        }

        private static ReturnNSMaster NSSend(string action, Dictionary<string, string> data, string title)
        {
            try
            {
                // The sign is computed before the "sign" key is added, so it does not cover
                // itself. The signed text is getParamSrc's output followed by "&key=" and the
                // trimmed signKey.
                data.Add("sign", NSHelper.MD5Encrypt(string.Format("{0}&key={1}", NSHelper.getParamSrc(data), APICommonData.NSConfig.signKey.Trim())));
                // TrimEnd('/') stops a doubled slash. For example, a payUrl ending in "pay/" with
                // action "refund" gives ".../pay/refund".
                string url = string.Format("{0}/{1}", APICommonData.NSConfig.payUrl.Trim().TrimEnd('/'), action);
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                Log.SaveLogOnlinePay(string.Format("农商支付{0}请求参数:{1},请求地址:{2}", title, DESHelper.AesEncrypt(json), url));
                string responseMsg = NSHelper.NSRestSharp(url, json);
                Log.SaveLogOnlinePay(string.Format("农商支付{0}返回参数:{1}", title, responseMsg));
                // A reply that cannot be parsed throws, and the catch below returns null.
                return new JsonFile<ReturnNSMaster>().GetInstanceByStr(responseMsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农商支付{0}失败,错误码:{1}", title, ex.ToString()));
                return null;
            }
        }
    }
}
