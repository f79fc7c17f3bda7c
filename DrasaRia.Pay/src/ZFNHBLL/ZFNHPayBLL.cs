/*
 * Sends scan-pay, order query, refund and refund query requests to one HTTP service and returns
 * each reply parsed into returnZFNHPayMaster. Each request starts from ZFNHGetComm's merchant id
 * and timestamp, adds its own fields, is signed over the source string from
 * ZFNHHelper.getParamSrc, then goes as a UTF-8 JSON body through ZFNHHelper.httpPost to PostUrl
 * plus an endpoint path. Request bodies are logged only after DESHelper.AesEncrypt, while replies
 * are logged as received. Any exception, including Trim on a null field, is logged and turned into
 * a null return.
 */
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;

namespace DrasaRia.Pay.ZFNHBLL
{
    /// <summary>
    /// 智付-农行
    /// </summary>
    public class ZFNHPayBLL
    {

        /// <summary>
        /// Base address only; each method appends its path, for example "/refund/query" for the
        /// refund query.
        /// </summary>
        public static string PostUrl = "https://shp.echase.cn/api/chase/pay";

        /// <summary>
        /// Builds a new dictionary per call, so every request gets its own timestamp (local time,
        /// pattern yyyy-MM-dd HH:mm:ss) and the callers can Add fields without affecting each
        /// other.
        /// </summary>
        public static Dictionary<string, string> ZFNHGetComm()
        {
            return new Dictionary<string, string>
            {
                { "merchant_id", APICommonData.ZFNHConfig.mchId.Trim() },
                { "timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };
        }

        /// <summary>
        /// 智付农行二维码支付请求接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnZFNHPayMaster ZFNHCreate(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}{1}", ZFNHPayBLL.PostUrl, "/create");
                Dictionary<string, string> parameters = ZFNHGetComm();
                parameters.Add("out_trade_no", payMaster.PayOrdNo.Trim());
                // Always two decimals: 12.5 is sent as "12.50" and 8 as "8.00".
                parameters.Add("total_amount", payMaster.PayAmt.ToString("0.00"));
                parameters.Add("pay_type", "micro");
                parameters.Add("auth_code", payMaster.PayAuthNo.Trim());
                // terminal_id takes the payStoreAuthToken setting untrimmed, and location below
                // takes the trimmed signKey setting.
                parameters.Add("terminal_id", APICommonData.ZFNHConfig.payStoreAuthToken);
                // Store "StoreA" with device "01" gives body "StoreA_01".
                parameters.Add("body", payMaster.StoreName + "_" + payMaster.DeviceNo);
                parameters.Add("location", APICommonData.ZFNHConfig.signKey.Trim());
                // The source string covers only the fields added so far, which is why sign is
                // added after it is built and is not part of its own input.
                string srcParam = ZFNHHelper.getParamSrc(parameters).Trim();
                // Signs with the trimmed remark2 setting; all four requests repeat this call, so
                // changing the key source means changing each method.
                string sign = ZFNHHelper.Sign(APICommonData.ZFNHConfig.remark2.Trim(), srcParam, "UTF-8");
                parameters.Add("sign", sign);
                // Serialized after signing, so the JSON body carries sign next to the fields it
                // covers.
                string strParam = JsonConvert.SerializeObject(parameters);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(strParam);
                #region 输出日志
                // The body reaches the log only in encrypted form.
                Log.SaveLogOnlinePay(string.Format("智付农行被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(strParam), ZFNHPayBLL.PostUrl));
                #endregion
                string jsonStr = ZFNHHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("智付农行被扫支付返回参数:{0}", jsonStr));
                JsonFile<returnZFNHPayMaster> jsonFile = new JsonFile<returnZFNHPayMaster>();
                return jsonFile.GetInstanceByStr(jsonStr);
            }
            catch (Exception ex)
            {
                ///输出日志
                Log.SaveLogOnlinePay(string.Format("智付农行被扫支付失败,错误码:{0}", ex.ToString()));
                // Null stands for every failure here, from a null field to a network error, so the
                // caller cannot tell whether the charge went through; ZFNHQuery with the same
                // out_trade_no can check.
                return null;
            }
        }

        /// <summary>
        /// 按商户订单号查询订单支付结果
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static returnZFNHPayMaster ZFNHQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                string url = string.Format("{0}{1}", ZFNHPayBLL.PostUrl, "/query");
                Dictionary<string, string> parameters = ZFNHGetComm();
                // The order is identified only by the merchant order number.
                parameters.Add("out_trade_no", querypayMaster.PayOrder.Trim());
                string srcParam = ZFNHHelper.getParamSrc(parameters).Trim();
                string sign = ZFNHHelper.Sign(APICommonData.ZFNHConfig.remark2.Trim(), srcParam, "UTF-8");
                parameters.Add("sign", sign);
                string strParam = JsonConvert.SerializeObject(parameters);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(strParam);
                Log.SaveLogOnlinePay(string.Format("智付农行订单支付结果查询接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                string jsonStr = ZFNHHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("智付农行订单支付结果查询接口返回参数:{0}", jsonStr));
                JsonFile<returnZFNHPayMaster> jsonFile = new JsonFile<returnZFNHPayMaster>();
                return jsonFile.GetInstanceByStr(jsonStr);
            }
            catch (Exception ex)
            {
                ///输出日志
                Log.SaveLogOnlinePay(string.Format("智付农行订单支付结果查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 智付农行普通支付退款接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnZFNHPayMaster ZFNHRefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}{1}", ZFNHPayBLL.PostUrl, "/refund");
                Dictionary<string, string> parameters = ZFNHGetComm();
                parameters.Add("out_refund_no", refundApply.RefundOrderID.Trim());
                // The original order is referenced by ThirdOrderID, sent untrimmed, while the
                // refund itself is keyed by RefundOrderID, which ZFNHRefundQuery uses to find it.
                parameters.Add("out_trade_no", refundApply.ThirdOrderID);
                // RefundAmt passes through Convert.ToDecimal before formatting, so 5 is sent as
                // "5.00"; a value that cannot be converted throws and ends in the null return.
                parameters.Add("refund_amount", Convert.ToDecimal(refundApply.RefundAmt).ToString("0.00"));
                string srcParam = ZFNHHelper.getParamSrc(parameters).Trim();
                string sign = ZFNHHelper.Sign(APICommonData.ZFNHConfig.remark2.Trim(), srcParam, "UTF-8");
                parameters.Add("sign", sign);
                string strParam = JsonConvert.SerializeObject(parameters);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(strParam);
                Log.SaveLogOnlinePay(string.Format("智付农行退款申请接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                string jsonStr = ZFNHHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("智付农行退款申请接口返回参数:{0}", jsonStr));
                JsonFile<returnZFNHPayMaster> jsonFile = new JsonFile<returnZFNHPayMaster>();
                return jsonFile.GetInstanceByStr(jsonStr);
            }
            catch (Exception ex)
            {
                ///输出日志
                Log.SaveLogOnlinePay(string.Format("智付农行退款申请接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款查询接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnZFNHPayMaster ZFNHRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}{1}", ZFNHPayBLL.PostUrl, "/refund/query");
                Dictionary<string, string> parameters = ZFNHGetComm();
                // Looks the refund up only by out_refund_no, so the same RefundOrderID given to
                // ZFNHRefund must be passed here.
                parameters.Add("out_refund_no", refundApply.RefundOrderID.Trim());
                string srcParam = ZFNHHelper.getParamSrc(parameters).Trim();
                string sign = ZFNHHelper.Sign(APICommonData.ZFNHConfig.remark2.Trim(), srcParam, "UTF-8");
                parameters.Add("sign", sign);
                string strParam = JsonConvert.SerializeObject(parameters);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(strParam);
                Log.SaveLogOnlinePay(string.Format("智付农行退款查询接口请求参数:{0}", DESHelper.AesEncrypt(strParam)));
                string jsonStr = ZFNHHelper.httpPost(url, data);
                Log.SaveLogOnlinePay(string.Format("智付农行退款查询接口返回参数:{0}", jsonStr));
                JsonFile<returnZFNHPayMaster> jsonFile = new JsonFile<returnZFNHPayMaster>();
                return jsonFile.GetInstanceByStr(jsonStr);
            }
            catch (Exception ex)
            {
                ///输出日志
                Log.SaveLogOnlinePay(string.Format("智付农行退款查询接口失败,错误码:{0}", ex.ToString()));
                // As in the other methods, null means no usable reply, not that the refund failed.
                return null;
            }
        }
    }
}
