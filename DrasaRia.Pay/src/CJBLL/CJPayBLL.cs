/*
 * Sends barcode payment, order refresh and refund requests to the aggregated payment service at
 * URL, using CJConfig or CJPConfig as chosen by isCustRechargeIsPBank. Each method takes
 * SameParmer's common fields and adds its own. It signs the ordinal-sorted non-empty pairs plus
 * '&appsecret=' and the key with MD5Encrypt, adds the result as 'sign' and form-posts the map with
 * CJPayHelper.httpPost. The JSON reply is parsed into CJReturnPayMaster. Amounts go from yuan to
 * whole fen. On failure CJMicropay returns an object, while CJQuery and CJRefund return null.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.CJBLL
{
    /// <summary>
    /// 创匠聚合支付业务处理类
    /// </summary>
    public class CJPayBLL
    {
        /// <summary>
        /// Base for all three endpoints; methods append '/micropay', '/refresh' or '/refund'.
        /// </summary>
        public static string URL = "https://open.jubeer.com";

        /// <summary>
        /// A fresh map per call with a new 32-hex-character GUID as nonce_str, so each request,
        /// retries included, is signed over a different string.
        /// </summary>
        public static Dictionary<string, string> SameParmer(string appid, string mchno)
        {
            return new Dictionary<string, string>
            {
                { "appid", appid },
                { "nonce_str", Guid.NewGuid().ToString().Replace("-", "").Trim() }, //随机字符串
                { "mchno", mchno }, //进件订单号
                { "version", "V2.0" }
            };
        }

        /// <summary>
        /// 创匠聚合留直接调用被扫接口
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static CJReturnPayMaster CJMicropay(PayMaster payMaster)
        {
            CJReturnPayMaster returnPayMaster = new CJReturnPayMaster();
            string appid = String.Empty;
            string mchno = String.Empty;
            string signKey = String.Empty;
            try
            {
                // The flag picks the account: CJConfig when false, CJPConfig when true; CJQuery
                // and CJRefund use the same rule.
                if (!payMaster.isCustRechargeIsPBank)
                {
                    appid = APICommonData.CJConfig.appid.Trim();
                    mchno = APICommonData.CJConfig.mchId.Trim();
                    signKey = APICommonData.CJConfig.signKey.Trim();
                }
                else
                {
                    appid = APICommonData.CJPConfig.appid.Trim();
                    mchno = APICommonData.CJPConfig.mchId.Trim();
                    signKey = APICommonData.CJPConfig.signKey.Trim();
                }
                // Yuan to fen: 12.34 gives 1234; Convert.ToInt32 rounds half to even, so 0.125
                // yuan gives 12 fen.
                int _total_amount = Convert.ToInt32(payMaster.PayAmt * 100);
                string apimicropay = string.Format("{0}/{1}", URL, "micropay");
                Dictionary<string, string> map = new Dictionary<string, string>();
                map = SameParmer(appid, mchno);
                map.Add("total_amount", _total_amount.ToString());
                map.Add("auth_code", payMaster.PayAuthNo.Trim());
                map.Add("out_trade_no", payMaster.PayOrdNo.Trim());
                // Sign source example:
                // 'appid=A&auth_code=X&mchno=M&nonce_str=N&out_trade_no=O&total_amount=1234&version=V2.0&appsecret=K'.
                string sign = string.Format("{0}&appsecret={1}", CJPayHelper.getParamSrc(map), signKey);
                // The unhashed sign source holds the secret, so it is logged only AES-encrypted.
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(sign), URL));
                string sign2 = CJPayHelper.MD5Encrypt(sign);
                // sign is added after hashing, so it is not part of its own signature; httpPost
                // sends every entry, sign included.
                map.Add("sign", sign2);
                string resultStr = CJPayHelper.httpPost(apimicropay, map);
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合支付返回参数:{0}", resultStr));
                JsonFile<CJReturnPayMaster> jsonFile = new JsonFile<CJReturnPayMaster>();
                returnPayMaster = jsonFile.GetInstanceByStr(resultStr);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合支付接口失败,错误信息:{0}", ex.ToString()));
                // Fixed display text goes in err_msg; code and trade_state stay null, and the
                // exception detail is only in the log.
                returnPayMaster.err_msg = string.Format("聚贝支付失败,错误描述:{0}", "请检查网络、DNS和支付参数是否存在问题");
            }
            return returnPayMaster;
        }

        /// <summary>
        /// 创匠聚合查询交易订单信息service
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static CJReturnPayMaster CJQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                String appid = string.Empty;
                String mchno = string.Empty;
                String signKey = string.Empty;
                if (!querypayMaster.isCustRechargeIsPBank)
                {
                    appid = APICommonData.CJConfig.appid.Trim();
                    mchno = APICommonData.CJConfig.mchId.Trim();
                    signKey = APICommonData.CJConfig.signKey.Trim();
                }
                else
                {
                    appid = APICommonData.CJPConfig.appid.Trim();
                    mchno = APICommonData.CJPConfig.mchId.Trim();
                    signKey = APICommonData.CJPConfig.signKey.Trim();
                }
                // Status is fetched from 'refresh' by out_trade_no alone; no amount or barcode is
                // signed.
                string apiqry = string.Format("{0}/{1}", URL, "refresh");
                Dictionary<string, string> map = new Dictionary<string, string>();
                map = CJPayBLL.SameParmer(appid, mchno);
                map.Add("out_trade_no", querypayMaster.PayOrder.Trim());
                string sign = string.Format("{0}&appsecret={1}", CJPayHelper.getParamSrc(map), signKey);
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合同步订单请求参数:{0}", DESHelper.AesEncrypt(sign)));
                string sign2 = CJPayHelper.MD5Encrypt(sign);
                //创建请求数据
                map.Add("sign", sign2);
                string resultStr = CJPayHelper.httpPost(apiqry, map);
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合同步订单返回参数:{0}", resultStr));
                JsonFile<CJReturnPayMaster> jsonFile = new JsonFile<CJReturnPayMaster>();
                return jsonFile.GetInstanceByStr(resultStr);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合同步订单接口失败,错误信息:{0}", ex.ToString()));
            }
            // Reached only after an exception; an httpPost failure instead gives null text to the
            // parser.
            return null;

        }

        /// <summary>
        /// 创匠聚合退款
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static CJReturnPayMaster CJRefund(RefundApplyMaster refundApply)
        {
            try
            {
                // RefundAmt is yuan text parsed with the current culture; '5.50' gives 550 fen,
                // and non-numeric text throws, so the method returns null.
                int handlerAmount = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt)*100); 
                String apirefund = string.Format("{0}/{1}", URL, "refund");
                Dictionary<string, string> map = new Dictionary<string, string>();
                // The refund goes under the account that took the payment, CJPConfig when
                // isCustRechargeIsPBank is set, as in CJMicropay.
                var config = refundApply.isCustRechargeIsPBank ? APICommonData.CJPConfig : APICommonData.CJConfig;
                map = SameParmer(config.appid.Trim(), config.mchId.Trim());
                map.Add("refund_fee", handlerAmount.ToString());
                map.Add("out_refund_no", refundApply.RefundOrderID.Trim());
                map.Add("out_trade_no", refundApply.ThirdOrderID.Trim());
                // Signed as in CJMicropay, with refund_fee, out_refund_no and out_trade_no sorted
                // among the common fields.
                string sign = string.Format("{0}&appsecret={1}", CJPayHelper.getParamSrc(map), config.signKey.Trim());
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合申请退款请求参数:{0}", DESHelper.AesEncrypt(sign)));
                string sign2 = CJPayHelper.MD5Encrypt(sign);
                //创建请求数据
                map.Add("sign", sign2);
                string resultStr = CJPayHelper.httpPost(apirefund, map);
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合申请退款返回参数:{0}", resultStr));
                JsonFile<CJReturnPayMaster> jsonFile = new JsonFile<CJReturnPayMaster>();
                return jsonFile.GetInstanceByStr(resultStr);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("创匠聚合申请退款接口失败,错误信息:{0}", ex.ToString()));
            }
            return null;
        }
    }
}
