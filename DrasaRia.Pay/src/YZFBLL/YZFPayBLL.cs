/*
 * Sends scan-to-pay orders, order queries, refunds and refund queries to a payment gateway and
 * parses each reply into ReturnYZFPayMaster. Each public method selects a config by
 * isCustRechargeIsPBank, builds its business fields as a map and passes a method name to YZFSend.
 * YZFSend adds store_id and places the business map as JSON text in biz_content, beside app,
 * merchant, method, timestamp and sign-type fields. It then signs the sorted parameter string and
 * posts the whole map as JSON. Failures are logged and return null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.YZFBLL
{
    public class ReturnYZFPayMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        // 业务数据,JSON串
        public string data { get; set; }
    }

    public class YZFCode
    {
        // 接口成功
        public static readonly string YZFCode10000 = "10000";
        // 处理中
        public static readonly string YZFCode20000 = "20000";
        // 订单状态
        public static readonly string YZFO_SSUCCESS = "SUCCESS";
        public static readonly string YZFO_SWAIT_PAY = "WAIT_PAY";
        // 退款状态
        public static readonly string YZFO_SREFUND_SUCCESS = "REFUND_SUCCESS";
        public static readonly string YZFO_SREFUND_INIT = "REFUND_INIT";
    }

    // 云支付
    public class YZFPayBLL
    {
        // 正扫下单,返回data中的qr_code
        public static ReturnYZFPayMaster YZFScanPay(PayMaster payMaster)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = payMaster.isCustRechargeIsPBank ? APICommonData.YZFPConfig : APICommonData.YZFConfig;
            // total_amount is sent with two decimals, so 8 becomes "8.00". A null StoreName
            // becomes an empty subject rather than a null JSON value.
            Dictionary<string, string> biz = new Dictionary<string, string>
            {
                { "out_trade_no", payMaster.PayOrdNo.Trim() },
                { "total_amount", payMaster.PayAmt.ToString("0.00") },
                { "pay_channel", payMaster.PayChannel },
                { "subject", payMaster.StoreName ?? string.Empty }
            };
            return YZFSend(config, config.payUrl, "trade.precreate", biz, "正扫下单");
        }

        public static ReturnYZFPayMaster YZFQuery(QueryPayMaster queryPayMaster)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = queryPayMaster.isCustRechargeIsPBank ? APICommonData.YZFPConfig : APICommonData.YZFConfig;
            Dictionary<string, string> biz = new Dictionary<string, string> { { "out_trade_no", queryPayMaster.PayOrder.Trim() } };
            return YZFSend(config, config.payQueryUrl, "trade.query", biz, "查询");
        }

        public static ReturnYZFPayMaster YZFRefund(RefundApplyMaster refundApply)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = refundApply.isCustRechargeIsPBank ? APICommonData.YZFPConfig : APICommonData.YZFConfig;
            Dictionary<string, string> biz = new Dictionary<string, string>
            {
                { "out_trade_no", refundApply.orderID.Trim() },
                { "out_refund_no", refundApply.RefundOrderID.Trim() },
                { "refund_amount", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00") }
            };
            return YZFSend(config, config.returnUrl, "trade.refund", biz, "退款");
        }

        public static ReturnYZFPayMaster YZFRefundQuery(RefundApplyMaster refundApply)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = refundApply.isCustRechargeIsPBank ? APICommonData.YZFPConfig : APICommonData.YZFConfig;
            Dictionary<string, string> biz = new Dictionary<string, string> { { "out_refund_no", refundApply.RefundOrderID.Trim() } };
            return YZFSend(config, config.returnQueryUrl, "trade.refund.query", biz, "退款查询");
        }

        private static ReturnYZFPayMaster YZFSend(DrasaRia.SysManage.Entity.wp_store_payconfigMaster config, string url, string method, Dictionary<string, string> biz, string title)
        {
            try
            {
                // This adds to the caller's map. Add throws if store_id is already present, and
                // that exception is caught below, so the method returns null.
                biz.Add("store_id", config.payStoreAuthToken ?? string.Empty);
                // biz_content holds the business map already serialized, so it is signed and sent
                // as a single string value.
                Dictionary<string, string> data = new Dictionary<string, string>
                {
                    { "app_id", config.appid.Trim() },
                    { "mch_id", config.mchId.Trim() },
                    { "method", method },
                    { "timestamp", YZFPayHelper.getTimespan().ToString() },
                    { "sign_type", "RSA2" },
                    { "biz_content", Newtonsoft.Json.JsonConvert.SerializeObject(biz) }
                };
                // sign is not yet in the map when the parameter string is built, so the signature
                // covers every other field, including the biz_content text.
                data.Add("sign", YZFPayHelper.RSASignCharSet(YZFPayHelper.getParamSrc(data), config.signKey.Trim(), "UTF-8", false, "RSA2"));
                // The body is the whole map, sign included, serialized as one JSON object.
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                Log.SaveLogOnlinePay(string.Format("云支付{0}请求参数:{1},请求地址:{2}", title, DESHelper.AesEncrypt(json), url));
                string responseMsg = YZFPayHelper.httpPost(url.Trim(), System.Text.Encoding.UTF8.GetBytes(json));
                Log.SaveLogOnlinePay(string.Format("云支付{0}返回参数:{1}", title, responseMsg));
                // The data field stays a JSON string, and the caller must parse it separately.
                return new JsonFile<ReturnYZFPayMaster>().GetInstanceByStr(responseMsg);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("云支付{0}失败,错误码:{1}", title, ex.ToString()));
                return null;
            }
        }
    }
}
