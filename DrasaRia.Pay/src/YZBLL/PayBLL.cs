/*
 * Builds, signs and posts four gateway requests (scanned payment, order query, refund and refund
 * query) and parses each reply into ReturnPayMaster. Every method follows the same path. It picks
 * one of two configurations by isCustRechargeIsPBank, puts the business fields in a compact JSON
 * object, wraps it with SameParmer's common fields, signs the canonical string with the
 * configuration's remark2 value, appends sign, logs, posts to URL and deserializes. The signature
 * must be computed before sign is added. Any exception is logged and becomes a null return, so
 * callers must check for null before reading code or msg.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;

using DrasaRia.TLog;
using DrasaRia.Common;

namespace DrasaRia.Pay.YZBLL
{
    /// <summary>
    /// 返回码
    /// </summary>
    public class YZCode
    {
        /// <summary>
        /// 接口调用成功
        /// </summary>
        public static readonly string YZCode10000 = "10000";

        /// <summary>
        /// 微信输入密码
        /// </summary>
        public static readonly string YZCode100010113 = "100010113";

        /// <summary>
        /// 支付宝支付失败，需要重试
        /// </summary>
        public static readonly string YZCode100010105 = "100010105",

            /// <summary>
            /// 交易创建，等待买家付款
            /// </summary>
            YZCodeWAIT_BUYER_PAY = "WAIT_BUYER_PAY",
            /// <summary>
            /// 支付成功
            /// </summary>
            YZCodeSUCCESS = "SUCCESS";

    }
    /// <summary>
    /// All members are static and share no state except URL; reassigning URL redirects every later
    /// request from all four methods.
    /// </summary>
    public class YZPayBLL
    {
        /// <summary>
        /// 接口URL
        /// </summary>
        public static string URL = "http://opengate.yunzongnet.com/gateway.do";

        /// <summary>
        /// 公共参数请求值构成，返回 Dictionary 结构
        /// </summary>
        public static Dictionary<string, string> SameParmer(string api_name,string biz_content,string appid)
        {
           // sign is absent on purpose: callers sign exactly these seven fields and then add it.
           // api_name is trimmed, but appid and biz_content are used as given. timestamp is read
           // fresh on each call, so two requests built a moment apart carry different timestamps
           // and therefore different signatures.
           Dictionary<string, string> dict = new Dictionary<string, string>()
            {
                {"api_name",api_name.Trim()},
                {"service_name",appid},
                {"timestamp",YZPayHelper.getTimespan().ToString()},
                {"charset","UTF-8" },
                {"version","1.0" },
                {"sign_type","RSA2" },       
                {"biz_content", biz_content}
            };

            // A new dictionary is returned on each call, and the caller then mutates it by adding
            // sign.
            return dict;
        }

        /// <summary>
        /// 被扫支付
        /// </summary>
        /// <param name="payMaster">被扫及查询订单支付业务模型</param>
        /// <returns></returns>
        public static ReturnPayMaster YZpay(PayMaster payMaster)
        {
            // Null config values, null request fields, amount overflow, signing errors, HTTP
            // failures and parse errors all end in the catch below, which returns null.
            try
            {
                string appId = string.Empty;
                string merchant_id = string.Empty;
                string sub_mch_id = string.Empty;
                string key = string.Empty;
                // The flag chooses between YZPConfig and YZConfig; the same four values (appid,
                // mchId, payStoreNo, remark2) are read from whichever is chosen, and a null value
                // makes Trim throw.
                if (payMaster.isCustRechargeIsPBank)
                {
                    appId = APICommonData.YZPConfig.appid.Trim();
                    merchant_id = APICommonData.YZPConfig.mchId.Trim();
                    sub_mch_id = APICommonData.YZPConfig.payStoreNo.Trim();
                    // remark2 is used only as the signing key passed to sign; it is never placed
                    // in the request or the log.
                    key = APICommonData.YZPConfig.remark2.Trim();
                }
                else
                {
                    appId = APICommonData.YZConfig.appid.Trim();
                    merchant_id = APICommonData.YZConfig.mchId.Trim();
                    sub_mch_id = APICommonData.YZConfig.payStoreNo.Trim();
                    key = APICommonData.YZConfig.remark2.Trim();
                }
                // The amount is scaled by 100 and sent as an integer, e.g. 12.34 gives 1234; for a
                // fractional input Convert.ToInt32 rounds half to even, and values beyond Int32
                // throw OverflowException, which the catch turns into null.
                int amt = Convert.ToInt32(payMaster.PayAmt * 100);



                JObject jobject = new JObject();

                jobject.Add(new JProperty("pay_type", payMaster.PayChannel.Trim()));//支付方式 
                jobject.Add(new JProperty("mch_id", merchant_id));//商户号
                // PayAuthNo and PayOrdNo are trimmed, so a null value throws before any request is
                // sent.
                jobject.Add(new JProperty("auth_code", payMaster.PayAuthNo.Trim()));
                // The integer amount is sent as a JSON string, not a number.
                jobject.Add(new JProperty("total_amount", amt.ToString()));
                jobject.Add(new JProperty("out_trade_no", payMaster.PayOrdNo.Trim()));
                jobject.Add(new JProperty("subject", " Shopping"));
                jobject.Add(new JProperty("sub_mchid", sub_mch_id));//子商户号


                Dictionary<string, string> dict = new Dictionary<string, string>();

                // The same compact JSON string is both signed and sent as biz_content, so the
                // signed text and the transmitted value cannot differ in whitespace.
                dict = SameParmer("yz.trade.pay", jobject.ToString(Formatting.None),appId);

                string srcJson = YZPayHelper.getParamSrc(dict);//参数排序拼接

                // The canonical string covers only the seven common fields built above.
                string sign = YZPayHelper.sign(srcJson, key, "UTF-8");//数据加签

                // sign is added only after signing, so it is never part of its own signed input.
                dict.Add("sign", sign);

                string jsonstr = JsonConvert.SerializeObject(dict); 
                // The logged request includes the signature and all business fields.
                Log.SaveLogOnlinePay(string.Format("云纵被扫支付请求参数:{0},请求地址:{1}", jsonstr, URL));
               

                
                // This posts the form dictionary through YZPayHelper.httpPost, not the byte-array
                // overload in YZFPayHelper.
                string loginResult = YZPayHelper.httpPost(URL, dict);


                Log.SaveLogOnlinePay(string.Format("云纵被扫支付返回参数:{0}", loginResult));


                JsonFile<ReturnPayMaster> jsonfile = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();

                // biz_content stays a raw string here; nothing in this method unpacks it.
                returnPayMaster = jsonfile.GetInstanceByStr(loginResult);



                return returnPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云纵被扫支付失败,错误码:{0}", ex.ToString()));
                // A null result means the request failed or the reply could not be parsed, with
                // details only in the log.
                return null;
            }

        }

        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="querypayMaster">被扫及查询订单支付业务模型</param>
        /// <returns></returns>
        public static ReturnPayMaster YZquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string appId = string.Empty;
                string merchant_id = string.Empty;
                string sub_mch_id = string.Empty;
                string key = string.Empty;
                // The configuration is chosen by the same flag as in YZpay, so an order must be
                // queried with the configuration it was paid with.
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    appId = APICommonData.YZPConfig.appid.Trim();
                    merchant_id = APICommonData.YZPConfig.mchId.Trim();
                    sub_mch_id = APICommonData.YZPConfig.payStoreNo.Trim();
                    key = APICommonData.YZPConfig.remark2.Trim();
                }
                else
                {
                    appId = APICommonData.YZConfig.appid.Trim();
                    merchant_id = APICommonData.YZConfig.mchId.Trim();
                    sub_mch_id = APICommonData.YZConfig.payStoreNo.Trim();
                    key = APICommonData.YZConfig.remark2.Trim();
                }

                JObject jobject = new JObject();

                jobject.Add(new JProperty("mch_id", merchant_id));//商户号
                // The order is identified only by the trimmed QueryOrder value sent as
                // out_trade_no; no amount or pay type goes in the query.
                jobject.Add(new JProperty("out_trade_no", querypayMaster.QueryOrder.Trim()));
                jobject.Add(new JProperty("sub_mchid", sub_mch_id));//子商户号


                Dictionary<string, string> dict = new Dictionary<string, string>();

                // yz.trade.query uses the same common fields and signing steps as the payment
                // call.
                dict = SameParmer("yz.trade.query", jobject.ToString(Formatting.None), appId);

                string srcJson = YZPayHelper.getParamSrc(dict);//参数排序拼接

                string sign = YZPayHelper.sign(srcJson, key, "UTF-8");//数据加签

                dict.Add("sign", sign);

                string jsonstr = JsonConvert.SerializeObject(dict);
                Log.SaveLogOnlinePay(string.Format("云纵支付订单查询请求参数:{0}", jsonstr));

                string loginResult = YZPayHelper.httpPost(URL, dict);

                Log.SaveLogOnlinePay(string.Format("云纵支付订单查询返回参数:{0}", loginResult));

                JsonFile<ReturnPayMaster> jsonfile = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();

                returnPayMaster = jsonfile.GetInstanceByStr(loginResult);

                return returnPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云纵支付订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 申请退款
        /// </summary>
        /// <param name="refundApply">退款申请请求模型</param>
        /// <returns></returns>
        public static ReturnPayMaster YZrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt goes through Convert.ToDecimal before scaling, e.g. 12.345 gives
                // 1234.5, which rounds half to even to 1234, while 12.355 gives 1235.5, which
                // rounds to 1236; unparsable text throws FormatException and returns null.
                int amt = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                // This ternary makes the same choice as the explicit branches in YZpay and
                // YZquery; config is then read field by field below.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.YZPConfig : APICommonData.YZConfig;



                JObject jobject = new JObject();

                jobject.Add(new JProperty("mch_id", config.mchId.Trim()));//商户号 
                // The refund refers to the original payment through ThirdOrderID and names itself
                // through RefundOrderID, so both must be set and trimmed non-null.
                jobject.Add(new JProperty("out_trade_no", refundApply.ThirdOrderID.Trim()));//商户订单号
                jobject.Add(new JProperty("refund_amount", amt.ToString()));//退款金额
                jobject.Add(new JProperty("sub_mchid", config.payStoreNo.Trim()));//子商户号
                jobject.Add(new JProperty("refund_reason", "refund"));//退款原因
                jobject.Add(new JProperty("out_refund_no", refundApply.RefundOrderID.Trim()));//退款单号


                Dictionary<string, string> dict = new Dictionary<string, string>();

                dict = SameParmer("yz.trade.refund", jobject.ToString(Formatting.None),config.appid.Trim());

                string srcJson = YZPayHelper.getParamSrc(dict);//参数排序拼接

                // The same remark2 key as the payment is used, taken from the chosen
                // configuration.
                string sign = YZPayHelper.sign(srcJson, config.remark2.Trim(), "UTF-8");//数据加签

                dict.Add("sign", sign);

                string jsonstr = JsonConvert.SerializeObject(dict);
                Log.SaveLogOnlinePay(string.Format("云纵支付申请退款请求参数:{0}", jsonstr));

                string loginResult = YZPayHelper.httpPost(URL, dict);


                Log.SaveLogOnlinePay(string.Format("云纵支付申请退款返回参数:{0}", loginResult));

                JsonFile<ReturnPayMaster> jsonfile = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();

                returnPayMaster = jsonfile.GetInstanceByStr(loginResult);

                return returnPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云纵支付申请退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply">退款查询请求模型</param>
        /// <returns></returns>
        public static ReturnPayMaster YZrefundquery(RefundApplyMaster refundApply)
        {
            try
            {
                // A case-insensitive match of Define2 against 微信 selects WECHAT; any other value,
                // including null, selects ALIPAY.
                string pay_type = (string.Compare(refundApply.Define2, "微信", true) == 0) ? "WECHAT" : "ALIPAY";
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.YZPConfig : APICommonData.YZConfig;


                JObject jobject = new JObject();

                jobject.Add(new JProperty("mch_id", config.mchId.Trim()));//商户号 
                jobject.Add(new JProperty("out_trade_no", refundApply.ThirdOrderID.Trim()));//商户订单号或者云支付订单号－如果商户订单号与云支付订单号同时输入，则按云支付的订单号为准  
                jobject.Add(new JProperty("pay_type", pay_type));//支付方式 
                jobject.Add(new JProperty("sub_mchid", config.payStoreNo.Trim()));
                // out_refund_no must repeat the RefundOrderID sent with YZrefund so that the
                // gateway can locate that refund.
                jobject.Add(new JProperty("out_refund_no", refundApply.RefundOrderID.Trim()));


                Dictionary<string, string> dict = new Dictionary<string, string>();

                // Apart from pay_type, the refund query sends the same identifying fields as
                // YZrefund and is signed the same way.
                dict = SameParmer("yz.trade.refund.query", jobject.ToString(Formatting.None),config.appid.Trim());

                string srcJson = YZPayHelper.getParamSrc(dict);//参数排序拼接

                string sign = YZPayHelper.sign(srcJson, config.remark2.Trim(), "UTF-8");//数据加签

                dict.Add("sign", sign);
                string jsonstr = JsonConvert.SerializeObject(dict);
                Log.SaveLogOnlinePay(string.Format("云纵支付退款查询请求参数:{0}", jsonstr)); 
               
                string loginResult = YZPayHelper.httpPost(URL, dict);

                Log.SaveLogOnlinePay(string.Format("云纵支付退款查询返回参数:{0}", loginResult));

                JsonFile<ReturnPayMaster> jsonfile = new JsonFile<ReturnPayMaster>();
                ReturnPayMaster returnPayMaster = new ReturnPayMaster();

                returnPayMaster = jsonfile.GetInstanceByStr(loginResult);

                return returnPayMaster;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云纵支付退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
