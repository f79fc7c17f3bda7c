/*
 * Posts a JSON body through KSPayHelper.httpPostExtend and blocks on its Result, so the calling
 * thread waits for the reply.
 */
using DrasaRia.Pay.KSBLL;

namespace DrasaRia.Pay.MTBLL
{
    /// <summary>
    /// 美团券请求(经云交换服务,与快手核券同一服务)
    /// </summary>
    public class MTPayHelper
    {
        /// <summary>
        /// POST JSON报文,返回应答串;失败返回null
        /// </summary>
        public static string httpPost(string url, byte[] data)
        {
            return KSPayHelper.httpPostExtend(url, data).Result;
        }
    }
}
