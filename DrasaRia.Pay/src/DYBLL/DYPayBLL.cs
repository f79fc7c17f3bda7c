/*
 * Sends Douyin coupon lookups, verifications and cancellations to the cloud exchange service as
 * JSON and maps the replies onto types derived from DYReturnBase. Each public method builds a
 * JObject and calls the private Post, which sets the platform to "douyin" and prefixes the log
 * name. The internal Post builds the URL from RqstURL, logs the encrypted request, posts through
 * PayHttpHelper.Post and parses the reply. DQPayBLL reuses the internal Post for another platform,
 * and the remaining classes are reply shapes whose property names match the JSON keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.DYBLL
{
    // 抖音券:经云交换服务查券、核销、撤销,与快手券同一路由
    public class DYPayBLL
    {
        /// <summary>
        /// This is read once, when DYPayBLL is first used, so a later change to the configured URL
        /// does not reach this field.
        /// </summary>
        public static string RqstURL = APICommonData.GetInstance().HttpURLYunExchange;

        public static ReturnDYPrepareMaster<DYPrepareData> DYprepare(QueryPayMaster queryPay)
        {
            JObject paramObj = new JObject();
            paramObj["storeId"] = queryPay.StoreId;
            paramObj["code"] = queryPay.PayAuthNo;
            // PayAuthNo goes out as the plain code and PayAuthNoUrl as encryptedCode, and both
            // keys are sent even when null.
            paramObj["encryptedCode"] = queryPay.PayAuthNoUrl;
            return Post<ReturnDYPrepareMaster<DYPrepareData>>("prepare", paramObj, "查询券信息");
        }

        public static ReturnDYVerifyMaster DYverify(string storeId, string verifyToken, List<string> lstencryptedCodes, string cashierId, string orderId)
        {
            JObject paramObj = new JObject();
            paramObj["storeId"] = storeId;
            paramObj["verifyToken"] = verifyToken;
            paramObj["orderId"] = orderId;
            paramObj["cashierId"] = cashierId;
            // These inputs carry the same names as verify_token and encrypted_code in
            // DYPrepareData.
            paramObj["encryptedCodes"] = new JArray(lstencryptedCodes);
            return Post<ReturnDYVerifyMaster>("verify", paramObj, "核销券");
        }

        public static ReturnDYPrepareMaster<DYcancel> DYcancelCoupon(string verifyId, string certificateId, string storeId, string originCode, string times)
        {
            JObject paramObj = new JObject();
            paramObj["verifyId"] = verifyId;
            paramObj["certificateId"] = certificateId;
            paramObj["storeId"] = storeId;
            paramObj["code"] = originCode;
            // times is passed through as the given string.
            paramObj["times"] = times;
            return Post<ReturnDYPrepareMaster<DYcancel>>("cancel", paramObj, "撤销券");
        }

        private static T Post<T>(string action, JObject paramObj, string name) where T : DYReturnBase, new()
        {
            return Post<T>("douyin", action, paramObj, "抖音" + name);
        }

        // platform为云交换服务 /waimai/ 下的券平台路由,name为日志中的券名与操作
        internal static T Post<T>(string platform, string action, JObject paramObj, string name) where T : DYReturnBase, new()
        {
            try
            {
                string jsonBody = paramObj.ToString(Formatting.None, null);
                Log.SaveLogOnlinePay(string.Format("{0}请求参数:{1}", name, DESHelper.AesEncrypt(jsonBody)));
                string backHTML = PayHttpHelper.Post(string.Format("{0}/waimai/{1}/{2}", RqstURL, platform, action), Encoding.UTF8.GetBytes(jsonBody), "application/json;charset=UTF-8");
                Log.SaveLogOnlinePay(string.Format("{0}返回参数:{1}", name, backHTML));
                T result = new T();
                // On an empty reply the method returns a new T whose code and msg are null, not
                // null itself, so callers have to check code as well as null.
                if (!string.IsNullOrEmpty(backHTML))
                {
                    JObject JData = JObject.Parse(backHTML);
                    // If the reply lacks code or msg, the indexer yields null and ToString throws,
                    // and the catch below turns that into null.
                    result.code = JData["code"].ToString();
                    result.msg = JData["msg"].ToString();
                    // code为"1"时data不是业务结构,只带回码与描述
                    if (result.code != "1")
                    {
                        // For any code other than "1", the whole reply is deserialized again, and
                        // that replaces the code and msg set above.
                        result = new JsonFile<T>().GetInstanceByStr(backHTML);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("{0}失败,错误描述:{1}", name, ex.ToString()));
                // Malformed JSON in the reply also ends here.
                return null;
            }
        }
    }

    public class DYPayHelper
    {
        public static DateTime GetDateTime(long seconds)
        {
            // Reads seconds as a Unix timestamp in UTC and converts it to the machine's local
            // zone: 86400 gives 1970-01-02 00:00 UTC, shown as 08:00 on a UTC+8 machine.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
        }
    }

    public class DYReturnBase
    {
        public string code { get; set; }
        public string msg { get; set; }
    }

    public class ReturnDYPrepareMaster<T> : DYReturnBase
    {
        public T data { get; set; }
    }

    public class ReturnDYVerifyMaster : DYReturnBase
    {
        public List<DYVerifyData> data { get; set; }
    }

    public class DYPrepareData
    {
        public string verify_token { get; set; }
        public string order_id { get; set; }
        public List<Certificates> certificates { get; set; }
    }

    public class Certificates
    {
        public long expire_time { get; set; }
        public string encrypted_code { get; set; }
        public DYSku sku { get; set; }
        public DYAmount amount { get; set; }
        public DYBookInfo book_info { get; set; }
        public DYTimeCard time_card { get; set; }
    }

    public class DYSku
    {
        public string sku_id { get; set; }
        public string product_id { get; set; }
        public string third_sku_id { get; set; }
        public string title { get; set; }
        public int groupon_type { get; set; }
        public int market_price { get; set; }
    }

    public class DYAmount
    {
        public int pay_amount { get; set; }
    }

    public class DYBookInfo
    {
        public int book_product_number { get; set; }
    }

    public class DYTimeCard
    {
        public int times_count { get; set; }
        public int times_used { get; set; }
    }

    public class DYVerifyData
    {
        public string result { get; set; }
        public string code { get; set; }
        public string verify_id { get; set; }
        public string certificate_id { get; set; }
        public string origin_code { get; set; }
    }

    public class DYcancel
    {
        public string error_code { get; set; }
        public string description { get; set; }
    }
}
