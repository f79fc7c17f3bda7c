/*
 * Reads reply JSON into tokens and node values, and signs and posts parameter maps for the payment
 * callers. Parse and post failures are logged and returned as null rather than thrown.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.YHFBLL
{
    /// <summary>
    /// 应答JSON的读取与签名提交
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
            // nodeName may be a path such as "data.order_no". A null json throws, since nothing
            // here catches it. A string value comes back without quotes and an object comes back
            // as JSON text.
            JToken node = json.SelectToken(nodeName);
            return node == null ? string.Empty : node.ToString();
        }

        // 加入商户号后按PayHttpHelper.SignedJsonPost签名提交,返回应答原文;失败(含未取到配置)返回null
        public static string SignJsonPost(wp_store_payconfigMaster config, Func<wp_store_payconfigMaster, string> url, string mchName, Dictionary<string, string> data, string title)
        {
            try
            {
                // Adds the merchant id to the caller's map. A null config, or a key already
                // present, throws and ends in the catch, so the caller gets null.
                data.Add(mchName, config.mchId.Trim());
                // The selector lets one method post to either the pay URL or the query URL of the
                // same config.
                return PayHttpHelper.SignedJsonPost(url(config).Trim(), data, config.signKey.Trim(), title);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("{0}失败,错误码:{1}", title, ex.ToString()));
                return null;
            }
        }
    }
}
