/*
 * Sends four kinds of signed requests to the payment service: a payment using the customer's
 * scanned auth code, an order query, a refund and a refund query. Each method starts from the shop
 * and program IDs in CommQest, adds its own fields, signs the sorted field string with MD5 through
 * WYFPayHelper, serializes the dictionary to JSON and POSTs it to PostUrl plus an endpoint path.
 * The reply text is parsed into a return type. Any exception is logged and turns into a null
 * result, so callers must check for null. Each call blocks until the helper's retry loop finishes.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace DrasaRia.Pay.WYFBLL
{
    public class WYFPayBLL
    {
        public WYFPayBLL() { }

        /// <summary>
        /// Evaluated once, when the class is first used. If the config or its drasariaServiceNo is
        /// missing or empty, the fixed default URL is used, and later config changes are not picked
        /// up.
        /// </summary>
        public static string PostUrl = APICommonData.WYFConfig != null && !string.IsNullOrEmpty(APICommonData.WYFConfig.drasariaServiceNo) ? APICommonData.WYFConfig.drasariaServiceNo : "https://api.gdwxyf.com/api";

        /// <summary>
        /// Builds a fresh dictionary on each call with the two fields every request and its
        /// signature start with. It reads APICommonData.WYFConfig directly, so a missing config
        /// throws here, and the callers' catch blocks turn that into a null result.
        /// </summary>
        public static Dictionary<string, string> CommQest()
        {
            Dictionary<string, string> CommQest = new Dictionary<string, string>();
            CommQest["shop_id"] = APICommonData.WYFConfig.mchId.Trim();//由WYF分配的商户ID。
            CommQest["program_id"] = APICommonData.WYFConfig.appid;//微邮付为应用分配的ID。
            return CommQest;
        }

        /// <summary>
        /// 微邮付提交刷卡支付
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public static ReturnWYFPayMaster WYFmicroPay(PayMaster payMaster)
        {
            try
            {
                string reqUrl = string.Format("{0}/microPay.do", PostUrl);//API地址组合URL
                Dictionary<string, string> _PayMent = new Dictionary<string, string>(CommQest());
                // "0.00" with the invariant culture inserts no group separators, so 1234.5 becomes
                // "1234.50", a plain decimal.
                _PayMent["money"] = payMaster.PayAmt.ToString("0.00", CultureInfo.InvariantCulture);//支付的金额，一般从0.01元起。
                _PayMent["order_id"] = payMaster.PayOrdNo;//商户生成的订单号。
                _PayMent["auth_code"] = payMaster.PayAuthNo;//二维码扫描后所包含的信息。
                _PayMent["goods_msg"] = payMaster.StoreCode + "-" + payMaster.DeviceNo;//商品描述。
                _PayMent["device"] = APICommonData.WYFConfig.payStoreAuthToken;//商户自定义终端设备号(门店号或收银设备ID)。
                _PayMent["cashier"] = payMaster.DeviceNo;//商户操作员号ID。
                _PayMent["c_source"] = "api";
                // The signature covers every field set so far, before sign itself is added, so
                // sign is never part of the text it signs. Fields whose values are null or blank
                // are left out of this text but still appear in the JSON body.
                _PayMent["sign"] = WYFPayHelper.getSignMD5(string.Format("{0}&key={1}", WYFPayHelper.getParamSrc(_PayMent), APICommonData.WYFConfig.signKey.Trim()));//接口验证签名:使用签名算法对请求参数和shop_id、key计算出来的签名。请看【接口验证参数sign生成说明】
                string data = JsonConvert.SerializeObject(_PayMent);
                // Only the AES-encrypted form of the request body is logged. The reply on the next
                // log line is written as received.
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付扫码支付,请求参数:{0},请求地址:{1}", CommBLL.DESHelper.AesEncrypt(data), reqUrl));
                // .Result blocks this thread until the POST finishes, which can include several
                // 5-second retry waits. The value is null if the helper threw and an empty string
                // if every attempt failed.
                var result = (WYFPayHelper.httpPostExtend(reqUrl, Encoding.UTF8.GetBytes(data))).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付扫码支付,返回参数:{0}", result));
                return new JsonFile<ReturnWYFPayMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                // Any exception in building, sending or parsing lands here and yields null, as in
                // the other three methods.
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付扫码支付失败,错误描述{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 微邮付主扫支付订单结果查询
        /// </summary>
        /// <returns></returns>
        public static ReturnWYFQueryMaster WYFquery(QueryPayMaster querypayMaster)
        {
            try
            {
                string reqUrl = string.Format("{0}/query.do", PostUrl);//API地址组合URL
                Dictionary<string, string> _Pay = new Dictionary<string, string>(CommQest());
                _Pay["order_id"] = querypayMaster.PayOrder;//商户生成的订单号（不可重复）。
                // Example: with shop_id=S, program_id=P and order_id=O, the hashed text is
                // order_id=O&program_id=P&shop_id=S&key=K, where K is the trimmed configured key.
                _Pay["sign"] = WYFPayHelper.getSignMD5 (string.Format("{0}&key={1}", WYFPayHelper.getParamSrc(_Pay), APICommonData.WYFConfig.signKey.Trim()));//接口验证签名:使用签名算法对请求参数和shop_id、key计算出来的签名。请看【接口验证参数sign生成说明】
                string data = JsonConvert.SerializeObject(_Pay);
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单查询,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(data)));
                var result = (WYFPayHelper.httpPostExtend(reqUrl, Encoding.UTF8.GetBytes(data))).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单查询,返回参数:{0}", result));
                return new JsonFile<ReturnWYFQueryMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 微邮付订单退款,目前只支持支付成功的订单退款。
        /// </summary>
        /// <param name="refundApply"></param>
        /// <returns></returns>
        public static ReturnWYFRefundMaster WYFrefund(RefundApplyMaster refundApply)
        {
            try
            {
                string reqUrl = string.Format("{0}/refund.do", PostUrl);//API地址组合URL
                Dictionary<string, string> _refund = new Dictionary<string, string>(CommQest());
                _refund["refund_order_id"] = refundApply.RefundOrderID;//商户退款订单号一般接受退款请求订单号。
                _refund["order_id"] = refundApply.ThirdOrderID;//微信订单号。
                // RefundAmt gets no decimal formatting, unlike money in WYFmicroPay, so its text
                // is signed and sent exactly as the caller supplies it.
                _refund["money"] = refundApply.RefundAmt;//退款金额一般接受的退款请求金额。
                _refund["sign"] = WYFPayHelper.getSignMD5(string.Format("{0}&key={1}", WYFPayHelper.getParamSrc(_refund), APICommonData.WYFConfig.signKey.Trim()));//接口验证签名:使用签名算法对请求参数和shop_id、key计算出来的签名。请看【接口验证参数sign生成说明】
                string data = JsonConvert.SerializeObject(_refund);
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单退款,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(data)));
                var result = (WYFPayHelper.httpPostExtend(reqUrl, Encoding.UTF8.GetBytes(data))).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单退款,返回参数:{0}", result));
                return new JsonFile<ReturnWYFRefundMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单退款失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
        /// <summary>
        /// 微邮付订单退款查询,退款情况以及退款信息结果。
        /// </summary>
        /// <returns></returns>
        public static ReturnWYFRefundMaster WYFrefundQuery(RefundApplyMaster refundApply)
        {
            try
            {
                string reqUrl = string.Format("{0}/queryRefundOrder.do", PostUrl);//API地址组合URL
                Dictionary<string, string> _Serach = new Dictionary<string, string>(CommQest());
                // Only refund_order_id identifies the refund here, so it has to match the value
                // sent to WYFrefund. The reply is parsed into the same type as a refund reply.
                _Serach["refund_order_id"] = refundApply.RefundOrderID;//商户生成的退款订单号（和退款接口一致）。
                _Serach["sign"] = WYFPayHelper.getSignMD5(string.Format("{0}&key={1}", WYFPayHelper.getParamSrc(_Serach), APICommonData.WYFConfig.signKey.Trim()));//接口验证签名:使用签名算法对请求参数和shop_id、key计算出来的签名。请看【接口验证参数sign生成说明】
                string data = JsonConvert.SerializeObject(_Serach);
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单退款查询,请求参数:{0}", CommBLL.DESHelper.AesEncrypt(data)));
                var result = (WYFPayHelper.httpPostExtend(reqUrl, Encoding.UTF8.GetBytes(data))).Result;
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单退款查询,返回参数:{0}", result));
                return new JsonFile<ReturnWYFRefundMaster>().GetInstanceByStr(result);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(string.Format("微邮付订单退款查询失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
