/*
 * Queries, redeems and cancels coupons through an exchange service. Each public method builds a
 * JSON body from its inputs and passes it with an action name to MTSend. MTSend forms the URL from
 * MTLSPayBLL.RqstURL, logs the AES-encrypted request and the plain reply, posts the body, and
 * returns a ReturnPrepareMaster whose data is typed by the action. PrepareData, ConsumeData and
 * CancelCouponData are those payload shapes.
 */
using DrasaRia.Pay.MTData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.MTBLL
{
    public class PrepareData
    {
        public string couponCode { get; set; }
        public string couponEndTime { get; set; }
        public string count { get; set; }
        public string dealId { get; set; }
        public string dealTitle { get; set; }
        public decimal dealValue { get; set; }
        public decimal dealPrice { get; set; }
        public decimal couponBuyPrice { get; set; }
        public bool isVoucher { get; set; }
    }

    public class ConsumeData
    {
        public List<string> couponCodes { get; set; }
        public string dealTitle { get; set; }
    }

    public class CancelCouponData
    {
        // 撤销结果("0"为成功)
        public string result { get; set; }
        public string message { get; set; }
    }

    // 美团券:经云交换服务查询、核销、撤销
    public class MTPayBLL
    {
        public static ReturnPrepareMaster<PrepareData> MTprepare(string storeId, string couponCode)
        {
            // Trim runs before MTSend's try block, so a null storeId or couponCode throws to the
            // caller instead of giving null.
            JObject json_obj = new JObject(new JProperty("storeId", storeId.Trim()), new JProperty("couponCode", couponCode.Trim()));
            return MTSend<PrepareData>("prepare", json_obj, "查询券信息");
        }

        public static ReturnPrepareMaster<ConsumeData> MTconsume(string storeId, string couponCode, string storeCode, string storeName, int count, string orderId)
        {
            // count is sent as a JSON number, and orderId is sent untrimmed as eId.
            JObject json_obj = new JObject(new JProperty("storeId", storeId.Trim()), new JProperty("couponCode", couponCode.Trim()),
                new JProperty("cashierId", storeCode.Trim()), new JProperty("cashierName", storeName.Trim()), new JProperty("count", count), new JProperty("eId", orderId));
            return MTSend<ConsumeData>("consume", json_obj, "核销");
        }

        public static ReturnPrepareMaster<CancelCouponData> MTcancelCoupon(string storeId, string couponCode, string storeCode, string storeName)
        {
            JObject json_obj = new JObject(new JProperty("storeId", storeId.Trim()), new JProperty("couponCode", couponCode.Trim()),
                new JProperty("cashierId", storeCode.Trim()), new JProperty("cashierName", storeName.Trim()));
            return MTSend<CancelCouponData>("cancelCoupon", json_obj, "撤销");
        }

        // code为"1"表示失败,只带回code与msg
        private static ReturnPrepareMaster<T> MTSend<T>(string action, JObject json_obj, string title)
        {
            try
            {
                string urlStr = string.Format("{0}/waimai/meituan/{1}", MTLSPayBLL.RqstURL, action);
                string requestJson = json_obj.ToString(Newtonsoft.Json.Formatting.None);
                Log.SaveLogOnlinePay(string.Format("美团券{0}请求参数:{1}", title, DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(requestJson)));
                string res = MTPayHelper.httpPost(urlStr, System.Text.Encoding.UTF8.GetBytes(requestJson));
                Log.SaveLogOnlinePay(string.Format("美团券{0}返回参数:{1}", title, res));
                ReturnPrepareMaster<T> other = new ReturnPrepareMaster<T>();
                // A null or empty reply gives an empty envelope with all fields null, not null
                // itself.
                if (!string.IsNullOrEmpty(res))
                {
                    JObject jo = JObject.Parse(res);
                    // The comparison ignores case. If the reply has no "code", the ToString call
                    // throws, and the catch returns null. For example, {"code":"1","msg":"bad"}
                    // returns code "1" and msg "bad" with data left at its default, and data is
                    // never parsed.
                    if (string.Compare(jo["code"].ToString(), "1", true) == 0)
                    {
                        other.code = jo["code"].ToString();
                        other.msg = jo["msg"].ToString();
                        return other;
                    }
                    // Any other code deserializes the whole reply, including data, into T.
                    other = jo.ToObject<ReturnPrepareMaster<T>>();
                }
                return other;
            }
            catch (Exception er)
            {
                Log.SaveLogOnlinePay(string.Format("美团券{0}失败,错误描述:{1}", title, er.ToString()));
                // Null means an exception occurred, for example invalid JSON or a transport error.
                return null;
            }
        }
    }
}
