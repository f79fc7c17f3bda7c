using System;
using System.Collections.Generic;
using DrasaRia.TLog;
using RestSharp;

namespace DrasaRia.Pay.LTFBLL
{
    /// <summary>
    /// 联富通RestSharp请求
    /// </summary>
    public class LTFRestSharpHeleper
    {
        /// <summary>
        /// 参数以表单字段POST,返回应答正文;失败记日志并返回空串
        /// </summary>
        public static string RestSharp(string url, Dictionary<string, string> parameters)
        {
            try
            {
                var client = new RestClient(url);
                client.Timeout = 50000;
                var request = new RestRequest(Method.POST);
                foreach (var item in parameters)
                {
                    request.AddParameter(item.Key, item.Value);
                }
                return client.Execute(request).Content;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"联富通RestSharp请求失败,错误信息:{ex.ToString()}");
                return string.Empty;
            }
        }
    }
}
