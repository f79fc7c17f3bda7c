/*
 * Sends barcode payments and trade-status queries to an aggregated-payment service as JSON, and
 * wraps each reply in a ResultModel. All three public calls go through Post. Post serialises the
 * request and logs it in encrypted form, posts it as UTF-8 JSON, logs the raw reply and
 * deserialises it into the requested type.
 */
using System;
using System.Text;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.Model;
using DrasaRia.TLog;
using Newtonsoft.Json;

namespace DrasaRia.Pay.BLL
{
    // 聚合支付服务:以服务号与令牌提交付款码支付和订单状态查询,PayLinkURL为服务地址
    public class PayAPIBLL
    {
        /// <summary>
        /// Eagerly built single instance, handed out by GetInstance; the class keeps no other
        /// state.
        /// </summary>
        private static readonly PayAPIBLL instance = new PayAPIBLL();

        public static PayAPIBLL GetInstance()
        {
            return instance;
        }

        public ResultModel<AliWXPayReturnMaster> DrasariaWXPay(string url, AliWXPayMaster payMaster)
        {
            // The path is appended directly, so a base URL ending in a slash yields a double slash
            // before "pay".
            return Post<AliWXPayReturnMaster>(url + "/pay/wxMicroPay", payMaster, "微信付款码支付");
        }

        public ResultModel<AliWXPayReturnMaster> DrasariaAliPay(string url, AliWXPayMaster payMaster)
        {
            return Post<AliWXPayReturnMaster>(url + "/pay/aliMicroPay", payMaster, "支付宝付款码支付");
        }

        public ResultModel<PayTransStatusReturnMaster> DrasariaGetTradeStatus(string url, PayTransStatusMaster transMaster)
        {
            return Post<PayTransStatusReturnMaster>(url + "/pay/getTradeStatus", transMaster, "订单状态查询");
        }

        /// <summary>
        /// Never lets an exception escape: transport or parsing failures are logged and reported
        /// through ErrorCode "500" and ErrorMessage instead.
        /// </summary>
        private ResultModel<T> Post<T>(string url, object request, string name)
        {
            ResultModel<T> result = new ResultModel<T>();
            try
            {
                string body = JsonConvert.SerializeObject(request);
                Log.SaveLogOnlinePay(string.Format("聚合支付{0}请求参数:{1}", name, DESHelper.AesEncrypt(body)));
                string resp = PayHttpHelper.Post(url, Encoding.UTF8.GetBytes(body), "application/json;charset=UTF-8");
                Log.SaveLogOnlinePay(string.Format("聚合支付{0}返回参数:{1}", name, resp));
                // An empty or null reply skips deserialisation, so Data stays default and the call
                // counts as failed with the no-reply message.
                result.Data = string.IsNullOrEmpty(resp) ? default(T) : new JsonFile<T>().GetInstanceByStr(resp);
                result.IsSuccess = result.Data != null;
                result.ErrorMessage = result.IsSuccess ? null : "支付接口无返回信息";
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("聚合支付{0}失败,错误码:{1}", name, ex.ToString()));
                // On this path Data and IsSuccess keep whatever the new ResultModel started with.
                result.ErrorCode = "500";
                result.ErrorMessage = ex.Message;
            }
            return result;
        }
    }
}
