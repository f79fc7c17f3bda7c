/*
 * Builds the string to sign for a request envelope and posts JSON bodies. GetWaitSignStr puts the
 * five header fields and the JSON of reqData into a map, which SXFHelper.getParamSrc sorts while
 * dropping empty values. httpPost encodes the body as UTF-8 and uses SXFHelper.httpPost, which
 * gives an empty string on failure.
 */
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.RSABLL
{
    /// <summary>
    /// 随行付RSA报文:待签名串与报文提交
    /// </summary>
    class RsaHelper
    {
        /// <summary>
        /// 报文中除sign外的字段按ASCII码排序拼成key=value&amp;...;reqData取其JSON
        /// </summary>
        public static string GetWaitSignStr<T>(RequestOrderMaster<T> requestOrderMaster)
        {
            Dictionary<string, string> paramsMap = new Dictionary<string, string>
            {
                { "orgId", requestOrderMaster.orgId },
                { "reqId", requestOrderMaster.reqId },
                { "timestamp", requestOrderMaster.timestamp },
                { "signType", requestOrderMaster.signType },
                { "version", requestOrderMaster.version },
                { "reqData", JsonHelper<T>.ConvertObject2Json(requestOrderMaster.reqData) }
            };
            return SXFHelper.getParamSrc(paramsMap);
        }

        /// <summary>
        /// 以UTF-8提交JSON报文
        /// </summary>
        public static string httpPost(string url, string data)
        {
            return SXFHelper.httpPost(url, Encoding.UTF8.GetBytes(data));
        }
    }
}
