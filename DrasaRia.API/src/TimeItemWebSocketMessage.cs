namespace DrasaRia.API
{
    /// <summary>
    /// 服务器经过webstock推送数据结构
    /// </summary>
    public class TimeItemWebSocketMessage
    {
        /// <summary>
        /// 所属区域ID
        /// </summary>
        public string areaId { get; set; }
        /// <summary>
        /// 所属区域代码
        /// </summary>
        public string areaCode { get; set; }
        /// <summary>
        /// 所属区域名称
        /// </summary>
        public string areaName { get; set; }
        /// <summary>
        /// 桌位ID
        /// </summary>
        public string tableId { get; set; }
        /// <summary>
        /// 桌位代码
        /// </summary>
        public string tableCode { get; set; }
        /// <summary>
        /// 桌位名称
        /// </summary>
        public string tableName { get; set; }
        /// <summary>
        /// 单据ID。如果单据ID是空，代表还没有点单。如果单据ID不为空，则自动进入计时状态
        /// </summary>
        public string salesId { get; set; }
        /// <summary>
        /// 单据单号
        /// </summary>
        public string salesNo { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 项目代码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }
    }
}
