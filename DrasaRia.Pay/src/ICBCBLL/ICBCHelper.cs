/*
 * Forwards parameter sorting, RSA2 signing and form posting for the bank channel to the shared
 * PayHttpHelper and JHFHelperExent routines, and returns their results unchanged.
 */
using System.Collections.Generic;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;

namespace DrasaRia.Pay.ICBCBLL
{
    /// <summary>
    /// 工商银行:参数排序、RSA2签名与表单提交
    /// </summary>
    public class ICBCHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// PKCS#8私钥(base64)做SHA256WithRSA签名,返回base64
        /// </summary>
        public static string signWithRSASHA256(string content, string privateKey, string charset)
        {
            // The content and key arguments arrive in the opposite order to Sign's and are swapped
            // back here. SHA256 is fixed, while the charset is the caller's.
            return JHFHelperExent.Sign(privateKey, content, charset, "SHA256");
        }

        /// <summary>
        /// 参数URL编码后以表单POST,失败返回空串
        /// </summary>
        public static string httpPost(string url, Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.FormPost(url, paramsMap);
        }
    }
}
