/*
 * Builds, signs and sends requests to the payment gateway at PostUrl and PostFaceUrl for barcode
 * payment, order query, refund, refund query, WeChat OpenID lookup and WeChat face-pay
 * credentials. Each method takes account settings from APICommonData, puts the common fields in a
 * string dictionary and writes its business fields as a compact biz_content JSON. It then signs
 * the source string from YSHelper.getParamSrc and only then adds sign. The request is logged
 * through DESHelper.AesEncrypt and posted. The raw reply is logged and parsed into a typed result,
 * and any exception is logged and turned into a null return.
 */
using System;
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Collections.Generic;
using System.Net.Http.Headers;
using DrasaRia.TLog;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;

namespace DrasaRia.Pay.YSBLL
{
    public class YSPayBLL
    {
       
        #region   1.1 调用URL       
        /// <summary>
     /// 调用URL
     /// </summary>
        public static string PostUrl = "https://qrcode.ysepay.com/gateway.do";
        /// <summary>
        /// Face-pay credential requests go to this separate endpoint, while every other method
        /// posts to PostUrl. Both fields are public static and not readonly, so any code can
        /// reassign them at run time.
        /// </summary>
        public static string PostFaceUrl = "https://multiapi.ysepay.com:2443/busi-gate-api/mercScanReport";
        #endregion
        #region   1.2 配置公共数据
        /// <summary>
        /// Returns a new dictionary on every call, holding six common gateway fields. The timestamp
        /// is the local clock formatted to the second, and charset, sign_type and version are
        /// fixed. The refund, refund-query, OpenID and face-pay methods use the returned dictionary
        /// directly and add biz_content and sign to it, so each call must get its own instance.
        /// </summary>
        public static Dictionary<string, string> SameParmer(string method, string partner_id)
        {
            Dictionary<string, string> Param = new Dictionary<string, string>
                {
                    //方法名
                    {"method",  method},
                    //开放平台产品者编号
                    {"partner_id", partner_id},
                    //提交时间
                    {"timestamp",  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                    //编码格式
                    {"charset","utf-8"},
                    //签名加密方式
                    {"sign_type","RSA"},
                    {"version","3.0"}
                };
            return Param;
        }
        #endregion
        #region   1.3 银盛扫码支付

        /// <summary>
        /// Returns the parsed gateway reply for a barcode payment, or null when anything throws,
        /// including a configuration value that is null when Trim is called. Callers must check for
        /// null before reading the result.
        /// </summary>
        public static returnYSpayMaster YSbarcodepay(CommBLL.PayMaster payMaster) {

            try
            {
                string partner_id = string.Empty;
                string SubMerchantId = string.Empty;
                string SysServiceProviderId = string.Empty;
                string business_code = string.Empty;

                string remark = string.Empty;
                //【1】根据请求条件验证是否需要支持银盛支付
                if (payMaster.isCustRechargeIsPBank)
                {
                    //从银盛平安中进行扫码支付
                    //开放平台产品编号
                    partner_id = APICommonData.YSPConfig.appid.Trim();
                    //卖家用户编号
                    SubMerchantId = APICommonData.YSPConfig.mchId.Trim();
                    //卖方服务商编号
                    SysServiceProviderId = APICommonData.YSPConfig.sysServiceProviderId.Trim();
                    //门店商户号
                    business_code = APICommonData.YSPConfig.payStoreNo.Trim();

                    // The remark4 value of the chosen configuration is the second argument to
                    // SignPrikeyTXT, so the branch taken decides both the account fields and the
                    // signing input.
                    remark = APICommonData.YSPConfig.remark4;
                }
                else
                {
                    //从银盛中进行扫码支付
                    //开放平台产品编号
                    partner_id = APICommonData.YSConfig.appid.Trim();
                    //卖家用户编号
                    SubMerchantId = APICommonData.YSConfig.mchId.Trim();
                    //卖方服务商编号
                    SysServiceProviderId = APICommonData.YSConfig.sysServiceProviderId.Trim();
                    //门店商户号
                    business_code = APICommonData.YSConfig.payStoreNo.Trim();

                    remark = APICommonData.YSConfig.remark4;
                }
                //【2】生成2000请求所需参数集合
                Dictionary<string, string> Param = new Dictionary<string, string>
                {
                    //方法名
                    {"method",     SameParmer("ysepay.online.barcodepay" ,partner_id)["method"]},
                    //开放平台产品编号
                    {"partner_id", SameParmer("ysepay.online.barcodepay" ,partner_id)["partner_id"]},
                    //提交时间
                    {"timestamp",  SameParmer("ysepay.online.barcodepay" ,partner_id)["timestamp"]},
                    //编码格式
                    {"charset","utf-8"},
                    //签名加密方式
                    {"sign_type","RSA"},
                    {"version","3.0"},
                    {"notify_url", "http://127.0.0.1"}
                };
                // Captured once so that shopdate comes from this instant, while device_info below
                // reads the clock on its own.
                DateTime dtNow = DateTime.Now;
                //拼接设备号(月+设备号)
                string device_info = string.Format("{0}{1}", DateTime.Now.ToString("yyyyMM"), payMaster.DeviceNo);

                // The business fields go into a JObject so they can be written as one compact JSON
                // string. For example, a device number A7 makes device_info take the form
                // yyyyMMA7, with the six-digit year and month put in front of it.
                JObject jsonRequest = new JObject();
                jsonRequest["out_trade_no"] = payMaster.PayOrdNo;//商户的唯一订单号
                jsonRequest["shopdate"] = dtNow.ToString("yyyyMMdd");//订单日期
                jsonRequest["subject"] = "shopping";//订单的标题
                // The JSON value type here follows whatever CLR type PayAmt has, because JObject
                // converts the assigned value implicitly.
                jsonRequest["total_amount"] = payMaster.PayAmt;//支付金额
                jsonRequest["seller_id"] = SubMerchantId;//卖家用户编号
                jsonRequest["seller_name"] = SysServiceProviderId;//卖方服务商编号
                jsonRequest["timeout_express"] = "1m";//支付有效时长
                jsonRequest["business_code"] = business_code;//门店商户号
                jsonRequest["bank_type"] = payMaster.PayChannel;//支付渠道
                jsonRequest["scene"] = "bar_code";//支付场景
                jsonRequest["device_info"] = device_info;//设备号（拼接月份+设备号）
                jsonRequest["auth_code"] = payMaster.PayAuthNo;//扫码结果

                // biz_content must be in Param before getParamSrc runs, because the signature
                // covers the source string built from the whole dictionary at that moment. sign is
                // added only afterwards, so it is not part of what gets signed.
                Param.Add("biz_content", jsonRequest.ToString(Formatting.None));//请勿修改此行代码

                //【3】将请求集合转换为字符串
                string srcBizContent = YSHelper.getParamSrc(Param);

                //【4】将具体集合转为Json字符串             
                Param.Add("sign", YSHelper.SignPrikeyTXT(srcBizContent, remark));

                // This JSON copy of the signed dictionary is built only for the log line; the post
                // below sends Param itself.
                string jsonString = JsonConvert.SerializeObject(Param);

                string t = "银盛支付扫码支付接口请求参数:" + DESHelper.AesEncrypt(jsonString) + ",请求地址:" + PostUrl;
                Log.SaveLogOnlinePay(t);
                // Result blocks this thread until the asynchronous post finishes. A failure inside
                // the task comes out as an AggregateException, which the catch below logs before
                // returning null.
                string requestStr = YSHelper.httpPostExtend(YSPayBLL.PostUrl, Param).Result;

                string tt = "银盛支付扫码支付接口返回参数:" + requestStr;
                Log.SaveLogOnlinePay(tt);

                // The raw reply string is handed to JsonFile to produce the typed result. This
                // method does not check any status field, so the caller must judge success from
                // the returned object.
                returnYSpayMaster returnJson = new JsonFile<returnYSpayMaster>().GetInstanceByStr(requestStr);

                return returnJson;
            }
            catch(Exception E)
            {
                Log.SaveLogOnlinePay("银盛支付扫码支付失败,错误描述:" + E.ToString());
                return null;
            }
        }


        #endregion
        #region   1.4 银盛平安支付订单查询

        /// <summary>
        /// Queries an order by its merchant order number. Only the partner ID and the signing value
        /// depend on isCustRechargeIsPBank, because the business content holds just out_trade_no
        /// and shopdate.
        /// </summary>
        public static returnQueryMaster YSquery(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                string partner_id = string.Empty;
                string remark = string.Empty;
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    //开放平台产品编号
                    partner_id = APICommonData.YSPConfig.appid.Trim();

                    remark = APICommonData.YSPConfig.remark4;
                }
                else
                {
                    //开放平台产品编号
                    partner_id = APICommonData.YSConfig.appid.Trim();

                    remark = APICommonData.YSConfig.remark4;
                }
                Dictionary<string, string> Param = new Dictionary<string, string>
                {
                    //方法名
                    {"method",     SameParmer("ysepay.online.trade.query" ,partner_id)["method"]},
                    //开放平台产品编号
                    {"partner_id", SameParmer("ysepay.online.trade.query" ,partner_id)["partner_id"]},
                    //提交时间
                    {"timestamp",  SameParmer("ysepay.online.trade.query" ,partner_id)["timestamp"]},
                    //编码格式
                    {"charset","utf-8"},
                    //签名加密方式
                    {"sign_type","RSA"},
                    {"version","3.0"}
                };
                JObject jsonCode = new JObject();
                jsonCode["out_trade_no"] = querypayMaster.PayOrder;
                // shopdate is the current local day in yyyyMMdd form, not a date read from the
                // order.
                jsonCode["shopdate"] = DateTime.Now.ToString("yyyyMMdd");
                Param.Add("biz_content", jsonCode.ToString(Formatting.None));//请勿修改此行代码
                //【3】将请求集合转换为字符串
                string srcBizContent = YSHelper.getParamSrc(Param);
                //【4】将具体集合转为Json字符串             
                Param.Add("sign", YSHelper.SignPrikeyTXT(srcBizContent, remark));
                string jsonString = JsonConvert.SerializeObject(Param);
                string t = "银盛支付订单查询接口请求参数:" + DESHelper.AesEncrypt(jsonString);
                Log.SaveLogOnlinePay(t);
                // Uses the same gateway URL and the same blocking Result call as the payment
                // method.
                string requestStr = YSHelper.httpPostExtend(YSPayBLL.PostUrl, Param).Result;
                
                string tt = "银盛支付订单查询接口返回参数:" + requestStr;
                Log.SaveLogOnlinePay(tt);
                
                returnQueryMaster returnJson = new JsonFile<returnQueryMaster>().GetInstanceByStr(requestStr);

                return returnJson;
            }
            catch(Exception e)
            {
                Log.SaveLogOnlinePay("银盛支付订单查询失败,错误描述:"+e.ToString());
                return null;
            }
        }
        #endregion
        #region   1.5 银盛平安退款请求
    /// <summary>
    /// 银盛退款请求
    /// </summary>
    /// <param name="refundApply"></param>
    /// <returns></returns>
        public static returnRefundMaster YSrefund(CommBLL.RefundApplyMaster refundApply)
        {
            // Requests a refund of RefundAmt against the original order ThirdOrderID, using
            // RefundOrderID as the refund request number. It returns null on any exception.
            try
            {
                string partner_id = string.Empty;
                string remark = string.Empty;
                if ( refundApply.isCustRechargeIsPBank)
                {
                    //开放平台产品编号
                    partner_id = APICommonData.YSPConfig.appid.Trim();

                    remark = APICommonData.YSPConfig.remark4;
                }
                else
                {
                    //开放平台产品编号
                    partner_id = APICommonData.YSConfig.appid.Trim();

                    remark = APICommonData.YSConfig.remark4;
                }

                // The empty dictionary created here is replaced at once by the one SameParmer
                // returns, and that dictionary then receives biz_content and sign.
                Dictionary<string, string> Param = new Dictionary<string, string>();

                Param = SameParmer("ysepay.online.trade.refund", partner_id);              

                JObject jsonRequest = new JObject();
                jsonRequest["out_trade_no"] = refundApply.ThirdOrderID;
                // shopdate is the first eight characters of ThirdOrderID, so the order ID must
                // begin with its yyyyMMdd date. A null ID or one shorter than eight characters
                // makes this throw, and the catch turns that into a null return.
                jsonRequest["shopdate"] = refundApply.ThirdOrderID.Substring(0, 8);//原微信支付流水订单日期
                jsonRequest["refund_amount"] = refundApply.RefundAmt;
                // Every refund sends this same fixed reason text.
                jsonRequest["refund_reason"] = "不想买了";//退款原因
                jsonRequest["out_request_no"] = refundApply.RefundOrderID;//退款请求流水号


                string jsonString = jsonRequest.ToString(Formatting.None);
                Param.Add("biz_content", jsonString);//请勿修改此行代码
                //【3】将请求集合转换为字符串
                string srcBizContent = YSHelper.getParamSrc(Param);
                //【4】将具体集合转为Json字符串             
                string bizContentString = YSHelper.SignPrikeyTXT(srcBizContent, remark);
                //【5】 集合参数添加签名sign, 注意：添加签名在接口签名之后
                Param.Add("sign", bizContentString);
                //【6】将请求集合转换为字符串
                string jsonString2 = JsonConvert.SerializeObject(Param);

                string t = "银盛支付退款交易请求接口请求参数:" + DESHelper.AesEncrypt(jsonString2);
                Log.SaveLogOnlinePay(t);

                // Unlike payment and order query, this calls YSHelper.httpPost directly instead of
                // waiting on the Result of httpPostExtend.
                string requestStr = YSHelper.httpPost(YSPayBLL.PostUrl, Param);

                string tt = "银盛支付退款交易请求接口返回参数:" + requestStr;
                Log.SaveLogOnlinePay(tt);

                JsonFile<returnRefundMaster> objInstance = new JsonFile<returnRefundMaster>();
                // This new instance is replaced by the parsed reply on the next line.
                returnRefundMaster returnJson = new returnRefundMaster();
                returnJson = objInstance.GetInstanceByStr(requestStr);

                return returnJson;
            }
            catch (Exception E)
            {
                Log.SaveLogOnlinePay("银盛支付退款交易请求失败,错误描述:"+E.ToString());
                return null;
            }
        }
        #endregion
        #region   1.6 银盛平安退款查询
    /// <summary>
    /// 银盛平安退款查询
    /// </summary>
    /// <param name="refundApply"></param>
    /// <returns></returns>
        public static returnYSRefundQueryMaster YSrefundquery(CommBLL.RefundApplyMaster refundApply)
        {
            // Looks up a refund by ThirdOrderID and RefundOrderID, the same two identifiers
            // YSrefund sends, which is why it takes the same RefundApplyMaster.
            try
            {
                string partner_id = string.Empty;
                string remark = string.Empty;
                if (refundApply.isCustRechargeIsPBank)
                {
                    //开放平台产品编号
                    partner_id = APICommonData.YSPConfig.appid.Trim();

                    remark = APICommonData.YSPConfig.remark4;
                }
                else
                {
                    //开放平台产品编号
                    partner_id = APICommonData.YSConfig.appid.Trim();

                    remark = APICommonData.YSConfig.remark4;
                }
                Dictionary<string, string> Param = new Dictionary<string, string>();

                Param = SameParmer("ysepay.online.trade.refund.query", partner_id);

                JObject jsonRequest = new JObject();
                // Unlike the refund request, no shopdate is sent here, so ThirdOrderID is not
                // sliced and may be any length.
                jsonRequest["out_trade_no"] = refundApply.ThirdOrderID;
                jsonRequest["out_request_no"] = refundApply.RefundOrderID;

                string jsonString = jsonRequest.ToString(Formatting.None);
                Param.Add("biz_content", jsonString);//请勿修改此行代码
                //【3】将请求集合转换为字符串
                string srcBizContent = YSHelper.getParamSrc(Param);
                //【4】将具体集合转为Json字符串             
                string bizContentString = YSHelper.SignPrikeyTXT(srcBizContent, remark);
                //【5】 集合参数添加签名sign, 注意：添加签名在接口签名之后
                Param.Add("sign", bizContentString);
                //【6】将请求集合转换为字符串
                string jsonString2 = JsonConvert.SerializeObject(Param);
                string t = "银盛支付退款交易查询接口请求参数:" + DESHelper.AesEncrypt(jsonString2);
                Log.SaveLogOnlinePay(t);
                // The reply is parsed into returnYSRefundQueryMaster with no status check here.
                string requestStr = YSHelper.httpPost(YSPayBLL.PostUrl, Param);
                string tt = "银盛支付退款交易查询接口返回参数:" + requestStr;
                Log.SaveLogOnlinePay(tt);
                JsonFile<returnYSRefundQueryMaster> objInstance = new JsonFile<returnYSRefundQueryMaster>();
                returnYSRefundQueryMaster returnJson = new returnYSRefundQueryMaster();
                returnJson = objInstance.GetInstanceByStr(requestStr);

                return returnJson;
            }
            catch(Exception E)
            {
                Log.SaveLogOnlinePay("银盛支付退款交易查询失败,错误描述:"+E.ToString());
                return null;
            }
        }
        #endregion
        #region   1.7 银盛支付 微信付款码获取openId
        /// <summary>
        /// Fetches the OpenID behind a WeChat payment code. This method always uses YSConfig and
        /// ignores isCustRechargeIsPBank, so the partner ID, merchant number and remark4 all come
        /// from that one account.
        /// </summary>
        public static returnOpenIDMaster YSwxToOpenid(CommBLL.PayMaster payMaster)
        {
            try
            {
                Dictionary<string, string> Param = new Dictionary<string, string>();
                Param = SameParmer("ysepay.online.wxpayQueryOpenId", APICommonData.YSConfig.appid.Trim());
                JObject jsonRequest = new JObject();
                jsonRequest["usercode"] = APICommonData.YSConfig.mchId.Trim();//商户号
                jsonRequest["auth_code"] = payMaster.PayAuthNo;//扫码结果
                // subAppId is taken from remark6 of the same configuration.
                jsonRequest["subAppId"] = APICommonData.YSConfig.remark6;//公众号
                string jsonString = jsonRequest.ToString(Formatting.None);
                Param.Add("biz_content", jsonString);//请勿修改此行代码
                //【3】将请求集合转换为字符串
                string srcBizContent = YSHelper.getParamSrc(Param);
                //【4】将具体集合转为Json字符串             
                string bizContentString = YSHelper.SignPrikeyTXT(srcBizContent, APICommonData.YSConfig.remark4);
                //【5】 集合参数添加签名sign, 注意：添加签名在接口签名之后
                Param.Add("sign", bizContentString);
                //【6】将请求集合转换为字符串
                string jsonString2 = JsonConvert.SerializeObject(Param);
                Log.SaveLogOnlinePay("银盛支付微信付款码获取openId请求参数:" + DESHelper.AesEncrypt(jsonString2));
                string requestStr = YSHelper.httpPost(YSPayBLL.PostUrl, Param);
                Log.SaveLogOnlinePay("银盛支付微信付款码获取openId返回参数:" + requestStr);
                JsonFile<returnOpenIDMaster> objInstance = new JsonFile<returnOpenIDMaster>();
                returnOpenIDMaster returnJson = new returnOpenIDMaster();
                returnJson = objInstance.GetInstanceByStr(requestStr);
                return returnJson;
            }
            catch(Exception E)
            {
                Log.SaveLogOnlinePay("银盛支付微信付款码获取openId失败,错误描述:" + E.ToString());
                return null;
            }
        }
        #endregion

        #region 1.8银盛支付获取微信刷脸调用凭证接口
        /// <summary>
        /// Requests the WeChat face-pay call credential for a device's rawdata. Like the OpenID
        /// lookup, it reads its account fields only from YSConfig.
        /// </summary>
        public static returnYSWXpayfaceMaster YSgetwxpayface(WXPayfaceBLL.WXPayfaceAPI.WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                //提交接口
                Dictionary<string, string> Param = new Dictionary<string, string>();
                Param = SameParmer("ysepay.trade.channel.getwxpayface", APICommonData.YSConfig.appid.Trim());
                // notify_url is added after SameParmer and before signing, so it is part of the
                // signed source string.
                Param.Add("notify_url", "http://127.0.0.1");
                JObject jsonRequest = new JObject();
                jsonRequest["sendChannelSn"] = wXpayFaceMaster.order_no;//支付渠道交易流水
                jsonRequest["channelMerId"] = "YOUR_CHANNEL_MER_ID";//支付渠道商户编号
                jsonRequest["mercId"] = APICommonData.YSConfig.mchId.Trim();//特约商户号
                jsonRequest["srcUserCode"] = APICommonData.YSConfig.appid.Trim();//支付渠道数字ID
                jsonRequest["storeId"] = wXpayFaceMaster.storeCode;//银行门店编号
                jsonRequest["storeName"] = APICommonData.YSConfig.sysServiceProviderId.Trim();//银行门店名称
                // deviceId takes the store_id value of the input, while storeId takes its
                // storeCode.
                jsonRequest["deviceId"] = wXpayFaceMaster.store_id;//设备编号
                jsonRequest["rawdata"] = wXpayFaceMaster.rawdata;//rawdata值
                // appid and subMchId come from the APICommonData instance, not from the static
                // YSConfig used for the other fields.
                jsonRequest["appid"] = APICommonData.GetInstance().YSWXFaceAppid;//微信支付商户应用ID
                jsonRequest["subMchId"]= APICommonData.GetInstance().YSWXFaceSubMchId;//微信支付商户号
                string jsonString = jsonRequest.ToString(Formatting.None);
                Param.Add("biz_content", jsonString);//请勿修改此行代码
                //【3】将请求集合转换为字符串
                string srcBizContent = YSHelper.getParamSrc(Param);
                //【4】将具体集合转为Json字符串             
                string bizContentString = YSHelper.SignPrikeyTXT(srcBizContent, APICommonData.YSConfig.remark4);
                //【5】 集合参数添加签名sign, 注意：添加签名在接口签名之后
                Param.Add("sign", bizContentString);
                //【6】将请求集合转换为字符串
                string jsonString2 = JsonConvert.SerializeObject(Param);
                Log.SaveLogOnlinePay("银盛支付获取微信刷脸支付调用凭证请求接口请求参数:" + DESHelper.AesEncrypt(jsonString2));
                // Only this method posts to PostFaceUrl, and it uses the synchronous httpPost.
                string requestStr = YSHelper.httpPost(YSPayBLL.PostFaceUrl, Param);
                Log.SaveLogOnlinePay("银盛支付获取微信刷脸支付调用凭证接口返回参数:" + requestStr);
                JsonFile<returnYSWXpayfaceMaster> objInstance = new JsonFile<returnYSWXpayfaceMaster>();               
                returnYSWXpayfaceMaster returnJson = new returnYSWXpayfaceMaster();
                returnJson = objInstance.GetInstanceByStr(requestStr);
                return returnJson;
            }
            catch(Exception E)
            {
                Log.SaveLogOnlinePay("银盛支付获取微信刷脸调用凭证失败,错误描述:" + E.ToString());
                return null;
            }
        }

        #endregion
    }
}
