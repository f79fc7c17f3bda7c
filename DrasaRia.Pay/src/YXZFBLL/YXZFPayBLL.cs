/*
 * Queries and refunds orders through one payment channel that always uses
 * APICommonData.YXZFConfig. Each method builds a flat string map and hands it to
 * YHFPayHelper.SignJsonPost with a URL selector and the merchant key name "merchant_no". The
 * returned text is then parsed into YXReturnPayMaster.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.YXZFBLL
{
    public class YXZFCode
    {
        // 订单状态:S成功 F失败,其余为处理中
        public static readonly string YXZFStatusS = "S";
        public static readonly string YXZFStatusF = "F";
    }

    public class YXReturnPayMaster
    {
        public string result { get; set; }
        public string error { get; set; }
        public string order_status { get; set; }
        public string order_message { get; set; }
        public string client_sn { get; set; }
    }

    public class YXZFPayBLL
    {
        public static YXReturnPayMaster YXZFQuery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "client_sn", queryPayMaster.PayOrder.Trim() } };
            return new JsonFile<YXReturnPayMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.YXZFConfig, c => c.payQueryUrl, "merchant_no", data, "YXZF支付查询"));
        }

        public static YXReturnPayMaster YXZFRefund(RefundApplyMaster refundApply)
        {
            // The refund amount goes in as integer cents, so 12.34 becomes 1234. Convert.ToInt32
            // rounds halves to even, so 0.125 becomes 12.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "client_sn", refundApply.RefundOrderID.Trim() },
                { "orig_client_sn", refundApply.orderID.Trim() },
                { "refund_amount", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString() }
            };
            return new JsonFile<YXReturnPayMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(APICommonData.YXZFConfig, c => c.returnUrl, "merchant_no", data, "YXZF支付退款"));
        }
    }
}
