/*
 * Calls the newer signed payment interface for barcode payment, trade query, refund and refund
 * query. Each method takes the merchant number, app id and private key from SXFNewPConfig when the
 * request's isCustRechargeIsPBank flag is set, and from SXFNewConfig otherwise. It writes the
 * business fields as compact JSON and has SameParmer wrap that string in the envelope.
 * SXFHelper.getParamSrc turns the envelope into a sorted string, which is signed and added as a
 * sign entry; the envelope is then serialized and sent, and the reply is parsed with JsonFile.
 * SginType picks the transport for payment and query but the signer for the two refund calls.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.JHFBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;

namespace DrasaRia.Pay.RSABLL
{
    public class SXFPayBLL
    {
        /// <summary>
        /// Read from app settings once, on first use of the class; a missing YSRSA key makes
        /// ToString throw, and that surfaces as a TypeInitializationException. It is compared with
        /// "0" ignoring case.
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();
        public static string PostUrl = "https://openapi.tianquetech.com";

        /// <summary>
        /// reqId and timestamp come from one clock reading, so they always agree: at 09:05:03.042
        /// with posID P1, reqId ends in 090503042P1 and timestamp ends in 090503. reqData stays a
        /// string, so it is signed as one value and sent as an escaped JSON string inside the body
        /// rather than as a nested object. A null posID adds nothing to reqId.
        /// </summary>
        public static Dictionary<string, string> SameParmer(string reqData, string posID, string strAppid)
        {
            var now = DateTimeOffset.Now;
            return new Dictionary<string, string>
            {
                ["orgId"] = strAppid,
                ["reqId"] = now.ToString("yyyyMMddHHmmssfff") + posID,
                ["reqData"] = reqData,
                ["timestamp"] = now.ToString("yyyyMMddHHmmss"),
                ["version"] = "1.0",
                ["signType"] = "RSA"
            };
        }

        /// <summary>
        /// Returns the parsed payment reply, or null after logging when building, signing, sending
        /// or parsing throws.
        /// </summary>
        public static ReturnSXFPayMaster SXFreverseScan(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string mno;
                string storeNum;
                string deviceNo;
                string appid;
                string privateKey;

                if (payMaster.isCustRechargeIsPBank)
                {
                    mno = APICommonData.SXFNewPConfig.payStoreNo;
                    storeNum = APICommonData.SXFNewPConfig.sysServiceProviderId;
                    // This branch sends no deviceNo, because the empty value is dropped below, and
                    // it reads payStoreNo without trimming.
                    deviceNo = string.Empty;
                    appid = APICommonData.SXFNewPConfig.appid;
                    privateKey = APICommonData.SXFNewPConfig.remark2.Trim();
                }
                else
                {
                    mno = APICommonData.SXFNewConfig.payStoreNo.Trim();
                    storeNum = APICommonData.SXFNewConfig.sysServiceProviderId;
                    deviceNo = APICommonData.deviceNo;
                    appid = APICommonData.SXFNewConfig.appid;
                    privateKey = APICommonData.SXFNewConfig.remark2.Trim();
                }                
                string postUrl = string.Format("{0}/order/reverseScan", PostUrl);
                JToken reqJson = new JObject()
                {
                    ["mno"] = (JToken)mno,
                    ["ordNo"] = (JToken)payMaster.PayOrdNo,
                    ["amt"] = (JToken)payMaster.PayAmt,
                    ["authCode"] = (JToken)payMaster.PayAuthNo,
                    ["subject"] = (JToken)"Shopping",
                    ["tradeSource"] = (JToken)"02",
                    ["trmIp"] = (JToken)payMaster.InternetIP
                };
                // storeNum and deviceNo are added to the body, trimmed, only when they are not
                // blank; payMaster.DeviceNo, not this deviceNo, goes into reqId.
                if (!string.IsNullOrWhiteSpace(storeNum))
                    ((JContainer)reqJson).Add(new JProperty("storeNum", storeNum.Trim()));
                if (!string.IsNullOrWhiteSpace(deviceNo))
                    ((JContainer)reqJson).Add(new JProperty("deviceNo", deviceNo.Trim()));
                // This single compact string is both signed and sent, so the signed text matches
                // the body exactly, whatever order the JObject fields were added in.
                string reqData = reqJson.ToString(Formatting.None);
                Dictionary<string, string> dictionary = new Dictionary<string, string>(SXFPayBLL.SameParmer(reqData, payMaster.DeviceNo, appid));
                string paramSrc = SXFHelper.getParamSrc(dictionary);
                // sign is added after getParamSrc runs, so it is never part of the signed text.
                dictionary["sign"] = SXFHelper.sign(paramSrc, privateKey, "UTF-8");
                string s = JsonConvert.SerializeObject(dictionary);
                // The request and the URL are passed through DESHelper.AesEncrypt before logging,
                // while the reply below is logged as received.
                Log.SaveLogOnlinePay(string.Format("随行付(新接口{0}1)被扫支付请求参数:{1},请求地址:{2}", SginType, DESHelper.AesEncrypt(string.Format("{0},{1}", s, postUrl)), PostUrl));
                string responseText = string.Empty;

                // With SginType "0", the retrying async post runs and .Result blocks this thread
                // until it finishes, which can take up to four attempts with five-second waits;
                // any other value uses RestSharp.
                responseText = string.Compare(SXFPayBLL.SginType, "0", true) == 0 ? SXFHelper.httpPostExtend(postUrl, Encoding.UTF8.GetBytes(s)).Result : SXFHelper.SXFRestSharp(postUrl, s);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)被扫支付返回参数:{0}", responseText));
                return new JsonFile<ReturnSXFPayMaster>().GetInstanceByStr(responseText);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Follows the same steps as SXFreverseScan with only mno and ordNo in the body.
        /// querypayMaster.DeviceNo goes into reqId, and any exception is logged and gives null.
        /// </summary>
        public static ReturnSXFQueryMaster SXFtradeQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                string mno;
                string appid;
                string privateKey;
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    mno = APICommonData.SXFNewPConfig.payStoreNo;
                    appid = APICommonData.SXFNewPConfig.appid;
                    privateKey = APICommonData.SXFNewPConfig.remark2.Trim();
                }
                else
                {
                    mno = APICommonData.SXFNewConfig.payStoreNo.Trim();
                    appid = APICommonData.SXFNewConfig.appid;
                    privateKey = APICommonData.SXFNewConfig.remark2.Trim();
                }
                string postUrl = string.Format("{0}/query/tradeQuery", PostUrl);
                JObject jobject = new JObject()
                {
                    ["mno"] = (JToken)mno,
                    ["ordNo"] = (JToken)querypayMaster.PayOrder
                };
                string reqData = jobject.ToString(Formatting.None);
                Dictionary<string, string> dictionary = new Dictionary<string, string>(SXFPayBLL.SameParmer(reqData, querypayMaster.DeviceNo, appid));
                string paramSrc = SXFHelper.getParamSrc(dictionary);
                dictionary["sign"] = SXFHelper.sign(paramSrc, privateKey, "UTF-8");
                string s = JsonConvert.SerializeObject(dictionary);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口{0})订单查询请求参数:{1}", SginType, DESHelper.AesEncrypt(s)));
                string responseText = string.Empty;

                responseText = string.Compare(SXFPayBLL.SginType, "0", true) == 0 ? SXFHelper.httpPostExtend(postUrl, Encoding.UTF8.GetBytes(s)).Result : SXFHelper.SXFRestSharp(postUrl, s);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)订单查询返回参数:{0}", responseText));
                return new JsonFile<ReturnSXFQueryMaster>().GetInstanceByStr(responseText);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// Uses SXFNewPConfig when isCustRechargeIsPBank is set, as SXFreverseScan does, else
        /// SXFNewConfig, and the single-attempt httpPost, whatever the transport setting. A null
        /// RefundOrderID or ThirdOrderID throws on Trim; the exception is logged
        /// and the method returns null.
        /// </summary>
        public static ReturnSXFRefundMaster SXFrefund(RefundApplyMaster refundApply)
        {
            ReturnSXFRefundMaster returnSxfRefundMaster;
            try
            {
                string postUrl = string.Format("{0}/{1}", PostUrl, "order/refund");
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.SXFNewPConfig : APICommonData.SXFNewConfig;
                JObject jObject = new JObject();
                jObject.Add(new JProperty("mno", config.payStoreNo.Trim()));
                jObject.Add(new JProperty("ordNo", refundApply.RefundOrderID.Trim()));
                // RefundAmt is added with whatever type it has, so it serializes as a JSON string
                // or a number to match.
                jObject.Add(new JProperty("amt", refundApply.RefundAmt));
                jObject.Add(new JProperty("origSxfUuid", refundApply.ThirdOrderID.Trim()));
                string reqData = jObject.ToString(Formatting.None);
                Dictionary<string, string> dictionary = SXFPayBLL.SameParmer(reqData, refundApply.DeviceNo, config.appid);
                string paramSrc = SXFHelper.getParamSrc(dictionary);
                string s;

                // Unlike the payment and query calls, the setting here picks the signer: "0" uses
                // SXFHelper.sign and any other value uses JHFHelperExent.Sign with SHA1, both over
                // the same sorted string.
                if (string.Compare(SXFPayBLL.SginType, "0", true) == 0)
                {
                    s = SXFHelper.sign(paramSrc, config.remark2.Trim(), "UTF-8");
                }
                else
                {
                    s = JHFHelperExent.Sign(config.remark2.Trim(), paramSrc, "UTF-8", "SHA1");
                }

                // Add does not collide here because SameParmer never creates a sign key; adding a
                // key that already exists would throw ArgumentException.
                dictionary.Add("sign", s);
                string reqBody = JsonConvert.SerializeObject(dictionary);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款申请请求参数:{0}", DESHelper.AesEncrypt(reqBody)));
                byte[] bytes = Encoding.UTF8.GetBytes(reqBody);
                string respBody = SXFHelper.httpPost(postUrl, bytes);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款申请返回参数:{0}", respBody));
                returnSxfRefundMaster = new JsonFile<ReturnSXFRefundMaster>().GetInstanceByStr(respBody);
                return returnSxfRefundMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款申请失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Follows SXFrefund's steps, including its config choice, signer choice and httpPost, but
        /// sends only mno and the RefundOrderID as ordNo. A null RefundOrderID throws on Trim, and
        /// the method logs it and returns null.
        /// </summary>
        public static ReturnSXFQueryMaster SXFrefundQuery(RefundApplyMaster refundApply)
        {
            ReturnSXFQueryMaster returnSxfQueryMaster;
            try
            {
                string postUrl = string.Format("{0}/{1}", PostUrl, "query/refundQuery");
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.SXFNewPConfig : APICommonData.SXFNewConfig;
                JObject jObject = new JObject();
                jObject.Add(new JProperty("mno", config.payStoreNo.Trim()));
                jObject.Add(new JProperty("ordNo", refundApply.RefundOrderID.Trim()));
                string reqData = jObject.ToString(Formatting.None);
                Dictionary<string, string> dictionary = SXFPayBLL.SameParmer(reqData, refundApply.DeviceNo, config.appid);
                string paramSrc = SXFHelper.getParamSrc(dictionary);
                string s;

                if (string.Compare(SXFPayBLL.SginType, "0", true) == 0)
                {
                    s = SXFHelper.sign(paramSrc, config.remark2.Trim(), "UTF-8");
                }
                else
                {
                    s = JHFHelperExent.Sign(config.remark2.Trim(), paramSrc, "UTF-8", "SHA1");

                }

                dictionary.Add("sign", s);
                string reqBody = JsonConvert.SerializeObject(dictionary);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款查询请求参数:{0}", DESHelper.AesEncrypt(reqBody)));
                byte[] bytes = Encoding.UTF8.GetBytes(reqBody);
                string respBody = SXFHelper.httpPost(postUrl, bytes);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款查询返回参数:{0}", respBody));
                returnSxfQueryMaster = new JsonFile<ReturnSXFQueryMaster>().GetInstanceByStr(respBody);
                return returnSxfQueryMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
