using System.Collections.Generic;

namespace DrasaRia.Sockets
{
    /// <summary>
    /// 上传表实体
    /// </summary>
    public class TableOjbectMaster
    {
        /// <summary>
        /// 上传页码数据
        /// </summary>
        public int page { get; set; }
        /// <summary>
        /// 上传的表集合
        /// </summary>
        public List<TableObject> DataList { get; set; }
    }
    /// <summary>
    /// 单个上传表实体
    /// </summary>
    public class TableObject
    {
        /// <summary>
        /// Name of the local table the rows come from and are written to. It is put into SQL text
        /// directly.
        /// </summary>
        public string tableName { get; set; }
        /// <summary>
        /// 数据内容
        /// </summary>
        public System.Data.DataTable dt { get; set; }
    }
}
