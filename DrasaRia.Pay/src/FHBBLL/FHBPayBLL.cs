/*
 * Calls four payment-gateway endpoints under PostUrl (passive-scan pay, pay status query, refund
 * apply and refund query) and follows the same pattern for each. It builds a string dictionary,
 * turns it into a signing string with FHBPayHelper.getParamSrc, and signs that string with the
 * configured key remark2. It sends the same dictionary as a UTF-8 JSON body through
 * FHBPayHelper.httpPost, together with the signature and partnerCode, then deserializes the reply.
 * The request body is logged only after DESHelper.AesEncrypt, and the raw response is logged as
 * received. Any exception is logged and becomes a null return, so callers must test for null
 * before reading the response.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage;
using DrasaRia.TLog;
using Newtonsoft.Json;

namespace DrasaRia.Pay.FHBBLL
{
    public class FHBPayBLL
    {
        /// <summary>
        /// Read once, when the class is first used. A null appid in APICommonData.FHBConfig makes
        /// Trim throw inside the static initializer, and every later use of the class then fails
        /// with TypeInitializationException.
        /// </summary>
        public static string partnerCode = APICommonData.FHBConfig.appid.Trim();

        //访问域名
        public static string PostUrl = "https://cloud.ipaycloud.cn/api"; // 正式地址

        /// <summary>
        /// 被扫支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static FHBPayMaster<FHBPayData> FHBpassScan(PayMaster payMaster)
        {
            // The signature covers the string returned by getParamSrc, while the body sent is the
            // JSON form of the same dictionary, so both are built from identical entries. Adding a
            // key here changes the signature and the body together.
            try
            {
                //Url
                string URL = string.Format("{0}{1}", PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/passiveScan");
                //拼接HTTPPOST参数
                Dictionary<string, string> dictionary = new Dictionary<string, string>
                {
                    { "amount", payMaster.PayAmt.ToString() },//订单总金额
                    { "authCode", payMaster.PayAuthNo.Trim() },//二维码授权码
                    { "orderNo", payMaster.PayOrdNo.Trim() },//订单号
                    { "storeNo", APICommonData.FHBConfig.payStoreNo.Trim() }//门店编号
                };
                //将参数排序签名，格式化字符串
                string requestJson = FHBPayHelper.getParamSrc(dictionary).Trim();
                //将请求参数签名
                string signValue = FHBPayHelper.Sign(APICommonData.FHBConfig.remark2.Trim(), requestJson, "UTF-8");
                string JsonParams = JsonConvert.SerializeObject(dictionary);
                byte[] postData = Encoding.UTF8.GetBytes(JsonParams);
                // Only the encrypted body is logged, next to the base address PostUrl rather than
                // the full endpoint URL.
                Log.SaveLogOnlinePay(string.Format("付惠吧被扫支付请求参数:{0},请求地址:{1}",
                    DESHelper.AesEncrypt(JsonParams),
                    PostUrl));
                //发送请求
                string responStr = FHBPayHelper.httpPost(URL, postData, signValue, partnerCode);
                Log.SaveLogOnlinePay(string.Format("付惠吧被扫支付返回参数:{0}", responStr));
                JsonFile<FHBPayMaster<FHBPayData>> tt = new JsonFile<FHBPayMaster<FHBPayData>>();
                // This empty instance is replaced straight away, so the method returns whatever
                // GetInstanceByStr yields for the response text.
                FHBPayMaster<FHBPayData> respone = new FHBPayMaster<FHBPayData>();
                //返回参数实体化
                respone = tt.GetInstanceByStr(responStr);
                return respone;
            }
            catch (Exception ex)
            {
                // Failures from a null input field, signing, the HTTP call or parsing all end up
                // here and give the caller null.
                Log.SaveLogOnlinePay(string.Format("付惠吧被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 支付状态查询
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static FHBPayMaster<FHBPayData> FHBpayStatusQuery(QueryPayMaster querypayMaster)
        {
            // Same sign-and-post sequence as FHBpassScan, carrying only the order number. A null
            // PayOrder throws on Trim, which is logged and returns null.
            try
            {
                //Url
                string URL = string.Format("{0}{1}", PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/payStatusQuery");
                //拼接HTTPPOST参数
                Dictionary<string, string> dictionary = new Dictionary<string, string>
                {
                    { "orderNo", querypayMaster.PayOrder.Trim() }//订单号
                };
                //将参数排序签名，格式化字符串
                string requestJson = FHBPayHelper.getParamSrc(dictionary).Trim();
                //将请求参数签名
                string signValue = FHBPayHelper.Sign(APICommonData.FHBConfig.remark2.Trim(), requestJson, "UTF-8");

                string JsonParams = JsonConvert.SerializeObject(dictionary);
                byte[] postData = Encoding.UTF8.GetBytes(JsonParams);
                Log.SaveLogOnlinePay(string.Format("付惠吧订单支付结果查询接口请求参数:{0}", DESHelper.AesEncrypt(JsonParams)));
                //发送请求
                string responStr = FHBPayHelper.httpPost(URL, postData, signValue, partnerCode);
                Log.SaveLogOnlinePay(string.Format("付惠吧订单支付结果查询接口返回参数:{0}", responStr));
                JsonFile<FHBPayMaster<FHBPayData>> tt = new JsonFile<FHBPayMaster<FHBPayData>>();
                FHBPayMaster<FHBPayData> respone = new FHBPayMaster<FHBPayData>();
                //返回参数实体化
                respone = tt.GetInstanceByStr(responStr);
                return respone;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付惠吧订单支付结果查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 退款申请
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static FHBPayMaster<FHBRefundData> FHBrefundApply(RefundApplyMaster refundApply)
        {
            // RefundOrderID and RefundAmt are passed without Trim, unlike ThirdOrderID, so any
            // surrounding whitespace reaches both the signing string and the JSON body.
            try
            {
                //Url
                string URL = string.Format("{0}{1}", PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/refundApply");
                //拼接HTTPPOST参数
                Dictionary<string, string> dictionary = new Dictionary<string, string>
                {
                    { "orderNo", refundApply.ThirdOrderID.Trim() },//订单号
                    { "refundOrderNo", refundApply.RefundOrderID },//退款订单号
                    { "refundAmount", refundApply.RefundAmt }//退款金额
                };
                //将参数排序签名，格式化字符串
                string requestJson = FHBPayHelper.getParamSrc(dictionary).Trim();
                //将请求参数签名
                string signValue = FHBPayHelper.Sign(APICommonData.FHBConfig.remark2.Trim(), requestJson, "UTF-8");

                string JsonParams = JsonConvert.SerializeObject(dictionary);
                byte[] postData = Encoding.UTF8.GetBytes(JsonParams);
                Log.SaveLogOnlinePay(string.Format("付惠吧退款申请接口请求参数:{0}", DESHelper.AesEncrypt(JsonParams)));
                //发送请求
                string responStr = FHBPayHelper.httpPost(URL, postData, signValue, partnerCode);
                Log.SaveLogOnlinePay(string.Format("付惠吧退款申请接口返回参数:{0}", responStr));
                JsonFile<FHBPayMaster<FHBRefundData>> tt = new JsonFile<FHBPayMaster<FHBRefundData>>();
                FHBPayMaster<FHBRefundData> respone = new FHBPayMaster<FHBRefundData>();
                //返回参数实体化
                respone = tt.GetInstanceByStr(responStr);
                return respone;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付惠吧退款申请接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }


        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static FHBPayMaster<FHBRefundQueryData> FHBrefundQuery(RefundApplyMaster refundApply)
        {
            // The refund order number sent to the gateway is read from refundApply.orderID, not
            // from RefundOrderID as in FHBrefundApply, so callers must place the refund order
            // number in orderID.
            try
            {
                //Url
                string URL = string.Format("{0}{1}", PostUrl, "/cloud-trans/trans/serviceProvider/pay/v2/refundQuery");
                //拼接HTTPPOST参数
                Dictionary<string, string> dictionary = new Dictionary<string, string>
                {
                    { "refundOrderNo", refundApply.orderID }//退款订单号
                };
                //将参数排序签名，格式化字符串
                string requestJson = FHBPayHelper.getParamSrc(dictionary).Trim();
                //将请求参数签名
                string signValue = FHBPayHelper.Sign(APICommonData.FHBConfig.remark2.Trim(), requestJson, "UTF-8");

                string JsonParams = JsonConvert.SerializeObject(dictionary);
                byte[] postData = Encoding.UTF8.GetBytes(JsonParams);
                Log.SaveLogOnlinePay(string.Format("付惠吧退款查询接口请求参数:{0}", DESHelper.AesEncrypt(JsonParams)));
                //发送请求
                string responStr = FHBPayHelper.httpPost(URL, postData, signValue, partnerCode);
                Log.SaveLogOnlinePay(string.Format("付惠吧退款查询接口返回参数:{0}", responStr));
                JsonFile<FHBPayMaster<FHBRefundQueryData>> tt = new JsonFile<FHBPayMaster<FHBRefundQueryData>>();
                FHBPayMaster<FHBRefundQueryData> respone = new FHBPayMaster<FHBRefundQueryData>();
                //返回参数实体化
                respone = tt.GetInstanceByStr(responStr);
                return respone;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付惠吧退款查询接口失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
