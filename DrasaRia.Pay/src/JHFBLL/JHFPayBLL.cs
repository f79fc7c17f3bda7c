/*
 * Builds signed JSON requests for a barcode payment service and turns its replies into
 * ReturnJHFPayMaster objects. Each of the four operations starts from SameParmer's merchant code
 * and fresh nonce, then adds its own fields. It signs the field set with the configured key
 * (remark2) using SHA1 over UTF-8, appends the signature as "sign" and serializes the dictionary
 * to JSON. The body is posted to PostURL plus an operation path, and the request is logged
 * AES-encrypted while the response is logged as received. Any exception inside an operation is
 * logged and becomes a null return, so callers must check for null before reading resp_code.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Security.Cryptography;
using System.Net.Security;
using Newtonsoft.Json;

namespace DrasaRia.Pay.JHFBLL
{
    /// <summary>
    /// Only static members; the one shared value is PostURL, whose initializer runs once, so later
    /// changes to the configured service address are not picked up.
    /// </summary>
    public class JHFPayBLL
    {
        /// <summary>
        /// 接口请求的Url
        /// </summary>
        public static string PostURL = DrasaRia.API.APICommonData.JHFConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.JHFConfig.drasariaServiceNo) ? DrasaRia.API.APICommonData.JHFConfig.drasariaServiceNo.Trim().Trim() : "https://pay.paidui.cn";

        /// <summary>
        /// Returns a new dictionary on each call holding the two fields every request carries.
        /// Callers add to it with Add, which throws on a repeated key, so each field may be added
        /// only once.
        /// </summary>
        public static Dictionary<string, string> SameParmer()
        {
            //创建Dictionary集合，把必传参数都放进去

            Dictionary<string, string> sParaTemp = new Dictionary<string, string>();
            // A null mchId throws here; every caller invokes this inside its try block, so that
            // surfaces as a null result.
            sParaTemp.Add("merchant_code", DrasaRia.API.APICommonData.JHFConfig.mchId.Trim());
            // The GUID with hyphens removed gives a 32-hex-character nonce, different for every
            // request.
            sParaTemp.Add("nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim());

            return sParaTemp;
        }

        /// <summary>
        /// 扫码支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnJHFPayMaster BarcodePay(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string PostURLParam = string.Format("{0}/{1}", PostURL, "/Trade/BarcodePayV2");

                // Amount in cents: PayAmt "12.34" becomes 1234. Convert.ToInt32 on a decimal
                // rounds to nearest, halves to even, so "12.345" gives 1234.5 and then 1234.
                int money = Convert.ToInt32(Convert.ToDecimal(payMaster.PayAmt) * 100);

                //创建Dictionary集合，把必传参数都放进去

                Dictionary<string, string> sParaTemp = new Dictionary<string, string>();

                // Replaces the empty dictionary created just above with the common fields.
                sParaTemp = SameParmer();
                sParaTemp.Add("out_trade_no", payMaster.PayOrdNo);
                sParaTemp.Add("auth_code", payMaster.PayAuthNo.Trim());
                sParaTemp.Add("amount", money.ToString());
                sParaTemp.Add("body", "商品");


                //签名
                string param = JHFHelper.getParamSrc(sParaTemp);
                // The signature is computed before "sign" is added, so it covers only the business
                // and common fields; adding "sign" first would put it inside its own signed
                // string.
                string t = JHFHelperExent.Sign(DrasaRia.API.APICommonData.JHFConfig.remark2.Trim(), param, "UTF-8", "SHA1");
                sParaTemp.Add("sign", t);

                // The dictionary serializes as a flat JSON object of string values, which is the
                // request body.
                string parm = JsonConvert.SerializeObject(sParaTemp);

                // The request is logged only in AES-encrypted form; the logged address is the base
                // PostURL, not the full operation path.
                TLog.Log.SaveLogOnlinePay(string.Format("聚好付扫码支付请求参数:{0},请求地址:{1}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm), PostURL));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JHFHelper.httpPost(PostURLParam, data);

                // The response is logged as received, before any parsing.
                TLog.Log.SaveLogOnlinePay(string.Format("聚好付扫码支付返回参数:{0}", result));

                ReturnJHFPayMaster returnJHFPayMaster = new ReturnJHFPayMaster();

                //赋值
                var JArr = new DrasaRia.Common.JsonFile<ReturnJHFPayMaster>();
                // A reply that fails to parse throws into the catch below and yields null.
                return JArr.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                // Every failure, whether configuration, signing, network or parsing, ends here and
                // returns null.
                TLog.Log.SaveLogOnlinePay(string.Format("聚好付扫码支付失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 订单查询
        /// </summary>
        /// <returns></returns>
        public static ReturnJHFPayMaster QueryOrder(DrasaRia.Pay.CommBLL.QueryPayMaster querypayMaster)
        {
            try
            {
                string PostURLParam = string.Format("{0}/{1}", PostURL, "/Trade/QueryOrderV2");

                //创建Dictionary集合，把必传参数都放进去
                Dictionary<string, string> sParaTemp = new Dictionary<string, string>();

                sParaTemp = SameParmer();
                // The order is looked up by the merchant order number alone, beyond the common
                // fields.
                sParaTemp.Add("out_trade_no", querypayMaster.PayOrder);

                //签名
                string param = JHFHelper.getParamSrc(sParaTemp);
                string t = JHFHelperExent.Sign(DrasaRia.API.APICommonData.JHFConfig.remark2.Trim(), param, "UTF-8", "SHA1");
                sParaTemp.Add("sign", t);

                string parm = JsonConvert.SerializeObject(sParaTemp);

                TLog.Log.SaveLogOnlinePay(string.Format("聚好付订单查询请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm)));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JHFHelper.httpPost(PostURLParam, data);

                TLog.Log.SaveLogOnlinePay(string.Format("聚好付订单查询返回参数:{0}", result));

                ReturnJHFPayMaster returnJHFPayMaster = new ReturnJHFPayMaster();

                //赋值
                var JArr = new DrasaRia.Common.JsonFile<ReturnJHFPayMaster>();
                return JArr.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("聚好付订单查询失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款申请
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnJHFPayMaster Refund(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string PostURLParam = string.Format("{0}/{1}", PostURL, "/Trade/Refund");

                //创建Dictionary集合，把必传参数都放进去
                Dictionary<string, string> sParaTemp = new Dictionary<string, string>();
                sParaTemp = SameParmer();
                // Refunds identify the original order by ThirdOrderID, whereas BarcodePay sends
                // PayOrdNo as out_trade_no.
                sParaTemp.Add("out_trade_no", refundApply.ThirdOrderID);
                sParaTemp.Add("out_refund_no", refundApply.RefundOrderID);
                //支付单的支付时间
                string paytime = (refundApply.Define3!=null && !string.IsNullOrEmpty(refundApply.Define3)) ? refundApply.Define3.Split(',')[1] : string.Empty;
                // paytime is the second comma-separated part of Define3, e.g. "A,B" gives "B". A
                // null or empty Define3 sends an empty pay_time, and a Define3 without a comma
                // throws on the index and the method returns null.
                sParaTemp.Add("pay_time", paytime.ToString());
                //退款金额中原金额，单位：分
                int money = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                // Refund amount uses the same cents conversion as BarcodePay, so "5.00" is sent as
                // "500".
                sParaTemp.Add("refund_amount", money.ToString());

                //签名
                string param = JHFHelper.getParamSrc(sParaTemp);
                string t = JHFHelperExent.Sign(DrasaRia.API.APICommonData.JHFConfig.remark2.Trim(), param, "UTF-8", "SHA1");
                sParaTemp.Add("sign", t);

                string parm = JsonConvert.SerializeObject(sParaTemp);

                TLog.Log.SaveLogOnlinePay(string.Format("聚好付退款申请请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm)));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JHFHelper.httpPost(PostURLParam, data);

                TLog.Log.SaveLogOnlinePay(string.Format("聚好付退款申请返回参数:{0}", result));

                ReturnJHFPayMaster returnJHFPayMaster = new ReturnJHFPayMaster();

                //赋值
                var JArr = new DrasaRia.Common.JsonFile<ReturnJHFPayMaster>();
                return JArr.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("聚好付退款申请失败,错误码:{0}", e.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <returns></returns>
        public static ReturnJHFPayMaster QueryRefundOrder(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {

            try
            {
                string PostURLParam = string.Format("{0}/{1}", PostURL, "/Trade/QueryRefundOrder");

                //创建Dictionary集合，把必传参数都放进去
                Dictionary<string, string> sParaTemp = new Dictionary<string, string>();

                sParaTemp = SameParmer();
                // The refund is looked up by the refund order number only, with no original order
                // number sent.
                sParaTemp.Add("out_refund_no", refundApply.RefundOrderID);

                //签名
                string param = JHFHelper.getParamSrc(sParaTemp);
                string t = JHFHelperExent.Sign(DrasaRia.API.APICommonData.JHFConfig.remark2.Trim(), param, "UTF-8", "SHA1");
                sParaTemp.Add("sign", t);

                string parm = JsonConvert.SerializeObject(sParaTemp);

                TLog.Log.SaveLogOnlinePay(string.Format("聚好付退款查询请求参数:{0}", DrasaRia.Pay.CommBLL.DESHelper.AesEncrypt(parm)));

                //转为二进制数据
                byte[] data = Encoding.UTF8.GetBytes(parm);

                //发起post请求
                string result = JHFHelper.httpPost(PostURLParam, data);

                TLog.Log.SaveLogOnlinePay(string.Format("聚好付退款查询返回参数:{0}", result));

                ReturnJHFPayMaster returnJHFPayMaster = new ReturnJHFPayMaster();

                //赋值
                var JArr = new DrasaRia.Common.JsonFile<ReturnJHFPayMaster>();
                return JArr.GetInstanceByStr(result);
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("聚好付退款查询失败,错误码:{0}", e.ToString()));
                return null;
            }
        }
    }

    /// <summary>
    /// 支付请求返回
    /// </summary>
    public class ReturnJHFPayMaster
    {
        /// <summary>
        /// 错误代码，表示本次支付接口调用信息
        ///10000 成功 |10001 请求验证未通过|10005 请求的ip无权限
        ///10006 参数不正确|10009 原交易单不可用|10010 退款单重复|10016 出款账户余额不足（平台充值）
        ///10017 原交易单含退款中状态的退款单|10018 原交易单的退款总额大于支付总额
        ///10019 不允许重复提交的金额（原交易已存在10秒重复）|10300 非法请求
        ///10999 网络繁忙（支付接口调用错误）
        /// </summary>
        public string resp_code { get; set; }

        /// <summary>
        /// 错误描述信息，表示本次支付接口调用信息
        /// </summary>
        public string resp_msg { get; set; }

        /// <summary>
        /// 错误代码，表示本次支付操作的结果
        /// </summary>
        public string result_code { get; set; }

        /// <summary>
        /// 错误描述信息，表示本次支付操作的结果
        /// </summary>
        public string result_msg { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        public string out_trade_no { get; set; }

        /// <summary>
        /// 订单状态（0:支付失败，1:支付成功，2:取消订单）
        /// 退款操作status=1 表示退款成功
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 支付时间yyyyMMddHHmmss 退款操作返回原订单的支付时间
        /// </summary>
        public string pay_time { get; set; }
    }
}
