/*
 * Calls a second gateway through its SDK for payment-code pay, order query, refund, refund query
 * and user-ID lookup. Each method starts from ditComm's merchant numbers, adds its own fields and
 * serializes them to JSON. That JSON goes to YBPayHelper.YbResponse with the YBConfig credentials
 * and an operation key that selects the endpoint. The reply text is logged and parsed into
 * ReturnYBPayMaster or ReturnYBOpenIDMaster, and any exception is logged and gives null. Amounts
 * go out as decimal yuan strings, unlike the integer fen of the requests in XYZFPayBLL.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SDK.yop.client;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using DrasaRia.Common;

namespace DrasaRia.Pay.YBBLL
{
    public class YBPayBLL
    {
        /// <summary>
        /// 易宝接口请求URL
        /// </summary>
        public static string PostUrl = "https://openapi.yeepay.com/yop-center";

        /// <summary>
        /// 公用参数追加方法
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> ditComm()
        {
            // A fresh dictionary on every call; a null YBConfig, appid or mchId throws here, and
            // the callers' catch turns that into a null result.
            Dictionary<string, string> ditParams = new Dictionary<string, string>();
            ditParams.Add("parentMerchantNo", APICommonData.YBConfig.appid.Trim());//父商户编号
            ditParams.Add("merchantNo", APICommonData.YBConfig.mchId.Trim());//商户编号 
            return ditParams;
        }

        #region 1.1.付款码支付接口
        /// <summary>
        /// 付款码支付接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnYBPayMaster YBPay(PayMaster payMaster)
        {
            try
            {
                Dictionary<string, string> ditParams = new Dictionary<string, string>();
                // ditComm's dictionary replaces the one created above, and Add throws on a
                // repeated key, so no field added below may reuse parentMerchantNo or merchantNo.
                ditParams = ditComm();
                // PayAuthNo.ToString() throws on null, which ends in a null return.
                ditParams.Add("authCode", payMaster.PayAuthNo.ToString()); //付款码
                ditParams.Add("orderId", payMaster.PayOrdNo);  //商户订单号
                // PayAmt.ToString() formats with the current culture, so the amount goes out in
                // yuan with the thread's decimal separator, e.g. 12.34 as "12.34".
                ditParams.Add("orderAmount", payMaster.PayAmt.ToString());  //订单金额 单位:元
                ditParams.Add("goodsName", "Shopping"); //商品名称
                ditParams.Add("payWay", "MERCHANT_SCAN");      //支付方式 MERCHANT_SCAN：商家主扫
                ditParams.Add("channel", payMaster.PayChannel); //渠道
                ditParams.Add("scene", "OFFLINE");  //场景 ONLINE：线上 OFFLINE：线下

                ditParams.Add("userIp", payMaster.InternetIP);     //客户端IP
                ditParams.Add("terminalId", payMaster.DeviceNo);    //终端编号

                var postData = JsonConvert.SerializeObject(ditParams);

                // The call below passes, in order, the app key (sysServiceProviderId), the private
                // key (remark2), the base URL, the public key (remark1) and the operation key
                // "pay", which is a POST.
                Log.SaveLogOnlinePay(string.Format("调易宝付款码支付接口,请求参数:{0}", DESHelper.AesEncrypt(postData)));
                //请求
                var post = YBPayHelper.YbResponse(postData, APICommonData.YBConfig.sysServiceProviderId, APICommonData.YBConfig.remark2, PostUrl, APICommonData.YBConfig.remark1, "pay");
                Log.SaveLogOnlinePay(string.Format("调易宝付款码支付接口,返回参数:{0}", post));
                ReturnYBPayMaster returnPayMaster = new ReturnYBPayMaster();

                JsonFile<ReturnYBPayMaster> ysntf = new JsonFile<ReturnYBPayMaster>();
                // The text parsed here may be YbResponse's serialized error envelope with code
                // FAIL rather than a gateway result.
                return ysntf.GetInstanceByStr(post);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("调易宝付款码支付失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        #endregion 1.1.付款码支付接口


        #region 1.2.扫码支付订单查询
        /// <summary>
        /// 扫码支付订单查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnYBPayMaster YBQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                Dictionary<string, string> ditParams = new Dictionary<string, string>();

                ditParams = ditComm();
                // The order is looked up by the merchant's own order number, the PayOrdNo sent as
                // orderId by YBPay; "query" sends it as a GET.
                ditParams.Add("orderId", querypayMaster.PayOrder);    //交易订单号

                var postData = JsonConvert.SerializeObject(ditParams);

                Log.SaveLogOnlinePay(string.Format("调易宝订单查询接口,请求参数:{0}", DESHelper.AesEncrypt(postData)));
                //请求
                var post = YBPayHelper.YbResponse(postData, APICommonData.YBConfig.sysServiceProviderId, APICommonData.YBConfig.remark2, PostUrl, APICommonData.YBConfig.remark1, "query");
                Log.SaveLogOnlinePay(string.Format("调易宝订单查询接口,返回参数:{0}", post));
                ReturnYBPayMaster returnPayMaster = new ReturnYBPayMaster();

                JsonFile<ReturnYBPayMaster> ysntf = new JsonFile<ReturnYBPayMaster>();
                return ysntf.GetInstanceByStr(post);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("调易宝订单查询失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        #endregion 1.2.扫码支付订单查询


        #region 1.3.申请退款接口
        /// <summary>
        /// 申请退款接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnYBPayMaster YBRefund(RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<string, string> ditParams = new Dictionary<string, string>();

                ditParams = ditComm();
                // Here orderId is the ThirdOrderID while refundRequestId is the refund's own ID,
                // and RefundAmt is passed unchanged as a yuan string.
                ditParams.Add("orderId", refundApply.ThirdOrderID);    //交易订单号
                ditParams.Add("refundRequestId", refundApply.RefundOrderID);  //退款申请号
                ditParams.Add("refundAmount", refundApply.RefundAmt);   //退款金额，单位：元

                var postData = JsonConvert.SerializeObject(ditParams);

                Log.SaveLogOnlinePay(string.Format("调易宝申请退款接口,请求参数:{0}", DESHelper.AesEncrypt(postData)));
                //请求
                var post = YBPayHelper.YbResponse(postData, APICommonData.YBConfig.sysServiceProviderId, APICommonData.YBConfig.remark2, PostUrl, APICommonData.YBConfig.remark1, "refund");
                Log.SaveLogOnlinePay(string.Format("调易宝申请退款接口,返回参数:{0}", post));
                ReturnYBPayMaster returnPayMaster = new ReturnYBPayMaster();

                JsonFile<ReturnYBPayMaster> ysntf = new JsonFile<ReturnYBPayMaster>();
                return ysntf.GetInstanceByStr(post);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("调易宝申请退款失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        #endregion 1.3.申请退款接口


        #region 1.4.退款状态查询接口
        /// <summary>
        /// 退款状态查询接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnYBPayMaster YBRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<string, string> ditParams = new Dictionary<string, string>();

                ditParams = ditComm();
                ditParams.Add("orderId", refundApply.ThirdOrderID);    //交易订单号
                ditParams.Add("refundRequestId", refundApply.RefundOrderID);  //退款申请号

                var postData = JsonConvert.SerializeObject(ditParams);

                // The empty operation key in the call below falls to YbResponse's default branch,
                // the refund-query GET.
                Log.SaveLogOnlinePay(string.Format("调易宝退款查询接口,请求参数:{0}", DESHelper.AesEncrypt(postData)));
                //请求
                var post = YBPayHelper.YbResponse(postData, APICommonData.YBConfig.sysServiceProviderId, APICommonData.YBConfig.remark2, PostUrl, APICommonData.YBConfig.remark1, "");
                Log.SaveLogOnlinePay(string.Format("调易宝退款查询接口,返回参数:{0}", post));
                ReturnYBPayMaster returnPayMaster = new ReturnYBPayMaster();

                JsonFile<ReturnYBPayMaster> ysntf = new JsonFile<ReturnYBPayMaster>();
                return ysntf.GetInstanceByStr(post);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("调易宝退款查询失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        #endregion 1.4.退款状态查询接口


        #region 1.5.付款码查询用户ID
        /// <summary>
        /// 付款码查询用户ID
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnYBOpenIDMaster YBGetOpenId(PayMaster payMaster)
        {
            try
            {
                Dictionary<string, string> ditParams = new Dictionary<string, string>();

                ditParams = ditComm();
                // remark6 supplies the app ID, and the channel is fixed, so this lookup covers
                // that one channel only.
                ditParams.Add("appId", APICommonData.YBConfig.remark6);    //服务商应用标识
                ditParams.Add("authCode", payMaster.PayAuthNo);  //消费者支付码
                ditParams.Add("channel", "WECHAT");   //支付渠道 WECHAT

                var postData = JsonConvert.SerializeObject(ditParams);

                Log.SaveLogOnlinePay(string.Format("调易宝付款码查询用户ID接口,请求参数:{0}", DESHelper.AesEncrypt(postData)));
                //请求
                var post = YBPayHelper.YbResponse(postData, APICommonData.YBConfig.sysServiceProviderId, APICommonData.YBConfig.remark2, PostUrl, APICommonData.YBConfig.remark1, "openId");
                Log.SaveLogOnlinePay(string.Format("调易宝付款码查询用户ID接口,返回参数:{0}", post));
                ReturnYBOpenIDMaster returnPayMaster = new ReturnYBOpenIDMaster();

                JsonFile<ReturnYBOpenIDMaster> ysntf = new JsonFile<ReturnYBOpenIDMaster>();
                return ysntf.GetInstanceByStr(post);
            }
            catch (Exception e)
            {
                Log.SaveLogOnlinePay(string.Format("调易宝付款码查询用户ID失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
        #endregion 1.5.付款码查询用户ID

    }
}
