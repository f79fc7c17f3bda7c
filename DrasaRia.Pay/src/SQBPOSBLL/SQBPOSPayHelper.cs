/*
 * Signs and sends requests for the 收钱吧轻POS calls through two static helpers. Sign passes the key
 * and text to JHFHelperExent.Sign with "SHA256" as the algorithm name. httpPost sends the JSON as
 * UTF-8 bytes through PayHttpHelper.Post.
 */
using System.Text;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;

namespace DrasaRia.Pay.SQBPOSBLL
{
    /// <summary>
    /// 收钱吧轻POS:SHA256WithRSA签名与JSON提交
    /// </summary>
    public class SQBPOSPayHelper
    {
        /// <summary>
        /// PKCS#8私钥(base64)对报文做SHA256WithRSA签名,返回base64
        /// </summary>
        public static string Sign(string privateKey, string content, string charset)
        {
            return JHFHelperExent.Sign(privateKey, content, charset, "SHA256");
        }

        /// <summary>
        /// POST JSON报文,失败返回空串
        /// </summary>
        public static string httpPost(string url, string json)
        {
            // The body is encoded as UTF-8 to match the charset named in the content type.
            return PayHttpHelper.Post(url, Encoding.UTF8.GetBytes(json), "application/json;charset=UTF-8");
        }
    }
}
