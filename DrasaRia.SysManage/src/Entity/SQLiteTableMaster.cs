namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// SQLite 表结构列信息（PRAGMA table_info）
    /// </summary>
    public class SQLiteTableMaster
    {
        public int cid { get; set; }
        public string name { get; set; }
        public string colType { get; set; }
    }
}
