/*
 * Transport and signing helpers for CJPayBLL. getParamSrc builds the ordinal-sorted sign source,
 * and MD5Encrypt hashes it to uppercase hex. CJPayBLL then adds 'sign' and calls httpPost, which
 * form-encodes the map through UrlEncode and posts it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.CJBLL
{
    /// <summary>
    /// 创匠聚合辅助类
    /// </summary>
    public class CJPayHelper
    {
        public static string httpPost(string url, Dictionary<string, string> map)
        {
            HttpWebRequest request = null;
            try
            {
                GC.Collect();

                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                request.Method = "POST";
                // Keys go out unescaped and values through UrlEncode, joined as 'k1=v1&k2=v2' in
                // map enumeration order, unlike the sorted sign source.
                request.ContentType = "application/x-www-form-urlencoded;";
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (KeyValuePair<string, string> item in map)
                {
                    // The counter only decides whether to prefix '&', so the body has no leading
                    // or trailing separator.
                    if (i > 0)
                        builder.AppendFormat("&{0}={1}", item.Key, UrlEncode(item.Value.ToString(), Encoding.GetEncoding("UTF-8")));
                    else
                        builder.AppendFormat("{0}={1}", item.Key, UrlEncode(item.Value.ToString(), Encoding.GetEncoding("UTF-8")));
                    i++;
                }
                byte[] data = Encoding.UTF8.GetBytes(builder.ToString());

                Stream stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                string result = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
                result = reader.ReadToEnd();

                reader.Close();
                stream.Close();
                response.Close();
                return result;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合发起POST请求失败,错误码:{0}", ex.ToString()));
                // Failures return null here, not String.Empty as in CCBPayHelper, after logging.
                return null;
            }
            finally
            {
                if (request != null)
                    request.Abort();
            }
        }

        public static string UrlEncode(string temp, Encoding encoding)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < temp.Length; i++)
            {
                string t = temp[i].ToString();
                // e.g. 'a' passes through, ':' becomes '%3A' and a space becomes '+'.
                string k = System.Web.HttpUtility.UrlEncode(t, encoding);
                if (t == k)
                {
                    builder.Append(t);
                }
                else
                {
                    builder.Append(k.ToUpper());
                }
            }
            return builder.ToString();
        }

        public static string MD5Encrypt(string str)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // 'x2' gives two lowercase hex digits per byte, so 16 bytes make 32 characters;
                // ToUpper then produces the form sent as sign.
                builder.Append(data[i].ToString("x2"));
            }
            return builder.ToString().ToUpper();

        }

        /// <summary>
        /// 将请求参数按请求的ASCII码排序
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static String getParamSrc(Dictionary<String, String> paramsMap)
        {
            try
            {
                var keyArr = paramsMap.Keys.ToArray();
                // Ordinal order compares UTF-16 code units, so uppercase keys come before
                // lowercase and 'appid' before 'auth_code'.
                Array.Sort(keyArr, (a, b) => String.CompareOrdinal(a,b));
                StringBuilder requestBuilder = new StringBuilder();
                foreach (var key in keyArr)
                {
                    var value = paramsMap[key].Trim();
                    // Empty or whitespace-only values are dropped after Trim, so an empty
                    // auth_code leaves no 'auth_code=' pair; a null value throws on Trim and the
                    // method returns null.
                    if (value != null && string.IsNullOrEmpty(value) == false)
                    {
                        requestBuilder.Append(key + "=" + value + "&");
                    }

                }
                return requestBuilder.ToString().Trim(new[] { '&' });
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
