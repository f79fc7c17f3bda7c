using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 上传数据对象
    /// </summary>
    [Serializable]
    public class UploadDataMaster
    {
        /// <summary>
        /// 交易ID
        /// </summary>
        public string tranId { get; set; }
        /// <summary>
        /// 发送数据库对象
        /// </summary>
        public List<BatchUploadToDBVO> allDataList { get; set; }
        /// <summary>
        /// 支付提供方ID
        /// </summary>
        public string payServicerId { get; set; }
        /// <summary>
        /// 支付平台
        /// </summary>
        public string storeTh3dChannel { get; set; }
        public string storeVersionType { get; set; }
    }
    [Serializable]
    public class BatchUploadToDBVO
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string tableName { get; set; }
        /// <summary>
        /// 主键默认为ID
        /// </summary>
        public string primaryKey { get { return _primaryKey; } set { _primaryKey = value; } }

        private string _primaryKey = "id";
        /// <summary>
        /// The table rows are the payload; each table goes with its tableName.
        /// </summary>
        public System.Data.DataTable dataList { get; set; }
    }
}
