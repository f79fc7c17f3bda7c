/*
 * Builds, encrypts, signs and posts three kinds of ESXF request: a barcode payment order, an order
 * query and a refund. Each one turns the gateway's reply into a RetrununifiedOrderClass. Every
 * request method first calls SameParmer, which makes a new per-thread RequestId and chooses AES or
 * SM4 in ESXFPayHelper from the configured signType. The method then adds its own fields, encrypts
 * the JSON of the whole map, and signs that ciphertext with the merchant pfx. It wraps version,
 * appId, requestId, data and sign into a ContentType, posts it, and decrypts the data field of the
 * reply. Any exception is logged and the method returns null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.ESXFBLL
{
    public class ESXFPayBLL
    {
        /// <summary>
        /// Text key; ESXFPayHelper.Encrypt uses its UTF-8 bytes as the AES or SM4 key, so its byte
        /// length must suit the chosen cipher.
        /// </summary>
        public static string key = APICommonData.ESXFConfig.signKey;//密钥
        public static string keyFile = Common.Utils.GetJSEMFPath() + "\\ESXF.pfx";//商户私钥pfx证书
        public static string verify = AppDomain.CurrentDomain.BaseDirectory + "Cert\\ESXF\\rootPublic-a507ed87bd.cer";//恩施支付测试评台公钥证书
        public static string password = APICommonData.ESXFConfig.payStoreAuthToken;//密钥文件口令
        public static string AppId = APICommonData.ESXFConfig.appid;//接入AppId
        /// <summary>
        /// Base address for every request: the configured drasariaServiceNo, trimmed, when it is
        /// non-empty, otherwise a fixed default; each method appends its endpoint path to it.
        /// </summary>
        public static string PostUrl = (APICommonData.ESXFConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(APICommonData.ESXFConfig.drasariaServiceNo)) ? APICommonData.ESXFConfig.drasariaServiceNo.Trim() : "https://apibank.csrcbank.com";
        /// <summary>
        /// Per thread, so requests on different threads keep their own id between SameParmer and
        /// building the envelope; the inline initializer only applies on the first thread, so
        /// SameParmer must run before RequestId is read.
        /// </summary>
        [ThreadStatic]
        public static string RequestId = "";


        /// <summary>
        /// 生成公共请求参数
        /// </summary>
        public static Dictionary<string, string> SameParmer(string TxnType,string txnSubType)
        {
            // A 14-character timestamp followed by six random digits gives a 20-character id.
            RequestId = DateTime.Now.ToString("yyyyMMddhhmmss") + GetRandomString(6);
            // Side effect: sets the shared encryptMode that Encrypt and the later Decrypt of the
            // reply both read, so this call must come first; any signType other than "SM4" selects
            // AES.
            if (APICommonData.ESXFConfig.signType == "SM4")
            {
                ESXFPayHelper.encryptMode = EncryptMode.SM4_ECB_PKCS5Padding;
            }
            else
            {
                ESXFPayHelper.encryptMode = EncryptMode.AES_ECB_PKCS5Padding;
            }
            // Fields common to all three requests; callers add theirs afterwards, and
            // Dictionary.Add throws on a repeated key, so callers must not add these names again.
            Dictionary<string, string> paramsMap = new Dictionary<string, string>()
            {
                { "version", "2.0" },
                { "appId", AppId },//接入AppId
                { "requestId", RequestId},//请求流水号 每次生成新的
                { "txnType", TxnType },//订单类型
                { "txnSubType", txnSubType },//订单子类型
                { "aesWay", "02" },
            };
            return paramsMap;
        }

        /// <summary>
        /// 恩施兴福被扫下单（支付宝、微信、恩施兴福）
        /// </summary>
        /// <returns>
        /// </returns>
        public static RetrununifiedOrderClass ESXFPay(PayMaster payMaster)
        {
            try
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                // 1002 and 100203 are the transaction type and subtype sent for this payment
                // order.
                Dictionary<string, string> paramsMap = SameParmer("1002", "100203");
                paramsMap.Add("mchtId", APICommonData.ESXFConfig.mchId);
                paramsMap.Add("txnOrderId", payMaster.PayOrdNo.Trim());//订单号
                paramsMap.Add("txnOrderTime", payMaster.Paytime);//交易时间
                paramsMap.Add("backEndUrl", "");//交易异步通知地址
                paramsMap.Add("termId", payMaster.DeviceNo);//终端号
                paramsMap.Add("termInfo", "037");//终端信息
                // Converts yuan to the integer smallest unit, so 12.34 becomes "1234";
                // Convert.ToInt32 rounds instead of truncating, and an amount too large for int
                // throws, which the catch turns into null.
                paramsMap.Add("txnOrderAmt", Convert.ToInt32(payMaster.PayAmt * 100).ToString());//交易金额
                paramsMap.Add("txnCcyType", "156");//交易币种 156人民币
                paramsMap.Add("txnAccType", payMaster.PayChannel);//交易账户类型
                paramsMap.Add("txnAuthCode", payMaster.PayAuthNo.Trim());//付款码
                ESXFPayHelper.getParamSrc(paramsMap);
                // The serialized map, not a sorted query string, is what gets encrypted; the
                // Base64 ciphertext becomes data and is also the exact text that is signed.
                string data1 = ESXFPayHelper.Encrypt(JsonConvert.SerializeObject(paramsMap));
                // Signing settings are static fields on the helper and must be set before Sign,
                // which reads them to load the pfx.
                ESXFPayHelper.signCert = keyFile;
                ESXFPayHelper.signCertPwd = password;
                ESXFPayHelper.signMode = SignMode.MD5withRSA;
                string sign = ESXFPayHelper.Sign(data1);
                ContentType content = new ContentType();
                content.version = "2.0";
                content.appId = AppId;
                content.requestId = RequestId;
                content.data = data1;
                content.sign = sign;
                JsonFile<ContentType> json = new JsonFile<ContentType>();
                string requestStr = json.GetJsonString(content);

                // The request is passed through DESHelper.AesEncrypt before it is written to the
                // log.
                Log.SaveLogOnlinePay(string.Format("恩施兴福支付被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(requestStr), "https://apibank.csrcbank.com"));
                // httpPost returns null on any transport or HTTP error, and DecodeDataContent
                // turns a null or empty reply into null.
                string resdata = ESXFPayHelper.httpPost(PostUrl + "/api/v2/pas/unifiedOrder", requestStr);
                Log.SaveLogOnlinePay(string.Format("恩施兴福支付被扫支付返回参数:{0}", resdata));

                // Decrypts the reply's data field with the same key and mode used to build the
                // request.
                RetrununifiedOrderClass root = ESXFPayHelper.DecodeDataContent(resdata);
                return root;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恩施兴福支付被扫支付请求失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 恩施兴福付轮询（支付宝、微信、恩施兴福）
        /// </summary>
        /// <returns>
        /// </returns>
        public static RetrununifiedOrderClass ESXFQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                string PayOrder = string.Empty;
                // A null PayOrder is sent as an empty string; QueryOrder has no such guard, and a
                // null there throws into the catch.
                if (querypayMaster.PayOrder != null)
                {
                    //原支付订单号
                    PayOrder = querypayMaster.PayOrder.Trim();
                }

                Dictionary<string, string> data = new Dictionary<string, string>();
                // 1009 and 100901 are the type and subtype for a trade query.
                Dictionary<string, string> paramsMap = SameParmer("1009", "100901");
                paramsMap.Add("mchtId", APICommonData.ESXFConfig.mchId);
                paramsMap.Add("txnOrderId", PayOrder);//订单号
                paramsMap.Add("txnOrderTime", querypayMaster.PayTime);//原支付订单交易时间
                // origRespTxnSsn carries the platform's transaction number from the original
                // payment.
                paramsMap.Add("origRespTxnSsn", querypayMaster.QueryOrder.Trim());//原支付交易订单号
                ESXFPayHelper.getParamSrc(paramsMap);
                string data1 = ESXFPayHelper.Encrypt(JsonConvert.SerializeObject(paramsMap));
                ESXFPayHelper.signCert = keyFile;
                ESXFPayHelper.signCertPwd = password;
                ESXFPayHelper.signMode = SignMode.MD5withRSA;
                string sign = ESXFPayHelper.Sign(data1);
                string requestStr = "";
                ContentType content = new ContentType();
                content.version = "2.0";
                content.appId = AppId;
                content.requestId = RequestId;
                content.data = data1;
                content.sign = sign;
                JsonFile<ContentType> json = new JsonFile<ContentType>();
                requestStr = json.GetJsonString(content);
                Log.SaveLogOnlinePay(string.Format("恩施兴福轮询请求参数:{0}", DESHelper.AesEncrypt(requestStr)));
                string resdata = ESXFPayHelper.httpPost(PostUrl + "/api/v2/pas/tradeQry", requestStr);
                Log.SaveLogOnlinePay(string.Format("恩施兴福轮询返回参数:{0}", resdata));
                RetrununifiedOrderClass root = ESXFPayHelper.DecodeDataContent(resdata);
                return root;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恩施兴福付轮询请求失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 恩施兴福退款
        /// </summary>
        public static RetrununifiedOrderClass ESXFRefund(RefundApplyMaster refundApply)
        {
            try
            {
                Dictionary<string, string> data = new Dictionary<string, string>();
                // 1008 and 100801 are the type and subtype for a refund.
                Dictionary<string, string> paramsMap = SameParmer("1008", "100801");
                paramsMap.Add("mchtId", APICommonData.ESXFConfig.mchId);
                paramsMap.Add("txnOrderId", refundApply.RefundOrderID);
                // The refund's own order time is the current time in 24-hour yyyyMMddHHmmss form.
                paramsMap.Add("txnOrderTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
                paramsMap.Add("backEndUrl", "");
                paramsMap.Add("termId", refundApply.DeviceNo);
                paramsMap.Add("termInfo", "037");
                // RefundAmt is text: "5.5" parses to 5.5 and is sent as "550"; non-numeric text
                // makes decimal.Parse throw, and the method returns null.
                paramsMap.Add("txnOrderAmt", Convert.ToInt32(decimal.Parse(refundApply.RefundAmt) * 100).ToString());
                paramsMap.Add("txnCcyType", "156");
                // The account type is fixed at 003 for refunds rather than taken from the original
                // payment.
                paramsMap.Add("txnAccType", "003");
                // ThirdOrderID ties the refund to the original payment's platform transaction
                // number.
                paramsMap.Add("origRespTxnSsn", refundApply.ThirdOrderID);
                ESXFPayHelper.getParamSrc(paramsMap);
                string data1 = ESXFPayHelper.Encrypt(JsonConvert.SerializeObject(paramsMap));
                ESXFPayHelper.signCert = keyFile;
                ESXFPayHelper.signCertPwd = password;
                ESXFPayHelper.signMode = SignMode.MD5withRSA;
                string sign = ESXFPayHelper.Sign(data1);
                ContentType content = new ContentType();
                content.version = "2.0";
                content.appId = AppId;
                content.requestId = RequestId;
                content.data = data1;
                content.sign = sign;
                JsonFile<ContentType> json = new JsonFile<ContentType>();
                string requestStr = json.GetJsonString(content);
                Log.SaveLogOnlinePay(string.Format("恩施兴福退款请求参数:{0}", DESHelper.AesEncrypt(requestStr)));
                string resdata = ESXFPayHelper.httpPost(PostUrl + "/api/v2/pas/refundApply", requestStr);
                Log.SaveLogOnlinePay(string.Format("恩施兴福退款返回参数:{0}", resdata));
                RetrununifiedOrderClass root = ESXFPayHelper.DecodeDataContent(resdata);
                return root;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("恩施兴福退款接口请求失败,错误信息:{0}", ex.ToString()));
                return null;
            }
        }

        #region 获取流水号
        /// <summary>
        /// 获取一定长度的纯数字随机数,只能用于支付单号。
        /// </summary>
        public static string GetRandomString(int iLength)
        {
            string digits = "0123456789";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Random r = new Random();
            int iStrLength = digits.Length;
            // Each digit is drawn uniformly from 0-9, so a length of 6 gives text such as
            // "305718"; a length of zero or less returns an empty string.
            for (int i = 0; i < iLength; i++)
            {
                sb.Append(digits.Substring(r.Next(iStrLength), 1));   //一位一位添加随机数
            }
            return sb.ToString();
        }
        #endregion
    }
}
