/*
 * Holds the order and refund status codes as string constants: the same codes listed on the
 * orderState and refundState properties of the response classes, so returned states can be
 * compared against named values.
 */
using System.Security.Cryptography;
using System.Web;
using DrasaRia.Common;
using DrasaRia.TLog;
using System.Net.Http;
using DrasaRia.Pay.CommBLL;
using DrasaRia.API;
using Newtonsoft.Json;


namespace DrasaRia.Pay.JBKBLL
{
    /// <summary>
    /// Instances carry no state; every member is a static readonly string and is read through the
    /// type name.
    /// </summary>
    public class JBKCode
    {
        public JBKCode() { }

        /// <summary>
        /// 订单状态1、创建失败
        /// </summary>
        public static readonly string JBKOrderState1 = "1";
        /// <summary>
        /// 订单状态4、创建成功，支付中（如：拿信支付方式时，当前返回为此状态需要用户在手机上确认二维码支付才能完成支付）
        /// </summary>
        public static readonly string JBKOrderState4 = "4";
        /// <summary>
        /// 订单状态7、支付失败
        /// </summary>
        public static readonly string JBKOrderState7 = "7";
        /// <summary>
        /// 订单状态9、支付成功
        /// </summary>
        public static readonly string JBKOrderState9 = "9";
        /// <summary>
        /// 订单状态10、已退款
        /// </summary>
        public static readonly string JBKOrderState10 = "10";
        /// <summary>
        /// 订单状态15、退款异常
        /// </summary>
        public static readonly string JBKOrderState15 = "15";
    }
}
