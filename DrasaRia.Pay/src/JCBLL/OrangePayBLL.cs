/*
 * Sends query, refund and refund-query requests to an XML gateway and returns the raw reply text.
 * Each public method picks one of two configs by isCustRechargeIsPBank, starts from Same (service
 * name, merchant and nonce), adds its own fields, and hands the map to Post, which signs,
 * serializes, posts and logs. Callers get null on an empty reply or on any exception, so they must
 * check for null before parsing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.WFTBLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.JCBLL
{
    // 桔橙:威富通格式的XML网关,MD5签名,应答XML原文交调用方解析为JCBLL.xml
    public class OrangePayBLL
    {
        public static string JCquery(QueryPayMaster querypayMaster)
        {
            // The same flag chooses the config in refund and refund-check as well, so an order's
            // follow-up calls reach the merchant that took it.
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = querypayMaster.isCustRechargeIsPBank ? APICommonData.JCPConfig : APICommonData.JCConfig;
            Dictionary<string, string> dic = Same("unified.trade.query", config);
            dic.Add("out_trade_no", querypayMaster.PayOrder.Trim());
            return Post(dic, config, "查询");
        }

        public static string JCrefund(RefundApplyMaster refundApply)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = refundApply.isCustRechargeIsPBank ? APICommonData.JCPConfig : APICommonData.JCConfig;
            Dictionary<string, string> dic = Same("unified.trade.refund", config);
            dic.Add("out_trade_no", refundApply.ThirdOrderID);
            dic.Add("out_refund_no", refundApply.RefundOrderID);
            // Both amounts go from yuan to fen: OrderAmt "20.00" becomes 2000 and RefundAmt "5.50"
            // becomes 550.
            dic.Add("total_fee", Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt) * 100).ToString());
            dic.Add("refund_fee", Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100).ToString());
            dic.Add("op_user_id", config.mchId.Trim());
            return Post(dic, config, "退款");
        }

        public static string JCrefundcheck(RefundApplyMaster refundApply)
        {
            DrasaRia.SysManage.Entity.wp_store_payconfigMaster config = refundApply.isCustRechargeIsPBank ? APICommonData.JCPConfig : APICommonData.JCConfig;
            Dictionary<string, string> dic = Same("unified.trade.refundquery", config);
            dic.Add("out_refund_no", refundApply.RefundOrderID);
            return Post(dic, config, "退款查询");
        }

        private static Dictionary<string, string> Same(string service, DrasaRia.SysManage.Entity.wp_store_payconfigMaster config)
        {
            return new Dictionary<string, string>()
            {
                {"service", service},
                {"mch_id", config.mchId.Trim()},
                {"nonce_str", Guid.NewGuid().ToString("N")}
            };
        }

        private static string Post(Dictionary<string, string> dic, DrasaRia.SysManage.Entity.wp_store_payconfigMaster config, string name)
        {
            try
            {
                // The sign is computed before the "sign" entry exists, so it never covers itself.
                // Its source is the sorted pair string followed by &key= and the trimmed sign key.
                // Calling Post twice on one map would throw on the second Add.
                dic.Add("sign", WFTPayHelper.getSignMD5(string.Format("{0}&key={1}", WFTPayHelper.getParamSrc(dic), config.signKey.Trim())));
                string str_XML = WFTPayHelper.ToXml(dic);
                // The request XML is passed through DESHelper.AesEncrypt before it is logged,
                // while the reply on the next log line is written as received.
                Log.SaveLogOnlinePay(string.Format("调桔橙{0}接口请求参数:{1}", name, DESHelper.AesEncrypt(str_XML)));
                string responseData = WFTPayHelper.httpPost(config.drasariaServiceNo.Trim(), Encoding.UTF8.GetBytes(str_XML));
                Log.SaveLogOnlinePay(string.Format("调桔橙{0}接口返回参数:{1}", name, responseData));
                return string.IsNullOrEmpty(responseData) ? null : responseData;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调桔橙{0}接口失败,错误码:{1}", name, ex.ToString()));
                return null;
            }
        }
    }
}
