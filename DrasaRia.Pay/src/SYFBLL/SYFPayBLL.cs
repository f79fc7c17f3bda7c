/*
 * Sends four kinds of signed JSON requests to a remote payment service (scanned-code payment,
 * payment query, refund, refund query) and maps each reply onto the generic envelope types
 * declared here. Each method builds a string dictionary from APICommonData.SYFConfig values plus
 * fields of the caller's object, then signs it by MD5 over SYFPayHelper.getParamSrc output joined
 * with "&" and the trimmed signKey. It then adds sign_type and sign, serializes the dictionary,
 * posts it with SYFPayHelper.httpPostTask, logs the request and reply, and turns the reply text
 * into an envelope through JsonFile. The methods share only the static postUrl and the config, and
 * no call has to precede another. Any exception ends in a log line and a null return.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;

using DrasaRia.TLog;
using Newtonsoft.Json;
namespace DrasaRia.Pay.SYFBLL
{
    /// <summary>
    /// Reply envelope shared by every call here; T is the shape of the data member, which differs
    /// per endpoint.
    /// </summary>
    public class ReturnSYFPayMaster<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }
    /// <summary>
    /// Data shape used for both the payment reply and the refund reply, since SYFmicro_pay and
    /// SYFrefund both deserialize into it.
    /// </summary>
    public class ReturnSYFPayData
    {
        public string out_trade_no { get; set; }
        public string pay_result{ get; set; } 
        public string need_query { get; set; } 
    }
    public class ReturnSYFQueryData
    {
        public string out_trade_no { get; set; }
        public string trade_state{ get; set; } 
    }
    public class ReturnSYRefundQueryData
    {
        public string refund_status { get; set; }
    }
    /// <summary>
    /// Stateless apart from postUrl: every method reads SYFConfig at call time, so config changes
    /// apply to signing fields on the next call even though the base address stays fixed.
    /// </summary>
    public class SYFPayBLL
    {
        /// <summary>
        /// Read once when the class is first used; later changes to SYFConfig do not move the base
        /// address. The config field holding the address is drasariaServiceNo, trimmed; when it is
        /// empty the fixed host is used.
        /// </summary>
        public static string postUrl = (APICommonData.SYFConfig != null && !string.IsNullOrEmpty(APICommonData.SYFConfig.drasariaServiceNo)) ? APICommonData.SYFConfig.drasariaServiceNo.Trim() : "https://api.shuyifu.com";
  
        public static ReturnSYFPayMaster<ReturnSYFPayData> SYFmicro_pay(PayMaster payMaster)
        {
            try
            {
                string APIUrl = string.Format("{0}{1}", postUrl, "/api/thrid/pay/trade");
                // Dictionary.Add throws on a repeated key; such a throw lands in the catch below
                // and the method returns null.
                Dictionary<String, String> parameters = new Dictionary<string, string>();

                #region step1:将参数赋值到参数字典
                parameters.Add("channel_id", APICommonData.SYFConfig.appid);
                parameters.Add("mch_id", APICommonData.SYFConfig.mchId);
                parameters.Add("out_trade_no", (payMaster.PayOrdNo));
                parameters.Add("auth_code", (payMaster.PayAuthNo)); 
                parameters.Add("device_info", APICommonData.SYFConfig.sysServiceProviderId);
                // term_info is added only when the token is non-empty, so it appears in the signed
                // string only in that case.
                if (!string.IsNullOrEmpty(APICommonData.SYFConfig.payStoreAuthToken))
                {
                    parameters.Add("term_info",APICommonData.SYFConfig.payStoreAuthToken);
                }
                // The amount is sent in hundredths as an integer: 12.34 becomes 1234.
                // Convert.ToInt32 rounds to the nearest integer with ties to even, and a value
                // past the int range throws, which is caught and returns null.
                int amt = Convert.ToInt32((payMaster.PayAmt) * 100);
                parameters.Add("total_fee", amt.ToString()); 
                // Body is the store code and device number joined by an underscore, e.g. "S01" and
                // "D7" give "S01_D7".
                parameters.Add("body", payMaster.StoreCode+"_"+payMaster.DeviceNo);
                parameters.Add("mch_create_ip", (payMaster.PayIP)); 
                // A fixed notify address is sent with every payment and is part of the signed
                // string.
                parameters.Add("notify_url", "http://wap.tenpay.com/tenpay.asp"); 
                parameters.Add("pay_type", (payMaster.PayChannel)); 
                parameters.Add("trade_type", "2"); //1-公众号（传openid）2-刷卡 (传 auth_code)

                #endregion

                #region step3:对已赋值的字段进行组串，并进行MD5加密


                // The sign is computed before sign_type and sign are added, so those two fields
                // are left out of the signed string; adding them first would change the hash. A
                // null signKey throws here and the call returns null.
                string key = SYFPayHelper.MD5Encrypt(SYFPayHelper.getParamSrc((parameters)) + "&" + APICommonData.SYFConfig.signKey.Trim());
                parameters.Add("sign_type", "MD5");
                parameters.Add("sign", key);
                #endregion
                #region step4:发送参数到支付接口
                var postjson = JsonConvert.SerializeObject(parameters);
                // Only an AES-encrypted copy of the request JSON is logged, while the reply below
                // is logged as received.
                Log.SaveLogOnlinePay(string.Format("调数亿付被扫支付请求参数:{0},请求订单号:{1},请求地址:{2}", DESHelper.AesEncrypt(postjson), payMaster.PayOrdNo, postUrl));
                string rs = SYFPayHelper.httpPostTask(APIUrl, postjson, key, APICommonData.SYFConfig.appid);
                Log.SaveLogOnlinePay(string.Format("调数亿付被扫支付接口返回参数:{0}", rs));
                #endregion
                JsonFile<ReturnSYFPayMaster<ReturnSYFPayData>> jf = new JsonFile<ReturnSYFPayMaster<ReturnSYFPayData>>();
                // Returns what JsonFile builds from the reply text; callers read code, msg and
                // data from it to decide the outcome.
                return jf.GetInstanceByStr(rs);
            }
            catch (Exception ex)
            {
                // Any failure in building, signing, posting or parsing ends here, so a null result
                // must be handled apart from an error code inside the envelope.
                Log.SaveLogOnlinePay(string.Format("调数亿付被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Same build, sign and post steps as SYFmicro_pay but with only the order number, so the
        /// signed string holds three fields.
        /// </summary>
        public static ReturnSYFPayMaster<ReturnSYFQueryData> SYFquery(QueryPayMaster queryPayMaster)
        {
            try
            {

                string APIUrl = string.Format("{0}{1}", postUrl, "/api/thrid/pay/queryPayRecord");
                Dictionary<String, String> parameters = new Dictionary<string, string>();


                #region step1:将参数赋值到参数字典
                parameters.Add("channel_id", APICommonData.SYFConfig.appid);
                parameters.Add("mch_id", APICommonData.SYFConfig.mchId);
                parameters.Add("out_trade_no", queryPayMaster.PayOrder);
                #endregion

                #region step3:对已赋值的字段进行组串，并进行MD5加密


                // Signed the same way as the payment request: the fields present so far, then "&"
                // and the trimmed signKey.
                string key = SYFPayHelper.MD5Encrypt(SYFPayHelper.getParamSrc((parameters)) + "&" + APICommonData.SYFConfig.signKey.Trim());
                parameters.Add("sign_type", "MD5");
                parameters.Add("sign", key);
                #endregion
                #region step4:发送参数到支付接口
                var postjson = JsonConvert.SerializeObject(parameters);
                Log.SaveLogOnlinePay(string.Format("调数亿付订单查询请求参数:{0},请求订单号:{1}", DESHelper.AesEncrypt(postjson),queryPayMaster.PayOrder));
                string rs = SYFPayHelper.httpPostTask(APIUrl, postjson,key, APICommonData.SYFConfig.appid);
                Log.SaveLogOnlinePay(string.Format("调数亿付订单查询接口返回参数:{0}", rs));
                #endregion
                JsonFile<ReturnSYFPayMaster<ReturnSYFQueryData>> jf = new JsonFile<ReturnSYFPayMaster<ReturnSYFQueryData>>();
                return jf.GetInstanceByStr(rs);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调数亿付订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// The refund names the order through ThirdOrderID and the refund through RefundOrderID,
        /// and its reply is read into the same data shape as a payment.
        /// </summary>
        public static ReturnSYFPayMaster<ReturnSYFPayData> SYFrefund(RefundApplyMaster refundApply)
        {
            try
            {

                string APIUrl = string.Format("{0}{1}", postUrl, "/api/thrid/pay/orderRefund");
                Dictionary<String, String> parameters = new Dictionary<string, string>();


                #region step1:将参数赋值到参数字典
                parameters.Add("channel_id", APICommonData.SYFConfig.appid);
                parameters.Add("mch_id", APICommonData.SYFConfig.mchId);
                parameters.Add("out_trade_no", refundApply.ThirdOrderID);
                parameters.Add("out_refund_no", (refundApply.RefundOrderID));
                // RefundAmt passes through Convert.ToDecimal before scaling, so 5.5 becomes 550. A
                // value that cannot convert throws and the method returns null.
                int amt = Convert.ToInt32((Convert.ToDecimal(refundApply.RefundAmt)) * 100);
                parameters.Add("refund_fee", amt.ToString());
                parameters.Add("mch_create_ip", refundApply.PayIP); 
                #endregion

                #region step3:对已赋值的字段进行组串，并进行MD5加密

                string key = SYFPayHelper.MD5Encrypt(SYFPayHelper.getParamSrc((parameters)) + "&" + APICommonData.SYFConfig.signKey.Trim());
                parameters.Add("sign_type", "MD5");
                parameters.Add("sign", key);
                #endregion
                #region step4:发送参数到支付接口
                var postjson = JsonConvert.SerializeObject(parameters);
                Log.SaveLogOnlinePay(string.Format("调数亿付申请退款请求参数:{0},请求订单号:{1}", DESHelper.AesEncrypt(postjson),refundApply.RefundOrderID));
                string rs = SYFPayHelper.httpPostTask(APIUrl, postjson, key, APICommonData.SYFConfig.appid);
                Log.SaveLogOnlinePay(string.Format("调数亿付申请退款返回参数:{0}", rs));
                #endregion
                JsonFile<ReturnSYFPayMaster<ReturnSYFPayData>> jf = new JsonFile<ReturnSYFPayMaster<ReturnSYFPayData>>();
                return jf.GetInstanceByStr(rs);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调数亿付申请退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Looks a refund up by out_refund_no alone, so the RefundOrderID here must be the one sent
        /// to SYFrefund.
        /// </summary>
        public static ReturnSYFPayMaster<ReturnSYRefundQueryData> SYFrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {

                string APIUrl = string.Format("{0}{1}", postUrl, "/api/thrid/pay/queryRefundRecord");
                Dictionary<String, String> parameters = new Dictionary<string, string>();

                #region step1:将参数赋值到参数字典
                parameters.Add("channel_id", APICommonData.SYFConfig.appid);
                parameters.Add("mch_id", APICommonData.SYFConfig.mchId);
                parameters.Add("out_refund_no", refundApply.RefundOrderID);
                #endregion

                #region step3:对已赋值的字段进行组串，并进行MD5加密
                string key = SYFPayHelper.MD5Encrypt(SYFPayHelper.getParamSrc((parameters)) + "&" + APICommonData.SYFConfig.signKey.Trim());
                parameters.Add("sign_type", "MD5");
                parameters.Add("sign", key);
                #endregion
                #region step4:发送参数到支付接口
                var postjson = JsonConvert.SerializeObject(parameters);
                // Unlike the other three calls, this log line carries no order number, only the
                // encrypted request.
                Log.SaveLogOnlinePay(string.Format("调数亿付退款查询请求参数:{0}", DESHelper.AesEncrypt(postjson)));
                string rs = SYFPayHelper.httpPostTask(APIUrl, postjson, key, APICommonData.SYFConfig.appid);
                Log.SaveLogOnlinePay(string.Format("调数亿付退款查询返回参数:{0}", rs));
                #endregion
                JsonFile<ReturnSYFPayMaster<ReturnSYRefundQueryData>> jf = new JsonFile<ReturnSYFPayMaster<ReturnSYRefundQueryData>>();
                return jf.GetInstanceByStr(rs);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调数亿付退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
    /// <summary>
    /// String constants for comparing reply fields, which are all strings; SYFresult0 and SYFstate0
    /// hold the same value, so either compares the same.
    /// </summary>
    public class SYFCode
    {
        public static readonly string SYFCode0000 = "0000";

        public static readonly string SYFresult0 = "0";

        public static readonly string SYFstate0 = "0";
        public static readonly string SYFstate1 = "1";
    }
}
