/*
 * Queries and consumes coupons through the exchange service. Each call builds a JSON body from the
 * store code, the coupon code and the cashier name. TicketSend posts it to
 * "{base}/ticket/{action}", logs the request and the reply, and turns any exception into a null
 * reply. The reply text is then deserialized into the matching result type.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;

namespace DrasaRia.Pay.TicketBLL
{
    public class ReturnTickNewMaster
    {
        public string coupon_type { get; set; }
        public string content { get; set; }
        public string discount { get; set; }
        public string consume_second { get; set; }
        // 券状态("1"为可用)
        public string status { get; set; }
        public string is_multiple_card { get; set; }
        public string error { get; set; }
    }

    public class ReturnTicketCaellMaster
    {
        // 核销结果("1"为成功)
        public string sta { get; set; }
        public string error { get; set; }
    }

    // 嘀券:经云交换服务查询、核销
    public class TicketPayBLL
    {
        public static ReturnTickNewMaster QueryTicket(string ticketCode, string loginName)
        {
            // The store code comes from the shared APICommonData instance, so every coupon call is
            // tied to the current store.
            JObject json_obj = new JObject(new JProperty("storeCode", APICommonData.GetInstance().StoreSysCode), new JProperty("couponCode", ticketCode), new JProperty("cashierName", loginName));
            return new JsonFile<ReturnTickNewMaster>().GetInstanceByStr(TicketSend("query", json_obj, "查询券"));
        }

        public static ReturnTicketCaellMaster CancelTicket(string ticketCode, string loginName, string orderAmt)
        {
            JObject json_obj = new JObject(new JProperty("storeCode", APICommonData.GetInstance().StoreSysCode), new JProperty("couponCode", ticketCode), new JProperty("cashierName", loginName), new JProperty("orderAmt", orderAmt));
            // orderAmt is sent as the caller's string, unchanged.
            return new JsonFile<ReturnTicketCaellMaster>().GetInstanceByStr(TicketSend("consume", json_obj, "核销券"));
        }

        private static string TicketSend(string action, JObject json_obj, string title)
        {
            try
            {
                // With action "consume" the URL becomes "{HttpURLYunExchange}/ticket/consume".
                string url = string.Format("{0}/ticket/{1}", APICommonData.GetInstance().HttpURLYunExchange, action);
                // Compact single-line JSON. The same text is logged in encrypted form and sent as
                // the body.
                string json = json_obj.ToString(Newtonsoft.Json.Formatting.None);
                // The request body is AES-encrypted in the log. The reply on the next log line is
                // logged as plain text.
                Log.SaveLogOnlinePay(string.Format("嘀券{0}请求参数:{1},请求地址:{2}", title, DESHelper.AesEncrypt(json), url));
                string responseMsg = PayHttpHelper.Post(url, System.Text.Encoding.UTF8.GetBytes(json), "application/json;charset=utf-8");
                Log.SaveLogOnlinePay(string.Format("嘀券{0}返回参数:{1}", title, responseMsg));
                return responseMsg;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("嘀券{0}失败,错误码:{1}", title, ex.ToString()));
                // Any exception, from network or formatting, yields null instead of the empty
                // string used by other channels.
                return null;
            }
        }
    }
}
