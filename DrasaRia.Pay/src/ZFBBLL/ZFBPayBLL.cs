/*
 * Sends signed requests to the Alipay OpenAPI gateway for barcode payment, QR precreate, trade
 * query, refund and refund query. Each ZFBPayBLL method builds a business object or dictionary,
 * serializes it to JSON as biz_content, wraps it with SameParmer's common fields, and passes the
 * result to ZFBPayHelper. The helper builds a sorted string, signs it with an RSA private key,
 * posts the form and returns the raw response text, which is deserialized into a response class.
 * Requests choose between ZFBPConfig and ZFBConfig by the isCustRechargeIsPBank flag where the
 * caller supplies it. Each request method logs failures and returns null instead of throwing.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Net.Http;
using System.Net;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.ZFBBLL
{
    /// <summary>
    /// 支付宝直达支付
    /// </summary>
    public class ZFBPayBLL
    {
        #region 公共参数
        public static string appId = "YOUR_ALIPAY_APP_ID";
        public static string pid = "YOUR_ALIPAY_PID";
        /// <summary>
        /// The request methods below post to their own gateway literal with the charset in the
        /// query string, not to this field.
        /// </summary>
        public static string serverUrl = "https://openapi.alipay.com/gateway.do";
        public static string mapiUrl = "https://mapi.alipay.com/gateway.do";
        public static string monitorUrl = "http://mcloudmonitor.com/gateway.do";
        public static string charset = "utf-8";
        /// <summary>
        /// Drives two choices in ZFBPayHelper: "RSA2" signs with SHA256 and sizes the key container
        /// at 2048 bits, and any other value signs with SHA1 at 1024 bits.
        /// </summary>
        public static string sign_type = "RSA2";//RSA OR RSA2
        public static string version = "1.0";
        /// <summary>
        /// With this false, RSASignCharSet always decodes the private key from the base64 string
        /// passed in rather than taking any other path.
        /// </summary>
        public const bool keyFromFile = false;
        #endregion
        #region 通用参数
        /// <summary>
        /// 共用参数
        /// </summary>
        /// <param name="strMethod">接口名称</param>
        /// <param name="strParmerJson">字符串化业务参数</param>
        /// <param name="strAppid">商户ID</param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string strMethod, string strParmerJson, string strAppid)
        {
            // Builds the common request fields; the caller must add "sign" afterwards, because
            // getParamSrc signs every key present. The timestamp is local time in yyyy-MM-dd
            // HH:mm:ss form, and biz_content holds the already serialized JSON business
            // parameters.
            return new Dictionary<string, string>
            {
                {"biz_content", strParmerJson},
                {"method", strMethod},
                {"app_id", strAppid},
                {"format", "json"},
                {"timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")},
                {"sign_type", sign_type},
                {"charset", charset},
                {"version", version}
            };

        }
        #endregion
        #region 被扫直达

        /// <summary>
        /// 支付宝官方直达被扫接口
        /// </summary>
        /// <param name="strPayCode">支付条形码</param>
        /// <param name="Amt">交易金额(元)</param>
        /// <param name="order">支付流水号</param>
        /// <returns>第三方响应码：出参类：Returntrade_pay_response</returns>
        public static Returntrade_pay_response ZFBPay(string strPayCode, string Amt, string order)
        {
            // The charset in the URL matches the charset field used for signing and form encoding.
            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";
            try
            {
                // Always uses ZFBConfig here, unlike ZFBPayExend, which switches configs by the
                // caller's flag.
                ZFBOrderMaster zfborderMaster = new ZFBOrderMaster();
                zfborderMaster.out_trade_no = order;
                zfborderMaster.seller_id = APICommonData.ZFBConfig.mchId.Trim();
                zfborderMaster.subject = "商品";
                zfborderMaster.auth_code = strPayCode;
                zfborderMaster.scene = "bar_code";
                // Amt is passed through unchanged as a string in yuan, so the caller controls its
                // format, for example "12.50".
                zfborderMaster.total_amount = Amt;
                // Gives the trade a 40-minute time limit.
                zfborderMaster.timeout_express = "40m";
                extend_params extend_params = new extend_params();
                extend_params.sys_service_provider_id = APICommonData.ZFBConfig.sysServiceProviderId.Trim();
                zfborderMaster.extend_params = extend_params;

                // The extend_params object is nested into the JSON, so biz_content carries
                // sys_service_provider_id as an inner object.
                string ordermasterstr = JsonConvert.SerializeObject(zfborderMaster);
                string method = "alipay.trade.pay";
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, APICommonData.ZFBConfig.appid.Trim());

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, APICommonData.ZFBConfig.remark2.Trim(), ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));


                // The whole request dictionary, signature included, is AES-encrypted before
                // logging, while the response on the following log line is written as received.
                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付接口请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付接口返回参数:{0}", returnResult));

                JsonFile<Returntrade_pay_response> js = new JsonFile<Returntrade_pay_response>();
                // If DoPost failed it has already logged and returned null, and that null is
                // handed to GetInstanceByStr here.
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                // Any exception during building, signing or parsing ends up here, so callers must
                // treat a null result as failure.
                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }


        }

        /// <summary>
        /// 支付宝官方直达被扫接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns>第三方响应码：出参类：Returntrade_pay_response</returns>
        public static Returntrade_pay_response ZFBPayExend(PayMaster payMaster)
        {
            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";

            string mchId = string.Empty;
            string sysServiceProviderId = string.Empty;
            string appid = string.Empty;
            string remark2 = string.Empty;

            try
            {
                // Chooses which merchant configuration supplies the seller id, service-provider
                // id, app id and signing key; all four must come from the same configuration or
                // the signature will not match the app id.
                if (payMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.ZFBPConfig.mchId.Trim();
                    sysServiceProviderId = APICommonData.ZFBPConfig.sysServiceProviderId.Trim();
                    appid = APICommonData.ZFBPConfig.appid.Trim();
                    remark2 = APICommonData.ZFBPConfig.remark2.Trim();
                }
                else
                {
                    mchId = APICommonData.ZFBConfig.mchId.Trim();
                    sysServiceProviderId = APICommonData.ZFBConfig.sysServiceProviderId.Trim();
                    appid = APICommonData.ZFBConfig.appid.Trim();
                    remark2 = APICommonData.ZFBConfig.remark2.Trim();
                }


                ZFBOrderMaster zfborderMaster = new ZFBOrderMaster();
                zfborderMaster.out_trade_no = payMaster.PayOrdNo;
                zfborderMaster.seller_id = mchId;

                zfborderMaster.subject = "商品";
                zfborderMaster.auth_code = payMaster.PayAuthNo;
                zfborderMaster.scene = "bar_code";
                // The amount text is whatever PayAmt.ToString() produces, so its formatting
                // depends on PayAmt's type.
                zfborderMaster.total_amount = payMaster.PayAmt.ToString();
                zfborderMaster.timeout_express = "40m";
                // Joins store and device with an underscore, for example store "S01" and device
                // "D2" give "S01_D2".
                zfborderMaster.terminal_id = payMaster.StoreCode + "_" + payMaster.DeviceNo;
                extend_params extend_params = new extend_params();
                extend_params.sys_service_provider_id = sysServiceProviderId;
                zfborderMaster.extend_params = extend_params;

                string ordermasterstr = JsonConvert.SerializeObject(zfborderMaster);
                string method = "alipay.trade.pay";
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, appid);

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, remark2, ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));


                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付接口请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付接口返回参数:{0}", returnResult));

                JsonFile<Returntrade_pay_response> js = new JsonFile<Returntrade_pay_response>();
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }
        }
        #endregion
        
        #region 主扫直达
        /// <summary>
        /// 支付宝官方直达主扫接口
        /// </summary>
        /// <param name="payMaster">支付实体</param>
        /// <returns>第三方响应码：出参类：ReturnZFBScanPayMaster</returns>
        public static ReturnZFBScanPayMaster ZFBScanPay(PayMaster payMaster)
        {

            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";
            try
            {
                // A precreate request carries no auth_code or scene, since the buyer scans a code
                // returned in the response instead of presenting one.
                ZFBScanOrderMaster zfborderMaster = new ZFBScanOrderMaster();
                zfborderMaster.out_trade_no = payMaster.PayOrdNo;
                // Always takes ZFBConfig; the PayMaster flag used by ZFBPayExend is not consulted
                // here.
                zfborderMaster.seller_id = APICommonData.ZFBConfig.mchId.Trim();
                zfborderMaster.subject = "商品";
                zfborderMaster.total_amount = payMaster.PayAmt.ToString();
                extend_params extend_params = new extend_params();
                extend_params.sys_service_provider_id = APICommonData.ZFBConfig.sysServiceProviderId.Trim();
                zfborderMaster.extend_params = extend_params;

                string ordermasterstr = JsonConvert.SerializeObject(zfborderMaster);
                // Uses the precreate method, so the parsed response is a ReturnZFBScanPayMaster
                // rather than a trade-pay response.
                string method = "alipay.trade.precreate";
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, APICommonData.ZFBConfig.appid.Trim());

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, APICommonData.ZFBConfig.remark2.Trim(), ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付主扫接口请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付主扫接口返回参数:{0}", returnResult));

                JsonFile<ReturnZFBScanPayMaster> js = new JsonFile<ReturnZFBScanPayMaster>();
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付主扫接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }



        }
        #endregion

        #region 交易查询
        /// <summary>
        /// 支付宝官方直达查询接口
        /// </summary>
        /// <param name="order">支付流水号</param>
        /// <returns>第三方响应码：出参类：Returntrade_query_respones</returns>
        public static Returntrade_query_respones ZFBQuery(string order)
        {
            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";
            try
            {
                // The query is keyed only by the merchant order number that was sent as
                // out_trade_no when paying.
                ZFBOrderQueryMaster zfborderMaster = new ZFBOrderQueryMaster();
                zfborderMaster.out_trade_no = order;

                string ordermasterstr = JsonConvert.SerializeObject(zfborderMaster);
                string method = "alipay.trade.query";
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, APICommonData.ZFBConfig.appid.Trim());

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, APICommonData.ZFBConfig.remark2.Trim(), ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付查询接口请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方查询接口返回参数:{0}", returnResult));

                JsonFile<Returntrade_query_respones> js = new JsonFile<Returntrade_query_respones>();
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调支付宝官方查询接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 支付宝官方直达查询接口
        /// </summary>
        /// <param name="querypayMaster">查询信息类</param>
        /// <returns>第三方响应码：出参类：Returntrade_query_respones</returns>
        public static Returntrade_query_respones ZFBQueryExend(QueryPayMaster querypayMaster)
        {
            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";

            try
            {
                string appid = string.Empty;
                string remark2 = string.Empty;
                // Must pick the same configuration the payment used, since a trade created under
                // one app id is queried under that app id.
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    appid = APICommonData.ZFBPConfig.appid.Trim();
                    remark2 = APICommonData.ZFBPConfig.remark2.Trim();
                }
                else
                {
                    appid = APICommonData.ZFBConfig.appid.Trim();
                    remark2 = APICommonData.ZFBConfig.remark2.Trim();
                }
                ZFBOrderQueryMaster zfborderMaster = new ZFBOrderQueryMaster();
                zfborderMaster.out_trade_no = querypayMaster.PayOrder;

                string ordermasterstr = JsonConvert.SerializeObject(zfborderMaster);
                string method = "alipay.trade.query";
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, appid);

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, remark2, ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付查询接口请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方查询接口返回参数:{0}", returnResult));

                JsonFile<Returntrade_query_respones> js = new JsonFile<Returntrade_query_respones>();
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调支付宝官方查询接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }

        }
        #endregion
        #region 订单退款
        /// <summary>
        /// 支付宝官方退款接口
        /// </summary>
        /// <param name="refundApplyMaster">退款信息</param>
        /// <returns>第三方响应码：出参类：ReturnRefundMaster</returns>
        public static ReturnRefundMaster ZFBRefund(RefundApplyMaster refundApplyMaster)
        {
            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";
            try
            {
                // Identifies the trade by Alipay's own trade number (ThirdOrderID) rather than the
                // merchant order number, and tags this refund with RefundOrderID as
                // out_request_no.
                var dic = new Dictionary<string, string> {
                    {"trade_no" , refundApplyMaster.ThirdOrderID},
                    {"refund_amount" , refundApplyMaster.RefundAmt},
                    {"out_request_no", refundApplyMaster.RefundOrderID}
                };

                // A dictionary serializes to a flat JSON object with these three keys, so no
                // separate refund class is needed.
                string ordermasterstr = JsonConvert.SerializeObject(dic);

                string method = "alipay.trade.refund";
                // One conditional picks the whole configuration object, so app id and key cannot
                // come from different configs.
                var config = refundApplyMaster.isCustRechargeIsPBank ? APICommonData.ZFBPConfig : APICommonData.ZFBConfig;
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, config.appid.Trim());

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, config.remark2.Trim(), ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));

                Log.SaveLogOnlinePay(string.Format("调支付宝官方退款接口请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方退款接口返回参数:{0}", returnResult));


                JsonFile<ReturnRefundMaster> js = new JsonFile<ReturnRefundMaster>();
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调支付宝官方退款接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }
        }
        #endregion
        #region 退款查询
        /// <summary>
        /// 支付宝官方退款查询接口
        /// </summary>
        /// <param name="refundApplyMaster">退款信息</param>
        /// <returns>第三方响应码：出参类：ReturnRefundQueryMaster</returns>
        public static ReturnRefundQueryMaster ZFBRefundquery(RefundApplyMaster refundApplyMaster)
        {
            string url = "https://openapi.alipay.com/gateway.do?charset=utf-8";
            try
            {
                // The refund is looked up by the same trade_no and out_request_no pair that
                // ZFBRefund sent.
                var dic = new Dictionary<string, string> {
                    {"trade_no" , refundApplyMaster.ThirdOrderID},
                    {"out_request_no", refundApplyMaster.RefundOrderID}
                };

                string ordermasterstr = JsonConvert.SerializeObject(dic);

                // Uses the fastpay refund-query method, which returns a ReturnRefundQueryMaster.
                string method = "alipay.trade.fastpay.refund.query";
                var config = refundApplyMaster.isCustRechargeIsPBank ? APICommonData.ZFBPConfig : APICommonData.ZFBConfig;
                Dictionary<string, string> dicParams = new Dictionary<string, string>();
                dicParams = ZFBPayBLL.SameParmer(method, ordermasterstr, config.appid.Trim());

                //先获取参数
                string SignParam = ZFBPayHelper.getParamSrc(dicParams);

                //加密
                dicParams.Add("sign", ZFBPayHelper.RSASignCharSet(SignParam, config.remark2.Trim(), ZFBPayBLL.charset, ZFBPayBLL.keyFromFile, ZFBPayBLL.sign_type));

                Log.SaveLogOnlinePay(string.Format("调支付宝官方支付退款查询请求参数:{0}", CommBLL.DESHelper.AesEncrypt(JsonConvert.SerializeObject(dicParams))));

                //POST请求
                var returnResult = ZFBPayHelper.DoPost(url, dicParams, ZFBPayBLL.charset);

                Log.SaveLogOnlinePay(string.Format("调支付宝官方退款查询接口返回参数:{0}", returnResult));
                JsonFile<ReturnRefundQueryMaster> js = new JsonFile<ReturnRefundQueryMaster>();
                return js.GetInstanceByStr(returnResult);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调支付宝官方退款查询接口失败,请求URL:{0},错误信息:{1}", url, ex.ToString()));
                return null;
            }


        }
        #endregion
    }

    /// <summary>
    /// Static helpers for building the signing string, signing, decoding a PKCS#1 private key and
    /// posting form data.
    /// </summary>
    public class ZFBPayHelper
    {
        #region APIHelper
        /// <summary>
        /// 转换字典
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="param"></param>
        /// <returns></returns>
        public static Dictionary<string, string> getParam<T>(T param)
        {
            // Reads every public property by reflection and keeps only those whose ToString() is
            // non-empty, trimming both name and value; a nested object contributes its ToString()
            // text, not its fields.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (var item in param.GetType().GetProperties())
            {
                string propName = item.Name;
                object propValue = item.GetValue(param, null);
                if (propValue != null && !string.IsNullOrEmpty(propValue.ToString()))
                {
                    dic.Add(propName.Trim(), propValue.ToString().Trim());
                }
            }
            return dic;
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="paramsMap"></param>
        /// <returns></returns>
        public static String getParamSrc(Dictionary<String, String> paramsMap)
        {
            // Builds the string that is signed: keys sorted by ordinal comparison, values trimmed,
            // neither URL-encoded. For example {"method":"x","app_id":"a"} gives
            // "app_id=a&method=x"; an empty dictionary gives "".
            String[] keys = paramsMap.Keys.ToArray();
            //进行字典升序排序
            Array.Sort(keys, string.CompareOrdinal);
            StringBuilder query = new StringBuilder();
            foreach (String key in keys)
            {
                // A null value would throw here, and an empty value is kept as "key=", whereas
                // BuildQuery drops empty values from the posted body.
                String value = paramsMap[key].Trim();
                query.Append(key + "=" + value + "&");
            }
            // Trim('&') removes the trailing separator left by the loop.
            return query.ToString().Trim('&');
        }



        /// <summary>
        /// 私钥加密
        /// </summary>
        /// <param name="data">要加密的字符</param>
        /// <param name="privateKeyPem">私钥</param>
        /// <param name="charset">编码格式</param>
        /// <param name="keyFromFile"></param>
        /// <param name="signType">加密算法</param>
        /// <returns></returns>
        public static String RSASignCharSet(String data, String privateKeyPem, String charset, bool keyFromFile, String signType)
        {
            // Receives the signature bytes, which are base64-encoded into the returned "sign"
            // value.
            byte[] signatureBytes = null;
            try
            {
                RSACryptoServiceProvider rsa = null;
                if (!keyFromFile)
                {
                    // A decoding failure is logged inside DecodeRSAPrivateKey and returns null,
                    // while invalid base64 throws and reaches this method's catch.
                    rsa = DecodeRSAPrivateKey(privateKeyPem, signType);
                }
                byte[] dataBytes = null;
                // An empty charset falls back to UTF-8; otherwise the named encoding supplies the
                // bytes to sign, and it must match the charset declared in the request.
                if (String.IsNullOrEmpty(charset))
                {
                    dataBytes = Encoding.UTF8.GetBytes(data);
                }
                else
                {
                    dataBytes = Encoding.GetEncoding(charset).GetBytes(data);
                }
                if (rsa == null)
                {
                    // Logs a key-format message when decoding produced no key.
                    Log.SaveLogOnlinePay("请求支付宝官方直达通道数据信息加签失败,私钥格式错误，请检查RSA私钥配置");
                }
                // signType chooses the hash: SHA256 for "RSA2", SHA1 for anything else; it must
                // agree with the sign_type field sent in the request.
                if ("RSA2".Equals(signType))
                {
                    signatureBytes = rsa.SignData(dataBytes, "SHA256");
                }
                else
                {
                    signatureBytes = rsa.SignData(dataBytes, "SHA1");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("请求支付宝官方直达通道数据信息加签失败,错误码:" + ex.ToString());
            }
            return System.Convert.ToBase64String(signatureBytes);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="signType"></param>
        /// <returns></returns>
        static RSACryptoServiceProvider DecodeRSAPrivateKey(String strKey, String signType)
        {
            // Decodes a base64 DER PKCS#1 RSAPrivateKey by hand: a SEQUENCE header, a version
            // INTEGER, then the eight key integers in fixed order.
            byte[] MODULUS, E, D;

            // Base64 decoding happens before the try, so malformed base64 propagates to the caller
            // instead of returning null.
            var binr = new BinaryReader(new MemoryStream(Convert.FromBase64String(strKey)));
            ushort twobytes = 0;
            int elems = 0;
            try
            {
                // The two bytes are read little-endian, so 0x8130 is the bytes 30 81 (SEQUENCE
                // with one length byte to skip) and 0x8230 is 30 82 (two length bytes to skip);
                // any other start returns null.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)
                    binr.ReadByte();
                else if (twobytes == 0x8230)
                    binr.ReadInt16();
                else
                    return null;

                // 0x0102 is the bytes 02 01, an INTEGER of length one, which must hold version 0
                // on the next line.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102)
                    return null;
                if (binr.ReadByte() != 0x00)
                    return null;

                // The order modulus, public exponent, private exponent, P, Q, DP, DQ, InverseQ
                // follows the PKCS#1 structure; reading them in any other order would misassign
                // every field.
                elems = GetIntegerSize(binr);
                MODULUS = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                E = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                D = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                var P = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                var Q = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                var DP = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                var DQ = binr.ReadBytes(elems);

                elems = GetIntegerSize(binr);
                var IQ = binr.ReadBytes(elems);


                CspParameters CspParameters = new CspParameters();
                // Keeps the key container in the machine store rather than the user profile.
                CspParameters.Flags = CspProviderFlags.UseMachineKeyStore;

                // The constructor's size is replaced by the imported key, so a mismatch with
                // signType affects only the initial container.
                int rsaKeySize = 1024;
                if ("RSA2".Equals(signType))
                {
                    rsaKeySize = 2048;
                }
                RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(rsaKeySize, CspParameters);

                //Import a key blob.
                RSAParameters RSAparams = new RSAParameters()
                {
                    Modulus = MODULUS,
                    Exponent = E,
                    D = D,
                    P = P,
                    Q = Q,
                    DP = DP,
                    DQ = DQ,
                    InverseQ = IQ
                };


                // Importing the parameters replaces the generated key with the decoded one;
                // ImportParameters can throw if the byte lengths do not fit together, which the
                // catch logs before returning null.
                rSACryptoServiceProvider.ImportParameters(RSAparams);

                return rSACryptoServiceProvider;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("请求支付宝官方直达通道数据信息加签失败,步骤加签算法出错,错误码:" + ex.ToString());
                return null;
            }
            finally
            {
                // Closes the reader, and with it the memory stream, on every path, including the
                // early null returns.
                binr.Close();
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="binr"></param>
        /// <returns></returns>
        static int GetIntegerSize(BinaryReader binr)
        {
            // Reads one DER INTEGER header and returns the length of its value with leading zero
            // bytes removed, leaving the stream at the first significant byte.
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();

            // A tag other than 0x02 (INTEGER) returns 0 after the tag byte has already been
            // consumed.
            if (bt != 0x02)
                return 0;
            bt = binr.ReadByte();

            // 0x81 means the length is in the next byte, 0x82 means the next two bytes big-endian,
            // and any other byte is itself the length.
            if (bt == 0x81)
                count = binr.ReadByte();
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The array is built low byte first so BitConverter on a little-endian machine
                // yields high*256+low; for example 02 82 01 01 gives 257.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;
            }

            // Skips leading 0x00 padding; for example 02 81 81 00 C3 gives count 129, one zero is
            // dropped and 128 is returned.
            while (binr.ReadByte() == 0x00)
            {
                count -= 1;
            }
            // The loop has consumed the first non-zero byte, so stepping back one byte puts it
            // back into the value that the caller reads next.
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            return count;
        }

        /// <summary>
        /// post请求
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="parameters">参数字典</param>
        /// <param name="charset">编码格式</param>
        /// <returns></returns>
        public static String DoPost(String url, IDictionary<String, String> parameters, String charset)
        {
            try
            {
                // Forces a full garbage collection before every request.
                GC.Collect();
                HttpWebRequest req = GetWebRequest(url, "POST");
                req.ContentType = "application/x-www-form-urlencoded;charset=" + charset;

                // Only the form body built by BuildQuery is posted, with values URL-encoded in the
                // same charset declared in ContentType.
                byte[] postData = Encoding.GetEncoding(charset).GetBytes(BuildQuery(parameters, charset));
                Stream requestStream = req.GetRequestStream();
                requestStream.Write(postData, 0, postData.Length);
                requestStream.Close();

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                // The response is decoded using the charset the server reports; an empty or
                // unknown charset makes GetEncoding throw, which the catch handles.
                Encoding encoding = Encoding.GetEncoding(rsp.CharacterSet);
                return GetResponseAsString(rsp, encoding);
            }
            catch (Exception ex)
            {
                // Network errors, timeouts and non-success HTTP statuses (which GetResponse raises
                // as WebException) are logged here and turned into null.
                Log.SaveLogOnlinePay(string.Format("请求支付宝官方直达通道失败,请求URL:{0},错误码:{1}", url, ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 创建HttpWebRequest
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            // Stops the request from waiting for a 100-Continue reply before sending the body.
            req.ServicePoint.Expect100Continue = false;
            req.Method = method;
            // Disables connection reuse, so each call opens a new connection.
            req.KeepAlive = false;
            req.UserAgent = "Aop4Net";
            // Timeout is in milliseconds, so 10000 gives 10 seconds for opening the request stream
            // and getting the response.
            req.Timeout = 10000;
            return req;
        }

        /// <summary>
        /// 处理RSP返回
        /// </summary>
        /// <param name="rsp"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static String GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            StringBuilder result = new StringBuilder();
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);

                int readLength = -1;

                // Reads one character at a time until the reader returns -1 at end of stream,
                // dropping any '\0' characters so they never reach the JSON parser.
                while ((readLength = reader.Read()) > -1)
                {
                    char c = (char)readLength;
                    if (c == '\0')
                    {
                        continue;
                    }
                    result.Append(c);
                }
            }
            finally
            {
                // Closes reader, stream and response in that order even when reading throws, so
                // the connection is released on every path.
                if (reader != null)
                {
                    reader.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
                if (rsp != null)
                {
                    rsp.Close();
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// 将参数拼接未url方式的string
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static String BuildQuery(IDictionary<String, String> parameters, String charset)
        {
            // Builds the form body in the dictionary's own enumeration order, which need not match
            // the sorted order used for signing.
            StringBuilder query = new StringBuilder();
            bool hasParam = false;
            IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();
            while (dem.MoveNext())
            {
                String name = dem.Current.Key;
                String value = dem.Current.Value;
                // 忽略参数名或参数值为空的参数
                if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(value))
                {
                    if (hasParam)
                    {
                        query.Append("&");
                    }
                    query.Append(name);
                    query.Append("=");
                    // Only values are URL-encoded, in the given charset; for example {"a":"x
                    // y","b":""} yields "a=x+y", since HttpUtility.UrlEncode turns spaces into
                    // "+".
                    String Value = HttpUtility.UrlEncode(value, Encoding.GetEncoding(charset));
                    query.Append(Value);
                    hasParam = true;
                }
            }
            return query.ToString();
        }
        #endregion
    }
}
