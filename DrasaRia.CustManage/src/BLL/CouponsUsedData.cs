/*
 * Describes one coupon redemption against a sales document, naming the store, customer and cashier
 * involved. Every field is text except ttlSalesAmt, a decimal, so ids and coupon numbers pass
 * through unparsed.
 */
namespace DrasaRia.CustManage.BLL
{
    public class CouponsUsedData
    {
        public string salesId { get; set; }//单据ID
        public string usedStoreId { get; set; }
        public string couponNos { get; set; }//使用优惠券 用逗号分隔
        public string custId { get; set; }
        public string custCode { get; set; }
        public string custName { get; set; }
        public string remark { get; set; }
        public string salesNo { get; set; }
        public string cashierId { get; set; }
        public string cashierCode { get; set; }
        public string cashierName { get; set; }
        public string createdBy { get; set; }//创建人名称
        public decimal ttlSalesAmt { get; set; }//	订单总金额
    }
}
