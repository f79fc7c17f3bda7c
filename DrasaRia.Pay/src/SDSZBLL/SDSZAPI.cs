/*
 * Calls the palm-payment gateway at the base address in Post for six operations: payment,
 * signing-result query, palm binding, payment query, refund and refund query. It also builds a
 * plain address from Post and a serial number. Each operation works in the same order. It puts
 * appId (plus mid and tid, except for the signing-result query) and the business fields into a
 * dictionary or JObject, turns them into a sorted key=value string with SDSZHelper.getParamSrc,
 * signs that string with purKey through SDSZHelper.SDSZSgin, adds the result as sign, serializes
 * to JSON and posts it with SDSZHelper.httpPost. The reply text is logged and parsed by JsonFile
 * into a typed result, and any exception inside an operation is logged and becomes a null return.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace DrasaRia.Pay.SDSZBLL
{
    public class SDSZAPI
    {
        #region 商户参数

        /// <summary>
        /// The account values, Post and purKey are public static fields shared by every call in the
        /// process, so assigning a new value changes all later requests.
        /// </summary>
        public static string appId = "YOUR_APP_ID";
        
        public static string mid = "YOUR_MERCHANT_ID";

        public static string tid = "YOUR_TERMINAL_ID";

        /// <summary>
        /// Base address: each operation appends its own path to it, and SDSZAuthCode returns it
        /// with only a query string added, so it should not end with a slash.
        /// </summary>
        public static string Post = "https://mobl-test.chinaums.com/bw-server";
        
        /// <summary>
        /// Must be the Base64 text of a DER-encoded PKCS#8 RSA private key without PEM header
        /// lines, because SDSZHelper.RSAPrivateKeyJava2DotNet passes it straight to
        /// Convert.FromBase64String and casts the parsed key to RSA CRT parameters.
        /// </summary>
        public static string purKey = "YOUR_PRIVATE_KEY";
        #endregion

        /// <summary>
        /// 获取公共参数
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> getCommParmer ()
        {
            // A new dictionary is built on each call, so callers can copy or extend it without
            // touching the static fields or another request's parameters.
            Dictionary<string, string> dictCommParmer = new Dictionary<string, string>();
            dictCommParmer["appId"] = SDSZAPI.appId;
            dictCommParmer["mid"] = SDSZAPI.mid;
            dictCommParmer["tid"] = SDSZAPI.tid;
            return dictCommParmer;
        }

        /// <summary>
        /// 刷掌支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnSDSZPayMaster SDSZPay(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string strUrl = string.Format("{0}/iot-pay/palm/pay", Post);
                // Converts yuan to fen. For example, 12.34 becomes 1234. Convert.ToInt32 rounds
                // half to even, and amounts above int.MaxValue fen throw. This value is sent as
                // totalAmount and satAmt.
                string amt = Convert.ToInt32(payMaster.PayAmt * 100).ToString();

                List<JObject> satInfo = new List<JObject>();
                // The single split entry carries the whole payment amount, so satAmt equals
                // totalAmount. Its merOrderId comes from Define8, separate from the top-level
                // merOrderId taken from PayOrdNo.
                JObject jSatInfo = new JObject
                {
                    ["merOrderId"] = payMaster.Define8,
                    ["merId"] = "YOUR_SUB_MERCHANT_ID",
                    ["merName"] = "测试商户号6",
					//分账金额
                    ["satAmt"] = amt
                
                };
                satInfo.Add(jSatInfo);
                // platAmt stays "0" while satAmt carries the full amount, so the two shares add up
                // to totalAmount.
                JObject vaFld = new JObject
                {
	                //平台分账方分账金额
                    ["platAmt"] = "0",
                    ["newShopFlag"] = "GWCXS",
                    ["satType"] = "01",
                    ["isSubMchntPay"] = "01",
                    ["satInfo"] = new JArray(jSatInfo)
                  
                };

                JObject jParameters = new JObject
                {
                    ["appId"] = SDSZAPI.appId,
                    ["mid"] = SDSZAPI.mid,
                    ["tid"] = SDSZAPI.tid,
                    ["palmImgs"] = payMaster.Define2,
                    ["merOrderId"] = payMaster.PayOrdNo,
                    ["totalAmount"] = amt,
                    ["vaFld"] = vaFld
                };

                // ConvertJObjectToDictionary turns vaFld into its compact JSON text, so the signed
                // string contains vaFld={...} with the same property order the nested object has
                // in the body. Serializing vaFld with different settings in only one of the two
                // places would make the signed text differ from what is sent.
                string src = SDSZHelper.getParamSrc(SDSZHelper.ConvertJObjectToDictionary(jParameters));

                // The signature is computed before sign is added, so sign is never part of its own
                // source. If SDSZSgin fails, its null result is still assigned here and the
                // request is still sent.
                jParameters["sign"] = SDSZHelper.SDSZSgin(purKey, src);

                string reqStr = jParameters.ToString(Formatting.None);

                Log.SaveLogOnlinePay(string.Format("圣点手掌支付,请求流水:{0},请求地址:{1}", reqStr, strUrl));
                // httpPost logs and swallows its own failures and returns an empty string, so a
                // network or HTTP error reaches GetInstanceByStr as empty text rather than
                // reaching the catch below.
                string resStr = SDSZHelper.httpPost(strUrl, System.Text.Encoding.UTF8.GetBytes(reqStr));
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付,返回参数:{0}", resStr));
                return new JsonFile<returnSDSZPayMaster>().GetInstanceByStr(resStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("圣点手掌刷掌支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 圣点手掌查询签约结果
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnSDSZSginQueryMaster SDSZSignQuery(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string strUrl = string.Format("{0}/iot-pay/palm/query-sign", Post);

                // This query signs and sends only appId and serialNumber, with no mid or tid. With
                // appId A and PayOrdNo S, the signed text is appId=A&serialNumber=S.
                Dictionary<string, string> dictQuery = new Dictionary<string, string>();
                dictQuery["appId"] = SDSZAPI.appId;
                dictQuery["serialNumber"] = payMaster.PayOrdNo;
               
                string src = SDSZHelper.getParamSrc(dictQuery);
                dictQuery.Add("sign", SDSZHelper.SDSZSgin(purKey , src));

                // JsonConvert writes dictionary entries in insertion order, so sign comes last in
                // the body.
                string data = JsonConvert.SerializeObject(dictQuery);
                Log.SaveLogOnlinePay(string.Format("圣点手掌查询签约结果,请求参数:{0}", data));

                byte[] sendms = Encoding.UTF8.GetBytes(data);
                string content = SDSZHelper.httpPost(strUrl, sendms);
                Log.SaveLogOnlinePay(string.Format("圣点手掌查询签约结果,返回参数:{0}", content));
                return new JsonFile<returnSDSZSginQueryMaster>().GetInstanceByStr(content);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("圣点手掌查询签约结果失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 圣点手掌绑定
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnSDSZSginQueryMaster SDSZPalm(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string strUrl = string.Format("{0}/iot-pay/palm/collect-palm", Post);

                // The signed text sorts as appId, mid, palmId, palmImgs, tid, userId. A null or
                // blank Define value is left out of the signed string but still appears in the
                // JSON body.
                Dictionary<string, string> dictQuery = new Dictionary<string, string>(getCommParmer());
                dictQuery["palmId"] = payMaster.Define1;
                dictQuery["palmImgs"] = payMaster.Define2;
                dictQuery["userId"] = payMaster.Define3;

                string src = SDSZHelper.getParamSrc(dictQuery);
                dictQuery.Add("sign", SDSZHelper.SDSZSgin(purKey , src));

                string data = JsonConvert.SerializeObject(dictQuery);
                Log.SaveLogOnlinePay(string.Format("圣点手掌绑定,请求参数:{0}", data));

                byte[] sendms = Encoding.UTF8.GetBytes(data);
                string content = SDSZHelper.httpPost(strUrl, sendms);
                Log.SaveLogOnlinePay(string.Format("圣点手掌绑定,返回参数:{0}", content));
                // Palm binding parses its reply into the same returnSDSZSginQueryMaster type as
                // the signing-result query.
                return new JsonFile<returnSDSZSginQueryMaster>().GetInstanceByStr(content);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("圣点手掌绑定失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 圣点手掌交易查询
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static returnSDSZPayMaster SDSZQuery(DrasaRia.Pay.CommBLL.PayMaster payMaster)
        {
            try
            {
                string strUrl = string.Format("{0}/iot-pay/palm/pay-query", Post);

                // The payment is looked up by PayOrdNo, the value SDSZPay sent as the top-level
                // merOrderId. For example, appId A, mid M, tid T and order O sign as
                // appId=A&merOrderId=O&mid=M&tid=T.
                Dictionary<string, string> dictQuery = new Dictionary<string, string>(getCommParmer());
                dictQuery["merOrderId"] = payMaster.PayOrdNo;
            
                string src = SDSZHelper.getParamSrc(dictQuery);
                dictQuery.Add("sign", SDSZHelper.SDSZSgin(purKey , src));

                string data = JsonConvert.SerializeObject(dictQuery);
                // The request is logged only after passing through DESHelper.AesEncrypt, while the
                // reply on the next log line is written as received.
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付交易查询,请求参数:{0}", DESHelper.AesEncrypt(data)));

                byte[] sendms = Encoding.UTF8.GetBytes(data);
                string content = SDSZHelper.httpPost(strUrl, sendms);
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付交易查询,返回参数:{0}",  content));
                return  new JsonFile<returnSDSZPayMaster>().GetInstanceByStr(content);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付交易查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }



        /// <summary>
        /// 前台退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnSDSZRefundMaster SDSZRefund(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {
            try
            {
                string strUrl = string.Format("{0}/iot-pay/palm/refund", Post);
                // Converts the refund amount from yuan to fen with the same rounding as the
                // payment. This value is sent as refundAmount and refundAmt.
                string refundAmount = Convert.ToInt32(DataParse.GetDecimal(refundApply.RefundAmt) * 100).ToString();
                List<JObject> satInfo = new List<JObject>();
                // refundOrderId in this split entry is RefundOrderID as given, while the top-level
                // refundOrderId below gets a suffix. oriMerOrderId identifies the original payment
                // through Define3.
                JObject jSatInfo = new JObject
                {
                    ["refundOrderId"] = refundApply.RefundOrderID,
                    ["oriMerOrderId"] = refundApply.Define3,
                    ["merId"] = "YOUR_SUB_MERCHANT_ID",
                    ["merName"] = "测试商户号6",
                   // 退款金额
                    ["refundAmt"] = refundAmount
                };

             
                satInfo.Add(jSatInfo);
                JObject vaFld = new JObject
                {
	                //平台分账方退款金额,单位为分，目前仅支持无需平台分账方退款场景，传入必须为0
                    ["platAmt"] = "0",
                    ["newShopFlag"] = "GWCXS",
                    ["satType"] = "01",
                    ["isSubMchntPay"] = "01",
                    ["satInfo"] = new JArray(jSatInfo)

                };


                // The top level identifies the original payment by ThirdOrderID, alongside Define3
                // in the split entry, and refundAmount matches refundAmt.
                JObject jParameters = new JObject
                {
                    ["appId"] = SDSZAPI.appId,
                    ["mid"] = SDSZAPI.mid,
                    ["tid"] = SDSZAPI.tid,
                    ["merOrderId"] = refundApply.ThirdOrderID,
                    ["refundAmount"] = refundAmount
                };
                // Appends the millisecond part of the current time as three digits: RefundOrderID
                // R100 at a time whose milliseconds are 45 becomes R100045. Only 000 to 999 occur,
                // so attempts whose times share that part get the same id, and the split entry and
                // SDSZRefundQuery use RefundOrderID without the suffix.
                jParameters["refundOrderId"] = refundApply.RefundOrderID+ DateTime.Now.ToString("fff");
                // vaFld is added last, so it is the final top-level property before sign in the
                // body. The signed string is sorted, so this order does not affect it.
                jParameters["vaFld"] = vaFld;


                string src = SDSZHelper.getParamSrc(SDSZHelper.ConvertJObjectToDictionary(jParameters));

                jParameters["sign"] = SDSZHelper.SDSZSgin(purKey,src);

                string reqStr = jParameters.ToString(Formatting.None);
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付退款,请求参数:{0}", DESHelper.AesEncrypt(reqStr)));

                string resStr = SDSZHelper.httpPost(strUrl, System.Text.Encoding.UTF8.GetBytes(reqStr));
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付退款,返回参数:{0}", resStr));
                return new JsonFile<returnSDSZRefundMaster>().GetInstanceByStr(resStr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnSDSZRefundMaster SDSZRefundQuery(DrasaRia.Pay.CommBLL.RefundApplyMaster refundApply)
        {

            try
            {
                string strUrl = string.Format("{0}/iot-pay/palm/refund-query", Post);
              
                Dictionary<string, string> dict = new Dictionary<string, string>();

                Dictionary<string, string> dictQuery = new Dictionary<string, string>(getCommParmer());
                // The refund is looked up by the bare RefundOrderID, without the millisecond
                // suffix that SDSZRefund added to its top-level refundOrderId.
                dictQuery.Add("refundOrderId", refundApply.RefundOrderID);
             
                string src = SDSZHelper.getParamSrc(dictQuery);
                dictQuery.Add("sign", SDSZHelper.SDSZSgin(purKey, src));

                string data = JsonConvert.SerializeObject(dictQuery);
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付退款查询,请求参数:{0}", DESHelper.AesEncrypt(data)));

                byte[] sendms = Encoding.UTF8.GetBytes(data);
                string content = SDSZHelper.httpPost(strUrl, sendms);
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付退款查询,返回参数:{0}" , content));
                return new JsonFile<returnSDSZRefundMaster>().GetInstanceByStr(content);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("圣点手掌支付退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Builds Post?serialNumber=value without contacting the server, signing or URL-encoding,
        /// so serialNumber must already be safe for a query string. For example, S1 gives the base
        /// address followed by ?serialNumber=S1.
        /// </summary>
        public static string SDSZAuthCode(string serialNumber)
        {
            return string.Format("{0}?serialNumber={1}", Post,serialNumber);
        }

    }

}
