namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 缴纳定金以及还定金类
    /// </summary>
    public class CustPurcdedoPayMaster
    {
        /// <summary>
        /// 标识00:缴纳定金，01:还定金
        /// </summary>
        public string sign { get; set; }

        /// <summary>
        /// The same ledger object is used for both paying (sign "00") and returning (sign "01") a
        /// deposit.
        /// </summary>
        public Custforegiftledger custforegiftledger { get; set; }
    }
    /// <summary>
    /// 缴纳定金实体
    /// </summary>
    public class Custforegiftledger
    {
        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 客户Id
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// Pos机Id
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 预约开单日期
        /// </summary>
        public string foregiftDate { get; set; }
        /// <summary>
        /// 预约类型Normal（普通预约记录） Tempsheet（开单后，交定金以后，是预约开单记录）
        /// </summary>
        public string foregiftType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 收款方式ID
        /// </summary>
        public string payId { get; set; }
        /// <summary>
        /// 收款方式编码
        /// </summary>
        public string payCode { get; set; }
        /// <summary>
        /// 收款方式名称
        /// </summary>
        public string payName { get; set; }
        /// <summary>
        /// 销售员ID
        /// </summary>
        public string salesmanId { get; set; }
        /// <summary>
        /// 销售员名称
        /// </summary>
        public string salesmanName { get; set; }
        /// <summary>
        /// 销售员编码
        /// </summary>
        public string salesmanCode { get; set; }
        /// <summary>
        /// 收银员ID
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 收银员编码
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }
        /// <summary>
        /// 支付平台
        /// </summary>
        public string payChannel { get; set; }
        /// <summary>
        /// 交班对象ID
        /// </summary>
        public string handoverId { get; set; }
        /// <summary>
        /// 定金备用字段1
        /// </summary>
        public string define1 { get; set; }
        /// <summary>
        /// 定金备用字段2
        /// </summary>
        public string define2 { get; set; }
    }
}
