/*
 * Hands out one shared SQLiteDAL, built from the static ConnectionString on the first GetSQLHelper
 * call and reused afterwards. ConnectionString must therefore be set before that call, and a later
 * change does not reach the cached instance. DataManage reads source rows and deletes moved rows
 * through this helper.
 */
namespace DrasaRia.TData
{
    /// <summary>
    /// 数据库帮助类
    /// </summary>
    public class SQLHelper
    {
        static SQLHelper instance;
        ISQLHelper _iSQLHeloper;
        public static string  ConnectionString { get; set; }
        private static DBSQLType _dbSQLType = DBSQLType.SQLite;
        public static DBSQLType DBType { get { return _dbSQLType; } set { _dbSQLType = value; } }

        /// <summary>
        /// 取得 SQLHelper
        /// </summary>
        /// <returns></returns>
        public static SQLHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new SQLHelper();
            }
            return instance;
        }

        /// <summary>
        /// private SQLHelper
        /// </summary>
        private SQLHelper()
        {

        }

        /// <summary>
        /// 获取 ISQLHelper
        /// </summary>
        /// <returns></returns>
        public ISQLHelper GetSQLHelper()
        {
            if (_iSQLHeloper == null) 
            {
                _iSQLHeloper = new SQLiteDAL(ConnectionString);

            }
            return _iSQLHeloper;
        }
    }
}
