/*
 * Helpers for calls to the payment service. getParamSrc turns a dictionary into one ordinal-sorted
 * key=value string joined by '&'. getSignMD5 turns a string into an uppercase hex MD5 digest.
 * httpPost sends bytes as a JSON POST over TLS 1.2 and returns the response text. Each method logs
 * or swallows its exceptions and returns an empty string or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using DrasaRia.TLog;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace DrasaRia.Pay.HRTBLL
{
    public class HRTHelper
    {
        /// <summary>
        /// 验证服务器证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate,
                                                            X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A certificate is accepted only when chain, name and availability checks all reported
            // no error.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// HttpPost请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest httpWebRequest = null;
            string strResult = string.Empty;
            try
            {
                // ServicePointManager settings are process-wide, so this callback and the protocol
                // choice below also apply to every later HTTPS request in the application domain.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;//1.2安全协议 加密传输数据；识别服务证书状态以及客户端响应；

                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = "POST";
                httpWebRequest.ContentType = "application/json";
                // A null data array throws here, is caught below, and the method returns an empty
                // string.
                httpWebRequest.ContentLength = data.Length;

                //获取请求流
                Stream requestStream = httpWebRequest.GetRequestStream();

                //将请求参数写入流
                requestStream.Write(data, 0, data.Length);
                requestStream.Flush();

                //获得响应流
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);

                strResult = streamReader.ReadToEnd();
                streamReader.Close();
                requestStream.Close();
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                // Callers cannot tell a failed call from an empty response body, since both return
                // an empty string.
                Log.SaveLogOnlinePay(string.Format("和融通支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on success too; it releases the request and connection whatever
                // happened above.
                if (httpWebRequest != null)
                    httpWebRequest.Abort();
            }

            return strResult;
        }

        /// <summary>
        /// 参数组合
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            try
            {
                string[] keys = paramsMap.Keys.ToArray();
                // Ordinal sort compares by character code, so keys "b", "a", "B" become "B", "a",
                // "b".
                Array.Sort(keys, String.CompareOrdinal);
                StringBuilder strBuilder = new StringBuilder();
                foreach (string k in keys)
                {
                    // Values are trimmed before joining. A null value throws, which makes the
                    // whole method return null.
                    String v = paramsMap[k].Trim();
                    strBuilder.Append(k + "=" + v + "&");
                }
                // Example: {"b":" 2 ","a":"1"} gives "a=1&b=2". An empty dictionary gives an empty
                // string.
                return strBuilder.ToString().Trim(new char[] { '&' });
            }
            catch
            {
                // Reached for a null dictionary or any null value.
                return null;
            }
        }

        /// <summary>
        /// 进行md5签名
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            try
            {
                StringBuilder strBuilder = new StringBuilder();
                //和融通加密方式
                string result = value;

                MD5CryptoServiceProvider md5CSP = new MD5CryptoServiceProvider();
                Byte[] dataHash = md5CSP.ComputeHash(Encoding.GetEncoding("UTF-8").GetBytes(result));

                for (int i = 0; i < dataHash.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, so the 16-byte hash gives 32
                    // characters.
                    strBuilder.AppendFormat("{0:x2}", dataHash[i]);
                }
                // Example: a byte 0x0a is written as "0a" and returned as "0A". A null input
                // throws on encoding and returns null.
                return strBuilder.ToString().ToUpper();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("和融通加密失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
