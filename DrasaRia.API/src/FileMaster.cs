namespace DrasaRia.API
{
    /// <summary>
    /// Request to upload a file to the back office.
    /// </summary>
    public class FileMaster
    {
        /// <summary>
        /// 门店ID
        /// </summary>
        public string sellerId { get; set; }
        /// <summary>
        /// 上传文件名
        /// </summary>
        public string fileName { get; set; }
        /// <summary>
        /// 文件对象
        /// </summary>
        public string @file { get; set; }
        /// <summary>
        /// 文件存储路径
        /// </summary>
        public string sigePath { get; set; }
        /// <summary>
        /// 是否压缩文件: 1压缩 0 不压缩
        /// </summary>
        public string needCompress { get; set; } = "0";
    }
    /// <summary>
    /// Reply to an upload; code and errorCode are strings and are not interpreted here.
    /// </summary>
    public class FileReturnMaster
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string data { get; set; }
        public string errorCode { get; set; }
    }
}
