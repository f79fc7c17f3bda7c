using System.Collections.Generic;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.LTFBLL
{
    /// <summary>
    /// 联富通RestSharp请求
    /// </summary>
    public class LTFRestSharpHeleper
    {
        /// <summary>
        /// 参数以表单字段POST,返回应答正文;失败返回空串
        /// </summary>
        public static string RestSharp(string url, Dictionary<string, string> parameters)
        {
            return PayHttpHelper.RestSharpPost(url, parameters);
        }
    }
}
