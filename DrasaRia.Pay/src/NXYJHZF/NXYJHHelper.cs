/*
 * Static helpers for a payment gateway: result-code and state constants, a JSON POST sender, an
 * uppercase MD5 hex digest, a builder for a sorted key=value string, and an RSA signer. The
 * methods share no state and none calls another, so callers combine them in whatever order they
 * need.
 */
using DrasaRia.Pay.JHFBLL;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.OpenSsl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using DrasaRia.TLog;

namespace DrasaRia.Pay.NXYJHZF
{
    /// <summary>
    /// 编码
    /// </summary>
    public class NXYJHCode
    {
        /// <summary>
        /// 农信银返回码00000
        /// </summary>
        public static readonly string NXYJHCode0000 = "00000";
        /// <summary>
        /// 交易成功
        /// </summary>
        public static readonly string NXYJHStateSUCCESS = "SUCCESS";
        /// <summary>
        /// 在支付处理中
        /// </summary>
        public static readonly string NXYJHStateUSERPAYING = "USERPAYING";
        /// <summary>
        /// 退款处理中
        /// </summary>
        public static readonly string NXYJHStateREFUNDING = "REFUNDING";
        /// <summary>
        /// 退款已成功
        /// </summary>
        public static readonly string NXYJHStateREFUNDED = "REFUNDED";
    }

    public class NXYJHHelper
    {
        /// <summary>
        /// Returns the response body decoded as UTF-8. If any step throws, it logs the exception
        /// and returns an empty string; this includes non-success HTTP statuses, because
        /// GetResponse throws for those.
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            System.Net.HttpWebRequest req = null;
            //HTTP请求返回
            string rsp = string.Empty;
            try
            {
                // ServicePointManager is process-wide, so each call forces TLS 1.2 for every other
                // request in the process too.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                req = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                // With keep-alive off, the connection is closed after the response instead of
                // being pooled.
                req.KeepAlive = false;
                //HTTP请求方式为POST
                req.Method = "POST";
                //内容类型为json
                req.ContentType = "application/json";
                // Must match the number of bytes written below, or the request fails.
                req.ContentLength = data.Length;
                //发送HTTP请求数据
                Stream reqStream = req.GetRequestStream();
                reqStream.Write(data, 0, data.Length);
                reqStream.Flush();

                //接收HTTP请求响应，返回的状态码为OK或错误码
                System.Net.HttpWebResponse rspStream = (System.Net.HttpWebResponse)req.GetResponse();
                //HTTP响应返回内容
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                StreamReader reader = new StreamReader(rspStream.GetResponseStream(), encoding);

                rsp = reader.ReadToEnd();
                reader.Close();
                reqStream.Close();
                rspStream.Close();
            }
            catch(Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付发起POST请求失败,错误码:{0}", ex.ToString()));
            }
            finally
            {
                // Runs after both success and failure; req is null only when Create threw or
                // returned a non-HTTP request.
                if (req != null)
                {
                    req.Abort();
                }
            }
            return rsp;
        }

        /// <summary>
        /// 生成MD5值
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string str)
        {
            // Each byte becomes two hex digits, so the result is always 32 characters; for
            // example, byte 0x0a gives "0a" and is then uppercased to "0A".
            byte[] md5bytes = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            var sb = new StringBuilder();
            for (var i = 0; i < md5bytes.Length; i++)
                sb.Append(md5bytes[i].ToString("x2"));
            return sb.ToString().ToUpper();
        }

        public static string getParamSrc(Dictionary<String, String> paramsMap)
        {
            try
            {
                String[] keys = paramsMap.Keys.ToArray();
                // An ordinal sort orders uppercase before lowercase, so {"b":" 2 ","A":"1"} gives
                // "A=1&b=2". Values are trimmed, and empty values still appear as "key=".
                Array.Sort(keys, string.CompareOrdinal);
                var sb = new StringBuilder();
                foreach (var key in keys)
                {
                    // A null value throws here, and the catch below returns null.
                    var value = paramsMap[key].Trim();
                    sb.Append(key + "=" + value + "&");
                }
                // This removes the trailing separator, and also any '&' at the very start or end
                // of the joined text. An empty map yields "".
                return sb.ToString().Trim('&');
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("农信银聚合支付业务请求数据按ASCII码排序失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /**
         * RSA签名
         *
         * @param content
         *            待签名数据
         * @param privateKey
         *            商户私钥
         * @param charset
         *            字符集
         * @return 签名值
         */
        public static string Sign(string privateKey, string content, string charset = "UTF-8")
        {
            RSACryptoServiceProvider rsaKey = JHFHelperExent.DecodePrivateKeyInfo(privateKey);
            MD5CryptoServiceProvider md5Csp = new MD5CryptoServiceProvider();//实例化MD5CryptoServiceProvider对象
            // An unknown charset name throws, and Sign has no catch, so the exception reaches the
            // caller.
            byte[] data = Encoding.GetEncoding(charset).GetBytes(content);

            // SignData hashes the data with MD5 and then signs the hash with the RSA key using
            // PKCS#1 v1.5 padding.
            byte[] result = rsaKey.SignData(data, md5Csp);

            // The signature length equals the key size; a 2048-bit key gives 256 bytes, which is
            // 344 Base64 characters.
            return Convert.ToBase64String(result);
        }
    }
}
