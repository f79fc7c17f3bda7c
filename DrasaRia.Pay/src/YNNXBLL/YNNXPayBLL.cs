/*
 * Builds query, refund and refund-query requests for one payment gateway, sends each as signed
 * JSON and parses the reply into a ReturnPayMaster. Each public method picks one of two store
 * configs by the isCustRechargeIsPBank flag, fills the shared header fields through SetCommon,
 * adds its own fields, then hands off to YNNXSend. YNNXSend wraps the request in a Request<T>
 * envelope, signs the serialized JSON with YNNXSM2Util.Sign, passes the signature as a URL-escaped
 * query parameter and posts the same JSON as the body. Exceptions are logged and turned into a
 * null result, so callers must check for null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;

namespace DrasaRia.Pay.YNNXBLL
{
    // 云南农信支付,报文以SM2加签
    public class YNNXPayBLL
    {
        public static ReturnPayMaster YLNXQueryTrxState(QueryPayMaster queryPayMaster)
        {
            // A true isCustRechargeIsPBank selects YNNXPConfig and false selects YNNXConfig. Each
            // public method here repeats this choice.
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = queryPayMaster.isCustRechargeIsPBank ? APICommonData.YNNXPConfig : APICommonData.YNNXConfig;
            RequestQueryMaster request = SetCommon(new RequestQueryMaster(), config, "queryTrxState");
            request.tranCode = queryPayMaster.PayOrder.Trim();
            // tradeNo copies the timestamp seqNo that SetCommon has just set, so this line must
            // stay after the SetCommon call.
            request.tradeNo = request.seqNo;
            return YNNXSend(config, config.payQueryUrl, request, "查询");
        }

        public static ReturnPayMaster YLNXRefund(RefundApplyMaster refundApply)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = refundApply.isCustRechargeIsPBank ? APICommonData.YNNXPConfig : APICommonData.YNNXConfig;
            RequestRefundMaster request = SetCommon(new RequestRefundMaster(), config, "refund");
            request.tradeNo = refundApply.RefundOrderID.Trim();
            request.orderId = refundApply.ThirdOrderID.Trim();
            // RefundAmt is sent with exactly two decimals, so 12.5 becomes "12.50".
            request.totalAmt = Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00");
            request.ccy = "CNY";
            return YNNXSend(config, config.returnUrl, request, "退款");
        }

        public static ReturnPayMaster YLNXRefundQuery(RefundApplyMaster refundApply)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = refundApply.isCustRechargeIsPBank ? APICommonData.YNNXPConfig : APICommonData.YNNXConfig;
            RequestRefundQueryMaster request = SetCommon(new RequestRefundQueryMaster(), config, "refundQuery");
            request.tradeNo = request.seqNo;
            request.tranCode = refundApply.RefundOrderID.Trim();
            return YNNXSend(config, config.returnQueryUrl, request, "退款查询");
        }

        private static T SetCommon<T>(T request, DrasaRia.SysManage.Entity.wp_store_payconfigMaster config, string service) where T : RequestCommonMaster
        {
            request.service = service;
            // seqNo is the local time down to milliseconds as a 17-digit string, so two requests
            // built in the same millisecond get the same value. txnTime uses the same clock down
            // to seconds.
            request.seqNo = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            request.txnTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            request.merId = config.mchId.Trim();
            request.temId = config.sysServiceProviderId.Trim();
            request.accessProviderCode = config.appid.Trim();
            return request;
        }

        /// <summary>
        /// Shared by the three public methods. It takes the config and URL chosen by the caller and
        /// a title that only appears in log lines.
        /// </summary>
        private static ReturnPayMaster YNNXSend<T>(DrasaRia.SysManage.Entity.wp_store_payconfigMaster config, string url, T request, string title)
        {
            try
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(new Request<T> { request = request });
                // The signature covers exactly this json string, and the same string is posted as
                // the body below, so body and signature match.
                string sign = YNNXSM2Util.Sign(json, config.signKey.Trim());
                // The request JSON is logged only after passing through DESHelper.AesEncrypt,
                // while the response is logged as received.
                Log.SaveLogOnlinePay(string.Format("云南农信{0}请求参数:{1},请求地址:{2}", title, DESHelper.AesEncrypt(json), url));
                // sign ?? string.Empty keeps EscapeDataString from receiving null. The signature
                // travels as the sign query parameter and the JSON is sent UTF-8 encoded.
                string responseMsg = PayHttpHelper.Post(string.Format("{0}?sign={1}", url.Trim(), Uri.EscapeDataString(sign ?? string.Empty)), System.Text.Encoding.UTF8.GetBytes(json), "application/json;charset=utf-8");
                Log.SaveLogOnlinePay(string.Format("云南农信{0}返回参数:{1}", title, responseMsg));
                return new JsonFile<ReturnPayMaster>().GetInstanceByStr(responseMsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云南农信{0}失败,错误码:{1}", title, ex.ToString()));
                // A null result covers a failure at any step above: serializing, signing, posting
                // or parsing.
                return null;
            }
        }
    }
}
