/*
 * Keeps the TL-named entry points but forwards every call to shared helpers: parameter string
 * building and form posting to PayHttpHelper, and RSA signing to JHFHelperExent.
 */
using System.Collections.Generic;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;

namespace DrasaRia.Pay.TLBLL
{
    /// <summary>
    /// 通联支付:参数排序、RSA签名与表单提交
    /// </summary>
    public class TLPayHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// PKCS#8私钥(base64)按hashName摘要做RSA签名,返回base64
        /// </summary>
        public static string RSASignCSharp(string content, string privateKey, string hashName, string charset)
        {
            // The argument order differs from this method's own: Sign takes the key first, then
            // content, then charset before hashName.
            return JHFHelperExent.Sign(privateKey, content, charset, hashName);
        }

        /// <summary>
        /// 参数URL编码后以表单POST,失败返回空串
        /// </summary>
        public static string httpPosts(string url, Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.FormPost(url, paramsMap);
        }
    }
}
