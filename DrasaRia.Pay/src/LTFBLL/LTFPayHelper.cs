/*
 * Provides HTTP helpers that send form-encoded POST and GET requests to the payment gateway, plus
 * helpers that build the signing string and sign it. The signing path runs from getParamSrc, which
 * builds the ordinal-sorted key=value string, to GetSgin, which hashes it through GetMD5 into
 * lowercase hex. Failures are logged through Log.SaveLogOnlinePay and are not thrown: callers get
 * an empty string or null instead. The POST methods set ServicePointManager.SecurityProtocol,
 * which is process-wide state shared by every request the process makes afterwards.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.LTFBLL
{
    /// <summary>
    /// HTTP支付帮助类
    /// </summary>
    public class LTFPayHelper
    {
        public LTFPayHelper()
        { }
        /// <summary>
        /// 联富通支付发起POST请求
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static string HttpPost(string targetURL, byte[] data)
        {
            HttpWebRequest request = null;
            // Stays empty unless the response is fully read, so any failure returns an empty
            // string.
            string dataStr = string.Empty;
            try
            {
                // This assignment restricts the whole process to TLS 1.2, not just this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                request = WebRequest.Create(targetURL) as HttpWebRequest;

                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // The body length must be set before GetRequestStream is called, because the
                // stream is written using this fixed length.
                request.ContentLength = data.Length;
                using (Stream outstream = request.GetRequestStream())
                {
                    outstream.Write(data, 0, data.Length);
                    outstream.Flush();
                }

                // GetResponse throws a WebException for error status codes, so those cases also
                // end in the catch and return an empty string.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                {
                    dataStr = streamReader.ReadToEnd();
                }
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通支付发起POST请求失败,错误码:{ex.ToString()}");
            }
            finally
            {
                if (request != null)
                {
                    // Runs on both success and failure, so the request is released either way.
                    request.Abort();
                }
            }
            return dataStr;
        }
        /// <summary>
        /// 联富通支付发起POST请求(多并发)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                // Any exception that escapes HttpPostAsync is logged here and turned into null. An
                // empty string from HttpPostAsync means that all of its attempts failed.
                return await HttpPostAsync(url, data);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通支付发起POST请求失败,错误码:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通支付发起POST请求(多并发)
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public async static Task<string> HttpPostAsync(string url, byte[] data)
        {
            string lcHtml = "";
            // This is the total number of attempts, not extra retries after the first one; i is
            // reported in the log message.
            int retries = 4;
            for (int i = 1; i <= retries; i++)
            {
                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                  
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    using (Stream outstream = await request.GetRequestStreamAsync())
                    {
                        outstream.Write(data, 0, data.Length);
                        outstream.Flush();
                    }

                    // The awaited result is a WebResponse; it is cast to HttpWebResponse so the
                    // using block disposes it.
                    var task =await request.GetResponseAsync();

                    using (HttpWebResponse response = (HttpWebResponse)task)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                        {
                            lcHtml = await streamReader.ReadToEndAsync();
                            // Leaves the retry loop after the first successful read; the enclosing
                            // using blocks still dispose the reader and the response.
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Waits five seconds after every failed attempt, including the fourth. A
                    // request that fails every time therefore takes at least 20 seconds before it
                    // returns an empty string.
                    await Task.Delay(5000);
                    Log.SaveLogOnlinePay($"联富通支付发起POST请求失败,错误码:{ex.ToString()},每5秒重链一次,第" + i + "次");
                }
            }
            // Holds the first successful response body, or an empty string if every attempt
            // failed.
            return lcHtml;
        }
        /// <summary>
        /// 联富通支付发起Get请求
        /// </summary>
        /// <param name="targetURL"></param>
        /// <returns></returns>
        internal static string HttpGet(string targetURL)
        {
            string dataStr = string.Empty;
            HttpWebRequest request = null;
            try
            {
                request = WebRequest.Create(targetURL) as HttpWebRequest;
                request.KeepAlive = false;
                // On error status codes, failures behave like HttpPost: they are logged and an
                // empty string is returned.
                request.Method = "Get";
                request.ContentType = "application/x-www-form-urlencoded";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding);
                dataStr = streamReader.ReadToEnd();
                streamReader.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通支付发起Get请求失败,错误码:{ex.ToString()}");
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return dataStr;
        }
        /// <summary>
        /// 联富通支付业务请求数据按ASCII码从小到大排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal comparison orders keys by UTF-16 code unit, so uppercase sorts before
                // lowercase. For example, {amount:" 10 ", Zone:"x"} gives "Zone=x&amount=10".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder stringBuilder = new StringBuilder();
                foreach (var item in keys)
                {
                    // Values are trimmed but not URL-encoded. A null map or a null value throws,
                    // and the catch then returns null.
                    string itemVal = paramsMap[item].Trim();
                    stringBuilder.Append(item + "=" + itemVal + "&");
                }
                // Removes the trailing separator. It would also strip any '&' at the very start of
                // the first key or the very end of the last value. An empty map yields an empty
                // string.
                return stringBuilder.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通支付业务请求数据按ASCII码排序失败,错误码:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通支付数据加签
        /// </summary>
        /// <param name="strSgin"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string GetMD5(string strSgin, string charset)
        {
            try
            {
                // An unknown charset name throws here, and the method then returns null.
                var data = System.Text.Encoding.GetEncoding(charset).GetBytes(strSgin);
                var hashData = new MD5CryptoServiceProvider().ComputeHash(data);
                var sb = new System.Text.StringBuilder(32);
                for (int i = 0; i < hashData.Length; i++)
                {
                    // The "x" format drops leading zeros, so PadLeft restores two digits per byte,
                    // for example 0x0A becomes "0a". The 16-byte MD5 hash gives 32 characters.
                    sb.Append(hashData[i].ToString("x").PadLeft(2, '0'));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通支付数据加签失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通支付数据加签
        /// </summary>
        /// <param name="strSgin"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static string GetSgin(string strSgin, string charset)
        {
            try
            {
                var signStr = GetMD5(strSgin, charset);
                // A null from GetMD5 means the hash step already failed and was logged; this
                // branch adds a second log entry and also returns null.
                if (signStr != null && !string.IsNullOrEmpty(signStr))
                {
                    return signStr;
                }
                else
                {
                    Log.SaveLogOnlinePay($"联富通支付数据加签失败,错误信息:加签数据为空");
                    return null;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通支付数据加签失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
    }
}
