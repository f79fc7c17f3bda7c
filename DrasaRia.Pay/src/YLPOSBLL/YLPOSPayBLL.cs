/*
 * Builds, signs and sends four POS-link requests (pay, order query, refund and refund query) and
 * maps each JSON reply onto a response entity. Every method follows the same sequence. It starts
 * from SameParmer's merchant and terminal codes, adds its own fields and serializes the dictionary
 * to JSON. It then signs that exact string with GetOpenSIG and logs the request and signature in
 * encrypted form. Next it sends the request through one of YLPOSHelper's two transports, chosen by
 * SginType, logs the raw reply and deserializes it. Because the signature is derived from a digest
 * of that exact JSON string, the body must not be changed or re-serialized after signing. Any
 * exception inside a method yields null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text;

namespace DrasaRia.Pay.YLPOSBLL
{
    /// <summary>
    /// 银联API接口
    /// </summary>
    public class YLPOSPayBLL
    {

        //配置信息取值
        public static string SginType = ConfigurationManager.AppSettings["YSRSA"].ToString();


        /// <summary>
        /// Each method appends its own versioned path to this base: pay uses v6, and query, refund
        /// and refund query use v2.
        /// </summary>
        public static string PostUrl = "https://api-mop-wh.open.chinaums.com";

        #region OPEN-BODY-SIG签名

        /// <summary>
        /// 获取OPEN_BODY_SIG签名
        /// </summary>
        /// <param name="strSig"></param>
        /// <returns></returns>
        public static string GetOpenSIG(string strSig, string strAppkey)
        {
            //生成摘要
            string strDigest = YLPOSHelper.SHA256Hex(strSig);
            //商户appId
            string strYLPOSAppId = APICommonData.YLPOSConfig.appid.Trim();
            //应用分配标识
            string strsecret = strAppkey.Trim();
            //时间戳
            string strTimestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            //随机数
            string strNonce = System.Guid.NewGuid().ToString().Replace("-", "").Trim();
            //生成签名
            string strhmacsha256 = YLPOSHelper.HMACSHA256(string.Format("{0}{1}{2}{3}", strYLPOSAppId.Trim(), strTimestamp, strNonce, strDigest), strsecret.Trim());
            //拼接OPEN_BOSY_SIG
            return "OPEN-BODY-SIG AppId=" + "\"" + strYLPOSAppId + "\"" + ", " + "Timestamp=" + "\"" + strTimestamp + "\"" + ", " + "Nonce=" + "\"" + strNonce + "\"" + ", " + "Signature=" + "\"" + strhmacsha256 + "\"";
        }
        #endregion 获取open-body-sig

        #region 参数初始化
        /// <summary>
        /// 返回相同的参数
        /// </summary>
        public static Dictionary<string, string> SameParmer()
        {
            // The codes come from the shared YLPOSConfig and are trimmed. A new dictionary is
            // built on every call, so callers can Add to it without seeing another request's keys;
            // adding merchantCode or terminalCode again would throw ArgumentException.
            Dictionary<string, string> dicSameParmer = new Dictionary<string, string>
            {
                { "merchantCode", APICommonData.YLPOSConfig.mchId.Trim() },
                { "terminalCode", APICommonData.YLPOSConfig.remark1.Trim() }
            };
            return dicSameParmer;
        }

        #endregion 参数初始化

        #region 创建支付
        /// <summary>
        /// 创建支付
        /// </summary>
        public static YLPOSReturnPayMaster Pay(PayMaster payMaster)
        {
            // The exception handler covers building, signing and parsing. Transport failures do
            // not reach it, because the helpers return strings instead of throwing.
            try
            {
                string strPostUrl = string.Format("{0}/v6/poslink/transaction/pay", PostUrl);
                //支付金额(分)
                int intAmount = Convert.ToInt32(payMaster.PayAmt * 100);

                Dictionary<string, string> dicSameParmer = YLPOSPayBLL.SameParmer();

                // Amounts are sent in fen, as strings. For example, a PayAmt of 12.34 becomes
                // 1234. Convert.ToInt32 rounds to the nearest integer instead of truncating, so a
                // third decimal place is rounded away.
                dicSameParmer.Add("transactionAmount", intAmount.ToString());
                //交易货币代码(固定值:156 人民币)
                dicSameParmer.Add("transactionCurrencyCode", "156");
                //订单号
                dicSameParmer.Add("merchantOrderId", payMaster.PayOrdNo);
                //商品名称
                dicSameParmer.Add("merchantRemark", "商品");
                //固定字符
                dicSameParmer.Add("payMode", "CODE_SCAN");
                //付款码
                dicSameParmer.Add("payCode", payMaster.PayAuthNo.Trim());
                //固定值(11:移动端APP)
                dicSameParmer.Add("deviceType", "11");
                //IP
                dicSameParmer.Add("ip", payMaster.PayIP);

                //转换成json格式的报文
                string strJsonData = JsonConvert.SerializeObject(dicSameParmer);

                // GetOpenSIG hashes the JSON to a SHA-256 hex digest and concatenates appid, a
                // local yyyyMMddHHmmss timestamp, a 32-character GUID nonce and the digest. It
                // takes an HMAC of that with signKey and returns an OPEN-BODY-SIG string holding
                // AppId, Timestamp, Nonce and Signature, which is sent as-is in the Authorization
                // header.
                string strSig = YLPOSPayBLL.GetOpenSIG(strJsonData, APICommonData.YLPOSConfig.signKey.Trim());

                // The body and the signature go to the log only in AES-encrypted form through
                // DESHelper; the URL is logged in plain text.
                Log.SaveLogOnlinePay(string.Format("银联POS支付请求参数2:{0},请求地址:{1},认证内容:{2}",
                    DESHelper.AesEncrypt(strJsonData),
                    strPostUrl,
                    DESHelper.AesEncrypt(strSig)));


                //返回的Json格式报文
                string responseJson = string.Empty;
                // SginType comes from the YSRSA app setting, read once when the class loads. A
                // value of "0", compared case-insensitively, selects HttpWebRequest; any other
                // value selects RestSharp. Both paths send the same body and header.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    byte[] data = Encoding.UTF8.GetBytes(strJsonData);
                    responseJson = YLPOSHelper.httpPost(strPostUrl, data, strSig);
                }
                else
                {
                    responseJson = YLPOSHelper.FYRestSharp(strPostUrl, strJsonData, strSig);
                }

                // The reply is logged unencrypted, and it is logged even when it is empty after a
                // failed transport call.
                Log.SaveLogOnlinePay(string.Format("银联POS支付返回参数:{0}", responseJson));
                YLPOSReturnPayMaster retMelriBexCreatePayMaster = new YLPOSReturnPayMaster();
                JsonFile<YLPOSReturnPayMaster> parser = new JsonFile<YLPOSReturnPayMaster>();
                // The parsed object replaces the empty instance created above, and callers read
                // errCode, errInfo and orderId from it.
                retMelriBexCreatePayMaster = parser.GetInstanceByStr(responseJson);
                return retMelriBexCreatePayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS支付失败,错误码:{0}", ex.ToString()));
                // Callers must check for null as well as for the errCode inside a non-null result.
                return null;
            }
        }
        #endregion

        #region 订单查询
        /// <summary>
        /// 订单查询
        /// </summary>
        public static YLPOSReturnQueryMaster Query(QueryPayMaster querypayMaster)
        {
            try
            {
                string strPostUrl = string.Format("{0}/v2/poslink/transaction/query", PostUrl);

                // Only merchantOrderId is added, so the query identifies the order by the merchant
                // order number that the pay call sent as PayOrdNo.
                Dictionary<string, string> dicSameParmer = YLPOSPayBLL.SameParmer();

                //订单号
                dicSameParmer.Add("merchantOrderId", querypayMaster.PayOrder);

                //转换成json格式的报文
                string strJsonData = JsonConvert.SerializeObject(dicSameParmer);

                string strSig = YLPOSPayBLL.GetOpenSIG(strJsonData, APICommonData.YLPOSConfig.signKey.Trim());

                Log.SaveLogOnlinePay(string.Format("银联POS支付订单查询请求参数:{0},认证内容:{1}",
                    DESHelper.AesEncrypt(strJsonData),
                    DESHelper.AesEncrypt(strSig)));
                //返回的Json格式报文
                string responseJson = string.Empty;
                // This uses the same transport switch as Pay, so the YSRSA setting affects all
                // four operations alike.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    byte[] data = Encoding.UTF8.GetBytes(strJsonData);
                    responseJson = YLPOSHelper.httpPost(strPostUrl, data, strSig);
                }
                else
                {
                    responseJson = YLPOSHelper.FYRestSharp(strPostUrl, strJsonData, strSig);
                }

                Log.SaveLogOnlinePay(string.Format("银联POS支付订单查询返回参数:{0}", responseJson));
                YLPOSReturnQueryMaster retMelriBexCreatePayMaster = new YLPOSReturnQueryMaster();
                JsonFile<YLPOSReturnQueryMaster> parser = new JsonFile<YLPOSReturnQueryMaster>();
                // The reply is parsed as YLPOSReturnQueryMaster, which adds queryResCode,
                // queryResDesc and queryResInfo on top of errCode, errInfo and orderId.
                retMelriBexCreatePayMaster = parser.GetInstanceByStr(responseJson);
                return retMelriBexCreatePayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS支付订单查询失败,错误码:{0}", ex.ToString()));
                // A null here means the query failed locally, not that the order is unpaid.
                return null;
            }
        }
        #endregion


        #region 退款
        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static YLPOSReturnPayMaster Refund(RefundApplyMaster refundApply)
        {
            try
            {
                string strPostUrl = string.Format("{0}/v2/poslink/transaction/refund", PostUrl);

                //退款金额(分)
                int intAmount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);

                // The refund amount above goes through Convert.ToDecimal before scaling to fen, so
                // a RefundAmt of 5.5 becomes 550. The refund names the original order by
                // ThirdOrderID and the refund by RefundOrderID, not by the merchantOrderId used in
                // Pay.
                Dictionary<string, string> dicSameParmer = YLPOSPayBLL.SameParmer();

                //原订单号
                dicSameParmer.Add("originalOrderId", refundApply.ThirdOrderID);
                //退货申请号
                dicSameParmer.Add("refundRequestId", refundApply.RefundOrderID);
                //退款金额
                dicSameParmer.Add("transactionAmount", intAmount.ToString());

                //转换成json格式的报文
                string strJsonData = JsonConvert.SerializeObject(dicSameParmer);

                string strSig = YLPOSPayBLL.GetOpenSIG(strJsonData, APICommonData.YLPOSConfig.signKey.Trim());

                Log.SaveLogOnlinePay(string.Format("银联POS支付退款请求参数:{0},认证内容:{1}",
                    DESHelper.AesEncrypt(strJsonData),
                    DESHelper.AesEncrypt(strSig)));


                //返回的Json格式报文
                string responseJson = string.Empty;
                // The request is signed and sent the same way as Pay, only with a different path
                // and body.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    byte[] data = Encoding.UTF8.GetBytes(strJsonData);
                    responseJson = YLPOSHelper.httpPost(strPostUrl, data, strSig);
                }
                else
                {
                    responseJson = YLPOSHelper.FYRestSharp(strPostUrl, strJsonData, strSig);
                }

                Log.SaveLogOnlinePay(string.Format("银联POS支付退款返回参数:{0}", responseJson));
                YLPOSReturnPayMaster retMelriBexCreatePayMaster = new YLPOSReturnPayMaster();
                JsonFile<YLPOSReturnPayMaster> parser = new JsonFile<YLPOSReturnPayMaster>();
                // A refund reply has the same shape as a pay reply, so it reuses
                // YLPOSReturnPayMaster.
                retMelriBexCreatePayMaster = parser.GetInstanceByStr(responseJson);
                return retMelriBexCreatePayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS支付退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion

        #region 退款订单查询
        /// <summary>
        /// 退款订单查询
        /// </summary>
        public static YLPOSReturnQueryMaster QueryRefund(RefundApplyMaster refundApply)
        {
            try
            {
                string strPostUrl = string.Format("{0}/v2/poslink/transaction/query-refund", PostUrl);

                // The same originalOrderId and refundRequestId pair that Refund sent is added
                // here, so the refund being checked is found by the values given when it was
                // created.
                Dictionary<string, string> dicSameParmer = YLPOSPayBLL.SameParmer();

                //原订单号
                dicSameParmer.Add("originalOrderId", refundApply.ThirdOrderID);
                //退货申请号
                dicSameParmer.Add("refundRequestId", refundApply.RefundOrderID);

                //转换成json格式的报文
                string strJsonData = JsonConvert.SerializeObject(dicSameParmer);

                string strSig = YLPOSPayBLL.GetOpenSIG(strJsonData, APICommonData.YLPOSConfig.signKey.Trim());

                Log.SaveLogOnlinePay(string.Format("银联POS支付退款查询请求参数:{0},认证内容:{1}",
                    DESHelper.AesEncrypt(strJsonData),
                    DESHelper.AesEncrypt(strSig)));

                //返回的Json格式报文
                string responseJson = string.Empty;
                if (string.Compare(SginType, "0", true) == 0)
                {
                    byte[] data = Encoding.UTF8.GetBytes(strJsonData);
                    responseJson = YLPOSHelper.httpPost(strPostUrl, data, strSig);
                }
                else
                {
                    responseJson = YLPOSHelper.FYRestSharp(strPostUrl, strJsonData, strSig);
                }

                Log.SaveLogOnlinePay(string.Format("银联POS支付退款查询返回参数:{0}", responseJson));
                YLPOSReturnQueryMaster retMelriBexCreatePayMaster = new YLPOSReturnQueryMaster();
                JsonFile<YLPOSReturnQueryMaster> parser = new JsonFile<YLPOSReturnQueryMaster>();
                // The refund query reply is parsed with the same query entity that order queries
                // use.
                retMelriBexCreatePayMaster = parser.GetInstanceByStr(responseJson);
                return retMelriBexCreatePayMaster;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("银联POS支付退款查询失败,错误码:{0}", ex.ToString()));
                // As in the other operations, a null return means a local exception, not a refund
                // status.
                return null;
            }
        }
        #endregion
    }
}
