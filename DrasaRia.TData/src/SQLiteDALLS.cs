/*
 * Runs SQL against one SQLite database through System.Data.SQLite, opening a new connection from
 * the shared static connection string for every call and closing it before returning.
 * Single-statement writes through ExecuteNonQuery hold one lock, and batches through
 * ExecuteSqlTran hold another, so the two kinds of write can overlap, and reads take no lock at
 * all. ExecuteSqlTran reuses one command for all its statements, with PrepareCommand attaching
 * connection, transaction, text and parameters before each one, and commits only when every
 * statement succeeds. BackupSQLiteDB copies the live database into a file with SQLite's online
 * backup and then sets a password on the copy. The constructor must run before any other call,
 * since every method reads the string it sets.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.IO;

using DrasaRia.TLog;

namespace DrasaRia.TData
{
    /// <summary>
    /// Same helper for the LS database, with its own static connection string and locks.
    /// </summary>
    public class SQLiteDALLS : ISQLHelper
    {
        /// <summary>
        /// Static, so constructing another instance redirects every existing one.
        /// </summary>
        private static string G_connectionString;
        /// <summary>
        /// Static, so one lock object is shared by every instance in the process.
        /// </summary>
        private static readonly object lockWriteObj = new object();
        /// <summary>
        /// Held for a whole batch, from opening the connection through commit or rollback.
        /// </summary>
        private static readonly object lockWriteTransObj = new object();

        public SQLiteDALLS(string connectionString)
        {
            // Appends the suffix to the given connection string each time an instance is built.
            G_connectionString = connectionString + ";Allow User Variables=True;";
        }

        /// <summary>
        /// 执行数据库脚本-update,add,delete
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string commandText, SQLiteParameter[] paramList)
        {
            int result = 0;
            // Only ExecuteNonQuery callers in this class share this lock; ExecuteSqlTran uses
            // lockWriteTransObj.
            lock (lockWriteObj)
            {
                using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
                {
                    using (SQLiteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = commandText;
                        // With a null list the text runs as given and is not prepared.
                        if (paramList != null)
                        {
                            command.Parameters.AddRange(paramList);
                            command.Prepare();//预处理
                        }
                        // A newly built connection starts Closed, so this always opens it here.
                        if (connection.State == ConnectionState.Closed) connection.Open();
                        // For INSERT, UPDATE or DELETE this is the number of rows changed; the
                        // caller gets it unchanged.
                        result = command.ExecuteNonQuery();

                        //释放资源
                        command.Dispose();
                        connection.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 执行数据库脚本-select
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(string commandText, SQLiteParameter[] paramList)
        {
            // No lock is taken, so a read can run while a write holds either lock.
            SQLiteConnection con = new SQLiteConnection(G_connectionString);
            SQLiteCommand command = con.CreateCommand();
            command.CommandText = commandText;
            if (paramList != null)
            {
                command.Parameters.AddRange(paramList);
                command.Prepare();//预处理
            }
            DataSet ds = new DataSet();
            try
            {
                if (con.State == ConnectionState.Closed)
                {
                    con.Open();
                }

                // Fill adds one DataTable per result set the command yields, named Table, Table1
                // and so on.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                    adapter.Fill(ds);
            }
            finally
            {
                //释放资源
                command.Dispose();
                // Runs even when Open or Fill throws; the exception still reaches the caller.
                con.Close();
            }

            return ds;
        }

        /// <summary>
        /// 检索单条数据
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public object ExecuteScalar(string commandText, SQLiteParameter[] paramList)
        {
            SQLiteConnection con = new SQLiteConnection(G_connectionString);
            SQLiteCommand command = con.CreateCommand();
            command.CommandText = commandText;
            if (paramList != null)
            {
                // Unlike ExecuteNonQuery and ExecuteDataSet, the parameters are bound but not
                // prepared here.
                command.Parameters.AddRange(paramList);
            }
            object result;
            try
            {
                if (con.State == ConnectionState.Closed) con.Open();
                // Gives the first column of the first row; null when no row comes back,
                // DBNull.Value when that value is SQL NULL.
                result = command.ExecuteScalar();//执行计算
            }
            finally
            {
                //释放资源
                command.Dispose();
                con.Close();
            }
            return result;
        }

        /// <summary>
        /// 执行数据库脚本返回结构-select
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public DataTable ExecuteSchema(string commandText, SQLiteParameter[] paramList)
        {
            DataTable schemaTable = null;
            SQLiteConnection con = new SQLiteConnection(G_connectionString);
            SQLiteCommand command = con.CreateCommand();
            command.CommandText = commandText;
            if (paramList != null)
            {
                command.Parameters.AddRange(paramList);
            }
            try
            {
                if (con.State == ConnectionState.Closed)
                    con.Open();
                // SchemaOnly reads column metadata without fetching rows, and KeyInfo adds key
                // details such as IsKey.
                using (IDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                {
                    // One row per result column, with fields such as ColumnName and DataType.
                    schemaTable = reader.GetSchemaTable();
                }
            }
            finally
            {
                //释放资源
                command.Dispose();
                con.Close();
            }

            return schemaTable;
        }

        /// <summary>
        /// 执行sql事务
        /// </summary>
        /// <param name="commands"></param>
        /// <returns></returns>
        public bool ExecuteSqlTran(List<DBSQLCommand> commands)
        {
            // Stays false whenever a statement throws; the exception is logged, not rethrown, so
            // callers see only this flag.
            bool result = false;
            lock (lockWriteTransObj)
            {
                using (SQLiteConnection conn = new SQLiteConnection(G_connectionString))
                {
                    // Opened before BeginTransaction, which needs an open connection.
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        SQLiteCommand cmd = new SQLiteCommand();
                        // Holds the SQL of the statement in progress, so the catch can log which
                        // one failed.
                        string keyNo = string.Empty;
                        try
                        {
                            // An empty list commits an empty transaction and returns true; a null
                            // list throws inside the try, rolls back and returns false.
                            foreach (DBSQLCommand commandInfo in commands)
                            {
                                keyNo = commandInfo.Sql;
                                //预处理 Prepare 和参数化构造	
                                PrepareCommand(cmd, conn, trans, keyNo, commandInfo.Parameters);
                                cmd.ExecuteNonQuery();//执行command并返回受影响的行数。
                                // Clearing keeps parameters from one statement being bound to the
                                // next on the shared command.
                                cmd.Parameters.Clear();
                            }
                            // Reached only after every statement has run, so the batch is all or
                            // nothing.
                            trans.Commit();//提交
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            Log.SaveLogByError("ExecuteSqlTran " + ex.Message);
                            Log.SaveLogByError("ExecuteSqlTran SQL " + keyNo);
                            // Undoes every earlier statement in the batch; if Rollback itself
                            // throws, that exception leaves the method.
                            trans.Rollback();//事务回滚
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 事务预处理 Prepare 和参数化构造
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            // Called only from ExecuteSqlTran, where the connection is already open, so the check
            // does nothing there.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            // With a null transaction the command runs outside any transaction.
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parameter in cmdParms)
                {
                    // A parameter that throws while being added is logged and left out, and the
                    // loop goes on with the rest.
                    try
                    {
                        // Null input values are swapped for DBNull so SQLite binds NULL.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parameter);
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByError("SQLite PrepareCommand: " + ex.Message);
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            // Prepared only after all parameters are attached, so the statement is compiled with
            // its full parameter set.
            cmd.Prepare();
        }

        /// <summary>
        /// 备份静态数据库
        /// </summary>
        /// <param name="strFileDir">备份文件路径</param>
        /// <param name="strDBName">备份文件名</param>
        /// <param name="strPass"></param>
        /// <returns></returns>
        public bool BackupSQLiteDB(string strFileDir, string strDBName, string strPass)
        {
            bool result = false;
            try
            {
                // The live database connection, opened only once the target folder and file exist.
                using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
                {
                    if (!Directory.Exists(strFileDir))
                    {
                        // CreateDirectory also creates any missing parent folders.
                        Directory.CreateDirectory(strFileDir);
                    }
                    // Built with a backslash, so strFileDir should not end in one.
                    string strDBFile = strFileDir + @"\" + strDBName;
                    // Opening this connection creates the target file if it does not exist.
                    using (SQLiteConnection backupDB = new SQLiteConnection(string.Format("Data Source={0}; Version=3;", strDBFile)))
                    {
                        connection.Open();
                        backupDB.Open();
                        // Copies the source "main" schema into the target "main" schema; -1 pages
                        // copies everything in one step, with no progress callback and no retry
                        // wait.
                        connection.BackupDatabase(backupDB, "main", "main", -1, null, 0);
                    }

                    // Opened without a password because the fresh copy is not yet encrypted.
                    SQLiteConnection connection2 = new SQLiteConnection(string.Format("Data Source={0};Pooling=true;", strDBFile));
                    connection2.Open();
                    // Sets a fixed password on the copy; the live database is left unchanged.
                    connection2.ChangePassword("<BACKUP_DB_PASSWORD>");//修改数据库密码
                    connection2.Close();
                    result = true;
                    // Logged only after both the copy and the password change succeed.
                    Log.SaveLogByBusiness(string.Format("备份数据库成功,备份文件:{0}", strDBFile));//"运行日志"业务
                }
            }
            catch (Exception ex)
            {
                // Any failure, including folder creation or the password change, is logged and
                // returns false, even when a copy file was already written.
                Log.SaveLogByError("备份数据库出错: " + ex.Message);//"错误日志"模块
            }
            return result;
        }
    }
}
