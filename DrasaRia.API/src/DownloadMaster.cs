/*
 * Data holders with no behaviour: DownLoadBatchMaster wraps a code and msg around a list of
 * DownloadTableData, each pairing a tableName with its list held as one string, while
 * DownloadFilter and SysParamMenu stand alone.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class DownLoadMaster
    { 
    }
    public class DownLoadBatchMaster
    {
        public string code { get; set; }
        public string msg { get; set; }
        public List<DownloadTableData> data { get; set; }
    }
    public class DownloadTableData
    {
        public string tableName { get; set; }
        public string list { get; set; }
    }
    public class SysParamMenu
    {
        public string id { get; set; }
        public string description { get; set; }
        public string names { get; set; }
        public int? parent_id { get; set; }
        public string numbers { get; set; }
        public string val { get; set; }
        public string del_flag { get; set; }
        public string group_type { get; set; }
        public string status { get; set; }
        public string helpTips { get; set; }
        public string groupName { get; set; }
    }
    public class DownloadFilter
    {
        /// <summary>
        /// DictionaryEntry exposes Key and Value as object, so readers must cast them to the
        /// expected types.
        /// </summary>
        public List<System.Collections.DictionaryEntry> tableNames { get; set; }
        public string timestamp { get; set; }
    }
}
