namespace DrasaRia.API
{
    /// <summary>
    /// Flat reply from the cloud service; every field, including the nested data, is kept as a
    /// string.
    /// </summary>
    public class APIReturnData
    {
        /// <summary>
        /// 返回描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public string data { get; set; }
        /// <summary>
        /// Not filled by the meal helpers.
        /// </summary>
        public string errorCode { get; set; }

    }
}
