/*
 * HTTP and signing helpers for a payment service and a consumption terminal reached over the
 * network. httpPost sends a UTF-8 JSON body, HttpPost sends a form-encoded map, and
 * httpRequestExtend posts with no body; each returns the response text, or an empty string after
 * logging when the request fails. getParamSrc builds a lower-case key=value sign source from a
 * parameter map and MD5Encrypt turns it into upper-case hex. The two classes at the end hold a
 * query reply with its list of user records.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.XKXFJBLL
{
    /// <summary>
    /// 支付相关的方法
    /// 
    /// </summary>
    public class XKXFJPayHelper
    {
        /// <summary>
        /// post请求的方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest req = null;
            string responseMSG = String.Empty;
            try
            {
                // SecurityProtocol is process-wide, so this restricts every later HttpWebRequest
                // in the process to TLS 1.2, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json;charset=utf-8";
                req.ContentLength = data.Length;

                using (Stream stmReq = req.GetRequestStream())
                {
                    stmReq.Write(data, 0, data.Length);
                    stmReq.Flush();
                }
                using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
                {
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), encoding))
                    {
                        responseMSG = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the log entry is written and responseMSG stays empty, so callers get
                // "" rather than null.
                TLog.Log.SaveLogOnlinePay(String.Format("鑫考支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on every path, including after the response has been fully read.
                if (req != null)
                {
                    req.Abort();
                }
            }
            return responseMSG;
        }


        /// <summary>
        /// 将发送的参数ASC排序后连接成字符串
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] paramsArray = paramsMap.Keys.ToArray();
                Array.Sort(paramsArray, string.CompareOrdinal);
                StringBuilder paramSrc = new StringBuilder();
                foreach (string param in paramsArray)
                {
                    string value = paramsMap[param];
                    // Null and empty values are skipped; the rest are appended as lower-case
                    // key=value with no separator between pairs. E.g. {"B":"X","a":"1","c":""}
                    // sorts ordinally to B, a, c, since upper case comes first, and yields
                    // "b=xa=1".
                    if (value != null && !string.IsNullOrEmpty(value))
                    {
                        paramSrc.Append(param.ToLower()).Append("=").Append(value.ToLower());
                    }
                }
                return paramSrc.ToString().Trim();
            }
            catch
            {
                // Any exception, such as a null map, yields null instead of a string.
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
            byte[] source = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < source.Length; i++)
            {
                sb.Append(source[i].ToString("x2"));
            }
            // Gives 32 upper-case hex characters; XDLPayHelper.MD5Encrypt gives lower case for the
            // same input.
            return sb.ToString().ToUpper();
        }


        //这是消费机
        /// <summary>
        /// UTL,POST,给消费机发起请求
        /// </summary>
        /// <param name="targetURL"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        internal static string HttpPost(string targetURL, Dictionary<string, string> map)
        {
            HttpWebRequest req = null;
            string responseMSG = string.Empty;
            try
            {
                System.GC.Collect();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                req = WebRequest.Create(targetURL) as HttpWebRequest;
                // An empty header collection replaces the request's headers before KeepAlive,
                // Method and ContentType are set.
                WebHeaderCollection headers = new WebHeaderCollection();
                req.Headers = headers;
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded;";

                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StringBuilder s = new StringBuilder();
                int index = 0;
                // Pairs are joined in the map's enumeration order with '&', e.g. a=1&b=2, and
                // neither keys nor values are URL-encoded, so callers must pass text that is
                // already form-safe.
                foreach (KeyValuePair<string, string> p in map)
                {
                    if (index > 0)
                    {
                        s.AppendFormat("&{0}={1}", p.Key, p.Value);
                    }
                    else
                    {
                        s.AppendFormat("{0}={1}", p.Key, p.Value);
                    }
                    index++;
                }

                var data = encoding.GetBytes(s.ToString());
                using (Stream stmReq = req.GetRequestStream())
                {
                    stmReq.Write(data, 0, data.Length);
                    stmReq.Flush();
                }
                // The response and reader are closed only on success; Abort in finally still runs
                // on every path.
                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
                responseMSG = reader.ReadToEnd();
                reader.Close();
                rsp.Close();
            }
            catch (System.Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("鑫考消费机发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    req.Abort();
                }
            }
            return responseMSG;
        }


        /// <summary>
        /// UTL,POST,获取 access_token
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string httpRequestExtend(string url)
        {
            // These lines sit outside the try, so an invalid URL throws to the caller instead of
            // returning an empty string.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.KeepAlive = false;
            req.ContentType = "application/json";
            string responseJSON = string.Empty;
            try
            {
                using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
                {
                    // GetResponse throws WebException for error statuses, which the catch logs;
                    // this else therefore sees other non-OK statuses and returns their name, e.g.
                    // "NoContent" for 204.
                    if (rsp.StatusCode == HttpStatusCode.OK)
                    {
                        using (StreamReader reader = new StreamReader(rsp.GetResponseStream()))
                        {
                            responseJSON = reader.ReadToEnd();
                        }
                    }
                    else
                    {
                        responseJSON = rsp.StatusCode.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and responseJSON stays empty.
                TLog.Log.SaveLogOnlinePay(String.Format("鑫考消费机发起POST请求失败,错误描述:{0}", ex.Message));
            }
            return responseJSON;
        }
    }


    /// <summary>
    /// 鑫考在线支付返回的实体类
    /// </summary>
    public class XKXFJReturnQueryMaster
    {
        
        public string state { get; set; }
        public string msg { get; set; }
        /// <summary>
        /// data holds a list, so one reply can carry several XKXFJUserData records, or none if it
        /// is null.
        /// </summary>
        public List<XKXFJUserData> data { get; set; }
    }


    /// <summary>
    /// 鑫考返回的用户信息实体类
    /// </summary>
    public class XKXFJUserData
    {
        public string StuName { get; set; }

        public string Zhanghao { get; set; }
    }
}
