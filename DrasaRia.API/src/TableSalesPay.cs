using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 收款单明细实体类 
    /// </summary>
    public class TableSalesPayDetail
    {
        /// <summary>
        /// 付款方式ID
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 付款方式代码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string payName { get; set; }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal? payAmt { get; set; }
        /// <summary>
        /// 交易单号
        /// </summary>
        public string transPayNo { get; set; }
        /// <summary>
        /// 收银单号（收银单和销售单可做关联）
        /// </summary>
        public string salesPayId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
    }

    /// <summary>
    /// 桌位费销售单收款表
    /// </summary>
    public class TableSalesPay
    {
        /// <summary>
        /// 门店ID（必传）
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 门店编码(一般指总部门店编码)
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// posId(非必传)
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 业务员ID
        /// </summary>
        public string salesManId { get; set; }
        /// <summary>
        /// 业务员代码
        /// </summary>
        public string salesManCode { get; set; }
        /// <summary>
        /// 业务员名字
        /// </summary>
        public string salesManName { get; set; }
        /// <summary>
        /// 关联销售ID(必传，这里关联桌位费销售ID）
        /// </summary>
        public string preSalesId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdByTime { get; set; }
        /// <summary>
        /// 收银员Id
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员代码
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }
        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }
        /// <summary>
        /// 找零
        /// </summary>
        public decimal? changeAmt { get; set; }
        /// <summary>
        /// 收银支付明细列表
        /// </summary>
        public List<TableSalesPayDetail> proSalesPayList { get; set; }
        /// <summary>
        /// 桌位号
        /// </summary>
        public string tableCode { get; set; }
        /// <summary>
        /// 调整下单金额
        /// </summary>
        public bool adjustOrderAmt { get; set; }
    }
}
