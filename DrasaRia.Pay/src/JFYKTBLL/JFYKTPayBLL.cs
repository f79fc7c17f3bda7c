/*
 * Calls a card payment service over HTTP for three operations: fetching an access token, making a
 * payment, and querying trade records. Each method builds a compact JSON body, logs it in
 * AES-encrypted form, and posts it as UTF-8 bytes through JFYKTHelper.httpPost. It then logs the
 * raw reply and deserializes it into a response class. The token call passes an empty token, while
 * payment and query pass APICommonData.JFYKTToken, which getJFYKTToken does not set itself. Any
 * exception is logged and returns null, so callers must check for null as well as the type field.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace DrasaRia.Pay.JFYKTBLL
{
    /// <summary>
    /// 捷付一卡通接口
    /// </summary>
    public class JFYKTPayBLL
    {
        /// <summary>
        /// 接口请求的Url
        /// </summary>
        public static string URL = DrasaRia.API.APICommonData.JFYKTConfig.payStoreAuthToken != null && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.JFYKTConfig.payStoreAuthToken) ? DrasaRia.API.APICommonData.JFYKTConfig.payStoreAuthToken.Trim() : "https://card-pay.example";

        /// <summary>
        /// 获取捷付一卡通token
        /// </summary>
        /// <returns></returns>
        public static returnTokenMaster getJFYKTToken()
        {
            try
            {
                // URL is taken from config trimmed, or from a fixed default when the config value
                // is null or empty; the endpoint path is appended after a single slash.
                string PostURLParam = string.Format("{0}/{1}", URL, "api/Client/token_json");

                JObject jObject = new JObject();
                // Trim on an unset config value throws, which the catch below turns into a null
                // return.
                jObject.Add(new JProperty("clientid", DrasaRia.API.APICommonData.JFYKTConfig.appid.Trim()));
                jObject.Add(new JProperty("clientsecret", DrasaRia.API.APICommonData.JFYKTConfig.mchId.Trim()));
                // Formatting.None gives compact JSON without whitespace; these exact characters
                // become the request bytes.
                string parm = jObject.ToString(Formatting.None, new JsonConverter[] { });

                // Only the body is encrypted before logging; the base URL is logged as plain text.
                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通获取token接口请求参数:{0},请求地址:{1}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm), URL));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JFYKTHelper.httpPost(PostURLParam, data, string.Empty);

                // The response is logged exactly as received, unencrypted.
                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通获取token接口返回参数:{0}", result));

                //赋值
                var JData = new DrasaRia.Common.JsonFile<returnTokenMaster>();

                returnTokenMaster rt = new returnTokenMaster();

                // On success the caller reads the token from resultdata, with type reporting
                // success or error.
                return JData.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通获取token失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 捷付一卡通支付
        /// </summary>
        /// <param name="tradeNo">商户订单号</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="amount">金额</param>
        /// <returns></returns>
        public static returnJFYKTPayMaster JFYKTConsumeDo(string tradeNo, string cardNo, string amount)
        {
            try
            {
                // Same base URL as the token call, so both endpoints always go to the same host.
                string PostURLParam = string.Format("{0}/{1}", URL, "api/external/jf/ConsumeDo");

                JObject jObject = new JObject();
                // SN comes from the remark1 config value and is trimmed here and in the signature,
                // so both use the same text.
                jObject.Add(new JProperty("SN", DrasaRia.API.APICommonData.JFYKTConfig.remark1.Trim()));
                jObject.Add(new JProperty("tradeNo", tradeNo.Trim()));

                jObject.Add(new JProperty("CardNo", cardNo.Trim()));

                // The amount string is sent exactly as given. The same string goes into the
                // signature, so any format change applies to both.
                jObject.Add(new JProperty("Amount", amount));

                // Goods is fixed text and is not part of the signature.
                jObject.Add(new JProperty("Goods", "购买商品"));

                //SN+tradeNo+CardNo+ Amount+signKey
                string sign = JFYKTHelper.MD5Encrypt(string.Format("{0}{1}{2}{3}{4}", DrasaRia.API.APICommonData.JFYKTConfig.remark1.Trim(), tradeNo, cardNo, amount, DrasaRia.API.APICommonData.JFYKTConfig.signKey.Trim()));

                // The signature concatenates SN, tradeNo, cardNo, amount and signKey with no
                // separators before MD5Encrypt; for example SN "S1", tradeNo "T9", cardNo "C5",
                // amount "1.00" and key "K" hash the string "S1T9C51.00K".
                jObject.Add(new JProperty("sign", sign));

                string parm = jObject.ToString(Formatting.None, new JsonConverter[] { });

                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm)));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JFYKTHelper.httpPost(PostURLParam, data, DrasaRia.API.APICommonData.JFYKTToken);

                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付接口返回参数:{0}", result));

                //赋值
                var JData = new DrasaRia.Common.JsonFile<returnJFYKTPayMaster>();

                returnJFYKTPayMaster rt = new returnJFYKTPayMaster();

                // The reply is mapped onto type, errorcode and message only, so callers branch on
                // type and errorcode.
                return JData.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 支付查询交易
        /// </summary>
        /// <param name="ThirdUserId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static returnJFYKTPayMaster JFYKTGetTradercord(string ThirdUserId, string BeginTime, string EndTime, int PageIndex, int PageSize)
        {
            try
            {
                // Uses the same stored token as the payment call and the same null-on-exception
                // behaviour.
                string PostURLParam = string.Format("{0}/{1}", URL, "api/external/jf/GetTradeRecordPageList");

                JObject jObject = new JObject();
                jObject.Add(new JProperty("ThirdUserId", (ThirdUserId ?? string.Empty).Trim()));

                // Unlike ThirdUserId, BeginTime and EndTime are not null-guarded, so a null time
                // throws and the method returns null.
                jObject.Add(new JProperty("BeginTime", BeginTime.Trim()));

                jObject.Add(new JProperty("EndTime", EndTime.Trim()));

                // PageIndex and PageSize go out as JSON numbers, not strings.
                jObject.Add(new JProperty("PageIndex", PageIndex));

                jObject.Add(new JProperty("PageSize", PageSize));

                string parm = jObject.ToString(Formatting.None, new JsonConverter[] { });

                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付查询交易接口请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm)));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JFYKTHelper.httpPost(PostURLParam, data, DrasaRia.API.APICommonData.JFYKTToken);

                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付查询交易接口返回参数:{0}", result));

                //赋值
                var JData = new DrasaRia.Common.JsonFile<returnJFYKTPayMaster>();

                returnJFYKTPayMaster rt = new returnJFYKTPayMaster();

                // The paged query reply is read into the same three-field class as the payment
                // reply.
                return JData.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("捷付一卡通支付查询交易失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
    }

    //获取获取token接口返回
    public class returnTokenMaster
    {
        /// <summary>
        /// 返回结果类型success/error
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 请求码：900005错误。900006token为空。900007token过期。
        /// </summary>
        public string errorcode { get; set; }

        /// <summary>
        /// 获取token失败
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// token
        /// </summary>
        public string resultdata { get; set; }
    }

    /// <summary>
    /// Shares type, errorcode and message with the token response but has no resultdata; both the
    /// payment and the query methods deserialize into it.
    /// </summary>
    public class returnJFYKTPayMaster
    {
        /// <summary>
        /// 返回结果类型success/error
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 错误请求码：900005错误。900006token为空。900007token过期。
        /// </summary>
        public string errorcode { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        public string message { get; set; }
    }
}

namespace DrasaRia.Pay.JFBLL
{
    /// <summary>
    /// Return-code and status values are compared as strings.
    /// </summary>
    public class JFCode
    {
        #region 返回码

        /// <summary>
        /// JFCode0 and JFstatus0 hold the same text, so string equality alone cannot tell which
        /// meaning is intended; the compared field decides.
        /// </summary>
        public static readonly string JFCode0 = "0"; //成功


        /// <summary>
        /// A status of "1" means paid, as distinct from "0" for an order placed but not yet paid.
        /// </summary>
        public static readonly string JFstatus1 = "1"; //已支付



        /// <summary>
        /// Same text as JFCode0. Which meaning applies depends on the field being compared.
        /// </summary>
        public static readonly string JFstatus0 = "0"; //已下单
        #endregion


    }
}
