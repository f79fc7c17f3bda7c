/*
 * Wraps MySQL access behind ISQLHelper: each query method opens its own connection from the one
 * static connection string, turns the caller's SQLParam entries into MySqlParameter objects
 * through GetSQLiteParam and CreateDBParameter, runs the command and closes the connection before
 * returning. Because the connection string is static, constructing an instance or using
 * SetConnectionString changes it for every instance, and it must be set before any query method
 * runs. ExecuteSqlTran runs a list of statements on one connection inside one transaction, reusing
 * a single command that PrepareCommand rebinds. CreateMySQLDB runs a whole script file against a
 * connection string passed in separately.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace DrasaRia.TData
{
    /// <summary>
    /// MySQLDAL数据库通用库。
    /// </summary>
    public class MySQLDAL : ISQLHelper
    {
        /// <summary>
        /// 链接字符串
        /// </summary>
        private static string G_connectionString;

        /// <summary>
        /// 链接字符串
        /// </summary>
        public static string SetConnectionString { set { G_connectionString = value; } }

        /// <summary>
        /// MySQLDAL构造
        /// </summary>
        /// <param name="connectionString">MySQLDAL链接字符串</param>
        public MySQLDAL(string connectionString)
        {
            // Appends the Connector/NET option that lets SQL text use @ user variables alongside
            // parameters, so "Server=h;Database=d" is stored as "Server=h;Database=d;Allow User
            // Variables=True;". The last instance constructed sets it for all.
            G_connectionString = connectionString + ";Allow User Variables=True;";
        }


        #region 公基类方法

        /// <summary>
        /// 返回表，如果没有数据，也返回对象，只是其Count值为0或空
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(string commandText, SQLParam[] paramList)
        {
            // The connection and command are not in using blocks; the finally below disposes the
            // command and closes the connection whether Fill succeeds or throws, and any exception
            // still reaches the caller.
            MySqlConnection conn = new MySqlConnection(G_connectionString);
            MySqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            if (paramList != null)
            {
                foreach (SQLParam parm in paramList)
                    cmd.Parameters.Add(GetSQLiteParam(parm));
            }

            DataSet ds = new DataSet();
            try
            {
                if (conn.State == System.Data.ConnectionState.Closed)
                    conn.Open();
                using (MySqlDataAdapter ap = new MySqlDataAdapter(cmd))
                {
                    // Fill adds one DataTable per result set; a query that matches no rows still
                    // gives a table with its columns and zero rows, so the caller gets a DataSet
                    // rather than null.
                    ap.Fill(ds);
                }
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }

            return ds;
        }

        /// <summary>
        /// 数据库链接测试
        /// </summary>
        /// <returns></returns>
        public bool TestConection()
        {
            // A null or empty connection string returns false without trying to connect or logging
            // anything.
            if (!string.IsNullOrEmpty(G_connectionString))
            {
                MySqlConnection Conn = new MySqlConnection(G_connectionString);
                try
                {
                    Conn.Open();
                    Conn.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure to open, such as a wrong host or password, is logged with its
                    // message and reported as false instead of thrown.
                    DrasaRia.TLog.Log.SaveLogByError("TestConection:" + ex.Message);
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// 执行ExecuteScalar
        /// </summary>
        /// <param name="commandText">SQL语句</param>
        /// <param name="paramList">参数</param>
        /// <returns>返回查询结果的第一行第一列数据</returns>
        public object ExecuteScalar(string commandText, SQLParam[] paramList)
        {
            MySqlConnection conn = new MySqlConnection(G_connectionString);
            MySqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            if (paramList != null)
            {
                foreach (SQLParam item in paramList)
                {
                    // Null entries in the array are skipped, so only the non-null parameters are
                    // bound.
                    if (item != null)
                    {
                        cmd.Parameters.Add(GetSQLiteParam(item));
                    }
                }
            }
            object tObj;
            try
            {
                if (conn.State == System.Data.ConnectionState.Closed)
                    conn.Open();

                // Returns the first column of the first row; per ADO.NET this is null when no row
                // comes back and DBNull.Value when that cell holds SQL NULL.
                tObj = cmd.ExecuteScalar();
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }

            return tObj;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="commandText">SQL语句</param>
        /// <param name="paramList">参数</param>
        /// <returns>影响记录条数</returns>
        public int ExecuteNonQuery(string commandText, SQLParam[] paramList)
        {
            int reCount = 0;
            // Both objects are disposed by using, so the connection is released even when Open or
            // ExecuteNonQuery throws, and the exception reaches the caller.
            using (MySqlConnection conn = new MySqlConnection(G_connectionString))
            {
                using (MySqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = commandText;

                    if (paramList != null)
                    {
                        foreach (SQLParam item in paramList)
                        {
                            cmd.Parameters.Add(GetSQLiteParam(item));
                        }
                    }
                    if (conn.State == System.Data.ConnectionState.Closed)
                        conn.Open();

                    reCount = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                }
            }
            return reCount;
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>
        /// <param name="commandText">SQL语句</param>
        /// <param name="paramList">参数</param>
        /// <returns></returns>       
        public DataSet ExecuteDataSetTwo(string commandText, SQLParam[] paramList)
        {
            // Same flow as ExecuteDataSet: parameters are added by index, and the finally block
            // closes the connection whether Fill succeeds or throws.
            MySqlConnection conn = new MySqlConnection(G_connectionString);
            MySqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = commandText;
            if (paramList != null)
            {
                for (int i = 0; i < paramList.Length; i++)
                {
                    cmd.Parameters.Add(GetSQLiteParam(paramList[i]));
                }
            }

            DataSet ds = new DataSet();
            try
            {
                if (conn.State == System.Data.ConnectionState.Closed)
                    conn.Open();

                using (MySqlDataAdapter a = new MySqlDataAdapter(cmd))
                    a.Fill(ds);
            }
            finally
            {
                cmd.Dispose();
                conn.Close();
            }
            return ds;
        }

        #endregion

        #region  一个连接执行多条语句

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。 
        /// </summary>
        /// <param name="commands">多条SQL语句</param>		
        public bool ExecuteSqlTran(List<DBSQLCommand> commands)
        {
            // Stays false unless every statement ran and Commit succeeded.
            bool isOK = false;
            using (MySqlConnection conn = new MySqlConnection(G_connectionString))
            {
                // Opened outside the try, so a connection failure throws to the caller rather than
                // returning false.
                conn.Open();
                using (MySqlTransaction trans = conn.BeginTransaction())
                {
                    // One command object serves every statement; PrepareCommand rebinds its text,
                    // connection and transaction each time.
                    MySqlCommand cmd = new MySqlCommand();
                    string strOutPutExecute = string.Empty;

                    try
                    {
                        foreach (DBSQLCommand myDE in commands)
                        {
                            // Holds the statement being run, so when one fails the catch logs that
                            // exact SQL after the error message.
                            strOutPutExecute = myDE.Sql;

                            string cmdText = myDE.Sql;
                            // GetListParameter gives an empty array when Parameters is null, so a
                            // statement without parameters still runs.
                            MySqlParameter[] cmdParms = GetListParameter(myDE.Parameters);
                            PrepareCommand(cmd, conn, trans, cmdText, cmdParms);

                            cmd.ExecuteNonQuery();
                            // Cleared after each statement so parameters from one statement are
                            // not sent with the next.
                            cmd.Parameters.Clear();
                        }
                        trans.Commit();
                        isOK = true;
                    }
                    catch (Exception ex)
                    {
                        DrasaRia.TLog.Log.SaveLogByError("ExecuteSqlTran:" + ex.Message);
                        DrasaRia.TLog.Log.SaveLogByError(strOutPutExecute);
                        // Rolling back undoes the statements that already succeeded in this batch,
                        // so the database keeps all of them or none; the exception is not rethrown
                        // and the method returns false.
                        trans.Rollback();
                    }
                }
            }

            return isOK;
        }


        private void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, string cmdText, MySqlParameter[] cmdParms)
        {
            // Already open when called from ExecuteSqlTran; the check only matters if a closed
            // connection is passed.
            if (conn.State != ConnectionState.Open)
                conn.Open();

            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            // A null transaction leaves whatever Transaction the command already had.
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;

            if (cmdParms != null)
            {
                foreach (MySqlParameter parm in cmdParms)
                {
                    try
                    {
                        // An unset value on an input parameter becomes DBNull.Value so the server
                        // receives SQL NULL; output and return-value parameters keep null.
                        if ((parm.Direction == ParameterDirection.InputOutput || parm.Direction == ParameterDirection.Input) &&
                           (parm.Value == null))
                        {
                            parm.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parm);
                    }
                    catch (Exception ex)
                    {
                        // A parameter that cannot be added is logged and printed, then skipped
                        // while the loop goes on, so the statement runs without it.
                        DrasaRia.TLog.Log.SaveLogByError("PrepareCommand:" + ex.Message);
                        System.Console.WriteLine(ex.Message);
                    }

                }
            }
        }

        private MySqlParameter[] GetListParameter(SQLParam[] paramList)
        {
            // A null array gives an empty array, never null.
            List<MySqlParameter> myList = new List<MySqlParameter>();
            if (paramList != null)
            {
                for (int i = 0; i < paramList.Length; i++)
                {
                    myList.Add(GetSQLiteParam(paramList[i]));
                }
            }
            return myList.ToArray();
        }

        private MySqlParameter GetSQLiteParam(SQLParam sqlparam)
        {
            // Copies the SQLParam fields one to one into a new MySqlParameter.
            return CreateDBParameter(sqlparam.strParameterName, sqlparam.dbType, sqlparam.Value, sqlparam.parameterDirection, sqlparam.nSize);
        }

        private MySqlParameter CreateDBParameter(
                                         string strParameterName,
                                         DbType dbType,
                                         object value,
                                         ParameterDirection direction,
                                         int? nSize)
        {
            MySqlParameter parameter = new MySqlParameter();

            parameter.ParameterName = strParameterName;
            parameter.DbType = dbType;
            parameter.Value = value;
            parameter.Direction = direction;

            // With no size given, the parameter keeps the size the provider infers from the value.
            if (nSize != null)
            {
                parameter.Size = nSize.Value;
            }

            return parameter;
        }

        #endregion

        #region 备份还原    
        /// <summary>
        /// 备份SQLite数据库
        /// </summary>
        /// <param name="strFileDir">备份文件路径</param>
        /// <param name="strDBName">备份文件名</param>
        /// <param name="strPass">密码</param>
        /// <returns></returns>
        public bool BackupSQLiteDB(string strFileDir, string strDBName, string strPass)
        {
            return true;
        }

        /// <summary>
        /// 批量创建表
        /// </summary>
        /// <param name="strSQLFilePath"></param>
        /// <returns></returns>
        public bool CreateMySQLDB(string strConn, string strSQLFilePath)
        {
            bool isOk = false;
            // A missing file is logged and gives false before any connection object is made.
            if (!System.IO.File.Exists(strSQLFilePath))
            {
                DrasaRia.TLog.Log.SaveLogByBusiness("SQL Script is not exits...");
                return isOk;
            }

            // Uses the strConn argument, not the static connection string, so the target server
            // can differ from the one the query methods use.
            MySqlConnection conn = new MySqlConnection(strConn);

            try
            {
                System.IO.FileInfo FileInfo = new System.IO.FileInfo(strSQLFilePath);
                string strText = FileInfo.OpenText().ReadToEnd();

                // An empty file is logged and gives false; the finally block still runs but finds
                // the connection closed.
                if (string.IsNullOrEmpty(strText))
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness("SQL Script is empty...");
                    return isOk;
                }


                DrasaRia.TLog.Log.SaveLogByBusiness("Connecting to MySQL...");
                conn.Open();
                MySqlScript script = new MySqlScript(conn);
                script.Query = strText;
                // MySqlScript splits the text on its Delimiter and runs each statement in turn;
                // the count is the number of statements executed, so a file holding three CREATE
                // TABLE statements each ending in ";" gives 3.
                int count = script.Execute();

                DrasaRia.TLog.Log.SaveLogByBusiness("Executed " + count + " statement(s)");
                DrasaRia.TLog.Log.SaveLogByBusiness("Delimiter: " + script.Delimiter);
            }
            catch (System.Exception ex)
            {
                // Any failure opening, reading or running the script is logged with its full stack
                // trace and gives false; statements that ran before the failing one are not undone
                // here.
                DrasaRia.TLog.Log.SaveLogByError(" CreateMySQLDB " + ex.ToString());
                return isOk;
            }
            finally
            {
                // Closes only a connection that was opened, so early returns and failures share
                // this cleanup.
                if (conn != null && conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }

            // This point is reached only when the script ran without error; a missing or empty
            // file, or a failure to connect or run the script, gives false.
            DrasaRia.TLog.Log.SaveLogByBusiness("Execute Successfully.");

            return isOk = true;
        }
        #endregion 

    }
}
