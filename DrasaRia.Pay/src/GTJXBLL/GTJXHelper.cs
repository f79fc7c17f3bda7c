/*
 * Supplies the transport and signing pieces for the GTJX calls. httpPost sends a JSON body over
 * TLS 1.2 and returns the response text. getParamSrc turns a parameter map into a sorted key=value
 * string, and MD5Encrypt hashes that string into an uppercase hex signature. getTimespan gives a
 * millisecond count that GTJXPayBLL sends as randomStr.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace DrasaRia.Pay.GTJXBLL
{
    public class GTJXHelper
    {
        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="data">发送的数据</param>
        /// <returns>
        /// 请求错误返回空
        /// 请求正常返回Json
        /// </returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            string json = string.Empty;
            try
            {
                // SecurityProtocol is a static ServicePointManager setting, so this assignment
                // applies to later connections across the whole process, not just this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;//启用与互联网资源的持久信息
                request.Method = "POST";//更改请求方式
                request.ContentType = "application/json;charset=utf-8";
                request.ContentLength = data.Length;
                Stream reqStrm = request.GetRequestStream();
                reqStrm.Write(data, 0, data.Length);
                reqStrm.Flush();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader sr = new StreamReader(response.GetResponseStream(), encoding);
                json = sr.ReadToEnd();
                sr.Close();
                reqStrm.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, including a non-success HTTP status that GetResponse
                // raises as WebException. json stays empty, so callers receive an empty string
                // instead of an exception.
                Log.SaveLogOnlinePay(string.Format("国铁吉讯支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
            return json;
        }

        /// <summary>
        /// 签名参数（所有参数都存入map，sign除外）
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // The ordinal sort fixes the order the signature depends on. For example
                // {"randomStr":"1","amount":" 100 ","remark":""} yields "amount=100&randomStr=1".
                Array.Sort(keys, string.CompareOrdinal);
                StringBuilder paramValues = new StringBuilder();
                foreach (string key in keys)
                {
                    // Values are trimmed before the empty check, so blank values drop out of the
                    // signed string. A null value makes Trim throw, and the method then returns
                    // null.
                    string tmp_str = paramsMap[key].Trim();
                    if (tmp_str != null && !string.IsNullOrEmpty(tmp_str))
                    {
                        paramValues.Append(key).Append("=").Append(tmp_str).Append("&");
                    }
                }
                return paramValues.ToString().Trim('&');
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            MD5 md5 = MD5.Create();
            byte[] buffer = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
            {
                sb.Append(buffer[i].ToString("x2"));
            }
            // Each byte becomes two lowercase hex digits, and the whole string is then uppercased,
            // giving 32 uppercase hex characters.
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static long getTimespan()
        {
            DateTime dt = DateTime.Now;
            dt = dt.ToUniversalTime();
            // Ticks are 100-nanosecond units, so subtracting the fixed tick constant from the UTC
            // tick count and dividing by 10000 gives whole milliseconds.
            return (dt.Ticks - 621355968000000000) / 10000;
        }
    }
}
