/*
 * Sends requests to a consumption-machine service and turns its JSON replies into the model
 * classes. XKXFJSubmitAmout sends an amount, order number and device id as a GET query string on
 * port 8080. XKXFJGetFlowInfo POSTs an MD5-signed order query to port 5003. Both methods log the
 * request and the raw reply, and on any exception they log it and return null.
 */
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.XKXFJBLL
{
    public class XKXFJPayBLL
    {

        public static string key = "YOUR_SIGN_KEY";

        /// <summary>
        /// This is read once, when the class is initialized, so later changes to XKXFJConfig have
        /// no effect. If the config is null the host is empty.
        /// </summary>
        public static string PostUrl = API.APICommonData.XKXFJConfig != null ? API.APICommonData.XKXFJConfig.signKey : string.Empty;

        public static string PostQueryUrl = API.APICommonData.XKXFJConfig != null ? API.APICommonData.XKXFJConfig.remark1 : string.Empty;
        
        /// <summary>
        /// 鑫考消费机创建
        /// </summary>        
        /// <param name="PayAmt">支付中金额</param>
        /// <param name="PayOrdNo">支付中订单号</param> 
        /// <returns></returns>
        public static ReturnXKXFJPayMaster XKXFJSubmitAmout(string PayAmt, string PayOrdNo,string deviceId)
        {
            try
            {
                // The values go into the URL as given, for example
                // amount=1.00&orderId=A1&deviceId=7.
                string url = string.Format("http://{0}:8080/leshun/submitAmount?amount={1}&orderId={2}&deviceId={3}", PostUrl, PayAmt, PayOrdNo, deviceId);
                Log.SaveLogOnlinePay(string.Format("鑫考消费机支付请求参数:{0}", url));
                string retStr = XKXFJPayHelper.httpRequestExtend(url);

                Log.SaveLogOnlinePay(string.Format("鑫考消费机支付返回参数:{0}", retStr));
                return new JsonFile<ReturnXKXFJPayMaster>().GetInstanceByStr(retStr);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("鑫考消费机支付失败,错误码:{0}", e.ToString()));
                // A null return means the request or parsing failed, which is different from a
                // parsed reply.
                return null;
            }
        }

        /// <summary>
        /// 鑫考消费机订单查询
        /// </summary>        
        /// <param name="PayOrdNo">支付中订单号</param>
        /// <param name="strQueryDate">订单查询日期年月日(20170510)</param> 
        /// <returns></returns>
        public static XKXFJReturnQueryMaster XKXFJGetFlowInfo(string PayOrdNo, string strQueryDate)
        {
            try
            {
                string url = string.Format("http://{0}:5003/ThridPart/GetFlowInfo", PostQueryUrl);
                Dictionary<string, string> param = new Dictionary<string, string>();
                param["orderNo"] = PayOrdNo;
                param["st"] = strQueryDate;
                // st and et both take strQueryDate, so the query covers that one day, for example
                // 20170510.
                param["et"] = strQueryDate;
                // key is put in front of the parameter source before hashing. sign is added only
                // after this, so it is not part of its own input.
                string strRealSrc = string.Format("{0}{1}", key, XKXFJPayHelper.getParamSrc(param));
                string sign = XKXFJPayHelper.MD5Encrypt(strRealSrc);
                param.Add("sign", sign);
                Log.SaveLogOnlinePay(string.Format("鑫考消费机订单查询请求参数:{0},请求URL:{1}", JsonConvert.SerializeObject(param), url));
                string retStr = XKXFJPayHelper.HttpPost(url, param);

                Log.SaveLogOnlinePay(string.Format("鑫考消费机订单查询返回参数:{0}", retStr));
                return new JsonFile<XKXFJReturnQueryMaster>().GetInstanceByStr(retStr);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("鑫考消费机订单查询失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

    }
}
