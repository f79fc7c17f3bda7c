/*
 * Supplies one shared SQLiteDALSales. The first GetSQLHelper call builds it from ConnectionString
 * and ConnectionString2. Every later call keeps that instance but rewrites the static
 * SQLiteDALSales.G_connectionString as ConnectionString followed directly by Allow User
 * Variables=True;, so ConnectionString needs its own trailing semicolon to keep the pairs
 * separate. ConnectionString2 is read only on the first call.
 */
namespace DrasaRia.TData
{
    /// <summary>
    /// 数据库帮助类
    /// </summary>
    public class SalesHelper
    {
        static SalesHelper instance;
        ISQLHelper _iSQLHeloper;
        public string ConnectionString { get; set; }
        public string ConnectionString2 { get; set; }
        private static DBSQLType _dbSQLType = DBSQLType.SQLite;
        public static DBSQLType DBType { get { return _dbSQLType; } set { _dbSQLType = value; } }

        /// <summary>
        /// 取得 SalesHelper
        /// </summary>
        /// <returns></returns>
        public static SalesHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new SalesHelper();
            }
            return instance;
        }

        /// <summary>
        /// private SalesHelper
        /// </summary>
        private SalesHelper()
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
                _iSQLHeloper = new SQLiteDALSales(ConnectionString, ConnectionString2);

            }
            else
            {
                SQLiteDALSales.G_connectionString = string.Format("{0}Allow User Variables=True;", ConnectionString);
            }
            return _iSQLHeloper;
        }
    }
}
