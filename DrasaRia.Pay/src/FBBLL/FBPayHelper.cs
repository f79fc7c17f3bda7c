/*
 * Shared helpers for the gateway calls. httpPost sends a JSON body and returns the response text,
 * getParamSrc builds the sorted string that gets signed, and MD5Encrypt or getSignMD5 hash it to
 * uppercase hex. MergeDictionary combines parameter maps, and getTimespan gives Unix time in
 * seconds. httpPost, getSignMD5, getParamSrc and MergeDictionary catch failures and return an
 * empty string or null instead of throwing.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.FBBLL
{
    public class FBPayHelper
    {
        public static String httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            string rquestInfo = string.Empty;
            try
            {
                request = (WebRequest.Create(url) as HttpWebRequest);
                // KeepAlive is off and the request is aborted in finally, so each call uses its
                // own connection.
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json;charset=utf-8";
                request.ContentLength = data.Length;
                //写入请求数据
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Flush();
                //读取返回状态
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader stream = new StreamReader(response.GetResponseStream(), encoding);
                rquestInfo = stream.ReadToEnd();
                stream.Close();
                reqStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付呗支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();//完成接口请求后释放资源
                }
            }
            // rquestInfo stays empty unless the whole body was read. An HTTP error status makes
            // GetResponse throw WebException, which the catch logs, so transport errors and error
            // statuses both give the caller an empty string.
            return rquestInfo;
        }

        /// <summary>MD5加密</summary>
        public static string MD5Encrypt(string str)
        {
            var md5CSP = MD5.Create();
            var md5Bytes = md5CSP.ComputeHash(Encoding.UTF8.GetBytes(str));
            // BitConverter gives uppercase hex pairs separated by dashes; removing the dashes
            // leaves 32 characters for the 16-byte hash.
            return BitConverter.ToString(md5Bytes).Replace("-", string.Empty).Trim();
        }

        public static string getSignMD5(string value)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                String argEncodingChar = value;
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] hashResult = md5.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(argEncodingChar));
                for (int i = 0; i < hashResult.Length; i++)
                {
                    sb.AppendFormat("{0:x2}", hashResult[i]);
                }
                // Lowercase x2 hex, upper-cased, gives the same 32 characters that MD5Encrypt
                // returns for the same input. Any exception gives null.
                return sb.ToString().ToUpper();
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 参数排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                String[] keys = paramsMap.Keys.ToArray();
                // Ordinal comparison orders keys by character code, so uppercase keys sort before
                // lowercase ones.
                Array.Sort(keys, string.CompareOrdinal);//按ASCII码的比较字符串
                StringBuilder prestr = new StringBuilder();
                foreach (string key in keys)
                {
                    string value = paramsMap[key].Trim();
                    // Empty values are skipped. A null value throws in Trim above, and the method
                    // then returns null. Example: {b:"2", a:"1", c:""} gives "a=1&b=2".
                    if (value != null && !String.IsNullOrEmpty(value))
                        prestr.Append(key + "=" + value + "&");
                }
                // The trim removes the trailing separator; a map with no non-empty values gives an
                // empty string.
                return prestr.ToString().Trim(new Char[] { '&' });
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 合并dictionary
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static Dictionary<string, string> MergeDictionary(Dictionary<string, string> first, Dictionary<string, string> second)
        {
            try
            {
                if (first == null)
                    first = new Dictionary<string, string>();

                // A null second returns first itself, not a copy, and it still holds any null
                // values.
                if (second == null)
                    return first;
                Dictionary<string, string> ret = new Dictionary<string, string>();
                foreach (var pair in first)
                {
                    // The first occurrence wins: a key already taken from first is not replaced by
                    // second, and pairs with a null value are dropped. Example: first {a:1,
                    // b:null} and second {a:2, b:3} give {a:1, b:3}.
                    if (pair.Value != null && !ret.ContainsKey(pair.Key))
                    {
                        ret.Add(pair.Key, pair.Value);
                    }
                }
                foreach (var pair in second)
                {
                    if (pair.Value != null && !ret.ContainsKey(pair.Key))
                    {
                        ret.Add(pair.Key, pair.Value);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付呗支付业务请求数据合并map失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            DateTime datemsTime = DateTime.Now;
            datemsTime = datemsTime.ToUniversalTime();
            // 621355968000000000 is the tick count of 1970-01-01 UTC, and a tick is 100 ns.
            // Dividing by 10,000,000 therefore yields whole seconds since the Unix epoch, not
            // milliseconds.
            long ms = (datemsTime.Ticks - 621355968000000000L) / 10000000;
            return ms;
        }
    }
}
