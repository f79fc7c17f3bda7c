/*
 * Builds signed JSON requests for three payment operations (barcode scan payment, payment query
 * and refund) and sends them through LFPayHelper.httpPost. Each method picks a merchant id from
 * the shared static configuration in APICommonData and puts the request fields in a dictionary.
 * That dictionary is serialized as the JSON body, and its sorted key=value form is signed with a
 * key derived from the merchant id. Scan and query responses are parsed into LFPayMaster, while
 * the refund returns the raw response text.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.API;
using Newtonsoft.Json;

namespace DrasaRia.Pay.LFBLL
{
    public class LFPayBLL
    {
        /// <summary>
        /// Base address shared by all three operations; each one appends its own path, such as
        /// web/scanpay.
        /// </summary>
        public static string PostUrl = "https://isv.hczypay.com/api/device/";

        /// <summary>
        /// 乐付扫码支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static LFPayMaster LFscanpay(PayMaster payMaster)
        {
            LFPayMaster lFPayMaster = new LFPayMaster();
            try
            {
                string mchId = string.Empty;
                // A recharge flagged isCustRechargeIsPBank uses the LFPConfig merchant and every
                // other payment uses LFConfig; LFquery makes the same choice from its own flag.
                if (payMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.LFPConfig.mchId.Trim();
                }
                else
                {
                    mchId = APICommonData.LFConfig.mchId.Trim();
                }
                string url = $"{PostUrl}web/scanpay";
                Dictionary<string, string> dictionary = new Dictionary<string, string>()
                {
                    {"store_id", mchId},
                    {"oauth_code", payMaster.PayAuthNo.Trim() },
                    {"total_amount", payMaster.PayAmt.ToString()},
                    {"order_no", payMaster.PayOrdNo.Trim() }
                };
                // The signing key is the merchant id followed by the lowercase 32-character MD5
                // hex of itself (an empty form falls to lowercase), then UTF-8 encoded and Base64
                // encoded. Only the sign uses this key; the Store-Id header carries the plain
                // merchant id.
                string storeId = Convert.ToBase64String(Encoding.UTF8.GetBytes(mchId + LFPayHelper.MD5Encrypt(mchId, string.Empty)));
                // Ordinal key sorting gives "oauth_code=…&order_no=…&store_id=…&total_amount=…"
                // with trimmed values, and this string is what gets signed. The JSON body keeps
                // the dictionary's insertion order instead.
                string parameterStr = LFPayHelper.getParamSrc(dictionary);
                string strJson = JsonConvert.SerializeObject(dictionary);
                byte[] postData = Encoding.UTF8.GetBytes(strJson);
                // The request body is logged only in AES-encrypted form, while the response is
                // logged as received.
                Log.SaveLogOnlinePay($"乐付支付被扫支付请求参数:{DESHelper.AesEncrypt(strJson)},请求地址:{PostUrl}");
                // The sign is the uppercase MD5 hex of the sorted string plus "&key=" and the
                // derived key, and it is sent in the Store-Sign header.
                string storeSign = LFPayHelper.MD5Encrypt($"{parameterStr}&key={storeId}", "upper");
                string resData = LFPayHelper.httpPost(url, postData, mchId, storeSign);
                Log.SaveLogOnlinePay($"乐付支付被扫支付返回参数:{resData}");
                JsonFile<LFPayMaster> jsonFile = new JsonFile<LFPayMaster>();
                // httpPost returns null when the request fails, and that value is passed to the
                // parser unchanged.
                lFPayMaster = jsonFile.GetInstanceByStr(resData);
                return lFPayMaster;
            }
            catch (Exception ex)
            {
                // On any exception the caller still gets an object: status and data stay null and
                // msg carries a fixed hint about network, DNS or parameters.
                Log.SaveLogOnlinePay($"乐付支付被扫支付失败,错误码:{ex.ToString()}");
                lFPayMaster.msg = $"乐付支付失败,错误描述:{"请检查网络、DNS和支付参数是否存在问题"}";
                return lFPayMaster;
            }
        }

        /// <summary>
        /// 乐付查询
        /// </summary>
        /// <param name="queryPayMaster"></param>
        /// <returns></returns>
        public static LFPayMaster LFquery(QueryPayMaster queryPayMaster)
        {
            try
            {
                string mchId = string.Empty;
                if (queryPayMaster.isCustRechargeIsPBank)
                {
                    mchId = APICommonData.LFPConfig.mchId.Trim();
                }
                else
                {
                    mchId = APICommonData.LFConfig.mchId.Trim();
                }
                string url = $"{PostUrl}web/payquery";
                Dictionary<string, string> dictionary = new Dictionary<string, string>()
                {
                    {"store_id", mchId},
                    {"order_no", queryPayMaster.PayOrder.Trim()}
                };
                string storeId = Convert.ToBase64String(Encoding.UTF8.GetBytes(mchId + LFPayHelper.MD5Encrypt(mchId, string.Empty)));
                string parameterStr = LFPayHelper.getParamSrc(dictionary);
                string strJson = JsonConvert.SerializeObject(dictionary);
                byte[] postData = Encoding.UTF8.GetBytes(strJson);
                Log.SaveLogOnlinePay($"乐付支付查询请求参数:{DESHelper.AesEncrypt(strJson)}");
                string storeSign = LFPayHelper.MD5Encrypt($"{parameterStr}&key={storeId}", "upper");
                string resData = LFPayHelper.httpPost(url, postData, mchId, storeSign);
                Log.SaveLogOnlinePay($"乐付支付查询返回参数:{resData}");
                JsonFile<LFPayMaster> jsonFile = new JsonFile<LFPayMaster>();
                return jsonFile.GetInstanceByStr(resData);
            }
            catch (Exception ex)
            {
                // Unlike LFscanpay, a failure here yields null, so callers must check for null
                // before reading status.
                Log.SaveLogOnlinePay($"乐付支付查询支付失败,错误码:{ex.ToString()}");
                return null;
            }
        }


        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public static string LFrefund(string order)
        {
            // There is no try/catch here, so exceptions propagate to the caller. The merchant
            // always comes from LFConfig, with no isCustRechargeIsPBank choice.
            string url = $"{PostUrl}web/refund";
            Dictionary<string, string> dictionary = new Dictionary<string, string>()
            {
                {"store_id", APICommonData.LFConfig.mchId.Trim()},
                {"order_no", order}
            };
            string storeId = Convert.ToBase64String(Encoding.UTF8.GetBytes(APICommonData.LFConfig.mchId.Trim() + LFPayHelper.MD5Encrypt(APICommonData.LFConfig.mchId.Trim(), string.Empty)));
            string parameterStr = LFPayHelper.getParamSrc(dictionary);
            string strJson = JsonConvert.SerializeObject(dictionary);
            byte[] postData = Encoding.UTF8.GetBytes(strJson);
            string storeSign = LFPayHelper.MD5Encrypt($"{parameterStr}&key={storeId}", "upper");
            string resdata = LFPayHelper.httpPost(url, postData, APICommonData.LFConfig.mchId.Trim(), storeSign);
            // Returns the raw response text, or the null that httpPost gives on failure, without
            // parsing it.
            return resdata;
        }

    }
}
