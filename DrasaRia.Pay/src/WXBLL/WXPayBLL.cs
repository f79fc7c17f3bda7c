/*
 * Sends WeChat Pay merchant API requests for barcode payment, order query, refund, refund query
 * and auth-code-to-openid lookup, and turns each XML reply into a typed result object. Every
 * method follows one pattern: put fields into WXPayData's per-thread static store, sign them with
 * MD5, serialise to XML, clear the store, post, then parse the reply and go through JSON into the
 * result type with JsonFile. Because that store is shared per thread, the order set, sign,
 * serialise, clear must hold within each call. Several methods choose between the WXConfig and
 * WXPConfig accounts by the request's isCustRechargeIsPBank flag. Any exception is logged and
 * turned into a null return, and getItemJson builds the optional goods detail for WXMicropayExend.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.FYBLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.WXBLL
{
    /// <summary>
    /// Has no fields of its own; all request state lives in WXPayData's static store, so each
    /// method does its whole build, send and parse in one synchronous pass on the calling thread.
    /// </summary>
    public class WXPayBLL
    {
        /// <summary>
        /// 微信扫条码支付(被扫)
        /// </summary>
        public static ReturnWXPayMaster WXMicropay(string ordNo, string Amt, string PayCode)
        {
            // Declared outside the try block so that the catch block can put the URL into its
            // error log.
            string URL = "https://api.mch.weixin.qq.com/pay/micropay";
            try
            {
                // Passed unchanged to WXPayHelper.Post; the two refund calls below pass 50
                // instead.
                int timeout = 20;
                WXPayData APIData = new WXPayData();
                APIData.SetValue("body", "商品");
                APIData.SetValue("out_trade_no", ordNo);
                // Amt goes out exactly as given, so the caller must already supply the total in
                // the smallest currency unit as integer text, for example "1234" for 12.34.
                APIData.SetValue("total_fee", Amt);

                // The barcode read from the customer's payment screen.
                APIData.SetValue("auth_code", PayCode);          //条码

                //公共参数
                APIData.SetValue("appid", APICommonData.WXConfig.appid.Trim());
                APIData.SetValue("mch_id", APICommonData.WXConfig.mchId.Trim());
                APIData.SetValue("sub_mch_id", APICommonData.WXConfig.payStoreNo.Trim());
                // A new GUID without hyphens gives a 32-character hex nonce on each call.
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                // MakeSign takes no field list, so it signs the values already collected in this
                // thread's WXPayData store. Every field must be set before this line; a field added
                // after it would go out unsigned.
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", APICommonData.WXConfig.signKey.Trim()).Trim());
                // ToXml and m_values are static and kept per thread, so the requests built on one
                // thread share one store, whichever instance called SetValue.
                string requestXml = WXPayData.ToXml();
                // Clear the store right after serialising. Otherwise these fields would leak into
                // the next request built on this thread.
                WXPayData.m_values.Clear();
                DateTime beginTime = DateTime.Now;
                // The false argument posts without the client certificate; only WXOrderRefund
                // passes true.
                string responseXml = WXPayHelper.Post(requestXml, URL, false, timeout);
                //调用日志
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口,请求URL:{0},返回参数:{1}", URL, responseXml));
                // The clock is read after the first log write, so resTime also covers the time
                // that write took.
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;
                // The XML reply is parsed into a dictionary of its own, then turned into JSON so it
                // can be bound to ReturnWXPayMaster.
                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                // Cleared again after the reply has been parsed, so the next call on this thread
                // starts from an empty store.
                WXPayData.m_values.Clear();
                //转换对象   
                JsonFile<ReturnWXPayMaster> obj = new JsonFile<ReturnWXPayMaster>();
                ReturnWXPayMaster wxObj = new ReturnWXPayMaster();
                wxObj = obj.GetInstanceByStr(retString);
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, retString));
                // No return_code or result_code is checked here; the caller has to read them on
                // the returned object to tell success from a business error.
                return wxObj;
            }
            catch (Exception ex)
            {
                // Any exception, whether from the network, parsing or a null config value, ends up
                // here, and the caller only sees null.
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 微信扫条码支付(被扫)
        /// </summary>
        public static ReturnWXPayMaster WXScanpay(string ordNo, string Amt, string PayCode)
        {
            // Builds the same fields in the same order as WXMicropay; only the target URL differs.
            string URL = "https://api.mch.weixin.qq.com/v3/pay/transactions/native";
            try
            {
                int timeout = 20;
                WXPayData APIData = new WXPayData();
                APIData.SetValue("body", "商品");
                APIData.SetValue("out_trade_no", ordNo);
                APIData.SetValue("total_fee", Amt);

                APIData.SetValue("auth_code", PayCode);          //条码

                //公共参数
                APIData.SetValue("appid", APICommonData.WXConfig.appid.Trim());
                APIData.SetValue("mch_id", APICommonData.WXConfig.mchId.Trim());
                APIData.SetValue("sub_mch_id", APICommonData.WXConfig.payStoreNo.Trim());
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", APICommonData.WXConfig.signKey.Trim()).Trim());
                string requestXml = WXPayData.ToXml();
                // Clears the store before posting, as in WXMicropay.
                WXPayData.m_values.Clear();
                DateTime beginTime = DateTime.Now;
                string responseXml = WXPayHelper.Post(requestXml, URL, false, timeout);
                //调用日志
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口,请求URL:{0},返回参数:{1}", URL, responseXml));
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;
                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                WXPayData.m_values.Clear();
                //转换对象   
                JsonFile<ReturnWXPayMaster> obj = new JsonFile<ReturnWXPayMaster>();
                ReturnWXPayMaster wxObj = new ReturnWXPayMaster();
                wxObj = obj.GetInstanceByStr(retString);
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, retString));
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                // As in WXMicropay, failures come back as null and are recorded only in the log.
                return null;
            }
        }

        /// <summary>
        ///  微信扫条码支付(被扫)
        /// </summary>
        public static ReturnWXPayMaster WXMicropayExend(PayMaster payMaster)
        {
            string URL = "https://api.mch.weixin.qq.com/pay/micropay";
            string appid = string.Empty;
            string mchId = string.Empty;
            string subMchId = string.Empty;
            // These stay empty until one of the two branches below fills them from the chosen
            // account.
            string signKey = string.Empty;

            try
            {
                // When the flag is set, the WXPConfig account supplies app, merchant, sub-merchant
                // and key; otherwise WXConfig does. The same choice must be made for a later
                // refund or query so that it goes under the same account.
                if (payMaster.isCustRechargeIsPBank)
                {
                    //抬头查找银行微信参数
                    appid = APICommonData.WXPConfig.appid.Trim();
                    mchId = APICommonData.WXPConfig.mchId.Trim();
                    subMchId = APICommonData.WXPConfig.payStoreNo.Trim();
                    signKey = APICommonData.WXPConfig.signKey.Trim();
                }
                else
                {
                    appid = APICommonData.WXConfig.appid.Trim();
                    mchId = APICommonData.WXConfig.mchId.Trim();
                    subMchId = APICommonData.WXConfig.payStoreNo.Trim();
                    signKey = APICommonData.WXConfig.signKey.Trim();
                }
                int timeout = 20;
                // PayAmt is scaled to the smallest unit and rounded by Convert.ToInt32, which
                // rounds halves to even. For example, 12.34 becomes 1234.
                int totalAmt = Convert.ToInt32(payMaster.PayAmt * 100);
                WXPayData APIData = new WXPayData();
                APIData.SetValue("body", "商品");
                // Joins store and device with an underscore, so StoreCode "S01" and DeviceNo "3"
                // give "S01_3".
                APIData.SetValue("device_info", payMaster.StoreCode + "_" + payMaster.DeviceNo);
                APIData.SetValue("out_trade_no", payMaster.PayOrdNo);
                // The same integer is later passed to getItemJson as cost_price, so the two always
                // agree.
                APIData.SetValue("total_fee", totalAmt);

                APIData.SetValue("auth_code", payMaster.PayAuthNo);          //条码
                //公共参数
                APIData.SetValue("appid", appid);
                APIData.SetValue("mch_id", mchId);
                APIData.SetValue("sub_mch_id", subMchId);
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                //添加商品信息
                if ((payMaster.lstPayItem != null && payMaster.lstPayItem.Count >= 1) && string.Compare(APICommonData.WXConfig.isUploadItem, "1", true) == 0)
                {
                    // An exception inside getItemJson, for example from a bad price conversion,
                    // reaches this method's catch block and the payment returns null.
                    APIData.SetValue("detail", getItemJson(payMaster.lstPayItem, totalAmt));
                }
                // Set before the sign so that version is part of the signed fields.
                APIData.SetValue("version", "1.0");
                // Signs with the key of the account chosen above, not always WXConfig's key.
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", signKey).Trim());
                string requestXml = WXPayData.ToXml();
                WXPayData.m_values.Clear();
                DateTime beginTime = DateTime.Now;
                string responseXml = WXPayHelper.Post(requestXml, URL, false, timeout);


                //调用日志
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口,请求URL:{0},请求参数:{1}", URL, DESHelper.AesEncrypt(requestXml)));
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;

                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                WXPayData.m_values.Clear();
                //转换对象   
                JsonFile<ReturnWXPayMaster> obj = new JsonFile<ReturnWXPayMaster>();
                ReturnWXPayMaster wxObj = new ReturnWXPayMaster();
                wxObj = obj.GetInstanceByStr(retString);


                // The parsed response is logged only after conversion, so if conversion throws,
                // only the error log entry exists.
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, retString));
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                // Callers see null for any failure, the same as an unreachable service.
                return null;
            }
        }

        /// <summary>
        /// 查询交易订单
        /// </summary>
        /// <param name="ordNo"></param>
        public static ReturnWXPayMaster WXOrderQuery(string ordNo)
        {
            // Always queries under the WXConfig account; WXOrderQueryExend is the variant that can
            // use WXPConfig.
            string URL = "https://api.mch.weixin.qq.com/pay/orderquery";
            try
            {
                WXPayData APIData = new WXPayData();
                APIData.SetValue("out_trade_no", ordNo);

                APIData.SetValue("appid", APICommonData.WXConfig.appid.Trim());
                APIData.SetValue("mch_id", APICommonData.WXConfig.mchId.Trim());
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                APIData.SetValue("sub_mch_id", APICommonData.WXConfig.payStoreNo.Trim());
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", APICommonData.WXConfig.signKey.Trim()).Trim());
                // Unlike the payment calls, the store is not cleared after ToXml here. It is
                // cleared only at the end, after the reply has been handled.
                string requestXml = WXPayData.ToXml();
                DateTime beginTime = DateTime.Now;
                // Uses a literal timeout of 20 and posts without the certificate.
                string responseXml = WXPayHelper.Post(requestXml, URL, false, 20);
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询订单接口成功,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, responseXml));
                // This default is replaced by the parsed reply when the signature check passes, or
                // by null when it fails.
                ReturnWXPayMaster wxObj = new ReturnWXPayMaster();
                // CheckSign takes no arguments, so it works on whatever this thread's store holds
                // at this point.
                if (WXPayHelper.CheckSign())
                {
                    // The reply is converted only after CheckSign returns true.
                    string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                    //转换对象   
                    JsonFile<ReturnWXPayMaster> obj = new JsonFile<ReturnWXPayMaster>();
                    wxObj = obj.GetInstanceByStr(retString);
                }
                else
                {
                    Log.SaveLogOnlinePay(string.Format("调微信官方支付查询订单接口验签失败,请求URL:{0}", URL));
                    // A failed signature check returns null, the same as an exception, so callers
                    // can only tell the two apart from the log.
                    wxObj = null;
                }
                // Reached on both the success path and the failed-check path before returning.
                WXPayData.m_values.Clear();
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询订单接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 查询交易订单
        /// </summary>
        public static ReturnWXPayMaster WXOrderQueryExend(QueryPayMaster querypayMaster)
        {
            string URL = "https://api.mch.weixin.qq.com/pay/orderquery";
            string appid = string.Empty;
            string mchId = string.Empty;
            string subMchId = string.Empty;
            string signKey = string.Empty;
            try
            {
                // Picks the same account as WXMicropayExend, so a query for a WXPConfig payment is
                // signed with the WXPConfig key.
                if (querypayMaster.isCustRechargeIsPBank)
                {
                    //抬头查找银行微信参数
                    appid = APICommonData.WXPConfig.appid.Trim();
                    mchId = APICommonData.WXPConfig.mchId.Trim();
                    subMchId = APICommonData.WXPConfig.payStoreNo.Trim();
                    signKey = APICommonData.WXPConfig.signKey.Trim();
                }
                else
                {
                    appid = APICommonData.WXConfig.appid.Trim();
                    mchId = APICommonData.WXConfig.mchId.Trim();
                    subMchId = APICommonData.WXConfig.payStoreNo.Trim();
                    signKey = APICommonData.WXConfig.signKey.Trim();
                }

                WXPayData APIData = new WXPayData();
                // The order number here comes from PayOrder on the query request object.
                APIData.SetValue("out_trade_no", querypayMaster.PayOrder);

                APIData.SetValue("appid", appid);
                APIData.SetValue("mch_id", mchId);
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                APIData.SetValue("sub_mch_id", subMchId);
                // signKey is trimmed again here, although both branches above already trimmed it.
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", signKey.Trim()).Trim());
                string requestXml = WXPayData.ToXml();
                DateTime beginTime = DateTime.Now;
                string responseXml = WXPayHelper.Post(requestXml, URL, false, 20);
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询订单接口成功,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, responseXml));
                ReturnWXPayMaster wxObj = new ReturnWXPayMaster();
                // This variant makes no CheckSign call and converts the reply directly.
                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                //转换对象   
                JsonFile<ReturnWXPayMaster> obj = new JsonFile<ReturnWXPayMaster>();
                wxObj = obj.GetInstanceByStr(retString);
                // The store is cleared only here, after the reply has been converted.
                WXPayData.m_values.Clear();
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询订单接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 微信订单退款
        /// </summary>
        public static ReturnRefundWXMaster WXOrderRefund(RefundApplyMaster refundApplyMaster)
        {
            // The refund endpoint is the only one here that is posted with the client certificate.
            string URL = "https://api.mch.weixin.qq.com/secapi/pay/refund";
            try
            {
                WXPayData APIData = new WXPayData();
                // The refund goes under the account that took the payment, as in WXMicropayExend.
                var config = refundApplyMaster.isCustRechargeIsPBank ? APICommonData.WXPConfig : APICommonData.WXConfig;
                APIData.SetValue("appid", config.appid.Trim());
                APIData.SetValue("mch_id", config.mchId.Trim());
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                APIData.SetValue("sub_mch_id", config.payStoreNo.Trim());
                // Identifies the original payment by the platform's transaction id. Trim on a null
                // ThirdOrderID or RefundOrderID throws, and the catch block then returns null.
                APIData.SetValue("transaction_id", refundApplyMaster.ThirdOrderID.Trim());
                APIData.SetValue("out_refund_no", refundApplyMaster.RefundOrderID.Trim());
                // Both amounts are parsed to decimal, scaled by 100 and rounded to integers. For
                // example, OrderAmt "20.00" and RefundAmt "5.50" give total_fee "2000" and
                // refund_fee "550".
                string refundAmt = Convert.ToInt32(DataParse.GetDecimal(refundApplyMaster.RefundAmt) * 100).ToString();
                string orderAmt = Convert.ToInt32(DataParse.GetDecimal(refundApplyMaster.OrderAmt) * 100).ToString();
                APIData.SetValue("total_fee", orderAmt);
                APIData.SetValue("refund_fee", refundAmt);
                // Signed with the key of the account chosen by isCustRechargeIsPBank, so it
                // matches the account that took the payment.
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", config.signKey.Trim()).Trim());
                string requestXml = WXPayData.ToXml();
                WXPayData.m_values.Clear();
                DateTime beginTime = DateTime.Now;
                //退款应该使用加密证书
                string responseXml = WXPayHelper.Post(requestXml, URL, true, 50);
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;
                Log.SaveLogOnlinePay(string.Format("调微信官方支付退款订单接口成功,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, responseXml));
                ReturnRefundWXMaster wxObj = new ReturnRefundWXMaster();
                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                // Cleared after parsing, as in the payment methods.
                WXPayData.m_values.Clear();
                //转换对象   
                JsonFile<ReturnRefundWXMaster> obj = new JsonFile<ReturnRefundWXMaster>();
                wxObj = obj.GetInstanceByStr(retString);
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付退款订单接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 微信订单退款查询
        /// </summary>
        public static ReturnRefundWXMaster WXOrderRefundQuery(string refund_id)
        {
            // Always runs under the WXConfig account, whatever account the refund was made under.
            string URL = "https://api.mch.weixin.qq.com/pay/refundquery";
            try
            {
                WXPayData APIData = new WXPayData();
                APIData.SetValue("appid", APICommonData.WXConfig.appid.Trim());
                APIData.SetValue("mch_id", APICommonData.WXConfig.mchId.Trim());
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                APIData.SetValue("sub_mch_id", APICommonData.WXConfig.payStoreNo.Trim());
                // refund_id is trimmed, so a null value throws and the method returns null.
                APIData.SetValue("refund_id", refund_id.Trim());
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", APICommonData.WXConfig.signKey.Trim()).Trim());
                string requestXml = WXPayData.ToXml();
                WXPayData.m_values.Clear();
                DateTime beginTime = DateTime.Now;
                // Posts without the certificate, with the same timeout of 50 as the refund itself.
                string responseXml = WXPayHelper.Post(requestXml, URL, false, 50);
                int resTime = (int)(DateTime.Now - beginTime).TotalMilliseconds;
                Log.SaveLogOnlinePay(string.Format("调微信官方支付退款查询订单接口成功,请求URL:{0},接口共耗时:{1},返回参数:{2}", URL, resTime, responseXml));
                ReturnRefundWXMaster wxObj = new ReturnRefundWXMaster();
                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                WXPayData.m_values.Clear();
                //转换对象   
                JsonFile<ReturnRefundWXMaster> obj = new JsonFile<ReturnRefundWXMaster>();
                wxObj = obj.GetInstanceByStr(retString);
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付退款查询订单接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 微信通过微信的授权码查询openid
        /// </summary>
        public static ReturnWXOpenIdMaster WXgetOpenId(PayMaster payMaster)
        {
            // The auth-code lookup uses the customer's barcode to get an openid without taking a
            // payment.
            string URL = " https://api.mch.weixin.qq.com/tools/authcodetoopenid";

            try
            {
                WXPayData APIData = new WXPayData();
                //授权码查询的openid
                APIData.SetValue("auth_code", payMaster.PayAuthNo.Trim());
                //公共参数
                APIData.SetValue("appid", APICommonData.WXConfig.appid.Trim());
                // sub_appid comes from the remark6 setting of WXConfig.
                APIData.SetValue("sub_appid", APICommonData.WXConfig.remark6);
                APIData.SetValue("mch_id", APICommonData.WXConfig.mchId.Trim());
                APIData.SetValue("sub_mch_id", APICommonData.WXConfig.payStoreNo.Trim());
                APIData.SetValue("nonce_str", System.Guid.NewGuid().ToString().Replace("-", "").Trim());
                APIData.SetValue("sign", WXPayHelper.MakeSign("MD5", APICommonData.WXConfig.signKey.Trim()).Trim());

                string requestXml = WXPayData.ToXml();
                WXPayData.m_values.Clear();
                // The request XML is logged before it is sent, and this method keeps no timing.
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询openid接口,请求URL:{0},请求参数:{1}", URL, requestXml));
                string responseXml = WXPayHelper.Post(requestXml, URL, false, 20);
                // The reply goes through the same XML to JSON path as the other calls.
                string retString = JsonConvert.SerializeObject(WXPayData.FromXml(responseXml));
                WXPayData.m_values.Clear();
                //转换对象   
                JsonFile<ReturnWXOpenIdMaster> obj = new JsonFile<ReturnWXOpenIdMaster>();
                ReturnWXOpenIdMaster wxObj = new ReturnWXOpenIdMaster();
                wxObj = obj.GetInstanceByStr(retString);
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询openid接口,请求URL:{0}返回参数:{1}", URL, retString));
                // Returns the parsed object without checking its result fields.
                return wxObj;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调微信官方支付查询openid接口错误,请求URL:{0},错误信息:{1}", URL, ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 获取微信的商品json串
        /// </summary>
        /// <param name="lstItems">商品列表</param>
        /// <param name="payAmt">订单总金额</param>
        public static string getItemJson(List<PayItemMaster> lstItems, int payAmt)
        {
            // Stays empty when the list is null or empty, so callers get "" rather than null.
            string detail = string.Empty;
            if (lstItems != null && lstItems.Count >= 1)
            {
                List<FYWXItem> lstItem = new List<FYWXItem>();
                // A single wrapper holds the order-level cost and the list of goods lines.
                FYWXItemMaster item = new FYWXItemMaster();
                // cost_price is the order total passed in, not the sum of the line prices.
                item.cost_price = payAmt;
                item.receipt_id = "";
                foreach (PayItemMaster obj in lstItems)
                {
                    FYWXItem model = new FYWXItem();
                    model.goods_id = obj.ItemCode;
                    // Convert.ToInt32 rounds a fractional quantity to the nearest whole number,
                    // with halves going to even.
                    model.quantity = Convert.ToInt32(obj.ItemQty);
                    // The price is scaled to the smallest unit, so an ItemPrice of "3.99" becomes
                    // 399.
                    model.price = Convert.ToInt32(Convert.ToDecimal(obj.ItemPrice) * 100);
                    lstItem.Add(model);
                }
                item.goods_detail = lstItem;
                // The whole wrapper, cost and goods list together, is serialised into the single
                // JSON string sent as the detail field.
                detail = JsonConvert.SerializeObject(item);
            }
            return detail;
        }
    }
}
