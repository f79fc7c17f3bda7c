/*
 * Signs requests and posts them for the payment client. getSignMD5 turns the body-plus-key string
 * into a lowercase hex MD5 digest, and httpPost sends a JSON body with an Authorization header of
 * the serial, a space and that digest. Both log failures instead of throwing: the signer returns
 * null, and the poster returns an empty string.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using RestSharp;
using System.Net.Http;
using System.Web;
using System.Configuration;
using DrasaRia.TLog;

namespace DrasaRia.Pay.SQBBLL
{
    /// <summary>
    /// 时钱吧公共类
    /// </summary>
    public class SQBPayHelper
    {
        /// <summary>
        /// MD5加签
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                //"sign参数值"+应用设置 - (app_secret 或 terminal_key)；
                string signOrgStr = value;//加签的字符串

                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    // The string is hashed as UTF-8, so the caller must post the body with the
                    // same encoding, as httpPost does.
                    byte[] bytsResult = md5.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(signOrgStr));
                    for (int i = 0; i < bytsResult.Length; i++)
                    {
                        // Each byte becomes two lowercase hex digits, giving a 32-character
                        // signature.
                        strBuilder.AppendFormat("{0:x2}", bytsResult[i]);
                    }
                    return strBuilder.ToString();
                }
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧加密失败,错误码:{0}", e.ToString()));
                return null;
            }

        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {

            // Connections are accepted only when the certificate chain and host name raised no
            // policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public static string httpPost(string url, string body, string sign, string Sequence, string ipAddress)
        {
            HttpWebRequest req = null;
            String responseContent = string.Empty;
            try
            {
                // These are process-wide ServicePointManager settings, reset on every call. They
                // affect every HttpWebRequest made in the process, not just this one.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;//启用TLS1.2，避免无法创建 SSL/TLS 的安全通道
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);

                byte[] data = new System.Text.UTF8Encoding().GetBytes(body);
                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = HttpMethod.Post.ToString();
                req.ContentType = "application/json";
                if (ipAddress != "" && !string.IsNullOrEmpty(ipAddress))
                {
                    req.Headers.Add("X-Forwarded-For", ipAddress);
                }
                //Authorization ： {终端sn} {当次请求签名}
                req.Headers.Add(HttpRequestHeader.Authorization, Sequence + " " + sign);

                req.ContentLength = data.Length;
                Stream reqStream = req.GetRequestStream();//获取流
                reqStream.Write(data, 0, data.Length);//写入参数
                reqStream.Flush();
                // GetResponse throws on non-success status codes. In that case the body is never
                // read, and the method returns the empty string.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                Encoding myEncancode = System.Text.Encoding.GetEncoding("UTF-8");
                StreamReader readerStr = new StreamReader(response.GetResponseStream(), myEncancode);
                responseContent = readerStr.ReadToEnd();//读取字符串
                readerStr.Close();//关闭流
                reqStream.Close();//关闭流
                response.Close();//关闭流
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧支付发起POST请求失败,错误码:{0}", e.ToString()));
            }
            finally
            {
                if (req != null)
                {
                    // Abort runs whether or not the call succeeded, releasing the connection even
                    // when the streams above were not closed because of an exception.
                    req.Abort();
                }
            }
            return responseContent;
        }
    }
}
