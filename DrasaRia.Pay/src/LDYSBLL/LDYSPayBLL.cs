/*
 * Calls four payment gateway endpoints: barcode payment, order query, refund and refund query.
 * Each call follows the same sequence: build a small business dictionary, serialize it to JSON,
 * AES-encrypt it with the configured signKey, wrap it in a partnerId/timestamp/nonce envelope via
 * getPayComm, RSA-sign the ASCII-sorted envelope, add the signature as sign, and POST the JSON to
 * PostUrl plus an endpoint path. The response envelope is parsed into ReturnLDYSPayEncryMaster,
 * and only when its code equals LDYSCode.LDYSCode0 and data is non-empty is data AES-decrypted
 * with the same key and read as LDYSDecryptMaster. Every method returns a ReturnLDYSPayMaster,
 * uses -999999 for failures it detects itself, and returns null when any exception is thrown.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.LDYSBLL
{
    /// <summary>
    /// 返回错误码
    /// </summary>
    public class LDYSCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string LDYSCode0 = "0";
        /// <summary>
        /// 交易状态:3-交易成功
        /// </summary>
        public static readonly string LDYSsta3 = "3";
        /// <summary>
        /// 状态码:4-交易关闭
        /// </summary>
        public static readonly string LDYSsta4 = "4";
        /// <summary>
        /// 退款状态:21-退款受理
        /// </summary>
        public static readonly string LDYSsta21 = "21";
        /// <summary>
        /// 退款状态:22-退款成功
        /// </summary>
        public static readonly string LDYSsta22 = "22";

        /// <summary>
        /// 退款状态:23-退款失败
        /// </summary>
        public static readonly string LDYSsta23 = "23";


       



    }

    /// <summary>
    /// Stateless static methods sharing only PostUrl and APICommonData.LDYSConfig. In each call the
    /// signature must be computed after getPayComm and before the sign entry is added, because the
    /// signature covers only the four envelope fields.
    /// </summary>
    public class LDYSPayBLL
    {
        /// <summary>
        /// 商户支付业务参数组装
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Dictionary<string, string> getPayComm(string data)
        {
            // Builds the outer envelope that gets signed; callers add sign afterwards, so the
            // string from getParamSrc covers exactly these four keys.
            var dicpara = new Dictionary<string, string>();

            // partnerId is the configured appid, trimmed; a null LDYSConfig or appid throws here,
            // and the calling method's catch turns that into a null result.
            dicpara.Add("partnerId", APICommonData.LDYSConfig.appid.Trim());
            // The timestamp's unit and format are decided by LDYSPayHelper.getTimespan and sent as
            // its string form.
            dicpara.Add("timestamp", LDYSPayHelper.getTimespan().ToString());
            // The nonce is local time to the millisecond without month or year, e.g. day 15 at
            // 09:30:12.045 gives 15093012045, so two requests in the same millisecond get the same
            // nonce.
            dicpara.Add("nonce", DateTime.Now.ToString("ddHHmmssfff"));
            // data holds the already AES-encrypted business JSON, not plain text.
            dicpara.Add("data", data);

            // The returned dictionary has no sign key yet; Add on sign later would throw if one
            // were already present.
            return dicpara;
        }


         /// <summary>
         /// 请求地址
         /// </summary>
        public static string PostUrl = APICommonData.LDYSConfig != null && !string.IsNullOrEmpty(APICommonData.LDYSConfig.drasariaServiceNo) ? APICommonData.LDYSConfig.drasariaServiceNo : "https://eapi.lianfutech.cn";


        #region "LDYSbarCodePay-联动优势项目-商户被扫支付"


        /// <summary>
        /// 联动优势被扫接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnLDYSPayMaster LDYSbarCodePay(PayMaster payMaster)
        {
           
            // Any exception while building, signing, posting or parsing is caught below and
            // becomes a null return, so callers must check for null before reading code.
            try
            {
                string postdata;
                string strInfo;


                // The endpoint path is appended to PostUrl, whose value was fixed by its static
                // initializer when the class was first used.
                string url = string.Format("{0}/api/v1/pay/barCodePay", PostUrl);

                //1.0 调联动优势支付被扫接口 
                var surplusData = new Dictionary<string, string>
                {
                    {"merchantId",APICommonData.LDYSConfig.mchId.Trim()},
                    {"payOrderNo",payMaster.PayOrdNo},
                    {"transAmount",payMaster.PayAmt.ToString()},
                    {"authCode",payMaster.PayAuthNo},
                    {"transType",payMaster.PayChannel}
                };

                // The business JSON carries merchantId from config, the local payment order
                // number, the amount as PayAmt.ToString() with no explicit formatting, the scanned
                // payer code and PayChannel as transType.
                string msgObj1 = JsonConvert.SerializeObject(surplusData);

                //1.1 对业务请求数据进行Aes加密
                string encryptData = LDYSPayHelper.AesEncrypt(msgObj1, APICommonData.LDYSConfig.signKey.Trim());

                // The business JSON is logged only after passing through DESHelper.AesEncrypt,
                // together with the base address.
                Log.SaveLogOnlinePay(string.Format("调联动优势支付被扫业务请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(msgObj1), PostUrl));

                //1.2 对业务支付赋值       
                Dictionary<string, string> dicpara = new Dictionary<string, string>();
                //1.3 商户支付业务参数赋值
                var paraPay = getPayComm(encryptData);

                //1.4进行RSA签名处理
                strInfo = LDYSPayHelper.RSASignCharSet(LDYSPayHelper.getParamSrc(paraPay), APICommonData.LDYSConfig.remark2.Trim());
                // sign is added after the signature is computed, so it is not part of the signed
                // string; adding it first would change what getParamSrc returns.
                paraPay.Add("sign", strInfo);
                // The request body is a flat JSON object of partnerId, timestamp, nonce, data and
                // sign.
                var msgObj2 = JsonConvert.SerializeObject(paraPay);


                Log.SaveLogOnlinePay(string.Format("调联动优势支付被扫请求参数:{0}", DESHelper.AesEncrypt(msgObj2)));

                byte[] data = System.Text.Encoding.UTF8.GetBytes(msgObj2);
                // The body is sent as UTF-8 bytes; headers and failure behaviour of the POST are
                // those of LDYSPayHelper.httpPost.
                postdata = LDYSPayHelper.httpPost(url, data);

                // The raw response is logged as received, before any parsing.
                Log.SaveLogOnlinePay(string.Format("调联动优势支付被扫接口返回参数:{0}", postdata));

                JsonFile<ReturnLDYSPayEncryMaster> jf = new JsonFile<ReturnLDYSPayEncryMaster>();
                // The outer response carries code, msg and an encrypted data string.
                ReturnLDYSPayEncryMaster objRespones = jf.GetInstanceByStr(postdata);

                ReturnLDYSPayMaster objLDYSPay = new ReturnLDYSPayMaster();
                // Success needs all three conditions: a parsed envelope, code equal to "0"
                // ignoring case, and non-empty data. For example, code "0" with empty data falls
                // to the next branch and returns code "0" with no order fields set.
                if (objRespones != null && string.Compare(objRespones.code, LDYSCode.LDYSCode0, true) == 0 && !string.IsNullOrEmpty(objRespones.data))
                {
                    //进行解密
                    var predata = LDYSPayHelper.AesDecrypt(objRespones.data, APICommonData.LDYSConfig.signKey.Trim());

                    // The decrypted business data is logged in plain form.
                    Log.SaveLogOnlinePay(string.Format("调联动优势支付被扫接口AES解密data数据:{0}", predata));

                    // A null or empty decryption result is reported as -999999 instead of passing
                    // the gateway's successful code on.
                    if (!string.IsNullOrEmpty(predata))
                    {
                        JsonFile<LDYSDecryptMaster> jfres = new JsonFile<LDYSDecryptMaster>();

                        LDYSDecryptMaster predataMaster = jfres.GetInstanceByStr(predata);

                        // code and msg come from the outer envelope. Order number, orderStatus
                        // (comparable with LDYSCode.LDYSsta3 and LDYSsta4) and the channel serial
                        // number come from the decrypted data.
                        objLDYSPay.code = objRespones.code;
                        objLDYSPay.msg = objRespones.msg;
                        objLDYSPay.orderNo = predataMaster.orderNo;
                        objLDYSPay.orderStatus = predataMaster.orderStatus;
                        objLDYSPay.channelTransOrderNo = predataMaster.channelTransOrderNo;

                    }
                    else
                    {
                        // Local failure code, set only by this method and never taken from the
                        // gateway response.
                        objLDYSPay.code = "-999999";
                        objLDYSPay.msg = "业务数据AES解密失败";
                    }

                }
                else if (objRespones != null)
                {
                    // Gateway-reported failure: code and msg pass through unchanged and the order
                    // fields stay null.
                    objLDYSPay.code = objRespones.code;
                    objLDYSPay.msg = objRespones.msg;
                }
                else
                {
                    // Reached when the response text did not parse into an envelope at all.
                    objLDYSPay.code = "-999999";
                    objLDYSPay.msg = "接口无数据返回,请检查支付参数或网络环境";
                }

                return objLDYSPay;

            }
            catch (Exception ex)
            {
                // The full exception text is logged before the null return.
                Log.SaveLogOnlinePay(string.Format("调联动优势支付被扫失败,错误码:{0}", ex.ToString()));

                return null;
            }

        }

        #endregion


        #region "LDYSorder-联动优势项目-商户订单查询接口"

        /// <summary>
        /// 联动优势订单查询接口
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static ReturnLDYSPayMaster LDYSorder(QueryPayMaster querypayMaster)
        {

            // Same pipeline as LDYSbarCodePay; only the endpoint path and the business fields
            // differ, and the result is filled the same way.
            try
            {
                string postdata;
                string strInfo;


                string url = string.Format("{0}/api/v1/pay/order", PostUrl);

                //1.0 调联动优势订单查询接口 
                var surplusData = new Dictionary<string, string>
                {
                    {"merchantId",APICommonData.LDYSConfig.mchId.Trim()},
                    {"payOrderNo",querypayMaster.PayOrder}

                };

                // Only the merchant id and the local payment order number are sent to look the
                // order up.
                string msgObj1 = JsonConvert.SerializeObject(surplusData);

                //1.1 对业务请求数据进行Aes加密
                string encryptData = LDYSPayHelper.AesEncrypt(msgObj1, APICommonData.LDYSConfig.signKey.Trim());

                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单查询业务请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(msgObj1), PostUrl));

                //1.2 对业务支付赋值       
                Dictionary<string, string> dicpara = new Dictionary<string, string>();
                //1.3 商户支付业务参数赋值
                var paraPay = getPayComm(encryptData);

                //1.4进行RSA签名处理
                strInfo = LDYSPayHelper.RSASignCharSet(LDYSPayHelper.getParamSrc(paraPay), APICommonData.LDYSConfig.remark2.Trim());
                paraPay.Add("sign", strInfo);
                var msgObj2 = JsonConvert.SerializeObject(paraPay);


                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单查询请求参数:{0}", DESHelper.AesEncrypt(msgObj2)));

                byte[] data = System.Text.Encoding.UTF8.GetBytes(msgObj2);
                postdata = LDYSPayHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单查询接口返回参数:{0}", postdata));

                JsonFile<ReturnLDYSPayEncryMaster> jf = new JsonFile<ReturnLDYSPayEncryMaster>();
                ReturnLDYSPayEncryMaster objRespones = jf.GetInstanceByStr(postdata);

                ReturnLDYSPayMaster objLDYSPay = new ReturnLDYSPayMaster();
                // Same success rule as the barcode payment: code "0" ignoring case plus non-empty
                // data, otherwise code and msg pass through or become -999999.
                if (objRespones != null && string.Compare(objRespones.code, LDYSCode.LDYSCode0, true) == 0 && !string.IsNullOrEmpty(objRespones.data))
                {
                    //进行解密
                    var predata = LDYSPayHelper.AesDecrypt(objRespones.data, APICommonData.LDYSConfig.signKey.Trim());

                    Log.SaveLogOnlinePay(string.Format("调联动优势支付订单查询接口AES解密data数据:{0}", predata));

                    if (!string.IsNullOrEmpty(predata))
                    {
                        JsonFile<LDYSDecryptMaster> jfres = new JsonFile<LDYSDecryptMaster>();

                        LDYSDecryptMaster predataMaster = jfres.GetInstanceByStr(predata);

                        objLDYSPay.code = objRespones.code;
                        objLDYSPay.msg = objRespones.msg;
                        objLDYSPay.orderNo = predataMaster.orderNo;
                        // orderStatus is the order's current transaction state; per LDYSCode, 3
                        // means success and 4 means closed.
                        objLDYSPay.orderStatus = predataMaster.orderStatus;
                        objLDYSPay.channelTransOrderNo = predataMaster.channelTransOrderNo;

                    }
                    else
                    {
                        objLDYSPay.code = "-999999";
                        objLDYSPay.msg = "业务数据AES解密失败";
                    }

                }
                else if (objRespones != null)
                {
                    objLDYSPay.code = objRespones.code;
                    objLDYSPay.msg = objRespones.msg;
                }
                else
                {
                    objLDYSPay.code = "-999999";
                    objLDYSPay.msg = "接口无数据返回,请检查支付参数或网络环境";
                }

                return objLDYSPay;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单查询失败,错误描述:{0}", ex.ToString()));

                // Null signals an exception, unlike a returned object that carries a failure code.
                return null;
            }

        }

        #endregion


        #region "LDYSrefund-联动优势项目-商户订单退款接口"


        /// <summary>
        /// 联动优势退款接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnLDYSPayMaster LDYSrefund(RefundApplyMaster refundApply)
        {

            // Same pipeline again. The refund is identified by the gateway's order number
            // ThirdOrderID and the caller's own refund number RefundOrderID, sent as outRefundNo.
            try
            {
                string postdata;
                string strInfo;

                string url = string.Format("{0}/api/v1/refund/unifyRefund", PostUrl);

                //1.0 调联动优势退款接口 
                var surplusData = new Dictionary<string, string>
                {
                    {"merchantId",APICommonData.LDYSConfig.mchId.Trim()},
                    {"orderNo",refundApply.ThirdOrderID},
                    {"refundAmount",refundApply.RefundAmt},
                    {"outRefundNo",refundApply.RefundOrderID},
                };

                // refundAmount is sent as the RefundAmt string exactly as stored, with no numeric
                // formatting here.
                string msgObj1 = JsonConvert.SerializeObject(surplusData);

                //1.1 对业务请求数据进行Aes加密
                string encryptData = LDYSPayHelper.AesEncrypt(msgObj1, APICommonData.LDYSConfig.signKey.Trim());

                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款业务请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(msgObj1), PostUrl));

                //1.2 对业务支付赋值       
                Dictionary<string, string> dicpara = new Dictionary<string, string>();
                //1.3 商户支付业务参数赋值
                var paraPay = getPayComm(encryptData);

                //1.4进行RSA签名处理
                strInfo = LDYSPayHelper.RSASignCharSet(LDYSPayHelper.getParamSrc(paraPay), APICommonData.LDYSConfig.remark2.Trim());
                paraPay.Add("sign", strInfo);
                var msgObj2 = JsonConvert.SerializeObject(paraPay);


                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款请求参数:{0}", DESHelper.AesEncrypt(msgObj2)));

                byte[] data = System.Text.Encoding.UTF8.GetBytes(msgObj2);
                postdata = LDYSPayHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款接口返回参数:{0}", postdata));

                JsonFile<ReturnLDYSPayEncryMaster> jf = new JsonFile<ReturnLDYSPayEncryMaster>();
                ReturnLDYSPayEncryMaster objRespones = jf.GetInstanceByStr(postdata);

                ReturnLDYSPayMaster objLDYSPay = new ReturnLDYSPayMaster();
                // The success test is identical to the payment calls, so a refund refused by the
                // gateway surfaces through code and msg, not through orderStatus.
                if (objRespones != null && string.Compare(objRespones.code, LDYSCode.LDYSCode0, true) == 0 && !string.IsNullOrEmpty(objRespones.data))
                {
                    //进行解密
                    var predata = LDYSPayHelper.AesDecrypt(objRespones.data, APICommonData.LDYSConfig.signKey.Trim());

                    Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款接口AES解密data数据:{0}", predata));

                    if (!string.IsNullOrEmpty(predata))
                    {
                        JsonFile<LDYSDecryptMaster> jfres = new JsonFile<LDYSDecryptMaster>();

                        LDYSDecryptMaster predataMaster = jfres.GetInstanceByStr(predata);

                        objLDYSPay.code = objRespones.code;
                        objLDYSPay.msg = objRespones.msg;
                        // The refund status goes into orderStatus because the result type is
                        // shared by all four calls; compare it with LDYSsta21 (accepted),
                        // LDYSsta22 (success) and LDYSsta23 (failed). orderNo and
                        // channelTransOrderNo stay null.
                        objLDYSPay.orderStatus = predataMaster.refundStatus;

                    }
                    else
                    {
                        objLDYSPay.code = "-999999";
                        objLDYSPay.msg = "业务数据AES解密失败";
                    }

                }
                else if (objRespones != null)
                {
                    objLDYSPay.code = objRespones.code;
                    objLDYSPay.msg = objRespones.msg;
                }
                else
                {
                    objLDYSPay.code = "-999999";
                    objLDYSPay.msg = "接口无数据返回,请检查支付参数或网络环境";
                }

                return objLDYSPay;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款失败,错误描述:{0}", ex.ToString()));

                // As in the other calls, null means an exception was thrown and logged.
                return null;
            }

        }

        #endregion


        #region "LDYSrefundOrder-联动优势项目-商户退款查询接口"

        /// <summary>
        /// 联动优势退款查询接口
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnLDYSPayMaster LDYSrefundOrder(RefundApplyMaster refundApply)
        {

            // Looks a refund up by the caller's refund number alone, using the same encrypt, sign,
            // post and decrypt sequence as LDYSrefund.
            try
            {
                string postdata;
                string strInfo;

                string url = string.Format("{0}/api/v1/refund/queryRefundOrder", PostUrl);

                //1.0 调联动优势退款查询接口 
                var surplusData = new Dictionary<string, string>
                {
                    {"merchantId",APICommonData.LDYSConfig.mchId.Trim()},
                    {"outRefundNo",refundApply.RefundOrderID},
                };

                string msgObj1 = JsonConvert.SerializeObject(surplusData);

                //1.1 对业务请求数据进行Aes加密
                string encryptData = LDYSPayHelper.AesEncrypt(msgObj1, APICommonData.LDYSConfig.signKey.Trim());

                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款查询业务请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(msgObj1), PostUrl));

                //1.2 对业务支付赋值       
                Dictionary<string, string> dicpara = new Dictionary<string, string>();
                //1.3 商户支付业务参数赋值
                var paraPay = getPayComm(encryptData);

                //1.4进行RSA签名处理
                strInfo = LDYSPayHelper.RSASignCharSet(LDYSPayHelper.getParamSrc(paraPay), APICommonData.LDYSConfig.remark2.Trim());
                paraPay.Add("sign", strInfo);
                var msgObj2 = JsonConvert.SerializeObject(paraPay);


                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款查询请求参数:{0}", DESHelper.AesEncrypt(msgObj2)));

                byte[] data = System.Text.Encoding.UTF8.GetBytes(msgObj2);
                postdata = LDYSPayHelper.httpPost(url, data);

                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款查询接口返回参数:{0}", postdata));

                JsonFile<ReturnLDYSPayEncryMaster> jf = new JsonFile<ReturnLDYSPayEncryMaster>();
                ReturnLDYSPayEncryMaster objRespones = jf.GetInstanceByStr(postdata);

                ReturnLDYSPayMaster objLDYSPay = new ReturnLDYSPayMaster();
                if (objRespones != null && string.Compare(objRespones.code, LDYSCode.LDYSCode0, true) == 0 && !string.IsNullOrEmpty(objRespones.data))
                {
                    //进行解密
                    var predata = LDYSPayHelper.AesDecrypt(objRespones.data, APICommonData.LDYSConfig.signKey.Trim());

                    Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款查询接口AES解密data数据:{0}", predata));

                    if (!string.IsNullOrEmpty(predata))
                    {
                        JsonFile<LDYSDecryptMaster> jfres = new JsonFile<LDYSDecryptMaster>();

                        LDYSDecryptMaster predataMaster = jfres.GetInstanceByStr(predata);

                        objLDYSPay.code = objRespones.code;
                        objLDYSPay.msg = objRespones.msg;
                        // As in LDYSrefund, refundStatus is returned through orderStatus and the
                        // order fields stay null.
                        objLDYSPay.orderStatus = predataMaster.refundStatus;

                    }
                    else
                    {
                        objLDYSPay.code = "-999999";
                        objLDYSPay.msg = "业务数据AES解密失败";
                    }

                }
                else if (objRespones != null)
                {
                    objLDYSPay.code = objRespones.code;
                    objLDYSPay.msg = objRespones.msg;
                }
                else
                {
                    objLDYSPay.code = "-999999";
                    objLDYSPay.msg = "接口无数据返回,请检查支付参数或网络环境";
                }

                // A non-null result can still carry a gateway or -999999 failure code, so callers
                // check both null and code.
                return objLDYSPay;

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调联动优势支付订单退款查询失败,错误描述:{0}", ex.ToString()));

                return null;
            }

        }

        #endregion


    }

    /// <summary>
    /// Shape of the decrypted data JSON shared by all four calls. Payment and order query read
    /// orderNo, orderStatus and channelTransOrderNo, the two refund calls read only refundStatus,
    /// and fields absent from a response stay null.
    /// </summary>
    public class LDYSDecryptMaster
    {
        /// <summary>
        /// 订单外部编号
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 交易状态
        /// </summary>
        public string orderStatus { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        public string refundStatus { get; set; }

        /// <summary>
        /// 支付流水号
        /// </summary>
        public string channelTransOrderNo { get; set; }
    }



}
