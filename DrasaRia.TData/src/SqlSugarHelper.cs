/*
 * Holds one shared set of SqlSugar database handles: a static multi-database scope that is rebuilt
 * whenever the connection list is assigned, and two lazily built SQLite scopes for procedures and
 * logging. Callers get the holder from GetInstance, set POSConnectionString or
 * LogConnectionString, and then call the matching getter. Each scope reads its string only on the
 * first getter call, so later string changes are ignored.
 */
using SqlSugar;
using System.Collections.Generic;



namespace DrasaRia.TData
{
    public class SqlSugarHelper
    {
        /// <summary>
        /// The single holder, created on the first GetInstance call.
        /// </summary>
        static SqlSugarHelper instance;

        /// <summary>
        /// 存储过程连接字符串
        /// </summary>
        public string POSConnectionString { get; set; }

        /// <summary>
        /// 日志记录连接字符串
        /// </summary>
        public string LogConnectionString { get; set; }

        /// <summary>
        /// 配置多个数据库链接
        /// </summary>
        public static List<ConnectionConfig> ListConnectionCofig
        {
            get { return listConnectionCofig; }
            set
            {
                listConnectionCofig = value;
                // Each assignment replaces SqlSugarDb with a new scope over the given list; before
                // any assignment SqlSugarDb is null.
                SqlSugarDb = new SqlSugarScope(value);
            }
        }

        private static List<ConnectionConfig> listConnectionCofig;

        SqlSugarScope SqlSugarPOSDb;
        SqlSugarScope SqlSugarLogDb;
        
        /// <summary>
        /// 按 ListConnectionCofig 配置的多库实例
        /// </summary>
        public static SqlSugarScope SqlSugarDb;

        /// <summary>
        /// Private, so instances come only from GetInstance.
        /// </summary>
        private SqlSugarHelper()
        {
        }

        /// <summary>
        /// 获取数据源实例
        /// </summary>
        /// <returns></returns>
        public static SqlSugarHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new SqlSugarHelper();
            }

            return instance;
        }

        /// <summary>
        /// 获取SqlSugarPOSDb实例
        /// </summary>
        /// <returns></returns>
        public SqlSugarScope GetSqlSugarPOSDb()
        {
            if (SqlSugarPOSDb == null)
            {
                // Built once, with the POSConnectionString current at this call;
                // IsAutoCloseConnection closes the connection after each operation.
                SqlSugarPOSDb = new SqlSugarScope(new ConnectionConfig()
                {
                    ConnectionString = POSConnectionString,
                    DbType = DbType.Sqlite,
                    IsAutoCloseConnection = true,
                    
                });
            }
            return SqlSugarPOSDb;
        }

        /// <summary>
        /// 获取SqlSugarLogDb实例
        /// </summary>
        /// <returns></returns>
        public SqlSugarScope GetSqlSugarLogDb()
        {
            if (SqlSugarLogDb == null)
            {
                // Same pattern as the POS scope, but reads LogConnectionString.
                SqlSugarLogDb = new SqlSugarScope(new ConnectionConfig()
                {
                    ConnectionString = LogConnectionString,
                    DbType = DbType.Sqlite,
                    IsAutoCloseConnection = true
                });
            }
            return SqlSugarLogDb;
        }
    }
}
