/*
 * Sends JSON bodies by HTTP POST and builds MD5 request signatures. httpPost makes one blocking
 * attempt, while httpPostExtend awaits HttpPostAsync, which retries up to four times. Both request
 * paths assign ValidateServerCertificate to the process-wide ServicePointManager callback before
 * connecting, so later requests anywhere in the process use it as well. For signing, getParamSrc
 * turns a parameter map into a sorted key=value string, getSignMD5 hashes that string, and
 * getTimespan supplies a millisecond Unix timestamp. Failures are logged through TLog and come
 * back as an empty string or null rather than as exceptions.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.JQBBLL
{
    public class JQBHelper
    {
        /// <summary>
        /// Accepts the server certificate only when the TLS handshake reported no policy errors. A
        /// name mismatch, an untrusted chain or a missing certificate therefore fails the request
        /// and lands in the caller's catch block.
        /// </summary>
        static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {

            return sslPolicyErrors == SslPolicyErrors.None;

        }

        /// <summary>
        /// Makes a single blocking POST and returns the whole response body decoded as UTF-8. On
        /// any exception, including a non-success status that GetResponse raises as WebException,
        /// it logs and returns an empty string.
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            System.Net.HttpWebRequest req = null;
            string lcHtml = string.Empty;
            try
            {
                GC.Collect();
                System.Net.ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
                req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                // HttpWebRequest requires ContentLength before GetRequestStream, and the number of
                // bytes written must match it exactly.
                req.ContentLength = data.Length;
                System.IO.Stream stream = req.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)req.GetResponse();
                System.Text.Encoding ec = System.Text.Encoding.GetEncoding("UTF-8");
                System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), ec);
                lcHtml = sr.ReadToEnd();
                sr.Close();
                stream.Close();
                response.Close();
            }

            catch (System.Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("进钱吧支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on both success and failure, so the connection is released even when
                // an exception left the streams open.
                if (req != null) req.Abort();
            }
            return lcHtml;
        }

        /// <summary>
        /// Turns an exception escaping HttpPostAsync into a logged null. An exhausted retry loop
        /// still returns an empty string, so callers see null and empty for different kinds of
        /// failure.
        /// </summary>
        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                var result = await HttpPostAsync(url, data);
                return result;
            }
            catch (Exception ex)
            {
                // log exception
                Log.SaveLogOnlinePay(string.Format("发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Tries the POST up to four times and leaves the loop on the first response body read to
        /// the end. Each failed attempt waits 5 seconds and then logs its attempt number, so four
        /// failures take about 20 seconds and return an empty string.
        /// </summary>
        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = string.Empty;

            int retries = 4;
            for (int i = 1; i <= retries; i++)// try with this number of retries
            {
                try
                {
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
                    // Sets TLS 1.2 as the only protocol for every later connection in the process,
                    // not just for this request.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12; //也可用TLS， 但SSLv3已知不安全

                    System.Net.HttpWebRequest request = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    request.ContentLength = data.Length;
                    using (System.IO.Stream requestStream = await request.GetRequestStreamAsync())
                    {
                        requestStream.Write(data, 0, data.Length);
                        requestStream.Flush();
                    }

                    System.Net.WebResponse tmp = await request.GetResponseAsync();
                    //这里加了using，就不必最后再关闭了
                    using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)tmp)
                    {
                        System.Text.Encoding dataStreamEncoding = System.Text.Encoding.GetEncoding("UTF-8");
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), dataStreamEncoding))
                        {
                            lcHtml = await sr.ReadToEndAsync();
                            // The break comes after ReadToEndAsync, so a failure while reading the
                            // body also counts as a failed attempt and is retried.
                            break; // success! return result.
                        }
                    }
                }
                catch (Exception ex)
                {
                    await Task.Delay(5000);
                    // log error
                    Log.SaveLogOnlinePay(string.Format("发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
            }
            return lcHtml;
        }

        /// <summary>
        /// 1. 按照参数名字符顺序排序,拼接参数 
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            // Keys are sorted ordinally, by character code rather than culture, and values are
            // trimmed. For example, {"b":" 2 ","a":"1"} gives "a=1&b=2". A null value throws on
            // Trim, which makes the method return null, and an empty map gives an empty string.
            try
            {
                string[] arr = paramsMap.Keys.ToArray();
                Array.Sort(arr, string.CompareOrdinal);
                StringBuilder builder = new StringBuilder();
                foreach (var n in arr)
                {
                    string val = paramsMap[n].Trim();
                    builder.Append(n + "=" + val + "&");
                }
                return builder.ToString().Trim('&');
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 生成MD5摘要
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            // Hashes the UTF-8 bytes of the input with MD5 and writes each of the 16 bytes as two
            // hex digits, giving a 32-character uppercase string. Any exception is logged and
            // returns null.
            try
            {
                //Sign签名大写
                StringBuilder codeBuilder = new StringBuilder();
                String appSignMD5 = value;
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    byte[] md5Arr = md5.ComputeHash(System.Text.Encoding.GetEncoding("UTF-8").GetBytes(appSignMD5));
                    for (int i = 0; i < md5Arr.Length; i++)
                    {
                        codeBuilder.AppendFormat("{0:x2}", md5Arr[i]);
                    }
                    return codeBuilder.ToString().ToUpper();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        public static long getTimespan()
        {
            DateTime start_date = DateTime.Now;
            // Converting to UTC first keeps the result independent of the machine's time zone.
            start_date = start_date.ToUniversalTime();
            // 621355968000000000 is the tick count at the Unix epoch, and a tick is 100 ns, so
            // dividing by 10000 gives milliseconds since the epoch.
            return ((start_date.Ticks - 621355968000000000) / 10000);
        }
    }
}
