/*
 * Queries orders, refunds and queries refunds on one payment channel. Each public method builds a
 * small map and calls ZYZHFSend with a URL selector. ZYZHFSend adds a timestamp, looks up the
 * "ZYZHF" entry in PayConfiguration.listpayconfig and posts through YHFPayHelper.SignJsonPost
 * under the merchant key "merchantNo". Order queries and refunds parse into returnZYZHFPayMaster,
 * whose data field stays a JSON string. Refund queries parse into returnZYZHFRefundMaster, which
 * carries busiCode, respCode and payStatus at the top level.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.ZYZHFBLL
{
    public class ZYZHFCode
    {
        // 接口返回码
        public static readonly string ZYZFCode0 = "0";
        // 业务、应答码成功
        public static readonly string ZYZFCode01 = "01";
        // 支付状态:0、2支付中 1成功;退款状态:4成功 6退款中
        public static readonly string ZYZHFSta0 = "0";
        public static readonly string ZYZHFSta1 = "1";
        public static readonly string ZYZHFSta2 = "2";
        public static readonly string ZYZHFSta4 = "4";
        public static readonly string ZYZHFSta6 = "6";
    }

    public class returnZYZHFPayMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        // 业务数据,JSON串
        public string data { get; set; }
    }

    public class ZYZHFPayData
    {
        public string busiCode { get; set; }
        public string respCode { get; set; }
        public string payStatus { get; set; }
        public string orderNo { get; set; }
        public string outTradeNo { get; set; }
    }

    public class ZYZHFReundData
    {
        public string busiCode { get; set; }
        public string respCode { get; set; }
        public string refundStatus { get; set; }
    }

    public class returnZYZHFRefundMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string busiCode { get; set; }
        public string respCode { get; set; }
        public string payStatus { get; set; }
    }

    public class ZYZHFPayBLL
    {
        public static returnZYZHFPayMaster ZYZHFOrderQuery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "outTradeNo", queryPayMaster.PayOrder.Trim() } };
            return new JsonFile<returnZYZHFPayMaster>().GetInstanceByStr(ZYZHFSend(c => c.payQueryUrl, data, "查询"));
        }

        public static returnZYZHFPayMaster ZYZHFpayRefund(RefundApplyMaster refundApply)
        {
            // The refund amount goes in as integer cents, so 3.10 becomes 310, and halves round to
            // even.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "outTradeNo", refundApply.orderID.Trim() },
                { "outRefundNo", refundApply.RefundOrderID.Trim() },
                { "refundAmount", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString() }
            };
            return new JsonFile<returnZYZHFPayMaster>().GetInstanceByStr(ZYZHFSend(c => c.returnUrl, data, "退款"));
        }

        public static returnZYZHFRefundMaster ZYZHFRefundQuery(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "outRefundNo", refundApply.RefundOrderID.Trim() } };
            return new JsonFile<returnZYZHFRefundMaster>().GetInstanceByStr(ZYZHFSend(c => c.returnQueryUrl, data, "退款查询"));
        }

        // 支付配置按支付方式代码从门店支付配置中取
        private static string ZYZHFSend(Func<DrasaRia.SysManage.Entity.wp_store_payconfigMaster, string> url, Dictionary<string, string> data, string title)
        {
            // This adds to the caller's map, so passing the same map twice would throw on the
            // duplicate timestamp key. The value is the local time down to seconds, 14 digits
            // long.
            data.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            // The config comes from the store's list under the code "ZYZHF" rather than from
            // APICommonData, so there is no isCustRechargeIsPBank choice on this channel.
            return YHFPayHelper.SignJsonPost(PayConfiguration.getPayConfig(PayConfiguration.listpayconfig, "ZYZHF"), url, "merchantNo", data, "ZYZHF支付" + title);
        }
    }
}
