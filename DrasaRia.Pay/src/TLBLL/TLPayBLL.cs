/*
 * Sends card-scan payments, order queries and refunds to the payment gateway as signed requests
 * and maps each reply onto a ReturnTLMaster. Every call starts from SameParmer, which picks the
 * merchant identity by the isCustRechargeIsPBank flag. The call then adds its own fields, builds
 * the signing string while no sign entry exists, signs it with the remark2 key from the same
 * config side, and only then adds sign. The YSRSA setting is read once, when the class is first
 * used, and decides which of two signing routines runs. Any exception is logged and becomes a null
 * result, so callers must treat null as a failed call, not as a gateway answer.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Configuration;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using static DrasaRia.API.APICommonData;

namespace DrasaRia.Pay.TLBLL
{
    /// <summary>
    /// 通联支付
    /// </summary>
    public class TLPayBLL
    {
        /// <summary>
        /// 签名类型 0加密 1非加密
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();
        /// <summary>
        /// 默认请求的地址 正式环境
        /// </summary>
        public static string PostUrl = "https://vsp.allinpay.com/apiweb/unitorder/";

        /// <summary>
        /// 相同参数
        /// </summary>
        /// <param name="isCustRechargeIsPBank">判断是客户端的(true)还是平台的(false)</param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(bool isCustRechargeIsPBank)
        {
            // Keys go in through Dictionary.Add, so callers must add only keys not set here
            // (orgid, cusid, appid, randomstr, signtype, version); a repeated key throws
            // ArgumentException, which each caller's catch turns into a null result.
            Dictionary<string, string> sortedParams = new Dictionary<string, string>();
            // true reads the identity from TLPPConfig and false from TLPConfig; each caller picks
            // its signing key with the same flag, so identity and key come from the same config
            // side.
            if (isCustRechargeIsPBank)//判断是客户端的(true)还是平台的(false)
            {
                #region 
                // orgid is sent only when a service provider id is configured; with a null or
                // empty id the key is left out entirely rather than sent blank.
                if (TLPPConfig.sysServiceProviderId != "" && !string.IsNullOrEmpty(TLPPConfig.sysServiceProviderId))
                {
                    sortedParams.Add("orgid", TLPPConfig.sysServiceProviderId);       //注册的服务商ID 【可选】
                }

                // mchId and appid are trimmed but not null-checked, so an unset value throws
                // NullReferenceException here and the calling method returns null.
                sortedParams.Add("cusid", TLPPConfig.mchId.Trim());         //填写商户
                sortedParams.Add("appid", TLPPConfig.appid.Trim());        //接入的APPid
                #endregion
            }
            else
            {
                #region 
                if (TLPConfig.sysServiceProviderId != "" && !string.IsNullOrEmpty(TLPConfig.sysServiceProviderId))
                {
                    sortedParams.Add("orgid", TLPConfig.sysServiceProviderId);       //注册的服务商ID 【可选】
                }
                #endregion
                sortedParams.Add("cusid", TLPConfig.mchId.Trim());         //填写商户
                sortedParams.Add("appid", TLPConfig.appid.Trim());        //接入的APPid
            }
           
            // A fresh Guid with its hyphens removed gives 32 hex characters, so every request
            // carries a different random string even when all other fields repeat.
            sortedParams.Add("randomstr", System.Guid.NewGuid().ToString().Replace("-", "").Trim());  //随机字符串，32个字符
            //签名类型 RSA
            sortedParams.Add("signtype", "RSA");  //目前仅RSA一种
            sortedParams.Add("version", "11");     //接口版本号
            return sortedParams;
        }

        #region 刷卡支付
        /// <summary>
        /// Charges the customer's payment code PayAuthNo under order number PayOrdNo. The amount is
        /// sent as whole hundredths, e.g. PayAmt 12.34 becomes trxamt 1234; Convert.ToInt32 rounds
        /// any finer fraction and throws OverflowException past Int32.MaxValue, which ends in a
        /// null result.
        /// </summary>
        public static ReturnTLMaster TLscanqrpay(PayMaster payMaster)
        {
            try
            {
                //金额
                int trxamt = Convert.ToInt32(payMaster.PayAmt * 100);

                // The action name is appended directly to PostUrl, so PostUrl must keep its
                // trailing slash; the other two calls build their addresses the same way.
                string signApiUrl = string.Format("{0}{1}", PostUrl, "scanqrpay");

                Dictionary<string, string> sortedParams = new Dictionary<string, string>();
                sortedParams = SameParmer(payMaster.isCustRechargeIsPBank);

                sortedParams.Add("trxamt", trxamt.ToString());          //交易金额 （必填）
                sortedParams.Add("reqsn", payMaster.PayOrdNo.Trim());   //交易唯一单号
                sortedParams.Add("authcode", payMaster.PayAuthNo.Trim());       //付款码


                //刷卡支付相关参数
                JObject terminfo = new JObject();
                terminfo.Add(new JProperty("termno", TLPConfig.signKey.Trim())); 
                terminfo.Add(new JProperty("devicetype", "11"));
                terminfo.Add(new JProperty("deviceip", payMaster.InternetIP)); 


                // terminfo is flattened with Formatting.None into one single-line JSON string, so
                // it is signed and sent as a single text value like every other field.
                sortedParams.Add("terminfo", terminfo.ToString(Formatting.None));

                // The signing string is built before sign is added, so the signature covers every
                // field except sign itself; any field added after this line would be sent
                // unsigned.
                string paramSrc = TLPayHelper.getParamSrc(sortedParams);
                string remark = payMaster.isCustRechargeIsPBank ? TLPPConfig.remark2.Trim() : TLPConfig.remark2.Trim(); //平台私钥
                string content = string.Empty;
                // A SginType of "0", compared case-insensitively, selects RSASignCSharp; any other
                // value selects JHFHelperExent.Sign. Both routines are given SHA1 and UTF-8.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    content = TLPayHelper.RSASignCSharp(paramSrc, remark, "SHA1", "UTF-8");
                }
                else
                {
                    content = JHFBLL.JHFHelperExent.Sign(remark.Trim(), paramSrc, "UTF-8", "SHA1");//非加密签名
                }

                sortedParams.Add("sign", content);          // 签名

                // This JSON copy feeds only the log line; httpPosts is handed the dictionary
                // itself.
                string postData = JsonConvert.SerializeObject(sortedParams);

                // The request is logged only after passing through AesEncrypt, while the reply two
                // lines below is logged as received.
                Log.SaveLogOnlinePay(string.Format("调通联支付支付接口请求参数:{0},请求地址:{1}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(postData), PostUrl));

                string returnApiInfo = TLPayHelper.httpPosts(signApiUrl, sortedParams);

                Log.SaveLogOnlinePay(string.Format("调通联支付支付接口返回参数:{0}", returnApiInfo));

                // retcode in the result tells whether the gateway accepted the request; trxstatus
                // carries the payment state when it is present.
                return new JsonFile<ReturnTLMaster>().GetInstanceByStr(returnApiInfo);
            }
            catch (Exception ex)
            {
                // Network, signing, config and conversion errors all end here, so a null return
                // means no usable reply, not a declined payment.
                Log.SaveLogOnlinePay(string.Format("调通联支付支付接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// Looks up a payment by the reqsn it was submitted with, so PayOrder must equal the
        /// PayOrdNo that TLscanqrpay sent; no amount or terminal data is needed.
        /// </summary>
        public static ReturnTLMaster TLquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string signApiUrl = string.Format("{0}{1}", PostUrl, "query");

                Dictionary<string, string> sortedParams = new Dictionary<string, string>();

                sortedParams = SameParmer(queryPayMaster.isCustRechargeIsPBank);

                sortedParams.Add("reqsn", queryPayMaster.PayOrder.Trim());//订单查询根据请求时的交易单订单号查询


                string paramSrc = TLPayHelper.getParamSrc(sortedParams);

                string remark = queryPayMaster.isCustRechargeIsPBank ? TLPPConfig.remark2.Trim() : TLPConfig.remark2.Trim(); //平台私钥
                string content = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    content = TLPayHelper.RSASignCSharp(paramSrc, remark, "SHA1", "UTF-8");
                }
                else
                {
                    content = JHFBLL.JHFHelperExent.Sign(remark.Trim(), paramSrc, "UTF-8", "SHA1");//非加密签名
                }

                sortedParams.Add("sign", content);          // 签名

                string postData = JsonConvert.SerializeObject(sortedParams);

                Log.SaveLogOnlinePay(string.Format("调通联支付订单查询接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(postData)));

                string returnApiInfo = TLPayHelper.httpPosts(signApiUrl, sortedParams);

                Log.SaveLogOnlinePay(string.Format("调通联支付订单查询接口返回参数:{0}", returnApiInfo));

                return new JsonFile<ReturnTLMaster>().GetInstanceByStr(returnApiInfo);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调通联支付订单查询接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

        #region 退款

        /// <summary>
        /// Refunds part or all of an earlier payment: reqsn is the refund's own number, and
        /// oldtrxid is the gateway transaction id of the original payment (trxid in
        /// ReturnTLMaster).
        /// </summary>
        public static ReturnTLMaster TLrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt passes through Convert.ToDecimal before it is scaled, so a value of
                // 25.5 becomes trxamt 2550; it is rounded and range-checked in the same way as the
                // payment amount.
                int refundAmt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);

                string signApiUrl = string.Format("{0}{1}", PostUrl, "refund");

                Dictionary<string, string> sortedParams = new Dictionary<string, string>();
                sortedParams = SameParmer(refundApply.isCustRechargeIsPBank);

                sortedParams.Add("trxamt", refundAmt.ToString());          //退款金额 （必填）
                sortedParams.Add("reqsn", refundApply.RefundOrderID.Trim());  //退款订单号，唯一
                sortedParams.Add("oldtrxid", refundApply.ThirdOrderID.Trim());          //原三方订单号，唯一



                string paramSrc = TLPayHelper.getParamSrc(sortedParams);
                string remark = refundApply.isCustRechargeIsPBank ? TLPPConfig.remark2.Trim() : TLPConfig.remark2.Trim(); //平台私钥
                string content = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    content = TLPayHelper.RSASignCSharp(paramSrc, remark, "SHA1", "UTF-8");
                }
                else
                {
                    content = JHFBLL.JHFHelperExent.Sign(remark.Trim(), paramSrc, "UTF-8", "SHA1");//非加密签名
                }

                sortedParams.Add("sign", content);          // 签名

                string postData = JsonConvert.SerializeObject(sortedParams);

                Log.SaveLogOnlinePay(string.Format("调通联支付退款接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(postData)));

                string returnApiInfo = TLPayHelper.httpPosts(signApiUrl, sortedParams);

                Log.SaveLogOnlinePay(string.Format("调通联支付退款接口返回参数:{0}", returnApiInfo));

                return new JsonFile<ReturnTLMaster>().GetInstanceByStr(returnApiInfo);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调通联支付退款接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

    }
}
