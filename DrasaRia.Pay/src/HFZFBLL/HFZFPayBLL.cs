/*
 * Queries orders and device information through PayHttpHelper.SignedJsonPost. Common builds appId,
 * mchId and a fresh nonce, and each method adds its own field. Post joins the configured base
 * address with an API path and lets SignedJsonPost add the MD5 sign and deserialize the reply,
 * giving null on failure.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.HFZFBLL
{
    // 碰合支付:JSON请求,参数按ASCII排序拼接后加key做MD5签名
    public class HFZFPayBLL
    {
        public static HFZFReturnPayMaster<HFZFReturnPayData> HFZFQueryOrder(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> dic = Common();
            // PayOrder is trimmed here, outside any try block, so a null PayOrder throws to the
            // caller.
            dic.Add("outTradeNo", queryPayMaster.PayOrder.Trim());
            return Post<HFZFReturnPayData>("api/pay/queryOrder", dic, "碰合支付订单查询");
        }

        public static HFZFReturnPayMaster<HFZFDeviceData> HFZFGetDeviceinfo(string deviceNo)
        {
            Dictionary<string, string> dic = Common();
            dic.Add("deviceNo", deviceNo);
            return Post<HFZFDeviceData>("api/device/info", dic, "碰合支付获取设备信息");
        }

        /// <summary>
        /// The GUID "N" format gives 32 hex digits without hyphens, new on every call.
        /// </summary>
        private static Dictionary<string, string> Common()
        {
            return new Dictionary<string, string>()
            {
                { "appId", APICommonData.GetInstance().HFZFConfig.appid.Trim() },
                { "mchId", APICommonData.GetInstance().HFZFConfig.mchId.Trim() },
                { "nonceStr", Guid.NewGuid().ToString("N") }
            };
        }

        private static HFZFReturnPayMaster<T> Post<T>(string path, Dictionary<string, string> dic, string name)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = APICommonData.GetInstance().HFZFConfig;
            return PayHttpHelper.SignedJsonPost<HFZFReturnPayMaster<T>>(string.Format("{0}/{1}", config.drasariaServiceNo.Trim(), path), dic, config.signKey, name);
        }
    }

    public class HFZFReturnPayMaster<T>
    {
        public string code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    public class HFZFReturnPayData
    {
        public string state { get; set; }
        public string orderNo { get; set; }
    }

    public class HFZFDeviceData
    {
        public string consumptionValueRatio { get; set; }
    }

    public class HFZFCode
    {
        public static readonly string HFZFCoode = "200";
        public static readonly string HFZFstate1 = "1";
        public static readonly string HFZFstate2 = "2";
    }
}
