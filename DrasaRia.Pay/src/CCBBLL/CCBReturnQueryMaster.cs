/*
 * Holds three settable string properties, SUCCESS, STATUSCODE and ORDERID, for a query reply.
 */
using System;

namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// 返回支付对象
    /// </summary>
    public class CCBReturnQueryMaster
    {
        public String SUCCESS { get; set; }

        public String STATUSCODE { get; set; }

        public String ORDERID { get; set; }
    }
}
