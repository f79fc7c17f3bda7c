/*
 * Hands out one shared SQLiteDALLS, built from the static LSConnectionString the first time
 * GetSQLHelper runs and returned unchanged afterwards. LSConnectionString therefore has to be set
 * before that first call, since later assignments never reach the cached instance. GetInstance
 * creates the single LSHelper lazily on first use.
 */
namespace DrasaRia.TData
{
    /// <summary>
    /// 数据库帮助类
    /// </summary>
    public class LSHelper
    {
        static LSHelper instance;
        ISQLHelper _iLSHeloper;
        public static string LSConnectionString { get; set; }
        private static DBSQLType _dbSQLType = DBSQLType.SQLite;
        public static DBSQLType DBType { get { return _dbSQLType; } set { _dbSQLType = value; } }

        /// <summary>
        /// 取得 LSHelper
        /// </summary>
        /// <returns></returns>
        public static LSHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new LSHelper();
            }
            return instance;
        }

        /// <summary>
        /// private LSHelper
        /// </summary>
        private LSHelper()
        {

        }

        /// <summary>
        /// 取得 ISQLHelper
        /// </summary>
        /// <returns></returns>
        public ISQLHelper GetSQLHelper()
        {
            if (_iLSHeloper == null)
            {
                _iLSHeloper = new SQLiteDALLS(LSConnectionString);

            }
            return _iLSHeloper;
        }
    }
}
