using System.Data.SQLite;

namespace DrasaRia.TData
{
    /// <summary>
    /// 数据库SQL语句
    /// </summary>
  public class DBSQLCommand
    {
        /// <summary>
        /// SQL 字符串
        /// </summary>
        public string Sql { get; set; }
        /// <summary>
        /// SQL参数
        /// </summary>
        public SQLiteParameter[] Parameters { get; set; }

        /// <summary>
        /// Sql and Parameters start null. Parameters may stay null for statements that take no
        /// parameters.
        /// </summary>
        public DBSQLCommand()
        {
           

        }
    }
}
