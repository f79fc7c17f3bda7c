/*
 * Calls a card payment gateway for key retrieval, payment, status query and refund, plus a
 * separate decrypt endpoint. Each call builds its parameters from the shared static
 * APICommonData.KGConfig and signs them with KGHelper.EncryptHMACSHA256. The signature is added
 * afterwards, so it is not part of the signed text. The request is then logged AES-encrypted,
 * posted with KGHelper.httpPost, and the reply is parsed with JsonFile. The key and decrypt calls
 * use signKey, while pay, status and refund sign with remark4. Any exception is logged and turned
 * into null, or into an empty string for GetDecodeKey.
 */
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using DrasaRia.Common;

namespace DrasaRia.Pay.KGBLL
{
    public class KGPayBLL
    {
        /// <summary>
        /// Public static base address for the getkey, pay, status and refund endpoints;
        /// GetDecodeKey posts to HttpPayYunURL instead.
        /// </summary>
        public static string PostUrl = "https://yxd.kargocard.com";
        /// <summary>
        /// 默认参数协议
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer()
        {
            // Local time with milliseconds is followed by the UTC offset with its colon removed,
            // so an offset of +08:00 is written +0800.
            string transactionDate = string.Format("{0}{1}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff"), DateTime.Now.ToString("zzz").Replace(":", ""));
            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                {"merchantID", APICommonData.KGConfig.mchId.Trim() },
                {"terminalID", APICommonData.KGConfig.remark3.Trim() },
                {"upc", "0000000000000" },
                 {"transactionDate", transactionDate }
            };
            // Each call returns a new dictionary that callers extend with Add; adding one of these
            // four keys again would throw ArgumentException.
            return dict;
        }




        #region 获取解密支付key
        /// <summary>
        /// 获取解密支付key
        /// </summary>
        /// <returns></returns>
        public static string GetDecodeKey(string strValue)
        {
            try
            {
                string postUrl = string.Format("{0}/{1}", APICommonData.GetInstance().HttpPayYunURL, "hpay/pay/decryptCBC");
                DecodeMaster decode = new DecodeMaster();
                decode.value = strValue;
                // The decrypt request carries the configured signKey next to the value as plain
                // JSON fields.
                decode.strKey = APICommonData.KGConfig.signKey.Trim();
                string postStr = JsonConvert.SerializeObject(decode);
                Log.SaveLogOnlinePay(string.Format("卡购解密交易key请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postStr), PostUrl));
                byte[] payData = Encoding.UTF8.GetBytes(postStr);
                string resqlToYun = KGHelper.httpPost(postUrl, payData);

                Log.SaveLogOnlinePay(string.Format("卡购解密交易key返回参数:{0}", DESHelper.AesEncrypt(resqlToYun)));
                // The raw reply text is returned unparsed; it is empty when the post failed, since
                // KGHelper.httpPost returns empty on error.
                return resqlToYun;


            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("卡购解密交易key失败,错误描述:{0}", ex.ToString()));
                return string.Empty;
            }

        }
        #endregion

        #region  获取卡购支付key
        /// <summary>
        /// 获取卡购支付key
        /// </summary>
        /// <returns></returns>
        public static ReturnKGKeyMaster GetKGkey()
        {

            try
            {
                string postUrl = string.Format("{0}/api/payments/v2.0/getkey", PostUrl);


                string transactionDate = string.Format("{0}{1}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff"), DateTime.Now.ToString("zzz").Replace(":", ""));
                var paramsMap = new Dictionary<string, string>
                {
                    {"merchantID", APICommonData.KGConfig.mchId.Trim() },
                    {"terminalID", APICommonData.KGConfig.remark3.Trim() },
                    {"transactionDate",transactionDate }
                };

                // The signed text is the values in ordinal key order, merchantID then terminalID
                // then transactionDate, joined with nothing between them.
                string postStr = KGHelper.getParamSrc(paramsMap);

                string sign = KGHelper.EncryptHMACSHA256(postStr, APICommonData.KGConfig.signKey.Trim());

                // The signature is added only after signing, so it never forms part of the signed
                // text but is sent in the JSON body.
                paramsMap.Add("signature", sign);


                string postParam = JsonConvert.SerializeObject(paramsMap);
                Log.SaveLogOnlinePay(string.Format("卡购支付获取支付key请求参数:{0}", DESHelper.AesEncrypt(postParam)));
                byte[] payData = Encoding.UTF8.GetBytes(postParam);

                string resqlToYun = KGHelper.httpPost(postUrl, payData);
                Log.SaveLogOnlinePay(string.Format("卡购支付获取支付key返回参数:{0}", resqlToYun));

                ReturnKGKeyMaster returnMaster = new ReturnKGKeyMaster();
                JsonFile<ReturnKGKeyMaster> returnmaster = new JsonFile<ReturnKGKeyMaster>();


                return returnmaster.GetInstanceByStr(resqlToYun);


            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("卡购支付获取支付key失败,错误描述:{0}", ex.ToString()));
                return null;
            }

        }
        #endregion

        #region 卡购支付
        /// <summary>
        /// 卡购支付
        /// </summary>
        /// <returns></returns>
        public static ReturnKGPayMaster KGPay(PayMaster payMaster)
        {
            try
            {
                string postUrl = string.Format("{0}/api/payments/v2.0/pay", PostUrl);
                KGPayMaster masterPay = new KGPayMaster();
                masterPay.merchantID = APICommonData.KGConfig.mchId.Trim();
                masterPay.terminalID = APICommonData.KGConfig.remark3.Trim();
                // The same thirteen-zero upc is sent by SameParmer for status and refund.
                masterPay.upc = "0000000000000";
                masterPay.transactionDate = string.Format("{0}{1}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff"), DateTime.Now.ToString("zzz").Replace(":", ""));
                masterPay.merchantTransactionID = payMaster.PayOrdNo;
                masterPay.primaryAccountNumber = payMaster.PayAuthNo.Trim();
                // The amount text comes from PayAmt's ToString and is used both in the body and in
                // the signed text, so the two agree.
                masterPay.transactionAmount = payMaster.PayAmt.ToString();
                masterPay.transactionType = "DBT";
               // merchantID+merchantTransactionID+primaryAccountNumber＋terminalID+transactionAmount+transactionDate＋transactionType+upc 
                string signParam = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", APICommonData.KGConfig.mchId.Trim(), payMaster.PayOrdNo,payMaster.PayAuthNo.Trim(),APICommonData.KGConfig.remark3.Trim(), payMaster.PayAmt.ToString(),
                    masterPay.transactionDate,masterPay.transactionType, masterPay.upc);
                // Goods are attached only when isUploadItem equals 1, compared ignoring case;
                // otherwise goodsDetail stays null.
                List<goodsDetailMaster> listGoods = new List<goodsDetailMaster>();
                //上传商品详情
                if (string.Compare(APICommonData.KGConfig.isUploadItem, "1", true) == 0)
                {
                    // A null lstPayItem throws here and is caught below, making KGPay return null.
                    foreach (PayItemMaster itemp in payMaster.lstPayItem)
                    {
                        goodsDetailMaster goodModel = new goodsDetailMaster();
                        goodModel.goodsId = itemp.ItemCode;
                        goodModel.goodsName = itemp.ItemName;
                        goodModel.price = itemp.ItemPrice;

                        goodModel.quantity = itemp.ItemQty;
                        listGoods.Add(goodModel);
                    }
                    masterPay.goodsDetail = listGoods;
                }
                // The signed text was assembled by hand in the same ordinal key order getParamSrc
                // would use, with values joined without separators. PayOrdNo is not trimmed there,
                // and goodsDetail is left out, so item details do not affect the signature.
                string sign = KGHelper.EncryptHMACSHA256(signParam, APICommonData.KGConfig.remark4.Trim());

                masterPay.signature = sign;


                string postStr = JsonConvert.SerializeObject(masterPay);
                // Request logs are AES-encrypted since they include primaryAccountNumber and the
                // signature, while replies are logged as plain text.
                Log.SaveLogOnlinePay(string.Format("卡购支付被扫支付请求参数:{0}", DESHelper.AesEncrypt(postStr)));

                byte[] payData = Encoding.UTF8.GetBytes(postStr);

                string resqlToYun = KGHelper.httpPost(postUrl, payData);

                Log.SaveLogOnlinePay(string.Format("卡购支付被扫支付返回参数:{0}", resqlToYun));
                ReturnKGPayMaster returnMaster = new ReturnKGPayMaster();
                JsonFile<ReturnKGPayMaster> returnmaster = new JsonFile<ReturnKGPayMaster>();


                return returnmaster.GetInstanceByStr(resqlToYun);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("卡购支付被扫支付失败,错误描述:{0}", ex.ToString()));
                return null;
            }

        }

        #endregion

        #region 交易状态查询
        /// <summary>
        /// 交易状态查询
        /// </summary>
        /// <returns></returns>
        public static ReturnKGQueryMaster KGStatus(QueryPayMaster querypayMaster)
        {
            try
            {
                string postUrl = string.Format("{0}/api/payments/v2.0/status", PostUrl);
                var paramsMap = new Dictionary<string, string>();

                // The empty dictionary created above is discarded and replaced by the base
                // parameters from SameParmer.
                paramsMap = SameParmer();
                // A fresh merchant ID is made for each query from 17 timestamp digits in
                // yyyyMMddHHmmssfff form followed by the device number. The order being queried is
                // identified by originalKargoCardTransactionID.
                paramsMap.Add("merchantTransactionID", DateTime.Now.ToString("yyyyMMddHHmmssfff") + querypayMaster.DeviceNo);
                paramsMap.Add("originalKargoCardTransactionID", querypayMaster.QueryOrderId);
               //alipay 的原交易中primaryAccountNumber为必填字段，请上传下单时使用的密码
                paramsMap.Add("primaryAccountNumber", querypayMaster.PayAuthNo.Trim());

                // The signed values, in ordinal key order, are merchantID, merchantTransactionID,
                // originalKargoCardTransactionID, primaryAccountNumber, terminalID,
                // transactionDate and upc.
                string postStr = KGHelper.getParamSrc(paramsMap);

                string sign = KGHelper.EncryptHMACSHA256(postStr, APICommonData.KGConfig.remark4.Trim());

                paramsMap.Add("signature", sign);


                string postParam = JsonConvert.SerializeObject(paramsMap);
                Log.SaveLogOnlinePay(string.Format("卡购支付查询请求参数:{0}", DESHelper.AesEncrypt(postParam)));
                byte[] payData = Encoding.UTF8.GetBytes(postParam);

                string resqlToYun = KGHelper.httpPost(postUrl, payData);
                Log.SaveLogOnlinePay(string.Format("卡购支付查询返回参数:{0}", resqlToYun));

                ReturnKGQueryMaster returnMaster = new ReturnKGQueryMaster();
                JsonFile<ReturnKGQueryMaster> returnmaster = new JsonFile<ReturnKGQueryMaster>();


                return returnmaster.GetInstanceByStr(resqlToYun);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("卡购支付查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion

        #region 退货

        /// <summary>
        /// Sends a refund of RefundAmt against the gateway transaction ThirdOrderID, using
        /// RefundOrderID as the new merchant transaction ID, and returns the parsed reply or null
        /// on any exception.
        /// </summary>
        public static ReturnKGPayMaster KGRefund(RefundApplyMaster refundApply)
        {
            try
            {
                string postUrl = string.Format("{0}/api/payments/v2.0/refund", PostUrl);



                var paramsMap = new Dictionary<string, string>();

                paramsMap = SameParmer();
                paramsMap.Add("merchantTransactionID", refundApply.RefundOrderID);
                paramsMap.Add("originalKargoCardTransactionID", refundApply.ThirdOrderID);
                // An empty primaryAccountNumber is still sent in the JSON but is skipped by
                // getParamSrc, so it adds nothing to the signed text.
                paramsMap.Add("primaryAccountNumber", "");
                paramsMap.Add("refundAmount", refundApply.RefundAmt);
                // RefundAmt and OrderAmt go in as the strings given. A null one makes getParamSrc
                // return null, and encoding that null message then throws, so the method returns
                // null.
                paramsMap.Add("totalAmount", refundApply.OrderAmt);
                string postStr = KGHelper.getParamSrc(paramsMap);

                string sign = KGHelper.EncryptHMACSHA256(postStr, APICommonData.KGConfig.remark4.Trim());

                paramsMap.Add("signature", sign);


                string postParam = JsonConvert.SerializeObject(paramsMap);
                Log.SaveLogOnlinePay(string.Format("卡购支付退货请求参数:{0}", DESHelper.AesEncrypt(postParam)));
                byte[] payData = Encoding.UTF8.GetBytes(postParam);

                string resqlToYun = KGHelper.httpPost(postUrl, payData);
                Log.SaveLogOnlinePay(string.Format("卡购支付退货返回参数:{0}", resqlToYun));

                ReturnKGPayMaster returnMaster = new ReturnKGPayMaster();
                JsonFile<ReturnKGPayMaster> returnmaster = new JsonFile<ReturnKGPayMaster>();


                // The refund reply is parsed into the same ReturnKGPayMaster type used for
                // payments.
                return returnmaster.GetInstanceByStr(resqlToYun);



            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("卡购支付退货失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        #endregion
    }
}
