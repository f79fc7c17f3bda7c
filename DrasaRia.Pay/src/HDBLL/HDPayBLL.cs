/*
 * Sends signed JSON requests to a payment gateway for six operations: payment-code pay, order
 * query, refund, refund query, merchant-presented QR ordering and payer id lookup. Each method
 * puts its business fields in a dictionary, merges them with the header fields from SameParmer,
 * and serializes the merged map as the body. The signature is MD5 over signKey + sorted key=value
 * text + signKey, sent as the X-Sign header. HDPayHelper.HttpPost sends the request and JsonFile
 * parses the reply, and any exception is logged and returns null. The first four methods pick
 * HDPConfig or HDConfig by isCustRechargeIsPBank, while the last two always use HDConfig.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.HDBLL
{
    /// <summary>
    /// Holds no state apart from PostUrl. Each call builds its own header and body dictionaries.
    /// </summary>
    public class HDPayBLL
    {     
        /// <summary>
        /// Every endpoint path is appended to this public static field, so changing it redirects
        /// all six calls.
        /// </summary>
        public static string PostUrl = "https://openapi.iboxpay.com";

        /// <summary>
        /// 同一参数
        /// </summary>
        public static Dictionary<string, string> SameParmer(string appid)
        {
            // Returns a new dictionary on every call, so a caller can add X-Sign to it without
            // affecting other requests. These three entries are also merged into the body and the
            // signed text. The timestamp is local time to the second.
            Dictionary<string, string> sameParmer = new Dictionary<string, string>()
            {
               { "X-Sign-Type","MD5"},
               { "X-Timestamp",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
               { "X-Up-AppId",appid},//appid
            };
            return sameParmer;
        }

        /// <summary>
        /// 好哒微信支付宝付款码统—下单(接口地址:/api/hzg/v2/unitedtrade/micro_pay)
        /// post请求json格式
        /// </summary>
        /// <param name="payMaster">payment支付实体</param>
        /// <returns></returns>
        public static RetrunPayMaster HDMicropay(PayMaster payMaster)
        {
            try
            {
                // Only a value of true selects HDPConfig. Anything else uses HDConfig.
                var config = payMaster.isCustRechargeIsPBank == true ? APICommonData.HDPConfig : APICommonData.HDConfig;

                // Trim throws on a null config field, and the catch turns that into a null result.
                string appId = config.appid.Trim();
                string key = config.signKey.Trim();
                string merchantNo = config.mchId.Trim();//商户号
                string terminalNo = config.sysServiceProviderId.Trim();//终端号                         
                string boxSn = config.payStoreAuthToken.Trim();

                // Converts the amount to fen. For example, 12.34 becomes 1234. A fractional fen is
                // rounded to the nearest integer, with ties to even.
                int total_amount = Convert.ToInt32(payMaster.PayAmt * 100);//总金额=支付金额*100(单位为【分】，必须为正整数，例如1元商品，应传入100)
                // Next excludes its upper bound, so the confirm code runs from 1000 to 9998.
                int noCount = new Random().Next(1000, 9999);

                string url = string.Format("{0}/api/hzg/v2/unitedtrade/micro_pay", PostUrl);
                Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                dictionary1.Add("MchtNo", merchantNo);//大写，小写的话会报MchtNo must not be null
                dictionary1.Add("storeNo", terminalNo);
                dictionary1.Add("outOrderNo", payMaster.PayOrdNo);//商户订单号
                dictionary1.Add("transAmount", total_amount.ToString());//总金额(单位为【分】，必须为正整数，例如1元商品，应传入100)
                dictionary1.Add("confirmCode", noCount.ToString());//确认码（4位数字）
                // When a boxSn is configured and no payment code was scanned, the order is pushed
                // to that box with pushOrder=1. Otherwise barCode is sent, and a null PayAuthNo
                // makes Trim throw into the catch.
                if (!string.IsNullOrWhiteSpace(boxSn) && string.IsNullOrWhiteSpace(payMaster.PayAuthNo))
                {
                    dictionary1.Add("boxSn", boxSn);
                    dictionary1.Add("pushOrder", "1");
                }
                else
                {
                    dictionary1.Add("barCode", payMaster.PayAuthNo.Trim());//扫码支付付款码
                }
                Dictionary<string, string> sameParm = SameParmer(appId);
                // Header fields are merged first, so they win on a key clash. Entries with null
                // values are dropped.
                Dictionary<string, string> dictionary = HDPayHelper.MergeDictionary(sameParm, dictionary1);
                var body = JsonConvert.SerializeObject(dictionary);
                Log.SaveLogOnlinePay(string.Format("调好哒支付支付接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(body), "https://openapi.iboxpay.com"));
                // For example, key K with params a=1 and b=2 signs "Ka=1&b=2K". The real params
                // also include the three header keys, sorted in with the rest.
                string clearSignStr = string.Format("{0}{1}{2}", key.Trim(), HDPayHelper.getParamSrc(dictionary), key.Trim());
                // X-Sign is added after the body was serialized, so it travels only as a header
                // and is not part of the signed text.
                sameParm.Add("X-Sign", HDPayHelper.EncryptMD5(clearSignStr.Trim()));
                // HttpPost returns an empty string on a transport or HTTP error instead of
                // throwing.
                string retrunStr = HDPayHelper.HttpPost(url, Encoding.UTF8.GetBytes(body), sameParm);
                Log.SaveLogOnlinePay(string.Format("调好哒支付支付接口返回参数:{0}", retrunStr));
                JsonFile<RetrunPayMaster> jsonfile = new JsonFile<RetrunPayMaster>();
                var retrunJson = jsonfile.GetInstanceByStr(retrunStr);
                return retrunJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调好哒支付支付接口失败,错误信息:{0}", ex.ToString()));
                // Null tells the caller the call failed, whether in config, signing, transport or
                // parsing.
                return null;
            }
        }

        /// <summary>
        /// 查询订单状态(接口地址:/api/hzg/v2/unitedtrade/query_status)
        /// post请求json格式
        /// </summary>
        /// <param name="querypayMaster">querypayorder查询支付实体</param>
        /// <returns></returns>
        public static RetrunQueryMaster HDQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                var config = querypayMaster.isCustRechargeIsPBank == true ? APICommonData.HDPConfig : APICommonData.HDConfig;

                string appId = config.appid.Trim();
                string key = config.signKey.Trim();  //加签公钥
                string merchantNo = config.mchId.Trim();//商户号

                string url = string.Format("{0}/api/hzg/v2/unitedtrade/query_status", PostUrl);
                Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                dictionary1.Add("MchtNo", merchantNo);//大写，小写的话会报MchtNo must not be null
                dictionary1.Add("outOrderNo", querypayMaster.PayOrder.Trim());//商户订单号
                // pushOrder=1 is added only when isZFBPYPChannel is set, and it then becomes part
                // of the signed parameters too.
                if(querypayMaster.isZFBPYPChannel)
                {
                    dictionary1.Add("pushOrder", "1");
                }

                Dictionary<string, string> sameParm = SameParmer(appId);
                Dictionary<string, string> dictionary = HDPayHelper.MergeDictionary(sameParm, dictionary1);
                var body = JsonConvert.SerializeObject(dictionary);
                byte[] sendData = Encoding.UTF8.GetBytes(body);
                Log.SaveLogOnlinePay(string.Format("调好哒支付查询接口请求参数:{0}", DESHelper.AesEncrypt(body)));
                string clearSignStr = string.Format("{0}{1}{2}", key.Trim(), HDPayHelper.getParamSrc(dictionary), key.Trim());
                sameParm.Add("X-Sign", HDPayHelper.EncryptMD5(clearSignStr.Trim()));
                string retrunStr = HDPayHelper.HttpPost(url, sendData, sameParm);
                Log.SaveLogOnlinePay(string.Format("调好哒支付查询接口返回参数:{0}", retrunStr));
                JsonFile<RetrunQueryMaster> jsonfile = new JsonFile<RetrunQueryMaster>();
                var retrunJson = jsonfile.GetInstanceByStr(retrunStr);
                return retrunJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调好哒支付查询接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 调好哒支付退款接口(接口地址:/api/hzg/v2/unitedtrade/refund)(全额退款)
        /// </summary>
        /// <param name="refundApply">payrefundorder退款实体</param>
        /// <returns></returns>
        public static ReturnRefundMaster HDRefund(RefundApplyMaster refundApply)
        {
            try
            {           
                // Same config choice as payment, so the refund reaches the merchant that took it.
                var config = refundApply.isCustRechargeIsPBank == true ? APICommonData.HDPConfig : APICommonData.HDConfig;
                string url = PostUrl + "/api/hzg/v2/unitedtrade/refund";
                // RefundAmt goes through decimal before scaling. For example, 5.50 gives 550 fen.
                int total_amount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);//总金额=支付金额*100(单位为【分】，必须为正整数，例如1元商品，应传入100)

                Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                dictionary1.Add("MchtNo", config.mchId.Trim());
                dictionary1.Add("storeNo", config.sysServiceProviderId.Trim());
                // outRefundNo comes from RefundOrderID, and HDRefund_query finds the refund by the
                // same value.
                dictionary1.Add("outRefundNo", refundApply.RefundOrderID.Trim());//调好哒订单号
                dictionary1.Add("outOrderNo", refundApply.ThirdOrderID.Trim());//商户订单号
                dictionary1.Add("refundAmount", total_amount.ToString());
                // pushOrder=1 is added only when Define2 equals this exact label. Any other value,
                // including null, leaves it out.
                if(refundApply.Define2 == "支付宝碰一碰")
                {
                    dictionary1.Add("pushOrder", "1");
                }

                Dictionary<string, string> sameParm = SameParmer(config.appid.Trim());
                Dictionary<string, string> dictionary = HDPayHelper.MergeDictionary(sameParm, dictionary1);
                var body = JsonConvert.SerializeObject(dictionary);
                Log.SaveLogOnlinePay(string.Format("调好哒支付退款接口请求参数:{0}", DESHelper.AesEncrypt(body)));
                string clearSignStr = string.Format("{0}{1}{2}", config.signKey.Trim(), HDPayHelper.getParamSrc(dictionary), config.signKey.Trim());
                sameParm.Add("X-Sign", HDPayHelper.EncryptMD5(clearSignStr.Trim()));
                string retrunStr = HDPayHelper.HttpPost(url, Encoding.UTF8.GetBytes(body), sameParm);
                Log.SaveLogOnlinePay(string.Format("调好哒支付退款接口返回参数:{0}", retrunStr));
                JsonFile<ReturnRefundMaster> jsonfile = new JsonFile<ReturnRefundMaster>();
                var retrunJson = jsonfile.GetInstanceByStr(retrunStr);
                return retrunJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调好哒支付退款接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询接口(接口地址:/api/hzg/v2/unitedtrade/refund_query)
        /// </summary>
        /// <param name="refundApply">payrefundorder退款实体</param>
        /// <returns></returns>
        public static ReturnRefundMaster HDRefund_query(RefundApplyMaster refundApply)
        {
            try
            {
                var config = refundApply.isCustRechargeIsPBank == true ? APICommonData.HDPConfig : APICommonData.HDConfig;
                string url = PostUrl + "/api/hzg/v2/unitedtrade/refund_query";

                Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                dictionary1.Add("MchtNo", config.mchId.Trim());
                dictionary1.Add("storeNo", config.sysServiceProviderId.Trim());
                // The refund is identified only by merchant, store and outRefundNo, and the reply
                // reuses ReturnRefundMaster.
                dictionary1.Add("outRefundNo", refundApply.RefundOrderID.Trim());//调好哒订单号

                Dictionary<string, string> sameParm = SameParmer(config.appid.Trim());
                Dictionary<string, string> dictionary = HDPayHelper.MergeDictionary(sameParm, dictionary1);
                var body = JsonConvert.SerializeObject(dictionary);
                byte[] sendData = Encoding.UTF8.GetBytes(body);
                Log.SaveLogOnlinePay(string.Format("调好哒支付退款查询接口请求参数:{0}", DESHelper.AesEncrypt(body)));
                string clearSignStr = string.Format("{0}{1}{2}", config.signKey.Trim(), HDPayHelper.getParamSrc(dictionary), config.signKey.Trim());
                // Trimming the Base64 signature leaves it unchanged, so the signature matches what
                // the other methods send.
                sameParm.Add("X-Sign", HDPayHelper.EncryptMD5(clearSignStr.Trim()).Trim());
                string retrunStr = HDPayHelper.HttpPost(url, sendData, sameParm);
                Log.SaveLogOnlinePay(string.Format("调好哒支付退款查询接口返回参数:{0}", retrunStr));
                JsonFile<ReturnRefundMaster> jsonfile = new JsonFile<ReturnRefundMaster>();
                var retrunJson = jsonfile.GetInstanceByStr(retrunStr);
                return retrunJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调好哒支付退款查询接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 主扫支付(支付宝/微信统一下单(支付宝正扫))(接口地址:/api/hzg/v2/unitedtrade/aggre_order)
        /// post请求json格式
        /// </summary>
        /// <param name="payMaster">payment支付实体</param>
        /// <returns></returns>
        public static RetrunScanPayMaster HDAggre_order(PayMaster payMaster)
        {
            try
            {
                int total_amount = Convert.ToInt32(payMaster.PayAmt * 100);//总金额=支付金额*100(单位为【分】，必须为正整数，例如1元商品，应传入100)
                int noCount = new Random().Next(1000, 9999);
                string url = string.Format("{0}{1}", PostUrl, "/api/hzg/v2/unitedtrade/aggre_order");
                Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                // Always uses HDConfig, whatever recharge flag payMaster carries.
                dictionary1.Add("MchtNo", APICommonData.HDConfig.mchId.Trim());//大写，小写的话会报MchtNo must not be null
                dictionary1.Add("storeNo", APICommonData.HDConfig.sysServiceProviderId.Trim());
                dictionary1.Add("outOrderNo", payMaster.PayOrdNo.Trim());//商户订单号
                dictionary1.Add("transAmount", total_amount.ToString());//总金额(单位为【分】，必须为正整数，例如1元商品，应传入100)
                // Sends no barCode or boxSn. The reply type carries an orderNo and a qrCode
                // instead of a trade status.
                dictionary1.Add("confirmCode", noCount.ToString());//确认码（4位数字）
                Dictionary<string, string> sameParm = new Dictionary<string, string>();
                sameParm = SameParmer(APICommonData.HDConfig.appid.Trim());
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary = HDPayHelper.MergeDictionary(sameParm, dictionary1);
                var body = JsonConvert.SerializeObject(dictionary);
                byte[] sendData = Encoding.UTF8.GetBytes(body);
                Log.SaveLogOnlinePay(String.Format("调好哒支付主扫支付接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(body), "https://openapi.iboxpay.com"));
                string clearSignStr = String.Format("{0}{1}{2}", APICommonData.HDConfig.signKey.Trim(), HDPayHelper.getParamSrc(dictionary), APICommonData.HDConfig.signKey.Trim());
                sameParm.Add("X-Sign", HDPayHelper.EncryptMD5(clearSignStr.Trim()).Trim());
                string retrunStr = HDPayHelper.HttpPost(url, sendData, sameParm);
                Log.SaveLogOnlinePay(String.Format("调好哒支付主扫支付接口返回参数:{0}", retrunStr));
                JsonFile<RetrunScanPayMaster> jsonfile = new JsonFile<RetrunScanPayMaster>();
                var retrunJson = jsonfile.GetInstanceByStr(retrunStr);
                return retrunJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("调好哒支付主扫支付接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 好哒付款码获取openid接口(接口地址:/api/hzg/v2/unitedtrade/query_openid)
        /// post请求json格式
        /// </summary>
        /// <param name="payMaster">payment支付实体</param>
        /// <returns></returns>
        public static ReturnHDOpenIdMaster HDQuery_openid(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}{1}", PostUrl, "/api/hzg/v2/unitedtrade/query_openid");
                // The key here is lowercase mchtNo. Ordinal sorting puts lowercase after
                // uppercase, so the key lands after "X-Up-AppId" in the signed text. A null
                // PayAuthNo or remark6 is dropped by MergeDictionary rather than throwing.
                Dictionary<string, string> dictionary1 = new Dictionary<string, string>() {
                { "mchtNo", APICommonData.HDConfig.mchId.Trim() },
                { "storeNo",  APICommonData.HDConfig.sysServiceProviderId.Trim()},
                { "barCode", payMaster.PayAuthNo },
                {"subAppId",  APICommonData.HDConfig.remark6}
            };//注意：此处为APICommonData.HDConfig.remark6的值,传【写死】appid
                Dictionary<string, string> sameParm = SameParmer(APICommonData.HDConfig.appid.Trim());
                Dictionary<string, string> dictionary = HDPayHelper.MergeDictionary(sameParm, dictionary1);
                var body = JsonConvert.SerializeObject(dictionary);
                Log.SaveLogOnlinePay(string.Format("调好哒支付微信付款码获取openid接口请求参数:{0}", DESHelper.AesEncrypt(body)));
                string clearSignStr = string.Format("{0}{1}{2}", APICommonData.HDConfig.signKey.Trim(), HDPayHelper.getParamSrc(dictionary), APICommonData.HDConfig.signKey.Trim());
                sameParm.Add("X-Sign", HDPayHelper.EncryptMD5(clearSignStr.Trim()));
                string retrunStr = HDPayHelper.HttpPost(url, Encoding.UTF8.GetBytes(body), sameParm);
                Log.SaveLogOnlinePay(string.Format("调好哒支付微信付款码获取openid接口返回参数:{0}", retrunStr));
                JsonFile<ReturnHDOpenIdMaster> jsonfile = new JsonFile<ReturnHDOpenIdMaster>();
                var retrunJson = jsonfile.GetInstanceByStr(retrunStr);
                return retrunJson;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调好哒支付微信付款码获取openid接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
