/*
 * Queries an order on one payment channel. ZGquery picks ZGPConfig or ZGConfig by
 * isCustRechargeIsPBank and builds a map of the appid, the order number and a timestamp. It passes
 * the map with the merchant key "fmch_id" to YHFPayHelper.SignJsonPost and parses the reply text
 * into ZGPayMaster.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YHFBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.ZGBLL
{
    public class ZGCode
    {
        // 10000支付成功,10003支付中
        public static readonly string ZGCode10000 = "10000";
        public static readonly string ZGCode10003 = "10003";
    }

    public class ZGPayMaster
    {
        public string fcode { get; set; }
        public string fmsg { get; set; }
    }

    // 掌柜支付
    public class ZGPayBLL
    {
        public static ZGPayMaster ZGquery(QueryPayMaster queryPayMaster)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = queryPayMaster.isCustRechargeIsPBank ? APICommonData.ZGPConfig : APICommonData.ZGConfig;
            // A null config sends an empty fappid, and that same config is still passed on below.
            // The order number comes from QueryOrder, and ftimestamp is the local time down to
            // seconds.
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { "fappid", null != config ? config.appid : string.Empty },
                { "forder_no", queryPayMaster.QueryOrder.Trim() },
                { "ftimestamp", DateTime.Now.ToString("yyyyMMddHHmmss") }
            };
            return new JsonFile<ZGPayMaster>().GetInstanceByStr(YHFPayHelper.SignJsonPost(config, c => c.payQueryUrl, "fmch_id", data, "掌柜支付查询"));
        }
    }
}
