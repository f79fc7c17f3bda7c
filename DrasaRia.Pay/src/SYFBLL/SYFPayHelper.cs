/*
 * Provides HTTP POST helpers and signing helpers for a payment gateway. httpPostTask encodes the
 * body as UTF-8 and delegates to httpPost. httpPost sends two custom headers and returns the reply
 * text, or an empty string on any failure. SendPostRequest is an async HttpClient variant that
 * throws instead of returning empty. getParamSrc and MD5Encrypt build an ordinal-sorted key=value
 * string and its uppercase MD5 hex digest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;

using Newtonsoft.Json;
using DrasaRia.Common;

namespace DrasaRia.Pay.SYFBLL
{
    /// <summary>
    /// 云闪付接口收单业务 接口调用类
    /// </summary>
    public class SYFPayHelper
    {

        /// <summary>
        /// 向指定 URL 发送 POST 方法的请求
        /// </summary>
        /// <param name="url">发送请求的 URL</param>
        /// <param name="postData">请求参数</param>
        /// <returns>所代表远程资源的响应结果</returns>
        public static string httpPostTask(string url, string postData, string mcht_id, string org_code)
        {
            // Its third and fourth arguments are sent by httpPost as the sign and channel_id
            // headers.
            try
            {
                return httpPost(url, Encoding.UTF8.GetBytes(postData), mcht_id, org_code);
            }
            catch (Exception ex)
            {
                // This catch only sees failures before the request, such as a null postData.
                // httpPost handles its own errors and also returns an empty string.
                TLog.Log.SaveLogOnlinePay(string.Format("数亿付支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>
        /// 向指定 URL 发送 POST 方法的请求
        /// </summary>
        /// <param name="url">发送请求的 URL</param>
        /// <param name="postData">请求参数</param>
        /// <returns></returns>
        public static async Task<string> SendPostRequest(string url, string postData, string sign, string channel_id)
        {
            // A new client is created and disposed on each call, so no headers or settings carry
            // over between requests.
            using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
            {
                // After 45 seconds the pending call is cancelled and PostAsync throws rather than
                // returning.
                client.Timeout = TimeSpan.FromSeconds(45);

                // 添加请求头
                client.DefaultRequestHeaders.Add("sign", sign);
                // The sign and channel_id values travel as plain request headers, not inside the
                // JSON body.
                client.DefaultRequestHeaders.Add("channel_id", channel_id);

                // 构建请求体
                var content = new StringContent(postData, Encoding.UTF8, "application/json");

                // 发送POST请求
                System.Net.Http.HttpResponseMessage response = await client.PostAsync(url, content);

                // 处理响应
                if (response.IsSuccessStatusCode)
                {
                    // Only 2xx replies reach here. Their body is returned unchanged.
                    string result = await response.Content.ReadAsStringAsync();
                    return result;
                }
                else
                {
                    // Other statuses become an exception carrying the status code and reason,
                    // which callers must catch.
                    throw new HttpRequestException($"Error: {response.StatusCode} - {response.ReasonPhrase}");
                }
            }
        }

        #region public static string httpPost    向指定 URL 发送 POST 方法的请求
        /// <summary>
        /// 向指定 URL 发送 POST 方法的请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns>所代表远程资源的响应结果</returns>
        public static string httpPost(string url, byte[] data, string sign, string channel_id)
        {
            // Declared outside the try so the finally block can abort it even if creation or
            // sending failed.
            HttpWebRequest req = null;
            string result = string.Empty;

            try
            {
                // This sets the protocol process-wide, so it affects every later
                // ServicePointManager-based request in the process, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                //向服务器请求数据
                req = (HttpWebRequest)WebRequest.Create(url);
                #region 配置 Post 请求头数据
                req.Headers.Add("sign", sign);
                req.Headers.Add("channel_id", channel_id);

                // The connection is closed after each call rather than reused.
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json;charset=utf-8";
                // ContentLength must equal the byte count written below, or the request stream
                // rejects the write.
                req.ContentLength = data.Length;
                // Sends the body at once instead of first waiting for a 100-Continue reply.
                req.ServicePoint.Expect100Continue = false;

                //请求数据提交到网关
                using (Stream outStream = req.GetRequestStream())
                {
                    // The whole byte array is written in one call, then flushed before the stream
                    // is closed.
                    outStream.Write(data, 0, data.Length);
                    outStream.Flush();
                }

                //读取响应数据
                using (HttpWebResponse rspInfo = (HttpWebResponse)req.GetResponse())
                {
                    //返回请求响应数据
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    // The reply is always decoded as UTF-8, whatever charset the server declares.
                    using (StreamReader readerPay = new StreamReader(rspInfo.GetResponseStream(), encoding))
                    {
                        result = readerPay.ReadToEnd();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // GetResponse also throws a WebException for error statuses, so those end here
                // too, and result stays empty.
                TLog.Log.SaveLogOnlinePay(string.Format("数亿付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Aborting in finally releases the request on both success and failure.
                if (req != null)
                    req.Abort();
            }
            return result;
        }
        #endregion

        #region public static string getParamSrc    将请求参数按照 key=value 的格式，并按照参数名ASCII字典序排序，使用 & 字符连接起来，拼接成字符串
        /// <summary>
        /// 将请求参数按照 key=value 的格式，并按照参数名ASCII字典序排序，使用 & 字符连接起来，拼接成字符串
        /// </summary>
        /// <param name="paramsMap">字典集合</param>
        /// <returns>拼接后的字符串</returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                // Keys are copied so they can be sorted without touching the dictionary.
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal comparison orders by character code, so keys "b", "A", "a" become "A",
                // "a", "b".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder sb = new StringBuilder();
                foreach (var key in keys)
                {
                    // Values are trimmed before joining. A null value throws, and the catch turns
                    // that into a null result.
                    string value = paramsMap[key].Trim();
                    sb.Append(key + "=" + value + "&");
                }
                // Each pair is followed by '&'. Trimming removes the trailing one, so "A=1&b=2&"
                // becomes "A=1&b=2".
                return sb.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("数亿付支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                // Callers get null, not an empty string, when building the string failed.
                return null;
            }
        }
        #endregion

        #region public static string MD5Encrypt    MD5计算请求参数的签名数据,并转换为大写
        public static string MD5Encrypt(string str)
        {
            // The MD5 instance is created per call and not shared.
            MD5 md = MD5.Create();
            byte[] hashBytes = md.ComputeHash(Encoding.UTF8.GetBytes(str));

            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                // Each of the 16 hash bytes becomes two lowercase hex digits, giving 32
                // characters.
                sBuilder.Append(hashBytes[i].ToString("x2"));
            }
            // The lowercase hex is converted to uppercase before returning.
            return sBuilder.ToString().ToUpper();
        }
        #endregion
    }
}
