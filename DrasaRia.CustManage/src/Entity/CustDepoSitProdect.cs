namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 客户储值
    /// </summary>
    public class CustDepoSitProdect
    {
        /// <summary>
        /// 剩余金额
        /// </summary>
        public decimal? remainQty { get; set; }
        /// <summary>
        /// 储值有效期
        /// </summary>
        public string endDate { get; set; }
        /// <summary>
        /// 储值类型
        /// </summary>
        public string depositType { get; set; }
    }
}
