/*
 * Builds, signs and posts JSON requests to a device-payment HTTP service, then turns each reply
 * into a typed result; the operations are device payment parameters, scanned-code payment, order
 * query, refund, refund query and openid lookup by WeChat payment code. Each operation except the
 * device-info call starts from Common(), adds its own fields, and signs them with MD5 over
 * getParamSrc of the fields followed by "&key=" and the static key. The signature is computed
 * before "sign" is added, so it never covers itself. Every request method logs the request through
 * DESHelper.AesEncrypt and logs the reply. On any exception it logs the error and returns null
 * instead of throwing.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;

namespace DrasaRia.Pay.WFTZFBLL
{
    /// <summary>
    /// The YSRSA app setting must be present when this type is first used, because calling ToString
    /// on a missing value makes the static initializer fail and the whole type unusable.
    /// </summary>
    public class WFTZFPayBLL
    {
        //签名方式 0:md5加密 1：采用RSA加密
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();
        //key为秘钥
        public static string key = "YOUR_SIGN_KEY";
        //公共post url前缀
        public static string PostUrl = "https://pay.zgjindoufu.com";
        /// <summary>
        /// 获取公共支付参数
        /// </summary>
        /// <returns></returns>
        public static ReturnWFTZFPayParmMaster WFTZFGetPaymentParnt(string strDevice_id)
        {
            // A null strDevice_id throws at Trim below and lands in the catch, so the caller gets
            // null.
            try
            {
                string postUrl = string.Format("{0}/api/devicepay/getDeviceInfo", PostUrl);
                //获取公共数据
                Dictionary<string, string> parmDic = new Dictionary<string, string>()
                {
                    { "device_id",strDevice_id}
                };
                // The signed text is built by hand rather than with getParamSrc, and the device id
                // is trimmed here while the dictionary keeps the value as passed.
                string sign = WFTZFHelper.MD5Encrypt(string.Format("device_id={0}&key={1}", strDevice_id.Trim(), key));
                // Added after signing so the signature is not part of its own input.
                parmDic.Add("sign", sign);
                string postStr = JsonConvert.SerializeObject(parmDic);
                //请求  
                Log.SaveLogOnlinePay(string.Format("调皖付通设备ID获取支付参数请求参数:{0}", DESHelper.AesEncrypt(postStr)));
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(postStr);
                // This call always uses httpPost, whatever SginType says.
                string respStr = WFTZFHelper.httpPost(postUrl, postData);
                // Unlike the other operations, the reply here is logged encrypted as well.
                Log.SaveLogOnlinePay(string.Format("调皖付通设备ID获取支付参数返回参数:{0}", DESHelper.AesEncrypt(respStr)));
                ////转换
                return new JsonFile<ReturnWFTZFPayParmMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调皖付通设备ID获取支付参数失败,错误码:{0}", ex.ToString()));
                // Callers must treat null as failure, whether it came from the network,
                // serialization or parsing.
                return null;
            }
        }

        /// <summary>
        /// Returns a new dictionary on each call, so callers can Add their own keys without
        /// touching other requests. The mapping is store_id from mchId, merchant_id from
        /// sysServiceProviderId, device_id from the trimmed appid, and device_type from payStoreNo.
        /// </summary>
        public static Dictionary<string, string> Common()
        {
            Dictionary<string, string> comPostData = new Dictionary<string, string>()
                {
                    { "store_id",APICommonData.WFTZFConfig.mchId},
                    { "merchant_id",APICommonData.WFTZFConfig.sysServiceProviderId},
                    { "device_id",APICommonData.WFTZFConfig.appid.Trim()},
                    { "device_type",APICommonData.WFTZFConfig.payStoreNo}
                };
            return comPostData;
        }
        /// <summary>
        /// 被扫支付
        /// </summary>
        /// <param name="payMaster">订单实体</param>
        public static ReturnWFTZFPayMaster WFTZFscan_pay(PayMaster payMaster)
        {
            try
            {
                string postUrl = string.Format("{0}/api/devicepay/scan_pay", PostUrl);
                WFTZFPayMaster wftZFPay = new WFTZFPayMaster();
                Dictionary<string, string> comPostData = new Dictionary<string, string>();
                //获取公共数据
                comPostData = Common();
                // PayOrdNo is trimmed but PayAuthNo is sent as given. A null PayOrdNo throws and
                // ends in a null result.
                comPostData.Add("other_no", payMaster.PayOrdNo.Trim());
                comPostData.Add("code", payMaster.PayAuthNo);
                comPostData.Add("total_amount", payMaster.PayAmt.ToString());
                //签名
                string sign = WFTZFHelper.MD5Encrypt(string.Format("{0}&key={1}", WFTZFHelper.getParamSrc(comPostData), key));
                // Goods are gathered after signing, so item details are not covered by the
                // signature; only the four common fields plus other_no, code and total_amount are.
                List<WFTZFItemMaster> wftZFItemMasters = new List<WFTZFItemMaster>();
                // Items are sent only when the list is non-null and non-empty and isUploadItem
                // equals "1", ignoring case. For example, isUploadItem "0" with three items leaves
                // goods null.
                if (payMaster.lstPayItem != null && payMaster.lstPayItem.Count > 0 && string.Compare(APICommonData.WFTZFConfig.isUploadItem, "1", true) == 0)
                {
                    // One WFTZFItemMaster is made per order item, in list order.
                    foreach (var vitem in payMaster.lstPayItem)
                    {
                        WFTZFItemMaster wftZFItemMaster = new WFTZFItemMaster();
                        wftZFItemMaster.goods_code = vitem.ItemCode;
                        wftZFItemMaster.goods_name = vitem.ItemName;
                        wftZFItemMaster.goods_price = vitem.ItemPrice;
                        wftZFItemMaster.count = vitem.ItemQty;
                        wftZFItemMasters.Add(wftZFItemMaster);
                    }
                    wftZFPay.goods = wftZFItemMasters;
                }
                // The body repeats the same config and order values that were signed, so a change
                // on one side needs the same change on the other.
                wftZFPay.store_id = APICommonData.WFTZFConfig.mchId;
                wftZFPay.merchant_id = APICommonData.WFTZFConfig.sysServiceProviderId;
                wftZFPay.device_id = APICommonData.WFTZFConfig.appid.Trim();
                wftZFPay.device_type = APICommonData.WFTZFConfig.payStoreNo;
                wftZFPay.other_no = payMaster.PayOrdNo.Trim();
                wftZFPay.code = payMaster.PayAuthNo;
                wftZFPay.total_amount = payMaster.PayAmt.ToString();
                wftZFPay.sign = sign;
                // The body is serialized from the typed object rather than the dictionary so it
                // can carry the goods array.
                string postStr = JsonConvert.SerializeObject(wftZFPay);
                //请求  
                Log.SaveLogOnlinePay(string.Format("调皖付通支付被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postStr), PostUrl));
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(postStr);
                // When SginType is "0" (ignoring case), httpPost sends the UTF-8 bytes. Any other
                // value, including "1", goes through httpPostTask with the string, and postData is
                // then not used.
                string respStr = string.Empty;
                //签名方式 0:md5 1:rsa
                if (string.Compare(SginType, "0", true) == 0)
                {
                    respStr = WFTZFHelper.httpPost(postUrl, postData);
                }
                else
                {
                    respStr = WFTZFHelper.httpPostTask(postUrl, postStr);
                }
                // The reply is logged without encryption, unlike the request.
                Log.SaveLogOnlinePay(string.Format("调皖付通支付被扫支付接口返回参数:{0}", respStr));
                //转换
                return new JsonFile<ReturnWFTZFPayMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调皖付通支付被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="queryPayMaster">订单实体</param>
        public static ReturnWFTZFPayMaster WFTZForder_query(QueryPayMaster queryPayMaster)
        {
            try
            {
                string postUrl = string.Format("{0}/api/devicepay/order_query", PostUrl);
                Dictionary<string, string> comPostData = new Dictionary<string, string>();
                //获取公共数据
                comPostData = Common();
                // The signed fields are the four common ones plus other_no, the trimmed PayOrder.
                comPostData.Add("other_no", queryPayMaster.PayOrder.Trim());
                //签名
                string sign = WFTZFHelper.MD5Encrypt(string.Format("{0}&key={1}", WFTZFHelper.getParamSrc(comPostData), key));
                comPostData.Add("sign", sign);
                string postStr = JsonConvert.SerializeObject(comPostData);
                //请求
                Log.SaveLogOnlinePay(string.Format("调皖付通订单查询请求参数:{0}", DESHelper.AesEncrypt(postStr)));
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(postStr);
                // The transport is chosen from SginType exactly as in WFTZFscan_pay.
                string respStr = string.Empty;
                //签名方式 0:md5 1:rsa
                if (string.Compare(SginType, "0", true) == 0)
                {
                    respStr = WFTZFHelper.httpPost(postUrl, postData);
                }
                else
                {
                    respStr = WFTZFHelper.httpPostTask(postUrl, postStr);
                }
                Log.SaveLogOnlinePay(string.Format("调皖付通订单查询接口返回参数:{0}", respStr));
                //转换
                return new JsonFile<ReturnWFTZFPayMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调皖付通订单查询支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply">退款记录表实体</param>
        public static ReturnWFTZFPayMaster WFTZFrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string postUrl = string.Format("{0}/api/devicepay/refund", PostUrl);
                Dictionary<string, string> comPostData = new Dictionary<string, string>();
                //获取公共数据
                comPostData = Common();
                // The signed fields are the common four plus refund_no, refund_amount and
                // out_trade_no; out_trade_no takes ThirdOrderID.
                comPostData.Add("refund_no", refundApply.RefundOrderID);
                comPostData.Add("refund_amount", refundApply.RefundAmt);
                comPostData.Add("out_trade_no", refundApply.ThirdOrderID);
                //签名
                string sign = WFTZFHelper.MD5Encrypt(string.Format("{0}&key={1}", WFTZFHelper.getParamSrc(comPostData), key));
                comPostData.Add("sign", sign);
                string postStr = JsonConvert.SerializeObject(comPostData);
                //请求
                Log.SaveLogOnlinePay(string.Format("调皖付通退款接口请求参数:{0}", DESHelper.AesEncrypt(postStr)));
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(postStr);
                // Refunds always go through httpPost, whatever SginType is.
                string respStr = WFTZFHelper.httpPost(postUrl, postData);
                Log.SaveLogOnlinePay(string.Format("调皖付通退款接口返回参数:{0}", respStr));
                //转换
                return new JsonFile<ReturnWFTZFPayMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调皖付通退款接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply">退款记录表实体</param>
        public static ReturnWFTZFPayMaster WFTZFrefund_query(RefundApplyMaster refundApply)
        {
            try
            {
                string postUrl = string.Format("{0}/api/devicepay/refund_query", PostUrl);
                Dictionary<string, string> comPostData = new Dictionary<string, string>();
                //获取公共数据
                comPostData = Common();
                // The refund query sends RefundOrderID under refund_no, as the refund request
                // does.
                comPostData.Add("refund_no", refundApply.RefundOrderID);
                //签名
                string sign = WFTZFHelper.MD5Encrypt(string.Format("{0}&key={1}", WFTZFHelper.getParamSrc(comPostData), key));
                comPostData.Add("sign", sign);
                string postStr = JsonConvert.SerializeObject(comPostData);
                //请求
                Log.SaveLogOnlinePay(string.Format("调皖付通退款查询请求参数:{0}", DESHelper.AesEncrypt(postStr)));
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(postStr);
                // Also always httpPost, whatever SginType is.
                string respStr = WFTZFHelper.httpPost(postUrl, postData);
                Log.SaveLogOnlinePay(string.Format("调皖付通退款查询返回参数:{0}", respStr));
                //转换
                return new JsonFile<ReturnWFTZFPayMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调皖付通退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 微信付款码查询openid
        /// </summary>
        /// <param name="payMaster">订单实体</param>
        public static ReturnWFTZFOpenidMaster WFTZQueryOpenid(PayMaster payMaster)
        {
            try
            {
                // The URL is a literal rather than being built from PostUrl, so changing PostUrl
                // does not move this call; the request log below still prints PostUrl.
                string postUrl = "https://pay.zgjindoufu.com/api/devicepay/queryOpenid";
                Dictionary<string, string> comPostData = new Dictionary<string, string>();
                //获取公共数据
                comPostData = Common();
                // Only the payment code is added, so the signature covers the common four plus
                // code.
                comPostData.Add("code", payMaster.PayAuthNo);
                //签名
                string sign = WFTZFHelper.MD5Encrypt(string.Format("{0}&key={1}", WFTZFHelper.getParamSrc(comPostData), key));
                comPostData.Add("sign", sign);
                string postStr = JsonConvert.SerializeObject(comPostData);
                //请求  
                Log.SaveLogOnlinePay(string.Format("调皖付通微信付款码获取openid接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postStr), PostUrl));
                byte[] postData = System.Text.Encoding.UTF8.GetBytes(postStr);
                string respStr = WFTZFHelper.httpPost(postUrl, postData);
                Log.SaveLogOnlinePay(string.Format("调皖付通微信付款码获取openid接口返回参数:{0}", respStr));
                //转换
                return new JsonFile<ReturnWFTZFOpenidMaster>().GetInstanceByStr(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调皖付通微信付款码获取openid接口失败,错误码:{0}", ex.ToString()));
                // Returns null on failure, like the other operations, but the success type here is
                // ReturnWFTZFOpenidMaster.
                return null;
            }
        }
    }

    /// <summary>
    /// JSON body for the scanned-code payment. Under Newtonsoft defaults the property names are the
    /// wire keys, so renaming one changes the request. The amount is carried as a string, and goods
    /// stays null unless item upload applies.
    /// </summary>
    public class WFTZFPayMaster
    {
        public string store_id { get; set; }
        public string merchant_id { get; set; }
        public string device_id { get; set; }
        public string device_type { get; set; }
        public string other_no { get; set; }
        public string code { get; set; }
        public string total_amount { get; set; }
        public string sign { get; set; }
        public List<WFTZFItemMaster> goods { get; set; }
    }

}
