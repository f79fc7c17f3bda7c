/*
 * Wraps the payment service's HTTP API for device activation, check-in, barcode and QR payment,
 * order and refund queries, refunds, WeChat face-pay credentials and payment-code OpenID lookup.
 * Each method builds a JObject body and signs its JSON text with SQBPayHelper.getSignMD5,
 * appending a key. It then posts the same text through SQBPayHelper.httpPost with a serial number
 * and the signature, logs the exchange and turns the reply into a result object. Serials and keys
 * come from static fields or from APICommonData.SQBConfig or SQBPConfig. Failures are logged, and
 * most methods then return null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;

namespace DrasaRia.Pay.SQBBLL
{
    /// <summary>
    /// 时钱吧支付
    /// </summary>
    public class SQBPayBLL
    {

        /// <summary>
        /// activate uses these credentials: vendor_key is appended to the JSON body before hashing,
        /// and vendor_sn goes into the Authorization header with the signature.
        /// </summary>
        public static string vendor_sn = "YOUR_VENDOR_SN";
        public static string vendor_key = "YOUR_VENDOR_KEY";
        public static string code = "YOUR_ACTIVATION_CODE";

        /// <summary>
        /// Within this class only checkin reads these two fields. The payment methods declare a
        /// local terminal_sn that shadows the field, and they take their serial and key from
        /// configuration.
        /// </summary>
        public static string terminal_sn = "YOUR_TERMINAL_SN";
        public static string terminal_key = "YOUR_TERMINAL_KEY";

        //URL ： https://api.shouqianba.com 
        public static string URL = (APICommonData.SQBConfig != null && APICommonData.SQBConfig.drasariaServiceNo != "" && !string.IsNullOrEmpty(APICommonData.SQBConfig.drasariaServiceNo)) ? APICommonData.SQBConfig.drasariaServiceNo.Trim() : "https://api.shouqianba.com";//收款吧可用URL

        /// <summary>
        /// 收钱吧设备激活接口
        /// </summary>
        /// <param name="DeviceId">机器设备唯一ID</param>
        /// <param name="code">收钱吧提供的激活码</param>
        /// <returns>激活请求响应JSON对象；解析参数</returns>
        public static JObject activate(string DeviceId, string code, string appid)
        {
            try
            {
                // URL is the configured service address, trimmed, when one is set, and otherwise
                // the built-in base address; each method appends its own endpoint path to it.
                String PayUrl = string.Format("{0}/{1}", URL, "terminal/activate");
                JObject requestParams = new JObject();
                requestParams.Add(new JProperty("code", code.Trim()));
                requestParams.Add(new JProperty("device_id", DeviceId.Trim()));
                // The app_id sent is read from SQBConfig.appid, not from the appid argument. A
                // null configuration throws here and ends in the catch.
                requestParams.Add(new JProperty("app_id", APICommonData.SQBConfig.appid.Trim()));

                // The signature is the MD5 of the exact JSON text followed by the vendor key. The
                // body posted below is produced by a second ToString on the unchanged object, so
                // the text the server hashes matches.
                String sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), vendor_key.Trim()).Trim());

                // httpPost returns an empty string when the request fails. JObject.Parse throws on
                // that, so a network failure also ends in the catch and yields null.
                return JObject.Parse(SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, vendor_sn.Trim(), string.Empty));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧激活设备失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 设备签到接口
        /// </summary>
        /// <param name="DeviceId">机器设备唯一ID</param>
        /// <returns>签到请求响应JSON对象；解析参数</returns>
        public static JObject checkin(string DeviceId)
        {
            try
            {
                String PayUrl = string.Format("{0}/{1}", URL, "terminal/checkin");
                JObject requestParams = new JObject();
                // Unlike activate, these values are not trimmed, so stray whitespace in the device
                // ID becomes part of the signed body.
                requestParams.Add(new JProperty("device_id", DeviceId));
                requestParams.Add(new JProperty("terminal_sn", terminal_sn));

                // Check-in signs with terminal_key and authorizes with terminal_sn, whereas
                // activation uses the vendor pair.
                String sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), terminal_key));

                return JObject.Parse(SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, terminal_sn, string.Empty));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧设备签到失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 被扫支付：扣款
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBMaster SQBpay(PayMaster payMaster)
        {
            // This instance is returned only from the catch, carrying an error_message. A
            // successful call returns the parsed reply instead.
            ReturnSQBMaster returnSQBMaster = new ReturnSQBMaster();
            //发起支付的数据
            string appendix = string.Empty;
            string key = string.Empty;
            string terminal_sn = string.Empty;
            try
            {
                // Platform-bank recharges use the SQBPConfig credentials and all other payments
                // use SQBConfig. The same choice is repeated in SQBquery, SQBrefund and
                // SQBrefundQuery, so a payment and its later query or refund go to the same
                // terminal.
                if (payMaster.isCustRechargeIsPBank)//客户充值与平台银行相关，则取平台的银行接口标识
                {

                    appendix = APICommonData.SQBPConfig.remark3.Trim();
                    key = APICommonData.SQBPConfig.remark4.Trim();
                    // The terminal serial in the body and in the Authorization header are both
                    // remark3, and remark4 is the signing key.
                    terminal_sn = APICommonData.SQBPConfig.remark3.Trim();
                }
                else
                {
                    appendix = APICommonData.SQBConfig.remark3.Trim();
                    key = APICommonData.SQBConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBConfig.remark3.Trim();
                }

                // Yuan are converted to whole fen and rounded to the nearest integer, e.g. 12.34
                // becomes 1234. The value is sent as a string.
                int payAmt = Convert.ToInt32(payMaster.PayAmt * 100);

                String PayUrl = string.Format("{0}/{1}", URL, "upay/v2/pay");
                // The collection initializer adds the properties in this order. The order fixes
                // the JSON text, and therefore the signature, but the server hashes the same text,
                // so reordering does not break signing.
                JObject requestParams = new JObject()
                {
                    { "terminal_sn", appendix },//收钱吧参数
                    { "client_sn", payMaster.PayOrdNo },//订单号                
                    { "total_amount", payAmt.ToString() },//单位 : 分
                    { "dynamic_id", payMaster.PayAuthNo },//支付条码-支付时必填
                    { "subject", payMaster.StoreCode },//门店(一级类目):服饰箱包类;门店(二级类目):品牌男装;
                    { "operator", payMaster.DeviceNo}
                };

                //上传商品明细            
                if (payMaster.lstPayItem != null && payMaster.lstPayItem.Count > 0 && string.Compare(APICommonData.SQBConfig.isUploadItem, "1", true) == 0)
                {
                    // Goods details are sent only when the order has items and
                    // SQBConfig.isUploadItem equals "1" (case-insensitive). The comment beside
                    // each detail notes that item totals are expected to match total_amount.
                    JArray goodsDetails = new JArray();
                    foreach (PayItemMaster itemMaster in payMaster.lstPayItem)
                    {
                        //商品明细列表，需与订单交易金额total_amount相匹配
                        JObject unit = new JObject();
                        unit.Add(new JProperty("goods_id", itemMaster.ItemCode));//商品SKU code
                        unit.Add(new JProperty("goods_name", itemMaster.ItemName));//商品名称
                        // An empty price string counts as 0; a non-numeric one throws and fails
                        // the whole payment. E.g. "9.90" becomes 990 fen.
                        decimal ItemPrice = string.IsNullOrEmpty(itemMaster.ItemPrice) ? 0 : Convert.ToDecimal(itemMaster.ItemPrice);
                        unit.Add(new JProperty("price", Convert.ToInt32(ItemPrice * 100)));//商品单价 SKU价格 单位 : 分
                        decimal ItemQty = string.IsNullOrEmpty(itemMaster.ItemQty) ? 0 : Convert.ToDecimal(itemMaster.ItemQty);
                        // Quantity is parsed as a decimal and then rounded to an integer, so "2"
                        // gives 2 and an empty string gives 0.
                        unit.Add(new JProperty("quantity", Convert.ToInt32(ItemQty)));//商品购买数量 
                        unit.Add(new JProperty("promotion_type", 0));//优惠类型 收钱吧只支持0，表示非商品促销

                        goodsDetails.Add(unit);
                    }
                    //认为上传明细
                    requestParams.Add(new JProperty("goods_details", goodsDetails));
                }

                // Signing must come after goods_details is added. Any property added after this
                // line would make the signature disagree with the posted body.
                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), key));

                // The request body is logged AES-encrypted, and the client IP only appears in the
                // log. Unlike SQBScanpay, this method passes no IP to httpPost, so no
                // X-Forwarded-For header is sent.
                Log.SaveLogOnlinePay(string.Format("收钱吧被扫支付请求参数:{0},请求地址:{1},当前IP:{2}", DESHelper.AesEncrypt(requestParams.ToString()), URL, payMaster.InternetIP));

                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, terminal_sn, string.Empty);

                Log.SaveLogOnlinePay(string.Format("收钱吧被扫支付接口返回参数:{0}", retStr));
                // The raw reply is deserialized into ReturnSQBMaster. An empty reply from a failed
                // post is handed to JsonFile as is.
                return (new JsonFile<ReturnSQBMaster>().GetInstanceByStr(retStr));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧被扫支付失败,错误码:{0}", e.ToString()));
                returnSQBMaster.error_message = "收钱吧支付失败,请检查网络、DNS、支付参数是否存在问题以及是否安装.net framework4.0及以上版本";
                return returnSQBMaster;
            }
        }

        /// <summary>
        /// 主扫支付：创建预支付服务，返回qrcode
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBScanMaster SQBScanpay(PayMaster payMaster)
        {
            // Returned unfilled if anything below throws. Callers receive an empty object rather
            // than null on failure.
            ReturnSQBScanMaster returnSQBScanMaster = new ReturnSQBScanMaster();

            try
            {
                int payAmt = Convert.ToInt32(payMaster.PayAmt * 100);

                String PayUrl = string.Format("{0}/{1}", URL, "upay/v2/precreate");
                JObject requestParams = new JObject();
                // QR pre-creation always uses SQBConfig. isCustRechargeIsPBank is not consulted
                // here.
                requestParams.Add(new JProperty("terminal_sn", APICommonData.SQBConfig.remark3.Trim()));
                requestParams.Add(new JProperty("client_sn", payMaster.PayOrdNo.Trim()));
                requestParams.Add(new JProperty("total_amount", payAmt.ToString()));
                // payway is taken from PayChannel, and the service decides which wallet the
                // returned QR code targets.
                requestParams.Add(new JProperty("payway", payMaster.PayChannel.Trim()));
                requestParams.Add(new JProperty("subject", "商品购买"));
                requestParams.Add(new JProperty("operator", payMaster.DeviceNo.Trim()));

                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), APICommonData.SQBConfig.remark4.Trim()));

                Log.SaveLogOnlinePay(string.Format("收钱吧主扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(requestParams.ToString()), URL));

                // The client's InternetIP is forwarded, so httpPost adds an X-Forwarded-For header
                // when it is non-empty.
                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, APICommonData.SQBConfig.remark3.Trim(), payMaster.InternetIP);


                Log.SaveLogOnlinePay(string.Format("收钱吧主扫支付接口返回参数:{0}", retStr));

                JsonFile<ReturnSQBScanMaster> jsonFile = new JsonFile<ReturnSQBScanMaster>();

                returnSQBScanMaster = jsonFile.GetInstanceByStr(retStr);
                return returnSQBScanMaster;
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧主扫支付失败,错误码:{0}", e.ToString()));
                return returnSQBScanMaster;
            }
        }

        /// <summary>
        /// 扣款订单查询
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBMaster SQBquery(QueryPayMaster queryPayMaster)
        {

            try
            {
                //发起支付的数据
                string appendix = string.Empty;
                string key = string.Empty;
                string terminal_sn = string.Empty;
                // The flag on the query object must match the one used when paying, or the query
                // is signed with the other terminal's key.
                if (queryPayMaster.isCustRechargeIsPBank)//客户充值与平台银行相关，则取平台的银行接口标识
                {
                    appendix = APICommonData.SQBPConfig.remark3.Trim();
                    key = APICommonData.SQBPConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBPConfig.remark3.Trim();
                }
                else
                {
                    appendix = APICommonData.SQBConfig.remark3.Trim();
                    key = APICommonData.SQBConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBConfig.remark3.Trim();
                }

                String PayUrl = string.Format("{0}/{1}", URL, "upay/v2/query");
                // The order is looked up by client_sn only, which is the PayOrdNo sent as
                // client_sn by SQBpay.
                JObject requestParams = new JObject()
                {
                    { "terminal_sn", appendix},//收钱吧参数
                    { "client_sn", queryPayMaster.PayOrder }
                };

                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), key));

                Log.SaveLogOnlinePay(string.Format("收钱吧查询请求参数:{0}", DESHelper.AesEncrypt(requestParams.ToString())));

                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, terminal_sn, string.Empty);


                Log.SaveLogOnlinePay(string.Format("收钱吧查询接口返回参数:{0}", retStr));
                return (new JsonFile<ReturnSQBMaster>().GetInstanceByStr(retStr));

            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧订单查询失败,错误码:{0}", e.ToString()));
                return null;
            }


        }

        /// <summary>
        /// 扣款订单退款
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBMaster SQBrefund(RefundApplyMaster refundApply)
        {
            try
            {
                //发起支付的数据
                string appendix = string.Empty;
                string key = string.Empty;
                string terminal_sn = string.Empty;
                if (refundApply.isCustRechargeIsPBank)//客户充值与平台银行相关，则取平台的银行接口标识
                {
                    appendix = APICommonData.SQBPConfig.remark3.Trim();
                    key = APICommonData.SQBPConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBPConfig.remark3.Trim();
                }
                else
                {
                    appendix = APICommonData.SQBConfig.remark3.Trim();
                    key = APICommonData.SQBConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBConfig.remark3.Trim();
                }

                String PayUrl = string.Format("{0}/{1}", URL, "upay/v2/refund");
                JObject requestParams = new JObject();
                requestParams.Add(new JProperty("terminal_sn", appendix));
                // The refund names the order both by the service's serial (sn, from ThirdOrderID)
                // and by the local order number (client_sn). refund_request_no identifies this
                // particular refund.
                requestParams.Add(new JProperty("sn", refundApply.ThirdOrderID));
                requestParams.Add(new JProperty("client_sn", refundApply.orderID));
                requestParams.Add(new JProperty("refund_request_no", refundApply.RefundOrderID));
                // The operator is fixed here rather than taken from the refund request.
                requestParams.Add(new JProperty("operator", "cs100"));
                // RefundAmt is parsed by DataParse.GetDecimal and converted to fen, e.g. "5.5"
                // becomes 550.
                string refund_amount = Convert.ToInt32(DataParse.GetDecimal(refundApply.RefundAmt) * 100).ToString();
                requestParams.Add(new JProperty("refund_amount", refund_amount));

                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), key));

                Log.SaveLogOnlinePay(string.Format("收钱吧退款接口请求参数:{0}", DESHelper.AesEncrypt(requestParams.ToString())));

                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, terminal_sn, string.Empty);

                Log.SaveLogOnlinePay(string.Format("收钱吧退款接口返回参数:{0}", retStr));

                JsonFile<ReturnSQBMaster> jsonFile = new JsonFile<ReturnSQBMaster>();

                ReturnSQBMaster returnSQBMaster = new ReturnSQBMaster();

                return (jsonFile.GetInstanceByStr(retStr));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧退款失败,错误码:{0}", e.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 退款订单查询
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBMaster SQBrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                //发起支付的数据
                string appendix = string.Empty;
                string key = string.Empty;
                string terminal_sn = string.Empty;
                if (refundApply.isCustRechargeIsPBank)//客户充值与平台银行相关，则取平台的银行接口标识
                {
                    appendix = APICommonData.SQBPConfig.remark3.Trim();
                    key = APICommonData.SQBPConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBPConfig.remark3.Trim();
                }
                else
                {
                    appendix = APICommonData.SQBConfig.remark3.Trim();
                    key = APICommonData.SQBConfig.remark4.Trim();
                    terminal_sn = APICommonData.SQBConfig.remark3.Trim();
                }

                // Refund status is read from the same query endpoint as orders, but here the
                // request is identified by sn and refund_request_no.
                String PayUrl = string.Format("{0}/{1}", URL, "upay/v2/query");
                JObject requestParams = new JObject();
                requestParams.Add(new JProperty("terminal_sn", appendix));
                requestParams.Add(new JProperty("sn", refundApply.ThirdOrderID.Trim()));
                requestParams.Add(new JProperty("refund_request_no", refundApply.RefundOrderID.Trim()));

                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), key));

                Log.SaveLogOnlinePay(string.Format("收钱吧退款查询请求参数:{0}", DESHelper.AesEncrypt(requestParams.ToString())));

                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, terminal_sn, string.Empty);

                Log.SaveLogOnlinePay(string.Format("收钱吧退款查询接口返回参数:{0}", retStr));

                JsonFile<ReturnSQBMaster> jsonFile = new JsonFile<ReturnSQBMaster>();

                ReturnSQBMaster returnSQBMaster = new ReturnSQBMaster();

                return (jsonFile.GetInstanceByStr(retStr));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧退款查询失败,错误码:{0}", e.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 微信刷脸支付凭证接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBWXFaceMaster SQBgetWxpayfaceAuthinfo(WXPayfaceBLL.WXPayfaceAPI.WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                String PayUrl = string.Format("{0}/{1}", URL, "upay/support/getWxpayfaceAuthinfo");
                JObject requestParams = new JObject();
                requestParams.Add(new JProperty("terminal_sn", APICommonData.SQBConfig.remark3.Trim()));
                // The rawdata supplied by the face-pay device is passed through trimmed.
                requestParams.Add(new JProperty("rawdata", wXpayFaceMaster.rawdata.Trim()));

                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), APICommonData.SQBConfig.remark4.Trim()));

                Log.SaveLogOnlinePay(string.Format("收钱吧获取微信刷脸支付凭证请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(requestParams.ToString()), URL));

                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, APICommonData.SQBConfig.remark3.Trim(), string.Empty);

                // This reply is logged encrypted, unlike the other methods, which log replies in
                // plain text.
                Log.SaveLogOnlinePay(string.Format("收钱吧获取微信刷脸支付凭证返回参数:{0}", DESHelper.AesEncrypt(retStr)));

                JsonFile<ReturnSQBWXFaceMaster> jsonFile = new JsonFile<ReturnSQBWXFaceMaster>();
                ReturnSQBWXFaceMaster returnSQBWXFaceMaster = new ReturnSQBWXFaceMaster();
                returnSQBWXFaceMaster = jsonFile.GetInstanceByStr(retStr);

                return returnSQBWXFaceMaster;
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧获取微信刷脸支付凭证失败,错误码:{0}", e.ToString()));
                return null;
            }

        }

        /// <summary>
        /// 付款码查询OPENID接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSQBOpenIdMaster SQBgetOpenId(PayMaster payMaster)
        {
            try
            {
                String PayUrl = string.Format("{0}/{1}", URL, "upay/support/queryUserIdV2");
                JObject requestParams = new JObject();
                requestParams.Add(new JProperty("terminal_sn", APICommonData.SQBConfig.remark3.Trim()));
                requestParams.Add(new JProperty("dynamic_id", payMaster.PayAuthNo.Trim()));
                // sub_app_id comes from SQBConfig.remark6 and is not trimmed. A null value there
                // is added as a JSON null.
                requestParams.Add(new JProperty("sub_app_id", APICommonData.SQBConfig.remark6));

                string sign = SQBPayHelper.getSignMD5(string.Format("{0}{1}", requestParams.ToString(), APICommonData.SQBConfig.remark4.Trim()));

                Log.SaveLogOnlinePay(string.Format("收钱吧付款码查询OPENID请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(requestParams.ToString()), URL));

                string retStr = SQBPayHelper.httpPost(PayUrl, requestParams.ToString(), sign, APICommonData.SQBConfig.remark3.Trim(), string.Empty);

                Log.SaveLogOnlinePay(string.Format("收钱吧付款码查询OPENID返回参数:{0}", retStr));

                JsonFile<ReturnSQBOpenIdMaster> jsonFile = new JsonFile<ReturnSQBOpenIdMaster>();
                ReturnSQBOpenIdMaster returnSQBOpenIdMaster = new ReturnSQBOpenIdMaster();

                return (jsonFile.GetInstanceByStr(retStr));
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("收钱吧付款码查询OPENID失败,错误码:{0}", e.ToString()));
                return null;
            }



        }
    }
}
