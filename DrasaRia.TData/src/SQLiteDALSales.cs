/*
 * Runs SQL against a second SQLite database through a public static connection string, which every
 * constructor call overwrites and other code can read or set directly. Reads, scalar queries and
 * schema queries each open a fresh connection and take no lock, while single writes and
 * multi-statement transactions each go through their own static lock. ExecuteSqlTran binds each
 * statement's parameters onto one reused command through PrepareCommand, all inside one
 * transaction. BackupSQLiteDB writes a full copy of the database to a file and then sets a
 * password on that copy.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.IO;

using DrasaRia.TLog;

namespace DrasaRia.TData
{
    public class SQLiteDALSales : ISQLHelper
    {
        public static string G_connectionString;
        /// <summary>
        /// Separate static locks for plain writes and for transactions, shared by every instance of
        /// this class but not by SQLiteDALLog.
        /// </summary>
        private static readonly object lockWriteObj = new object();
        private static readonly object lockWriteTransObj = new object();

        public SQLiteDALSales(string connectionString, string otherString = "")
        {
            // Adds a fixed option suffix, so "Data Source=sales.db" is stored as "Data
            // Source=sales.db;Allow User Variables=True;".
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
            lock (lockWriteObj)
            {
                using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
                {
                    using (SQLiteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = commandText;
                        if (paramList != null)
                        {
                            command.Parameters.AddRange(paramList);
                            command.Prepare();//预处理
                        }
                        if (connection.State == ConnectionState.Closed) connection.Open();
                        // Holds the count of rows SQLite reports as changed; a DELETE matching
                        // nothing gives 0.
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
            // Once filled, the DataSet holds its rows in memory, so it stays usable after the
            // connection below is disposed.
            DataSet dataset = new DataSet();
            using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    command.CommandText = commandText;
                    if (paramList != null)
                    {
                        command.Parameters.AddRange(paramList);
                        command.Prepare();//预处理
                    }
                    if (connection.State == ConnectionState.Closed) connection.Open();

                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                    {
                        // Adds one DataTable per result set the command returns, named Table,
                        // Table1 and so on.
                        adapter.Fill(dataset);
                    }
                }
            }
            return dataset;
        }

        /// <summary>
        /// 检索单条数据
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public object ExecuteScalar(string commandText, SQLiteParameter[] paramList)
        {
            using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    command.CommandText = commandText;
                    if (paramList != null)
                    {
                        // Parameters are attached without a Prepare call, unlike in
                        // ExecuteNonQuery and ExecuteDataSet.
                        command.Parameters.AddRange(paramList);
                    }
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    // Gives the first column of the first row, or null if no row comes back.
                    return command.ExecuteScalar();//执行计算
                }
            }
        }

        /// <summary>
        /// 执行数据库脚本返回结构-select
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public DataTable ExecuteSchema(string commandText, SQLiteParameter[] paramList)
        {
            DataTable schemaTable = null;
            using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
            {
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    command.CommandText = commandText;
                    if (paramList != null)
                    {
                        command.Parameters.AddRange(paramList);
                    }
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    // Reads only the column metadata, with key information, and no data rows.
                    using (IDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                    {
                        schemaTable = reader.GetSchemaTable();
                    }
                }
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
            // Becomes true only after every statement has run and the commit has succeeded.
            bool result = false;
            lock (lockWriteTransObj)
            {
                using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        // A single command is reused for the whole batch; PrepareCommand sets its
                        // connection, transaction and text each time.
                        SQLiteCommand command = new SQLiteCommand();
                        string keyNo = string.Empty;
                        try
                        {
                            // An empty list commits an empty transaction and returns true; a null
                            // list throws inside the try and ends in rollback and false.
                            foreach (DBSQLCommand commandInfo in commands)
                            {
                                keyNo = commandInfo.Sql;
                                //预处理 Prepare 和参数化构造	
                                PrepareCommand(command, connection, transaction, keyNo, commandInfo.Parameters);
                                command.ExecuteNonQuery();//执行command并返回受影响的行数。
                                // Needed because PrepareCommand appends parameters; without this
                                // clear, statement two would also carry statement one's
                                // parameters.
                                command.Parameters.Clear();
                            }

                            transaction.Commit();//提交
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            // Both the message and the failing SQL go to the error log, and every
                            // statement already run in this batch is rolled back.
                            Log.SaveLogByError("ExecuteSqlTran " + ex.Message);
                            Log.SaveLogByError("ExecuteSqlTran SQL " + keyNo);
                            transaction.Rollback();//事务回滚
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
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parameter in cmdParms)
                {
                    try
                    {
                        // A null Value on an Input or InputOutput parameter is replaced with
                        // DBNull.Value so the statement binds SQL NULL.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parameter);
                    }
                    catch (Exception ex)
                    {
                        // The failing parameter is logged and skipped while the loop continues
                        // with the rest.
                        Log.SaveLogByError("SQLite PrepareCommand: " + ex.Message);
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            // Runs after all parameters are attached; an exception here reaches ExecuteSqlTran's
            // catch and rolls the batch back.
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
                using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
                {
                    if (!Directory.Exists(strFileDir))
                    {
                        Directory.CreateDirectory(strFileDir);
                    }
                    // With strFileDir "D:\bk" and strDBName "s.db" this gives "D:\bk\s.db".
                    string strDBFile = strFileDir + @"\" + strDBName;
                    using (SQLiteConnection backupDB = new SQLiteConnection(string.Format("Data Source={0}; Version=3;", strDBFile)))
                    {
                        connection.Open();
                        backupDB.Open();
                        // Copies all pages of main into the backup file's main in one step, with
                        // no progress callback and no retry wait.
                        connection.BackupDatabase(backupDB, "main", "main", -1, null, 0);
                    }

                    // Reopens the finished copy on its own connection to set its password.
                    SQLiteConnection connection2 = new SQLiteConnection(string.Format("Data Source={0};Pooling=true;", strDBFile));
                    connection2.Open();
                    connection2.ChangePassword("<BACKUP_DB_PASSWORD>");//修改数据库密码
                    connection2.Close();
                    result = true;
                    Log.SaveLogByBusiness(string.Format("备份数据库成功,备份文件:{0}", strDBFile));//"运行日志"业务
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including the password change after the file is
                // written, is logged and makes the method return false.
                Log.SaveLogByError("备份数据库出错: " + ex.Message);//"错误日志"模块
            }
            return result;
        }
    }
}
