/*
 * Holds the fixed codes that gateway replies are compared against: the word codes are values of
 * ReturnTLMaster.retcode, and the four-digit codes cover request results and payment states, so a
 * query reply is settled only once both its request code and its payment state have been checked.
 */
namespace DrasaRia.Pay.TLBLL
{
    /// <summary>
    /// The values are static readonly fields, not const, so they are read at run time and cannot be
    /// used as case labels in a switch; compare them with == or string.Equals instead.
    /// </summary>
    public class TLCode
    {
        //retcode:SUCCESS表示请求成功，retmsg表示请求失败信息
        public static readonly string TLSUCCESS = "SUCCESS";
        //retcode:PARAMERR表示参数错误，retmsg表示具体错误信息
        public static readonly string TLPARAMERR = "PARAMERR";
        //retcode:SIGNAUTHERR表示验签失败,retmsg表示失败信息
        public static readonly string TLSIGNAUTHERR = "SIGNAUTHERR";
        //retcode:FAIL表示业务处理失败，retmsg表示具体失败信息
        public static readonly string TLFAIL = "FAIL";
        //retcode:SYSTEMERR表示系统错误，retmsg表示具体信息
        public static readonly string TLSYSTEMERR = "SYSTEMERR";


        //返回状态码（对于查询接口需要同时判断请求状态码和支付状态码）

        /// <summary>
        /// retcode:0000表示请求成功，retmsg表示请求失败信息
        /// </summary>
        public static readonly string TL0000 = "0000";
        /// <summary>
        /// 参数错误
        /// </summary>
        public static readonly string TL1001 = "1001";
        /// <summary>
        /// 验签失败
        /// </summary>
        public static readonly string TL2008 = "2008";
        /// <summary>
        /// 失败
        /// </summary>
        public static readonly string TL2000 = "2000";
        /// <summary>
        /// 支付中, 对正在支付的单进行主动查询时会返回该状态码。用户需要获取最新的状态，该状态码对应的编码为3991
        /// </summary>
        public static readonly string TL3888 = "3888";
        /// <summary>
        /// 交易已撤销, 对该交易进行主动查询时会返回该状态码，该状态码对应的编码为3995
        /// </summary>
        public static readonly string TL3889 = "3889";

    }
}
