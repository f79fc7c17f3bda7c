/*
 * Builds signed JSON requests for a payment gateway and posts them. Covered operations are barcode
 * payment, QR payment, order query, refund, refund query, face-pay credentials,
 * payment-code-to-openid lookup and face payment, plus an e-receipt sync to a separate host. Most
 * methods start from SameParmer's common fields and add their own trade fields. Each computes
 * key_sign as the MD5 of SBPayHelper.getParamSrc's string followed by "&access_token=" and the
 * sign key, adds it, serializes the dictionary with Json.NET and posts it as UTF-8 bytes. Every
 * request is logged AES-encrypted before sending, and Common.JsonFile parses the reply. Failures
 * are caught and logged, then reported as null, an empty object or false depending on the method.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using DrasaRia.TData;
using Newtonsoft.Json;
namespace DrasaRia.Pay.SBBLL
{
    /// <summary>
    /// 支付方式
    /// </summary>
    public class SBPayBLL
    {
        //商户号
        public static string merchant_no = "YOUR_MERCHANT_NO";
        //终端号
        public static string terminal_id = "YOUR_TERMINAL_ID";
        // 加密秘钥
        public static string access_token = "YOUR_ACCESS_TOKEN";
        /// <summary>
        /// Base address for every call here except the receipt upload. Each method appends a path
        /// such as "/pay/100/barcodepay" directly with no separator, so this value must not end in
        /// '/'.
        /// </summary>
        public static string PostURL = "https://pay.lcsw.cn/lcsw";
        /// <summary>
        /// 扫呗支付共通方式创建
        /// </summary>
        /// <param name="service_id"></param>
        /// <param name="pay_type"></param>
        /// <param name="ver"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string service_id, string pay_type, string ver, string merchant_no, string terminal_id)
        {

            // Returns a new dictionary on each call, so callers can add fields freely. The
            // merchant_no and terminal_id parameters shadow the static fields of the same names,
            // so the arguments are what get sent. Call sites pass service_id, pay_type, ver in
            // that order. For example, barcode pay passes "010","000","100", giving pay_ver=100,
            // pay_type=000, service_id=010.
            Dictionary<string, string> param = new Dictionary<string, string> { 
                {"pay_ver", ver },
                { "pay_type",pay_type},
                {"service_id",service_id },
                {"merchant_no",merchant_no },
                {"terminal_id",terminal_id },
            };
            return param;
        }

        #region 被扫支付
        /// <summary>
        /// 扫呗被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnPayMaster SBPay(CommBLL.PayMaster payMaster)
        {
            string merchant = string.Empty;
            string appid = string.Empty;
            string signkey = string.Empty;
            try
            {
                #region 扫呗代客充值 

                // Recharge on a customer's behalf flagged isCustRechargeIsPBank uses the SBPConfig
                // merchant, terminal and sign key, and everything else uses SBConfig. SBquery,
                // SBrefund and SBrefundQuery repeat the same choice, so a payment must be queried
                // or refunded with the same flag to reach the same merchant account. A null config
                // value throws on Trim and ends in the catch.
                if (payMaster.isCustRechargeIsPBank)
                {
                    merchant = API.APICommonData.SBPConfig.mchId.Trim();
                    appid = API.APICommonData.SBPConfig.appid.Trim();
                    signkey = API.APICommonData.SBPConfig.signKey.Trim();
                }
                else
                {
                    merchant = API.APICommonData.SBConfig.mchId.Trim();
                    appid = API.APICommonData.SBConfig.appid.Trim();
                    signkey = API.APICommonData.SBConfig.signKey.Trim();
                }
                #endregion
                // The amount is scaled by 100 to an integer, so PayAmt 12.34 becomes 1234.
                // Convert.ToInt32 rounds to the nearest value rather than truncating.
                int total_fee = Convert.ToInt32(payMaster.PayAmt * 100);
                string Url = string.Format("{0}{1}", PostURL, "/pay/100/barcodepay");
                // Copies the common fields into a new dictionary, and the collection initializer
                // then adds the trade fields. Add throws ArgumentException if any key repeats one
                // already present.
                Dictionary<string, string> param = new Dictionary<string, string>(SameParmer("010", "000", "100", merchant, appid)) 
                { 
                    { "terminal_trace",payMaster.PayOrdNo},
                    { "terminal_time",payMaster.Paytime.Trim()},
                    { "auth_no",payMaster.PayAuthNo},
                    { "total_fee",total_fee.ToString()}
                }; 
                // The signature is taken at this point, over only the fields present so far.
                // goods_detail, terminal_ip and custom_store_id are added below and sent, but they
                // are not part of the string hashed here. Moving a field above this line changes
                // key_sign.
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}", SBPayHelper.getParamSrc(param,false), signkey));
                //判断是否上传商品
                if (payMaster.lstPayItem != null && payMaster.lstPayItem.Count > 0 &&
                    string.Compare(API.APICommonData.SBConfig.isUploadItem, "1", true) == 0)
                {
                    // Reached only when the order has items and SBConfig.isUploadItem is "1"
                    // (case-insensitive). That flag is read from SBConfig even when the SBPConfig
                    // credentials were chosen above.
                    List<SBgoods_detailMaster> goodsList = new List<SBgoods_detailMaster>();
                    foreach (var item in payMaster.lstPayItem)
                    {
                        // DataParse.GetDecimal turns ItemPrice into a decimal. decimal.Round with
                        // its default banker's rounding then keeps two places, and the result is
                        // scaled by 100: 3.456 becomes 3.46, then 346.
                        int total = Convert.ToInt32(decimal.Round(DataParse.GetDecimal(item.ItemPrice)
                                                , 2) * 100);
                        SBgoods_detailMaster goods = new SBgoods_detailMaster();
                        goods.goods_id = item.ItemCode;
                        goods.goods_name = item.ItemName;
                        goods.price = total.ToString();
                        // Quantity is passed through as the item's own string, not scaled.
                        goods.quantity = item.ItemQty;
                        goodsList.Add(goods);
                    }
                    // The list is serialized to one JSON string and stored as a single dictionary
                    // value. In the final body goods_detail therefore appears as an escaped JSON
                    // string, not as a nested array.
                    string goods_detail = JsonConvert.SerializeObject(goodsList);
                    param.Add("goods_detail", goods_detail);
                }
                // Indexer assignment sets or replaces the key, whereas Add would throw on a
                // duplicate.
                param["terminal_ip"] = payMaster.InternetIP;
                // 选填
                if (API.APICommonData.Zstore_id.Length > 0 &&
                    string.Compare(payMaster.PayChannel, "ALIPAY", true) == 0)
                {
                    // A store id is added only for the ALIPAY or WXPAY channel (case-insensitive)
                    // with a non-empty configured id; other channels send none. A null id throws
                    // on Length and lands in the catch.
                    param.Add("custom_store_id", API.APICommonData.Zstore_id.Trim());//扫呗支付宝商户号
                }
                else if (API.APICommonData.Wstore_id.Length > 0 &&
                     string.Compare(payMaster.PayChannel, "WXPAY", true) == 0)
                {
                    param.Add("custom_store_id", API.APICommonData.Wstore_id.Trim());//扫呗微信商户号
                }
                // key_sign is written last, after every other field is in place.
                param["key_sign"] = key_sign;
                string parameterData = JsonConvert.SerializeObject(param);
                // The request body is logged only in AES-encrypted form, while the response on the
                // next log line is written as received.
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗被扫支付请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(parameterData), PostURL));
                // .Result blocks this thread until the asynchronous post finishes. A failure
                // inside the task surfaces as an AggregateException and is caught below.
                string result = SBPayHelper.httpPostExtend(Url, Encoding.UTF8.GetBytes(parameterData)).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗被扫支付返回参数:{0}", result));
                Common.JsonFile<ReturnPayMaster> jsonFun = new Common.JsonFile<ReturnPayMaster>();
                // This method does not inspect return_code or result_code; judging success from
                // them is left to the caller.
                return jsonFun.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗被扫支付失败,错误码:{0}", ex.ToString()));
                // Null means the request could not be built, sent or parsed.
                return null;
            }
        }
        #endregion

        #region 主扫支付
        /// <summary>
        /// 扫呗主扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSBScanPayMaster SBScanPay(CommBLL.PayMaster payMaster)
        {
            // Created before the try so the catch can return it. On any exception this method
            // returns this empty instance with null fields, not null as SBPay does.
            ReturnSBScanPayMaster resultMaster = new ReturnSBScanPayMaster();
            try
            {
                // Same scaling as SBPay: 0.5 becomes 50.
                int total_fee = Convert.ToInt32(payMaster.PayAmt * 100);
                string Url = string.Format("{0}{1}", PostURL, "/pay/110/qrpay");

                Dictionary<string, string> param = new Dictionary<string, string>();
                // Replaces the empty dictionary from the line above. Unlike SBPay, this method
                // always uses SBConfig and ignores isCustRechargeIsPBank; it sends service 016
                // with pay_ver 110.
                param = SameParmer("016", "000", "110", API.APICommonData.SBConfig.mchId.Trim(), API.APICommonData.SBConfig.appid.Trim());
                param.Add("terminal_trace", payMaster.PayOrdNo.Trim());
                param.Add("terminal_time", payMaster.Paytime.Trim());
                param.Add("total_fee", total_fee.ToString());
                // order_body, notify_url and attach are present in the body as empty strings.
                param.Add("order_body", string.Empty);
                param.Add("notify_url", string.Empty);
                param.Add("attach", string.Empty);
                param.Add("repeated_trace", "1"); // 选填
                param.Add("timeout_express", "120"); // 选填
                // Here every field, including the optional ones, is added before signing.
                // getParamSrc is called with true, where SBPay passes false.
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}", SBPayHelper.getParamSrc(param, true),
                    API.APICommonData.SBConfig.signKey.Trim()));
                param.Add("key_sign", key_sign);
                string parameterData = JsonConvert.SerializeObject(param);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗主扫支付请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(parameterData), PostURL));
                byte[] data = Encoding.UTF8.GetBytes(parameterData);
                // Uses the synchronous httpPost rather than the httpPostExtend(...).Result used by
                // SBPay and SBquery.
                string result = SBPayHelper.httpPost(Url, data);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗主扫支付返回参数:{0}", result));
                Common.JsonFile<ReturnSBScanPayMaster> jsonFun = new Common.JsonFile<ReturnSBScanPayMaster>();
                // Replaces the empty instance with whatever Common.JsonFile returns for the
                // response.
                resultMaster = jsonFun.GetInstanceByStr(result);
                return resultMaster;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗主扫支付失败,错误码:{0}", ex.ToString()));
                return resultMaster;
            }
        }
        #endregion 

        #region 查询订单状态
        /// <summary>
        /// 扫呗订单查询
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnPayMaster SBquery(CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                string merchant = string.Empty;
                string appid = string.Empty;
                string signkey = string.Empty;
                // Same credential choice as SBPay, so a query made with the other flag goes to the
                // other merchant account.
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    merchant = API.APICommonData.SBPConfig.mchId.Trim();
                    appid = API.APICommonData.SBPConfig.appid.Trim();
                    signkey = API.APICommonData.SBPConfig.signKey.Trim();
                }
                else
                {
                    merchant = API.APICommonData.SBConfig.mchId.Trim();
                    appid = API.APICommonData.SBConfig.appid.Trim();
                    signkey = API.APICommonData.SBConfig.signKey.Trim();
                }
                string Url = string.Format("{0}{1}", PostURL, "/pay/100/query");
                // Service 020 query. terminal_trace reuses the original PayOrder, while
                // terminal_time is the current local time as 14 digits from year to second.
                Dictionary<string, string> param = new Dictionary<string, string>(SameParmer("020", "000", "100", merchant, appid)) 
                { 
                    { "terminal_trace",querypayMaster.PayOrder}, 
                    { "terminal_time",DateTime.Now.ToString("yyyyMMddHHmmss")}, 
                    { "out_trade_no",querypayMaster.QueryOrder } 
                };
                            
                // Signed before pay_trace, pay_time and key_sign are added, so those two lookup
                // fields are not in the hashed string.
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}",
                                    SBPayHelper.getParamSrc(param,false),
                                        signkey));
                // pay_trace repeats PayOrder, which is already sent as terminal_trace. pay_time is
                // copied from the query object unchanged.
                param["pay_trace"] = querypayMaster.PayOrder;
                param["pay_time"] =  querypayMaster.PayTime;
                param["key_sign"] = key_sign;
                string parameterData = JsonConvert.SerializeObject(param);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗查询请求参数:{0}", CommBLL.DESHelper.AesEncrypt(parameterData)));
              
                // Blocks on the task as in SBPay; a failed task is caught below.
                string result = SBPayHelper.httpPostExtend(Url, Encoding.UTF8.GetBytes(parameterData)).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗查询返回参数:{0}", result));
                Common.JsonFile<ReturnPayMaster> jsonFun = new Common.JsonFile<ReturnPayMaster>();
                return jsonFun.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗支付查询订单失败,错误码:{0}", ex.ToString()));
                // Null on any failure while building, sending or parsing.
                return null;
            }
        }

        #region 退款
        /// <summary>
        /// 扫呗退款申请
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnPayMaster SBrefund(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {

                string Url = string.Format("{0}{1}", PostURL, "/pay/100/refund");
                string merchant = string.Empty;
                string appid = string.Empty;
                string signkey = string.Empty;
                 if (refundApply.isCustRechargeIsPBank)
                 {
                     merchant = API.APICommonData.SBPConfig.mchId.Trim();
                     appid = API.APICommonData.SBPConfig.appid.Trim();
                     signkey = API.APICommonData.SBPConfig.signKey.Trim();
                 }
                 else
                 {
                     merchant = API.APICommonData.SBConfig.mchId.Trim();
                     appid = API.APICommonData.SBConfig.appid.Trim();
                     signkey = API.APICommonData.SBConfig.signKey.Trim();
                 }
                 Dictionary<string, string> param = new Dictionary<string, string>();
                 // Service 030 refund. terminal_trace is the trimmed refund order id, while
                 // RefundTime is passed untrimmed.
                 param = SameParmer("030", "000", "100", merchant, appid);
                 param.Add("terminal_trace", refundApply.RefundOrderID.Trim());
                 param.Add("terminal_time", refundApply.RefundTime);
                 // RefundAmt goes through DataParse.GetDecimal before scaling, so 8.5 becomes 850.
                 // The result is already an integer string, so the Trim below leaves it unchanged.
                 string refund_fee = Convert.ToInt32(DataParse.GetDecimal( refundApply.RefundAmt) * 100).ToString();
                 param.Add("refund_fee",refund_fee.Trim());
                 // out_trade_no names the original trade by its third-party order id; this is what
                 // ties the refund to a payment.
                 param.Add("out_trade_no", refundApply.ThirdOrderID);
                // Every refund field is added before signing here, unlike SBPay and SBquery.
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}", 
                    SBPayHelper.getParamSrc(param,false),
                        signkey ));
                param.Add("key_sign", key_sign);
                string parameterData = JsonConvert.SerializeObject(param);
                byte[] data = Encoding.UTF8.GetBytes(parameterData);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗退款请求参数:{0}", CommBLL.DESHelper.AesEncrypt(parameterData)));
                string result = SBPayHelper.httpPost(Url, data);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗退款返回参数:{0}", result));
                Common.JsonFile<ReturnPayMaster> jsonFun = new Common.JsonFile<ReturnPayMaster>();
                // This instance is discarded by the next assignment, so the method returns exactly
                // what the parse yields.
                ReturnPayMaster returnMaster = new ReturnPayMaster();
                returnMaster = jsonFun.GetInstanceByStr(result);
                return returnMaster;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗支付申请退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 扫呗退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnPayMaster SBrefundQuery(CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string Url = string.Format("{0}{1}", PostURL, "/pay/100/queryrefund");
                string merchant = string.Empty;
                string appid = string.Empty;
                string signkey = string.Empty;
                 if (refundApply.isCustRechargeIsPBank)
                 {
                     merchant = API.APICommonData.SBPConfig.mchId.Trim();
                     appid = API.APICommonData.SBPConfig.appid.Trim();
                     signkey = API.APICommonData.SBPConfig.signKey.Trim();
                 }
                 else
                 {
                     merchant = API.APICommonData.SBConfig.mchId.Trim();
                     appid = API.APICommonData.SBConfig.appid.Trim();
                     signkey = API.APICommonData.SBConfig.signKey.Trim();
                 }
                Dictionary<string, string> param = new Dictionary<string, string>();
                // Service 031 refund query with the same credential choice as SBrefund.
                param = SameParmer("031", "000", "100", merchant, appid);
                // terminal_trace and terminal_time both come from the current time, each from its
                // own DateTime.Now call. The refund itself is identified only by out_refund_no,
                // the RefundOrderID that SBrefund sent as its terminal_trace.
                param.Add("terminal_trace", DateTime.Now.ToString("yyyyMMddHHmmss"));
                param.Add("terminal_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                param.Add("out_refund_no", refundApply.RefundOrderID);
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}",
                    SBPayHelper.getParamSrc(param, false),
                        signkey));
                param.Add("key_sign", key_sign);
                string parameterData = JsonConvert.SerializeObject(param);
                byte[] data = Encoding.UTF8.GetBytes(parameterData);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗退款查询请求参数:{0}", CommBLL.DESHelper.AesEncrypt(parameterData)));
                string result = SBPayHelper.httpPost(Url, data);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗退款查询返回参数:{0}", result));
                Common.JsonFile<ReturnPayMaster> jsonFun = new Common.JsonFile<ReturnPayMaster>();
                ReturnPayMaster returnMaster = new ReturnPayMaster();
                returnMaster = jsonFun.GetInstanceByStr(result);
                return returnMaster;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
        #endregion 

        #region 获取调用微信凭证
        /// <summary>
        /// 扫呗获取微信人脸支付调用凭证
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnSBWXFaceMaster SBWxpayfacegetAuthinfo(WXPayfaceBLL.WXPayfaceAPI.WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                // Built by hand rather than through SameParmer: pay_ver 120, pay_type 010, no
                // service_id, and the terminal goes under terminal_no instead of terminal_id.
                // Always uses SBConfig.
                string Url = string.Format("{0}{1}", PostURL, "/pay/110/faceinfo");
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("pay_ver","120");
                param.Add("pay_type","010");
                param.Add("merchant_no", API.APICommonData.SBConfig.mchId.Trim());
                param.Add("terminal_no", API.APICommonData.SBConfig.appid.Trim());
                // A null rawdata throws on Trim, and the method then returns null.
                param.Add("rawdata", wXpayFaceMaster.rawdata.Trim());
                param.Add("trace_no", wXpayFaceMaster.order_no);//商户生成的订单号，不能重复
                param.Add("terminal_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}",
                    SBPayHelper.getParamSrc(param, true),
                        API.APICommonData.SBConfig.signKey.Trim()));
                param.Add("key_sign", key_sign);
                string parameterData = JsonConvert.SerializeObject(param);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗获取微信人脸凭证请求参数:{0}", CommBLL.DESHelper.AesEncrypt(parameterData)));
                byte[] data = Encoding.UTF8.GetBytes(parameterData);
                string result = SBPayHelper.httpPost(Url, data);
                // Unlike the other methods, the response here is also logged AES-encrypted.
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗获取微信人脸凭证返回参数:{0}", CommBLL.DESHelper.AesEncrypt(result)));
                Common.JsonFile<ReturnSBWXFaceMaster> jsonFun = new Common.JsonFile<ReturnSBWXFaceMaster>();
                ReturnSBWXFaceMaster returnMaster = new ReturnSBWXFaceMaster();
                returnMaster = jsonFun.GetInstanceByStr(result);
                return returnMaster;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗支付获取微信人脸支付调用凭证失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
        #region 根据被扫支付码获取OPENID
        /// <summary>
        /// 扫呗根据被扫支付码获取OPENID
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnOpenIdMaster SBGetauthcodeopenid(CommBLL.PayMaster payMaster)
        {
            try
            {
                string Url = string.Format("{0}{1}", PostURL, "/pay/110/authcodetoopenid");
                Dictionary<string, string> param = new Dictionary<string, string>();
                // Also built by hand: pay_ver 110, pay_type 010, service 080, SBConfig only.
                // terminal_time is the current time, not payMaster.Paytime, and sub_appid comes
                // from SBConfig.remark6 untrimmed.
                param.Add("pay_ver", "110");
                param.Add("pay_type", "010");
                param.Add("service_id", "080");
                param.Add("merchant_no", API.APICommonData.SBConfig.mchId.Trim());
                param.Add("terminal_id", API.APICommonData.SBConfig.appid.Trim());
                param.Add("terminal_trace", payMaster.PayOrdNo.Trim());
                param.Add("terminal_time", DateTime.Now.ToString("yyyyMMddHHmmss"));
                param.Add("auth_no",payMaster.PayAuthNo.Trim());
                param.Add("sub_appid", API.APICommonData.SBConfig.remark6);
                param.Add("attach", string.Empty);
                 
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}",
                    SBPayHelper.getParamSrc(param, true),
                        API.APICommonData.SBConfig.signKey.Trim()));
                param.Add("key_sign", key_sign);
                string parameterData = JsonConvert.SerializeObject(param);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗付款码查询OPENID请求参数:{0}", CommBLL.DESHelper.AesEncrypt(parameterData)));
                byte[] data = Encoding.UTF8.GetBytes(parameterData);
                string result = SBPayHelper.httpPost(Url, data);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗付款码查询OPENID返回参数:{0}", result));
                Common.JsonFile<ReturnOpenIdMaster> jsonFun = new Common.JsonFile<ReturnOpenIdMaster>();
                ReturnOpenIdMaster returnMaster = new ReturnOpenIdMaster();
                returnMaster = jsonFun.GetInstanceByStr(result);
                return returnMaster;
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗付款码查询OPENID订单失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
         #region 人脸支付
        /// <summary>
        /// 扫呗人脸支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnPayMaster SBFacePay(CommBLL.PayMaster payMaster)
        {
            string merchant = string.Empty;
            string appid = string.Empty;
            string signkey = string.Empty;
            try
            {
                // Differs from SBPay in three ways: credentials always come from SBConfig, no
                // goods_detail is added, and the post uses the synchronous httpPost. The path,
                // service 010 and the signing order are the same.
                merchant = API.APICommonData.SBConfig.mchId.Trim();
                appid = API.APICommonData.SBConfig.appid.Trim();
                signkey = API.APICommonData.SBConfig.signKey.Trim();
                int total_fee = Convert.ToInt32(payMaster.PayAmt * 100);
                string Url = string.Format("{0}{1}", PostURL, "/pay/100/barcodepay");
                Dictionary<string, string> param = new Dictionary<string, string>(SameParmer("010", "000", "100", merchant, appid))
                { 
                    { "terminal_trace",payMaster.PayOrdNo},
                    { "terminal_time",payMaster.Paytime.Trim()},
                    { "auth_no",payMaster.PayAuthNo},
                    { "total_fee",total_fee.ToString()}
                };
                // As in SBPay, signed before terminal_ip and custom_store_id are added.
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}", SBPayHelper.getParamSrc(param,false), signkey));
                param["terminal_ip"] = payMaster.InternetIP;
                // 选填
                if (API.APICommonData.Zstore_id.Length > 0 &&
                    string.Compare(payMaster.PayChannel, "ALIPAY", true) == 0)
                {
                    param.Add("custom_store_id", API.APICommonData.Zstore_id.Trim());//扫呗支付宝商户号
                }
                else if (API.APICommonData.Wstore_id.Length > 0 &&
                     string.Compare(payMaster.PayChannel, "WXPAY", true) == 0)
                {
                    param.Add("custom_store_id", API.APICommonData.Wstore_id.Trim());//扫呗微信商户号
                }
                param["key_sign"] = key_sign;
                string parameterData = JsonConvert.SerializeObject(param);
                // The log text matches SBPay's exactly, so log lines do not show which of the two
                // methods made the call.
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗被扫支付请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(parameterData), PostURL));
                string result = SBPayHelper.httpPost(Url, Encoding.UTF8.GetBytes(parameterData));
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗被扫支付返回参数:{0}", result));
                Common.JsonFile<ReturnPayMaster> jsonFun = new Common.JsonFile<ReturnPayMaster>();
                return jsonFun.GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        
        #endregion
        /// <summary>
        /// 上传电子小票
        /// </summary>
        /// <param name="OrderID"></param>
        /// <returns></returns>
        public static bool SBUploadingReceipt(string StoreCode,string OrderID,string out_trade_no)
        {
            try
            {
                // Posts to a separate receipt host, not to PostURL.
                string Url = string.Format("{0}{1}", "https://shopping-receipt.lcsw.cn/customer", "/custompages/order/sync");
                Dictionary<string, string> param = new Dictionary<string, string>();
                param.Add("pay_ver", "100");
                param.Add("merchant_no", API.APICommonData.SBConfig.mchId.Trim());
                param.Add("terminal_id", API.APICommonData.SBConfig.appid.Trim());
                param.Add("out_trade_no", out_trade_no.Trim());
                // Of the common fields only pay_ver, merchant_no and terminal_id are sent, plus
                // business_type 1; there is no service_id or pay_type.
                param.Add("business_type", "1");

                param.Add("merchant_appid", "YOUR_MINIPROGRAM_APPID");
                // %26 is the URL encoding of '&', so once decoded the scene value reads
                // CSY&StoreCode&invoice&OrderID. StoreCode and OrderID are inserted as given.
                param.Add("merchant_path", string.Format("pages/home/index?scene=CSY%26{0}%26invoice%26{1}",StoreCode, OrderID)); 

                // All fields are in place before signing, with the flag true.
                string key_sign = SBPayHelper.MD5Encrypt(string.Format("{0}&access_token={1}",
                    SBPayHelper.getParamSrc(param, true),
                        API.APICommonData.SBConfig.signKey.Trim()));
                param.Add("key_sign", key_sign);
                string parameterData = JsonConvert.SerializeObject(param);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗电子小票上传请求参数:{0}", CommBLL.DESHelper.AesEncrypt(parameterData)));
                byte[] data = Encoding.UTF8.GetBytes(parameterData);
                string result = SBPayHelper.httpPost(Url, data);
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗电子小票上传返回参数:{0}", result));
                Common.JsonFile<ReturnPayMaster> jsonFun = new Common.JsonFile<ReturnPayMaster>();
                ReturnPayMaster returnMaster = jsonFun.GetInstanceByStr(result);
                // Success requires a parsed response whose return_code and result_code both equal
                // SBCode01 ("01"), compared case-insensitively. A null parse, any other code or an
                // exception gives false.
                if (returnMaster!=null && string.Compare(returnMaster.return_code, SBCode.SBCode01, true) == 0 && 
                    string.Compare(returnMaster.result_code, SBCode.SBCode01, true) == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("扫呗电子小票上传失败,错误描述:{0}", ex.ToString()));
                return false;
            }
        }
    }
}
