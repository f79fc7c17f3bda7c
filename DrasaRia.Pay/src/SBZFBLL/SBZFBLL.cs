/*
 * Sends barcode payment, payment query, refund and refund query requests to the SBZF gateway and
 * turns each JSON reply into a ReturnSBZFPayMaster. Every method in SBZFPayBLL takes the same
 * path. It fills a string dictionary from the request object and from APICommonData.SBZFConfig,
 * signs it with SBZFPayHelper and adds the signature under "sign". It then serializes the
 * dictionary to JSON, logs it through DESHelper.AesEncrypt, posts the UTF-8 bytes to Url plus a
 * fixed path, and logs the raw reply. Any exception is logged and turned into a null result, so
 * callers must test for null before reading return_code or result_code.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.SBZFBLL
{
    /// <summary>
    ///     收呗支付，交费赎回返回参数
    /// </summary>
    public class ReturnSBZFPayMaster
    {
        /// <summary>
        /// 0100：成功0101：失败
        /// </summary>
        public string return_code { get; set; }

        /// <summary>
        /// returnCode=“0101”的返回信息
        /// </summary>
        public string return_msg { get; set; }
        /// <summary>
        /// pay_type=000时返回四个字段，表示本次支付结果
        /// SUCCESS：成功
        /// FAIL：支付失败
        /// PAY_IN_PROCESS：表示支付已受理，请等候支付结果
        /// UNKNOWN:不确定
        /// </summary>
        public string result_code { get; set; }
        /// <summary>
        /// 交易订单号
        /// </summary>
        public string trade_no { get; set; }
        /// <summary>
        /// 渠道交易订单号
        /// </summary>
        public string qd_trade_no { get; set; }

    }
    /// <summary>
    /// 收呗请求参数
    /// </summary>
    public class SBZFCode
    {
        /// <summary>
        /// 收呗请求成功
        /// </summary>
        public static readonly string SBZFSUCCESS = "SUCCESS";
        /// <summary>
        /// 支付成功
        /// </summary>
        public static readonly string SBZFPAY_SUCCESS = "PAY_SUCCESS";
        /// <summary>
        /// 支付正在处理中
        /// </summary>
        public static readonly string SBZFPAY_IN_PROCESS = "PAY_IN_PROCESS";
    }
    /// <summary>
    /// Keeps no state between calls apart from the shared Url; each static method builds a fresh
    /// parameter dictionary.
    /// </summary>
    public class SBZFPayBLL
    {
        /// <summary>
        /// Read by all four methods at call time, and each appends its own path, so a change here
        /// moves every request.
        /// </summary>
        public static string Url = "https://open.51shoubei.com";
        /// <summary>
        /// 请求收呗支付
        /// </summary>
        /// <returns></returns>
        public static ReturnSBZFPayMaster SBZFpay(PayMaster payMaster)
        {
            // Everything, including reading configuration, sits inside this try; a null appid,
            // mchId or signKey throws at Trim and ends in the catch with a null return.
            try
            {
                //支付请求地址
                string requestURl = string.Format("{0}{1}", Url, @"/openpay/v3/pay");

                //金额转化
                int moneyAmt = Convert.ToInt32(payMaster.PayAmt * 100);

                // total_amount below is PayAmt times 100 through Convert.ToInt32, which rounds to
                // a whole number, so 12.34 is sent as "1234".
                Dictionary<string, string> map = new Dictionary<string, string>();
                //商户APPID
                map.Add("inst_no", APICommonData.SBZFConfig.appid.Trim());
                //商户号
                map.Add("mch_no", APICommonData.SBZFConfig.mchId.Trim());

                // The remark1 setting is what goes out as shop_no, and when present it is part of
                // the signed text as well.
                string shopNO = APICommonData.SBZFConfig.remark1;
                // A null or empty remark1 leaves shop_no out entirely; a value of only spaces
                // still passes the test and is sent trimmed.
                if (shopNO != "" && !string.IsNullOrEmpty(shopNO))
                {
                    //门店号
                    map.Add("shop_no", shopNO.Trim());
                }

                //支付方式 “000”为交费，“001”为赎回
                map.Add("pay_type", "000");
                //支付交易流水
                map.Add("pay_trace_no", payMaster.PayOrdNo);
                //支付时间
                map.Add("pay_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                //被扫的条码 客户出示的凭证。
                map.Add("auth_code", payMaster.PayAuthNo);
                //交易金额
                map.Add("total_amount", moneyAmt.ToString());

                //生成签名
                string sign = SBZFPayHelper.MD5Encrypt(string.Format("{0}&key={1}", SBZFPayHelper.getParamSrc(map), APICommonData.SBZFConfig.signKey.Trim()));

                // The signature is added only after the signing text was built, so "sign" never
                // takes part in the text it signs; adding it earlier would change the signature.
                map.Add("sign", sign);

                // The request body is the dictionary written as a flat JSON object of string
                // values.
                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                // Only the AesEncrypt form of the request reaches the log, while the reply below
                // is logged as received.
                Log.SaveLogOnlinePay(string.Format("收呗被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(payParam), requestURl));
                byte[] b = System.Text.Encoding.UTF8.GetBytes(payParam);

                // The reply text goes straight to the JSON parser below, with no status or
                // signature check made on it here.
                string result = SBZFPayHelper.httpPost(requestURl, b);

                Log.SaveLogOnlinePay(string.Format("收呗被扫支付返回参数:{0}", result));

                JsonFile<ReturnSBZFPayMaster> jsonFile = new JsonFile<ReturnSBZFPayMaster>();
                // The same ReturnSBZFPayMaster type carries the reply of all four operations.
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                // The full exception text is logged; the null returned carries no reason, so the
                // log is the only trace of what failed.
                Log.SaveLogOnlinePay(string.Format("收呗被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 交费结果查询
        /// </summary>
        /// <returns></returns>
        public static ReturnSBZFPayMaster SBZFquery(QueryPayMaster queryPayMaster)
        {
            // Follows the SBZFpay pattern without shop_no or an amount; PayOrder is sent as
            // pay_trace_no, the key under which SBZFpay sent PayOrdNo.
            try
            {
                //支付请求地址
                string UrlAddr = string.Format("{0}{1}", Url, @"/openpay/v3/queryorder");


                // query_trace_no is the current time in yyyyMMddHHmmssfff form, a 17-digit value
                // that changes every millisecond, so two queries started in the same millisecond
                // carry the same value.
                Dictionary<string, string> map = new Dictionary<string, string>();
                //商户APPID
                map.Add("inst_no", APICommonData.SBZFConfig.appid.Trim());
                //商户号
                map.Add("mch_no", APICommonData.SBZFConfig.mchId.Trim());
                //查询流水
                map.Add("query_trace_no", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                //交易流水
                map.Add("pay_trace_no", queryPayMaster.PayOrder);

                //生成签名
                string sign = SBZFPayHelper.MD5Encrypt(string.Format("{0}&key={1}", SBZFPayHelper.getParamSrc(map), APICommonData.SBZFConfig.signKey.Trim()));

                map.Add("sign", sign);

                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                // As with the payment, the request is logged only in its AesEncrypt form.
                Log.SaveLogOnlinePay(string.Format("收呗支付订单查询请求参数:{0}", DESHelper.AesEncrypt(payParam)));
                byte[] b = System.Text.Encoding.UTF8.GetBytes(payParam);

                string result = SBZFPayHelper.httpPost(UrlAddr, b);

                Log.SaveLogOnlinePay(string.Format("收呗支付订单查询返回参数:{0}", result));

                JsonFile<ReturnSBZFPayMaster> jsonFile = new JsonFile<ReturnSBZFPayMaster>();
                return jsonFile.GetInstanceByStr(result);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("收呗支付订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 退款申请
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnSBZFPayMaster SBZFRefund(RefundApplyMaster refundApply)
        {
            // refund_trace_no names this refund, and trade_no carries ThirdOrderID, the gateway
            // order number.
            try
            {
                //退款申请请求地址
                string UrlAddr = string.Format("{0}{1}", Url, @"/openpay/v3/refundorder");

                // refund_fee is RefundAmt through DataParse.GetDecimal, times 100 and converted
                // with Convert.ToInt32, so "12.5" becomes "1250".
                Dictionary<string, string> map = new Dictionary<string, string>();
                //商户APPID
                map.Add("inst_no", APICommonData.SBZFConfig.appid.Trim());
                //商户号
                map.Add("mch_no", APICommonData.SBZFConfig.mchId.Trim());
                //退款交易流水
                map.Add("refund_trace_no", refundApply.RefundOrderID);
                //交易订单号
                map.Add("trade_no", refundApply.ThirdOrderID);
                //退款的金额
                string moneyAmt = Convert.ToInt32((DataParse.GetDecimal(refundApply.RefundAmt)) * 100).ToString();


                // The refund also carries pay_time, the current local time to the second, and it
                // is signed along with the other fields.
                map.Add("pay_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                map.Add("refund_fee", moneyAmt);


                //生成签名
                string sign = SBZFPayHelper.MD5Encrypt(string.Format("{0}&key={1}", SBZFPayHelper.getParamSrc(map), APICommonData.SBZFConfig.signKey.Trim()));

                // Added after signing, as in SBZFpay, so the signed text covers only the fields
                // above.
                map.Add("sign", sign);

                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                Log.SaveLogOnlinePay(string.Format("收呗支付退款请求参数:{0}", DESHelper.AesEncrypt(payParam)));
                byte[] b = System.Text.Encoding.UTF8.GetBytes(payParam);

                string result = SBZFPayHelper.httpPost(UrlAddr, b);

                Log.SaveLogOnlinePay(string.Format("收呗支付退款返回参数:{0}", result));
                JsonFile<ReturnSBZFPayMaster> jsonFile = new JsonFile<ReturnSBZFPayMaster>();
                return jsonFile.GetInstanceByStr(result);


            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("收呗支付退款申请失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 退款查询申请
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnSBZFPayMaster SBZFRefundQuery(RefundApplyMaster refundApply)
        {
            // Looks a refund up by RefundOrderID under refund_trace_no, the key SBZFRefund used,
            // with its own millisecond query_trace_no.
            try
            {
                //支付请求地址
                string UrlAddr = string.Format("{0}{1}", Url, @"/openpay/v3/queryrefund");


                Dictionary<string, string> map = new Dictionary<string, string>();
                //商户APPID
                map.Add("inst_no", APICommonData.SBZFConfig.appid.Trim());
                //商户号
                map.Add("mch_no", APICommonData.SBZFConfig.mchId.Trim());
                //查询流水
                map.Add("query_trace_no", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                //退款交易流水
                map.Add("refund_trace_no", refundApply.RefundOrderID);

                //生成签名
                string sign = SBZFPayHelper.MD5Encrypt(string.Format("{0}&key={1}", SBZFPayHelper.getParamSrc(map), APICommonData.SBZFConfig.signKey.Trim()));

                map.Add("sign", sign);

                string payParam = Newtonsoft.Json.JsonConvert.SerializeObject(map);
                Log.SaveLogOnlinePay(string.Format("收呗支付退款查询请求参数:{0}", DESHelper.AesEncrypt(payParam)));
                byte[] b = System.Text.Encoding.UTF8.GetBytes(payParam);

                string result = SBZFPayHelper.httpPost(UrlAddr, b);

                Log.SaveLogOnlinePay(string.Format("收呗支付退款查询返回参数:{0}", result));


                JsonFile<ReturnSBZFPayMaster> jsonFile = new JsonFile<ReturnSBZFPayMaster>();
                return jsonFile.GetInstanceByStr(result);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("收呗支付退款查询失败,错误码:{0}", ex.ToString()));
                // As in the other methods, a null return means an exception occurred and was
                // logged.
                return null;
            }
        }
    }
}
