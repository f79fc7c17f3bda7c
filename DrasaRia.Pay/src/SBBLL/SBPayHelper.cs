/*
 * Sends JSON bodies to a payment gateway by HTTP POST and builds the sorted parameter string and
 * MD5 digest used for signing. httpPost makes one synchronous attempt and chooses its TLS setup
 * from the ValidSSL app setting; HttpPostAsync makes up to four attempts with a five-second pause
 * after each failure, and httpPostExtend wraps it so that an escaping exception becomes null. Both
 * POST paths write ServicePointManager.SecurityProtocol, which is process-wide, so whichever ran
 * last decides the TLS versions for later connections. Failures are written to
 * Log.SaveLogOnlinePay instead of being thrown.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.SBBLL
{
    public class SBPayHelper
    {
        /// <summary>
        /// Read once when the class is first used; only a value equal to "0", ignoring case,
        /// changes the TLS setting in httpPost.
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["ValidSSL"].ToString();

        public static string httpPost(string url, byte[] data)
        {


            HttpWebRequest request = null;
            string retString = string.Empty;
            try
            {
                GC.Collect();

                if (string.Compare(SginType, "0", true) == 0)
                {
                    // Enables TLS 1.0 through 1.2 for the whole process; a later HttpPostAsync
                    // call narrows this back to TLS 1.2 only.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                                                        | SecurityProtocolType.Tls11
                                                        | SecurityProtocolType.Tls12; // 启用 TLS 1.0/1.1/1.2
                }


                request = WebRequest.Create(url) as HttpWebRequest;
                // With keep-alive off, each call opens its own connection, and it is closed after
                // the response.
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json";
                // Must equal the byte count written below; a null data array throws here, and the
                // catch turns that into an empty result.
                request.ContentLength = data.Length;

                using (Stream sw = request.GetRequestStream())
                {
                    //向HTTP请求中写入BODY数据包
                    sw.Write(data, 0, data.Length);
                    sw.Flush();
                }
                //获取HTTP响应内容，并默认用UTF8来解析
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                // The body is decoded as UTF-8 whatever charset the response declares.
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    retString = streamReader.ReadToEnd();
                    streamReader.Close();
                    response.Close();
                }
            }
            catch (Exception ex)
            {
                // GetResponse throws WebException for HTTP error statuses too, so every failure
                // ends here and the method returns "", the same as an empty body.
                Log.SaveLogOnlinePay(string.Format("扫呗支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    // Runs after success as well, once the response has already been read and
                    // closed.
                    request.Abort();
                }
            }
            return retString;
        }

        public static async Task<string> httpPostExtend(string url, byte[] data)
        {
            try
            {
                return await HttpPostAsync(url, data);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("扫呗发起POST请求失败,错误码:{0}", e.ToString()));
                // Returns null only when HttpPostAsync itself throws; a run of four failed
                // attempts instead returns "".
                return null;
            }
        }

        public static async Task<string> HttpPostAsync(string url, byte[] data)
        {
            var JsonContent = "";
            // Counts total attempts, not extra ones: i runs from 1 to 4, so there are four
            // attempts at most.
            int retries = 4; // 需要重试的次数
            for (int i = 1; i <= retries; i++)
            {
                HttpWebRequest request = null;
                try
                {
                    // Set again on every attempt, overwriting any wider protocol set by httpPost
                    // for the whole process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; // 强制使用 TLS 1.2
                    request = WebRequest.Create(url) as HttpWebRequest;
                    request.KeepAlive = false;
                    request.Method = "POST";
                    request.ContentType = "application/json; charset=UTF-8";
                    request.ContentLength = data.Length;

                    using (Stream sw = await request.GetRequestStreamAsync())
                    {
                        //向HTTP请求中写入BODY数据包
                        sw.Write(data, 0, data.Length);
                        sw.Flush();
                    }

                    // 获取HTTP响应内容，并默认用UTF8来解析
                    var response = await request.GetResponseAsync();

                    using (var httpWebResponse = (HttpWebResponse)response)
                    {
                        Encoding encoding = Encoding.GetEncoding("UTF-8");
                        using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding))
                        {
                            JsonContent = await streamReader.ReadToEndAsync();
                            // Leaving the loop from inside both using blocks still disposes the
                            // reader and the response first.
                            break; // 请求成功，跳出循环
                        }
                    }
                }
                catch (Exception ex)
                {
                    // For an HTTP error status the WebException carries the response, and closing
                    // it frees that connection before the next attempt.
                    var webEx = ex as WebException;
                    if (webEx != null && webEx.Response != null)
                    {
                        webEx.Response.Close();
                    }
                    if (request != null)
                    {
                        request.Abort();
                    }
                    // The wait also happens after the fourth failure, so four failures take at
                    // least 20 seconds of delays before "" is returned.
                    await Task.Delay(5000); // 等待5秒后重试
                    Log.SaveLogOnlinePay(string.Format("扫呗发起POST请求失败,错误码:{0},每5秒重链一次,第{1}次", ex.ToString(), i));
                }
            }
            return JsonContent;
        }

        /// <summary>
        /// 将字典里的所有键值对（可选排序）拼接成URL参数的形式。
        /// </summary>
        /// <param name="paramsMap"> 参数字典 </param>
        /// <param name="falg"> true 排序  false 按照顺序拼接</param>
        public static string getParamSrc(Dictionary<string, string> paramsMap, bool falg)
        {
            try
            {
                // Keys are copied to an array so that sorting never touches the dictionary.
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal order compares character codes, so uppercase sorts before lowercase:
                // keys "b", "A", "a" come out as A, a, b.
                if (falg) Array.Sort(keys, string.CompareOrdinal);
                StringBuilder builder = new StringBuilder();
                for (var i = 0; i < keys.Length; i++)
                {
                    // Only values are trimmed and nothing is URL-encoded; a null value or map
                    // throws, is caught and logged, and null is returned.
                    string val = paramsMap[keys[i]].Trim();
                    builder.Append(keys[i] + "=" + val + "&");
                }
                // For {a:"1", b:"2"} the builder holds "a=1&b=2&" and returns "a=1&b=2"; Trim also
                // strips any '&' at either end that came from a value, and an empty map gives "".
                return builder.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("扫呗支付拼接排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        public static string MD5Encrypt(string str)
        {
            StringBuilder builder = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                byte[] buffer = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                for (int i = 0; i < buffer.Length; i++)
                {
                    // Produces 32 lowercase hex characters, the reverse case of
                    // Md5Helper.Encrypt's uppercase output.
                    builder.Append(buffer[i].ToString("x2"));
                }
            }
            return builder.ToString();
        }
    }
}
