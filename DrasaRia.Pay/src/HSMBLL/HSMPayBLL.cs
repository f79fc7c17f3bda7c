/*
 * Calls the HSM gateway for passive-scan payment, payment status query, refund and refund query,
 * posting JSON and parsing each reply into an HSMPayMaster result. Each method builds its own
 * parameter map and gets a signing string from FHBPayHelper.getParamSrc. It then gets a signature
 * from FHBPayHelper.Sign with the configured key and passes that signature and partnerCode to
 * FHBPayHelper.httpPost alongside the body, without adding them to the map. The static partnerCode
 * and PostUrl are read from HSMConfig when the class is first used, and exceptions are logged and
 * returned as null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.FHBBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;


namespace DrasaRia.Pay.HSMBLL
{
    public class HSMPayBLL
    {
        /// <summary>
        /// This initializer reads HSMConfig without a null check, so the configuration must be
        /// loaded before the class is first used; otherwise type initialization fails for every
        /// method. Field initializers run in textual order, so this read happens before the
        /// null-checked PostUrl below.
        /// </summary>
        public static string partnerCode = APICommonData.HSMConfig.appid.Trim();//商户号
        /// <summary>
        /// Uses drasariaServiceNo as the base URL when it is set; otherwise it falls back to the
        /// built-in host. Endpoint paths are appended straight after it, so any configured value
        /// must not end with a slash.
        /// </summary>
        public static string PostUrl = (APICommonData.HSMConfig != null && !string.IsNullOrEmpty(APICommonData.HSMConfig.drasariaServiceNo)
                                     ? APICommonData.HSMConfig.drasariaServiceNo.Trim() : "https://cloud.xiangsaopay.com/api");//惠收米地址链接

        #region
        /// <summary>
        /// 被扫支付接口
        /// </summary>
        /// <param name="payMaster">支付信息</param>
        /// <returns>返回Json字符</returns>
        public static HSMPayMaster<HSMPayData> HSMpassScan(PayMaster payMaster)
        {
            try
            {
                // Paths here begin with a slash and are joined with no separator, which is why
                // PostUrl must not end with one.
                string weixin_url = string.Format("{0}{1}", HSMPayBLL.PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/passiveScan");
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    { "amount", payMaster.PayAmt.ToString()},
                    { "equipNo", APICommonData.HSMConfig.mchId.Trim()},
                    { "authCode", payMaster.PayAuthNo.Trim()},
                    { "orderNo", payMaster.PayOrdNo.Trim()},
                    { "storeNo",APICommonData.HSMConfig.payStoreNo.Trim()},
                };
                string signsource = FHBPayHelper.getParamSrc(param).Trim();
                // The signature is not added to the dictionary, so the JSON body carries no sign
                // field.
                string sign = FHBPayHelper.Sign(APICommonData.HSMConfig.remark2.Trim(), signsource, "UTF-8");
                string json = JsonConvert.SerializeObject(param);
                byte[] data = Encoding.UTF8.GetBytes(json);
                // Logs the base address rather than the full endpoint, along with the encrypted
                // request.
                Log.SaveLogOnlinePay(string.Format("惠收米被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(json), HSMPayBLL.PostUrl));
                // The signature and partner code are passed to httpPost as separate arguments,
                // outside the JSON body.
                string returnmsg = FHBPayHelper.httpPost(weixin_url, data, sign, partnerCode);
                Log.SaveLogOnlinePay(string.Format("惠收米被扫支付返回参数:{0}", returnmsg));
                JsonFile<HSMPayMaster<HSMPayData>> entity = new JsonFile<HSMPayMaster<HSMPayData>>();
                HSMPayMaster<HSMPayData> model = new HSMPayMaster<HSMPayData>();
                // The raw reply text is passed to JsonFile to build the typed result.
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("惠收米被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单支付结果查询接口
        /// </summary>
        /// <param name="querypayMaster">查询信息</param>
        /// <returns>返回Json字符</returns>
        public static HSMPayMaster<HSMPayData> HSMpayStatusQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                string weixin_url = string.Format("{0}{1}", HSMPayBLL.PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/payStatusQuery");
                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    { "orderNo", querypayMaster.PayOrder.Trim()},
                    { "partnerCode", partnerCode}
                };
                string signsource = FHBPayHelper.getParamSrc(param).Trim();
                string sign = FHBPayHelper.Sign(APICommonData.HSMConfig.remark2.Trim(), signsource, "UTF-8");
                string json = JsonConvert.SerializeObject(param);
                byte[] data = Encoding.UTF8.GetBytes(json);
                Log.SaveLogOnlinePay(string.Format("惠收米订单支付结果查询接口请求参数:{0}", DESHelper.AesEncrypt(json)));
                string returnmsg = FHBPayHelper.httpPost(weixin_url, data, sign, partnerCode);
                Log.SaveLogOnlinePay(string.Format("惠收米订单支付结果查询接口返回参数:{0}", returnmsg));
                JsonFile<HSMPayMaster<HSMPayData>> entity = new JsonFile<HSMPayMaster<HSMPayData>>();
                HSMPayMaster<HSMPayData> model = new HSMPayMaster<HSMPayData>();
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("惠收米订单支付结果查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款申请接口
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns>返回Json字符</returns>
        public static HSMPayMaster<HSMRefundData> HSMrefundApply(RefundApplyMaster refundApply)
        {
            try
            {
                //退款接口地址
                string weixin_url = string.Format("{0}{1}", HSMPayBLL.PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/refundApply");//惠收米地址链接

                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    { "orderNo", refundApply.ThirdOrderID.Trim()},
                    { "partnerCode", partnerCode},
                    { "refundAmount", refundApply.RefundAmt}
                };
                string signsource = FHBPayHelper.getParamSrc(param).Trim();
                string sign = FHBPayHelper.Sign(APICommonData.HSMConfig.remark2.Trim(), signsource, "UTF-8");
                string json = JsonConvert.SerializeObject(param);
                byte[] data = Encoding.UTF8.GetBytes(json);
                Log.SaveLogOnlinePay(string.Format("惠收米退款申请接口请求参数:{0}", DESHelper.AesEncrypt(json)));
                string returnmsg = FHBPayHelper.httpPost(weixin_url, data, sign, partnerCode);
                Log.SaveLogOnlinePay(string.Format("惠收米退款申请接口返回参数:{0}", returnmsg));
                JsonFile<HSMPayMaster<HSMRefundData>> entity = new JsonFile<HSMPayMaster<HSMRefundData>>();
                HSMPayMaster<HSMRefundData> model = new HSMPayMaster<HSMRefundData>();
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("惠收米退款申请接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询接口
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns>返回Json字符</returns>
        public static HSMPayMaster<HSMRefundQueryData> HSMrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                string weixin_url = string.Format("{0}{1}", HSMPayBLL.PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/refundQuery");

                Dictionary<string, string> param = new Dictionary<string, string>
                {
                    { "partnerCode", partnerCode},
                    { "refundOrderNo", refundApply.orderID}
                };
                string signsource = FHBPayHelper.getParamSrc(param).Trim();
                string sign = FHBPayHelper.Sign(APICommonData.HSMConfig.remark2.Trim(), signsource, "UTF-8");
                string json = JsonConvert.SerializeObject(param);
                byte[] data = Encoding.UTF8.GetBytes(json);
                Log.SaveLogOnlinePay(string.Format("惠收米退款查询接口请求参数:{0}", DESHelper.AesEncrypt(json)));
                string returnmsg = FHBPayHelper.httpPost(weixin_url, data, sign, partnerCode);
                Log.SaveLogOnlinePay(string.Format("惠收米退款查询接口返回参数:{0}", returnmsg));
                JsonFile<HSMPayMaster<HSMRefundQueryData>> entity = new JsonFile<HSMPayMaster<HSMRefundQueryData>>();
                HSMPayMaster<HSMRefundQueryData> model = new HSMPayMaster<HSMRefundQueryData>();
                return entity.GetInstanceByStr(returnmsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("惠收米退款查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

    }

    #region
    /// <summary>
    /// 惠收米返回结果
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class HSMPayMaster<T>
    {
        /// <summary>
        /// code and msg describe the outcome of the call. data carries the call-specific payload:
        /// HSMPayData, HSMRefundData or HSMRefundQueryData.
        /// </summary>
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    /// <summary>
    /// 支付接口
    /// </summary>
    public class HSMPayData
    {
        /// <summary>
        /// Both the payment call and the status query bind to this model, so payStatus is read the
        /// same way after either call.
        /// </summary>
        public string payStatus { get; set; }
        public string platformOrderNo { get; set; }
        public string respCode { get; set; }
        public string resultMsg { get; set; }
        public string payStatusDesc { get; set; }
        public string threeTransOrderNo { get; set; }
    }

    /// <summary>
    /// 惠收米退款返回类
    /// </summary>
    public class HSMRefundData
    {
        public string transRefundNo { get; set; }
        public string respCode { get; set; }
        public string resultMsg { get; set; }
    }

    /// <summary>
    /// 惠收米退款查询返回类
    /// </summary>
    public class HSMRefundQueryData
    {
        public string refundStatus { get; set; }
        public string respCode { get; set; }
        public string resultMsg { get; set; }
    }
    #endregion
}
