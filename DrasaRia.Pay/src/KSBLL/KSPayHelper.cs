/*
 * Performs the HTTP POST used by the Kuaishou coupon calls and converts epoch milliseconds to
 * local time. httpPostExtend awaits HttpPostAsync, which sends the bytes as JSON with a per-second
 * transaction header and returns the reply body. HttpPostAsync catches its own errors and returns
 * an empty string, so httpPostExtend returns null only if something escapes that method.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.KSBLL
{
    /// <summary>
    /// 快手插件调用接口类
    /// </summary>
    public class KSPayHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="data">请求数据</param>
        /// <returns></returns>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                return await HttpPostAsync(url, data);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("快手核券发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 异步发起POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="data">请求数据</param>
        /// <returns></returns>
        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;
            try
            {
                // This is a process-wide setting that limits every later ServicePointManager
                // connection to TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                // The value is "H-" followed by the local time as 14 digits in yyyyMMddHHmmss
                // form, so two requests in the same second share it.
                request.Headers.Add("Jktranstionid", string.Format("H-{0}", DateTime.Now.ToString("yyyyMMddHHmmss")));
                request.ContentType = "application/json";
                request.ContentLength = data.Length;
                using (Stream reqStream = await request.GetRequestStreamAsync())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Flush();
                }
                WebResponse webResponse = await request.GetResponseAsync();
                using (HttpWebResponse response = (HttpWebResponse)webResponse)
                {
                    Encoding Encoding = Encoding.GetEncoding("UTF-8");
                    using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding))
                    {
                        lcHtml = await streamReader.ReadToEndAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("快手核券发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            return lcHtml;
        }

        public static DateTime MillisecondsToDateTime(long milliseconds)
        {
            var Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Adds the milliseconds to the UTC Unix epoch, then converts to local time; 86,400,000
            // gives one day after the epoch, shown in the machine's time zone.
            return Jan1st1970.AddMilliseconds(milliseconds).ToLocalTime();
        }
    }
}
