/*
 * Calls a remote QR payment gateway for four operations: charging a scanned payment code, querying
 * an order, refunding and querying a refund. Each method builds the same envelope of appId, a
 * nested bizContent object, signType and userId from APICommonData.BCFConfig. It signs the
 * serialized envelope with the RSA key from that config through BCFPayHelper.Sign and adds the
 * result as a sign field. It then posts the JSON with BCFPayHelper.httpPost and parses the reply
 * into ReturnBCFPayMaster. Requests are logged encrypted, replies in plain text, and any exception
 * is logged and returned as null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;
using System.Text;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Common;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace DrasaRia.Pay.BCFBLL
{
    public class BCFPayBLL
    {
        //地址
        public static string url = "https://www.bichengbituo.com/api/trade/secure";
        /// <summary>
        /// 必城付扫码工具
        /// </summary>
        /// <param name="payMaster">支付信息</param>
        /// <returns></returns>
        public static ReturnBCFPayMaster BCFPay(PayMaster payMaster)
        {
            try
            {
                string requestUrl = string.Format($"{url}/aopF2F");
                // The amount is in cents, rounded by Convert.ToInt32 to the nearest integer with
                // ties to even, so 0.125 becomes 12.5 and then 12. Amounts above 21,474,836.47
                // overflow and land in the catch.
                int payOrdNo = Convert.ToInt32(payMaster.PayAmt * 100);
                // The property order here is the order in which the JSON fields are serialized, so
                // it fixes the exact text that gets signed.
                var bizContent = new
                {
                    appId = APICommonData.BCFConfig.appid.Trim(),
                    bizContent = JObject.FromObject(new { authCode = payMaster.PayAuthNo, outTradeNo = payMaster.PayOrdNo, totalFee = payOrdNo.ToString() }),
                    signType = "RSA2",
                    userId = APICommonData.BCFConfig.signKey.Trim()
                };
                //构建数据json
                JObject json = JObject.FromObject(bizContent);
                //加签
                string sponrect = BCFPayHelper.Sign(JsonConvert.SerializeObject(json), APICommonData.BCFConfig.remark2.Trim(), "UTF-8");
                // sign is appended after signing, so the signed text is the JSON without it; if
                // Sign failed it returned an empty string and the request still goes out with an
                // empty sign.
                json.Add("sign", sponrect);
                string strjson = JsonConvert.SerializeObject(json);
                Log.SaveLogOnlinePay($"必城付支付请求参数:{DESHelper.AesEncrypt(strjson)},请求地址:{requestUrl}");
                byte[] byteArray = Encoding.UTF8.GetBytes(strjson);
                // httpPost returns an empty string on failure; whatever GetInstanceByStr makes of
                // that is returned as is, without a check here.
                string respose = BCFPayHelper.httpPost(requestUrl, byteArray);
                Log.SaveLogOnlinePay($"必城付支付返回参数:{respose}");
                JsonFile<ReturnBCFPayMaster> jsonFile = new JsonFile<ReturnBCFPayMaster>();
                // The new instance is replaced at once by the parsed result.
                var returnBCFPayMaster = new ReturnBCFPayMaster();
                returnBCFPayMaster = jsonFile.GetInstanceByStr(respose);
                return returnBCFPayMaster;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"必城付支付失败,错误信息:{ex.ToString()}");
                return null;
            }
        }

        /// <summary>
        /// 必城付扫码查询
        /// </summary>
        /// <param name="querypayMaster">查询信息</param>
        /// <returns></returns>
        public static ReturnBCFPayMaster BCFQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                // The query sends only outTradeNo, the merchant order number that was used when
                // paying.
                string requestUrl = string.Format($"{url}/query");
                var bizContent = new
                {
                    appId = APICommonData.BCFConfig.appid.Trim(),
                    bizContent = JObject.FromObject(new { outTradeNo = querypayMaster.PayOrder }),
                    signType = "RSA2",
                    userId = APICommonData.BCFConfig.signKey.Trim()
                };
                //构建数据json
                JObject json = JObject.FromObject(bizContent);
                //加签
                string sponrect = BCFPayHelper.Sign(JsonConvert.SerializeObject(json), APICommonData.BCFConfig.remark2.Trim(), "UTF-8");
                json.Add("sign", sponrect);
                string strjson = JsonConvert.SerializeObject(json);
                Log.SaveLogOnlinePay($"必城付订单查询请求参数:{DESHelper.AesEncrypt(strjson)}");
                byte[] byteArray = Encoding.UTF8.GetBytes(strjson);
                string respose = BCFPayHelper.httpPost(requestUrl, byteArray);
                Log.SaveLogOnlinePay($"必城付订单查询返回参数:{respose}");
                JsonFile<ReturnBCFPayMaster> jsonFile = new JsonFile<ReturnBCFPayMaster>();
                var returnBCFPayMaster = new ReturnBCFPayMaster();
                returnBCFPayMaster = jsonFile.GetInstanceByStr(respose);
                return returnBCFPayMaster;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"必城付订单查询失败,错误信息:{ex.ToString()}");
                return null;
            }
        }


        /// <summary>
        /// 必城付退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnBCFPayMaster BCFRefund(RefundApplyMaster refundApply)
        {
            try
            {
                string requestUrl = string.Format($"{url}/refund");
                // RefundAmt is converted to decimal before multiplying, so 10.5 becomes 1050
                // cents; a value Convert.ToDecimal cannot convert throws and the method returns
                // null.
                int payOrdNo = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt) * 100);
                // outRefundNo identifies this refund and outTradeNo the original order, here taken
                // from ThirdOrderID.
                var bizContent = new
                {
                    appId = APICommonData.BCFConfig.appid.Trim(),
                    bizContent = JObject.FromObject(new { outRefundNo = refundApply.RefundOrderID, outTradeNo = refundApply.ThirdOrderID, refundFee = payOrdNo.ToString() }),
                    signType = "RSA2",
                    userId = APICommonData.BCFConfig.signKey.Trim()
                };
                //构建数据json
                JObject json = JObject.FromObject(bizContent);
                //加签
                string sponrect = BCFPayHelper.Sign(JsonConvert.SerializeObject(json), APICommonData.BCFConfig.remark2.Trim(), "UTF-8");
                json.Add("sign", sponrect);
                string strjson = JsonConvert.SerializeObject(json);
                Log.SaveLogOnlinePay($"必城付订单退款请求参数:{DESHelper.AesEncrypt(strjson)}");
                byte[] byteArray = Encoding.UTF8.GetBytes(strjson);
                string respose = BCFPayHelper.httpPost(requestUrl, byteArray);
                Log.SaveLogOnlinePay($"必城付订单退款返回参数:{respose}");
                JsonFile<ReturnBCFPayMaster> jsonFile = new JsonFile<ReturnBCFPayMaster>();
                var returnBCFPayMaster = new ReturnBCFPayMaster();
                returnBCFPayMaster = jsonFile.GetInstanceByStr(respose);
                return returnBCFPayMaster;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"必城付订单退款失败,错误信息:{ex.ToString()}");
                return null;
            }
        }

        /// <summary>
        /// 必城付查询退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnBCFPayMaster BCFRefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                string requestUrl = string.Format($"{url}/refundQuery");
                // The refund query sends both refund identifiers but no amount.
                var bizContent = new
                {
                    appId = APICommonData.BCFConfig.appid.Trim(),
                    bizContent = JObject.FromObject(new { outRefundNo = refundApply.RefundOrderID, outTradeNo = refundApply.ThirdOrderID }),
                    signType = "RSA2",
                    userId = APICommonData.BCFConfig.signKey.Trim()
                };
                //构建数据json
                JObject json = JObject.FromObject(bizContent);
                //加签
                string sponrect = BCFPayHelper.Sign(JsonConvert.SerializeObject(json), APICommonData.BCFConfig.remark2.Trim(), "UTF-8");
                json.Add("sign", sponrect);
                string strjson = JsonConvert.SerializeObject(json);
                Log.SaveLogOnlinePay($"必城付退款查询请求参数:{DESHelper.AesEncrypt(strjson)}");
                byte[] byteArray = Encoding.UTF8.GetBytes(strjson);
                string respose = BCFPayHelper.httpPost(requestUrl, byteArray);
                Log.SaveLogOnlinePay($"必城付退款查询返回参数:{respose}");
                JsonFile<ReturnBCFPayMaster> jsonFile = new JsonFile<ReturnBCFPayMaster>();
                var returnBCFPayMaster = new ReturnBCFPayMaster();
                returnBCFPayMaster = jsonFile.GetInstanceByStr(respose);
                return returnBCFPayMaster;
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogOnlinePay($"必城付退款查询失败,错误信息:{ex.ToString()}");
                return null;
            }
        }

    }
}
