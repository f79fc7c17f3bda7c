/*
 * Builds signing source strings and sends payment requests over HTTP for the provider classes.
 * ParamSrc produces the sorted key=value string that callers sign. SignedJsonPost appends an MD5
 * sign, serializes the map to JSON and hands the bytes to Post, and FormPost URL-encodes values
 * before also going through Post. Post and RestSharpPost log any exception and return an empty
 * string instead of throwing, and the generic SignedJsonPost turns a failed parse into null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using DrasaRia.Common;
using DrasaRia.Pay.RSABLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using RestSharp;

namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 支付通道共用:待签名串与HTTP提交
    /// </summary>
    public class PayHttpHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string ParamSrc(Dictionary<string, string> paramsMap)
        {
            // Null or empty values are dropped before sorting, and keys compare by ordinal code,
            // so uppercase sorts before lowercase: {b:"2", A:"3", a:"1", c:""} gives
            // "A=3&a=1&b=2".
            return string.Join("&", paramsMap.Where(p => !string.IsNullOrEmpty(p.Value))
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// 同步POST,返回应答正文;失败记日志并返回空串
        /// </summary>
        public static string Post(string url, byte[] data, string contentType)
        {
            try
            {
                // This is a process-wide setting, so it applies to every later WebRequest in the
                // process, not only this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.KeepAlive = false;
                // The 45000 ms limit applies both to getting the request stream and to waiting for
                // the response.
                request.Timeout = 45000;
                request.ContentType = contentType;
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The body is decoded as UTF-8 whatever charset the server declares.
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付POST请求失败,请求地址:{0},错误码:{1}", url, ex.ToString()));
                // Timeouts, connection errors and error statuses (GetResponse throws WebException
                // for these) all end here. An empty string therefore stands for any failure, and
                // any error body is not returned.
                return string.Empty;
            }
        }

        // 参数按ASCII排序拼接后加key做MD5签名(sign),以JSON提交,请求与应答记日志
        public static string SignedJsonPost(string url, Dictionary<string, string> paramsMap, string key, string logName)
        {
            // The sign source is taken before sign is added, so sign is not part of its own input:
            // source "a=1&b=2" with key K is hashed as "a=1&b=2&key=K". Add throws if paramsMap
            // already holds "sign", and the caller's dictionary keeps the new entry.
            paramsMap.Add("sign", Md5Helper.Encrypt(string.Format("{0}&key={1}", ParamSrc(paramsMap), key)));
            string body = JsonConvert.SerializeObject(paramsMap);
            // The request body is logged encrypted, while the response below is logged as
            // received.
            Log.SaveLogOnlinePay(string.Format("{0}请求参数:{1}", logName, DESHelper.AesEncrypt(body)));
            string resp = Post(url, Encoding.UTF8.GetBytes(body), "application/json;charset=UTF-8");
            Log.SaveLogOnlinePay(string.Format("{0}返回参数:{1}", logName, resp));
            return resp;
        }

        // 同上,应答JSON转实体;任何异常记日志并返回null
        public static T SignedJsonPost<T>(string url, Dictionary<string, string> paramsMap, string key, string logName) where T : class
        {
            try
            {
                // An empty string from a failed Post still reaches GetInstanceByStr, and anything
                // it throws is logged below and gives null.
                return new JsonFile<T>().GetInstanceByStr(SignedJsonPost(url, paramsMap, key, logName));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("{0}失败,错误码:{1}", logName, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 参数值URL编码后以表单POST
        /// </summary>
        public static string FormPost(string url, Dictionary<string, string> paramsMap)
        {
            // Only values are URL-encoded. Empty values are sent too, unlike in ParamSrc, so the
            // form can carry fields that the signature source left out.
            string body = string.Join("&", paramsMap.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value, Encoding.UTF8)));
            return Post(url, Encoding.UTF8.GetBytes(body), "application/x-www-form-urlencoded;charset=UTF-8");
        }

        /// <summary>
        /// 通过RestSharp以表单字段POST;失败记日志并返回空串
        /// </summary>
        public static string RestSharpPost(string url, Dictionary<string, string> parameters)
        {
            try
            {
                var client = new RestClient(url);
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                foreach (var item in parameters)
                {
                    request.AddParameter(item.Key, item.Value);
                }
                // Execute reports HTTP errors in the response instead of throwing, so the body of
                // an error reply is returned here as content.
                return client.Execute(request).Content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付RestSharp请求失败,请求地址:{0},错误码:{1}", url, ex.ToString()));
                return string.Empty;
            }
        }
    }
}
