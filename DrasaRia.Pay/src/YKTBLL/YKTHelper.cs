/*
 * Posts form-encoded bodies over HTTP and computes MD5 digests; YKTPayBLL uses both to sign and
 * send its requests. Neither method lets an exception escape: httpPost logs it and returns null,
 * and MD5Encrypt returns an empty string, so callers must treat those values as failure.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using DrasaRia.TLog;

namespace DrasaRia.Pay.YKTBLL
{
    /// <summary>
    /// 一卡通辅助类
    /// </summary>
    public class YKTHelper
    {
        #region 发起POST请求（第三方支付接口）
        /// <summary>
        /// 发起POST请求（一卡通接口）
        /// </summary>
        /// <param name="method">request method</param>
        /// <param name="url">path url</param>
        /// <param name="data">byte array</param>
        /// <returns>return string</returns>
        public static string httpPost(string method, string url, byte[] data)
        {
            HttpWebRequest httpWebRequest = null;
            try
            {
                // A full garbage collection is forced before every request, so each call pays that
                // cost.
                GC.Collect();
                httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.Method = method;
                // The body is declared as UTF-8 form data, so callers must pass bytes already in
                // key=value form; YKTPayBLL sends data= followed by URL-encoded JSON.
                httpWebRequest.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                httpWebRequest.ContentLength = data.Length;
                Stream stream = httpWebRequest.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Flush();
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string content = string.Empty;
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), encoding);
                content = streamReader.ReadToEnd();
                // The request stream stays open until the response has been read, and is then
                // closed together with the reader and the response.
                stream.Close();
                streamReader.Close();
                httpWebResponse.Close();
                return content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("一卡通发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                // Abort runs after every attempt, successful or not, once the request object
                // exists.
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
        }
        #endregion

        #region MD5加密
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str">加密值</param>
        /// <returns>返回加密后结果</returns>
        public static string MD5Encrypt(string str)
        {
            try
            {
                // Returns the uppercase hexadecimal MD5 digest of str; any exception, such as a
                // null input, becomes an empty string, and YKTSend then sends that empty string as
                // the signature.
                return System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5");
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
