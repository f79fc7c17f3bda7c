/*
 * Supplies SQLiteDALLog objects for the instance property LogConnectionString through one shared
 * LogHelper. Unlike SQLHelper, GetSQLHelper builds a new SQLiteDALLog on every call and overwrites
 * the stored field. A changed connection string therefore applies from the next call on.
 */
namespace DrasaRia.TData
{
    /// <summary>
    /// 数据帮助类
    /// </summary>
    public class LogHelper
    {
        static LogHelper instance;
        ISQLHelper _iLogHeloper;
        public string LogConnectionString { get; set; }
        private static DBSQLType _dbSQLType = DBSQLType.SQLite;
        public static DBSQLType DBType { get { return _dbSQLType; } set { _dbSQLType = value; } }

        /// <summary>
        /// 取得 LogHelper
        /// </summary>
        /// <returns></returns>
        public static LogHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new LogHelper();
            }
            return instance;
        }

        /// <summary>
        /// private LogHelper
        /// </summary>
        private LogHelper()
        {

        }

        /// <summary>
        /// 获取 ISQLHelper
        /// </summary>
        /// <returns></returns>
        public ISQLHelper GetSQLHelper()
        {
            _iLogHeloper = new SQLiteDALLog(LogConnectionString);
            return _iLogHeloper;
        }
    }
}
