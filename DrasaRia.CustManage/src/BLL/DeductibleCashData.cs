namespace DrasaRia.CustManage.BLL
{
    /// <summary>
    /// 会员消费可抵现积分抵现接口（G+）
    /// </summary>
    public class DeductibleCashData
    {
        public string posId { get; set; }//门店POS机ID
        public string custId { get; set; }//会员主表ID
        public string custCode { get; set; }//会员卡号
        public string custName { get; set; }//会员姓名
        public decimal deductiblePoint { get; set; }//可抵现积分为负数, 取消抵现积分为正数
        public string storeId { get; set; } //门店Id
        public string storeName { get; set; }//门店名称
        public string remark { get; set; }//备注
        public string salesId { get; set; }//单据Id
        public string salesNo { get; set; }//单据编号
        public string cashierId { get; set; }//收银员Id
        public decimal addNewPoint { get; set; }//取消抵现积分传新积分
        public string operationType { get; set; }//1 抵现  2 取消抵现       
    }
}
