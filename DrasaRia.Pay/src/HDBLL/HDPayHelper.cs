/*
 * Provides the request plumbing for the payment calls. It merges header and business fields,
 * builds the sorted key=value text that gets signed, hashes (MD5 to Base64, or SHA-256 to
 * lowercase hex), and sends a JSON POST over TLS 1.2 with HttpWebRequest. Each method logs and
 * swallows its exceptions, returning null, or an empty string in HttpPost's case. Callers
 * therefore see failure only through those return values.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.HDBLL
{
    public class HDPayHelper
    {
        /// <summary>
        /// 合并Dictionary对象
        /// </summary>
        /// <param name="first">同一参数</param>
        /// <param name="second">业务请求参数</param>
        /// <returns></returns>
        public static Dictionary<string, string> MergeDictionary(Dictionary<string, string> first, Dictionary<string, string> second)
        {
            // Keys from first are added before keys from second, so first wins on duplicates, and
            // null values are skipped. For example, first {A=1, B=null} and second {A=2, C=3} give
            // {A=1, C=3}. A null second returns first itself unfiltered, and a null first counts
            // as empty.
            try
            {
                if (first == null)
                {
                    first = new Dictionary<string, string>();
                }

                if (second == null)
                {
                    return first;
                }

                Dictionary<string, string> dictResult = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> pair in first)
                {
                    if (pair.Value != null && !dictResult.ContainsKey(pair.Key))
                    {
                        dictResult.Add(pair.Key, pair.Value);
                    }
                }

                foreach (KeyValuePair<string, string> pair in second)
                {
                    if (pair.Value != null && !dictResult.ContainsKey(pair.Key))
                    {
                        dictResult.Add(pair.Key, pair.Value);
                    }
                }
                return dictResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("好哒支付业务请求数据合并map失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 加签: 业务请求数据按ASCII码排序            
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] paramsArr = paramsMap.Keys.ToArray();
                // Sorts keys by ordinal code units, so uppercase comes before lowercase. For
                // example, "MchtNo" sorts before "X-Sign-Type", which sorts before "outOrderNo".
                Array.Sort(paramsArr, (x, y) => string.CompareOrdinal(x, y));

                StringBuilder buffer = new StringBuilder();
                for (int i = 0; i < paramsArr.Length; i++)
                {
                    // A null value makes Trim throw, so the whole result becomes null. Empty or
                    // whitespace-only values are left out. For example, {b=2, a=1, c=" "} gives
                    // "a=1&b=2" once the trailing '&' is trimmed.
                    string value = paramsMap[paramsArr[i]].Trim();
                    if (value != null && !string.IsNullOrEmpty(value))
                    {
                        buffer.Append(paramsArr[i] + "=" + value + "&");
                    }
                }
                return buffer.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("好哒支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 加签:字符串获取小写sha256加密，
        /// </summary>      
        public static string MACSHA256(string strSgin)
        {
            try
            {
                SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
                byte[] enText = Encoding.UTF8.GetBytes(strSgin);
                // Strips BitConverter's dashes and lowercases the digits, giving 64 hex
                // characters.
                string sha256 = BitConverter.ToString(sha.ComputeHash(enText)).Replace("-", "").ToLower();
                return sha256;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("好哒支付业务请求数据加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        public static string EncryptMD5(string str)
        {
            try
            {
                using (var md5 = MD5.Create())
                {
                    // Returns the Base64 text of the 16-byte digest (24 characters ending in
                    // "=="), not hex. A null str throws and yields null.
                    return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(str)));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("好哒支付业务请求数据加签失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        internal static string HttpPost(string targetURL, byte[] data, Dictionary<string, string> heads)
        {
            string strResult = string.Empty;
            HttpWebRequest req = null;
            try
            {
                // 设置HttpWebRequest基本信息
                HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                // This setting is process-wide, so it applies to every later request in the
                // process, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                req = WebRequest.Create(targetURL) as HttpWebRequest;
                req.KeepAlive = false;
                //添加http header
                foreach (KeyValuePair<string, string> hd in heads.Where(h => !h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)))
                {
                    req.Headers.Add(hd.Key, hd.Value);
                }

                req.Headers.Add("X-Sdk-Version", "NO");
                req.CachePolicy = noCachePolicy;
                req.KeepAlive = false;
                // Set attributes for the HTTP POST web request.
                req.Method = "POST";
                req.ContentType = "application/json";
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.04506.30; .NET CLR 3.0.04506.648; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; .NET4.0C; .NET4.0E)";
                // Must equal the number of bytes written to the request stream below.
                req.ContentLength = data.Length;
                // Execute the actual web request, and grab the response.
                //提交请去
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = req.GetResponse() as HttpWebResponse)
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            strResult = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, including a non-success HTTP status that GetResponse raises as
                // WebException, is logged here, and the result stays empty.
                Log.SaveLogOnlinePay(string.Format("好哒支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    // Runs whether or not the call succeeded, releasing the request's connection.
                    req.Abort();
                }
            }
            return strResult;
        }
    }
}
