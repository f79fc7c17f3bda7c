using System;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 预付卡详细记录实体
    /// </summary>
    public class posPrecardledgerList
    {
        /// <summary>
        /// 预付卡充值单据ID或预付卡消费单据ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 预付卡ID
        /// </summary>
        public string prepaidId { get; set; }
        /// <summary>
        /// 预付卡卡号
        /// </summary>
        public string prepaidNo { get; set; }
        /// <summary>
        /// 预付卡名称
        /// </summary>
        public string prepaidName { get; set; }
        /// <summary>
        /// 实充/实消费金额
        /// </summary>
        public Decimal? salesAmt { get; set; }
        /// <summary>
        /// 交易前余额
        /// </summary>
        public Decimal? ttlBeforeAmt { get; set; }
    }
}
