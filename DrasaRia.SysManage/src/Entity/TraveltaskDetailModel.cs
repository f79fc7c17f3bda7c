namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// One detail row of a travel task, linked through taskId and taskNo.
    /// </summary>
    public class TraveltaskDetailModel
    {
        /// <summary>
        /// 详情单号
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 出差单编码
        /// </summary>
        public string taskId { get; set; }

        /// <summary>
        /// 工作单编号
        /// </summary>
        public string taskNo { get; set; }

        /// <summary>
        /// 工作单出差的日期
        /// </summary>
        public string taskDate { get; set; }

        /// <summary>
        /// 所属人编码
        /// </summary>
        public string staffId { get; set; }

        /// <summary>
        /// 客户出差计划单
        /// </summary>
        public string planNo { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int isDelete { get; set; }

        /// <summary>
        /// 删除时间
        /// </summary>
        public string deleteTime { get; set; }
    }
}
