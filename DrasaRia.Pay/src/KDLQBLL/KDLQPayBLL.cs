/*
 * Sends KDLQ pay, order-query and refund requests to endpoints under PostUrl and parses each JSON
 * reply. Every request takes one path: SameParmer supplies the shared fields from KDLQConfig, and
 * the method adds its own fields. KDLQHelper.getParamSrc then turns the dictionary into the string
 * that is MD5-signed with signKey, and sign is added. The whole dictionary is then posted as UTF-8
 * JSON through KDLQHelper.httpPost. The request is logged AES-encrypted and the reply as plain
 * text. A field added after getParamSrc runs would be posted but not covered by the signature.
 */
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace DrasaRia.Pay.KDLQBLL
{
    /// <summary>
    /// Builds, signs and posts the KDLQ requests. Each method logs any exception that escapes and
    /// returns null.
    /// </summary>
    public class KDLQPayBLL
    {
        /// <summary>
        /// Ends with a slash, so paths are appended without a leading one.
        /// </summary>
        public static string PostUrl = "https://www.koudailingqian.com/";
        /// <summary>
        /// 默认参数协议
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer()
        {
            // A new dictionary per call, with reqtime to the second and rancode taken as the first
            // 16 of the Guid's 32 hex characters.
            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                {"systemCode", APICommonData.KDLQConfig.appid.Trim() },
                {"version", "1.0.0" },
                {"reqtime", DateTime.Now.ToString("yyyyMMddHHmmss") },
                { "rancode", Guid.NewGuid().ToString().Replace("-","").Trim().Substring(0,16)},
                {"merchantNo", APICommonData.KDLQConfig.remark3}
            };
            // Callers add to this dictionary, so adding a key that already exists here, such as
            // systemCode or merchantNo, makes Dictionary.Add throw.
            return dict;
        }



   





        #region 口袋零钱支付
        /// <summary>
        /// 口袋零钱支付
        /// </summary>
        /// <returns></returns>
        public static returnKDLQPayMaster KDLQpay(PayMaster payMaster)
        {
            try
            {
                string postUrl = string.Format("{0}epay/order/unifiedOrder", PostUrl);
                var paramsMap = new Dictionary<string, string>();

                // Each call to SameParmer builds a fresh dictionary with new reqtime and rancode
                // values, so no two requests share one.
                paramsMap = SameParmer();
                paramsMap.Add("payment", APICommonData.KDLQConfig.mchId.Trim());
                paramsMap.Add("terminalType", "PC");
                paramsMap.Add("merchantLoginNo", APICommonData.KDLQConfig.remark4.Trim());
                // A null PayOrdNo makes Trim throw, which ends in the catch below and a null
                // result.
                paramsMap.Add("outTradeNo", payMaster.PayOrdNo.Trim());
                // This text is signed and sent unchanged, since both the signed string and the
                // JSON body come from this one dictionary.
                paramsMap.Add("amount", payMaster.PayAmt.ToString());
                paramsMap.Add("authCode", payMaster.PayAuthNo.ToString());
                // amount and realAmount both carry PayAmt.
                paramsMap.Add("realAmount", payMaster.PayAmt.ToString());
                // Must run after the last business field is added, so that every field posted
                // except sign is covered by the signature.
                string postStr = KDLQHelper.getParamSrc(paramsMap);

                // The signed string is the sorted query plus "&key=" and the key, e.g.
                // "a=1&b=2&key=K", hashed with MD5. sign is added afterwards, so it is never part
                // of what is signed.
                string sign = KDLQHelper.MD5Encrypt(string.Format("{0}&key={1}", postStr, APICommonData.KDLQConfig.signKey.Trim()));

                paramsMap.Add("sign", sign);


                // The body carries exactly the keys and values that were signed, plus sign.
                string postParam = JsonConvert.SerializeObject(paramsMap);
                byte[] payData = Encoding.UTF8.GetBytes(postParam);

                // The log shows the base PostUrl, not the full endpoint held in postUrl.
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(postParam), PostUrl));
                string resqlToYun = KDLQHelper.httpPost(postUrl, payData);

                Log.SaveLogOnlinePay(string.Format("口袋零钱支付被扫支付返回参数:{0}", resqlToYun));

                returnKDLQPayMaster returnMaster = new returnKDLQPayMaster();
                JsonFile<returnKDLQPayMaster> returnmaster = new JsonFile<returnKDLQPayMaster>();


                // No field of the reply is checked here; the parsed object is returned as it is.
                return returnmaster.GetInstanceByStr(resqlToYun);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付被扫支付失败,错误码:{0}", ex.ToString()));
                // Null covers every failure caught here, from a null config value to a failed
                // post, so callers cannot tell them apart from this result.
                return null;
            }

        }

        #endregion

        #region 口袋零钱状态查询
        /// <summary>
        /// 口袋零钱查询
        /// </summary>
        public static returnKDLQPayMaster KDLQquery(QueryPayMaster querypayMaster, bool isRefund)
        {
            try
            {
                // Same signing and posting steps as KDLQpay, with only one order number added to
                // the shared fields.
                string postUrl = string.Format("{0}epay/order/orderQuery", PostUrl);
                var paramsMap = new Dictionary<string, string>();
                paramsMap = SameParmer();
                // isRefund chooses which number identifies the order: outChannelNo (platform) or
                // outTradeNo (merchant). Only that one is sent and signed.
                if (isRefund)
                {
                    // Not trimmed, unlike outTradeNo below, so any surrounding spaces would be
                    // both signed and sent.
                    paramsMap.Add("outChannelNo", querypayMaster.PayOrder);
                }
                else
                {
                    paramsMap.Add("outTradeNo", querypayMaster.PayOrder.Trim());
                }

                string postStr = KDLQHelper.getParamSrc(paramsMap);


                string sign = KDLQHelper.MD5Encrypt(string.Format("{0}&key={1}", postStr, APICommonData.KDLQConfig.signKey.Trim()));

                paramsMap.Add("sign", sign);

                string postParam = JsonConvert.SerializeObject(paramsMap);
                byte[] payData = Encoding.UTF8.GetBytes(postParam);
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付交易详情查询请求参数:{0}", DESHelper.AesEncrypt(postParam)));
                string resqlToYun = KDLQHelper.httpPost(postUrl, payData);
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付交易详情查询返回参数:{0}", resqlToYun));

                returnKDLQPayMaster returnMaster = new returnKDLQPayMaster();
                JsonFile<returnKDLQPayMaster> returnmaster = new JsonFile<returnKDLQPayMaster>();


                return returnmaster.GetInstanceByStr(resqlToYun);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付交易详情查询失败,错误码:{0}", ex.ToString()));
                return null;
            }

        }

        #endregion

        #region 退货
        /// <summary>
        /// 申请退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static returnKDLQRefundMaster KDLQrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string postUrl = string.Format("{0}epay/order/refund", PostUrl);
                var paramsMap = new Dictionary<string, string>();


                paramsMap = SameParmer();
                // The refund names the order only by the platform number outChannelNo.
                paramsMap.Add("outChannelNo", refundApply.ThirdOrderID.Trim());
                // loginNo takes the same remark4 value that KDLQpay sends as merchantLoginNo.
                paramsMap.Add("loginNo", APICommonData.KDLQConfig.remark4.Trim());
                // RefundAmt is sent as its trimmed text with no numeric conversion; a null
                // RefundAmt makes Trim throw and the method returns null.
                paramsMap.Add("refundAmount", refundApply.RefundAmt.Trim());







                string postStr = KDLQHelper.getParamSrc(paramsMap);


                // The same signKey signs all three requests, so changing it in KDLQConfig affects
                // pay, query and refund together.
                string sign = KDLQHelper.MD5Encrypt(string.Format("{0}&key={1}", postStr, APICommonData.KDLQConfig.signKey.Trim()));

                paramsMap.Add("sign", sign);




                string postParam = JsonConvert.SerializeObject(paramsMap);
                byte[] payData = Encoding.UTF8.GetBytes(postParam);
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付申请退款请求参数:{0}", DESHelper.AesEncrypt(postParam)));
                string resqlToYun = KDLQHelper.httpPost(postUrl, payData);
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付申请退款返回参数:{0}", resqlToYun));

                returnKDLQRefundMaster returnMaster = new returnKDLQRefundMaster();
                JsonFile<returnKDLQRefundMaster> returnmaster = new JsonFile<returnKDLQRefundMaster>();


                // The refund reply is parsed into returnKDLQRefundMaster, a different shape from
                // the one used for pay and query replies.
                return returnmaster.GetInstanceByStr(resqlToYun);


            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("口袋零钱支付申请退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        #endregion
    }




}
