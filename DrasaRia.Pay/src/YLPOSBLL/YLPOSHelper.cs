/*
 * Supplies the transport and hashing pieces that the POS payment calls rely on. There are two ways
 * of POSTing a JSON body with an Authorization header, plus the SHA-256 hex digest and the
 * HMAC-SHA256 Base64 signature that the caller combines into that header. Both transport methods
 * catch their own exceptions, log them and return a string instead of throwing. FYRestSharp
 * returns an empty string, and httpPost returns whatever it had read so far, which is empty unless
 * the body was already read. So a failed call reaches the caller as an empty reply. SHA256Hex
 * returns null on failure, and HMACSHA256 does not catch at all.
 */
using System;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DrasaRia.TLog;
using RestSharp;

namespace DrasaRia.Pay.YLPOSBLL
{
    /// <summary>
    /// 开放平台支付工具类
    /// </summary>
    public class YLPOSHelper
    {
        /// <summary>
        /// 回调校验
        /// </summary>
        static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {

            // The server certificate is accepted only when TLS validation reported no policy
            // errors, so a name mismatch or a broken chain rejects the connection.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; //仅接受有效证书
        }
        /// <summary>
        /// http的POST请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data, string strToken)
        {
            HttpWebRequest req = null;
            string strResult = string.Empty;

            try
            {
                // ServerCertificateValidationCallback is process-wide, so this assignment applies
                // to every HttpWebRequest in the application, not just this one, and it is set
                // again on each call.
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(ValidateServerCertificate);

                req = WebRequest.Create(url) as HttpWebRequest;
                // With KeepAlive off, the connection is closed after the response instead of being
                // pooled for reuse.
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.Headers.Add("Authorization", strToken);
                // ContentLength has to equal the number of bytes written below, which is the whole
                // array; a null data throws here and ends up in the catch.
                req.ContentLength = data.Length;
                Stream outstream = req.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                outstream.Flush();
                // GetResponse throws a WebException for non-success HTTP statuses, so an error
                // reply's body is never read; control goes to the catch and the empty result is
                // returned.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(response.GetResponseStream(), encoding);
                strResult = reader.ReadToEnd();
                reader.Close();
                outstream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS通发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on both the success path and the failure path to release the request;
                // after a successful read the result is already captured in strResult.
                if (req != null) req.Abort();
            }
            return strResult;
        }

        /// <summary>
        /// RestSharp方式请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="requesJson"></param>
        /// <returns></returns>
        public static string FYRestSharp(string url, string requesJson, string strToken)
        {
            try
            {
                var client = new RestClient(url);
                // The timeout is in milliseconds, so 50000 means 50 seconds.
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Authorization", strToken);
                request.AddHeader("Content-Type", "application/json; charset=UTF-8");
                // A RequestBody parameter sends requesJson as the raw body, not as a form field.
                request.AddParameter("application/json", requesJson, ParameterType.RequestBody);
                // RestSharp's Execute records network and HTTP failures on the response instead of
                // throwing, so Content may be empty or an error body, and the catch only sees
                // exceptions raised while building the request.
                IRestResponse response = client.Execute(request);
                return response.Content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS支付RestSharp请求失败,错误码:{0}", ex.ToString()));
                return string.Empty;
            }
        }

        /// <summary>  
        /// HMACSHA256 加密再转 base64  
        /// </summary>  
        /// <param name="message"></param>  
        /// <param name="secret"></param>  
        /// <returns></returns>  
        public static String HMACSHA256(String message, String secret)
        {
            // A null secret is treated as an empty key; a null message still throws from GetBytes,
            // and that exception is not caught here.
            secret = secret ?? "";
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] keyByte = encoding.GetBytes(secret);
            byte[] messageBytes = encoding.GetBytes(message);
            using (var hmacsha256 = new HMACSHA256(keyByte))
            {
                byte[] hashmessage = hmacsha256.ComputeHash(messageBytes);
                // The 32-byte MAC becomes a 44-character Base64 string.
                return Convert.ToBase64String(hashmessage);
            }
        }


        /// <summary>
        /// 生成摘要
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string SHA256Hex(string s)
        {
            try
            {
                using (SHA256 sha256Hash = SHA256.Create())
                {
                    // Convert the input string to a byte array and compute the hash.
                    byte[] data = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(s));
                    // Create a new Stringbuilder to collect the bytes
                    // and create a string.
                    StringBuilder sBuilder = new StringBuilder();

                    // Loop through each byte of the hashed data
                    // and format each one as a hexadecimal string.
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Each byte is written as two lowercase hex digits, for example 0x0A as
                        // "0a", so the 32-byte hash always yields a 64-character string.
                        sBuilder.Append(data[i].ToString("x2"));
                    }
                    // Return the hexadecimal string.
                    return sBuilder.ToString();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS通SHA256加密失败,错误码:{0}", ex.ToString()));
                // When this returns null, GetOpenSIG's string.Format renders the digest as an
                // empty string, and the signature is computed without it.
                return null;
            }
        }

    }
}
