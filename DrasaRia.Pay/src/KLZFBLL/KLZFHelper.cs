/*
 * Sends JSON POST requests to the KLZF payment service with mcht_id and org_code headers, and
 * builds the signing input for request parameters. httpPostTask encodes the body as UTF-8 and
 * hands it to httpPost, the synchronous HttpWebRequest path. SendPostRequest is a separate
 * HttpClient path with a 45-second timeout. The two paths report failure differently: httpPost and
 * httpPostTask return an empty string, while SendPostRequest returns null for a non-success status
 * and lets exceptions escape. getParamSrc produces the sorted name=value string, and MD5Encrypt
 * can hash it into an uppercase hex digest.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace DrasaRia.Pay.KLZFBLL
{
    public class KLZFHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="postData">请求数据</param>
        /// <param name="mcht_id">商户号</param>
        /// <returns></returns>
        public static string httpPostTask(string url, string postData, string mcht_id)
        {
            // httpPost already catches its own errors, so this catch is reached mainly by failures
            // before it runs, such as a null postData in GetBytes. Either way the caller gets an
            // empty string.
            try
            {
                return httpPost(url, Encoding.UTF8.GetBytes(postData), mcht_id);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("卡联支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }


        /// <summary>
        /// A new HttpClient is created and disposed on every call. Exceptions such as the 45-second
        /// timeout or a network failure are not caught here and surface from the awaited task,
        /// unlike httpPost, which swallows them.
        /// </summary>
        public static async Task<string> SendPostRequest(string url, string postData, string mcht_id)
        {
            using (HttpClient client = new HttpClient())
            {
                // 设置超时时间为45秒
                client.Timeout = TimeSpan.FromSeconds(45);
 
                // 添加请求头
                client.DefaultRequestHeaders.Add("mcht_id", mcht_id);
                client.DefaultRequestHeaders.Add("org_code", "ORG_CODE_PLACEHOLDER");

                // 创建请求体
                var content = new StringContent(postData, Encoding.UTF8, "application/json");

                // 发送 POST 请求
                var response = await client.PostAsync(url, content);

                // 检查响应状态码
                if (response.IsSuccessStatusCode)
                {
                    // 读取响应内容
                    return await response.Content.ReadAsStringAsync();
                }
                else
                {
                    // 处理请求失败的情况
                    string ERRORHTML1 = $"Error: {response.StatusCode} - {response.ReasonPhrase}";
                    TLog.Log.SaveLogOnlinePay(string.Format("卡联支付发起POST请求失败,错误码:{0}", ERRORHTML1));
                    // An HTTP error status is reported as null, not as an empty string, so callers
                    // of this method must check for null.
                    return null;
                }
            }
        }
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="data">请求数据</param>
        /// <param name="mcht_id">商户号</param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data, string mcht_id)
        {
            HttpWebRequest req = null;
            string backHTML = string.Empty;
            try
            {
                // This sets the protocol for the whole process, not just this request, so every
                // later ServicePointManager connection is limited to TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                req = (HttpWebRequest)WebRequest.Create(url);
                req.Headers.Add("mcht_id", mcht_id);
                req.Headers.Add("org_code", "ORG_CODE_PLACEHOLDER");
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json;charset=utf-8";
                // Must equal the byte count written below; a mismatch makes the write or the send
                // fail.
                req.ContentLength = data.Length;
                // Sends the body at once instead of waiting for a 100-Continue reply from the
                // server.
                req.ServicePoint.Expect100Continue = false;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Flush();
                }
                // GetResponse throws a WebException for 4xx and 5xx statuses, so an error status
                // ends in the catch and the method returns an empty string.
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    Encoding Encoding = Encoding.GetEncoding("UTF-8");
                    using (StreamReader streamReader = new StreamReader(res.GetResponseStream(), Encoding))
                    {
                        backHTML = streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("卡联支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    // Runs after success too; by then the response has been read and disposed, so
                    // aborting only releases the request.
                    req.Abort();
                }
            }
            return backHTML;
        }

        /// <summary>
        /// 将Dictionary 按照 key值进行升序，然后进行name=value&name=value的拼接
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                String[] keys = paramsMap.Keys.ToArray();
                // The ordinal sort compares character codes, so uppercase keys come before
                // lowercase: keys "b", "A", "a" order as "A", "a", "b".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder paramsSrc = new StringBuilder();
                foreach (String key in keys)
                {
                    // Values are trimmed before joining. A null value throws, and the catch
                    // returns null instead of a partial string.
                    string val = paramsMap[key].Trim();
                    paramsSrc.Append(key + "=" + val + "&");
                }
                // Removes the trailing separator, so {b:" 2", a:"1"} becomes "a=1&b=2". An empty
                // dictionary gives an empty string.
                return paramsSrc.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("卡联支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            byte[] data = MD5.Create().ComputeHash(UTF8Encoding.UTF8.GetBytes(str));
            StringBuilder res = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Each of the 16 hash bytes becomes two lowercase hex digits, and the uppercase
                // step below yields a 32-character uppercase string.
                res.Append(data[i].ToString("x2"));
            }
            return res.ToString().ToUpper();
        }
    }
}
