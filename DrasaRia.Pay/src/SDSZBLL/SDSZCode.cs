/*
 * Holds the gateway result codes and the trade, refund and palm-binding status strings as
 * read-only static fields, so comparisons can use named values.
 */
namespace DrasaRia.Pay.SDSZBLL
{
    /// <summary>
    /// SDSZ承载实体
    /// </summary>
    public class SDSZCode
    {
        /// <summary>
        /// These are static readonly rather than const, so they cannot serve as switch case labels.
        /// </summary>
        public static readonly string SDSZCode0000 = "0000";

        public static readonly string SDSZStaPAYING = "TRADE_PAYING";

        public static readonly string SDSZStaSUCCESS = "TRADE_SUCCESS";


        //退款中
        public static readonly string SDSZRefundPAYING = "REFUND_PROCESSING";

        public static readonly string SDSZRefundSUCCESS = "REFUND_SUCCESS";

        public static readonly string SDSZRefundUNKNOWN = "UNKNOWN";

        public static readonly string SDSZPALM_NOT_BIND = "PALM_NOT_BIND";


        public static readonly string SDSZ3050 = "3050";

    }
}
