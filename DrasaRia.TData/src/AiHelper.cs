/*
 * Supplies SQLiteDALLog objects bound to the static AiConnectionString through one lazily created
 * AiHelper. GetSQLHelper builds a fresh SQLiteDALLog on every call and overwrites the stored
 * field. The connection string is therefore read anew each time, and a change takes effect on the
 * next call.
 */
namespace DrasaRia.TData
{    
    /// <summary>
    /// 数据帮助类
    /// </summary>
    public class AiHelper
    {
        static AiHelper instance;
        ISQLHelper _iAiHeloper;
        public static string AiConnectionString { get; set; }
        private static DBSQLType _dbSQLType = DBSQLType.SQLite;
        public static DBSQLType DBType { get { return _dbSQLType; } set { _dbSQLType = value; } }

        /// <summary>
        /// 取得 AiHelper
        /// </summary>
        /// <returns></returns>
        public static AiHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new AiHelper();
            }
            return instance;
        }

        /// <summary>
        /// private AiHelper
        /// </summary>
        private AiHelper()
        {

        }

        /// <summary>
        /// 获取 ISQLHelper
        /// </summary>
        /// <returns></returns>
        public ISQLHelper GetSQLHelper()
        {
            _iAiHeloper = new SQLiteDALLog(AiConnectionString);
            return _iAiHeloper;
        }
    }
}
