/*
 * Calls the HKMQ polymeric gateway for four operations: scan-to-pay with a customer's payment
 * code, payment query, refund and refund query. Each method builds a string dictionary from
 * configuration and the incoming object, then signs it with HKMQHelper.getParamSrc plus the
 * configured sign key hashed by HKMQHelper.MD5Encrypt, and adds the sign entry last. It serializes
 * the dictionary to JSON, posts it with HKMQHelper.httpPost, and maps the reply into
 * ReturnHKMQPayMaster or ReturnHKMQRefundMaster through JsonFile. Any exception is logged and
 * becomes a null return, so callers must check for null before reading return_code, trade_status
 * or refund_status.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;


namespace DrasaRia.Pay.HKMQBLL
{
    public class HKMQPayBLL
    {
        /// <summary>
        /// Base address shared by all four calls; each method appends its own segment: /passivepay,
        /// /query, /refund or /refundquery.
        /// </summary>
        public static string PostUrl = "http://203.0.113.10:8080/api/v1/pay/polymeric";
        /// <summary>
        /// 海科码钱被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnHKMQPayMaster HKMQpassivepay(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}/passivepay", PostUrl);
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("accessid", APICommonData.HKMQConfig.appid.Trim());//应用接入认证ID,不参与验签
                dict.Add("merch_no", APICommonData.HKMQConfig.mchId.Trim());//商户号
                dict.Add("out_trade_no", payMaster.PayOrdNo);//海科码钱支付请求单号
                dict.Add("total_amount", payMaster.PayAmt.ToString());//支付金额
                dict.Add("auth_code", payMaster.PayAuthNo);//支付条码
                // The pn entry comes from payStoreAuthToken in the HKMQ configuration and, unlike
                // appid and mchId, is not trimmed.
                dict.Add("pn", APICommonData.HKMQConfig.payStoreAuthToken);//pn号
                // The signing text is the sorted list with the sign key appended directly, with no
                // separator: accessid=A&auth_code=C&merch_no=M&out_trade_no=O&pn=P&total_amount=T
                // followed by the key text, so every entry added above is covered.
                string paramsMap = string.Format("{0}{1}", HKMQHelper.getParamSrc(dict), APICommonData.HKMQConfig.signKey.Trim());
                // sign must be added only after getParamSrc has run; adding it earlier would fold
                // the signature into its own hash.
                dict.Add("sign", HKMQHelper.MD5Encrypt(paramsMap));//签名
                string body = JsonConvert.SerializeObject(dict);
                // The outgoing JSON, sign included, is passed through DESHelper.AesEncrypt before
                // logging, while the reply below is logged as received.
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付被扫请求参数:{0},请求地址:{1}",DESHelper.AesEncrypt(body), PostUrl));
                byte[] Postdata = Encoding.UTF8.GetBytes(body.ToString());
                // httpPost returns an empty string on any transport failure, so result may be
                // empty here and is still handed to JsonFile.
                string result = HKMQHelper.httpPost(url, Postdata);//返回结果为json字符串
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付被扫接口返回参数:{0}", result));
                JsonFile<ReturnHKMQPayMaster> jsonFile = new JsonFile<ReturnHKMQPayMaster>();
                // The reply is not checked here; comparing return_code and trade_status with the
                // HKMQCode values is left to the caller.
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付被扫失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 查询被扫支付结果
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static ReturnHKMQPayMaster HKMQquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string url = string.Format("{0}/query", PostUrl);
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("accessid", APICommonData.HKMQConfig.appid.Trim());//应用接入认证ID,不参与验签
                // The query identifies the payment only by out_trade_no, the same key
                // HKMQpassivepay fills from PayOrdNo; no merchant number is sent or signed.
                dict.Add("out_trade_no", queryPayMaster.PayOrder);//海科码钱支付请求单号
                string paramsMap = string.Format("{0}{1}", HKMQHelper.getParamSrc(dict), APICommonData.HKMQConfig.signKey.Trim());
                dict.Add("sign", HKMQHelper.MD5Encrypt(paramsMap));//签名
                string body = JsonConvert.SerializeObject(dict);
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付查询支付结果请求参数:{0}", DESHelper.AesEncrypt(body)));
                byte[] Postdata = Encoding.UTF8.GetBytes(body.ToString());
                string result = HKMQHelper.httpPost(url, Postdata);//返回结果为json字符串
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付查询支付结果接口返回参数:{0}", result));
                JsonFile<ReturnHKMQPayMaster> jsonFile = new JsonFile<ReturnHKMQPayMaster>();
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付查询支付结果失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 海科码钱支付退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnHKMQRefundMaster HKMQrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}/refund", PostUrl);
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("accessid", APICommonData.HKMQConfig.appid.Trim());//应用接入认证ID,不参与验签
                dict.Add("merch_no", APICommonData.HKMQConfig.mchId.Trim());//商户号
                dict.Add("out_refund_no", refundApply.RefundOrderID);//商户支付退款交易流水号
                // RefundAmt is already a string and goes in unconverted, so its format is whatever
                // the caller stored.
                dict.Add("refund_amount", refundApply.RefundAmt);//退款金额（分）
                // The refund names the original payment by ThirdOrderID rather than by the
                // out_trade_no used when paying.
                dict.Add("channel_trade_no", refundApply.ThirdOrderID);//第三方支付订单交易号
                string paramsMap = string.Format("{0}{1}", HKMQHelper.getParamSrc(dict), APICommonData.HKMQConfig.signKey.Trim());
                dict.Add("sign", HKMQHelper.MD5Encrypt(paramsMap));//签名
                string body = JsonConvert.SerializeObject(dict);//最终请求的数据
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付退款请求参数:{0}", DESHelper.AesEncrypt(body)));
                byte[] Postdata = Encoding.UTF8.GetBytes(body.ToString());
                string result = HKMQHelper.httpPost(url, Postdata);//返回结果为json字符串
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付退款接口返回参数:{0}", result));
                JsonFile<ReturnHKMQRefundMaster> jsonFile = new JsonFile<ReturnHKMQRefundMaster>();
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付退款接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 海科码钱支付退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnHKMQRefundMaster HKMQrefundquery(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}/refundquery", PostUrl);
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("accessid", APICommonData.HKMQConfig.appid.Trim());//应用接入认证ID,不参与验签
                // Refund status is looked up by the same out_refund_no that HKMQrefund sent, so
                // RefundOrderID has to stay unchanged between the two calls.
                dict.Add("out_refund_no", refundApply.RefundOrderID);//商户支付退款交易流水号
                string paramsMap = string.Format("{0}{1}", HKMQHelper.getParamSrc(dict), APICommonData.HKMQConfig.signKey.Trim());
                dict.Add("sign", HKMQHelper.MD5Encrypt(paramsMap));//签名
                string body = JsonConvert.SerializeObject(dict);//最终请求的数据
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付退款请求参数:{0}", DESHelper.AesEncrypt(body)));
                byte[] Postdata = Encoding.UTF8.GetBytes(body.ToString());
                string result = HKMQHelper.httpPost(url, Postdata);//返回结果为json字符串
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付退款接口返回参数:{0}", result));
                // The result is read into ReturnHKMQRefundMaster, so only return_code, return_msg
                // and refund_status are available to the caller.
                JsonFile<ReturnHKMQRefundMaster> jsonFile = new JsonFile<ReturnHKMQRefundMaster>();
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调海科码钱支付退款接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
    #region 业务参数实体类模型

    /// <summary>
    /// Reply model filled by JsonFile for HKMQpassivepay and HKMQquery; every field is a string, so
    /// codes are compared as text with the HKMQCode constants.
    /// </summary>
    public class ReturnHKMQPayMaster
    {
        /// <summary>
        ///错误代码
        /// </summary>
        public string return_code { get; set; }
        /// <summary>
        /// 错误码说明
        /// </summary>
        public string return_msg { get; set; }
        /// <summary>
        /// 海科码钱交易单号
        /// </summary>
        public string trade_no { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string trade_status { get; set; }
        /// <summary>
        /// 渠道侧订单号
        /// </summary>
        public string channel_trade_no { get; set; }
        /// <summary>
        /// 微信支付返回的业务结果码
        /// </summary>
        public string error_code { get; set; }
        /// <summary>
        /// 微信返回的错误码说明
        /// </summary>
        public string error_msg { get; set; }
    }

    /// <summary>
    /// Reply model for HKMQrefund and HKMQrefundquery, carrying only the return code, its message
    /// and refund_status.
    /// </summary>
    public class ReturnHKMQRefundMaster
    {
        /// <summary>
        ///错误代码
        /// </summary>
        public string return_code { get; set; }
        /// <summary>
        /// 错误码说明
        /// </summary>
        public string return_msg { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        public string refund_status { get; set; }

    }

    #endregion
}
