/*
 * Calls the older command-style payment API: payment by scanned code, payment query, refund and
 * refund query. All four post to the single PostUrl and are told apart by the cmd value in the
 * envelope. Each call fills a request model from APICommonData.NLKLConfig and its argument, then
 * signs it: ObjectToMap and getParamSrc produce the sign text, '|' plus the configured signKey is
 * appended, and the uppercase MD5 is taken. GetCommon wraps model and signature. The JSON is
 * logged through AesEncrypt, posted with the httpPost overload that takes no header, and the reply
 * is logged and parsed by JsonFile. Any exception inside an operation is logged and makes it
 * return null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;
using System.Text;

using System.Security.Cryptography;

namespace DrasaRia.Pay.LKLBLL
{
    public class LKLPayApiBLL
    {
        public static string PostUrl = "https://ipos.lakala.com/q/api/mch/cmd";

        /// <summary>
        /// 通用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cmd"></param>
        /// <param name="sign"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static requestCommonMaster<T> GetCommon<T>(string cmd, string sign, T t)
        {
            // Builds the envelope around reqData. The sign passed in covers only the fields of t.
            // The fields added here are not hashed: appid, token, timestamp (Unix seconds from
            // getTimespan), rnd, ver, cmd, channel and productType. appid, token, cmd and sign are
            // trimmed, so a null in any of them throws.
            return new requestCommonMaster<T>()
            {
                appid = APICommonData.NLKLConfig.appid.Trim(),
                token = APICommonData.NLKLConfig.payStoreAuthToken.Trim(),
                timestamp = LKLHelper.getTimespan().ToString(),
                rnd = Guid.NewGuid().ToString().Replace(" -", "").Substring(0, 32).Trim(),
                ver = "1.0.0",
                cmd = cmd.Trim(),
                channel = "LAKALA",
                productType = "LKL_APP_QR",
                sign = sign.Trim(),
                reqData = t
            };
        }

        /// <summary>
        /// 拉卡拉支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnPayMaster XLKLmicropay(PayMaster payMaster)
        {
            try
            {
                // The amount is sent in integer hundredths: PayAmt 12.34 becomes 1234 and then the
                // 12-character string 000000001234. Convert.ToInt32 rounds to the nearest whole
                // number, with ties going to even, rather than truncating. An amount too large for
                // an int throws and ends in the catch.
                int amount = Convert.ToInt32(payMaster.PayAmt * 100);
                requestPayMaster requestPayModel = new requestPayMaster();
                requestPayModel.authCode = payMaster.PayAuthNo.Trim();
                requestPayModel.shopNo = APICommonData.NLKLConfig.payStoreNo.Trim();
                requestPayModel.termId = APICommonData.NLKLConfig.mchId.Trim();
                requestPayModel.amount = amount.ToString().PadLeft(12, '0').Trim();
                requestPayModel.orderId = payMaster.PayOrdNo.Trim();

                // ObjectToMap leaves out null properties, so an unset field is absent from the
                // sign text rather than appearing as an empty pair. The sign text is the model's
                // keys in ordinal order as key=value pairs joined by '|'. The next line appends
                // '|' and signKey before hashing.
                string signSource = LKLHelper.getParamSrc(LKLHelper.ObjectToMap(requestPayModel)).Trim();
                string sign = LKLHelper.MD5Encrypt(string.Format("{0}|{1}", signSource, APICommonData.NLKLConfig.signKey.Trim()).Trim());
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayApiBLL.GetCommon<requestPayMaster>("QR_MICROPAY", sign, requestPayModel));

                // The request JSON is written to the log through AesEncrypt rather than as plain
                // text.
                Log.SaveLogOnlinePay(string.Format("新拉卡拉支付接口,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(json)));

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                // httpPost returns null on any transport failure; that null is logged and passed
                // straight to GetInstanceByStr.
                string retContent = LKLHelper.httpPost(LKLPayApiBLL.PostUrl, postData);

                Log.SaveLogOnlinePay(string.Format("新拉卡拉支付接口,返回参数:{0}", retContent));
                JsonFile<returnPayMaster> jsonFile = new JsonFile<returnPayMaster>();
                returnPayMaster returnModel = new returnPayMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("新拉卡拉支付接口失败,错误码:{0}",ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 拉卡拉查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static returnPayMaster XLKLquery(QueryPayMaster querypayMaster)
        {
            try
            {
                requestQueryMaster queryModel = new requestQueryMaster();
                queryModel.shopNo = APICommonData.NLKLConfig.payStoreNo.Trim();
                queryModel.termId = APICommonData.NLKLConfig.mchId.Trim();
                // Both the merchant order number and the remote trade number go into the request
                // and the signature. A null in either one throws at Trim, and the method then
                // returns null.
                queryModel.orderId = querypayMaster.PayOrder.Trim();
                queryModel.tradeNo = querypayMaster.QueryOrder.Trim();

                string signSource = LKLHelper.getParamSrc(LKLHelper.ObjectToMap(queryModel)).Trim();
                string sign = LKLHelper.MD5Encrypt(string.Format("{0}|{1}", signSource, APICommonData.NLKLConfig.signKey.Trim()).Trim());
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayApiBLL.GetCommon<requestQueryMaster>("QR_ORDER_QUERY", sign, queryModel));

                Log.SaveLogOnlinePay(string.Format("新拉卡拉查询接口,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(json)));

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                string retContent = LKLHelper.httpPost(LKLPayApiBLL.PostUrl, postData);

                Log.SaveLogOnlinePay(string.Format("新拉卡拉查询接口,返回参数:{0}", retContent));
                JsonFile<returnPayMaster> jsonFile = new JsonFile<returnPayMaster>();
                returnPayMaster returnModel = new returnPayMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("新拉卡拉查询接口失败,错误码:{0}",ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 拉卡拉退款
        /// </summary>
        /// <param name="refundApply">退款申请</param>
        /// <returns></returns>
        public static returnPayMaster XLKLrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt passes through Convert.ToDecimal before scaling, so a value of 5.5
                // becomes 550 and then the padded 000000000550. A value it cannot convert throws
                // and ends in the catch.
                int amount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                requestRefundMaster refundModel = new requestRefundMaster();
                refundModel.shopNo = APICommonData.NLKLConfig.payStoreNo.Trim();
                refundModel.termId = APICommonData.NLKLConfig.mchId.Trim();
                // ThirdOrderID and RefundOrderID are used untrimmed. If either is null,
                // ObjectToMap drops it from the sign text.
                refundModel.tradeNo = refundApply.ThirdOrderID;
                refundModel.amount = amount.ToString().PadLeft(12, '0').Trim();
                // oriDate is the four characters at positions 4 to 7 of Define3, so "ABCD1234EF"
                // yields "1234". A Define3 shorter than eight characters throws, and the refund
                // returns null.
                refundModel.oriDate = refundApply.Define3.Substring(4, 4).ToString();
                refundModel.refundOrderId = refundApply.RefundOrderID;

                string signSource = LKLHelper.getParamSrc(LKLHelper.ObjectToMap(refundModel)).Trim();
                string sign = LKLHelper.MD5Encrypt(string.Format("{0}|{1}", signSource, APICommonData.NLKLConfig.signKey.Trim()).Trim());
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayApiBLL.GetCommon<requestRefundMaster>("QR_REFUND_ORDER", sign, refundModel));
                
                Log.SaveLogOnlinePay(string.Format("新拉卡拉退款接口,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(json)));

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                string retContent = LKLHelper.httpPost(LKLPayApiBLL.PostUrl, postData);

                Log.SaveLogOnlinePay(string.Format("新拉卡拉退款接口,返回参数:{0}", retContent));
                JsonFile<returnPayMaster> jsonFile = new JsonFile<returnPayMaster>();
                returnPayMaster returnModel = new returnPayMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("新拉卡拉退款接口失败,错误码:{0}",ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 拉卡拉退款查询
        /// </summary>
        /// <param name="refundTradeNo"></param>
        /// <param name="refundOrderId">退款订单</param>
        /// <returns></returns>
        public static returnPayMaster XLKLrefundQuery(string refundTradeNo,string refundOrderId)
        {
            try
            {
                requestRefundQueryMaster queryModel = new requestRefundQueryMaster();
                queryModel.shopNo = APICommonData.NLKLConfig.payStoreNo.Trim();
                queryModel.termId = APICommonData.NLKLConfig.mchId.Trim();
                // Both identifiers are trimmed, so a null in either one throws and the query
                // returns null.
                queryModel.refundTradeNo = refundTradeNo.Trim();
                queryModel.refundOrderId = refundOrderId.Trim();

                string signSource = LKLHelper.getParamSrc(LKLHelper.ObjectToMap(queryModel)).Trim();
                string sign = LKLHelper.MD5Encrypt(string.Format("{0}|{1}", signSource, APICommonData.NLKLConfig.signKey.Trim()).Trim());
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(LKLPayApiBLL.GetCommon<requestRefundQueryMaster>("QR_REFUND_QUERY_ORDER", sign, queryModel));

                Log.SaveLogOnlinePay(string.Format("新拉卡拉退款查询接口,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(json)));

                byte[] postData = System.Text.Encoding.UTF8.GetBytes(json);

                string retContent = LKLHelper.httpPost(LKLPayApiBLL.PostUrl, postData);

                Log.SaveLogOnlinePay(string.Format("新拉卡拉退款查询接口,返回参数:{0}", retContent));
                JsonFile<returnPayMaster> jsonFile = new JsonFile<returnPayMaster>();
                returnPayMaster returnModel = new returnPayMaster();
                return jsonFile.GetInstanceByStr(retContent);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("新拉卡拉退款查询接口失败,错误码:{0}",ex.ToString()));
                return null;
            }
        }
    }
}
