/*
 * Calls a bank's QR payment gateway to charge a scanned code, query an order and refund it. Each
 * ICBCPayBLL method uses ICBCPConfig when the request's isCustRechargeIsPBank flag is set and
 * ICBCConfig otherwise. It builds the business fields as compact JSON and wraps them with
 * SameParmer's common parameters. It then signs the path plus parameter string through
 * ICBCHelper.signWithRSASHA256 and posts the dictionary with ICBCHelper.httpPost. Replies are
 * parsed into returnICBCPayMaster; any exception is logged and turned into a null result. The
 * gateway base and endpoint paths come from static fields filled once from ICBCConfig, with
 * built-in defaults.
 */
using System;
using System.Collections.Generic;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using System.Web;
using DrasaRia.Pay.CommBLL;
using Newtonsoft.Json;
using DrasaRia.API;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.ICBCBLL
{
    public class ICBCPayBLL
    {
        /// <summary>
        /// 通用参数
        /// </summary>
        public static Dictionary<string, string> SameParmer(string biz_content, string PosID, string app_id)
        {
            // Returns a new dictionary on each call, holding the fields every request shares plus
            // the caller's biz_content; callers add sign afterwards. msg_id is local time to the
            // millisecond (17 digits) followed by PosID, so two requests from one device in the
            // same millisecond get the same msg_id. ca and app_auth_token are sent as empty
            // strings.
            var dic = new Dictionary<string, string>
            {
                { "app_id", app_id }, //应用ID
                { "sign_type", "RSA2" }, //签名类型
                { "charset", "UTF-8" }, //字符集
                { "format", "json" }, //GET和POST请求时使用
                { "ca", "" }, //GET和POST请求时使用
                { "app_auth_token", "" }, //GET和POST请求时使用
                { "msg_id", DateTime.Now.ToString("yyyyMMddHHmmssfff") +PosID },
                {"timestamp",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                { "biz_content", biz_content } //业务请求参数的集合，最大长度不限，除公共参数外所有请求参数都必须放在这个参数中传递，
                                               //具体参照各产品快速接入文档
            };
            return dic;
        }


        /// <summary>
        /// Uses the trimmed drasariaServiceNo from ICBCConfig when the config object exists and the
        /// field is non-empty, otherwise the default gateway address. It is evaluated once on first
        /// use of the class, so config loaded later is not seen.
        /// </summary>
        public static string PostUrl = DrasaRia.API.APICommonData.ICBCConfig != null && DrasaRia.API.APICommonData.ICBCConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.ICBCConfig.drasariaServiceNo) ? DrasaRia.API.APICommonData.ICBCConfig.drasariaServiceNo.Trim() : "https://gw.open.icbc.com.cn";
        /// <summary>
        /// The path fields follow the same rule with relative defaults and carry no leading slash,
        /// because the methods add one both when joining with PostUrl and when building the signed
        /// string.
        /// </summary>
        public static string payUrl = DrasaRia.API.APICommonData.ICBCConfig != null && DrasaRia.API.APICommonData.ICBCConfig.payUrl != "" && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.ICBCConfig.payUrl) ? DrasaRia.API.APICommonData.ICBCConfig.payUrl.Trim() : "api/qrcode/V2/pay";
        public static string payQueryUrl = DrasaRia.API.APICommonData.ICBCConfig != null && DrasaRia.API.APICommonData.ICBCConfig.payQueryUrl != "" && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.ICBCConfig.payQueryUrl) ? DrasaRia.API.APICommonData.ICBCConfig.payQueryUrl.Trim() : "api/qrcode/V2/query";
        public static string returnUrl = DrasaRia.API.APICommonData.ICBCConfig != null && DrasaRia.API.APICommonData.ICBCConfig.returnUrl != "" && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.ICBCConfig.returnUrl) ? DrasaRia.API.APICommonData.ICBCConfig.returnUrl.Trim() : "api/qrcode/V2/reject";


        /// <summary>
        /// 扫码支付
        /// </summary>
        public static returnICBCPayMaster ICBCpay(CommBLL.PayMaster payMaster)
        {
            try
            {
                string url = payUrl.Trim();
                string httpUrl = string.Format("{0}/{1}", PostUrl, url);
                // Converts yuan to fen, so 12.34 becomes 1234; Convert.ToInt32 rounds a half-fen
                // to the nearest even value instead of truncating.
                int pay = Convert.ToInt32(payMaster.PayAmt * 100);
                string appid = string.Empty;
                string mchid = string.Empty;
                string postSrc = string.Empty;
                // The flag selects the whole credential set, so appid, mchid and the signer input
                // always come from the same set.
                if (payMaster.isCustRechargeIsPBank)
                {
                    appid = DrasaRia.API.APICommonData.ICBCPConfig.appid.Trim();
                    mchid = DrasaRia.API.APICommonData.ICBCPConfig.mchId.Trim();
                    postSrc = DrasaRia.API.APICommonData.ICBCPConfig.remark2.Trim();
                }
                else
                {
                    appid = DrasaRia.API.APICommonData.ICBCConfig.appid.Trim();
                    mchid = DrasaRia.API.APICommonData.ICBCConfig.mchId.Trim();
                    postSrc = DrasaRia.API.APICommonData.ICBCConfig.remark2.Trim();
                }
                // Paytime is split by position: the first 8 characters become trade_date and the
                // rest trade_time, so a 14-character value yields 8 and 6. A value shorter than 8
                // throws, and the method returns null.
                requestPayMaster requestObj = new requestPayMaster
                {
                    qr_code = payMaster.PayAuthNo.Trim(),
                    mer_id = mchid,
                    out_trade_no = payMaster.PayOrdNo.Trim(),
                    order_amt = pay.ToString(),
                    trade_date = payMaster.Paytime.Substring(0, 8).Trim(),
                    trade_time = payMaster.Paytime.Substring(8).Trim()
                };
                Dictionary<string, string> param = new Dictionary<string, string>();
                param = SameParmer(JsonConvert.SerializeObject(requestObj), payMaster.DeviceNo, appid);

                //开始签名
                String sign = DrasaRia.Pay.ICBCBLL.ICBCHelper.signWithRSASHA256(string.Format("/{0}?{1}", url, ICBCHelper.getParamSrc(param)), postSrc, "UTF-8");
                // Added only after signing, over "/" + path + "?" + getParamSrc(param), e.g.
                // /api/qrcode/V2/pay?..., so sign never feeds into itself. The host part of
                // PostUrl is not signed, and remark2 of the chosen set is passed to the signer as
                // its second argument.
                param.Add("sign", sign);
                // postData serves only the log line; httpPost receives the dictionary itself.
                string postData = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format(@"工商银行被扫支付,请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postData), httpUrl));
                string responseData = ICBCHelper.httpPost(httpUrl, param);
                Log.SaveLogOnlinePay(string.Format(@"工商银行被扫支付,返回参数:{0}", responseData));
                returnICBCPayMaster returnData = new returnICBCPayMaster();
                JsonFile<returnICBCPayMaster> json = new JsonFile<returnICBCPayMaster>();
                return json.GetInstanceByStr(responseData);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"工商银行被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="queryPayMaster"></param>
        public static returnICBCPayMaster ICBCpaystatus(CommBLL.QueryPayMaster queryPayMaster)
        {
            try
            {
                string url = payQueryUrl.Trim();
                string httpUrl = string.Format("{0}/{1}", PostUrl, url);

                string appid = string.Empty;
                string mchid = string.Empty;
                string postSrc = string.Empty;
                if (queryPayMaster.isCustRechargeIsPBank)
                {
                    appid = DrasaRia.API.APICommonData.ICBCPConfig.appid.Trim();
                    mchid = DrasaRia.API.APICommonData.ICBCPConfig.mchId.Trim();
                    postSrc = DrasaRia.API.APICommonData.ICBCPConfig.remark2.Trim();
                }
                else
                {
                    appid = DrasaRia.API.APICommonData.ICBCConfig.appid.Trim();
                    mchid = DrasaRia.API.APICommonData.ICBCConfig.mchId.Trim();
                    postSrc = DrasaRia.API.APICommonData.ICBCConfig.remark2.Trim();
                }
                // A query's biz_content carries only the merchant number and the order number;
                // Formatting.None keeps it free of whitespace, and the signed string and the sent
                // value are the same text.
                JObject o = new JObject();
                o.Add(new JProperty("mer_id", mchid));
                o.Add(new JProperty("out_trade_no", queryPayMaster.PayOrder.Trim()));
                Dictionary<string, string> param = new Dictionary<string, string>();
                param = SameParmer(o.ToString(Formatting.None), queryPayMaster.DeviceNo, appid);
                //开始签名
                String sign = DrasaRia.Pay.ICBCBLL.ICBCHelper.signWithRSASHA256(string.Format("/{0}?{1}", url, ICBCHelper.getParamSrc(param)), postSrc, "UTF-8");
                param.Add("sign", sign);
                string postData = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format(@"工商银行订单查询请求参数:{0}", DESHelper.AesEncrypt(postData)));
                string responseData = ICBCHelper.httpPost(httpUrl, param);
                Log.SaveLogOnlinePay(string.Format(@"工商银行订单查询返回参数:{0}", responseData));
                returnICBCPayMaster returnData = new returnICBCPayMaster();
                JsonFile<returnICBCPayMaster> json = new JsonFile<returnICBCPayMaster>();
                return json.GetInstanceByStr(responseData);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"工商银行订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 退货
        /// </summary>
        public static returnICBCPayMaster ICBCrefund(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                // Converted to decimal before scaling so the fen amount comes from decimal
                // arithmetic: 5.5 becomes 550, and 1.005 becomes 100 because a half-fen rounds to
                // even.
                int pay = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                string url = returnUrl.Trim();
                string httpUrl = string.Format("{0}/{1}", PostUrl, url);
                JObject o = new JObject();

                // A refund uses the set that placed the payment, ICBCPConfig when the flag is set,
                // as in ICBCpay.
                var config = refundApply.isCustRechargeIsPBank ? DrasaRia.API.APICommonData.ICBCPConfig : DrasaRia.API.APICommonData.ICBCConfig;
                o.Add(new JProperty("mer_id", config.mchId.Trim()));
                // order_id takes ThirdOrderID as is, untrimmed, while reject_no is the trimmed
                // RefundOrderID; oper_id is fixed at 101.
                o.Add(new JProperty("order_id", refundApply.ThirdOrderID));
                o.Add(new JProperty("reject_no", refundApply.RefundOrderID.Trim()));
                o.Add(new JProperty("reject_amt", pay.ToString()));
                o.Add(new JProperty("oper_id", "101"));
                Dictionary<string, string> param = new Dictionary<string, string>();
                param = SameParmer(o.ToString(Formatting.None), refundApply.DeviceNo, config.appid.Trim());
                //开始签名
                String sign = DrasaRia.Pay.ICBCBLL.ICBCHelper.signWithRSASHA256(string.Format("/{0}?{1}", url, ICBCHelper.getParamSrc(param)), config.remark2.Trim(), "UTF-8");
                param.Add("sign", sign);
                string postData = JsonConvert.SerializeObject(param);
                Log.SaveLogOnlinePay(string.Format(@"工商银行退货请求参数:{0}", DESHelper.AesEncrypt(postData)));
                string responseData = ICBCHelper.httpPost(httpUrl, param);
                Log.SaveLogOnlinePay(string.Format(@"工商银行退货返回参数:{0}", responseData));
                returnICBCPayMaster returnData = new returnICBCPayMaster();
                JsonFile<returnICBCPayMaster> json = new JsonFile<returnICBCPayMaster>();
                return json.GetInstanceByStr(responseData);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"工商银行退货失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }

    /// <summary>
    /// Business fields of a scan payment; the property names are serialized as they stand into
    /// biz_content, so renaming one changes the field sent.
    /// </summary>
    public class requestPayMaster
    {
        public string qr_code { get; set; }

        public string mer_id { get; set; }

        public string out_trade_no { get; set; }

        public string order_amt { get; set; }

        public string trade_date { get; set; }

        public string trade_time { get; set; }
    }

    /// <summary>
    /// 返回数据
    /// </summary>
    public class returnICBCPayMaster
    {
        /// <summary>
        /// All three methods return this wrapper, and the result fields sit under
        /// response_biz_content.
        /// </summary>
        public response_biz_content response_biz_content { get; set; }
    }
    public class response_biz_content
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }

        public string pay_status { get; set; }

        public string order_id { get; set; }
    }
}
