/*
 * Holds WeChat Pay request parameters in one thread-static SortedDictionary that every WXPayData
 * instance on a thread shares. SetValue writes to it. ToXml serializes it, and
 * WXPayHelper.MakeSign and CheckSign read it. So the fields of one request must be set, signed and
 * sent on the same thread. Entries stay for the thread's lifetime, and a key set for one request
 * is still there for the next one on that thread unless it is overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.API;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;

namespace DrasaRia.Pay.WXBLL
{
    /// <summary>
    /// 微信支付请求参数;同一线程的实例共用一个按键名(ASCII码)排序的存储,各线程各有一个
    /// </summary>
    public class WXPayData
    {
        [ThreadStatic]
        private static SortedDictionary<string, object> values;

        public static SortedDictionary<string, object> m_values
        {
            // Created lazily because a ThreadStatic field's initializer would run only for the
            // first thread. The Ordinal comparer sorts by character code, so "Z" comes before "a".
            get { return values ?? (values = new SortedDictionary<string, object>(StringComparer.Ordinal)); }
        }

        public void SetValue(string key, object value)
        {
            // An existing key is overwritten. Null is stored, but ToXml and MakeSign skip it.
            m_values[key] = value;
        }

        /// <summary>
        /// 存储中的参数转成xml(空值不输出)
        /// </summary>
        public static string ToXml()
        {
            // Null values are dropped, but empty strings are kept in the XML, unlike in MakeSign.
            return WXPayAPIHelper.ToXml(m_values.Where(p => p.Value != null).ToDictionary(p => p.Key, p => p.Value.ToString()));
        }

        /// <summary>
        /// 应答xml转字典
        /// </summary>
        public static Dictionary<string, string> FromXml(string xml)
        {
            return WXPayAPIHelper.FromXml(xml);
        }
    }

    /// <summary>
    /// 微信支付签名、验签与提交
    /// </summary>
    public class WXPayHelper
    {
        /// <summary>
        /// 对存储中除sign外的非空参数排序拼串,加&amp;key=后按signType签名
        /// </summary>
        public static string MakeSign(string signType, string key)
        {
            // Leaves out sign itself, nulls and empty strings, so an empty parameter is never part
            // of the signed text.
            Dictionary<string, string> paramsMap = WXPayData.m_values
                .Where(p => p.Key != "sign" && p.Value != null && p.Value.ToString() != "")
                .ToDictionary(p => p.Key, p => p.Value.ToString());
            // For the store {appid=a, mch_id=1} and key K, the text signed is the sorted parameter
            // string followed by "&key=K".
            return WXPayAPIHelper.MakeSign(signType, string.Format("{0}&key={1}", WXPayAPIHelper.getParamSrc(paramsMap), key));
        }

        /// <summary>
        /// 存储中的sign与按商户密钥重新计算的签名一致时为真
        /// </summary>
        public static bool CheckSign()
        {
            object sign;
            // False when sign is missing, null or empty.
            if (!WXPayData.m_values.TryGetValue("sign", out sign) || sign == null || sign.ToString() == "")
            {
                return false;
            }
            // Always recomputes with MD5 and the trimmed WXConfig signKey, whatever signType was
            // used for the request.
            return sign.ToString() == MakeSign("MD5", APICommonData.WXConfig.signKey.Trim());
        }

        public static string Post(string xml, string url, bool isUseCert, int timeout)
        {
            return WXPayAPIHelper.Post(xml, url, isUseCert, timeout);
        }
    }
}
