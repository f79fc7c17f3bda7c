/*
 * Does the wire-level work for the cloud payment calls: posting a UTF-8 JSON body and reading the
 * reply as text, and producing the uppercase HMAC-SHA256 signature that every request envelope
 * carries.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using DrasaRia.TLog;

namespace DrasaRia.Pay.TXYBLL
{
    public class TXYPayHelper
    {
        /// <summary>
        /// POST方式请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string httpPost(string url, byte[] data)
        {
            // req is declared outside the try so that finally can Abort it on every path,
            // including a failure partway through.
            HttpWebRequest req = null;
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide, so each post sets TLS 1.1
                // and 1.2 as the allowed protocols for every later HTTPS request in the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;//为线程指定操作系统支持的加密协议
                GC.Collect();

                req = WebRequest.Create(url) as HttpWebRequest;
                req.KeepAlive = false;
                req.Method = "POST";
                req.ContentType = "application/json;charset=utf-8";

                // ContentLength must equal the number of bytes written below; a null data array
                // throws here and ends as a null result.
                req.ContentLength = data.Length;

                Stream stream = req.GetRequestStream();

                stream.Write(data, 0, data.Length);
                stream.Flush();
                stream.Close();

                // A non-success HTTP status makes GetResponse throw WebException, so such replies
                // come back as null, never as text.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();

                string c_title = string.Empty;

                //UTF-8编码
                Encoding encoding = Encoding.GetEncoding("UTF-8");

                // StreamReader 类表示一个读取器，此读取器用来以一种特定的编码从字节流中读取字符。
                StreamReader sreader = new StreamReader(response.GetResponseStream(), encoding);
                // 从流的当前位置到末尾读取流。
                
                c_title = sreader.ReadToEnd();

                sreader.Close();
                response.Close();

                return c_title;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("腾讯云支付发起POST请求失败,错误码:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (req != null)
                {
                    req.Abort();
                }
            }
        }


        #region 腾讯云 签名

        #region 腾讯云唯一请求体签名方式  HmaSha256编码

        /// <summary>
        /// 腾讯云微信接口唯一的指定方式
        /// </summary>
        /// <param name="strconete">签名内容</param>
        /// <param name="secret">秘钥 secret为平台接入侧颁发的设备唯一标识对应的密钥</param>
        /// <returns></returns>
        public static string HMASHA256(string strconete, string secret)
        {
            UTF8Encoding encoding = new UTF8Encoding();

            byte[] keyBytes = encoding.GetBytes(secret);
            byte[] inputBytes = encoding.GetBytes(strconete);

            using (HMACSHA256 hmac = new HMACSHA256(keyBytes))
            {
                byte[] hashValue = hmac.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashValue.Length; i++)
                {
                    // Each of the 32 hash bytes becomes two lowercase hex digits, and ToUpper then
                    // gives 64 uppercase characters, so byte 0x0a is written 0a and ends up as 0A.
                    sb.Append(hashValue[i].ToString("x2"));
                }

                return sb.ToString().ToUpper();
            }
        }
        #endregion
        #endregion
    }


}
