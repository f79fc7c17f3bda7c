/*
 * Queries and refunds through a newer bank interface. It uses the same YHFPayHelper.SignJsonPost
 * path, choosing between the NYYHNEW configs by isCustRechargeIsPBank. Each request carries a
 * TimeStamp, and each reply string is parsed into ReturnNYYHNEWPayMaster through JsonFile.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.NYYHNEWBLL
{
    public class ReturnNYYHNEWPayMaster
    {
        public string Code { get; set; }
        public string Msg { get; set; }
        public string OrderNo { get; set; }
    }

    // 农业银行(新)
    public class NYYHNewPayBLL
    {
        public static ReturnNYYHNEWPayMaster NYYHNEWGetStatus(QueryPayMaster queryPayMaster)
        {
            // TimeStamp is the local time in yyyyMMddHHmmss format, taken when the request is
            // built.
            Dictionary<string, string> data = new Dictionary<string, string> { { "OrderNo", queryPayMaster.PayOrder.Trim() }, { "TimeStamp", DateTime.Now.ToString("yyyyMMddHHmmss") } };
            return new JsonFile<ReturnNYYHNEWPayMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(queryPayMaster.isCustRechargeIsPBank ? APICommonData.NYYHNEWPConfig : APICommonData.NYYHNEWConfig, c => c.payQueryUrl, "MerchantID", data, "农业银行(新)查询"));
        }

        public static ReturnNYYHNEWPayMaster NYYHNEWRefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "OrderNo", refundApply.ThirdOrderID.Trim() },
                { "RefundNo", refundApply.RefundOrderID.Trim() },
                { "RefundAmount", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00") },
                { "TimeStamp", DateTime.Now.ToString("yyyyMMddHHmmss") }
            };
            // OrderNo carries the third-party order id, and RefundNo carries this refund's own id.
            return new JsonFile<ReturnNYYHNEWPayMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(refundApply.isCustRechargeIsPBank ? APICommonData.NYYHNEWPConfig : APICommonData.NYYHNEWConfig, c => c.returnUrl, "MerchantID", data, "农业银行(新)退款"));
        }
    }
}
