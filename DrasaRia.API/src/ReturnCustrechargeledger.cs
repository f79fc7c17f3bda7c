/*
 * A customer stored-value ledger row, whose transaction type name is derived from the raw type
 * code.
 */
namespace DrasaRia.API
{
    public class ReturnCustrechargeledger
    {
        public string id { set; get; }
        public string LineNo { set; get; }
        public string rechargeNo { set; get; }/* 小票号*/
        public string rechargeType { set; get; }/* 交易类型*/
        /// <summary>
        /// The match is exact and case-sensitive: only "RCU" maps to the consumption label, and any
        /// other code, including null or lowercase "rcu", shows as recharge.
        /// </summary>
        public string rechargeTypeName { get { if (rechargeType == "RCU") return "消费"; else return "充值"; } }/*交易类型名称*/
        public string createdTime { set; get; } /*日期*/
        public decimal rechargeAmt { set; get; }/* 充值金额 */
        public string freeAmt { set; get; } /*赠送金额*/
        public decimal balanceAmt { set; get; }/* 余额 */
        public string salesmanName { set; get; }/* 导购员 */
        public string payName { set; get; }/* 支付方式*/
        public string remark { set; get; }
    }
}
