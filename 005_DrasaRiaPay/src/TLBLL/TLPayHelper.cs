using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using DrasaRia.Pay.JHFBLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.TLBLL
{
    /// <summary>
    /// 通联支付:参数排序、RSA签名与表单提交
    /// </summary>
    public class TLPayHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return string.Join("&", paramsMap.Where(p => !string.IsNullOrEmpty(p.Value))
                .OrderBy(p => p.Key, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// PKCS#8私钥(base64)按hashName摘要做RSA签名,返回base64
        /// </summary>
        public static string RSASignCSharp(string content, string privateKey, string hashName, string charset)
        {
            return JHFHelperExent.Sign(privateKey, content, charset, hashName);
        }

        /// <summary>
        /// 参数URL编码后以表单POST,失败记日志并返回空串
        /// </summary>
        public static string httpPosts(string url, Dictionary<string, string> paramsMap)
        {
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(string.Join("&", paramsMap.Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value, Encoding.UTF8))));
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.KeepAlive = false;
                request.Timeout = 45000;
                request.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("通联支付POST请求失败,错误信息:{0}", ex.ToString()));
                return string.Empty;
            }
        }
    }
}
