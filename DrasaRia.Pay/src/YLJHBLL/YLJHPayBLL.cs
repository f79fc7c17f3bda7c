/*
 * Calls a payment gateway for auth-code payment, order query, payment reversal and refund. Each
 * method starts from SameParmer's common fields and adds its own. It then signs the sorted
 * non-empty fields with the merchant key, sends them as XML and logs an encrypted copy of the
 * request along with the raw reply. Payment and query turn the XML reply into JSON and parse it
 * into ReturnYLJHMaster, refund returns the raw XML and reversal returns nothing. Every method
 * logs and swallows its exceptions, returning null where it has a result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;

namespace DrasaRia.Pay.YLJHBLL
{
    /// <summary>
    /// 银联聚合支付BLL类层
    /// </summary>
    public class YLJHPayBLL
    {
        /// <summary>
        /// 商户号
        /// </summary>
        public static string mch_id = DrasaRia.API.APICommonData.YLJHPConfig.mchId.Trim();
        /// <summary>
        /// 签名密钥
        /// </summary>
        public static string SginKey = DrasaRia.API.APICommonData.YLJHPConfig.signKey.Trim();
        /// <summary>
        /// 网关地址
        /// </summary>
        public static string PostUrl = "https://qra.95516.com/pay/gateway";

        #region 公共请求参数
        /// <summary>
        /// 公共请求参数
        /// </summary>
        /// <param name="service">接口类型</param>
        /// <param name="out_trade_no">商户订单号</param>
        /// <returns>请求参数集合</returns>
        public static Dictionary<string, string> SameParmer(string service, string out_trade_no)
        {
            // mch_id and SginKey are read once from configuration when the class is first used.
            // Every request gets a fresh 32-character random nonce, a GUID without dashes, and
            // sign_type is fixed to MD5 to match GetMD5.
            return new Dictionary<string, string>()
            {
                { "service", service },
                { "mch_id", mch_id },
                { "sign_type", "MD5" },
                { "out_trade_no", out_trade_no },
                { "nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim() }
            };
        }
        #endregion

        #region 付款码支付
        /// <summary>
        /// 付款码支付
        /// </summary>
        /// <param name="payMaster">支付信息</param>
        /// <returns>支付结果</returns>
        public static ReturnYLJHMaster YLJHmicropay(PayMaster payMaster)
        {
            try
            {
                // Amounts go out in cents, so 12.34 becomes 1234; Convert.ToInt32 rounds to the
                // nearest integer.
                int totalFee = Convert.ToInt32(payMaster.PayAmt * 100);
                // The merchant order number becomes out_trade_no; PayOrdNo, PayIP and PayAuthNo
                // must be non-null because each one is trimmed.
                Dictionary<string, string> paramsMap = SameParmer("unified.trade.micropay", payMaster.PayOrdNo.Trim());
                paramsMap.Add("body", "商品");
                paramsMap.Add("total_fee", totalFee.ToString());
                paramsMap.Add("mch_create_ip", payMaster.PayIP.Trim());
                paramsMap.Add("auth_code", payMaster.PayAuthNo.Trim());
                // The string to sign covers the fields added so far in ordinal key order, with
                // empty values dropped, so it begins auth_code=…&body=… and ends
                // sign_type=MD5&total_fee=1234.
                string paramSrc = YLJHPayHelper.getParamSrc(paramsMap);
                // The key is appended as &key= after the sorted fields, and the uppercase MD5 of
                // the whole string becomes the signature.
                string sign = YLJHPayHelper.GetMD5(string.Format("{0}&key={1}", paramSrc, SginKey));
                // sign is added only after hashing, so it is never part of its own input.
                paramsMap.Add("sign", sign);
                // The XML carries every field in insertion order, including empty ones, while the
                // signature covered only the non-empty ones.
                string xml = YLJHPayHelper.toXml(paramsMap);
                // Only an AES-encrypted copy of the request XML is logged.
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合支付支付接口请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(xml), PostUrl));
                byte[] data = Encoding.UTF8.GetBytes(xml);
                // A failed POST yields null, which getdict turns into an empty string before
                // parsing.
                string result = YLJHPayHelper.httpPost(PostUrl, data);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合支付支付接口返回参数:{0}", result));
                JsonFile<ReturnYLJHMaster> jsonFile = new JsonFile<ReturnYLJHMaster>();
                // The reply XML is flattened into a JSON object of element names and texts, then
                // parsed into ReturnYLJHMaster by JsonFile.
                return jsonFile.GetInstanceByStr(YLJHPayHelper.getdict(result));
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合支付支付接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 查询订单
        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="querypayMaster">查询信息</param>
        /// <returns>查询结果</returns>
        public static ReturnYLJHMaster YLJHquery(QueryPayMaster querypayMaster)
        {
            try
            {
                // A missing gateway transaction id becomes an empty string, which leaves
                // transaction_id out of the signature while the XML still carries it as an empty
                // element.
                string transactionId = (querypayMaster.QueryOrder != null && !string.IsNullOrEmpty(querypayMaster.QueryOrder))
                    ? querypayMaster.QueryOrder.Trim() : string.Empty;
                Dictionary<string, string> paramsMap = SameParmer("unified.trade.query", querypayMaster.PayOrder.Trim());
                paramsMap.Add("transaction_id", transactionId);
                string paramSrc = YLJHPayHelper.getParamSrc(paramsMap);
                string sign = YLJHPayHelper.GetMD5(string.Format("{0}&key={1}", paramSrc, SginKey));
                paramsMap.Add("sign", sign);
                string xml = YLJHPayHelper.toXml(paramsMap);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合查询接口请求参数:{0}", DESHelper.AesEncrypt(xml)));
                byte[] data = Encoding.UTF8.GetBytes(xml);
                string result = YLJHPayHelper.httpPost(PostUrl, data);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合查询接口返回参数:{0}", result));
                JsonFile<ReturnYLJHMaster> jsonFile = new JsonFile<ReturnYLJHMaster>();
                return jsonFile.GetInstanceByStr(YLJHPayHelper.getdict(result));
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 撤销订单
        /// <summary>
        /// 撤销订单
        /// </summary>
        /// <param name="out_trade_no">商户订单号</param>
        public static void YLJHreverse(string out_trade_no)
        {
            try
            {
                // Reversal sends only the common fields; the reply is only logged, so callers
                // cannot tell whether it succeeded.
                Dictionary<string, string> paramsMap = SameParmer("unified.micropay.reverse", out_trade_no.Trim());
                string paramSrc = YLJHPayHelper.getParamSrc(paramsMap);
                string sign = YLJHPayHelper.GetMD5(string.Format("{0}&key={1}", paramSrc, SginKey));
                paramsMap.Add("sign", sign);
                string xml = YLJHPayHelper.toXml(paramsMap);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合撤销接口请求参数:{0}", DESHelper.AesEncrypt(xml)));
                byte[] data = Encoding.UTF8.GetBytes(xml);
                string result = YLJHPayHelper.httpPost(PostUrl, data);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合撤销接口返回参数:{0}", result));
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联聚合撤销接口失败,错误码:{0}", ex.ToString()));
            }
        }
        #endregion

        #region 申请退款
        /// <summary>
        /// 申请退款
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns>接口返回内容</returns>
        public static string YLJHrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // Amounts are converted to decimal before being scaled by 100, so 0.1 gives
                // exactly 10 cents; a value that cannot convert throws, and the method returns
                // null.
                int totalFee = Convert.ToInt32(Convert.ToDecimal(refundApply.OrderAmt) * 100);
                int refundFee = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                // out_trade_no is empty here, so it drops out of the signature; the refund is
                // identified by transaction_id and out_refund_no.
                Dictionary<string, string> paramsMap = SameParmer("unified.trade.refund", string.Empty);
                paramsMap.Add("out_refund_no", refundApply.RefundOrderID.Trim());
                paramsMap.Add("total_fee", totalFee.ToString());
                paramsMap.Add("refund_fee", refundFee.ToString());
                paramsMap.Add("transaction_id", refundApply.ThirdOrderID.Trim());
                string paramSrc = YLJHPayHelper.getParamSrc(paramsMap);
                string sign = YLJHPayHelper.GetMD5(string.Format("{0}&key={1}", paramSrc, SginKey));
                paramsMap.Add("sign", sign);
                string xml = YLJHPayHelper.toXml(paramsMap);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联支付退款接口请求参数:{0}", DESHelper.AesEncrypt(xml)));
                byte[] data = Encoding.UTF8.GetBytes(xml);
                string result = YLJHPayHelper.httpPost(PostUrl, data);
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联支付退款接口返回参数:{0}", result));
                // The raw reply XML is returned unparsed; null means the request, or a step before
                // it, failed.
                return result;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("调银联支付退款接口失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
    }
}
