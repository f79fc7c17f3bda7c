/*
 * Provides the transport and signing steps for the JLJH gateway calls. getParamSrc turns a
 * parameter dictionary into a sorted key=value source string, MD5Encrypt hashes text to lowercase
 * hex, and httpPost sends a JSON body and returns the response text. JLJHPayBLL chains them: it
 * builds the source string, appends the access token, hashes the result into key_sign, then
 * serialises and posts the dictionary. httpPost logs any failure and returns an empty string, so
 * callers get an empty response rather than an exception.
 */
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DrasaRia.Pay.JLJHBLL
{
    public class JLJHHelper
    {
        /// <summary>
        /// Accepts the server certificate only when SSL policy validation reported no errors at
        /// all.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest request = null;
            string resultString = string.Empty;
            try
            {
                GC.Collect();
                // Replaces the process-wide ServicePointManager callback on every call, so every
                // later HTTPS request in the app domain is validated by ValidateServerCertificate
                // too.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);
                request = WebRequest.Create(url) as HttpWebRequest;
                // KeepAlive is off, so the connection is not kept for reuse after this request.
                request.KeepAlive = false;
                request.Method = "POST";
                request.ContentType = "application/json";
                // ContentLength must equal the number of bytes written below, or the request
                // stream rejects the write.
                request.ContentLength = data.Length;
                Stream newStream = request.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Flush();
                // HttpWebRequest throws WebException for non-success status codes, so an error
                // reply body is not read here; the catch below logs it and the caller gets an
                // empty string.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
                resultString = reader.ReadToEnd();
                reader.Close();
                newStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                // Logs the full exception text; the method still returns, with resultString left
                // empty.
                Log.SaveLogOnlinePay(string.Format("巨龙支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Aborting in finally releases the request whether the call succeeded or threw.
                if (request != null)
                    request.Abort();
            }
            // Either the full UTF-8 response text or an empty string, never null.
            return resultString;
        }

        /// <summary>
        /// 巨龙支付md5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            // MD5 always yields 16 bytes; the "x2" format turns each byte into two lowercase hex
            // digits, so the result is always 32 characters (byte 0x0A becomes "0a").
            byte[] sor = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sor.Length; i++)
            {
                sb.Append(sor[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 巨龙支付签名规则
        /// </summary>
        /// <param name="paramsMap">sign源串字典</param>
        /// <returns>sign源串</returns>
        public static string getParamSrc(Dictionary<String, String> paramsMap)
        {
            try
            {
                // Keys are sorted ordinally, by character code, so uppercase letters come before
                // lowercase and the order does not depend on the current culture.
                String[] keyArray = paramsMap.Keys.ToArray();
                Array.Sort(keyArray, string.CompareOrdinal);
                StringBuilder stringBuilder = new StringBuilder();
                foreach (String k in keyArray)
                {
                    // Values are trimmed before joining, so {"total_fee":"100","auth_no":" 12 "}
                    // gives "auth_no=12&total_fee=100".
                    string v = paramsMap[k].Trim();
                    stringBuilder.Append(k + "=" + v + "&"); ;
                }
                // Trim('&') drops the trailing separator left by the loop; an empty map gives an
                // empty string.
                return stringBuilder.ToString().Trim('&');
            }
            catch (Exception)
            {
                // A null map or a null value throws inside the loop and ends here with null.
                // Callers that call Trim() on the result then throw in turn.
                return null;
            }
        }
    }
}
