namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 推销员绩效日流水表
    /// </summary>
    public class CustPromoterRecord
    {
        /// <summary>
        /// 推销员绩效日流水表ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 推销员绩效头信息
        /// </summary>
        public string salesH { get; set; }
        /// <summary>
        /// 推销员绩效明细
        /// </summary>
        public string salesDetail { get; set; }
        /// <summary>
        /// 推销员绩效输日流水表单上传标识
        /// </summary>
        public int? isUpload { get; set; }
        /// <summary>
        /// Nullable flags, so null stays distinct from 0.
        /// </summary>
        public int? isDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 分割数量
        /// </summary>
        public int? superLineNo { get; set; }
    }
}
