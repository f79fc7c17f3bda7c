/*
 * Sends XXF pay query, refund and refund-info requests. XXFSend adds the device number, looks up
 * the XXF store config by pay code and signs and posts through YHFPayHelper.SignJsonPost with the
 * key name "mchid". The reply is parsed into ReturnconfirmMaster, or into ReturninfoMaster for
 * XXFinfo.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.XXFBLL
{
    public class XXFCode
    {
        /// <summary>
        /// respcd "0000" means the call succeeded. The pay state then lives in data.pay_status.
        /// </summary>
        public static readonly string XXFrespcd0000 = "0000";
        // 支付状态:1、2支付中 3成功
        public static readonly string XXFState1 = "1";
        public static readonly string XXFState2 = "2";
        public static readonly string XXFState3 = "3";
    }

    /// <summary>
    /// Reply from query and refund. data holds the pay state and the channel's trade_id.
    /// </summary>
    public class ReturnconfirmMaster
    {
        public string respcd { get; set; }
        public string respmsg { get; set; }
        public XXFconfirmData data { get; set; }
    }

    public class XXFconfirmData
    {
        public string pay_status { get; set; }
        public string pay_status_desc { get; set; }
        public string trade_id { get; set; }
    }

    public class ReturninfoMaster
    {
        public string respcd { get; set; }
        public string respmsg { get; set; }
        public XXFinfoData data { get; set; }
    }

    /// <summary>
    /// hand_amt is the only field read from the info reply.
    /// </summary>
    public class XXFinfoData
    {
        public string hand_amt { get; set; }
    }

    // 鑫鑫付
    public class XXFPayBLL
    {
        public static ReturnconfirmMaster XXFquery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> data = new Dictionary<string, string> { { "out_trade_no", queryPayMaster.PayOrder.Trim() } };
            return new JsonFile<ReturnconfirmMaster>().GetInstanceByStr(XXFSend(c => c.payQueryUrl, data, "查询"));
        }

        // 退款走撤销
        public static ReturnconfirmMaster XXFcancel(RefundApplyMaster refundApply)
        {
            // Keyed by the channel's trade_id (ThirdOrderID) and posted to the returnUrl field.
            // The amount is given two decimals.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "trade_id", refundApply.ThirdOrderID.Trim() },
                { "out_refund_no", refundApply.RefundOrderID.Trim() },
                { "amount", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00") }
            };
            return new JsonFile<ReturnconfirmMaster>().GetInstanceByStr(XXFSend(c => c.returnUrl, data, "退款"));
        }

        public static ReturninfoMaster XXFinfo(string trade_id)
        {
            // trade_id is passed without trimming, unlike the other identifiers here.
            Dictionary<string, string> data = new Dictionary<string, string> { { "trade_id", trade_id } };
            return new JsonFile<ReturninfoMaster>().GetInstanceByStr(XXFSend(c => c.returnQueryUrl, data, "退款查询"));
        }

        // 支付配置按支付方式代码从门店支付配置中取,机器号见PayConfiguration.SetXXFdevice_no
        private static string XXFSend(Func<DrasaRia.SysManage.Entity.wp_store_payconfigMaster, string> url, Dictionary<string, string> data, string title)
        {
            // A null device number becomes an empty string, so the key is always present in what
            // gets signed.
            data.Add("device_no", APICommonData.XXF_Deviceno ?? string.Empty);
            // The config is found in listpayconfig by XXFPayCode rather than held in a fixed
            // field.
            return YHFPayHelper.SignJsonPost(PayConfiguration.getPayConfig(PayConfiguration.listpayconfig, SysConfig.XXFPayCode), url, "mchid", data, "鑫鑫付" + title);
        }
    }
}
