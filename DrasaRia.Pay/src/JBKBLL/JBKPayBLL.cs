/*
 * Sends the four payment-platform calls (create order, query order, refund and query refund) and
 * turns each reply into a response object. Each method starts from the shared fields of
 * commParameter and adds its own fields. It then signs the sorted parameter string, followed by
 * the configured sign key, with MD5 and adds the result as "signature". Next it logs the encrypted
 * request, posts the form through JBKHelper.HttpPost, logs the raw reply and parses it as JSON.
 * Any exception along the way is logged, and the method returns null.
 */
using System.Collections.Generic;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;

namespace DrasaRia.Pay.JBKBLL
{
    public class JBKPayBLL
    {
        /// <summary>
        /// 聚宝客接口地址
        /// </summary>
        public static string PostUrl = "http://api.zhangyoo.cn";

        /// <summary>
        /// 聚宝客参数封装
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> commParameter()
        {
            // A new dictionary is returned on every call, so one request's added fields never
            // reach another request; the merchant ID is read from configuration and trimmed.
            Dictionary<String, String> map = new Dictionary<string, string>
            {
                //商家号
                {"merchantId",APICommonData.JBKConfig.mchId.Trim()},
                //字符集
                {"inputCharset","UTF-8"},
                //签名类型
                {"signType","MD5"}
            };
            return map;
        }

        /// <summary>
        /// 聚宝客创建订单接口
        /// </summary>
        /// <param name="payMaster"></param>
        public static JBKReturnPayMaster JBKCreate(PayMaster payMaster)
        {
            try
            {
                string url = string.Format("{0}{1}", PostUrl, "/order/create");

                // Converts yuan to fen: a PayAmt of 12.34 gives 1234. Convert.ToInt32 rounds to
                // the nearest integer with ties going to the even value, so 0.125 becomes 12.5 and
                // then 12.
                int amt = Convert.ToInt32(payMaster.PayAmt * 100);

                Dictionary<String, String> map = new Dictionary<string, string>();
                map = commParameter();

                //聚宝客应用ID
                map.Add("clientId", APICommonData.JBKConfig.appid.Trim());
                //收款金额，以分为单位。
                map.Add("totalFee", amt.ToString());
                //外部系统的唯一订单标识
                map.Add("outOrderId", payMaster.PayOrdNo.Trim());
                //付款码
                map.Add("payCode", payMaster.PayAuthNo.Trim());

                // The signature is computed before "signature" is added to the map, so the signed
                // string covers every other field. A null field value makes getParamSrc return
                // null, so this Trim throws and the call ends in the catch below.
                String paramSrc = JBKHelper.getParamSrc(map).Trim();

                // Example: with sign key K, the hashed text is
                // "clientId=...&inputCharset=UTF-8&...&totalFee=1234" followed directly by K, with
                // no separator.
                String sign = JBKHelper.MD5Encrypt(string.Format("{0}{1}", paramSrc, APICommonData.JBKConfig.signKey.Trim()));

                map.Add("signature", sign);

                string json = JsonConvert.SerializeObject(map);

                // The request map is encrypted before logging, while the reply below is logged as
                // received.
                Log.SaveLogOnlinePay(string.Format("聚宝客被扫支付请求参数:{0},请求地址:{1}", DESHelper.AesEncrypt(json), PostUrl));

                // HttpPost returns an empty string instead of throwing when the transport fails,
                // so result may be empty when it reaches the parser.
                String result = JBKHelper.HttpPost(url, map);
                
                Log.SaveLogOnlinePay(string.Format("聚宝客被扫支付返回参数:{0}", result));

                JsonFile<JBKReturnPayMaster> jService = new JsonFile<JBKReturnPayMaster>();
                JBKReturnPayMaster SR = new JBKReturnPayMaster();
                return jService.GetInstanceByStr(result);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("聚宝客被扫支付失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 聚宝客查询订单接口
        /// </summary>
        /// <param name="querypayMaster"></param>
        public static JBKReturnPayMaster JBKQuery(QueryPayMaster querypayMaster)
        {
            try
            {
                string url = string.Format("{0}{1}", PostUrl, "/order/query");

                Dictionary<String, String> map = new Dictionary<string, string>();
                map = commParameter();

                //外部系统的唯一订单标识
                map.Add("outOrderId", querypayMaster.PayOrder.Trim());

                String paramSrc = JBKHelper.getParamSrc(map).Trim();

                String sign = JBKHelper.MD5Encrypt(string.Format("{0}{1}", paramSrc, APICommonData.JBKConfig.signKey.Trim()));

                map.Add("signature", sign);

                string json = JsonConvert.SerializeObject(map);

                Log.SaveLogOnlinePay(string.Format("聚宝客订单查询请求参数:{0}", DESHelper.AesEncrypt(json)));

                String result = JBKHelper.HttpPost(url, map);

                Log.SaveLogOnlinePay(string.Format("聚宝客订单查询返回参数:{0}", result));

                JsonFile<JBKReturnPayMaster> jService = new JsonFile<JBKReturnPayMaster>();
                JBKReturnPayMaster SR = new JBKReturnPayMaster();
                return jService.GetInstanceByStr(result);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("聚宝客订单查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 聚宝客退款接口
        /// </summary>
        /// <param name="refundApply"></param>
        public static JBKReturnRefundMaster JBKRefundOrder(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}{1}", PostUrl, "/order/refundOrder");

                // RefundAmt arrives as text: "0.50" gives 50 fen, and a non-numeric value throws
                // FormatException, which the catch turns into a null result.
                int refundFee = Convert.ToInt32(Convert.ToDecimal(refundApply.RefundAmt.Trim()) * 100);

                Dictionary<String, String> map = new Dictionary<string, string>();
                map = commParameter();

                //聚宝客应用ID
                map.Add("clientId", APICommonData.JBKConfig.appid.Trim());
                //外部系统的唯一退款订单标识
                map.Add("refundOutOrderId", refundApply.RefundOrderID.Trim());
                //聚宝云订单标识 交易订单号
                map.Add("orderId", refundApply.ThirdOrderID);
                //退款金额
                map.Add("refundFee", refundFee.ToString());

                String paramSrc = JBKHelper.getParamSrc(map).Trim();

                String sign = JBKHelper.MD5Encrypt(string.Format("{0}{1}", paramSrc, APICommonData.JBKConfig.signKey.Trim()));

                map.Add("signature", sign);

                string json = JsonConvert.SerializeObject(map);

                Log.SaveLogOnlinePay(string.Format("聚宝客订单退款请求参数:{0}", DESHelper.AesEncrypt(json)));

                String result = JBKHelper.HttpPost(url, map);

                Log.SaveLogOnlinePay(string.Format("聚宝客订单退款返回参数:{0}", result));

                JsonFile<JBKReturnRefundMaster> jService = new JsonFile<JBKReturnRefundMaster>();
                JBKReturnRefundMaster SR = new JBKReturnRefundMaster();
                return jService.GetInstanceByStr(result);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("聚宝客订单退款失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 聚宝客退款订单查询接口
        /// </summary>
        /// <param name="refundApply"></param>
        public static JBKReturnRefundMaster JBKQueryRefund(RefundApplyMaster refundApply)
        {
            try
            {
                string url = string.Format("{0}{1}", PostUrl, "/order/queryRefund");

                Dictionary<String, String> map = new Dictionary<string, string>();
                map = commParameter();

                //外部系统的唯一退款订单标识
                map.Add("refundOutOrderId", refundApply.RefundOrderID);

                String paramSrc = JBKHelper.getParamSrc(map).Trim();

                String sign = JBKHelper.MD5Encrypt(string.Format("{0}{1}", paramSrc, APICommonData.JBKConfig.signKey.Trim()));

                map.Add("signature", sign);

                string json = JsonConvert.SerializeObject(map);

                Log.SaveLogOnlinePay(string.Format("聚宝客订单退款查询请求参数:{0}", DESHelper.AesEncrypt(json)));

                String result = JBKHelper.HttpPost(url, map);

                Log.SaveLogOnlinePay(string.Format("聚宝客订单退款查询返回参数:{0}", result));

                JsonFile<JBKReturnRefundMaster> jService = new JsonFile<JBKReturnRefundMaster>();
                JBKReturnRefundMaster SR = new JBKReturnRefundMaster();
                return jService.GetInstanceByStr(result);

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("聚宝客订单退款查询失败,错误码:{0}", ex.ToString()));
                return null;
            }
        }
    }

    /// <summary>
    /// Target of the JSON reply for the create and query calls; its lowercase property names are
    /// the field names read from the reply.
    /// </summary>
    public class JBKReturnPayMaster
    {
        /// <summary>
        /// 是否接口调用成功
        /// </summary>
        public bool result { get; set; }
        /// <summary>
        /// 返回的消息，result为false时请继续读取此消息
        /// </summary>
        public string message { get; set; }

        public string orderId { get; set; }

        /// <summary>
        /// 订单状态编码1、创建失败 4、创建成功，支付中（如：拿信支付方式时，当前返回为此状态需要用户在手机上确认二维码支付才能完成支付）7、支付失败9、支付成功
        /// </summary>
        public string orderState { get; set; }

        /// <summary>
        /// 订单状态描述
        /// </summary>
        public string orderStateDes { get; set; }
    }

    /// <summary>
    /// Target of the JSON reply for the refund and refund-query calls. It has no orderId, and the
    /// refund state is read from refundState, whose codes match JBKOrderState10 and
    /// JBKOrderState15.
    /// </summary>
    public class JBKReturnRefundMaster
    {
        /// <summary>
        /// 是否接口调用成功
        /// </summary>
        public bool result { get; set; }
        /// <summary>
        /// 返回的消息，result为false时请继续读取此消息
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 退款订单状态编码10、已退款 15、退款异常
        /// </summary>
        public string refundState { get; set; }

        /// <summary>
        /// 订单状态描述
        /// </summary>
        public string refundStateDes { get; set; }
    }
}
