namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Daily sell-out limit for one store item. reSalesQty, dayQty and salesQty are nullable, so a
    /// missing quantity stays distinct from zero.
    /// </summary>
    public class ItemGuQing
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
        /// 商品名稱
        /// </summary>
        public string spuName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 可销售数量
        /// </summary>
        public decimal? reSalesQty { get; set; }
        /// <summary>
        /// 每天恢复数量
        /// </summary>
        public decimal? dayQty { get; set; }
        /// <summary>
        /// 已销售数量
        /// </summary>
        public decimal? salesQty { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public int? sortNo { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }
        /// <summary>
        /// 估清时间
        /// </summary>
        public string guqingTime { get; set; }
        /// <summary>
        /// 每天恢复
        /// </summary>
        public int? dayRecover { get; set; }
        /// <summary>
        /// 恢复日期
        /// </summary>
        public string recoverDate { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// 修改时间STR
        /// </summary>
        public string sysUpdateTimeStr { get; set; }
        /// <summary>
        /// Row position used for display; it is not a stored attribute of the limit.
        /// </summary>
        public int? LineNo { get; set; }
    }
}
