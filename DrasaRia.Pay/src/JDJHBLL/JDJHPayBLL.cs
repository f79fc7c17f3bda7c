/*
 * Posts an order query for one channel, choosing between two configs by isCustRechargeIsPBank, and
 * returns the reply text as received for the caller to parse. JDJHCode holds the status strings
 * SUCCESS, INIT and PAYING.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.JDJHBLL
{
    // 京东聚合:JSON请求,参数按ASCII排序拼接后加key做MD5签名,应答原文交调用方解析
    public class JDJHPayBLL
    {
        public static string JDJHquery(QueryPayMaster queryPayMaster)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = queryPayMaster.isCustRechargeIsPBank ? APICommonData.JDJHPConfig : APICommonData.JDJHConfig;
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                { "merchantNo", config.mchId.Trim() },
                { "outTradeNo", queryPayMaster.PayOrder.Trim() },
                { "nonceStr", Guid.NewGuid().ToString("N") }
            };
            // The base address and "/api/pay/query" are concatenated directly, without the slash
            // join the other channels use.
            return PayHttpHelper.SignedJsonPost(config.drasariaServiceNo.Trim() + "/api/pay/query", dic, config.signKey, "京东聚合订单查询");
        }
    }

    public class JDJHCode
    {
        public static readonly string JDJHCodeSuccess = "SUCCESS";
        public static readonly string JDJHCodeINIT = "INIT";
        public static readonly string JDJHCodePAYING = "PAYING";
    }
}
