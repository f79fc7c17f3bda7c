/*
 * HTTP and hashing helpers shared by both gateway clients. httpPost sends one JSON body per call
 * over a fresh, non-keep-alive HTTP/1.0 request and returns the reply decoded as UTF-8. After any
 * exception it logs the error and returns an empty string. getSignMD5 produces the lowercase hex
 * MD5 that the older client appends as its request signature. dataAnalysis decodes a byte buffer
 * with the platform default encoding.
 */
using DrasaRia.TLog;
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace DrasaRia.Pay.XABLL
{
    public class XAPayHelper
    {
        /// <summary>
        /// Accepts a server certificate only when no SSL policy errors were reported, which is the
        /// same outcome as the default check.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            HttpWebRequest req = null;
            string Result = string.Empty;
            try
            {
                // A full, blocking garbage collection runs before every request.
                GC.Collect();
                #region 使用安全连接
                // Both settings are process-wide ServicePointManager state, so they also govern
                // every other WebRequest in the process, and they are assigned again on each call.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                #endregion

                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST"; //注意请求方式为大写 POST
                req.ContentType = "application/json";
                //这句话是设置UA 
                req.UserAgent = "Mozilla/5.0 (Windows NT 6.3; rv:36.0) Gecko/20100101 Firefox/36.04";
                // KeepAlive off and HTTP/1.0 mean each request opens and closes its own
                // connection.
                req.ProtocolVersion = HttpVersion.Version10;
                // A null data array throws here; the catch logs it and the method returns
                // string.Empty.
                req.ContentLength = data.Length;


                //把Body信息写入请求
                Stream outstream = req.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                outstream.Flush();

                //以下为打印返回值
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                Encoding enc = Encoding.GetEncoding("UTF-8");//发送数据的时候是UTF-8的格式
                StreamReader reader = new StreamReader(response.GetResponseStream(), enc);
                Result = reader.ReadToEnd();

                //关闭对象
                outstream.Close();
                reader.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("陕西信合支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Abort runs on every path, including success, so the request is released even
                // when an exception skipped the Close calls above.
                if (req != null)
                {
                    req.Abort();
                }
            }
            // Never null: string.Empty stands for a failed post or an empty body, and callers test
            // for exactly that.
            return Result;
        }

        /// <summary>
        /// 签名加密
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string getSignMD5(string value)
        {
            try
            {
                StringBuilder OutString = new StringBuilder();
                string plainText = value;
                MD5 md5 = new MD5CryptoServiceProvider();
                Byte[] buffer = Encoding.GetEncoding("UTF-8").GetBytes(plainText);
                // MD5 yields 16 bytes, and each is written as two lowercase hex digits ({0:x2}, so
                // 10 becomes "0a"), giving a 32-character string.
                byte[] MDStringArray = md5.ComputeHash(buffer);
                for (int i = 0; i < MDStringArray.Length; i++)
                {
                    OutString.AppendFormat("{0:x2}", MDStringArray[i]);
                }
                return OutString.ToString();
            }
            catch
            {
                // A null value makes GetBytes throw, so the caller receives null instead of a
                // digest.
                return null;
            }
        }


        /// <summary>
        /// 数据包解析
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string dataAnalysis(byte[] bytes)
        {
            try
            {
                // Decodes with Encoding.Default rather than UTF-8, so the same bytes can produce
                // different text on machines whose default encodings differ; a null array is
                // caught and yields an empty string.
                string sb = Encoding.Default.GetString(bytes);
                return sb;
            }
            catch
            {
                return string.Empty;
            }
        }
    
}
}
