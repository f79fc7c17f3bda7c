/*
 * Thin WFTZF helpers. Parameter sorting, MD5 and synchronous posting forward to shared helpers.
 * httpPostTask sends JSON through HttpClient. Both posting paths return an empty string on failure
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.RSABLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.WFTZFBLL
{
    /// <summary>
    /// 皖付通:参数排序、MD5签名与JSON提交
    /// </summary>
    public class WFTZFHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// UTF-8字节的MD5,32位大写十六进制
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            return Md5Helper.Encrypt(str);
        }

        /// <summary>
        /// 同步POST JSON报文,失败返回空串
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            return PayHttpHelper.Post(url, data, "application/json;charset=UTF-8");
        }

        /// <summary>
        /// 经HttpClient POST JSON报文,失败记日志并返回空串
        /// </summary>
        public static string httpPostTask(string url, string json)
        {
            try
            {
                // Sets the process-wide protocol list to TLS 1.0 through 1.2. It stays in force
                // for every later connection in the process, not just this call.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // A new client is made for each call and disposed after it. The 45-second timeout
                // surfaces as an exception, which is caught below.
                using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(45) })
                {
                    // .Result blocks the calling thread, and failures arrive wrapped in
                    // AggregateException. A non-success HTTP status does not throw, so its body is
                    // returned like any other reply.
                    HttpResponseMessage response = client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")).Result;
                    return response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("皖付通POST请求失败,错误码:{0}", ex.ToString()));
                // Empty, not null, so callers test for empty text.
                return string.Empty;
            }
        }
    }
}
