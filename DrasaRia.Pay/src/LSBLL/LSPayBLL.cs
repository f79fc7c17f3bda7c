/*
 * Builds, signs and posts requests to a payment gateway for code and face payment, active-scan
 * code generation, face-payment credentials, openid lookup, order query, refund and refund query,
 * then maps each reply into a small result class. Each method picks a merchant id and key from
 * APICommonData and fills a string dictionary. It signs that dictionary with an MD5 over
 * LSHelper.getParamSrc plus "&key=", adds the sign, posts, logs, and parses the reply through
 * LSHelper.getdict and JsonFile. SginType and PostUrl are read once per process. Failures are
 * caught and logged inside each method, so callers check for null or error_msg rather than
 * exceptions.
 */
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;
using System.Web;

namespace DrasaRia.Pay.LSBLL
{
    /// <summary>
    /// 乐刷聚合码付
    /// </summary>
    public class LSPayBLL
    {
        /// <summary>
        /// The YSRSA app setting must exist: a missing key makes ToString throw in the type
        /// initializer, and then every member of this class fails. A value of "0", compared
        /// case-insensitively, sends the signed string as a UTF-8 body; any other value hands the
        /// parameter dictionary to LSHelper.FYRestSharp instead, in LSpay, LSFacepay and LSgetCode
        /// only.
        /// </summary>
        public static readonly string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();
        /// <summary>
        /// An empty or missing drasariaServiceNo falls back to the built-in gateway address. Because
        /// this is a static readonly field, a later change to LSConfig is not picked up until the
        /// process restarts.
        /// </summary>
        public static readonly string PostUrl = (APICommonData.LSConfig != null && APICommonData.LSConfig.drasariaServiceNo != "" && !string.IsNullOrEmpty(APICommonData.LSConfig.drasariaServiceNo)) ? APICommonData.LSConfig.drasariaServiceNo.Trim() : "https://paygate.leshuazf.com/cgi-bin/lepos_pay_gateway.cgi";


        /// <summary>
        /// 公共参数
        /// </summary>
        /// <param name="service">固定值</param>
        /// <param name="merchant_id">乐刷商户号</param>
        /// <returns></returns>
        public static Dictionary<String, String> SameParmer(String service, string merchant_id)
        {
            // A new dictionary is built on each call, so callers can add to it freely; they must
            // not add "service" or "merchant_id" again, because Dictionary.Add throws on a
            // duplicate key and the surrounding catch then ends the request.
            return new Dictionary<string, string>
            {
                {"service",service},
                {"merchant_id",merchant_id}
            };
        }

        #region 乐刷支付

        /// <summary>
        /// 乐刷支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static LSPayMaster LSpay(PayMaster payMaster)
        {
            string mchId = string.Empty;
            string signKey = string.Empty;
            string remark1 = string.Empty;
            try
            {
                // The flag picks the LSPConfig merchant and key instead of LSConfig; LSquery,
                // LSrefund and LSrefundQuery make the same choice, so a later query or refund must
                // carry the same flag as the payment or it goes out under the other merchant id
                // and key. A null config object throws here and the method returns null through
                // the catch.
                if (payMaster.isCustRechargeIsPBank) //使用平台是否使用乐刷
                {
                    mchId = APICommonData.LSPConfig.mchId.Trim();
                    signKey = APICommonData.LSPConfig.signKey.Trim();
                    remark1 = APICommonData.LSPConfig.remark1;
                }
                else
                {
                    mchId = APICommonData.LSConfig.mchId.Trim();
                    signKey = APICommonData.LSConfig.signKey.Trim();
                    remark1 = APICommonData.LSConfig.remark1;
                }

                // The amount goes out in fen as an integer: 19.99 becomes 1999. Convert.ToInt32
                // rounds to the nearest whole number, halves to even, rather than truncating, so a
                // third decimal place is rounded away.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100); //支付金额 单位：分
                //公共参数
                var parameters = new Dictionary<String, String>(SameParmer("upload_authcode", mchId));
                // A null PayAuthNo throws on Trim and the payment is not sent.
                parameters.Add("auth_code", payMaster.PayAuthNo.Trim());
                parameters.Add("third_order_id", payMaster.PayOrdNo);
                parameters.Add("amount", amount.ToString());
                // A GUID without hyphens gives a 32-character hex nonce, fresh for each request.
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim());
                parameters.Add("pos_no", payMaster.DeviceNo);
                parameters.Add("source_type", "syt_external_aibaosy");
                //终端信息说明(以下内容是必须项
                Dictionary<String, String> terminal_info = new Dictionary<string, string>
                {
                    {"device_type","11"},
                    {"device_id",remark1},
                    {"device_ip",payMaster.InternetIP}
                };
                // The terminal block is sent as a JSON string inside one form field, and that
                // string is what gets signed.
                parameters.Add("terminal_info", JsonConvert.SerializeObject(terminal_info));
                // Goods detail is sent only when items exist and LSConfig.isUploadItem is "1" in
                // any case. This switch is always read from LSConfig, even when the LSPConfig
                // merchant was chosen above, and a null setting compares unequal, so nothing is
                // sent.
                if (payMaster.lstPayItem != null && payMaster.lstPayItem.Count > 0 && string.Compare(APICommonData.LSConfig.isUploadItem, "1", true) == 0) //是否上送商品明细(1:上送 0:不上送)
                {
                    LSgoods lSgoods = new LSgoods();
                    List<LSgoodsDetailMaster> lstLSgoodsDetail = new List<LSgoodsDetailMaster>();
                    foreach (DrasaRia.Pay.CommBLL.PayItemMaster item in payMaster.lstPayItem)
                    {
                        LSgoodsDetailMaster itm = new LSgoodsDetailMaster();
                        itm.goods_id = item.ItemCode;
                        // The unit price is in fen: an ItemPrice of 3.50 becomes 350, with the
                        // same rounding as the order amount.
                        itm.price = Convert.ToInt32(Convert.ToDecimal(item.ItemPrice)*100);
                        // Convert.ToInt32 makes the quantity a whole number; a fractional numeric
                        // quantity is rounded rather than passed through.
                        itm.quantity = Convert.ToInt32(item.ItemQty);
                        lstLSgoodsDetail.Add(itm);
                    }
                    lSgoods.goods_detail = lstLSgoodsDetail;
                    // The list is wrapped in an object so the field carries
                    // {"goods_detail":[...]}, serialized by Newtonsoft.Json.
                    parameters.Add("goods_detail", JsonConvert.SerializeObject(lSgoods));
                }

                // The sign covers every parameter added so far, in the string getParamSrc builds,
                // followed by "&key=" and the key. "sign" is added only afterwards so it is not
                // part of its own input, and any parameter added after this point would travel
                // unsigned.
                string src = LSHelper.getParamSrc(parameters);
                string temp = string.Format("{0}&key={1}", src, signKey);
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);

                // The string is rebuilt with the sign included and becomes the request body in the
                // "0" branch.
                string result = LSHelper.getParamSrc(parameters);
                

                // Only the AES-encrypted form of the request is logged, while the reply below is
                // logged as received.
                Log.SaveLogOnlinePay(string.Format("乐刷支付接口,请求参数:{0},请求地址:{1}",DESHelper.AesEncrypt(result), PostUrl));
                
                string httpBack = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    byte[] postData = Encoding.UTF8.GetBytes(result);

                    // httpPostExtend returns a task; reading Result blocks this thread until the
                    // reply arrives, and a failure surfaces as an AggregateException that the
                    // catch still handles.
                    httpBack = LSHelper.httpPostExtend(PostUrl, postData).Result;
                }
                else
                {
                    // This path receives the dictionary, sign included, rather than the encoded
                    // string.
                    httpBack = LSHelper.FYRestSharp(PostUrl, parameters);
                }
                Log.SaveLogOnlinePay(string.Format("乐刷支付接口,返回参数:{0}",httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSPayMaster>();

                // The catch below returns null for any exception, so null does not mean the
                // gateway declined; the gateway's own outcome is read from the codes and status of
                // the returned object.
                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                // Any exception, from missing config to network or parse errors, is logged with
                // its full text and turned into null.
                Log.SaveLogOnlinePay(string.Format("乐刷被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 刷脸支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static LSPayMaster LSFacepay(PayMaster payMaster)
        {
            string mchId = string.Empty;
            string signKey = string.Empty;
            string remark1 = string.Empty;
            try
            {
                // Unlike LSpay, the merchant always comes from LSConfig whatever
                // isCustRechargeIsPBank says, and mchId and signKey are used untrimmed, so spaces
                // in the config reach the request and the signature.
                mchId = APICommonData.LSConfig.mchId;
                signKey = APICommonData.LSConfig.signKey;
                remark1 = APICommonData.LSConfig.remark1;

                int amount = Convert.ToInt32(payMaster.PayAmt * 100); //支付金额 单位：分
                //公共参数
                var parameters = new Dictionary<String, String>(SameParmer("upload_authcode", mchId));
                // The face-payment credential goes in auth_code under the same upload_authcode
                // service as a scanned code, and no goods detail is attached.
                parameters.Add("auth_code", payMaster.PayAuthNo.Trim());
                parameters.Add("third_order_id", payMaster.PayOrdNo);
                parameters.Add("amount", amount.ToString());
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim());
                parameters.Add("pos_no", payMaster.DeviceNo);
                parameters.Add("source_type", "syt_external_aibaosy");
                //终端信息说明(以下内容是必须项
                Dictionary<String, String> terminal_info = new Dictionary<string, string>
                {
                    {"device_type","11"},
                    {"device_id",remark1},
                    {"device_ip",payMaster.InternetIP}
                };
                parameters.Add("terminal_info", JsonConvert.SerializeObject(terminal_info));


                string src = LSHelper.getParamSrc(parameters);
                string temp = string.Format("{0}&key={1}", src, signKey);
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);

                string result = LSHelper.getParamSrc(parameters);


                Log.SaveLogOnlinePay(string.Format("乐刷支付接口,请求参数:{0},请求地址:{1}",  DESHelper.AesEncrypt(result), PostUrl));
                
                string httpBack = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    byte[] postData = Encoding.UTF8.GetBytes(result);
                    // This method posts with the synchronous httpPost rather than httpPostExtend.
                    httpBack = LSHelper.httpPost(PostUrl, postData);
                }
                else
                {
                    httpBack = LSHelper.FYRestSharp(PostUrl, parameters);
                }
                Log.SaveLogOnlinePay(string.Format("乐刷支付接口,返回参数:{0}", httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSPayMaster>();

                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 乐刷支付码支付(主扫)
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static LSPaycodeMaster LSgetCode(PayMaster payMaster)
        {
            // Created before the try so the catch can return it with error_msg set instead of
            // null.
            LSPaycodeMaster master = new LSPaycodeMaster();
            string mchId = string.Empty;
            string signKey = string.Empty;
            string remark1 = string.Empty;
            try
            {
                mchId = APICommonData.LSConfig.mchId.Trim();
                signKey = APICommonData.LSConfig.signKey.Trim();
                remark1 = APICommonData.LSConfig.remark1;
                int amount = Convert.ToInt32(payMaster.PayAmt * 100); //支付金额 单位：分
                //公共参数
                var parameters = new Dictionary<String, String>();
                // The empty dictionary from the line above is discarded; SameParmer's result is
                // used directly.
                parameters = (SameParmer("get_tdcode", mchId));
                // No auth_code or terminal_info is sent for this service, and unlike LSpay the
                // order number is trimmed.
                parameters.Add("jspay_flag", "2");
                parameters.Add("third_order_id", payMaster.PayOrdNo.Trim());
                parameters.Add("amount", amount.ToString());
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()); //随机长度小于32


                string src = LSHelper.getParamSrc(parameters).Trim();
                string temp = string.Format("{0}&key={1}", src, signKey);
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);

                string result = LSHelper.getParamSrc(parameters).Trim();


                Log.SaveLogOnlinePay(string.Format("乐刷主扫支付接口,请求参数:{0},请求地址:{1}",  DESHelper.AesEncrypt(result), PostUrl));
                
                // The UTF-8 bytes are built before the branch, but only the "0" branch uses them.
                byte[] postData = Encoding.UTF8.GetBytes(result);

                string httpBack = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    httpBack = LSHelper.httpPost(PostUrl, postData);
                }
                else
                {
                    httpBack = LSHelper.FYRestSharp(PostUrl, parameters);
                }
                Log.SaveLogOnlinePay(string.Format("乐刷主扫支付接口,返回参数:{0}", httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSPaycodeMaster>();
                // On success, master is replaced by the parsed reply, whose jspay_url holds the
                // redirect address.
                master = jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
                return master;
                
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷主扫支付失败,错误码:{0}", ex.ToString()));
                // On failure the caller gets an object whose only value is this error_msg, so a
                // failure here shows as error_msg rather than as null.
                master.error_msg = string.Format("乐刷支付失败,请检查网络、DNS、支付参数是否存在问题以及是否安装.net framework4.0及以上版本");
                return master;
            }
        }
        #endregion

        #region 乐刷微信获取刷脸凭证
        /// <summary>
        /// 乐刷微信获取刷脸凭证
        /// </summary>
        /// <param name="wXpayFaceMaster"></param>
        /// <returns></returns>
        public static LSAuthinfoMaster LSgetWXpayface_Authinfo(WXpayFaceMaster wXpayFaceMaster)
        {
            try
            {
                // This call goes to its own fixed address rather than PostUrl and always uses
                // httpPost, whatever SginType says.
                string url = "https://paymeans.leshuazf.com/open_api/get_wxpayface_authinfo.cgi";
                // No service or nonce_str field is sent. sub_appid and sub_mch_id come from
                // LSConfig.appid and payStoreNo, device_id takes wXpayFaceMaster.store_id, and
                // store_id takes storeCode.
                var parameters = new Dictionary<String, String>
                {
                    {"sub_appid",APICommonData.LSConfig.appid.Trim() },
                    {"sub_mch_id",APICommonData.LSConfig.payStoreNo.Trim() },
                    {"merchant_id",APICommonData.LSConfig.mchId.Trim() },
                    {"raw_data",wXpayFaceMaster.rawdata.Trim() },
                    {"store_id",wXpayFaceMaster.storeCode },
                    {"store_name",wXpayFaceMaster.store_name },
                    {"device_id",wXpayFaceMaster.store_id }
                };
                // The sign is computed over the raw_data value exactly as trimmed, before any URL
                // encoding.
                string src = LSHelper.getParamSrc(parameters).Trim();
                string temp = string.Format("{0}&key={1}", src, APICommonData.LSConfig.signKey.Trim());
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);

                // raw_data is swapped for its UTF-8 URL-encoded form after signing, so the body
                // carries the encoded value while the sign covers the plain one; Remove comes
                // first because Add throws on an existing key.
                parameters.Remove("raw_data");
                parameters.Add("raw_data", HttpUtility.UrlEncode(wXpayFaceMaster.rawdata.Trim(), Encoding.GetEncoding("UTF-8"))); //urlencode
                string result = LSHelper.getParamSrc(parameters).Trim();


                Log.SaveLogOnlinePay(string.Format("乐刷支付微信刷脸凭证信息接口,请求参数:{0},请求地址:{1}",  DESHelper.AesEncrypt(result), PostUrl));
                
                byte[] postData = Encoding.UTF8.GetBytes(result);
                string httpBack = LSHelper.httpPost(url, postData);
                // Here the reply is also logged AES-encrypted, unlike in the other methods.
                Log.SaveLogOnlinePay(string.Format("乐刷支付微信刷脸凭证信息接口,返回参数:{0}",  DESHelper.AesEncrypt(httpBack)));

                var jsonFile = new DrasaRia.Common.JsonFile<LSAuthinfoMaster>();
                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷支付微信刷脸凭证信息失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 乐刷微信付款码获取openid
        /// <summary>
        /// 乐刷微信付款码获取openid
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static LSWXOpenidMaster LSgetWXOpenId(PayMaster payMaster)
        {
            try
            {
                // Only LSConfig is used; appid comes from remark6, and auth_code is sent
                // untrimmed, unlike in the payment calls.
                var parameters = new Dictionary<String, String>
                {
                     {"service","query_openid" },
                     {"merchant_id",APICommonData.LSConfig.mchId.Trim() },
                     {"auth_code",payMaster.PayAuthNo },
                     {"appid",APICommonData.LSConfig.remark6 }
                };
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()); //随机长度小于32
                string src = LSHelper.getParamSrc(parameters).Trim();
                string temp = string.Format("{0}&key={1}", src, APICommonData.LSConfig.signKey.Trim());
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);
                string result = LSHelper.getParamSrc(parameters).Trim();

                Log.SaveLogOnlinePay(string.Format("乐刷微信付款码获取openid接口,请求参数:{0},请求地址:{1}",  DESHelper.AesEncrypt(result), PostUrl));
                byte[] postData = Encoding.UTF8.GetBytes(result);
                // Always posted with httpPost, whatever SginType says.
                string httpBack = LSHelper.httpPost(PostUrl, postData);
                Log.SaveLogOnlinePay(string.Format("乐刷微信付款码获取openid,返回参数:{0}", httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSWXOpenidMaster>();

                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷微信付款码获取openid失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 乐刷订单查询
        /// <summary>
        /// 乐刷订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static LSPayMaster LSquery(DrasaRia.Pay.CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                string mchId = string.Empty;
                string signKey = string.Empty;
                if (querypayMaster.isCustRechargeIsPBank) //使用平台是否使用乐刷
                {
                    mchId = APICommonData.LSPConfig.mchId.Trim();
                    signKey = APICommonData.LSPConfig.signKey.Trim();

                }
                else
                {
                    mchId = APICommonData.LSConfig.mchId.Trim();
                    signKey = APICommonData.LSConfig.signKey.Trim();
                }

                var parameters = new Dictionary<String, String>(SameParmer("query_status", mchId));
                // The order is looked up by the third_order_id that LSpay sent, which there is
                // payMaster.PayOrdNo.
                parameters.Add("third_order_id", querypayMaster.PayOrder);
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()); //随机长度小于32

                string src = LSHelper.getParamSrc(parameters);
                string temp = string.Format("{0}&key={1}", src, signKey);
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);

                string result = LSHelper.getParamSrc(parameters);


                Log.SaveLogOnlinePay(string.Format("乐刷查询订单接口,请求参数:{0}", DESHelper.AesEncrypt(result)));

                byte[] postData = Encoding.UTF8.GetBytes(result);
                // This query always goes through httpPostExtend and blocks on Result, whatever
                // SginType says.
                string httpBack = LSHelper.httpPostExtend(PostUrl, postData).Result;
                Log.SaveLogOnlinePay(string.Format("乐刷查询订单接口,返回参数:{0}", httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSPayMaster>();

                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷查询订单失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

        #region 乐刷退款
        /// <summary>
        /// 乐刷退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static LSPayMaster LSrefund(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<String, String> parameters = new Dictionary<String, String>();
                // Platform recharge orders are refunded with the LSPConfig merchant and key they
                // were paid with, as in LSpay.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.LSPConfig : APICommonData.LSConfig;
                parameters = SameParmer("unified_refund", config.mchId.Trim());
                parameters.Add("merchant_refund_id", refundApply.RefundOrderID);
                // ThirdOrderID fills leshua_order_id, the name LSPayMaster uses for the gateway's
                // order number in payment replies.
                parameters.Add("leshua_order_id", refundApply.ThirdOrderID);
                // RefundAmt goes through decimal to fen with rounding, e.g. 10.5 becomes 1050.
                int refund_amount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                parameters.Add("refund_amount", refund_amount.ToString());
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()); //随机长度小于32
                string src = LSHelper.getParamSrc(parameters).Trim();
                string temp = string.Format("{0}&key={1}", src, config.signKey.Trim());
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);
                string result = LSHelper.getParamSrc(parameters).Trim();


                Log.SaveLogOnlinePay(string.Format("乐刷退款申请接口,请求参数:{0}", DESHelper.AesEncrypt(result)));

                byte[] postData = Encoding.UTF8.GetBytes(result);

                // Refunds are always posted with httpPost, whatever SginType says.
                string httpBack = LSHelper.httpPost(PostUrl, postData);
                Log.SaveLogOnlinePay(string.Format("乐刷退款申请接口,返回参数:{0}", httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSPayMaster>();

                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷退款申请失败,错误码:{0}", ex.ToString()));
                // Null covers failures both before and after the request was sent, for example a
                // reply that getdict cannot handle, so it does not prove the refund was not made.
                return null;
            }
        }
        #endregion

        #region 乐刷退款查询
        /// <summary>
        /// 乐刷退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static LSPayMaster LSrefundQuery(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<String, String> parameters = new Dictionary<String, String>();
                // Looked up by the same merchant_refund_id and leshua_order_id that were sent with
                // the refund, under the same merchant and key.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.LSPConfig : APICommonData.LSConfig;
                parameters = SameParmer("unified_query_refund", config.mchId.Trim());
                parameters.Add("merchant_refund_id", refundApply.RefundOrderID);
                parameters.Add("leshua_order_id", refundApply.ThirdOrderID);
                parameters.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim()); //随机长度小于32

                string src = LSHelper.getParamSrc(parameters).Trim();
                string temp = string.Format("{0}&key={1}", src, config.signKey.Trim());
                string md5 = LSHelper.MD5Encrypt(temp);
                parameters.Add("sign", md5);
                string result = LSHelper.getParamSrc(parameters).Trim();

                Log.SaveLogOnlinePay(string.Format("乐刷退款查询接口,请求参数:{0}",  DESHelper.AesEncrypt(result)));

                byte[] postData = Encoding.UTF8.GetBytes(result);

                // Posted with httpPost regardless of SginType, like the refund itself.
                string httpBack = LSHelper.httpPost(PostUrl, postData);
                Log.SaveLogOnlinePay(string.Format("乐刷退款查询接口,返回参数:{0}", httpBack));

                var jsonFile = new DrasaRia.Common.JsonFile<LSPayMaster>();

                return jsonFile.GetInstanceByStr(LSHelper.getdict(httpBack));
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("乐刷退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
    }

    #region 支付返回实体

    /// <summary>
    /// 乐刷支付返回实体
    /// </summary>
    public class LSPayMaster
    {
        /// <summary>
        /// LSpay, LSFacepay, LSquery, LSrefund and LSrefundQuery all return this type, so a refund
        /// reply is read through the same fields as a payment.
        /// </summary>
        public string resp_code { get; set; }
        public string resp_msg { get; set; }
        public string result_code { get; set; }
        public string error_code { get; set; }
        public string error_msg { get; set; }
        /// <summary>
        /// 订单状态(以具体返回为准)
        /// </summary>
        public string status { get; set; }
        
        //乐刷订单号
        public string leshua_order_id { get; set; }
    }

    /// <summary>
    /// 乐刷码支付返回信息
    /// </summary>
    public class LSPaycodeMaster
    {
        public string resp_code { get; set; }
        public string resp_msg { get; set; }
        public string result_code { get; set; }
        public string error_code { get; set; }
        /// <summary>
        /// LSgetCode's catch also writes its own message here, so this field can hold either
        /// gateway text or a local failure message.
        /// </summary>
        public string error_msg { get; set; }
        /// <summary>
        /// 跳转地址
        /// </summary>
        public string jspay_url { get; set; }
        /// <summary>
        /// 乐刷订单号
        /// </summary>
        public string leshua_order_id { get; set; }
    }

    /// <summary>
    /// 微信openid
    /// </summary>
    public class LSWXOpenidMaster
    {
        /// <summary>
        /// Returned by LSgetWXOpenId; sub_openid and openid are separate properties, and a null
        /// from that method means an exception rather than a missing openid.
        /// </summary>
        public string resp_code { get; set; }
        public string result_code { get; set; }
        public string sub_openid { get; set; }
        /// <summary>
        /// 公众号openid 
        /// </summary>
        public string openid { get; set; }
    }
	#endregion
}
