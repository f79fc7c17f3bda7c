namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 客户返回JOSN结果数据结构
    /// </summary>
    public class CustResultJosnData
    {
        /// <summary>
        /// 充值记录号
        /// </summary>
        public string rechargeNo { get; set; }
        /// <summary>
        /// 客户信息实体
        /// </summary>
        public CustMaster customer { get; set; }
    }
}
