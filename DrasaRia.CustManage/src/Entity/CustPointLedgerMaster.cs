namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 顾客积分明细
    /// </summary>
    public class CustPointLedgerMaster
    {
        /// <summary>
        /// A points ledger line. pointValue and all dates are strings.
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 序号
        /// </summary>
        public string LineNo { get; set; }
        /// <summary>
        /// 顾客据昵称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        ///顾客编号 
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 顾客Id
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { get; set; }

        public string sysUpdateTime { get; set; }
        /// <summary>
        /// 积分类型POSA积分P积分调整E积分失效X关闭会员 M过期. Ap微信积分
        /// </summary>
        public string pointType { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        public string transDate { get; set; }
        /// <summary>
        /// A plain settable field, not derived from pointType. It must be filled separately or it
        /// stays null.
        /// </summary>
        public string pointTypeName { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 订单Id
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public string createdDate { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 是否删除0-未删除 1-已删除
        /// </summary>
        public string isDelete { get; set; }
        /// <summary>
        /// 积分值
        /// </summary>
        public string pointValue { get; set; }
        public string shardingDB { get; set; }
        /// <summary>
        /// 单号（积分失效无单据号时为空）
        /// </summary>
        public string transCode { get; set; }
        /// <summary>
        /// 备用1
        /// </summary>
        public string define1 { get; set; }
        /// <summary>
        /// 备用2
        /// </summary>
        public string define2 { get; set; }
        /// <summary>
        /// transCode can be empty for expiry lines, so transId is the field that links back to an
        /// order when one exists.
        /// </summary>
        public string transId { get; set; }
        public string createdBy { get; set; }
    }
}
