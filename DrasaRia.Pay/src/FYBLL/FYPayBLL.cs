/*
 * Sends payment requests to the gateway at PostURL (or at a fixed address in two methods) and
 * turns its XML replies into typed result objects. Each request method follows the same pipeline:
 * it builds a string dictionary, often starting from SameParmer. It signs the entries present at
 * that moment through FYPayHelper.getParamSrc and FYPayHelper.sign, then adds the sign entry and
 * renders the dictionary as XML. The XML is logged in encrypted form, URL-encoded and posted as
 * the single form field "req". The reply is parsed with XmlDocument, converted to JSON by Json.NET
 * and mapped by JsonFile<T>. Every method returning a result catches any exception, logs it and
 * returns null, so callers must check for null.
 */
namespace DrasaRia.Pay.FYBLL
{
    using DrasaRia.API;
    using DrasaRia.Common;
    using DrasaRia.Pay.CommBLL;
    using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
    using DrasaRia.TLog;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Text;
    using System.Web;
    using System.Xml;

    /// <summary>
    /// Stateless static class; the only shared state is the two static fields below, read once when
    /// the type is first used.
    /// </summary>
    public class FYPayBLL
    {
        /// <summary>
        /// Chooses the HTTP transport in the request methods; it is compared with "1" in the two
        /// micropay methods and with "0" elsewhere. The AppSettings key must be present, because
        /// ToString on a missing (null) value throws while the type initializes, and the class then
        /// fails on first use.
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();
        /// <summary>
        /// Base address that endpoint names such as /micropay and /commonQuery are appended to.
        /// FYConfig.drasariaServiceNo, trimmed, is used when it is non-empty; otherwise the
        /// built-in default address is used.
        /// </summary>
        public static string PostURL = APICommonData.FYConfig != null && APICommonData.FYConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(APICommonData.FYConfig.drasariaServiceNo) ? APICommonData.FYConfig.drasariaServiceNo.Trim() : "https://spay-cloud.fuioupay.com"; //平台机构服务后台地址


        #region 通用参数


        /// <summary>
        ///  传入公共参数,版本号为1.0,服务商,代理商,门店使用
        /// </summary>
        /// <param name="order_type">订单渠道</param>
        /// <param name="ins_cd">机构号</param>
        /// <param name="mchnt_cd">商户号</param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string order_type, string ins_cd, string mchnt_cd)
        {
            // Each call returns a new dictionary with a fresh random_str: a Guid with its hyphens
            // removed, which gives 32 hex characters. The version and term_id values are fixed.
            // Callers then add endpoint fields and must add them before signing if those fields
            // are to be covered by the signature.
            return new Dictionary<string, string>()
            {
                ["version"] = "1.0",
                ["ins_cd"] = ins_cd,
                ["mchnt_cd"] = mchnt_cd,
                ["term_id"] = "88888888",
                ["random_str"] = Guid.NewGuid().ToString().Replace("-", "").Trim(),
                ["order_type"] = order_type
            };
        }
        #endregion

        /// <summary>
        /// 刷卡支付(终端)
        /// </summary>
        /// <returns></returns>
        /// <param name="payMaster">Pay master.</param>
        public static ReturnMaster FYMicropay(PayMaster payMaster)
        {
            try
            {
                string appid = string.Empty;
                string mchId = string.Empty;
                string signKey = string.Empty;
                /*
                 * 判断是否走平台账户,如果走平台则使用平台账户进行操作
                 */
                if (payMaster.isCustRechargeIsPBank)
                {     
                    // With the platform flag set, the platform config FYPConfig supplies ins_cd
                    // (appid), mchnt_cd (mchId) and the signing key, which is read from remark2,
                    // not from signKey.
                    appid = APICommonData.FYPConfig.appid.Trim();
                    mchId = APICommonData.FYPConfig.mchId.Trim();
                    signKey = APICommonData.FYPConfig.remark2.Trim();
                }
                else
                {
                    appid = APICommonData.FYConfig.appid.Trim();
                    mchId = APICommonData.FYConfig.mchId.Trim();
                    signKey = APICommonData.FYConfig.remark2.Trim(); 
                }              

                // Amounts go to the gateway in cents: a PayAmt of 12.34 becomes 1234.
                // Convert.ToInt32 rounds any fraction of a cent to the nearest whole number and
                // throws on overflow; the catch below turns that into a null return.
                int order_amt = Convert.ToInt32(payMaster.PayAmt * 100);
                string url = string.Format("{0}/micropay", PostURL);
                // The copy constructor gives this method its own dictionary, which the indexer
                // assignments below then fill; with the indexer, a repeated key overwrites instead
                // of throwing.
                Dictionary<string, string> dics = new Dictionary<string, string>(FYPayBLL.SameParmer(payMaster.PayChannel, appid, mchId));

                dics["goods_des"] = payMaster.StoreCode + payMaster.DeviceNo;
                // Item detail is JSON only when uploading is switched on and the channel is ALIPAY
                // or WECHAT; otherwise getItemJson returns an empty string. order_amt is passed so
                // the WECHAT form can carry the total in cents.
                dics["goods_detail"] = FYPayBLL.getItemJson(payMaster.lstPayItem, payMaster.PayChannel, order_amt);
                dics["addn_inf"] = "";
                dics["mchnt_order_no"] = payMaster.PayOrdNo;
                dics["curr_type"] = "";
                dics["order_amt"] = order_amt.ToString();
                dics["term_ip"] = payMaster.InternetIP; //终端ip
                dics["txn_begin_ts"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                dics["auth_code"] = payMaster.PayAuthNo;
                dics["goods_tag"] = "";
                dics["sence"] = "1";

                // The signature source is taken here, so reserved_fy_term_id, added next, travels
                // in the request but is not part of the signed string. Moving it above this line
                // would change the signature.
                string src = FYPayHelper.getParamSrc(dics);
                if (!string.IsNullOrEmpty(APICommonData.FYConfig.signKey))
                {
                    // The terminal id comes from the merchant FYConfig.signKey even when the
                    // platform account was chosen above; without it, the id becomes
                    // StoreCode_DeviceNo, for example "S01_D02".
                    dics["reserved_fy_term_id"] = string.Format(@"{0}", APICommonData.FYConfig.signKey.Trim());
                }
                else {
                    dics["reserved_fy_term_id"] = string.Format(@"{0}_{1}", payMaster.StoreCode, payMaster.DeviceNo);
                }
                // The sign entry is added after signing so that it is never part of its own source
                // string.
                string sign = FYPayHelper.sign(src, signKey);
                dics["sign"] = sign;

                string xmlStr = FYPayHelper.ToXml(dics);

                // The request XML is logged only in its AesEncrypt form, together with the
                // transport setting and the base address.
                Log.SaveLogOnlinePay(string.Format(@"调富友支付支付接口请求参数:{0},支付通道:{1},请求地址:{2}",
                   DESHelper.AesEncrypt(xmlStr), SginType, PostURL));

                // The URL-encoded XML becomes the value of the one form field "req", using the
                // helper's charset for both encoding and the later decoding.
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string> { { "req", xmlStr } };
                string returnXmlStr = string.Empty;
                // A value of "1" selects httpPostExtend, whose task is awaited by blocking on
                // Result and whose reply is URL-decoded here. Any other value goes through
                // FYRestSharp, whose reply is used as returned.
                if (string.Compare(SginType, "1", true) == 0)
                {
                    returnXmlStr = HttpUtility.UrlDecode(FYPayHelper.httpPostExtend(url, xmlDic).Result, Encoding.GetEncoding(FYPayHelper.charset));
                }
                else
                {
                    returnXmlStr = FYPayHelper.FYRestSharp(url, xmlDic);
                }
                Log.SaveLogOnlinePay(string.Format(@"调富友支付支付接口返回参数:{0}", returnXmlStr));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                // The reply must be well-formed XML: LoadXml throws otherwise, and the catch
                // returns null. SerializeXmlNode keeps the root element as the outer JSON
                // property, and JsonFile maps that JSON onto ReturnMaster.
                return new JsonFile<ReturnMaster>().GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付支付接口失败,错误信息:{0}", ex.ToString()));
                // Null covers every failure: a missing config, a bad amount, a transport error or
                // an unparsable reply.
                return null;
            }
        }

        /// <summary>
        /// 主扫
        /// </summary>
        /// <param name="payMaster">Pay master.</param>
        public static ReturnFYScanPayMaster FYScanpay(PayMaster payMaster)
        {
            try
            {
                // Same conversion to cents as in FYMicropay; for example, 5.00 becomes 500.
                int order_amt = Convert.ToInt32(payMaster.PayAmt * 100);
                string url = string.Format("{0}/preCreate", PostURL);
                Dictionary<string, string> dics = new Dictionary<string, string>();
                
                // Always uses the merchant FYConfig account; there is no platform-account branch
                // here. Add is used from here on, so a key already set by SameParmer would throw.
                dics= FYPayBLL.SameParmer(payMaster.PayChannel, APICommonData.FYConfig.appid.Trim(), APICommonData.FYConfig.mchId.Trim());
                dics.Add("goods_des", "商品");
                dics.Add("goods_detail", "");
                dics.Add("addn_inf", "");
                dics.Add("mchnt_order_no", payMaster.PayOrdNo);
                dics.Add("curr_type", "CNY");
                dics.Add("order_amt", order_amt.ToString());
                dics.Add("term_ip", payMaster.InternetIP);
                dics.Add("notify_url", "http://www.test.com/test/test.t");
                dics.Add("txn_begin_ts", DateTime.Now.ToString("yyyyMMddHHmmss"));
                dics.Add("goods_tag", "");

                // All fields, including notify_url and curr_type "CNY", are in the dictionary
                // before this point, so all of them are signed.
                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, APICommonData.FYConfig.remark2.Trim());
                dics.Add("sign", sign);

                string xmlStr = FYPayHelper.ToXml(dics);

                Log.SaveLogOnlinePay(string.Format(@"调富友支付主扫接口请求参数:{0},支付通道:{1},请求地址:{2}"
                    , DESHelper.AesEncrypt(xmlStr), SginType, "https://spay-xs.fuioupay.com"));
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string>();
                xmlDic.Add("req", xmlStr);
                string returnXmlStr = string.Empty;
                // Here "0" selects the synchronous HttpPost, whose reply is used without
                // URL-decoding; any other value uses FYRestSharp.
                if (string.Compare(SginType,"0", true) == 0)
                {
                    returnXmlStr = FYPayHelper.HttpPost(url, xmlDic);
                }
                else {
                    returnXmlStr = FYPayHelper.FYRestSharp(url, xmlDic);
                }
                
                Log.SaveLogOnlinePay(string.Format(@"调富友支付主扫接口返回参数:{0}", returnXmlStr));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                var retFYScanPayMaster = new JsonFile<ReturnFYScanPayMaster>();
                ReturnFYScanPayMaster returnFYScanPayMaster = new ReturnFYScanPayMaster();
                // Json.NET converts the XML into JSON, and JsonFile maps that JSON onto
                // ReturnFYScanPayMaster, which replaces the instance created on the line above.
                returnFYScanPayMaster = retFYScanPayMaster.GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));

                doc = null;
                return returnFYScanPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付主扫接口失败,错误信息:{0}", ex.ToString()));             
                return null;
            }
        }

        /// <summary>
        /// 查询交易
        /// </summary>
        /// <returns></returns>
        /// <param name="queryPayMaster">Query pay master.</param>
        public static ReturnMaster FYquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string appid = string.Empty;
                string mchId = string.Empty;
                string signKey = string.Empty;
                // The account choice matches FYMicropay, so a query should pass the same flag as
                // the payment it looks up; otherwise ins_cd, mchnt_cd and the signing key differ.
                if (queryPayMaster.isCustRechargeIsPBank) 
                {
                    appid = APICommonData.FYPConfig.appid.Trim();
                    mchId = APICommonData.FYPConfig.mchId.Trim();
                    signKey = APICommonData.FYPConfig.remark2.Trim();
                }
                else
                {
                    appid = APICommonData.FYConfig.appid.Trim();
                    mchId = APICommonData.FYConfig.mchId.Trim();
                    signKey = APICommonData.FYConfig.remark2.Trim();
                }

                string url = string.Format("{0}/commonQuery", PostURL);
                // order_type comes from PayChannelExent; the order is identified only by
                // mchnt_order_no.
                var dics = new Dictionary<string, string>(FYPayBLL.SameParmer(queryPayMaster.PayChannelExent,appid, mchId));          
                dics["mchnt_order_no"] = queryPayMaster.PayOrder;

                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, signKey);
                dics["sign"] = sign;

                string xmlStr = FYPayHelper.ToXml(dics);
                Log.SaveLogOnlinePay(string.Format(@"调富友支付查询接口请求参数:{0}", DESHelper.AesEncrypt(xmlStr)));
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string> { { "req", xmlStr } };
                string returnXmlStr = string.Empty;
                // Here "0" selects httpPostExtend, whose result is URL-decoded and used as the
                // reply; any other value uses FYRestSharp.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    returnXmlStr = HttpUtility.UrlDecode(FYPayHelper.httpPostExtend(url, xmlDic).Result, Encoding.GetEncoding(FYPayHelper.charset));
                    FYPayHelper.HttpPost(url, xmlDic);
                }
                else
                {
                    returnXmlStr = FYPayHelper.FYRestSharp(url, xmlDic);
                }
                Log.SaveLogOnlinePay(string.Format(@"调富友支付查询接口返回参数:{0}", returnXmlStr));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                // Query replies map onto the same ReturnMaster type as micropay replies.
                return new JsonFile<ReturnMaster>().GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付订单查询接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 申请退款
        /// </summary>
        /// <returns></returns>
        /// <param name="refundApply">Refund apply.</param>
        public static ReturnMaster FYrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // Both amounts are strings in yuan, parsed with Convert.ToDecimal and converted to
                // cents: "10.50" becomes 1050. A null or non-numeric value throws, and the method
                // returns null.
                int total_amt = Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt.Trim()) * 100); //总金额按分
                int refund_amt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt.Trim()) * 100);//退款金额按分
                // Define2 selects order_type with a case-insensitive match: "微信" gives WECHAT and
                // "支付宝" gives ALIPAY. Null or any other value falls back to UNIONPAY.
                string chanelType = "UNIONPAY";
                if (refundApply.Define2 != null && string.Compare(refundApply.Define2, "微信", true) == 0)
                {
                    chanelType = "WECHAT";
                }
                else if (refundApply.Define2 != null && string.Compare(refundApply.Define2, "支付宝", true) == 0)
                {
                    chanelType = "ALIPAY";
                }

                string url = string.Format("{0}/commonRefund", PostURL);// 正式机url
                Dictionary<string, string> dics = new Dictionary<string, string>();
                // Refunds are signed with the account that took the payment, the platform account
                // in FYPConfig when the flag is set, as in FYMicropay.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.FYPConfig : APICommonData.FYConfig;
                dics = FYPayBLL.SameParmer(chanelType, config.appid.Trim(), config.mchId.Trim());
                // ThirdOrderID is trimmed, so it must not be null; RefundOrderID is passed as it
                // is.
                dics.Add("mchnt_order_no", refundApply.ThirdOrderID.Trim());
                dics.Add("refund_order_no", refundApply.RefundOrderID);
                dics.Add("total_amt", total_amt.ToString());
                dics.Add("refund_amt", refund_amt.ToString());
                dics.Add("operator_id", "");

                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, config.remark2.Trim());
                dics.Add("sign", sign);

                string xmlStr = FYPayHelper.ToXml(dics);

                Log.SaveLogOnlinePay(string.Format(@"调富友支付退款接口请求参数:{0}", DESHelper.AesEncrypt(xmlStr)));
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string>();
                xmlDic.Add("req", xmlStr);
                // Refunds always use the synchronous HttpPost, whatever SginType says, and the
                // reply is used without URL-decoding.
                string returnXmlStr = FYPayHelper.HttpPost(url, xmlDic);

                Log.SaveLogOnlinePay(string.Format(@"调富友支付退款接口返回参数:{0}",returnXmlStr));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                var retFYScanPayMaster = new JsonFile<ReturnMaster>();
                ReturnMaster returnFYScanPayMaster = new ReturnMaster();
                returnFYScanPayMaster = retFYScanPayMaster.GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));
                doc = null;
                return returnFYScanPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付退款接口失败,错误信息:{0}", ex.ToString()));
                // A null return does not tell whether the gateway received the refund, because the
                // failure may have come after posting, for example while parsing the reply.
                return null;
            }
        }
        /// <summary>
        /// 退款查询交易
        /// </summary>
        /// <returns>The refund query.</returns>
        /// <param name="refundApply">Refund apply.</param>
        public static ReturnMaster FYrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {    
                string url = string.Format("{0}/refundQuery", PostURL);
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.FYPConfig : APICommonData.FYConfig;
                // Built inline rather than through SameParmer, so no order_type is sent; the
                // refund is identified by refund_order_no alone.
                var dics = new Dictionary<string, string>
                {
                    ["version"] = "1.0",
                    ["ins_cd"] = config.appid.Trim(),
                    ["mchnt_cd"] = config.mchId.Trim(),
                    ["term_id"] = "88888888",
                    ["refund_order_no"] = refundApply.RefundOrderID
                };
                // random_str is added after the initializer but before getParamSrc, so it is
                // signed like the other fields.
                dics.Add("random_str", Guid.NewGuid().ToString().Replace("-", "").Trim());

                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, config.remark2.Trim());
                dics.Add("sign", sign);

                string xmlStr = FYPayHelper.ToXml(dics);

                Log.SaveLogOnlinePay(string.Format(@"调富友支付退款查询接口请求参数:{0}", DESHelper.AesEncrypt(xmlStr)));
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string>();
                xmlDic.Add("req", xmlStr);
                // As with refunds, this always uses HttpPost.
                string returnXmlStr = FYPayHelper.HttpPost(url, xmlDic);

                Log.SaveLogOnlinePay(string.Format(@"调富友支付退款查询接口返回参数:{0}", returnXmlStr));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                var retFYScanPayMaster = new JsonFile<ReturnMaster>();
                ReturnMaster returnFYScanPayMaster = new ReturnMaster();
                returnFYScanPayMaster = retFYScanPayMaster.GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));
                doc = null;
                return returnFYScanPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付退款查询接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 富友 微信人脸支付 获取调用凭证
        /// </summary>
        public static ReturnFYFaceMaster FYWxpayfacegetAuthinfo(WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                // Uses a fixed address of its own rather than PostURL, and sends no version field.
                string url = "https://scan-rim-mc.fuioupay.com/wxpayface/getAuthinfo";
                var dics = new Dictionary<string, string>
                {
                    ["ins_cd"] = APICommonData.FYConfig.appid.Trim(),
                    ["mchnt_cd"] = APICommonData.FYConfig.mchId.Trim(),
                    ["mchnt_order_no"] = wXpayFaceMaster.order_no.Trim()
                };
                dics.Add("random_str", Guid.NewGuid().ToString().Replace("-", "").Trim());
                dics.Add("store_id", wXpayFaceMaster.store_id.Trim());
                dics.Add("store_name", wXpayFaceMaster.store_name.Trim());
                // device_id is filled from store_id, not from a separate device value, so the two
                // fields carry the same text.
                dics.Add("device_id", wXpayFaceMaster.store_id.Trim());
                dics.Add("attach", "");
                // rawdata, store_id, store_name and order_no are all trimmed, so any of them being
                // null throws and gives a null return.
                dics.Add("rawdata", wXpayFaceMaster.rawdata.Trim());
                dics.Add("sub_appid", "");
                dics.Add("sub_mch_id", "");
                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, APICommonData.FYConfig.remark2.Trim());
                dics.Add("sign", sign);
                string xmlStr = FYPayHelper.ToXml(dics);
                Log.SaveLogOnlinePay("调富友微信刷脸支付获取调用凭证请求参数：" + DESHelper.AesEncrypt(xmlStr));
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string>();
                xmlDic.Add("req", xmlStr);
                string returnXmlStr = FYPayHelper.HttpPost(url, xmlDic);

                // Unlike the other methods, the reply is logged in encrypted form as well.
                Log.SaveLogOnlinePay("调富友微信刷脸支付获取调用凭证返回参数：" + DESHelper.AesEncrypt(returnXmlStr));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                var retFYScanPayMaster = new JsonFile<ReturnFYFaceMaster>();
                ReturnFYFaceMaster returnFYScanPayMaster = new ReturnFYFaceMaster();
                returnFYScanPayMaster = retFYScanPayMaster.GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));
                return returnFYScanPayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友微信刷脸支付获取调用凭证接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 微信授权码查询openid
        /// </summary>
        /// <returns></returns>
        /// <param name="payMaster">Pay master.</param>
        public static ReturnFYOpenIdMaster FYgetOpenid(PayMaster payMaster)
        {
            try
            {              
                // Always signs with the merchant FYConfig account, on the /auth2Openid endpoint
                // under PostURL.
                string url = string.Format("{0}/auth2Openid", PostURL);
                var dics = new Dictionary<string, string>
                {
                    ["version"] = "1.0",
                    ["ins_cd"] = APICommonData.FYConfig.appid.Trim(),
                    ["mchnt_cd"] = APICommonData.FYConfig.mchId.Trim()
                };
                dics.Add("random_str", Guid.NewGuid().ToString().Replace("-", "").Trim());
                // The channel is fixed to WECHAT and order_amt is sent empty, since no payment is
                // made here.
                dics.Add("order_type", "WECHAT");
                dics.Add("term_ip", payMaster.InternetIP);
                dics.Add("auth_code", payMaster.PayAuthNo);
                // sub_appid is taken from FYConfig.remark6 untrimmed; unlike the trimmed fields, a
                // null here does not throw at this point.
                dics.Add("sub_appid", APICommonData.FYConfig.remark6);
                dics.Add("order_amt", "");
                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, APICommonData.FYConfig.remark2.Trim());
                dics.Add("sign", sign);
                string xmlStr = FYPayHelper.ToXml(dics);
                Log.SaveLogOnlinePay(string.Format(@"调富友支付微信授权码查询openid请求参数:{0}", DESHelper.AesEncrypt(xmlStr)));
                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string>();
                xmlDic.Add("req", xmlStr);
                string returnXmlStr = string.Empty;
                // Transport choice as in FYScanpay: "0" selects HttpPost, anything else
                // FYRestSharp.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    returnXmlStr = FYPayHelper.HttpPost(url, xmlDic);
                }
                else
                {
                    returnXmlStr = FYPayHelper.FYRestSharp(url, xmlDic);
                }
                Log.SaveLogOnlinePay(string.Format(@"调富友支付微信授权码查询openid返回参数:{0}", returnXmlStr));
                //解析返回的数据               
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                var retFYOpenIdMaster = new JsonFile<ReturnFYOpenIdMaster>();
                ReturnFYOpenIdMaster returnFYOpenIdMaster = new ReturnFYOpenIdMaster();
                returnFYOpenIdMaster = retFYOpenIdMaster.GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));
                doc = null;
                return returnFYOpenIdMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付微信授权码查询openid失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Builds the goods_detail JSON for micropay; the result is either an empty string or one
        /// of two JSON shapes chosen by payType (case-insensitive).
        /// </summary>
        public static string getItemJson(List<PayItemMaster> lstItems,string payType,int payAmt)
        {
            string jsonStr = string.Empty;
            // The upload flag FYConfig.isUploadItem must equal "1" and the list must have at least
            // one item; otherwise an empty string is returned.
            if (lstItems != null && lstItems.Count >= 1
               && string.Compare(APICommonData.FYConfig.isUploadItem, "1", true) == 0)
            {
                //支付宝上传商品明细
                if (string.Compare(payType, "ALIPAY", true) == 0)
                {
                    List<FYZFBItemMaster> lstZFBItem = new List<FYZFBItemMaster>();
                    foreach (var item in lstItems)
                    {
                        FYZFBItemMaster fYZFBItemMaster = new FYZFBItemMaster();
                        fYZFBItemMaster.goods_id = item.ItemCode;
                        fYZFBItemMaster.goods_name = item.ItemName;
                        // In the ALIPAY form, price stays a decimal in yuan, so "3.50" becomes
                        // 3.50, and quantity is copied as it is.
                        fYZFBItemMaster.price = Convert.ToDecimal(item.ItemPrice);
                        fYZFBItemMaster.quantity = item.ItemQty;
                        lstZFBItem.Add(fYZFBItemMaster);
                    }
                    jsonStr = JsonConvert.SerializeObject(lstZFBItem);
                }
                else if (string.Compare(payType, "WECHAT", true) == 0) {

                    List<FYWXItem> lstWXItem = new List<FYWXItem>();
                    FYWXItemMaster fYWXItemMaster = new FYWXItemMaster();
                    // cost_price is the order total already in cents, as passed in by FYMicropay;
                    // receipt_id is empty.
                    fYWXItemMaster.cost_price = payAmt;
                    fYWXItemMaster.receipt_id = "";
                    //微信上传商品明细
                    foreach (var item in lstItems)
                    {
                        FYWXItem fYWXItem = new FYWXItem();
                        fYWXItem.goods_id = item.ItemCode;
                        fYWXItem.quantity = Convert.ToInt32(item.ItemQty);
                        // In the WECHAT form, each unit price is converted to whole cents: "3.50"
                        // becomes 350, and quantity is converted to an int.
                        fYWXItem.price = Convert.ToInt32(Convert.ToDecimal(item.ItemPrice) * 100);
                        lstWXItem.Add(fYWXItem);
                    }
                    fYWXItemMaster.goods_detail = lstWXItem;
                    jsonStr = JsonConvert.SerializeObject(fYWXItemMaster);
                }
            }
            // Channels other than ALIPAY and WECHAT, such as UNIONPAY, fall through and get an
            // empty string.
            return jsonStr;
        }


        /// <summary>
        /// 消费成功给终端推送消息
        /// </summary>
        /// <returns>The mqtt.</returns>
        /// <param name="payMaster">Pay master.</param>
        public static void FYPushMqtt(PayMaster payMaster)
        {
            try
            {
                // Posts to a fixed address of its own, not under PostURL.
                string url = "https://terminalspaytest.fuioupay.com/pushMqtt/pushData";
                var dics = new Dictionary<string, string>
                {
                    ["mchnt_code"] = APICommonData.FYConfig.mchId.Trim(),
                    ["ins_cd"] = APICommonData.FYConfig.appid.Trim(),
                    ["fy_term_id"] = "88888888"
                };
                dics.Add("random_str", Guid.NewGuid().ToString().Replace("-", "").Trim());
                dics.Add("sn", payMaster.PayOrdNo);
                dics.Add("mqtt_template_id", "loudspeaker");

                // Only the six entries present so far are signed: mchnt_code, ins_cd, fy_term_id,
                // random_str, sn and mqtt_template_id.
                string src = FYPayHelper.getParamSrc(dics);
                string sign = FYPayHelper.sign(src, APICommonData.FYConfig.remark2.Trim());
                dics.Add("sign", sign);

                // These entries are added after the sign entry, so they are sent but are not
                // covered by the signature.
                dics.Add("version", "1.0");
                dics.Add("target_term_sn", "");
                // actual_amount is PayAmt as ToString renders it, not multiplied by 100, unlike
                // order_amt in the payment requests.
                dics.Add("actual_amount", payMaster.PayAmt.ToString());
                dics.Add("type", payMaster.PayChannel);
                dics.Add("status", "00"); //00--成功/01--失败

                // Unlike the other requests, this one is sent as a UTF-8 JSON body rather than as
                // an XML "req" form field.
                string jsonText = JsonConvert.SerializeObject(dics);
                byte[] parm = Encoding.UTF8.GetBytes(jsonText);
                // The result of the post is not read; this method returns nothing and swallows any
                // exception, so a failed push never reaches the caller.
                FYPayHelper.HttpPostExend(url, parm);
            }
            catch (Exception)
            {
                //不影响业务正常逻辑
            }
        }

        /// <summary>
        /// A variant of FYMicropay for face payment: it always uses the merchant FYConfig account
        /// and never sends item detail.
        /// </summary>
        public static ReturnMaster FYFaceMicropay(PayMaster payMaster)
        {
            try
            {
                string appid = string.Empty;
                string mchId = string.Empty;
                string signKey = string.Empty;
                // There is no check of isCustRechargeIsPBank here, so the platform account is
                // never used on this path.
                appid = APICommonData.FYConfig.appid.Trim();
                mchId = APICommonData.FYConfig.mchId.Trim();
                signKey = APICommonData.FYConfig.remark2.Trim();
                int order_amt = Convert.ToInt32(payMaster.PayAmt * 100);
                string url = string.Format("{0}/micropay", PostURL);
                Dictionary<string, string> dics = new Dictionary<string, string>(FYPayBLL.SameParmer(payMaster.PayChannel, appid, mchId));

                dics["goods_des"] = payMaster.StoreCode + payMaster.DeviceNo;
                // goods_detail is always empty here, whatever the upload setting in getItemJson.
                dics["goods_detail"] = "";
                dics["addn_inf"] = "";
                dics["mchnt_order_no"] = payMaster.PayOrdNo;
                dics["curr_type"] = "";
                dics["order_amt"] = order_amt.ToString();
                dics["term_ip"] = payMaster.InternetIP; //终端ip
                dics["txn_begin_ts"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                dics["auth_code"] = payMaster.PayAuthNo;
                dics["goods_tag"] = "";
                dics["sence"] = "1";

                string src = FYPayHelper.getParamSrc(dics);
                // As in FYMicropay, reserved_fy_term_id is set after the signature source is
                // taken, so it is sent but not signed.
                if (!string.IsNullOrEmpty(APICommonData.FYConfig.signKey))
                {
                    dics["reserved_fy_term_id"] = string.Format(@"{0}", APICommonData.FYConfig.signKey.Trim());
                }
                else
                {
                    dics["reserved_fy_term_id"] = string.Format(@"{0}_{1}", payMaster.StoreCode, payMaster.DeviceNo);
                }
                string sign = FYPayHelper.sign(src, signKey);
                dics["sign"] = sign;

                string xmlStr = FYPayHelper.ToXml(dics);

                Log.SaveLogOnlinePay(string.Format(@"调富友支付支付接口请求参数:{0},支付通道:{1},请求地址:{2}",
                   DESHelper.AesEncrypt(xmlStr), SginType, PostURL));

                xmlStr = FYPayHelper.UrlEncode(xmlStr, Encoding.GetEncoding(FYPayHelper.charset));
                var xmlDic = new Dictionary<string, string> { { "req", xmlStr } };
                string returnXmlStr = string.Empty;
                // With "1" this uses the synchronous HttpPost, unlike FYMicropay, where "1"
                // selects httpPostExtend; any other value uses FYRestSharp.
                if (string.Compare(SginType, "1", true) == 0)
                {
                    returnXmlStr = FYPayHelper.HttpPost(url, xmlDic);
                }
                else
                {
                    returnXmlStr = FYPayHelper.FYRestSharp(url, xmlDic);
                }
                Log.SaveLogOnlinePay(string.Format(@"调富友支付支付接口返回参数:{0}", returnXmlStr));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(returnXmlStr);
                return new JsonFile<ReturnMaster>().GetInstanceByStr(JsonConvert.SerializeXmlNode(doc));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format(@"调富友支付支付接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
