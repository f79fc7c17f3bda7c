/*
 * Models a print-record query result: a total count plus records, each naming one entry by id,
 * store, group name and creation time.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 打印单查询 返回对象
    /// </summary>
    public class ReturnPrintMaster
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public int total { get; set; }

        /// <summary>
        /// 条码数组
        /// </summary>
        public List<printData> records { get; set; }

    }

    public class printData
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string groupName { get; set; }
        /// <summary>
        /// Kept as a string, not a date type.
        /// </summary>
        public string createdTime { get; set; }
    }
}
