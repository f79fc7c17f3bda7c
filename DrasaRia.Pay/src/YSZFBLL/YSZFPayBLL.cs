/*
 * Builds, signs and sends requests to the payment gateway for barcode payment, trade query, WeChat
 * openid lookup, refund and refund query, and parses each JSON reply. Every call follows the same
 * path: fill an operation-specific request object, turn it into a parameter string with
 * YSZFHelper.getParamSrc, sign that with the key in APICommonData.YSZFConfig.remark2, wrap payload
 * and signature in a common envelope via SameParmer or SameTParmer, then POST the UTF-8 JSON with
 * YSZFHelper.httpPost. Payment, query and openid calls use port 8443 and put the payload under
 * data; refund calls use port 6111 and put it under bizData. Each method logs request and reply,
 * and any exception is logged and turned into a null return, so callers must check for null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Text;

namespace DrasaRia.Pay.YSZFBLL
{
    public class YSZFPayBLL
    {
        /// <summary>
        /// Base address for all five calls; each method appends its own port and path, such as port
        /// 8443 with /standard/scanPay.
        /// </summary>
        public static string strURL = "https://platform.eycard.cn";
        /// <summary>
        /// Computed once when the class is first used: the config's payStoreAuthToken if the config
        /// exists and the token is non-empty, otherwise "1". As a static field initializer it does
        /// not pick up a config loaded or changed later; it is sent as patnerSettleFlag on barcode
        /// payments.
        /// </summary>
        public static string strSettleFlag =(APICommonData.YSZFConfig != null && !string.IsNullOrEmpty(APICommonData.YSZFConfig.payStoreAuthToken)) ? APICommonData.YSZFConfig.payStoreAuthToken : "1";
        #region 易生通用
        /// <summary>
        /// Wraps an already-signed payload in the envelope whose payload property is named data,
        /// fixing signType to RSA2. Callers pass mchId as orgMercode, sysServiceProviderId as
        /// orgTermno and appid as orgId in that argument order, so swapped arguments silently land
        /// in the wrong envelope fields.
        /// </summary>
        public static YSZFRequertZiMaster<T> SameParmer<T>(T requestT,string orgMercode, string orgTermno, string orgId, string sign,string orgTrace)
        {
            return new YSZFRequertZiMaster<T>
            {
                orgId = orgId,
                orgMercode = orgMercode,
                orgTermno = orgTermno,
                signType = "RSA2",
                data = requestT,
                sign = sign,
                orgTrace = orgTrace
            };
        }
        #endregion

        /// <summary>
        /// 易生付款码支付
        /// </summary>
        /// <param name="payMaster">支付信息</param>
        /// <returns></returns>
        public static ReturnYSZFPayMaster<ReturnYSZFPayData> YSZFscanPay(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}:8443/standard/scanPay", strURL);
                // Example: 12.34 * 100 gives 1234. Convert.ToInt32 rounds any leftover fraction to
                // the nearest integer (ties to even) and throws OverflowException beyond int
                // range, which the catch turns into null.
                int payAmt = Convert.ToInt32(payMaster.PayAmt * 100);//交易金额（单位是分） 

                // String concatenation treats a null part as empty, so orderInfo is never null
                // even if a store field is missing.
                YSZFRequertZFMaster ySZFRequert = new YSZFRequertZFMaster
                {
                    authCode = payMaster.PayAuthNo,//授权码（扫一扫支付）
                    tradeAmt = payAmt.ToString(),
                    orderInfo = payMaster.StoreName + payMaster.StoreCode + payMaster.DeviceNo,//订单描述
                    patnerSettleFlag = strSettleFlag //分账标识
                };

                // The signature covers only the inner request fields, not the envelope; it must be
                // computed before the envelope is built because the envelope carries it in sign.
                string src = YSZFHelper.getParamSrc(YSZFHelper.ConvertObjectToDictionary<YSZFRequertZFMaster>(ySZFRequert));// 生成签名src
                // A null YSZFConfig throws here at the first config access and ends in the null
                // return.
                string newSign = YSZFHelper.Sign(src, APICommonData.YSZFConfig.remark2, "UTF-8");//签名
                YSZFRequertZiMaster<YSZFRequertZFMaster> requestJson = new YSZFRequertZiMaster<YSZFRequertZFMaster>();
                // The payment's orgTrace is payMaster.PayOrdNo, unlike the two query calls, which
                // generate a fresh trace.
                string jsonstr = JsonConvert.SerializeObject(SameParmer<YSZFRequertZFMaster>(ySZFRequert, APICommonData.YSZFConfig.mchId, APICommonData.YSZFConfig.sysServiceProviderId,
                    APICommonData.YSZFConfig.appid, newSign, payMaster.PayOrdNo));

                // Only the request JSON is passed through DESHelper.AesEncrypt before logging; the
                // reply in the next log call is written as received.
                Log.SaveLogOnlinePay(string.Format("易生支付付款码支付接口请求参数:{0},请求地址:{1}",DESHelper.AesEncrypt(jsonstr), url));
                byte[] data = Encoding.UTF8.GetBytes(jsonstr);
                // The raw reply is logged and handed to JsonFile.GetInstanceByStr, whose result is
                // returned unchanged; reading code and trade_status is left to the caller.
                string responseResult = YSZFHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("易生支付付款码支付接口返回参数:{0}", responseResult));
                JsonFile<ReturnYSZFPayMaster<ReturnYSZFPayData>> JsonFileVm = new JsonFile<ReturnYSZFPayMaster<ReturnYSZFPayData>>();
                ReturnYSZFPayMaster<ReturnYSZFPayData> returnJson = new ReturnYSZFPayMaster<ReturnYSZFPayData>();
                returnJson = JsonFileVm.GetInstanceByStr(responseResult);
                return returnJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("易生支付付款码支付失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }

        /// <summary>
        /// 易生交易单笔查询
        /// </summary>
        /// <returns></returns>
        public static ReturnYSZFPayMaster<ReturnYSZFPayData> YSZFtradeQuery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string url = string.Format("{0}:8443/standard/tradeQuery", strURL);

                // The order to look up goes in oriOrgTrace as queryPayMaster.PayOrder; the query
                // request itself gets a new id from Common.Utils.GuidToStringID as its own
                // orgTrace, so each query has a distinct trace.
                YSZFRequertCXMaster ySZFRequert = new YSZFRequertCXMaster
                {
                    oriOrgTrace = queryPayMaster.PayOrder
                };

                string src = YSZFHelper.getParamSrc(YSZFHelper.ConvertObjectToDictionary<YSZFRequertCXMaster>(ySZFRequert));// 生成签名src
                string newSign = YSZFHelper.Sign(src, APICommonData.YSZFConfig.remark2, "UTF-8");//签名
                YSZFRequertZiMaster<YSZFRequertCXMaster> requestJson = new YSZFRequertZiMaster<YSZFRequertCXMaster>();

                string jsonstr = JsonConvert.SerializeObject(SameParmer<YSZFRequertCXMaster>(ySZFRequert, APICommonData.YSZFConfig.mchId, APICommonData.YSZFConfig.sysServiceProviderId,
                    APICommonData.YSZFConfig.appid, newSign, Common.Utils.GuidToStringID()));

                Log.SaveLogOnlinePay(string.Format("易生支付交易单笔查询接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonstr), url));
                byte[] data = Encoding.UTF8.GetBytes(jsonstr);
                string responseResult= YSZFHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("易生支付交易单笔查询接口返回参数:{0}", responseResult));
                // Query replies reuse the payment reply type
                // ReturnYSZFPayMaster<ReturnYSZFPayData>, so callers read payment and query
                // results through the same fields.
                JsonFile<ReturnYSZFPayMaster<ReturnYSZFPayData>> JsonFileVm = new JsonFile<ReturnYSZFPayMaster<ReturnYSZFPayData>>();
                ReturnYSZFPayMaster<ReturnYSZFPayData> returnJson = new ReturnYSZFPayMaster<ReturnYSZFPayData>();
                returnJson = JsonFileVm.GetInstanceByStr(responseResult);
                return returnJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("易生支付交易单笔查询失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }

        /// <summary>
        /// 易生获取微信openid(公共号)
        /// </summary>
        /// <returns></returns>
        public static ReturnYSZFPayMaster<ReturnYSZFOpenidMaster> YSZFgetOpenid(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}:8443/standard/getOpenId", strURL);

                // wxSubAppid is read from YSZFConfig.remark6 on every call, so config changes
                // apply here, unlike strSettleFlag.
                YSZFOpenIdMaster ySZFRequert = new YSZFOpenIdMaster
                {
                    authCode = payMaster.PayAuthNo,
                    wxSubAppid= APICommonData.YSZFConfig.remark6
                };

                string src = YSZFHelper.getParamSrc(YSZFHelper.ConvertObjectToDictionary<YSZFOpenIdMaster>(ySZFRequert));// 生成签名src
                string newSign = YSZFHelper.Sign(src, APICommonData.YSZFConfig.remark2, "UTF-8");//签名
                YSZFRequertZiMaster<YSZFOpenIdMaster> requestJson = new YSZFRequertZiMaster<YSZFOpenIdMaster>();

                // Like YSZFscanPay it uses PayOrdNo as orgTrace, so an openid lookup and a payment
                // for the same order send the same trace.
                string jsonstr = JsonConvert.SerializeObject(SameParmer<YSZFOpenIdMaster>(ySZFRequert, APICommonData.YSZFConfig.mchId, APICommonData.YSZFConfig.sysServiceProviderId,
                    APICommonData.YSZFConfig.appid, newSign, payMaster.PayOrdNo));

                Log.SaveLogOnlinePay(string.Format("易生支付获取微信openid接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonstr), url));
                byte[] data = Encoding.UTF8.GetBytes(jsonstr);
                string responseResult = YSZFHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("易生支付获取微信openid接口返回参数:{0}", responseResult));
                JsonFile<ReturnYSZFPayMaster<ReturnYSZFOpenidMaster>> JsonFileVm = new JsonFile<ReturnYSZFPayMaster<ReturnYSZFOpenidMaster>>();
                ReturnYSZFPayMaster<ReturnYSZFOpenidMaster> returnJson = new ReturnYSZFPayMaster<ReturnYSZFOpenidMaster>();
                returnJson = JsonFileVm.GetInstanceByStr(responseResult);
                return returnJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("易生支付获取微信openid失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }
        /// <summary>
        /// Same envelope as SameParmer, but the payload is serialized under bizData; both refund
        /// calls use this one.
        /// </summary>
        public static YSZFRequertTZiMaster<T> SameTParmer<T>(T requestT, string orgMercode, string orgTermno, string orgId, string sign, string orgTrace)
        {
            return new YSZFRequertTZiMaster<T>
            {
                orgId = orgId,
                orgMercode = orgMercode,
                orgTermno = orgTermno,
                signType = "RSA2",
                bizData = requestT,
                sign = sign,
                orgTrace = orgTrace
            };
        }
        /// <summary>
        /// 易生实时退款
        /// </summary>
        /// <returns></returns>
        public static ReturnYSZFRefundMaster<ReturnYSZFRefundData> YSZFmposrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}:6111/ledger/mposrefund", strURL);

                // Example: a refund of 5.5 becomes 550 after Convert.ToDecimal and * 100;
                // conversion or overflow errors are caught and return null.
                int payAmt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);//交易金额（单位是分） 
                // The refund points at the original payment through ThirdOrderID in oriOutTrace,
                // while the refund's own trace is RefundOrderID, passed as orgTrace below.
                YSZFRequertRefundMaster ySZFRequert = new YSZFRequertRefundMaster
                {
                    oriOutTrace = refundApply.ThirdOrderID,
                    transAmt = payAmt.ToString()
                };

                string src = YSZFHelper.getParamSrc(YSZFHelper.ConvertObjectToDictionary<YSZFRequertRefundMaster>(ySZFRequert));// 生成签名src
                string newSign = YSZFHelper.Sign(src, APICommonData.YSZFConfig.remark2, "UTF-8");//签名
                YSZFRequertTZiMaster<YSZFRequertRefundMaster> requestJson = new YSZFRequertTZiMaster<YSZFRequertRefundMaster>();

                string jsonstr = JsonConvert.SerializeObject(SameTParmer<YSZFRequertRefundMaster>(ySZFRequert, APICommonData.YSZFConfig.mchId, APICommonData.YSZFConfig.sysServiceProviderId,
                    APICommonData.YSZFConfig.appid, newSign, refundApply.RefundOrderID));

                Log.SaveLogOnlinePay(string.Format("易生支付实时退款接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonstr), url));
                byte[] data = Encoding.UTF8.GetBytes(jsonstr);
                string responseResult = YSZFHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("易生支付实时退款接口返回参数:{0}", responseResult));
                JsonFile<ReturnYSZFRefundMaster<ReturnYSZFRefundData>> JsonFileVm = new JsonFile<ReturnYSZFRefundMaster<ReturnYSZFRefundData>>();
                ReturnYSZFRefundMaster<ReturnYSZFRefundData> returnJson = new ReturnYSZFRefundMaster<ReturnYSZFRefundData>();
                returnJson = JsonFileVm.GetInstanceByStr(responseResult);
                return returnJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("易生支付实时退款失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }
        /// <summary>
        /// 易生退款查询
        /// </summary>
        /// <returns></returns>
        public static ReturnYSZFRefundMaster<ReturnYSZFRefundData> YSZFmposfindrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}:6111/ledger/mposfindrefund", strURL);

                // The refund query looks up RefundOrderID, the same value YSZFmposrefund sends as
                // orgTrace, so both calls must get the same refund id; the query's own trace is a
                // new id from Common.Utils.GuidToStringID.
                YSZFRequertRefundQueryMaster ySZFRequert = new YSZFRequertRefundQueryMaster
                {
                    oriOrgTrace = refundApply.RefundOrderID
                };

                string src = YSZFHelper.getParamSrc(YSZFHelper.ConvertObjectToDictionary<YSZFRequertRefundQueryMaster>(ySZFRequert));// 生成签名src
                string newSign = YSZFHelper.Sign(src, APICommonData.YSZFConfig.remark2, "UTF-8");//签名
                YSZFRequertTZiMaster<YSZFRequertRefundQueryMaster> requestJson = new YSZFRequertTZiMaster<YSZFRequertRefundQueryMaster>();

                string jsonstr = JsonConvert.SerializeObject(SameTParmer<YSZFRequertRefundQueryMaster>(ySZFRequert, APICommonData.YSZFConfig.mchId, APICommonData.YSZFConfig.sysServiceProviderId,
                    APICommonData.YSZFConfig.appid, newSign, Common.Utils.GuidToStringID()));

                Log.SaveLogOnlinePay(string.Format("易生支付退款查询接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonstr), url));
                byte[] data = Encoding.UTF8.GetBytes(jsonstr);
                string responseResult = YSZFHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("易生支付退款查询接口返回参数:{0}", responseResult));
                // Refund queries parse into the same reply type as the refund itself.
                JsonFile<ReturnYSZFRefundMaster<ReturnYSZFRefundData>> JsonFileVm = new JsonFile<ReturnYSZFRefundMaster<ReturnYSZFRefundData>>();
                ReturnYSZFRefundMaster<ReturnYSZFRefundData> returnJson = new ReturnYSZFRefundMaster<ReturnYSZFRefundData>();
                returnJson = JsonFileVm.GetInstanceByStr(responseResult);
                return returnJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("易生支付退款查询失败,错误描述:{0}", ex.ToString()));

                return null;
            }
        }
    }
    #region 易生通用
    /// <summary>
    /// Envelope for the port-8443 calls: the common fields plus the payload serialized under the
    /// JSON name data.
    /// </summary>
    public class YSZFRequertZiMaster<T> : YSZFRequestCommMaster<T>
    {
        public T data { get; set; }
    }
    /// <summary>
    /// Envelope for the port-6111 refund calls, identical except that the payload's JSON name is
    /// bizData.
    /// </summary>
    public class YSZFRequertTZiMaster<T> : YSZFRequestCommMaster<T>
    {
        public T bizData { get; set; }
    }

    /// <summary>
    /// Fields shared by both envelopes; none of them enters the signature, which is computed from
    /// the payload alone.
    /// </summary>
    public class YSZFRequestCommMaster<T>
    {

        /// <summary>
        /// 机构号
        /// </summary>
        public string orgId { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        public string orgMercode { get; set; }
        /// <summary>
        /// 终端号
        /// </summary>
        public string orgTermno { get; set; }
        /// <summary>
        /// 签名方式
        /// </summary>
        public string signType { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// 请求流水号
        /// </summary>
        public string orgTrace { get; set; }
    }
    #endregion
    #region 易生动态扫码支付请求参数/结果
    /// <summary>
    /// tradeAmt holds the integer amount in fen as text, such as "1234"; all four fields go into
    /// the signed parameter string.
    /// </summary>
    public class YSZFRequertZFMaster
    {
        public string authCode { get; set; }
        public string tradeAmt { get; set; }
        public string orderInfo { get; set; }
        /// <summary>
        /// 分账标识
        /// </summary>
        public string patnerSettleFlag { get; set; }
    }
    #endregion
    #region 易生查询请求参数/结果
    public class YSZFRequertCXMaster
    {
        public string oriOrgTrace { get; set; }
    }
    #endregion
    #region 易生退款请求参数
    /// <summary>
    /// transAmt holds the refund in fen as text, produced by the same multiply-by-100 conversion as
    /// the payment amount.
    /// </summary>
    public class YSZFRequertRefundMaster
    {
        /// <summary>
        /// 原始请求流水号
        /// </summary>
        public string oriOutTrace { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public string transAmt { get; set; }
    }
    /// <summary>
    /// 机构请求获取微信/ 支付宝openid
    /// </summary>
    public class YSZFOpenIdMaster
    {
        /// <summary>
        /// 授权码（付款码内容）
        /// </summary>
        public string authCode { get; set; }
        /// <summary>
        /// 送微信子公众号ID
        /// </summary>
        public string wxSubAppid { get; set; }
    }
    /// <summary>
    /// 退款查询
    /// </summary>
    public class YSZFRequertRefundQueryMaster
    {
        /// <summary>
        /// 原始请求的流水号
        /// </summary>
        public string oriOrgTrace { get; set; }
    }
        #endregion
    }
