/*
 * Wraps one SDK call: YbResponse copies each top-level JSON field into a YopRequest built with the
 * given keys, picks an endpoint and HTTP verb from the operation key, and returns the result as
 * text. On any exception it logs and returns a serialized YopResponse whose error code is FAIL, so
 * callers always get a string back.
 */
using System;
using Newtonsoft.Json;
using SDK.yop.client;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using SDK.error;

namespace DrasaRia.Pay.YBBLL
{
    /// <summary>
    /// 易宝
    /// </summary>
    public class YBPayHelper
    {
        /// <param name="paramJson">请求参数对象</param>
        /// <param name="appKey">易宝提供的应用密钥</param>
        /// <param name="private_key">易宝提供的应用RSA密钥</param>
        /// <param name="urlPath">请求URI地址</param>
        /// <param name="public_key">易宝提供的公钥</param> 
        /// <param name="post">请求方式</param>
        public static string YbResponse(string paramJson, string appKey, string private_key, string urlPath, string public_key, string post)
        {
            YopResponse response = new YopResponse();
            try
            {
                YopRequest request = new YopRequest(appKey, private_key, urlPath, public_key);
                // Only top-level properties are copied; nested values become their JSON text, and
                // JSON nulls become empty strings through JToken.ToString.
                JObject jsonMap = (JObject)JsonConvert.DeserializeObject(paramJson);

                foreach (var item in jsonMap)
                {
                    request.addParam(item.Key, item.Value.ToString());
                }
                string response1 = string.Empty;

                // pay, refund and openId are POSTs, and query is a GET; any other key, including
                // an empty one, takes the refund-query GET in the default branch.
                switch (post)
                {
                    case "pay":
                        response = YopRsaClient.postRsa("/rest/v1.0/aggpay/pay", request);
                        break;
                    case "query":
                        response = YopRsaClient.getRsa("/rest/v1.0/trade/order/query", request);
                        break;
                    case "refund":
                        response = YopRsaClient.postRsa("/rest/v1.0/trade/refund", request);
                        break;
                    case "openId":
                        response = YopRsaClient.postRsa("/rest/v1.0/aggpay/query-userid", request);
                        break;
                    default:
                        response = YopRsaClient.getRsa("/rest/v1.0/trade/refund/query", request);
                        break;
                }

                // A null result throws here and falls into the error path below.
                return response.result.ToString();

            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("易宝发起请求失败:{0}", e.ToString()));
                YopError rror = new YopError();
                rror.code = "FAIL";
                rror.message = "调用SDK异常";
                // Overwrites any error already on the response, which is either the empty one
                // created above or the one the SDK returned before the failure.
                response.error = rror;
            }
            return JsonConvert.SerializeObject(response);
        }
    }
}
