/*
 * Sends HLB scan payments, payment queries, refunds and refund queries inside one encrypted
 * envelope. Each call serializes its business fields to JSON, encrypts that with
 * HLBHelper.EncryptECB using HLBConfig.remark4 as the key, and signs the resulting hex as MD5(hex
 * + "&" + signKey). It then wraps the result with CommBody and posts it with remark2 as the bearer
 * value. The reply is read as HLBPayMaster. When it has a body, that body is decrypted with the
 * same remark4 key into HLBPayExendMaster; otherwise the outer code and message are copied across.
 * Exceptions are logged and return null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.HLBBLL
{
    /// <summary>
    /// All members are static and read APICommonData.HLBConfig on every call, so that configuration
    /// has to be loaded before any request is made.
    /// </summary>
    public class HLBPayBLL
    {
        /// <summary>
        /// Base address ending in a slash; each method appends a relative path without a leading
        /// slash.
        /// </summary>
        public static string postUrl = "https://xiaoliyun.helipay.com/";//请求接口地址
        /// <summary>
        /// 合利宝请求报文内层
        /// </summary>
        /// <param name="encodeBody"></param>
        /// <param name="Sgin"></param>
        /// <returns></returns>
        public static Dictionary<string, string> CommBody(string encodeBody, string Sgin)
        {
            // Outer request object. sn repeats the remark3 value sent inside the business JSON as
            // snNo, body is the encrypted uppercase hex, and sign is its MD5 signature.
            Dictionary<string, string> dict = new Dictionary<string, string>()
            {
                { "sn", APICommonData.HLBConfig.remark3},
                { "body", encodeBody },
                { "sign", Sgin },
                { "encryptionType", "AES" }
            };
            return dict;
        }
        /// <summary>
        /// 被扫支付（支持支付宝、微信和银联）
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static HLBPayExendMaster HLBPassive(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}trx/brand/order/passive", postUrl);
                // PayChannel is passed through unconverted as appPayType, and PayAmt is written
                // with its default ToString.
                Dictionary<string, string> dict = new Dictionary<string, string>()
                {
                    { "merchantNo", APICommonData.HLBConfig.mchId },
                    { "snNo", APICommonData.HLBConfig.remark3 },
                    { "orderNo", payMaster.PayOrdNo },
                    { "appPayType", payMaster.PayChannel },
                    { "orderAmount", payMaster.PayAmt.ToString() },
                    { "authCode", payMaster.PayAuthNo },
                    { "orderIp", payMaster.InternetIP }
                };//业务字典集合
                string jsonBody = JsonConvert.SerializeObject(dict);//序列化json字符串
                // If encryption fails, EncryptECB returns an empty string and the request
                // continues with an empty body.
                string sendBody = HLBHelper.EncryptECB(APICommonData.HLBConfig.remark4, jsonBody);//业务数据3DES加密
                Log.SaveLogOnlinePay(string.Format("合利宝被扫支付,请求业务参数:{0},当前外网IP:{1},请求地址:{2}", DESHelper.AesEncrypt(jsonBody), payMaster.InternetIP,url));
                // The signature covers the encrypted hex, not the plain JSON: for sendBody ABCD
                // and sign key K the hashed text is ABCD&K, giving a 32-character uppercase
                // digest.
                string hexSgin = HLBHelper.MD5Encrypt(string.Format("{0}&{1}", sendBody, APICommonData.HLBConfig.signKey));
                string body = JsonConvert.SerializeObject(CommBody(sendBody, hexSgin));//合利宝请求报文的内层
                Log.SaveLogOnlinePay(string.Format("合利宝被扫支付,请求参数:{0}",body));
                byte[] Postdata = Encoding.UTF8.GetBytes(body);
                // remark2 goes out as the bearer value in the Authorization header; an empty
                // result from a failed post still reaches the parse below.
                string result = HLBHelper.httpPost(url, Postdata, APICommonData.HLBConfig.remark2);
                Log.SaveLogOnlinePay(string.Format("合利宝被扫支付,返回参数:{0}", result));
                HLBPayMaster hLBPayMaster = new HLBPayMaster();
                HLBPayExendMaster hLBPayExendMaster = new HLBPayExendMaster();
                JsonFile<HLBPayMaster> jsonFile = new JsonFile<HLBPayMaster>();
                hLBPayMaster = jsonFile.GetInstanceByStr(result);
                // A reply with a body carries the encrypted business result; a reply without one
                // has only the outer code and message.
                if (hLBPayMaster != null &&!string.IsNullOrEmpty(hLBPayMaster.body))
                {
                    string body_de = HLBHelper.DecryptECBExend(APICommonData.HLBConfig.remark4, hLBPayMaster.body);//合利宝报文解密
                    // DecryptECBExend signals failure with an empty string, which becomes the
                    // local code -9999 with message 解密失败, so the caller still gets a non-null
                    // object.
                    if (body_de != ""&&!string.IsNullOrEmpty(body_de))
                    {
                        Log.SaveLogOnlinePay(string.Format("合利宝被扫解密内容:{0}", body_de));
                        JsonFile<HLBPayExendMaster> jsonFile_d = new JsonFile<HLBPayExendMaster>();
                        // The decrypted JSON replaces the empty instance created above, so data
                        // holds orderNo, orderStatus and channelOrderId when the reply has them.
                        hLBPayExendMaster = jsonFile_d.GetInstanceByStr(body_de);
                    }
                    else
                    {
                        hLBPayExendMaster.responseCode = "-9999";
                        hLBPayExendMaster.responseMessage = "解密失败";
                    }
                }
                else
                {
                    // Without a body, only the outer code and message are copied and data stays
                    // null.
                    hLBPayExendMaster.responseCode = hLBPayMaster.responseCode;
                    hLBPayExendMaster.responseMessage = hLBPayMaster.responseMessage;
                }
                return hLBPayExendMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝被扫支付失败,错误描述:{0}", ex.ToString()));
                // Any exception while building, posting or mapping yields null, unlike the -9999
                // path, which still returns an object.
                return null;
            }
        }
        /// <summary>
        /// 交易查询（支持支付宝、微信和银联）
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static HLBPayExendMaster HLBQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                string url = string.Format("{0}trx/brand/order/query", postUrl);
                // The query sends PayChannelExent as appPayType, not the PayChannel used by the
                // pay call, and sends no merchantNo; the order is named by PayOrder.
                Dictionary<string, string> dict = new Dictionary<string, string>()
                {
                    { "appPayType", querypayMaster.PayChannelExent },
                    { "orderNo", querypayMaster.PayOrder },
                    { "snNo", APICommonData.HLBConfig.remark3 },
                };//业务字典集合
                string jsonBody = JsonConvert.SerializeObject(dict);//序列化json字符串
                string sendBody = HLBHelper.EncryptECB(APICommonData.HLBConfig.remark4, jsonBody);//业务数据3DES加密
                Log.SaveLogOnlinePay(string.Format("合利宝交易查询,请求业务参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonBody),url));
                // Signing and wrapping match HLBPassive: MD5 over the encrypted hex joined to
                // signKey with an ampersand.
                string hexSgin = HLBHelper.MD5Encrypt(string.Format("{0}&{1}", sendBody, APICommonData.HLBConfig.signKey));
                string body = JsonConvert.SerializeObject(CommBody(sendBody, hexSgin));//合利宝请求报文的内层
                Log.SaveLogOnlinePay(string.Format("合利宝交易查询,请求参数:{0}", body));
                byte[] Postdata = Encoding.UTF8.GetBytes(body);
                string result = HLBHelper.httpPost(url, Postdata, APICommonData.HLBConfig.remark2);
                Log.SaveLogOnlinePay(string.Format("合利宝交易查询,返回参数:{0}", result));
                HLBPayMaster hLBPayMaster = new HLBPayMaster();
                HLBPayExendMaster hLBPayExendMaster = new HLBPayExendMaster();
                JsonFile<HLBPayMaster> jsonFile = new JsonFile<HLBPayMaster>();
                // Reply handling mirrors HLBPassive: decrypted result, -9999 on an empty
                // decryption, or the copied outer code and message.
                hLBPayMaster = jsonFile.GetInstanceByStr(result);
                if (hLBPayMaster != null&&!string.IsNullOrEmpty(hLBPayMaster.body))
                {
                    string body_de = HLBHelper.DecryptECBExend(APICommonData.HLBConfig.remark4, hLBPayMaster.body);//合利宝报文解密
                    if (body_de != ""&&!string.IsNullOrEmpty(body_de))
                    {
                        Log.SaveLogOnlinePay(string.Format("合利宝交易查询解密内容:{0}", body_de));
                        JsonFile<HLBPayExendMaster> jsonFile_d = new JsonFile<HLBPayExendMaster>();
                        hLBPayExendMaster = jsonFile_d.GetInstanceByStr(body_de);
                    }
                    else
                    {
                        hLBPayExendMaster.responseCode = "-9999";
                        hLBPayExendMaster.responseMessage = "解密失败";
                    }
                }
                else
                {
                    hLBPayExendMaster.responseCode = hLBPayMaster.responseCode;
                    hLBPayExendMaster.responseMessage = hLBPayMaster.responseMessage;
                }
                return hLBPayExendMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝交易查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 订单退款（支持支付宝、微信和银联）
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static HLBPayExendMaster HLBRefund(RefundApplyMaster refundApply)
        {
            try
            {
                // appPayType is chosen from Define2 by case-insensitive comparison: "微信" gives
                // WXPAY, "支付宝" gives ALIPAY, and anything else, null or empty included, gives
                // UNIONPAY.
                string appPayType = refundApply.Define2 != null && string.Compare(refundApply.Define2, "微信", true) == 0 ? "WXPAY" : refundApply.Define2 != null && string.Compare(refundApply.Define2, "支付宝", true) == 0 ? "ALIPAY" : "UNIONPAY";//付款渠道
                string url = string.Format("{0}trx/brand/order/refund", postUrl);
                // orderNo is filled from ThirdOrderID and refundOrderNo from RefundOrderID, and
                // RefundAmt is inserted as the string it already is.
                Dictionary<string, string> dict = new Dictionary<string, string>()
                {
                    { "merchantNo", APICommonData.HLBConfig.mchId },
                    { "orderNo", refundApply.ThirdOrderID },
                    { "snNo", APICommonData.HLBConfig.remark3 },
                    { "refundOrderNo", refundApply.RefundOrderID },
                    { "refundAmount", refundApply.RefundAmt },
                    { "appPayType", appPayType },
                };//业务字典集合
                string jsonBody = JsonConvert.SerializeObject(dict);//序列化json字符串
                string sendBody = HLBHelper.EncryptECB(APICommonData.HLBConfig.remark4, jsonBody);//业务数据3DES加密
                Log.SaveLogOnlinePay(string.Format("合利宝订单退款,请求业务参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonBody), url));
                string hexSgin = HLBHelper.MD5Encrypt(string.Format("{0}&{1}", sendBody, APICommonData.HLBConfig.signKey));
                string body = JsonConvert.SerializeObject(CommBody(sendBody, hexSgin));//合利宝请求报文的内层
                Log.SaveLogOnlinePay(string.Format("合利宝订单退款,请求参数:{0}", body));
                byte[] Postdata = Encoding.UTF8.GetBytes(body);
                string result = HLBHelper.httpPost(url, Postdata, APICommonData.HLBConfig.remark2);
                Log.SaveLogOnlinePay(string.Format("合利宝订单退款,返回参数:{0}", result));
                HLBPayMaster hLBPayMaster = new HLBPayMaster();
                HLBPayExendMaster hLBPayExendMaster = new HLBPayExendMaster();
                JsonFile<HLBPayMaster> jsonFile = new JsonFile<HLBPayMaster>();
                hLBPayMaster = jsonFile.GetInstanceByStr(result);
                // Same three-way outcome as the pay call: the decrypted result, -9999 when
                // decryption yields an empty string, or the outer code and message.
                if (hLBPayMaster != null&&!string.IsNullOrEmpty(hLBPayMaster.body))
                {
                    string body_de = HLBHelper.DecryptECBExend(APICommonData.HLBConfig.remark4, hLBPayMaster.body);//合利宝报文解密
                    if (body_de != ""&&!string.IsNullOrEmpty(body_de))
                    {
                        Log.SaveLogOnlinePay(string.Format("合利宝订单退款解密内容:{0}", body_de));
                        JsonFile<HLBPayExendMaster> jsonFile_d = new JsonFile<HLBPayExendMaster>();
                        hLBPayExendMaster = jsonFile_d.GetInstanceByStr(body_de);
                    }
                    else
                    {
                        hLBPayExendMaster.responseCode = "-9999";
                        hLBPayExendMaster.responseMessage = "解密失败";
                    }
                }
                else
                {
                    hLBPayExendMaster.responseCode = hLBPayMaster.responseCode;
                    hLBPayExendMaster.responseMessage = hLBPayMaster.responseMessage;
                }
                return hLBPayExendMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 退款查询（支持支付宝、微信和银联）
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static HLBPayExendMaster HLBRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                // Uses the same Define2 mapping as HLBRefund, so the refund query sends the same
                // appPayType only when Define2 holds the same value.
                string appPayType = refundApply.Define2 != null && string.Compare(refundApply.Define2, "微信", true) == 0 ? "WXPAY" : refundApply.Define2 != null && string.Compare(refundApply.Define2, "支付宝", true) == 0 ? "ALIPAY" : "UNIONPAY";//付款渠道
                string url = string.Format("{0}trx/brand/order/refundQuery", postUrl);
                // The refund is named only by refundOrderNo, alongside merchantNo, snNo and
                // appPayType; no orderNo is sent.
                Dictionary<string, string> dict = new Dictionary<string, string>()
                {
                    { "merchantNo", APICommonData.HLBConfig.mchId },
                    { "snNo", APICommonData.HLBConfig.remark3 },
                    { "refundOrderNo", refundApply.RefundOrderID },
                    { "appPayType", appPayType },
                };//业务字典集合
                string jsonBody = JsonConvert.SerializeObject(dict);//序列化json字符串
                string sendBody = HLBHelper.EncryptECB(APICommonData.HLBConfig.remark4, jsonBody);//业务数据3DES加密
                Log.SaveLogOnlinePay(string.Format("合利宝退款查询,请求业务参数:{0},请求地址:{1}", DESHelper.AesEncrypt(jsonBody), url));
                string hexSgin = HLBHelper.MD5Encrypt(string.Format("{0}&{1}", sendBody, APICommonData.HLBConfig.signKey));
                string body = JsonConvert.SerializeObject(CommBody(sendBody, hexSgin));//合利宝请求报文的内层
                Log.SaveLogOnlinePay(string.Format("合利宝退款查询,请求参数:{0}", body));
                byte[] Postdata = Encoding.UTF8.GetBytes(body);
                string result = HLBHelper.httpPost(url, Postdata, APICommonData.HLBConfig.remark2);
                Log.SaveLogOnlinePay(string.Format("合利宝退款查询,返回参数:{0}", result));
                HLBPayMaster hLBPayMaster = new HLBPayMaster();
                HLBPayExendMaster hLBPayExendMaster = new HLBPayExendMaster();
                JsonFile<HLBPayMaster> jsonFile = new JsonFile<HLBPayMaster>();
                hLBPayMaster = jsonFile.GetInstanceByStr(result);
                if (hLBPayMaster != null && !string.IsNullOrEmpty(hLBPayMaster.body))
                {
                    string body_de = HLBHelper.DecryptECBExend(APICommonData.HLBConfig.remark4, hLBPayMaster.body);//合利宝报文解密
                    if (body_de != ""&&!string.IsNullOrEmpty(body_de))
                    {
                        Log.SaveLogOnlinePay(string.Format("合利宝退款查询解密内容:{0}", body_de));
                        JsonFile<HLBPayExendMaster> jsonFile_d = new JsonFile<HLBPayExendMaster>();
                        hLBPayExendMaster = jsonFile_d.GetInstanceByStr(body_de);
                    }
                    else
                    {
                        // -9999 is a local code, set only when a body was present but decrypted to
                        // an empty string.
                        hLBPayExendMaster.responseCode = "-9999";
                        hLBPayExendMaster.responseMessage = "解密失败";
                    }
                }
                else
                {
                    hLBPayExendMaster.responseCode = hLBPayMaster.responseCode;
                    hLBPayExendMaster.responseMessage = hLBPayMaster.responseMessage;
                }
                return hLBPayExendMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("合利宝退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

    }
    #region 业务参数实体类模型
    /// <summary>
    /// 合利宝支付扩展返回字段
    /// </summary>
    public class HLBPayExendMaster
    {
        /// <summary>
        /// responseCode holds either the gateway's code or the local -9999 set when decryption
        /// fails.
        /// </summary>
        public string responseCode { get; set; }
        public string responseMessage { get; set; }
        public HLBPayData data { get; set; }
    }
    /// <summary>
    /// 合利宝支付Data数据模型
    /// </summary>
    public class HLBPayData
    {
        /// <summary>
        /// Filled only from the decrypted body; orderStatus is kept as text.
        /// </summary>
        public string orderNo { get; set; }
        public string orderStatus { get; set; }
        public string channelOrderId { get; set; }
    }
    /// <summary>
    /// 合利宝支付返回公共部分模型
    /// </summary>
    public class HLBPayMaster
    {
        /// <summary>
        /// Outer reply; body holds the encrypted hex that DecryptECBExend takes.
        /// </summary>
        public string body { get; set; }
        public string responseCode { get; set; }
        public string responseMessage { get; set; }
    }
    #endregion
}
