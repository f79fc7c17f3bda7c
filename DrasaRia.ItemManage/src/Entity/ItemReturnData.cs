namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Generic server reply. The data field is a raw string, which callers must parse themselves.
    /// </summary>
    public class ItemReturnData
    {
        /// <summary>
        /// 返回的信息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回的编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 数据值
        /// </summary>
        public string data { get; set; }
    }
}
