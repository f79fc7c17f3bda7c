/*
 * Thin static helpers for one payment channel: turn a request object into a string map, build the
 * string to sign, sign it and post JSON. Apart from the reflection mapping, each method forwards
 * to a shared helper in PayHttpHelper or JHFHelperExent and fixes the hash name or content type.
 */
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;

namespace DrasaRia.Pay.YSZFBLL
{
    /// <summary>
    /// 易生支付:待签名串、RSA2签名与JSON提交
    /// </summary>
    public class YSZFHelper
    {
        /// <summary>
        /// 业务对象的公共属性转为字典(空值不取)
        /// </summary>
        public static Dictionary<string, string> ConvertObjectToDictionary<T>(T obj)
        {
            // Reads the public instance properties of the declared type T, not of the runtime
            // type. Null values are dropped, and every remaining value is stored through ToString.
            return typeof(T).GetProperties()
                .Select(p => new { p.Name, Value = p.GetValue(obj, null) })
                .Where(p => p.Value != null)
                .ToDictionary(p => p.Name, p => p.Value.ToString());
        }

        /// <summary>
        /// 参数按键名ASCII码排序拼成key=value&amp;...,空值不参与
        /// </summary>
        public static string getParamSrc(Dictionary<string, string> paramsMap)
        {
            return PayHttpHelper.ParamSrc(paramsMap);
        }

        /// <summary>
        /// PKCS#8私钥(base64)做SHA256WithRSA(RSA2)签名,返回base64
        /// </summary>
        public static string Sign(string content, string privateKey, string charset)
        {
            return JHFHelperExent.Sign(privateKey, content, charset, "SHA256");
        }

        /// <summary>
        /// POST JSON报文,失败返回空串
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            return PayHttpHelper.Post(url, data, "application/json;charset=UTF-8");
        }
    }
}
