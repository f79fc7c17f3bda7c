/*
 * Calls three GTJX endpoints (barcode payment, order query and refund) and turns each JSON reply
 * into a GTJXReturnPayMaster, or null if building, sending or parsing throws. Every call starts
 * from the map built by Common, adds its own fields, signs the map with the configured key, and
 * posts it through GTJXHelper.httpPost. The key is in the map only while the signature is computed
 * and is removed before serializing, so it is not sent. Requests are logged only after
 * DESHelper.AesEncrypt, while responses are logged as received.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace DrasaRia.Pay.GTJXBLL
{
    public class GTJXPayBLL
    {
        /// <summary>
        /// 发送请求的地址 
        /// </summary>
        public static string PostUrl = "https://apicloud.ccrgt.com/crgt/pay-center";

        /// <summary>
        /// Builds the three fields every request shares. randomStr is the current millisecond
        /// count, so two requests made in the same millisecond carry the same value. Dictionary.Add
        /// throws on a duplicate key, so callers must not add these names again.
        /// </summary>
        public static Dictionary<string, string> Common()
        {
            var data = new Dictionary<string, string>();
            data.Add("organNo", APICommonData.GTJXConfig.appid.Trim());
            data.Add("merchantNo", APICommonData.GTJXConfig.mchId.Trim());
            data.Add("randomStr", GTJXHelper.getTimespan().ToString());
            return data;
        }

        /// <summary>
        /// 被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static GTJXReturnPayMaster GTJXScanQrPay(PayMaster payMaster)
        {
            try
            {
                //要发送url
                string url = string.Format("{0}/open-api/pay/scanQrPay", PostUrl);

                // The amount is sent in cents, so a PayAmt of 12.34 becomes 1234. Convert.ToInt32
                // rounds any fraction of a cent instead of truncating it.
                int Price = Convert.ToInt32(payMaster.PayAmt * 100);

                Dictionary<string, string> data = Common();
                data.Add("outerOrderNo", payMaster.PayOrdNo);//订单号
                data.Add("amount", Price.ToString());//消费金额
                data.Add("authCode", payMaster.PayAuthNo);//授权码
                data.Add("deviceId", payMaster.StoreCode + payMaster.DeviceNo);
                data.Add("remark", "星联" + payMaster.StoreCode + payMaster.DeviceNo);
                // The key joins the sorted string as key=<signKey> and is removed only after sign
                // is added. The signature therefore covers every non-empty field plus the key, and
                // sign is not part of its own input.
                data.Add("key", APICommonData.GTJXConfig.signKey.Trim());
                string sign = GTJXHelper.MD5Encrypt(GTJXHelper.getParamSrc(data));
                data.Add("sign", sign);
                data.Remove("key");
                string strTData = JsonConvert.SerializeObject(data);
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(strTData), PostUrl));
                byte[] postDatabyte = Encoding.UTF8.GetBytes(strTData);

                // This is an empty string when the HTTP call failed, because httpPost logs the
                // error and swallows it.
                string json = GTJXHelper.httpPost(url, postDatabyte);
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯被扫支付接口返回参数:{0}", json));

                JsonFile<GTJXReturnPayMaster> JF = new JsonFile<GTJXReturnPayMaster>();
                return JF.GetInstanceByStr(json);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 查询交易
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static GTJXReturnPayMaster GTJXQueryOrder(QueryPayMaster queryPayMaster)
        {
            try
            {
                //要发送url
                string url = string.Format("{0}/open-api/pay/queryOrder", PostUrl);

                Dictionary<string, string> data = Common();
                // The query sends only the shared fields and the trimmed order number, so it
                // matches a payment only when outerOrderNo equals what the payment call sent.
                data.Add("outerOrderNo", queryPayMaster.PayOrder.Trim());//订单号
                data.Add("key", APICommonData.GTJXConfig.signKey.Trim());
                string sign = GTJXHelper.MD5Encrypt(GTJXHelper.getParamSrc(data));
                data.Add("sign", sign);
                data.Remove("key");

                string strTData = JsonConvert.SerializeObject(data);
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯支付订单查询请求参数:{0}", DESHelper.AesEncrypt(strTData)));
                byte[] postDatabyte = Encoding.UTF8.GetBytes(strTData);

                string json = GTJXHelper.httpPost(url, postDatabyte);

                Log.SaveLogOnlinePay(string.Format("调国铁吉讯支付订单查询接口返回参数:{0}", json));

                JsonFile<GTJXReturnPayMaster> JF = new JsonFile<GTJXReturnPayMaster>();
                return JF.GetInstanceByStr(json);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯支付订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static GTJXReturnPayMaster GTJXRefund(RefundApplyMaster refundApply)
        {
            try
            {
                //要发送url
                string url = string.Format("{0}/open-api/pay/refund", PostUrl);

                Dictionary<string, string> data = Common();
                data.Add("outerOrderNo", refundApply.RefundOrderID);//订单号
                // RefundAmt goes through decimal before scaling, so a value of 0.5 becomes exactly
                // 50 cents.
                int Price = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);//消费金额
                data.Add("amount", Price.ToString());//退款金额
                data.Add("notifyUrl", "https://sit.payhost.example/hpay/pay/crgt/notify");//异步回调URL
                data.Add("receiptNo", refundApply.ThirdOrderID);//支付流水号
                data.Add("key", APICommonData.GTJXConfig.signKey.Trim());
                string sign = GTJXHelper.MD5Encrypt(GTJXHelper.getParamSrc(data));
                data.Add("sign", sign);
                data.Remove("key");

                string strTData = JsonConvert.SerializeObject(data);
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯退款接口请求参数:{0}", DESHelper.AesEncrypt(strTData)));
                byte[] postDatabyte = Encoding.UTF8.GetBytes(strTData);

                string json = GTJXHelper.httpPost(url, postDatabyte);

                Log.SaveLogOnlinePay(string.Format("调国铁吉讯退款接口返回参数:{0}", json));

                JsonFile<GTJXReturnPayMaster> JF = new JsonFile<GTJXReturnPayMaster>();
                return JF.GetInstanceByStr(json);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调国铁吉讯退款接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
