/*
 * Data holders for the export download. ExportDownMaster and its TableVoMaster list are serialized
 * into the request JSON. DataColMaster records a header column's position and whether the local
 * table has it.
 */
using DrasaRia.Common;
using System.Collections.Generic;
using System.Data.SQLite;


namespace DrasaRia.API
{
    public class ExportDownMaster
    {
        public string batchId { get; set; }
        /// <summary>
        /// Read-only, so every request sends the same sysCode value.
        /// </summary>
        public string sysCode { get { return "csy"; } }
        public string storeId { get; set; }
        public string storeSysCode { get; set; }
        public string env { get; set; }
        public List<TableVoMaster> tableList { get; set; }

        
    }
    public class TableVoMaster
    {
        public string tableName { get; set; }
        public string selectBeginTime { get; set; }
        public string extCondition { get; set; }

    }

    public class DataColMaster
    {
        public int LineNo { get; set; }
        public string ColName { get; set; }
        public bool ExistColumn { get; set; }
    }
}
