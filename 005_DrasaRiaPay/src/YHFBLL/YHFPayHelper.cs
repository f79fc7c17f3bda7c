using System;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.YHFBLL
{
    /// <summary>
    /// 应答JSON的读取
    /// </summary>
    public class YHFPayHelper
    {
        /// <summary>
        /// 解析JSON串;空串或解析失败返回null
        /// </summary>
        public static JToken ReadJSON(string json)
        {
            try
            {
                return string.IsNullOrEmpty(json) ? null : JToken.Parse(json);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("解析JSON失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 取节点(可为路径)的值;节点不存在返回空串
        /// </summary>
        public static string JSON_SeleteNode(JToken json, string nodeName)
        {
            JToken node = json.SelectToken(nodeName);
            return node == null ? string.Empty : node.ToString();
        }
    }
}
