/*
 * Sends barcode payment, payment query and refund requests to a payment gateway and returns its
 * parsed JSON reply as a ReturnPayMaster. Each of the three methods follows the same path. It
 * picks one of two merchant configurations by isCustRechargeIsPBank and starts from the common
 * fields built by SameParmer. It then adds its own fields, signs them with XDLPayHelper,
 * serializes the dictionary to UTF-8 JSON and posts it. The request is logged encrypted and the
 * reply in plain text. Any exception along the way is logged and turns into a null result, so
 * callers must handle null as well as a gateway reply.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.XDLBLL
{
    /// <summary>
    /// 新大陆回传背扫支付实体类
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// The gateway methods return this object as parsed, without checking result or returnCode
        /// themselves, so deciding success is left to the caller.
        /// </summary>
        public string result { get; set; }
        public string returnCode { get; set; }
        public string message { get; set; }
        public string orderNo { get; set; }
    }
    #region //系统返回代码
    /// <summary>
    /// The values are plain strings compared by equality; no method in this file refers to them.
    /// </summary>
    public class XDLCode
    {
        public static readonly string XDLCode000000 = "000000";
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string XDLCodeS = "S";

        /// <summary>
        /// 失败
        /// </summary>
        public static readonly string XDLCodeF = "F";

        /// <summary>
        /// 处理中（交易结果无法确认时，商户需调用该逻辑发起撤销）
        /// </summary>
        public static readonly string XDLCodeA = "A";

        /// <summary>
        /// 商户支付方式错误（平台对于单笔交易不进行合规性控制，商户需在发起交易时自行进行控制；比如有些商户自带预制超级密码，故不能直接发起撤销）
        /// </summary>
        public static readonly string XDLCodeZ = "Z";

        /// <summary>
        /// 订单号重复
        /// </summary>
        public static readonly string XDLCodeD = "D";
    }
    #endregion
    /// <summary>
    /// 新大陆支付
    /// </summary>
    public class XDLPayBLL
    {
        /// <summary>
        /// All three gateway calls append their endpoint file name to this base address.
        /// </summary>
        public static string PostUrl = "http://gateway.starpos.com.cn/adpweb/ehpspos3/";

        /// <summary>
        /// 生成新大陆支付通用参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string tradeNo, string orgNo, string mercId, string trmNo)
        {
            // A new dictionary is built on every call, so callers may add their own keys, but
            // adding a key already present here, such as tradeNo, makes Dictionary.Add throw.
            // txnTime is the local clock at the moment of the call, to the second.
            Dictionary<String, String> SameParma = new Dictionary<String, String>
            {
                {"opSys","3" },
                {"characterSet","00" },
                {"orgNo",orgNo },
                {"mercId",mercId },
                {"trmNo",trmNo },
                {"tradeNo",tradeNo },
                {"txnTime",DateTime.Now.ToString("yyyyMMddHHmmss") },
                {"signType","MD5" },
                {"version","V1.0.0" }
            };
            return SameParma;
        }


        /// <summary>
        /// 新大陆背扫支付
        /// </summary>
        public static ReturnPayMaster XDLmicropay(PayMaster payMaster)
        {
            // The try also covers reading the configuration, so a missing config value or a null
            // field on payMaster ends in the logged null return rather than an exception to the
            // caller.
            try
            {
                string appId = string.Empty;
                string mchId = string.Empty;
                string sysServiceProviderId = string.Empty;
                string signKey = string.Empty;
                // Both branches must load all four values from the same configuration, because the
                // sign key has to match the account named in orgNo and mercId.
                if (payMaster.isCustRechargeIsPBank)
                {
                    appId = API.APICommonData.XDLPConfig.appid.Trim();
                    mchId = API.APICommonData.XDLPConfig.mchId.Trim();
                    sysServiceProviderId = API.APICommonData.XDLPConfig.sysServiceProviderId.Trim();
                    signKey = API.APICommonData.XDLPConfig.signKey.Trim();
                }
                else
                {
                    appId = API.APICommonData.XDLConfig.appid.Trim();
                    mchId = API.APICommonData.XDLConfig.mchId.Trim();
                    sysServiceProviderId = API.APICommonData.XDLConfig.sysServiceProviderId.Trim();
                    signKey = API.APICommonData.XDLConfig.signKey.Trim();
                }
                // Amount in hundredths: 12.34 gives 1234. Convert.ToInt32 rounds half to even, and
                // values over int range throw.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100);
                // The endpoint is the shared base address plus a file name; changing PostUrl moves
                // all three calls at once.
                string url = String.Format("{0}{1}", PostUrl, "sdkBarcodePay.json");
                Dictionary<string, string> data = new Dictionary<string, string>();
                // The arguments map appId to orgNo, mchId to mercId and sysServiceProviderId to
                // trmNo.
                Dictionary<String, String> tdata = SameParmer(payMaster.PayOrdNo.Trim(), appId, mchId, sysServiceProviderId);
                // amount and total_amount carry the same hundredths value, and both are part of
                // the signed string.
                tdata.Add("amount", amount.ToString());
                tdata.Add("total_amount", amount.ToString());
                // PayAuthNo and PayChannel are trimmed, so a null value throws here and the method
                // returns null without contacting the gateway.
                tdata.Add("authCode", payMaster.PayAuthNo.Trim());
                tdata.Add("payChannel", payMaster.PayChannel.Trim());
                string paramStr = Pay.XDLBLL.XDLPayHelper.getParamSrc(tdata).Trim();
                // Signature is MD5 over the sorted values followed directly by the key; signValue
                // is added after signing so it is not part of its own input.
                string signValue = XDLPayHelper.MD5Encrypt(String.Format("{0}{1}", paramStr, signKey));
                tdata.Add("signValue", signValue);
                // The JSON body holds every signed field plus signValue, so any field added after
                // signing would reach the gateway unsigned.
                string parastr = Newtonsoft.Json.JsonConvert.SerializeObject(tdata);
                byte[] byData = System.Text.Encoding.UTF8.GetBytes(parastr);
                // Only the request is encrypted before logging; the reply below is written as
                // received.
                Log.SaveLogOnlinePay(String.Format("新大陆被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(parastr), PostUrl));
                string responseMsg = XDLPayHelper.httpPost(url, byData);
                Log.SaveLogOnlinePay(String.Format("新大陆被扫支付返回参数:{0}", responseMsg));
                JsonFile<ReturnPayMaster> bcropay = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster bcropayMaster = new ReturnPayMaster();
                // An empty or null response from httpPost is passed straight to the parser;
                // exceptions from it end in the null return.
                bcropayMaster = bcropay.GetInstanceByStr(responseMsg);
                return bcropayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("新大陆被扫支付失败,错误码:{0}", ex.ToString()));
                // A null result means the request may not have been sent, or was sent but its
                // reply could not be read; the two cases are not told apart.
                return null;
            }

        }
        /// <summary>
        /// 新大陆支付查询
        /// </summary>
        /// <returns></returns>
        public static ReturnPayMaster XDLquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string appId = string.Empty;
                string mchId = string.Empty;
                string sysServiceProviderId = string.Empty;
                string signKey = string.Empty;
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    appId = API.APICommonData.XDLPConfig.appid.Trim();
                    mchId = API.APICommonData.XDLPConfig.mchId.Trim();
                    sysServiceProviderId = API.APICommonData.XDLPConfig.sysServiceProviderId.Trim();
                    signKey = API.APICommonData.XDLPConfig.signKey.Trim();
                }
                else
                {
                    appId = API.APICommonData.XDLConfig.appid.Trim();
                    mchId = API.APICommonData.XDLConfig.mchId.Trim();
                    sysServiceProviderId = API.APICommonData.XDLConfig.sysServiceProviderId.Trim();
                    signKey = API.APICommonData.XDLConfig.signKey.Trim();
                }
                string url = String.Format("{0}{1}", PostUrl, "sdkQryBarcodePay.json");
                Dictionary<string, string> data = new Dictionary<string, string>();
                // The order number goes both into tradeNo and into qryNo, so this request carries
                // the same number as the order it asks about.
                Dictionary<String, String> tdata = SameParmer(querypayMaster.PayOrder.Trim(), appId, mchId, sysServiceProviderId);
                tdata.Add("qryNo", querypayMaster.PayOrder.Trim());
                // An empty value still contributes nothing to the signing string, since values
                // alone are concatenated.
                tdata.Add("qryDt", String.Empty);
                // Signing happens only after all query fields, including the empty qryDt, have
                // been added, so signValue covers the complete request.
                string paramStr = Pay.XDLBLL.XDLPayHelper.getParamSrc(tdata).Trim();
                string signValue = XDLPayHelper.MD5Encrypt(String.Format("{0}{1}", paramStr, signKey));
                tdata.Add("signValue", signValue);
                string parastr = Newtonsoft.Json.JsonConvert.SerializeObject(tdata);
                byte[] byData = System.Text.Encoding.UTF8.GetBytes(parastr);
                Log.SaveLogOnlinePay(String.Format("新大陆查询请求参数:{0}", DESHelper.AesEncrypt(parastr)));
                string responseMsg = XDLPayHelper.httpPost(url, byData);
                Log.SaveLogOnlinePay(String.Format("新大陆查询返回参数:{0}", responseMsg));
                JsonFile<ReturnPayMaster> bcroquerypay = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster bcroquerypayMaster = new ReturnPayMaster();
                bcroquerypayMaster = bcroquerypay.GetInstanceByStr(responseMsg);
                return bcroquerypayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("新大陆支付查询订单失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }
        /// <summary>
        /// 新大陆支付退款
        /// </summary>
        public static ReturnPayMaster XDLrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = String.Format("{0}{1}", PostUrl, "sdkRefundBarcodePay.json");
                Dictionary<String, String> tdata = new Dictionary<string, string>();
                // Refunds use the account that took the payment, XDLPConfig when
                // isCustRechargeIsPBank is set, as in XDLmicropay.
                var config = refundApply.isCustRechargeIsPBank ? API.APICommonData.XDLPConfig : API.APICommonData.XDLConfig;
                // ThirdOrderID is used without Trim both here and as orderNo, unlike the order
                // numbers in the other two methods, so surrounding spaces are sent and signed as
                // they are.
                tdata = SameParmer(refundApply.ThirdOrderID, config.appid.Trim(), config.mchId.Trim(), config.sysServiceProviderId.Trim());
                tdata.Add("orderNo", refundApply.ThirdOrderID);
                // GetDecimal converts the refund amount before scaling: 5.5 becomes 550.
                // Convert.ToInt32 on a decimal rounds halves to even, so 0.125 gives 12.5, which
                // becomes 12.
                string amount = Convert.ToInt32(TData.DataParse.GetDecimal(refundApply.RefundAmt)*100).ToString();
                tdata.Add("txnAmt", amount);
                string paramStr = Pay.XDLBLL.XDLPayHelper.getParamSrc(tdata).Trim();
                // The key is read from the same config object that supplied the account fields, so
                // the signature always matches the chosen account.
                string signValue = XDLPayHelper.MD5Encrypt(String.Format("{0}{1}", paramStr, config.signKey.Trim()));
                
                tdata.Add("signValue", signValue);
                string parastr = Newtonsoft.Json.JsonConvert.SerializeObject(tdata);
                // Here logging comes before the UTF-8 encoding, while the other methods do it the
                // other way round; the bytes sent are the same.
                Log.SaveLogOnlinePay(String.Format("新大陆退款请求参数:{0}", DESHelper.AesEncrypt(parastr)));
                byte[] byData = System.Text.Encoding.UTF8.GetBytes(parastr);
                string responseMsg = XDLPayHelper.httpPost(url, byData);
                Log.SaveLogOnlinePay(String.Format("新大陆退款返回参数:{0}", responseMsg));
                JsonFile<ReturnPayMaster> bcrorefund = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster bcrorefundMaster = new ReturnPayMaster();
                // The reply is parsed into the same ReturnPayMaster type as payments and queries,
                // so refund-specific fields outside its four properties are not kept.
                bcrorefundMaster = bcrorefund.GetInstanceByStr(responseMsg);
                return bcrorefundMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(String.Format("新大陆支付退款失败,错误码:{0}", ex.ToString()));
                // As in the other two methods, the exception is only logged and the caller sees
                // null instead of a reply.
                return null;
            }

        }
    }

}
