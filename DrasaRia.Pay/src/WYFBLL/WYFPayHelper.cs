/*
 * Low-level helpers for the payment requests: an HTTP POST with retries, the ordered key=value
 * string used for signing, and its MD5 digest. The caller combines getParamSrc output with a key
 * and passes it to getSignMD5, and httpPostExtend wraps HttpPostAsync. Failures are logged and
 * reported as null or an empty string rather than thrown.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.WYFBLL
{
    public class WYFPayHelper
    {
        /// <summary>
        /// Catches anything HttpPostAsync throws and returns null instead. Callers therefore see
        /// null for a thrown error and an empty string when all retries failed.
        /// </summary>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                return await HttpPostAsync(url, data);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 微邮付发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;

            // Up to 4 attempts. A successful read leaves the loop at once. Each failed attempt
            // waits 5 seconds before the next, including HTTP error statuses that GetResponseAsync
            // raises as WebException. Four failures take at least 20 seconds and leave lcHtml
            // empty.
            int retries = 4;
            for (int retry = 1; retry <= retries; retry++)
            {
                try
                {
                    // This sets the process-wide protocol for all ServicePointManager-based
                    // connections, not just this request.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    // Each attempt uses a new connection that is closed after the response.
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    // ContentLength must equal the number of bytes written below, or writing or
                    // closing the request stream fails.
                    request.ContentLength = data.Length;

                    using (Stream stream = await request.GetRequestStreamAsync())
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                    }
                    
                    var task = await request.GetResponseAsync();
                    using (HttpWebResponse response = (HttpWebResponse)task)
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");

                        //获取响应内容
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await reader.ReadToEndAsync();
                            // The loop is left only after the full body is read, so a failure
                            // while reading still counts as a failed attempt and is retried.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    await Task.Delay(5000);
                    TLog.Log.SaveLogOnlinePay(string.Format("微邮付发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), retry));
                }
            }
            return lcHtml;
        }

        /// <summary>
        /// 微邮付业务请求数据按ASCII码排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                //排序
                string[] arr = paramsMap.Keys.ToArray();
                // Ordinal order compares character codes, so uppercase letters sort before
                // lowercase and, for example, order_id < program_id < shop_id. Culture-aware
                // sorting could order keys differently and change the signed text.
                Array.Sort(arr, (x, y) => string.CompareOrdinal(x, y));
                StringBuilder _StrBuilder = new StringBuilder();
                foreach (var key in arr)
                {
                    // Values are trimmed. Null, empty or whitespace-only values are skipped
                    // entirely, so a blank field adds nothing to the signed text.
                    string _key = paramsMap[key] == null ? null : paramsMap[key].Trim();
                    if (_key != null && !string.IsNullOrEmpty(_key))
                    {
                        _StrBuilder.Append(key + "=" + _key + "&");
                    }
                }
                // With no non-blank values the result is an empty string.
                return _StrBuilder.ToString().Trim('&');//去掉最后的＂＆＂
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 微邮付加密
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            try
            {
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    // Encoding.ASCII turns each non-ASCII character into '?', so such values are
                    // hashed as if they contained '?'.
                    byte[] valueBytes = Encoding.ASCII.GetBytes(value);
                    byte[] buf = md5.ComputeHash(valueBytes);
                    StringBuilder sb = new StringBuilder();
                    foreach (byte item in buf)
                    {
                        // Each byte becomes two uppercase hex digits, giving 32 characters for the
                        // 16-byte digest.
                        sb.Append(item.ToString("X2"));
                    }
                    return sb.ToString().ToString().ToUpper();
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        
    }
}
