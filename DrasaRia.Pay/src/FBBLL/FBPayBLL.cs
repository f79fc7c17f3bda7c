/*
 * Calls the payment gateway's open API for barcode payment, payment query, refund and refund
 * query. Each method serializes its business fields into a JSON string, and SameParmer wraps that
 * string as biz_content among the shared parameters. FBPayHelper.getParamSrc then turns the
 * parameters into a sorted key=value string, and the configured signKey is appended before MD5
 * hashing to produce sign. The signed dictionary is serialized, logged in encrypted form and
 * posted to PostUrl through FBPayHelper.httpPost. The raw response is logged and deserialized, and
 * any exception is logged and turned into a null result.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.FBBLL
{
    /// <summary>
    /// 付呗业务处理
    /// </summary>
    public class FBPayBLL
    {
        /// <summary>
        /// Set once, when the class is first used, so later changes to drasariaServiceNo are not
        /// seen. A null or empty setting falls back to the built-in gateway address, and a set
        /// value is trimmed.
        /// </summary>
        public static string PostUrl = API.APICommonData.FBConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(API.APICommonData.FBConfig.drasariaServiceNo) ? API.APICommonData.FBConfig.drasariaServiceNo.Trim() : "https://shq-api.51fubei.com/gateway";

        /// <summary>
        /// 统一参数
        /// </summary>
        /// <param name="method"></param>
        /// <param name="biz_content"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string method, string biz_content)
        {
            // app_id and method are trimmed, so a null appid or method throws here. Callers invoke
            // SameParmer inside their try block, so that exception ends as a null result.
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "app_id", API.APICommonData.FBConfig.appid.Trim() }, { "method", method.Trim() } };

            Random ran = new Random();
            // Random.Next(999999999) returns 0 to 999999998, so the nonce always has ten digits,
            // from 1000000000 to 1999999998; a draw of 123 gives 1000000123.
            int RandKey = ran.Next(999999999) + 1000000000;//生成随机数
            dic.Add("sign_method", "md5");
            dic.Add("format", "json");
            dic.Add("version", "1.0");
            dic.Add("nonce", RandKey.ToString());
            // biz_content holds the business parameters as one JSON string that is already
            // serialized. It is signed as text and appears as an escaped string inside the outer
            // JSON body.
            dic.Add("biz_content", biz_content);
            return dic;
        }

        /// <summary>
        /// 付款
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnFBPayMaster FBpay(PayMaster payMaster)
        {
            try
            {
                // Only the business fields go into this dictionary; SameParmer adds the common
                // fields afterwards. PayAuthNo and PayOrdNo are trimmed, so a null value in either
                // throws and the method returns null.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                //付款码，条码，支付宝、微信、QQ钱包上的付款码
                dic.Add("auth_code", payMaster.PayAuthNo.Trim());
                //金额
                dic.Add("total_fee", payMaster.PayAmt.ToString());
                //订单号
                dic.Add("merchant_order_sn", payMaster.PayOrdNo.Trim());
                //付呗门店id

                if (API.APICommonData.FBConfig.remark3 != "" && !string.IsNullOrEmpty(API.APICommonData.FBConfig.remark3))
                {
                    // store_id and cashier_id are sent only when the matching config value is
                    // non-empty.
                    dic.Add("store_id", API.APICommonData.FBConfig.remark3.Trim());
                }
                if (API.APICommonData.FBConfig.remark4 != "" && !string.IsNullOrEmpty(API.APICommonData.FBConfig.remark4))
                {
                    dic.Add("cashier_id", API.APICommonData.FBConfig.remark4.Trim());
                }
                var jsons = JsonConvert.SerializeObject(dic);
                Dictionary<string, string> Tjsons = SameParmer("openapi.payment.order.swipe", jsons);
                // sign is added only after this step, so it is not part of its own input.
                // getParamSrc also skips empty values, so those are not covered by the signature.
                string src = FBPayHelper.getParamSrc(Tjsons);
                // The MD5 hex of the sorted parameters followed by signKey is always 32 uppercase
                // characters, so Substring(0, 32) keeps the whole hash.
                string sign = FBPayHelper.MD5Encrypt(string.Format("{0}{1}", src, API.APICommonData.FBConfig.signKey.Trim())).Substring(0, 32);
                Tjsons.Add("sign", sign);
                var giftJsonss = JsonConvert.SerializeObject(Tjsons);//对象to json字符串
                // The request body is logged only after AesEncrypt, while the response below is
                // logged as received.
                Log.SaveLogOnlinePay(string.Format("调付呗支付接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(giftJsonss), "https://shq-api.51fubei.com/gateway"));
                byte[] paramsByteArr = System.Text.Encoding.UTF8.GetBytes(giftJsonss);

                // httpPost returns an empty string when the request fails, so a network error
                // reaches the deserializer as empty text rather than as an exception.
                string tempResponse = FBPayHelper.httpPost(PostUrl, paramsByteArr);
                Log.SaveLogOnlinePay(string.Format("调付呗支付接口返回参数:{0}", tempResponse));
                JsonFile<returnFBPayMaster> json = new JsonFile<returnFBPayMaster>();
                returnFBPayMaster issuedPremiumList = new returnFBPayMaster();
                // The returned object is whatever JsonFile.GetInstanceByStr builds from the raw
                // response text.
                return json.GetInstanceByStr(tempResponse);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调付呗支付接口失败,错误描述:{0}", ex.ToString()));
                // Null means that building, signing, sending or parsing threw; the exception text
                // appears only in the log.
                return null;
            }
        }

        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static returnFBPayMaster FBquery(QueryPayMaster querypayMaster)
        {
            try
            {
                // Looks the payment up by the merchant order number that FBpay sent as
                // merchant_order_sn.
                var jsons = JsonConvert.SerializeObject(new Dictionary<string, string> { { "merchant_order_sn", querypayMaster.PayOrder.Trim() } });
                Dictionary<string, string> Tjsons = SameParmer("openapi.payment.order.query", jsons);
                string src = FBPayHelper.getParamSrc(Tjsons);
                // Signed the same way as in FBpay: the sorted common parameters plus biz_content,
                // with signKey appended, then hashed with MD5.
                string sign = FBPayHelper.MD5Encrypt(string.Format("{0}{1}", src, API.APICommonData.FBConfig.signKey.Trim())).Substring(0, 32);
                Tjsons.Add("sign", sign);
                var giftJsonss = JsonConvert.SerializeObject(Tjsons);//对象to json字符串
                Log.SaveLogOnlinePay(string.Format("调付呗查询请求参数:{0}", DESHelper.AesEncrypt(giftJsonss)));
                byte[] paramsByteArr = System.Text.Encoding.UTF8.GetBytes(giftJsonss);

                string tempResponse = FBPayHelper.httpPost(PostUrl, paramsByteArr);
                Log.SaveLogOnlinePay(string.Format("调付呗查询返回参数:{0}", tempResponse));
                JsonFile<returnFBPayMaster> json = new JsonFile<returnFBPayMaster>();
                returnFBPayMaster issuedPremiumList = new returnFBPayMaster();
                return json.GetInstanceByStr(tempResponse);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调付呗查询接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnFBRefundMaster FBrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // Refunds against the gateway's order_sn, taken from ThirdOrderID, and uses
                // merchant_refund_sn as the refund's own number. refund_money is sent exactly as
                // the trimmed RefundAmt string.
                var jsons = JsonConvert.SerializeObject(new Dictionary<string, string> { { "order_sn", refundApply.ThirdOrderID.Trim() }, { "merchant_refund_sn", refundApply.RefundOrderID.Trim() }, { "refund_money", refundApply.RefundAmt.Trim() } });
                Dictionary<string, string> Tjsons = SameParmer("openapi.payment.order.refund", jsons);
                string src = FBPayHelper.getParamSrc(Tjsons);
                // There is no Substring here, but the MD5 hex is 32 characters either way, so the
                // signature has the same form as in the other methods.
                string sign = FBPayHelper.MD5Encrypt(string.Format("{0}{1}", src, API.APICommonData.FBConfig.signKey.Trim()));
                Tjsons.Add("sign", sign);
                var giftJsonss = JsonConvert.SerializeObject(Tjsons);//对象to json字符串
                Log.SaveLogOnlinePay(string.Format("调付呗退款请求参数:{0}", DESHelper.AesEncrypt(giftJsonss)));
                byte[] paramsByteArr = System.Text.Encoding.UTF8.GetBytes(giftJsonss);

                string tempResponse = FBPayHelper.httpPost(PostUrl, paramsByteArr);
                Log.SaveLogOnlinePay(string.Format("调付呗退款返回参数:{0}", tempResponse));
                JsonFile<returnFBRefundMaster> json = new JsonFile<returnFBRefundMaster>();
                returnFBRefundMaster issuedPremiumList = new returnFBRefundMaster();
                // Refund responses deserialize into returnFBRefundMaster, whose data holds only
                // refund_status.
                return json.GetInstanceByStr(tempResponse);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调付呗退款接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnFBRefundMaster FBrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                // Identifies the refund by the same order_sn and merchant_refund_sn pair that
                // FBrefund uses, without an amount.
                var jsons = JsonConvert.SerializeObject(new Dictionary<string, string> { { "order_sn", refundApply.ThirdOrderID.Trim() }, { "merchant_refund_sn", refundApply.RefundOrderID.Trim() } });
                Dictionary<string, string> Tjsons = SameParmer("openapi.payment.order.refund.query", jsons);
                string src = FBPayHelper.getParamSrc(Tjsons);
                string sign = FBPayHelper.MD5Encrypt(string.Format("{0}{1}", src, API.APICommonData.FBConfig.signKey.Trim()));
                Tjsons.Add("sign", sign);
                var giftJsonss = JsonConvert.SerializeObject(Tjsons);//对象to json字符串
                Log.SaveLogOnlinePay(string.Format("调付呗退款查询请求参数:{0}", DESHelper.AesEncrypt(giftJsonss)));
                byte[] paramsByteArr = System.Text.Encoding.UTF8.GetBytes(giftJsonss);

                string tempResponse = FBPayHelper.httpPost(PostUrl, paramsByteArr);
                Log.SaveLogOnlinePay(string.Format("调付呗退款查询返回参数:{0}", tempResponse));
                JsonFile<returnFBRefundMaster> json = new JsonFile<returnFBRefundMaster>();
                returnFBRefundMaster issuedPremiumList = new returnFBRefundMaster();
                // The same response type as FBrefund, so refund_status carries the queried state.
                return json.GetInstanceByStr(tempResponse);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调付呗退款查询接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
