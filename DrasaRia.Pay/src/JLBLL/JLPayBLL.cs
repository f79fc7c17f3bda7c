/*
 * Builds signed JSON requests for a payment gateway (barcode micropay, order query, cancel,
 * refund, face-pay credentials and device registration) and defines the reply shapes it parses.
 * Most operations choose merchant number, org code and signing key from JLPConfig when the
 * caller's flag is set, else from JLConfig. Each then builds a field dictionary with a fresh
 * nonce, signs the JSON of JLHelper.getParamSrc over those fields, adds "sign", serializes again
 * and posts the UTF-8 bytes through JLHelper.httpPost. The reply string is turned into a typed
 * object by JsonFile.GetInstanceByStr. Request bodies are logged only through
 * DESHelper.AesEncrypt; some replies are logged as plain text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;

namespace DrasaRia.Pay.JLBLL
{
    /// <summary>
    /// 嘉联支付实体类
    /// </summary>
    public class JLPayBLL
    {
        /// <summary>
        /// 补充协议提供的嘉联支付公钥
        /// </summary>
        public const string publicKey = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAmD8Qe5FHuh/MuVmoWGsmlr08uYxjfZQULHMvirDh6rxJhiQzuoYBwsJmi0tItQigrDTmwhm+MTAjL5iC6ERFqrAMWXW79Ha4SujXGKSC+JnSqbo45vvitk6AI3gHrtrHyuwLbrzuDAe2U9iPfLHm0pK5+yY4a7qKLwj32QtC8R1DU3GbCXx+iWuD3n3cbLIe7gFwn74EMy/C9TE1lBSA6AP0VIHeY1LR9fXakB6kWi16JiDwMDQHuJqNqyXACoANIGLSGuilU1Aizc4H8W4rjwAsZabZFWTeZqqKZmKMEul2idhc3yBPdREgrmwWwwqucj73n7/FrVr7FkK9cujq5QIDAQAB";

        /// <summary>
        /// 嘉联支付私钥
        /// </summary>
        public const string privateKey = "YOUR_PRIVATE_KEY";

        /// <summary>
        /// 交易链接
        /// </summary>
        public static string PostURL = APICommonData.JLConfig != null && APICommonData.JLConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(APICommonData.JLConfig.drasariaServiceNo) ? APICommonData.JLConfig.drasariaServiceNo.Trim() : "https://qrcode.jlpay.com";

        /// <summary>
        /// 合作商家编号
        /// </summary>
        public static string mch_id = "YOUR_MCH_ID";

        /// <summary>
        /// 机构编号
        /// </summary>
        public static string org_code = "YOUR_ORG_CODE";

        /// <summary>
        /// 共同参数
        /// </summary>
        public static Dictionary<string, string> SameParmer(string service)
        {
            // Unlike SameParmerNew, this reads merchant and org code straight from JLConfig and
            // adds a "service" field. In this class only JLcancel uses it, so a cancel always
            // carries JLConfig's credentials whatever account paid.
            Dictionary<string, string> dicamount = new Dictionary<string, string>()
            {
                {"service", service},
                {"mch_id", APICommonData.JLConfig.mchId.Trim()},
                {"org_code", APICommonData.JLConfig.appid.Trim()},
                {"nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()},
            };
            return dicamount;
        }

        /// <summary>
        /// 嘉联共同参数
        /// </summary>
        public static Dictionary<string, string> SameParmerNew(string mch_id, string org_code)
        {
            // The nonce is a new Guid with its dashes removed, which gives 32 hex characters, so
            // each request gets a different nonce and a different signature. Callers add their own
            // keys with Dictionary.Add, which throws on a key already present, so they must not
            // add mch_id, org_code or nonce_str again.
            Dictionary<string, string> dicamount = new Dictionary<string, string>()
            {
                {"mch_id", mch_id},
                {"org_code", org_code},
                {"nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()},
            };
            return dicamount;
        }

        /// <summary>
        /// 发起扫码支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnPayMaster JLpay(PayMaster payMaster)
        {
            // Created before the try so the catch can return a non-null object carrying only
            // ret_msg. A caller then sees ret_code and status as null rather than a null result.
            ReturnPayMaster retPayMaster = new ReturnPayMaster();
            string mchId = string.Empty;
            string appId = string.Empty;
            string remark = string.Empty;
            string termNo = string.Empty;
            try
            {
                // One flag switches all four settings together, so the merchant, org code, signing
                // key and terminal number always come from the same config object.
                if (payMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.JLPConfig.mchId.Trim();
                    appId = APICommonData.JLPConfig.appid.Trim();
                    remark = APICommonData.JLPConfig.remark2.Trim();
                    termNo = APICommonData.JLPConfig.payStoreAuthToken;
                }
                else
                {
                    mchId = APICommonData.JLConfig.mchId.Trim();
                    appId = APICommonData.JLConfig.appid.Trim();
                    remark = APICommonData.JLConfig.remark2.Trim();
                    termNo = APICommonData.JLConfig.payStoreAuthToken;
                }
                // PostURL is read once, when JLPayBLL is first used, so changing
                // JLConfig.drasariaServiceNo later does not affect the requests built here.
                string url = string.Format("{0}/{1}", PostURL, "api/pay/micropay"); //交易链接
                // The amount is sent in cents: 12.34 * 100 gives 1234. Convert.ToInt32 on a
                // decimal rounds half to even, so 0.125 * 100 = 12.5 becomes 12 and 0.135 * 100 =
                // 13.5 becomes 14.
                decimal amount = payMaster.PayAmt * 100;
                int totalAmt = Convert.ToInt32(amount);
                Dictionary<string, string> dic = SameParmerNew(mchId, appId);
                dic.Add("term_no", termNo);
                dic.Add("out_trade_no", payMaster.PayOrdNo.Trim());
                dic.Add("total_fee", totalAmt.ToString());
                dic.Add("body", "商品");
                dic.Add("mch_create_ip", payMaster.InternetIP.Trim());
                dic.Add("auth_code", payMaster.PayAuthNo.Trim());
                dic.Add("attach", "商品购买");
                // The signature covers the JSON of getParamSrc over the fields added so far,
                // before "sign" exists. Any field added after this call is sent but not signed.
                string signStr = JLHelper.Sign(
                    JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false)), remark, "UTF-8");
                // Added only after signing, so the signature is not part of its own signed text.
                // The dictionary is then serialized a second time to give the body that is sent.
                dic.Add("sign", signStr);
                string returnParm = JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false));
                // The body is AES-encrypted before logging, but the reply logged after the call is
                // written as plain text.
                Log.SaveLogOnlinePay(string.Format("嘉联支付被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(returnParm), PostURL));
                //调用http请求
                var data = Encoding.UTF8.GetBytes(returnParm);
                //发送并读取字符串
                string result = JLHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("嘉联支付被扫支付返回参数:{0}", result));
                JsonFile<ReturnPayMaster> jsonFile = new JsonFile<ReturnPayMaster>();
                // The parsed reply replaces the pre-built object, so on this path the ret_msg set
                // in the catch is not used. What a caller receives for an empty or malformed reply
                // depends on GetInstanceByStr.
                retPayMaster = jsonFile.GetInstanceByStr(result);
                return retPayMaster;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the caller only gets a fixed hint to
                // check network, DNS and payment parameters.
                Log.SaveLogOnlinePay(string.Format("嘉联支付被扫支付失败,错误码:{0}", ex.ToString()));
                retPayMaster.ret_msg = string.Format("嘉联支付失败,错误描述:{0}", "请检查网络、DNS和支付参数是否存在问题");
                return retPayMaster;
            }
        }

        /// <summary>
        /// 查询订单状态
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnPayMaster JLquery(QueryPayMaster querypayMaster)
        {
            // Unlike JLpay, this returns null on any exception, so callers of the query must
            // handle both a null result and a reply object.
            try
            {
                string mchId = string.Empty;
                string appId = string.Empty;
                string remark = string.Empty;
                // Chooses the same config object as JLpay, so a query must pass the same flag as
                // the payment or it is signed with the other account's key.
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.JLPConfig.mchId.Trim();
                    appId = APICommonData.JLPConfig.appid.Trim();
                    remark = APICommonData.JLPConfig.remark2.Trim();
                }
                else
                {
                    mchId = APICommonData.JLConfig.mchId.Trim();
                    appId = APICommonData.JLConfig.appid.Trim();
                    remark = APICommonData.JLConfig.remark2.Trim();
                }
                // The order to look up is named only by the merchant's own out_trade_no, so it
                // must be the PayOrdNo that JLpay sent.
                string url = string.Format("{0}/{1}", PostURL, "api/pay/chnquery");
                Dictionary<string, string> dic = SameParmerNew(mchId, appId);
                dic.Add("out_trade_no", querypayMaster.PayOrder.Trim());
                string signStr = JLHelper.Sign(
                    JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false)), remark, "UTF-8");
                dic.Add("sign", signStr);
                string returnParm = JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false));
                Log.SaveLogOnlinePay(string.Format("嘉联支付查询订单请求参数:{0}", DESHelper.AesEncrypt(returnParm)));
                //调用http请求
                var data = Encoding.UTF8.GetBytes(returnParm);
                //发送并读取字符串
                string result = JLHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("嘉联支付查询订单返回参数:{0}", result));
                JsonFile<ReturnPayMaster> jsonFile = new JsonFile<ReturnPayMaster>();
                // Any ret_code or status check is left to the caller.
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                // Returning null here makes a failed request look like a missing reply.
                Log.SaveLogOnlinePay(string.Format("嘉联支付查询订单失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 嘉联撤销订单
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <param name="Amt"></param>
        public static void JLcancel(string OrderNo, decimal Amt)
        {
            try
            {
                // The cancel amount is converted to cents the same way as in JLpay, so both round
                // half to even.
                decimal cancelAmt = Amt * 100;
                int totalAmt = Convert.ToInt32(cancelAmt);
                //采用http请求方式（POST）传参
                Dictionary<string, string> dic = SameParmer("pay.qrcode.cancel");
                // The cancel request gets its own order number, "C" plus the current local time to
                // the millisecond, e.g. C20240101093015123. The order being cancelled goes in
                // ori_out_trade_no. Two cancels in the same millisecond would carry the same
                // number.
                dic.Add("out_trade_no", "C" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                dic.Add("ori_out_trade_no", OrderNo.Trim());//原订单号
                dic.Add("total_fee", totalAmt.ToString());
                dic.Add("mch_create_ip", "192.168.1.134");
                string signStr = JLHelper.Sign(
                        JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false)), APICommonData.JLConfig.remark2.Trim(), "UTF-8");
                dic.Add("sign", signStr);
                string paramSrc = JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false));
                Log.SaveLogOnlinePay(string.Format("嘉联支付订单撤销请求参数:{0}", DESHelper.AesEncrypt(paramSrc)));

                var data = Encoding.UTF8.GetBytes(paramSrc);

                //发送并读取字符串
                string result = JLHelper.httpPost(PostURL, data);
                Log.SaveLogOnlinePay(string.Format("嘉联支付订单撤销返回参数:{0}", DESHelper.AesEncrypt(result)));
                JsonFile<ReturnPayMaster> jsonFile = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster retPayMaster = new ReturnPayMaster();
                retPayMaster = jsonFile.GetInstanceByStr(result);
                // A cancel counts as successful only when both ret_code equals JLCode00 and status
                // equals JLCode2, each compared without regard to case. Any other reply falls to
                // the failure log.
                if (retPayMaster != null && string.Compare(retPayMaster.ret_code, JLCode.JLCode00, true) == 0 && string.Compare(retPayMaster.status, JLCode.JLCode2, true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("嘉联支付撤销订单成功"));
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("嘉联支付撤销订单失败,错误码:{0},错误描述:{1}", retPayMaster.ret_code, retPayMaster.ret_msg));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("嘉联支付撤销订单失败,错误码:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 嘉联退款申请
        /// </summary>
        /// <param name="refundApply"></param>
        public static ReturnPayMaster JLrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // The refund uses the same gateway base as payment and query, plus its own path.
                string url = string.Format("{0}/{1}", PostURL, "api/pay/refund"); //交易链接

                // Merchant number, org code and signing key come from JLPConfig when the flag is
                // set, as in JLpay, else from JLConfig.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.JLPConfig : APICommonData.JLConfig;
                Dictionary<string, string> dic = SameParmerNew(config.mchId.Trim(), config.appid.Trim());
                // The refund amount is converted to decimal first and then to cents with the same
                // half-to-even rounding. Unlike the other fields in this class, the order ids and
                // IP below are not trimmed.
                int refundAmt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                dic.Add("out_trade_no", refundApply.RefundOrderID);
                dic.Add("ori_transaction_id", refundApply.ThirdOrderID);
                dic.Add("total_fee", refundAmt.ToString());
                dic.Add("mch_create_ip", refundApply.PayIP);
                // The signing key comes from the same config object chosen above, so merchant, org
                // code and key always match.
                string signStr = JLHelper.Sign(
                        JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false)), config.remark2.Trim(), "UTF-8");
                dic.Add("sign", signStr);
                string paramSrc = JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false));
                Log.SaveLogOnlinePay(string.Format("嘉联支付订单退款,请求参数:{0}", DESHelper.AesEncrypt(paramSrc)));

                var data = Encoding.UTF8.GetBytes(paramSrc);

                //发送并读取字符串
                string result = JLHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("嘉联支付订单退款,返回参数:{0}", result));
                JsonFile<ReturnPayMaster> jsonFile = new JsonFile<ReturnPayMaster>();
                // As in JLquery, the caller must inspect ret_code and status itself. A null return
                // means the request or parsing threw.
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("嘉联支付退款申请失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 嘉联微信人脸支付调用凭证
        /// </summary>
        /// <param name="wXpayFaceMaster"></param>
        /// <returns></returns>
        public static ReturnJLFaceMaster JLWxpayfacegetAuthinfo(WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                // This call uses its own fixed host instead of PostURL, so changing
                // drasariaServiceNo does not move it.
                string url = "https://trans-api.jlpay.com/wxfacepay/getauthinfo"; //交易链接
                // Builds its fields directly instead of through SameParmerNew, so it has no
                // nonce_str, and the merchant goes under jl_mch_id. It always uses JLConfig, with
                // no choice of account. device_id is filled from the same store_id value.
                Dictionary<string, string> dic = new Dictionary<string, string>()
                {
                    {"jl_mch_id", APICommonData.JLConfig.mchId.Trim()},
                    {"org_code", APICommonData.JLConfig.appid.Trim()},
                    {"store_id", wXpayFaceMaster.store_id.Trim()},
                    {"store_name", wXpayFaceMaster.store_name.Trim()},
                    {"device_id", wXpayFaceMaster.store_id.Trim()},
                    {"raw_data", wXpayFaceMaster.rawdata.Trim()},
                };
                //生成签名
                string signStr = JLHelper.Sign(
                        JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false)), APICommonData.JLConfig.remark2.Trim(), "UTF-8");
                dic.Add("sign", signStr);
                string returnParm = JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, false));
                Log.SaveLogOnlinePay(string.Format("嘉联支付获取微信人脸支付调用凭证请求参数:{0}", DESHelper.AesEncrypt(returnParm)));
                //调用http请求
                var data = Encoding.UTF8.GetBytes(returnParm);
                //发送并读取字符串
                string result = JLHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("嘉联支付获取微信人脸支付调用凭证返回参数:{0}", DESHelper.AesEncrypt(result)));
                JsonFile<ReturnJLFaceMaster> jsonFile = new JsonFile<ReturnJLFaceMaster>();
                return jsonFile.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("嘉联支付获取微信人脸支付调用凭证失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 嘉联码付加机
        /// </summary>
        /// <returns></returns>
        public static ReturnJLDeviceMaster JLGetDevice(bool isCustRechargeIsPBank)
        {
            // Created before the try so the catch can return this empty object, never null. On
            // failure every field is null.
            ReturnJLDeviceMaster retPayMaster = new ReturnJLDeviceMaster();
            string mchId = string.Empty;
            string appId = string.Empty;
            string remark = string.Empty;
            try
            {
                if (isCustRechargeIsPBank)
                {
                    mchId = APICommonData.JLPConfig.mchId.Trim();
                    appId = APICommonData.JLPConfig.appid.Trim();
                    remark = APICommonData.JLPConfig.remark2.Trim();
                }
                else
                {
                    mchId = APICommonData.JLConfig.mchId.Trim();
                    appId = APICommonData.JLConfig.appid.Trim();
                    remark = APICommonData.JLConfig.remark2.Trim();
                }
                // Like the face-pay call, this posts to a fixed host of its own instead of
                // PostURL.
                string url = "https://openapi.jlpay.com/access/merch/clientAddQrDevice"; //交易链接
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("agentId", appId);
                dic.Add("msgTranCode", "MER009");
                dic.Add("source", "9");
                dic.Add("merchNo", mchId);
                dic.Add("signMethod", "02");
                // Here the signature is not taken over getParamSrc. It covers agent id, source,
                // merchant number and sign method joined with no separator, in that order, so
                // those literals must stay equal to the "source" and "signMethod" values added
                // above.
                string signStr = JLHelper.Sign(
                    string.Format("{0}{1}{2}{3}", appId.Trim(), "9", mchId, "02"), remark, "UTF-8");
                dic.Add("signData", signStr);
                // getParamSrc is called with true here, while the other requests pass false. The
                // signData field is included in this body.
                string returnParm = JsonConvert.SerializeObject(JLHelper.getParamSrc(dic, true));
                Log.SaveLogOnlinePay(string.Format("嘉联支付码付加机请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(returnParm), PostURL));
                //调用http请求
                var data = Encoding.UTF8.GetBytes(returnParm);
                //发送并读取字符串
                string result = JLHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("嘉联支付码付加机返回参数:{0}", result));
                JsonFile<ReturnJLDeviceMaster> jsonFile = new JsonFile<ReturnJLDeviceMaster>();
                retPayMaster = jsonFile.GetInstanceByStr(result);
                return retPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("嘉联支付码付加机失败,错误码:{0}", ex.ToString()));
                // The log message names PostURL as the address, but the request was sent to the
                // fixed device URL above.
                return retPayMaster;
            }
        }
    }

    /// <summary>
    /// 嘉联返回码扫详细信息
    /// </summary>
    public class ReturnPayMaster
    {
        /// <summary>
        /// 返回码信息
        /// </summary>
        public string ret_msg { get; set; }

        /// <summary>
        /// 返回码
        /// </summary>
        public string ret_code { get; set; }

        /// <summary>
        /// 交易状态
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 我方流水号
        /// </summary>
        public string out_trade_no { get; set; }

        /// <summary>
        /// 嘉联流水号
        /// </summary>
        public string transaction_id { get; set; }
    }

    /// <summary>
    /// 嘉联人脸支付新增返回的实体类
    /// </summary>
    public class ReturnJLFaceMaster
    {
        /// <summary>
        /// 调用凭证
        /// </summary>
        public string auth_info { get; set; }

        /// <summary>
        /// 嘉联分配的商户好
        /// </summary>
        public string mch_id { get; set; }

        /// <summary>
        /// 微信公众账号
        /// </summary>
        public string app_id { get; set; }

        /// <summary>
        /// 微信商户号
        /// </summary>
        public string sub_mch_id { get; set; }

        /// <summary>
        /// 微信门店号
        /// </summary>
        public string sub_app_id { get; set; }

        /// <summary>
        /// 返回码
        /// </summary>
        public string ret_code { get; set; }

        /// <summary>
        /// 返回码信息
        /// </summary>
        public string ret_msg { get; set; }
    }

    /// <summary>
    /// 嘉联码付加机返回
    /// </summary>
    public class ReturnJLDeviceMaster
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public string ret_code { get; set; }

        /// <summary>
        /// 返回码信息
        /// </summary>
        public string ret_msg { get; set; }

        /// <summary>
        /// 机具编号
        /// </summary>
        public string term_no { get; set; }
    }
}
