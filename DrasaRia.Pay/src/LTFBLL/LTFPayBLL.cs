/*
 * Builds, signs and sends requests to the LTF payment gateway for cash payment, barcode payment,
 * native scan payment, order query, refund, refund query, face-pay credential, face payment, open
 * id lookup and member lookup. Each method starts from the appId/random/merchantCode set that
 * SameParmer returns and adds its own fields. It then computes a sign over the text getParamSrc
 * builds plus "&key=" and the sign key, adds that sign, and renders the final request text. The
 * request goes out through LTFPayHelper or LTFRestSharpHeleper, chosen by SginType, and
 * JsonFile<T> turns the reply string into a result object. Every method catches its own
 * exceptions, logs them, and returns null, an empty result object, or nothing.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;

namespace DrasaRia.Pay.LTFBLL
{
    /// <summary>
    /// All members are static and share the two fields below. Every request address is built from
    /// URL as it was read at type initialization, so configuration changes made after that are not
    /// seen.
    /// </summary>
    public class LTFPayBLL
    {
        /// <summary>
        /// Read once when the type initializes. A missing YSRSA setting throws here, and every
        /// member of this class then fails. The value "0" (case-insensitive) selects the raw
        /// HttpWebRequest senders, and anything else selects RestSharp.
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();
        /// <summary>
        /// Paths such as "open/pay" are appended directly, so a configured base address must end
        /// with "/". Null, empty or missing config falls back to the built-in address.
        /// </summary>
        public static string URL = APICommonData.LFTConfig != null && APICommonData.LFTConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(APICommonData.LFTConfig.drasariaServiceNo)
            ? APICommonData.LFTConfig.drasariaServiceNo.Trim() : "http://api.liantuofu.com/";
        /// <summary>
        /// 富通基础参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string appId, string merchantCode)
        {
            // Each call returns a new dictionary, so a caller can Add fields without touching
            // other requests. random is a fresh Guid with the hyphens removed (32 hex characters),
            // so two requests with identical fields still differ in their signed text.
            return new Dictionary<string, string>
                {
                    {"appId", appId },
                    {"random", Guid.NewGuid().ToString().Replace("-", "").Trim()},
                    {"merchantCode", merchantCode }
                };
        }
        /// <summary>
        /// 联富通现金支付（不需要我们这边去调用）
        /// </summary>
        /// <param name="outTradeNo">商户订单号</param>
        /// <param name="totalAmount">交易金额</param>
        /// <param name="lstGoods">上送商品明细(可以为空)</param>
        /// <returns></returns>
        public static void LTFcashPay(string outTradeNo, string totalAmount, List<LTFgoodsDetailMaster> lstGoods)
        {
            try
            {
                // Credentials come from LFTConfig only. A null config or a null field throws on
                // Trim, and the catch below logs it.
                string appId = APICommonData.LFTConfig.appid.Trim();
                string merchantCode = APICommonData.LFTConfig.mchId.Trim();
                string signKey = APICommonData.LFTConfig.signKey.Trim();
                //交易接口
                var url = $"{URL}{"open/cashPay"}";
                var parameters = new Dictionary<string, string>();
                parameters = SameParmer(appId, merchantCode);
                // outTradeNo and totalAmount are added exactly as passed in, without trimming.
                parameters.Add("outTradeNo", outTradeNo);
                parameters.Add("totalAmount", totalAmount);
                // A goods list that is null or empty is left out entirely, so it plays no part in
                // the signature.
                parameters.Add("orderSource", "18");
                if (lstGoods != null && lstGoods.Count > 0)
                {
                    // The whole goods list goes out as one JSON text value, and that JSON text is
                    // what the signature covers.
                    string goodslst = JsonConvert.SerializeObject(lstGoods);
                    parameters.Add("goodsDetail", goodslst);
                }
                // The signed text is the sorted "k=v&..." string followed by "&key=" and the sign
                // key. The sign is added only after this point, so it never covers itself. Any
                // field added after the sign is left out of the signature.
                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" + signKey, "utf-8"); 
                // The key sign must not already be in the dictionary, or Add throws and the
                // request is never sent.
                parameters.Add("sign", md5Sgin);
                // The text is rendered again after the sign is added, so the posted text carries
                // sign alongside every signed field.
                string reqStr = LTFPayHelper.getParamSrc(parameters);
                Log.SaveLogOnlinePay($"调联富通现金支付接口请求参数:{DESHelper.AesEncrypt(reqStr)}");
                // The same text as UTF-8 bytes. Non-ASCII text in the goods JSON is sent as
                // multi-byte sequences.
                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);

                string res = string.Empty;
                // The comparison ignores case, so only the exact text "0" takes the first branch.
                // Values such as "00" or " 0" go to RestSharp.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    res = LTFPayHelper.HttpPost(url, posData);
                }
                else
                {
                    // The RestSharp path receives the dictionary, sign included, rather than the
                    // rendered reqStr, so any encoding of the values happens inside that helper.
                    res=LTFRestSharpHeleper.RestSharp(url, parameters);
                }
               // The reply is only logged. Nothing is parsed or returned, so the caller gets no
               // sign of success or failure.
               Log.SaveLogOnlinePay($"调联富通现金支付接口返回参数:{res}");
            }
            catch (Exception ex)
            {
                // Every exception, from missing config to transport errors, ends here and is
                // swallowed.
                Log.SaveLogOnlinePay($"调联富通现金支付接口失败,错误信息:{ex.ToString()}");
            }
        }
        /// <summary>
        /// 联富通支付处理(条码支付)
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster LTFMicropay(PayMaster payMaster)
        {
            try
            {
                string appId = string.Empty;
                string merchantCode = string.Empty;
                string signKey = string.Empty;
                // Customer recharges use the separate LFTPConfig credentials. Every other payment
                // uses LFTConfig.
                if (payMaster.isCustRechargeIsPBank)
                {
                    // A null LFTPConfig or a null field in it throws on Trim and lands in the
                    // catch, which returns null.
                    appId = APICommonData.LFTPConfig.appid.Trim();
                    merchantCode = APICommonData.LFTPConfig.mchId.Trim();
                    signKey = APICommonData.LFTPConfig.signKey.Trim();
                }
                else
                {
                    appId = APICommonData.LFTConfig.appid.Trim();
                    merchantCode = APICommonData.LFTConfig.mchId.Trim();
                    signKey = APICommonData.LFTConfig.signKey.Trim();
                }
                //交易接口
                var url = $"{URL}open/pay";
                var parameters = SameParmer(appId, merchantCode);
                // The merchant order number is trimmed. A null PayOrdNo throws, and the method
                // returns null.
                parameters.Add("outTradeNo", payMaster.PayOrdNo.Trim());
                // The discount is sent only when payStoreAuthToken is exactly "1" (case-sensitive)
                // and the original amount exceeds the paid amount. For example, OrgPayAmt 100 and
                // PayAmt 90 send totalAmount=100 and discountAmount=10. Otherwise totalAmount is
                // just PayAmt.
                if (!string.IsNullOrEmpty(APICommonData.LFTConfig.payStoreAuthToken) && APICommonData.LFTConfig.payStoreAuthToken.Equals("1") &&
                    payMaster.OrgPayAmt > 0 && payMaster.OrgPayAmt > payMaster.PayAmt)
                {//如果不为空，上送且为1(其中1代表要上送联富通优惠部分)
                    parameters.Add("totalAmount", payMaster.OrgPayAmt.ToString());
                    parameters.Add("discountAmount", (payMaster.OrgPayAmt - payMaster.PayAmt).ToString());
                }
                else
                {
                    parameters.Add("totalAmount", payMaster.PayAmt.ToString());
                }
                parameters.Add("authCode", payMaster.PayAuthNo.Trim());
                // appVersion, appType and orderSource are fixed values sent with every barcode
                // payment and signed like any other field.
                parameters.Add("appVersion", "示例收银");
                parameters.Add("appType", "4");
                parameters.Add("orderSource", "18");
                //是否上送商品及其他明细(可以为空)
                if (payMaster.lstPayItem != null && payMaster.lstPayItem.Count > 0)
                {
                    // Item lines are sent only when there are items and isUploadItem is "1"
                    // (case-insensitive).
                    if (string.Compare(APICommonData.LFTConfig.isUploadItem, "1", true) == 0)
                    {
                        // Each item's code, name, price and quantity map one-to-one onto a goods
                        // line, and the JSON array keeps the order of lstPayItem.
                        List<LTFgoodsDetailMaster> lstGoods = new List<LTFgoodsDetailMaster>();
                        foreach (var items in payMaster.lstPayItem)
                        {
                            LTFgoodsDetailMaster lftItems = new LTFgoodsDetailMaster();
                            lftItems.goodsId = items.ItemCode;
                            lftItems.goodsName = items.ItemName;
                            lftItems.price = items.ItemPrice;
                            lftItems.quantity = items.ItemQty;
                            lstGoods.Add(lftItems);
                        }
                        // The list is serialized once into a single goodsDetail value. When there
                        // are items but isUploadItem is not "1", no goodsDetail is sent at all.
                        string goodslst = JsonConvert.SerializeObject(lstGoods);
                        parameters.Add("goodsDetail", goodslst);
                    }
                }

                // The sign covers every field added above, including goodsDetail and
                // discountAmount when they are present.
                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" + signKey, "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                // The request text passes through DESHelper.AesEncrypt before it is logged, while
                // the channel value and base address are logged as plain text.
                Log.SaveLogOnlinePay($"调联富通支付接口请求参数:{DESHelper.AesEncrypt(reqStr)},支付通道:{SginType},请求地址:{URL}");
                string res = string.Empty;
                // Here the "0" path uses httpPostExtend rather than the HttpPost used by the cash,
                // scan and face-pay methods. .Result blocks this thread, and a faulted task
                // surfaces as an AggregateException that the catch below handles.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    // Blocks on the async sender. This can retry for up to four attempts, with a 5
                    // s pause after each failure. It returns "" when every attempt fails, or null
                    // if the sender throws.
                    res = LTFPayHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(reqStr)).Result;
                }
                else
                {
                    res = LTFRestSharpHeleper.RestSharp(url, parameters);
                }

                Log.SaveLogOnlinePay($"调联富通支付接口返回参数:{res}");
                // Any exception thrown while parsing the raw reply into ReturnMaster is caught
                // below and yields null.
                return new JsonFile<ReturnMaster>().GetInstanceByStr(res);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通支付接口失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通支付（主扫）
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnLTFScanPayMaster LTFScanJsPay(PayMaster payMaster)
        {
            // Created before the try, so on any exception the caller gets this empty object rather
            // than null, unlike the other methods.
            ReturnLTFScanPayMaster res = new ReturnLTFScanPayMaster();
            try
            {
                //交易接口
                var url = $"{URL}{"open/jspay"}";
                var parameters = new Dictionary<string, string>();
                // Only LFTConfig is used. This method has no recharge-credential branch and sends
                // no discount.
                parameters = SameParmer(APICommonData.LFTConfig.appid.Trim(),
                    APICommonData.LFTConfig.mchId.Trim());
                parameters.Add("outTradeNo", payMaster.PayOrdNo.Trim());
                parameters.Add("totalAmount", payMaster.PayAmt.ToString());
                // The customer has 120 seconds to scan before the code expires.
                parameters.Add("expireSeconds", "120");
                // tradeType, notifyUrl and orderSource are fixed texts, signed like the rest.
                parameters.Add("tradeType", "NATIVE");
                parameters.Add("notifyUrl", "http://www.test.com/test/test.t");
                parameters.Add("orderSource", "18");

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" +
                    APICommonData.LFTConfig.signKey.Trim(), "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);
                Log.SaveLogOnlinePay($"调联富通主扫支付接口请求参数:{DESHelper.AesEncrypt(reqStr)},支付通道:{SginType},请求地址:{URL}");

                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);
                string result = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    result = LTFPayHelper.HttpPost(url, posData);
                }
                else
                {
                    result = LTFRestSharpHeleper.RestSharp(url, parameters);
                }
                Log.SaveLogOnlinePay($"调联富通主扫支付接口返回参数:{result}");
                JsonFile<ReturnLTFScanPayMaster> sr = new JsonFile<ReturnLTFScanPayMaster>();
                // On success res is replaced by whatever GetInstanceByStr returns, so the empty
                // default object applies only on the exception path.
                res = sr.GetInstanceByStr(result);
                return res;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通主扫支付接口失败,错误信息:{ex.ToString()}");
                return res;
            }
        }
        /// <summary>
        /// 联富通订单查询
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster LTFquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string appId = string.Empty;
                string merchantCode = string.Empty;
                string signKey = string.Empty;
                // Credentials are chosen the same way LTFMicropay chooses them, keyed by
                // isCustRechargeIsPBank.
                if (queryPayMaster.isCustRechargeIsPBank)
                {
                    appId = APICommonData.LFTPConfig.appid.Trim();
                    merchantCode = APICommonData.LFTPConfig.mchId.Trim();
                    signKey = APICommonData.LFTPConfig.signKey.Trim();
                }
                else
                {
                    appId = APICommonData.LFTConfig.appid.Trim();
                    merchantCode = APICommonData.LFTConfig.mchId.Trim();
                    signKey = APICommonData.LFTConfig.signKey.Trim();
                }
                var url = $"{URL}open/pay/query";
                // Copies the base set and adds the query keys in the initializer. outTransactionId
                // is always the empty string and is still part of the signed text.
                var parameters = new Dictionary<string, string>(SameParmer(appId, merchantCode))
                {
                    { "outTradeNo", queryPayMaster.PayOrder.Trim() }, { "outTransactionId", "" }
                };

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" + signKey, "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                Log.SaveLogOnlinePay($"调联富通订单查询接口请求参数:{DESHelper.AesEncrypt(reqStr)}");
                string result = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    // As in barcode payment, the "0" path uses the async httpPostExtend and blocks
                    // until it finishes.
                    result = LTFPayHelper.httpPostExtend(url, System.Text.Encoding.UTF8.GetBytes(reqStr)).Result;
                }
                else
                {
                    result = LTFRestSharpHeleper.RestSharp(url, parameters);
                }
                Log.SaveLogOnlinePay($"调联富通订单查询接口返回参数:{result}");
                return new JsonFile<ReturnMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通订单查询接口失败,错误信息:{ex.ToString()}");
                // Any failure, whether from config, transport or parsing, returns null.
                return null;
            }
        }
        /// <summary>
        /// 联富通退款接口
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster LTFrefund(RefundApplyMaster refundApply)
        {
            try
            {

                // Refunds always go through HttpPost. SginType is not checked here or in the
                // refund query.
                var url = $"{URL}{"open/refund"}";
                // The one chosen object supplies appId, merchantCode and the sign key, so these
                // three values cannot come from different configs.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.LFTPConfig : APICommonData.LFTConfig;
                var parameters = new Dictionary<string, string>();
                parameters = SameParmer(config.appid.Trim(), config.mchId.Trim());
                // refundNo is the caller's refund order id, trimmed. The refund query below looks
                // the refund up by the same value.
                parameters.Add("refundNo", refundApply.RefundOrderID.Trim());
                // The order is identified by the third-party transaction id. outTradeNo is sent
                // empty but is still signed.
                parameters.Add("outTradeNo", string.Empty);
                parameters.Add("outTransactionId", refundApply.ThirdOrderID.Trim());
                // RefundAmt is added as given, without trimming.
                parameters.Add("refundAmount", refundApply.RefundAmt);

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" +
                    config.signKey.Trim(), "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                Log.SaveLogOnlinePay($"调联富通退款接口请求参数:{DESHelper.AesEncrypt(reqStr)}");
                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);
                var result = LTFPayHelper.HttpPost(url, posData);
                // The reply is logged as plain text, while the request was logged encrypted.
                Log.SaveLogOnlinePay($"调联富通退款接口返回参数:{result}");

                JsonFile<ReturnMaster> sr = new JsonFile<ReturnMaster>();
                return sr.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通支付退款接口失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通退款查询接口
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster LTFrefundquery(RefundApplyMaster refundApply)
        {
            try
            {
                var url = $"{URL}{"open/refund/query"}";
                // This must pick the same config the refund call used. A refund made under
                // LFTPConfig but queried with LFTConfig would be signed with the other key.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.LFTPConfig : APICommonData.LFTConfig;
                var parameters = new Dictionary<string, string>();
                parameters = SameParmer(config.appid.Trim(), config.mchId.Trim());
                // Only refundNo identifies the refund. No order number or transaction id is sent.
                parameters.Add("refundNo", refundApply.RefundOrderID.Trim());

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" +
                    config.signKey.Trim(), "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                Log.SaveLogOnlinePay($"调联富通退款查询接口请求参数:{DESHelper.AesEncrypt(reqStr)}");
                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);
                var result = LTFPayHelper.HttpPost(url, posData);

                Log.SaveLogOnlinePay($"调联富通退款查询接口返回参数:{result}");
                JsonFile<ReturnMaster> sr = new JsonFile<ReturnMaster>();
                return sr.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通支付接口失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通微信刷脸支付凭证获取
        /// </summary>
        /// <returns></returns>
        public static ReturnLTFFaceMaster LTFWxpayfacegetAuthinfo(WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                var url = $"{URL}{"open/facePayAuth"}";
                var parameters = new Dictionary<string, string>();
                parameters = SameParmer(APICommonData.LFTConfig.appid.Trim(), APICommonData.LFTConfig.mchId.Trim());
                // order_no, store_id and rawdata come from the face-pay request, and store_id is
                // sent as deviceId. If any of them is null, Trim throws and the method returns
                // null.
                parameters.Add("outTradeNo", wXpayFaceMaster.order_no.Trim());
                parameters.Add("deviceId", wXpayFaceMaster.store_id.Trim());
                parameters.Add("rawdata", wXpayFaceMaster.rawdata.Trim());
                // rawdata is signed in its raw form.
                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" +
                    APICommonData.LFTConfig.signKey.Trim(), "utf-8");
                parameters.Add("sign", md5Sgin);
                // Replaces rawdata with the URL-encoded value only after signing, so the receiver
                // sees the decoded value that was signed. Remove must come first because
                // Dictionary.Add throws on an existing key.
                parameters.Remove("rawdata");
                parameters.Add("rawdata", HttpUtility.UrlEncode(wXpayFaceMaster.rawdata.Trim(), System.Text.Encoding.UTF8));

                // Rendered after the swap, so this text differs from the signed text only in the
                // rawdata value.
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                Log.SaveLogOnlinePay($"调联富通刷脸支付凭证获取接口请求参数:{DESHelper.AesEncrypt(reqStr)}");
                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);
                // Always HttpPost. SginType is ignored here, so the encoded rawdata is never
                // handed to RestSharp.
                var result = LTFPayHelper.HttpPost(url, posData);
                // The reply holds the face credential, so it is logged encrypted, unlike the other
                // replies.
                Log.SaveLogOnlinePay($"调联富通刷脸支付凭证获取接口返回参数:{DESHelper.AesEncrypt(result)}");

                JsonFile<ReturnLTFFaceMaster> sr = new JsonFile<ReturnLTFFaceMaster>();
                return sr.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通支付接口失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通获取OpenId
        /// </summary>
        /// <param name="payMaster">支付信息(含付款码)</param>
        /// <returns></returns>
        public static ReturnOpenIdMaster LTFgetAuthCodeToOpenId(PayMaster payMaster)
        {
            try
            {
                //交易接口
                var url = $"{URL}{"open/getOpenIdByAuthCode"}";
                var parameters = new Dictionary<string, string>();
                parameters = SameParmer(APICommonData.LFTConfig.appid.Trim(), APICommonData.LFTConfig.mchId.Trim());
                // The trimmed payment code is the only field specific to this method. The request
                // carries no order number.
                parameters.Add("authCode", payMaster.PayAuthNo.Trim());

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" +
                    APICommonData.LFTConfig.signKey.Trim(), "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                Log.SaveLogOnlinePay($"调联富通获取OpenId接口请求参数:{DESHelper.AesEncrypt(reqStr)},支付通道:{SginType},请求地址:{URL}");
                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);
                string result = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    result = LTFPayHelper.HttpPost(url, posData);
                }
                else
                {
                    result = LTFRestSharpHeleper.RestSharp(url, parameters);
                }
                Log.SaveLogOnlinePay($"调联富通获取OpenId返回参数:{result}");
                JsonFile<ReturnOpenIdMaster> sr = new JsonFile<ReturnOpenIdMaster>();
                // The reply is read as ReturnOpenIdMaster. The member lookup below reuses the same
                // type.
                return sr.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通获取OpenId接口失败,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通获取会员价格(会员凭券支付)
        /// </summary>
        /// <param name="payMaster">支付信息(含付款码)</param>
        /// <returns></returns>
        public static ReturnOpenIdMaster LTFgetAuthCodeToMember(PayMaster payMaster)
        {
            try
            {
                //交易接口
                var url = $"{URL}{"open/member/get"}";
                var parameters = new Dictionary<string, string>();
                parameters = SameParmer(APICommonData.LFTConfig.appid.Trim(), APICommonData.LFTConfig.mchId.Trim());
                // Here the payment code goes out as authPayCode, not as authCode as in the payment
                // and open id calls.
                parameters.Add("authPayCode", payMaster.PayAuthNo.Trim());
                // shopNo repeats mchId, so the merchant code appears under two keys and both are
                // signed.
                parameters.Add("shopNo", APICommonData.LFTConfig.mchId.Trim());

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" +
                 APICommonData.LFTConfig.signKey.Trim(), "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);
                Log.SaveLogOnlinePay($"调联富通获取联富通会员信息接口请求参数:{DESHelper.AesEncrypt(reqStr)},支付通道:{SginType},请求地址:{URL}");

                var posData = System.Text.Encoding.UTF8.GetBytes(reqStr);
                string result = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    result = LTFPayHelper.HttpPost(url, posData);
                }
                else
                {
                    result = LTFRestSharpHeleper.RestSharp(url, parameters);
                }
                JsonFile<ReturnOpenIdMaster> sr = new JsonFile<ReturnOpenIdMaster>();
                // Parsing failures are caught below and return null. The reply text itself is not
                // written to the log in this method.
                return sr.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通获取会员级别返回参数,错误信息:{ex.ToString()}");
                return null;
            }
        }
        /// <summary>
        /// 联富通刷脸支付
        /// </summary>
        /// <returns></returns>
        public static ReturnMaster LTFFaceMicropay(PayMaster payMaster)
        {
            try
            {
                // Face payment uses LFTConfig only. It has no recharge branch and no discount
                // handling, so totalAmount is always PayAmt.
                string appId = APICommonData.LFTConfig.appid.Trim();
                string merchantCode = APICommonData.LFTConfig.mchId.Trim();
                string signKey = APICommonData.LFTConfig.signKey.Trim();
                //交易接口
                var url = $"{URL}open/pay";
                // Uses the same endpoint and fixed fields as barcode payment, but never adds
                // goodsDetail or discountAmount.
                var parameters = new Dictionary<string, string>(SameParmer(appId, merchantCode))
                {
                    { "outTradeNo", payMaster.PayOrdNo.Trim() },
                    { "totalAmount", payMaster.PayAmt.ToString() },
                    { "authCode", payMaster.PayAuthNo.Trim() },
                    { "appVersion", "示例收银" },
                    { "appType", "4" },
                    { "orderSource", "18" }
                };

                string md5Sgin = LTFPayHelper.GetSgin(LTFPayHelper.getParamSrc(parameters) + "&key=" + signKey, "utf-8"); //秘钥
                parameters.Add("sign", md5Sgin);
                string reqStr = LTFPayHelper.getParamSrc(parameters);

                Log.SaveLogOnlinePay($"调联富通支付接口请求参数:{DESHelper.AesEncrypt(reqStr)},支付通道:{SginType},请求地址:{URL}");
                string res = string.Empty;
                // Here "0" selects HttpPost and any other value selects RestSharp, the same
                // mapping as the other methods.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    // Unlike LTFMicropay, the "0" path here uses the synchronous HttpPost.
                    res = LTFPayHelper.HttpPost(url, System.Text.Encoding.UTF8.GetBytes(reqStr));
                }
                else
                {
                    res = LTFRestSharpHeleper.RestSharp(url, parameters);
                }

                Log.SaveLogOnlinePay($"调联富通支付接口返回参数:{res}");
                return new JsonFile<ReturnMaster>().GetInstanceByStr(res);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"调联富通支付接口失败,错误信息:{ex.ToString()}");
                // As with barcode payment, any exception returns null, so callers cannot tell a
                // transport failure from a config failure by the result alone.
                return null;
            }
        }
    }
}
