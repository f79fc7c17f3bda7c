/*
 * Wraps the JQB gateway: bar-code payment (AUTO_BAR), QR cashier payment (QR_CASHIER), payment
 * query, refund and refund query. Each method builds a string dictionary, usually starting from
 * getCommRequst, and adds the fields for its operation. It signs the getParamSrc source string
 * plus "&key=" and remark1 with getSignMD5, adds sign last, posts the JSON and turns the reply
 * into one of the Return* classes. Bar-code pay and query call httpPostExtend and block on its
 * Result, while QR pay, refund and refund query call httpPost. Every exception is logged and turns
 * into null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text;


namespace DrasaRia.Pay.JQBBLL
{
   /// <summary>
   /// Every member is static. All calls share PostURL and read the JQB configuration from
   /// APICommonData.
   /// </summary>
   public class JQBPayBLL
    {
        /// <summary>
        /// Builds a new dictionary on each call, with reqTime taken at that moment, so each request
        /// is signed with its own timestamp.
        /// </summary>
        public static Dictionary<string, string> getCommRequst()
        {
            Dictionary<string, string> reqParams = new Dictionary<string, string>
            {
                {"mchNo",APICommonData.JQBConfig.mchId.Trim()},
                {"appId",APICommonData.JQBConfig.appid.Trim()},
                {"reqTime",JQBHelper.getTimespan().ToString()},
                {"version","1.0"},
                {"signType","MD5"},
            };
            return reqParams;

        }
        /// <summary>
        /// Bar-code payment: the customer's auth code travels inside channelExtra, not as a
        /// top-level field.
        /// </summary>
        public static ReturnJQBPayMaster JQBpay(PayMaster payMaster)
        {
            try
            {
                string reqUrl = string.Format("{0}/api/pay/unifiedOrder", PostURL);
                int fen =Convert.ToInt32(payMaster.PayAmt*100);
                // The common fields are copied into a new dictionary, so the indexer writes below
                // change only this request.
                Dictionary<string, string> param = new Dictionary<string, string>(getCommRequst());
                // The indexer sets or overwrites a key, while Add would throw ArgumentException if
                // the key already existed.
                param["mchOrderNo"] = payMaster.PayOrdNo;
                param["wayCode"] = "AUTO_BAR";
                // Yuan to fen by multiplying by 100 and rounding: 8.50 becomes 850.
                param["amount"]= fen.ToString();
                param["currency"] = "cny";
                // subject carries the store code, where JQBScanPay sends a fixed text.
                param["subject"] = payMaster.StoreCode;
                param["body"] = "购买商品";
                var channelExtrajo = new JObject
                {
                    ["authCode"] = payMaster.PayAuthNo.Trim()
                };
                // Formatting.None writes compact JSON such as {"authCode":"..."}. This exact text
                // is signed and sent, so the signature depends on the formatting.
                param["channelExtra"] = channelExtrajo.ToString(Formatting.None);
                // The secret key is appended after the sorted fields and is never placed in the
                // dictionary, so it is not serialised.
                string query = string.Format("{0}&key={1}", JQBHelper.getParamSrc(param), APICommonData.JQBConfig.remark1.Trim());
                param.Add("sign", JQBHelper.getSignMD5(query));

                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(json), PostURL));
                byte[] data = Encoding.UTF8.GetBytes(json);
                // Blocking on Result wraps any failure of the async call in AggregateException,
                // which the catch below still logs.
                string postResult = JQBHelper.httpPostExtend(reqUrl, data).Result;
                Log.SaveLogOnlinePay(string.Format("被扫支付返回参数:{0}", postResult));
                return new JsonFile<ReturnJQBPayMaster>().GetInstanceByStr(postResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// QR cashier payment: builds every field itself instead of calling getCommRequst and asks
        /// for a code URL through payDataType in channelExtra.
        /// </summary>
        public static ReturnJQBScanPayMaster JQBScanPay(PayMaster payMaster)
        {
            try
            {
                // The path is joined with "/" here, as in the other methods that put the slash in
                // the format string.
                string reqUrl = string.Format("{0}/{1}", PostURL, "api/pay/unifiedOrder");
                int fen = Convert.ToInt32(payMaster.PayAmt * 100);

                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("mchNo", APICommonData.JQBConfig.mchId.Trim());
                param.Add("appId", APICommonData.JQBConfig.appid.Trim());
                param.Add("mchOrderNo", payMaster.PayOrdNo);
                param.Add("wayCode", "QR_CASHIER");//支付渠道编码
                param.Add("amount", fen.ToString());
                param.Add("currency", "cny");
                param.Add("subject", "购买");
                param.Add("body", "购买商品");
                // reqTime is read here, so it is signed together with the rest in the same
                // request.
                param.Add("reqTime", JQBHelper.getTimespan().ToString());
                param.Add("version", "1.0");//版本固定为 1.0
                param.Add("signType", "MD5");//	签名类型固定为 MD5
                JObject channelExtrajo = new JObject();
                channelExtrajo.Add(new JProperty("payDataType", "codeUrl"));
                param.Add("channelExtra", channelExtrajo.ToString(Formatting.None));
                string query = string.Format("{0}&key={1}", JQBHelper.getParamSrc(param), APICommonData.JQBConfig.remark1.Trim());
                string sign = JQBHelper.getSignMD5(query);
                param.Add("sign", sign);

                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("进钱吧主扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(json), PostURL));
                byte[] data = Encoding.UTF8.GetBytes(json);
                // Uses the synchronous httpPost, not httpPostExtend.
                string postResult = JQBHelper.httpPost(reqUrl, data);
                Log.SaveLogOnlinePay(string.Format("进钱吧主扫支付返回参数:{0}", postResult));
                    new ReturnJQBScanPayMaster();
                JsonFile<ReturnJQBScanPayMaster> obj = new JsonFile<ReturnJQBScanPayMaster>();
                return obj.GetInstanceByStr(postResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("进钱吧主扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// The endpoint depends on payType: "YHFZF" uses /api/pay/query and any other value uses
        /// /api/pay/queryFastReaction. So payType "JQB" gives the first host with
        /// queryFastReaction, unless drasariaServiceNo overrides the host.
        /// </summary>
        public static ReturnJQBQueryMaster JQBquery(QueryPayMaster querypayMaster)
        {
           try
            {
                string  reqUrl = APICommonData.JQBConfig.payType == "YHFZF" ? string.Format("{0}/api/pay/query", PostURL) : string.Format("{0}/api/pay/queryFastReaction", PostURL);

                Dictionary<string, string> param = new Dictionary<string, string>(getCommRequst());
                // The order number is sent as given, without trimming, and becomes part of the
                // signed source.
                param["mchOrderNo"] = querypayMaster.PayOrder;
                string query = string.Format("{0}&key={1}", JQBHelper.getParamSrc(param), APICommonData.JQBConfig.remark1.Trim());
                param.Add("sign", JQBHelper.getSignMD5(query));
                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("查询请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string postResult = JQBHelper.httpPostExtend(reqUrl, data).Result;
                Log.SaveLogOnlinePay(string.Format("查询返回参数:{0}", postResult));
                return new JsonFile<ReturnJQBQueryMaster>().GetInstanceByStr(postResult);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Refund against the gateway's payOrderId, taken from ThirdOrderID. RefundOrderID is sent
        /// as the merchant's refund number.
        /// </summary>
        public static ReturnJQBQueryMaster JQBrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string reqUrl = string.Format("{0}/api/refund/refundOrder", PostURL);
                // The amount goes through decimal before scaling, so "3.2" becomes 320 fen.
                int fen = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                Dictionary<string, string> param =new Dictionary<string, string>();
                // The common fields contain none of the keys added below, so Add does not throw
                // here.
                param = getCommRequst();
                param.Add("payOrderId", refundApply.ThirdOrderID);
                param.Add("mchRefundNo", refundApply.RefundOrderID);
                param.Add("refundAmount", fen.ToString());
                param.Add("currency", "cny");//币种，目前只支持cny
                // refundReason is always the same fixed text, whatever the refund.
                param.Add("refundReason", "用户退货");//退款原因
                string query = string.Format("{0}&key={1}", JQBHelper.getParamSrc(param), APICommonData.JQBConfig.remark1.Trim());
                param.Add("sign", JQBHelper.getSignMD5(query));
                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("退款请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string postResult = JQBHelper.httpPost(reqUrl, data);
                Log.SaveLogOnlinePay(string.Format("退款返回参数:{0}", postResult));
                return new JsonFile<ReturnJQBQueryMaster>().GetInstanceByStr(postResult);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Looks a refund up by the merchant refund number alone. Like the refund call, its reply
        /// uses ReturnJQBQueryMaster.
        /// </summary>
        public static ReturnJQBQueryMaster JQBrefundquery(RefundApplyMaster refundApply)
        {
            try
            {
                string reqUrl = string.Format("{0}/api/refund/query", PostURL);
                Dictionary<string, string> param = new Dictionary<string, string>();
                param = getCommRequst();
                param.Add("mchRefundNo", refundApply.RefundOrderID);
                string query = string.Format("{0}&key={1}", JQBHelper.getParamSrc(param), APICommonData.JQBConfig.remark1.Trim());
                param.Add("sign", JQBHelper.getSignMD5(query));
                string json = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format("退款查询请求参数:{0}", DESHelper.AesEncrypt(json)));
                byte[] data = Encoding.UTF8.GetBytes(json);
                string postResult = JQBHelper.httpPost(reqUrl, data);
                Log.SaveLogOnlinePay(string.Format("退款查询返回参数:{0}", postResult));
                return new JsonFile<ReturnJQBQueryMaster>().GetInstanceByStr(postResult);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// A non-empty drasariaServiceNo overrides the host. Otherwise payType "JQB" picks one host
        /// and any other value picks the other. Paths are appended after a "/", so an override
        /// needs no trailing slash. The value is read once, when the type is initialised.
        /// </summary>
        public static string PostURL = APICommonData.JQBConfig.drasariaServiceNo!= "" && !string.IsNullOrEmpty(APICommonData.JQBConfig.drasariaServiceNo) ? APICommonData.JQBConfig.drasariaServiceNo.Trim() : APICommonData.JQBConfig.payType == "JQB" ? "https://pay.prod.6jqb.com" : "https://pay.hnmaster.cn";
        
    }

   
    /// <summary>
    /// Reply envelope for bar-code payment: code and msg at the top, with the order details in
    /// data.
    /// </summary>
    public class ReturnJQBPayMaster
    {
        public string code { set; get; }
        public string msg { set; get; }
        public JQBPayData data { set; get; }
    }
    /// <summary>
    /// orderState carries the payment state for a bar-code payment; errCode and errMsg carry the
    /// gateway's error details.
    /// </summary>
    public class JQBPayData
    {
        public string payOrderId { set; get; }
        public string orderState { set; get; }
        public string errCode { set; get; }
        public string errMsg { set; get; }
    }
    /// <summary>
    /// Shared reply envelope for query, refund and refund query.
    /// </summary>
    public class ReturnJQBQueryMaster
    {
        public string code { set; get; }
        public string msg { set; get; }
        public JQBQueyData data { set; get; }
    }
     /// <summary>
     /// Same shape as JQBPayData, except that the state field is named State.
     /// </summary>
     public class JQBQueyData
    {
        public string payOrderId { set; get; }
        public string State { set; get; }
        public string errCode { set; get; }
        public string errMsg { set; get; }
    }
    /// <summary>
    /// Reply envelope for QR cashier payment.
    /// </summary>
    public class ReturnJQBScanPayMaster
    {
        public string code { set; get; }
        public string msg { set; get; }
        public JQBScanPayData data { set; get; }
    }
    /// <summary>
    /// payData is the only field that differs from JQBPayData; it carries the data requested
    /// through channelExtra.
    /// </summary>
    public class JQBScanPayData
    {
        public string payOrderId { set; get; }
        public string payData { set; get; }
        public string errCode { set; get; }
        public string errMsg { set; get; }
    }
}
