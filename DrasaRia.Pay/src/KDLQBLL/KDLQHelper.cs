/*
 * Provides the request steps for one payment channel: getParamSrc turns a parameter map into a
 * sorted key=value string, MD5Encrypt hashes a string into uppercase hex, and httpPost sends a
 * JSON body and returns the reply text. Failures in httpPost and getParamSrc are logged and
 * reported as null rather than thrown.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.KDLQBLL
{
    public class KDLQHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>

        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest req = null;

            try
            {
                // Every request first forces a full garbage collection.
                GC.Collect();
                UTF8Encoding encoding = new UTF8Encoding();
                req = WebRequest.Create(url) as HttpWebRequest;
                // With KeepAlive off the connection is not kept for reuse, and the finally block
                // aborts the request even after the body has been read.
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.ContentLength = data.Length;

                //写入数据
                using (var reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Flush();
                    reqStream.Close();

                    HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                    string response = string.Empty;
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
                    System.IO.StreamReader sr = new System.IO.StreamReader(res.GetResponseStream(), enc);
                    response = sr.ReadToEnd();
                    sr.Close();

                    res.Close();

                    // The reply is decoded as UTF-8 whatever charset the response declares.
                    return response;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付发起POST请求失败,错误码:{0}", ex.ToString()));
                // Any failure, including a null data array or an error status raised by
                // GetResponse, is logged and gives null.
                return null;
            }
            finally
            {
                if (req != null)
                {
                    req.Abort();
                }
            }

        }



        /// <summary>
        /// 组装业务请求数据
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {

                var vs = paramsMap.Keys.ToArray();

                // Ordinal sorting compares raw character codes, so uppercase comes before
                // lowercase: keys b, A, a are ordered A, a, b.
                Array.Sort(vs, string.CompareOrdinal);

                StringBuilder query = new StringBuilder();

                foreach (string k in vs)
                {
                    string v = paramsMap[k].Trim();
                    query.Append(k + "=" + v + "&");
                }
                // Example: {b:"2", a:" 1 "} gives a=1&b=2, with values trimmed and the trailing
                // ampersand removed. An empty map gives an empty string, and a null value makes
                // Trim throw, so the catch returns null.
                return query.ToString().Trim(new char[] { '&' });
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        #region MD5加密

        /// <summary>
        /// MD5签名
        /// </summary>
        /// <param name="str">待签名的字符串</param>
        /// <returns></returns>
        public static string MD5Encrypt(String str)
        {
            MD5 md5 = MD5.Create();//实例化一个md5对像
                                   // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] md5Out = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(str));
            StringBuilder builder = new StringBuilder();
            // 创建StringBuilder(可变字符串类)的对象
            for (int i = 0; i < md5Out.Length; i++)
            {
                builder.Append(md5Out[i].ToString("x2"));
            }
            // The 16-byte digest becomes 32 hex characters, uppercased after formatting.
            return builder.ToString().ToUpper();
        }

        #endregion
    }
}
