/*
 * Builds, signs and sends 随行付 requests for scan payment, order query, refund and refund query.
 * Each method puts its business fields into a JObject, serialises it compactly as reqData, and
 * wraps it with SameParmer's common fields. It then signs that map's getParamSrc text with the
 * configured key, adds sign and posts the JSON to PostUrl plus an endpoint path. The reply is read
 * through JsonFile, and any exception is logged and returns null. Payment and order query choose
 * the sender by SginType, while both refund methods use httpPost.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Text;

namespace DrasaRia.Pay.SXFBLL
{
    public class SXFPayBLL
    {
        /// <summary>
        /// Read once when the class is first used; a missing ValidSSL setting makes ToString throw,
        /// which fails the type initializer for every member. "0" selects httpPost and anything
        /// else selects SXFRestSharp.
        /// </summary>
        public static string SginType = ConfigurationManager.AppSettings["ValidSSL"].ToString();
        /// <summary>
        /// Base address; each method appends its endpoint path after a slash.
        /// </summary>
        public static string PostUrl = "https://openapi.tianquetech.com";

        #region 公共部分参数赋值

        /// <summary>
        ///  参数赋值
        /// </summary>
        /// <param name="reqData">请求业务数据</param>
        /// <param name="posID">终端号</param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string reqData, string posID)
        {
            Dictionary<string, string> jsonDic = new Dictionary<string, string>();
            jsonDic.Add("orgId", APICommonData.SXFNewConfig.appid.Trim());
            // reqId is a 17-digit local time to the millisecond followed by posID, so two calls
            // from the same terminal in the same millisecond get the same reqId.
            jsonDic.Add("reqId", DateTime.Now.ToString("yyyyMMddHHmmssfff") + posID);
            jsonDic.Add("reqData", reqData);
            jsonDic.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            jsonDic.Add("version", "1.0");
            // The signature itself comes from SXFHelper.sign, which uses RSA over SHA-1.
            jsonDic.Add("signType", "RSA");

            return jsonDic;
        }


        #endregion

        #region 随行付被扫支付

        /// <summary>
        ///被扫支付接口
        /// </summary>
        /// <param name="payMaster">支付信息</param>
        /// <returns></returns>
        public static ReturnSXFPayMaster SXFreverseScan(PayMaster payMaster)
        {
            try
            {
                string surl = string.Format("{0}/{1}", PostUrl, "order/reverseScan");

                JObject parmer = new JObject();
                parmer.Add(new JProperty("mno", APICommonData.SXFNewConfig.payStoreNo.Trim()));
                parmer.Add(new JProperty("ordNo", payMaster.PayOrdNo.Trim()));
                parmer.Add(new JProperty("amt", payMaster.PayAmt));
                parmer.Add(new JProperty("authCode", payMaster.PayAuthNo.Trim()));
                parmer.Add(new JProperty("subject", "Shopping"));
                parmer.Add(new JProperty("tradeSource", "02"));
                parmer.Add(new JProperty("trmIp", payMaster.PayIP.Trim()));


                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                // The business JSON is serialised once without indentation, and that same text is
                // both signed and posted, so the two match exactly.
                reqDic = SXFPayBLL.SameParmer(parmer.ToString(Formatting.None, null), payMaster.DeviceNo);

                // sign is not in reqDic yet, so it stays out of the signed text; it has to be
                // added only after signing.
                string paramSrc = SXFHelper.getParamSrc(reqDic);
                // The configured remark2 value is passed as the base64 PKCS#8 private key.
                string sign = SXFHelper.sign(paramSrc, APICommonData.SXFNewConfig.remark2.Trim(), "UTF-8");
                reqDic.Add("sign", sign);

                // The posted body is the flat map including sign, with reqData as a JSON string
                // value rather than a nested object.
                string postdatastr = JsonConvert.SerializeObject(reqDic);
                // The request and URL appear in the log only in DESHelper.AesEncrypt form.
                Log.SaveLogOnlinePay(string.Format("2随行付(新接口{0})被扫支付请求参数:{1}1",SginType, DESHelper.AesEncrypt(string.Format("{0},{1}",postdatastr, surl))));

                byte[] data = Encoding.UTF8.GetBytes(postdatastr);
                string jsonResult = string.Empty;

                // The case-insensitive compare means only "0" picks httpPost.
                if (string.Compare(SginType, "0", true) == 0)
                {
                    jsonResult = SXFHelper.httpPost(surl, data);
                }
                else 
                {
                    jsonResult = SXFHelper.SXFRestSharp(surl, postdatastr);
                }

                Log.SaveLogOnlinePay(string.Format("随行付(新接口)被扫支付返回参数:{0}", jsonResult));

                ReturnSXFPayMaster returnEntity = new ReturnSXFPayMaster();
                JsonFile<ReturnSXFPayMaster> jsonobj = new JsonFile<ReturnSXFPayMaster>();
                // Both senders return an empty string on failure, and that is handed to
                // GetInstanceByStr unchanged.
                returnEntity = jsonobj.GetInstanceByStr(jsonResult);

                return returnEntity;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)被扫支付失败,错误描述:{0}", ex.ToString()));
                // null comes only from an exception here, while a reply carrying a business error
                // still returns as an object.
                return null;
            }
        }

        #endregion

        #region 随行付订单查询

        /// <summary>
        ///订单查询接口
        /// </summary>
        /// <param name="querypayMaster">查询信息</param>
        /// <returns></returns>
        public static ReturnSXFQueryMaster SXFtradeQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                // Only mno and ordNo are sent, so the order is found by the merchant order number
                // given at payment.
                string surl = string.Format("{0}/{1}", PostUrl, "query/tradeQuery");
                JObject parmer = new JObject();
                parmer.Add(new JProperty("mno", APICommonData.SXFNewConfig.payStoreNo.Trim()));
                parmer.Add(new JProperty("ordNo", querypayMaster.PayOrder.Trim()));

                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                reqDic = SXFPayBLL.SameParmer(parmer.ToString(Formatting.None, null), querypayMaster.DeviceNo);

                string paramSrc = SXFHelper.getParamSrc(reqDic);
                string sign = SXFHelper.sign(paramSrc, APICommonData.SXFNewConfig.remark2.Trim(), "UTF-8");
                reqDic.Add("sign", sign);

                string postdatastr = JsonConvert.SerializeObject(reqDic);
                // Unlike the payment log, the URL is not part of the logged text.
                Log.SaveLogOnlinePay(string.Format("随行付(新接口{0})订单查询请求参数:{1}", SginType, DESHelper.AesEncrypt(postdatastr)));

                byte[] data = Encoding.UTF8.GetBytes(postdatastr);

                string jsonResult = string.Empty;

                if (string.Compare(SginType, "0", true) == 0)
                {
                    jsonResult = SXFHelper.httpPost(surl, data);
                }
                else
                {
                    jsonResult = SXFHelper.SXFRestSharp(surl, postdatastr);
                }

                Log.SaveLogOnlinePay(string.Format("随行付(新接口)订单查询返回参数:{0}", jsonResult));

                ReturnSXFQueryMaster returnEntity = new ReturnSXFQueryMaster();
                JsonFile<ReturnSXFQueryMaster> jsonobj = new JsonFile<ReturnSXFQueryMaster>();
                returnEntity = jsonobj.GetInstanceByStr(jsonResult);

                return returnEntity;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }


        #endregion

        #region 随行付退款申请

        /// <summary>
        /// 退款申请接口
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns></returns>
        public static ReturnSXFPayMaster SXFrefund(RefundApplyMaster refundApply)
        {
            try
            {
                // The refund carries its own ordNo from RefundOrderID, and origSxfUuid ties it to
                // the original payment through ThirdOrderID.
                string surl = string.Format("{0}/{1}", PostUrl, "order/refund");
                JObject parmer = new JObject();

                parmer.Add(new JProperty("mno", APICommonData.SXFNewConfig.payStoreNo.Trim()));
                parmer.Add(new JProperty("ordNo", refundApply.RefundOrderID.Trim()));
                parmer.Add(new JProperty("amt", refundApply.RefundAmt));
                parmer.Add(new JProperty("origSxfUuid", refundApply.ThirdOrderID.Trim()));

                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                reqDic = SXFPayBLL.SameParmer(parmer.ToString(Formatting.None, null), refundApply.DeviceNo);

                string paramSrc = SXFHelper.getParamSrc(reqDic);
                string sign = SXFHelper.sign(paramSrc, APICommonData.SXFNewConfig.remark2.Trim(), "UTF-8");
                reqDic.Add("sign", sign);

                string postdatastr = JsonConvert.SerializeObject(reqDic);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款申请请求参数:{0}", DESHelper.AesEncrypt(postdatastr)));

                byte[] data = Encoding.UTF8.GetBytes(postdatastr);

                // Refunds go through httpPost whatever SginType is set to.
                string jsonResult = SXFHelper.httpPost(surl, data);

                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款申请返回参数:{0}", jsonResult));

                // The refund reply is read into ReturnSXFPayMaster, the same type as the payment
                // reply.
                ReturnSXFPayMaster returnEntity = new ReturnSXFPayMaster();
                JsonFile<ReturnSXFPayMaster> jsonobj = new JsonFile<ReturnSXFPayMaster>();
                returnEntity = jsonobj.GetInstanceByStr(jsonResult);

                return returnEntity;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款申请失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion


        #region 随行付退款单查询

        /// <summary>
        ///退款查询接口
        /// </summary>
        /// <param name="refundApply">退款信息</param>
        /// <returns></returns>
        public static ReturnSXFQueryMaster SXFrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                // Refund status is looked up by the refund's own ordNo, the RefundOrderID sent
                // with the refund.
                string surl = string.Format("{0}/{1}", PostUrl, "query/refundQuery");
                JObject parmer = new JObject();
                parmer.Add(new JProperty("mno", APICommonData.SXFNewConfig.payStoreNo.Trim()));
                parmer.Add(new JProperty("ordNo", refundApply.RefundOrderID.Trim()));

                Dictionary<string, string> reqDic = new Dictionary<string, string>();
                reqDic = SXFPayBLL.SameParmer(parmer.ToString(Formatting.None, null), refundApply.DeviceNo);

                string paramSrc = SXFHelper.getParamSrc(reqDic);
                string sign = SXFHelper.sign(paramSrc, APICommonData.SXFNewConfig.remark2.Trim(), "UTF-8");
                reqDic.Add("sign", sign);

                string postdatastr = JsonConvert.SerializeObject(reqDic);
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款查询请求参数:{0}", DESHelper.AesEncrypt(postdatastr)));

                byte[] data = Encoding.UTF8.GetBytes(postdatastr);

                // Like the refund itself, this always uses httpPost.
                string jsonResult = SXFHelper.httpPost(surl, data);

                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款查询返回参数:{0}", jsonResult));

                // The reply reuses ReturnSXFQueryMaster, the order query's reply type.
                ReturnSXFQueryMaster returnEntity = new ReturnSXFQueryMaster();
                JsonFile<ReturnSXFQueryMaster> jsonobj = new JsonFile<ReturnSXFQueryMaster>();
                returnEntity = jsonobj.GetInstanceByStr(jsonResult);

                return returnEntity;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("随行付(新接口)退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        } 
        #endregion
    }
}
