/*
 * Forwards the parameter sorting, RSA signing and JSON posting for this channel to the shared
 * PayHttpHelper and JHFHelperExent routines, and returns their results unchanged.
 */
using System.Collections.Generic;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;

namespace DrasaRia.Pay.HLTXBLL
{
    /// <summary>
    /// 葫芦支付:待签名串、RSA签名与JSON提交
    /// </summary>
    public class HLTXHelper
    {
        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// PKCS#8私钥(base64)对UTF-8待签名串做SHA1WithRSA(RSA)签名,返回base64
        /// </summary>
        public static string getSignParamByPrivateKey(string privateKey, string paramSrc)
        {
            // Charset and hash are fixed to UTF-8 and SHA1 here, so a caller cannot pick others;
            // ICBCHelper sends SHA256 with a caller-given charset through the same Sign routine.
            return JHFHelperExent.Sign(privateKey, paramSrc, "UTF-8", "SHA1");
        }

        /// <summary>
        /// POST JSON报文,失败返回空串
        /// </summary>
        public static string HttpPost(string url, byte[] data)
        {
            return PayHttpHelper.Post(url, data, "application/json;charset=UTF-8");
        }
    }
}
