/*
 * Static helpers for a payment channel: a JSON POST with an optional token header, an uppercase
 * MD5 hex digest, and a server certificate callback. No state is shared between them. httpPost
 * never throws to its caller; it logs the failure and hands back an empty string instead.
 */
using System;
using System.Linq;
using System.Text;

using System.Security.Cryptography;
using System.Security;
using System.Net;
using System.IO;
using System.Net.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.API;

namespace DrasaRia.Pay.JFYKTBLL
{
    public class JFYKTHelper
    {
        private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when TLS validation reported no policy errors of
            // any kind.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 发起POST请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="data">请求数据</param>
        /// <param name="strToken">token</param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data, string strToken)
        {
            HttpWebRequest request = null;
            string result = string.Empty;
            try
            {
                request = WebRequest.Create(url) as HttpWebRequest;
                request.KeepAlive = false;
                // The token header is sent only when a non-empty token is supplied; null or ""
                // leaves the request without it.
                if (strToken != null && !string.IsNullOrEmpty(strToken))
                {
                    request.Headers.Add("X-Request-Token", strToken);
                }
                request.Method = "POST";
                request.ContentType = "application/json";
                // ContentLength must be set before GetRequestStream opens the body. A null data
                // array throws here, and the catch below turns that into an empty result.
                request.ContentLength = data.Length;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Flush();
                }

                // The whole response body is read as UTF-8 text and returned unparsed.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream resStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(resStream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // On any failure the full exception text is logged and result stays string.Empty,
                // so an empty return means either an error or an empty response body.
                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付发起POST请求失败,错误码:{0}", e.ToString()));
            }
            finally
            {
                if (request != null)
                {
                    // Runs on every path once the request object exists, including after a
                    // successful read.
                    request.Abort();
                }
            }
            return result;
        }

        /// <summary>
        /// MD5加密，返回大写
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    // Each hash byte becomes two lowercase hex digits, so the 16-byte MD5 gives 32
                    // characters before ToUpper makes them uppercase.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString().ToUpper();
            }
        }
	}
}
