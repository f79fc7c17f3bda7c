/*
 * Shapes of the pay-order and status-query replies. An outer envelope holds code, msg, detailMsg
 * and errorCode, and a data object carries payStatus, payAmt, salesNo and an optional member
 * record with balance totals.
 */
namespace DrasaRia.Pay.ABYXFJ
{
    public class ReturnABXFJPayMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string detailMsg { get; set; }
        public string errorCode { get; set; }
        public ABXFJPayData data { get; set; }
    }
   public class ABXFJPayData
    {
        public string msg { get; set; }
        public string payStatus { get; set; }
        public string payAmt { get; set; }
        public PosCustomerData posCustomerExtVo { get; set; }
        public string salesNo { get; set; }
    }

    public class PosCustomerData
    {
        public string custCode { get; set; }
        public string custName { get; set; }
        /// <summary>
        /// The balance totals are nullable, so an absent value stays distinct from zero.
        /// </summary>
        public decimal? ttlRecharge { get; set; }
        public decimal? ttlFreeAmt { get; set; }
        public decimal? ttlOrgCzAmt { get; set; }
        public decimal? ttlAllowAmt { get; set; }
    }
}
