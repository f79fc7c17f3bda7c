/*
 * Holds one shift handover header: who worked the shift, when it ran and was posted, and the
 * totals counted over it. Most totals come in pairs of a decimal amount and an int ticket count,
 * such as TTLSalesAmt with TTLSalesTicket or TtlHkAmt with TtlHkTicket. Some values stand alone,
 * such as TTLFreeAmt, TTLCash and ttlSalesFreeQty. Nothing in the class computes or checks these
 * totals; they are plain values set from outside.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 交班主表 POS_HandoverH: 一个收银员在一台收银机上的一个班次. 属性名即列名(SQLite 列名不分大小写).
    /// Status 0 未交班, 1 已交班.
    /// </summary>
    public class HandoverHMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string StoreCode { get; set; }
        public string StoreName { get; set; }
        public string POSId { get; set; }
        public string StaffId { get; set; }
        public string StaffCode { get; set; }
        public string StaffName { get; set; }
        public string HandoverCode { get; set; }
        /// <summary>
        /// Dates and times are strings, so their format is up to whoever fills them. A string
        /// compare orders them correctly only if that format has a fixed width.
        /// </summary>
        public string HandoverDate { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string PostingTime { get; set; }
        /// <summary>
        /// The Posting fields name the staff member who posted the shift and are separate from
        /// StaffId, the cashier who worked it; nothing here makes them agree.
        /// </summary>
        public string PostingStaffId { get; set; }
        public string PostingStaffCode { get; set; }
        public string PostingStaffName { get; set; }
        /// <summary>
        /// Status and IsUpload are ints, so values other than 0 and 1 are not blocked here.
        /// </summary>
        public int Status { get; set; }
        public decimal PettyCash { get; set; }
        public decimal InputAmt { get; set; }
        public decimal TTLCash { get; set; }
        public decimal TTLAmt { get; set; }
        public decimal TTLSalesAmt { get; set; }
        public int TTLSalesTicket { get; set; }
        public decimal TTLReturntAmt { get; set; }
        public int TTLReturntTicket { get; set; }
        public decimal TTLVoidAmt { get; set; }
        public int TTLVoidTicket { get; set; }
        public decimal TTLRechargeAmt { get; set; }
        public int TTLRechargeTicket { get; set; }
        public decimal TTLFreeAmt { get; set; }
        public decimal TTLTimesAmt { get; set; }
        public int TTLTimesTicket { get; set; }
        public decimal TTLTimesConsumeAmt { get; set; }
        public int TTLTimesConsumeTicket { get; set; }
        public decimal TTLTurnoverAmt { get; set; }
        public decimal TTLAdvanceAmt { get; set; }
        public decimal TtlIncAmt { get; set; }
        public int TtlIncTicket { get; set; }
        public decimal TtlHkAmt { get; set; }
        public int TtlHkTicket { get; set; }
        public decimal TtlDiscoutAmt { get; set; }
        public decimal ttlYdjAmt { get; set; }
        public int ttlYdjTicket { get; set; }
        public decimal ttlSalesFreeAmt { get; set; }
        public decimal ttlSalesFreeQty { get; set; }
        public decimal ttlOrderAmt { get; set; }
        public int ttlOrderTicket { get; set; }
        public decimal ttlPrecardAmt { get; set; }
        public decimal ttlCustCardFeeAmt { get; set; }
        public decimal payCouponActAmt { get; set; }
        public decimal custReturnAmt { get; set; }
        public decimal custProAmt { get; set; }
        /// <summary>
        /// 营业收入: 交班提交时由明细累加
        /// </summary>
        public decimal ttlBusinessIn { get; set; }
        /// <summary>
        /// extJson is stored as one string, and this class does not parse it.
        /// </summary>
        public string extJson { get; set; }
        public string Define1 { get; set; }
        public int IsUpload { get; set; }
        public string CreatedTime { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdateTime { get; set; }
        public string LastUpdateBy { get; set; }
    }
}
