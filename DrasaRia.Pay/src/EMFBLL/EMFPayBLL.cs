/*
 * Queries orders and requests refunds from a provider that takes signed form posts and replies in
 * key=value form. Common supplies service, merchant id and timestamp, and each public method adds
 * its own fields. Post then sets ESXFPayHelper's static certificate settings, signs the sorted
 * parameters, posts them with PayHttpHelper.FormPost and parses the reply with Response2Dict.
 * Failures give null.
 */
using System;
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.ESXFBLL;
using DrasaRia.TLog;

namespace DrasaRia.Pay.EMFBLL
{
    // 江苏银行e码付:表单请求,以商户pfx证书MD5withRSA签名,应答为key=value&...报文
    public class EMFPayBLL
    {
        public static Dictionary<string, object> EMFQuery(QueryPayMaster queryPayMaster)
        {
            Dictionary<string, string> dic = Common("payCheck");
            dic.Add("orderNo", queryPayMaster.QueryOrder);
            dic.Add("merOrderNo", queryPayMaster.PayOrder);
            return Post(dic, "订单查询");
        }

        public static Dictionary<string, object> EMFRefund(RefundApplyMaster refundApply)
        {
            Dictionary<string, string> dic = Common("payRefund");
            dic.Add("orderNo", refundApply.ThirdOrderID.Trim());
            dic.Add("refundNo", refundApply.RefundOrderID);
            // RefundAmt is converted to a decimal with two places, so "12.5" becomes "12.50". A
            // non-numeric value throws here, before the try block in Post.
            dic.Add("refundAmt", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00"));
            return Post(dic, "退款");
        }

        private static Dictionary<string, string> Common(string service)
        {
            return new Dictionary<string, string>()
            {
                { "service", service },
                { "merchantId", APICommonData.EMFConfig.mchId.Trim() },
                { "timestamp", DateTime.Now.ToString("yyyyMMddHHmmss") }
            };
        }

        private static Dictionary<string, object> Post(Dictionary<string, string> dic, string name)
        {
            try
            {
                // These are static fields on ESXFPayHelper, so they are set again on every call,
                // just before Sign reads them.
                ESXFPayHelper.signCert = Utils.GetJSEMFPath() + "\\cer.pfx";
                ESXFPayHelper.signCertPwd = APICommonData.JSEMFPwd.Trim();
                ESXFPayHelper.signMode = SignMode.MD5withRSA;
                dic.Add("signType", "RSA");
                // signType is part of the signed source, but sign is added only after ParamSrc has
                // run, so it is left out of its own input.
                dic.Add("sign", ESXFPayHelper.Sign(PayHttpHelper.ParamSrc(dic)));
                Log.SaveLogOnlinePay(string.Format("江苏银行{0}请求参数:{1}", name, DESHelper.AesEncrypt(PayHttpHelper.ParamSrc(dic))));
                string respStr = PayHttpHelper.FormPost(APICommonData.EMFConfig.drasariaServiceNo.Trim(), dic);
                Log.SaveLogOnlinePay(string.Format("江苏银行{0}返回参数:{1}", name, respStr));
                // An empty reply means FormPost failed, and it gives null just as an exception
                // does.
                return string.IsNullOrEmpty(respStr) ? null : ESXFPayHelper.Response2Dict(respStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("江苏银行{0}失败,错误码:{1}", name, ex.ToString()));
                return null;
            }
        }
    }
}
