/*
 * Static wrappers for one payment channel: build the sorted string to sign, sign it with SHA256
 * and post JSON. Each method only forwards to PayHttpHelper or JHFHelperExent.
 */
using System.Collections.Generic;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;

namespace DrasaRia.Pay.ZFNHBLL
{
    // 智付农行:待签名串、SHA256WithRSA签名与JSON提交
    public class ZFNHHelper
    {
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// The private key comes first and the content second, the same order as
        /// JHFHelperExent.Sign.
        /// </summary>
        public static string Sign(string privateKey, string content, string charset)
        {
            return JHFHelperExent.Sign(privateKey, content, charset, "SHA256");
        }

        public static string httpPost(string url, byte[] data)
        {
            return PayHttpHelper.Post(url, data, "application/json;charset=UTF-8");
        }
    }
}
