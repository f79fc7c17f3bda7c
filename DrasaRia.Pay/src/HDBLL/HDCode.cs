using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.Pay.HDBLL
{
    /// <summary>
    /// Channel codes and status strings for the HD channel, compared against reply fields as exact,
    /// case-sensitive text.
    /// </summary>
    public class HDCode
    {
        /// <summary>
        /// The code shows no meaning for "0".
        /// </summary>
        public static readonly string HDPay0 = "0";
        /// <summary>
        /// 银联扫一扫
        /// </summary>
        public static readonly string HDPay1 = "1";
        /// <summary>
        /// 微信扫一扫
        /// </summary>
        public static readonly string HDPay2 = "2";
        /// <summary>
        /// 支付宝扫一扫
        /// </summary>
        public static readonly string HDPay3 = "3";
        /// <summary>
        /// 微信支付状态返回
        /// </summary>
        public static readonly string HDSUCCESS = "SUCCESS"; //支付成功

        /// <summary>
        /// These match the payment status strings in replies and must keep their upper-case
        /// spelling.
        /// </summary>
        public static readonly string HDREFUND = "REFUND"; //转入退款

        public static readonly string HDNOTPAY = "NOTPAY"; //未支付

        public static readonly string HDCLOSED = "CLOSED"; //已关闭

        public static readonly string HDREVOKED = "REVOKED"; //已撤销（刷卡支付）

        public static readonly string HDREVERSE = "REVERSE";  //转入REVERSE

        public static readonly string HDUSERPAYING = "USERPAYING"; //用户支付中

        public static readonly string HDPAYERROR = "PAYERROR"; //支付失败

        /// <summary>
        /// 支付标识
        /// </summary>
        public static readonly string HDPStaWAIT_PAY = "WAIT_PAY"; //等待付款

        /// <summary>
        /// A separate set of flags from the payment states above. The two sets should not be mixed
        /// when comparing.
        /// </summary>
        public static readonly string HDPStaPAID = "PAID"; //已付款

        public static readonly string HDPStaINIT = "INIT";  //初始
    }
}
