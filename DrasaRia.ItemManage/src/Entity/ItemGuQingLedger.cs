namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One movement against a sell-out limit, tied to a transaction line through transItemId and to
    /// its limit through guqingId.
    /// </summary>
    public class ItemGuQingLedger
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 交易单ID
        /// </summary>
        public string transId { get; set; }
        /// <summary>
        /// 交易单号
        /// </summary>
        public string transNo { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string transTime { get; set; }

        /// <summary>
        /// 交易明细ID
        /// </summary>
        public string transItemId { get; set; }
        /// <summary>
        /// 估清ID
        /// </summary>
        public string guqingId { get; set; }
        /// <summary>
        /// SPU编码
        /// </summary>
        public string spuCode { get; set; }
        /// <summary>
        /// SPU名称
        /// </summary>
        public string spuName { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string transType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 售出数量
        /// </summary>
        public decimal? salesQty { get; set; }
        /// <summary>
        /// 销售前
        /// </summary>
        public decimal? beforeSalesQty { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }
        /// <summary>
        /// 是否上传
        /// </summary>
        public int? isUpload { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// 上传批次ID
        /// </summary>
        public string batchId { get; set; }
        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
    }
}
