//-----------------------------------------收呗支付扩展类-------------------------------

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Net;
using System.IO;
using DrasaRia.TLog;
namespace DrasaRia.Pay.SBZFBLL
{
    /// <summary>
    /// Standalone helpers for a sorted parameter string, an MD5 hex digest and a JSON POST.
    /// SBPayBLL calls SBPayHelper, not this class.
    /// </summary>
    public class SBZFPayHelper
    {
        /// <summary>
        /// 参数拼接
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal sorting puts uppercase before '_' and '_' before lowercase, so keys Zid,
                // total_fee and auth_no sort as Zid, auth_no, total_fee.
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder temp = new StringBuilder();
                foreach (String key in keys)
                {
                    // Values are trimmed, and any that are null, empty or whitespace-only are
                    // dropped along with their key. {b:" 2", a:"1", c:""} gives "a=1&b=2".
                    string value = paramsMap[key] == null ? null : paramsMap[key].Trim();
                    if (value != null && !(string.IsNullOrEmpty(value)))
                    {
                        temp.Append(key + "=" + value + "&");
                    }
                }
                // Trim('&') removes the trailing separator, along with any '&' at the very start
                // or end of the joined text, such as one that ends the last value.
                return temp.ToString().Trim(new char[] { '&' });
            }
            catch
            {
                // Any exception, such as a null dictionary, yields null instead of propagating.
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
            // Hashes the UTF-8 bytes, and "x2" turns each of the 16 bytes into two lowercase hex
            // digits, giving 32 characters, so ToLower changes nothing. A null str throws from
            // GetBytes.
            byte[] data = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
                sb.Append(data[i].ToString("x2"));
            return sb.ToString().ToLower();
        }
        /// <summary>
        /// 发送http	post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            string result = string.Empty;
            try
            {
                // Forces a full garbage collection on every call before the request is made.
                GC.Collect();
                request = WebRequest.Create(url) as HttpWebRequest;
                // The connection is closed after the response instead of being reused.
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json; charset=UTF-8";
                // The declared length and the Write below both use data.Length, so they always
                // agree.
                request.ContentLength = data.Length;

                Stream myRequestStream = request.GetRequestStream();
                myRequestStream.Write(data, 0, data.Length);
                myRequestStream.Flush();
                // GetResponse throws WebException for non-success HTTP statuses as well as for
                // network failures, so both end in the catch.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader myStreamReader = new StreamReader(response.GetResponseStream(), encoding);
                // The body is decoded as UTF-8 whatever charset the response declares.
                result = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myRequestStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so callers see them only as an empty return
                // value.
                Log.SaveLogOnlinePay(string.Format("收呗支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    // Abort runs after success as well as failure.
                    request.Abort();
                }
            }
            // The response body, or string.Empty if anything failed.
            return result;
        }
    }
}
