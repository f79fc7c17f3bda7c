/*
 * Runs SQL against one SQLite database through a connection string kept in a static field, so
 * every instance uses whatever string the most recent constructor call stored. Each query method
 * opens its own connection, runs one command and disposes both. Plain writes and transactions are
 * each serialized by their own static lock, while reads take no lock. ExecuteSqlTran runs a list
 * of statements in one transaction, using PrepareCommand to bind each statement's parameters to a
 * single reused command. BackupSQLiteDB copies the whole database to a new file and then sets a
 * password on the copy.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

using DrasaRia.TLog;

namespace DrasaRia.TData
{
    public class SQLiteDALLog : ISQLHelper
    {
        private static string G_connectionString;
        /// <summary>
        /// Static lock objects shared by all instances: this one guards ExecuteNonQuery and the
        /// next guards ExecuteSqlTran, so a plain write and a transaction are not serialized
        /// against each other.
        /// </summary>
        private static readonly object lockWriteObj = new object();
        private static readonly object lockWriteTransObj = new object();

        public SQLiteDALLog(string connectionString)
        {
            // Appends a fixed option suffix, so "Data Source=a.db" becomes "Data Source=a.db;Allow
            // User Variables=True;".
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
                        // Parameters are bound and prepared only when a list is given; with a null
                        // list the text runs as written.
                        if (paramList != null)
                        {
                            command.Parameters.AddRange(paramList);
                            command.Prepare();//预处理
                        }
                        if (connection.State == ConnectionState.Closed) connection.Open();
                        // Holds the number of rows SQLite reports as changed, so an UPDATE that
                        // matches no row returns 0.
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
            // Takes no lock, so it can run while another thread holds lockWriteObj.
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
                    DataSet resultSet = new DataSet();
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    // The adapter adds one DataTable per result set, so text with two SELECT
                    // statements yields a DataSet holding two tables.
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                    {
                        adapter.Fill(resultSet);
                    }
                    return resultSet;
                }
            }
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
                        // Unlike ExecuteNonQuery and ExecuteDataSet, parameters are added here
                        // without a Prepare call.
                        command.Parameters.AddRange(paramList);
                    }
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    // Yields the first column of the first row, or null when the query returns no
                    // rows.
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
                    // SchemaOnly together with KeyInfo returns column metadata, including key
                    // columns, without reading any rows; the schema table has one row per result
                    // column.
                    using (IDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                    {
                        schemaTable = reader.GetSchemaTable();
                    }
                    return schemaTable;
                }
            }
        }

        /// <summary>
        /// 执行sql事务
        /// </summary>
        /// <param name="commands"></param>
        /// <returns></returns>
        public bool ExecuteSqlTran(List<DBSQLCommand> commands)
        {
            // Stays false unless every statement ran and the commit succeeded.
            bool result = false;
            lock (lockWriteTransObj)
            {
                using (SQLiteConnection connection = new SQLiteConnection(G_connectionString))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        // One command object is reused for every statement; PrepareCommand binds
                        // it to this connection and transaction.
                        SQLiteCommand command = new SQLiteCommand();
                        // Holds the SQL of the statement being run so a failure can report which
                        // one failed.
                        string keyNo = string.Empty;
                        try
                        {
                            // An empty list commits an empty transaction and returns true; a null
                            // list throws inside the try, which ends in rollback and false.
                            foreach (DBSQLCommand commandInfo in commands)
                            {
                                keyNo = commandInfo.Sql;
                                //预处理 Prepare 和参数化构造	
                                PrepareCommand(command, connection, transaction, keyNo, commandInfo.Parameters);
                                command.ExecuteNonQuery();//执行command并返回受影响的行数。
                                // PrepareCommand adds to the existing collection, so without this
                                // clear the next statement would also receive the previous
                                // statement's parameters.
                                command.Parameters.Clear();
                            }

                            transaction.Commit();//提交
                            result = true;
                        }
                        catch (Exception ex)
                        {
                            // Any failure, including one from Prepare inside PrepareCommand,
                            // undoes every earlier statement of the batch; the message goes to the
                            // error log and the failing SQL to the console.
                            Log.SaveLogByError("ExecuteSqlTran " + ex.Message);
                            Console.WriteLine(ex.Message + "--" + keyNo);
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
            // In ExecuteSqlTran the connection is already open because the transaction was begun
            // on it, so this open only runs for other callers.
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
                        // An Input or InputOutput parameter with a null Value is given
                        // DBNull.Value so it binds as SQL NULL; Output and ReturnValue parameters
                        // are left as they are.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parameter);
                    }
                    catch (Exception ex)
                    {
                        // A parameter that cannot be added is logged and skipped, and the
                        // remaining parameters are still added, so the statement then runs without
                        // it.
                        Log.SaveLogByError("SQLite PrepareCommand: " + ex.Message);
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            // Compiles the statement once all parameters are attached; an error here propagates to
            // the caller's catch.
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
                    // Creates the target folder, including any missing parent folders, before a
                    // file is opened in it.
                    if (!System.IO.Directory.Exists(strFileDir))
                    {
                        System.IO.Directory.CreateDirectory(strFileDir);
                    }
                    // Joins with a backslash: strFileDir "C:\bak" and strDBName "a.db" give
                    // "C:\bak\a.db".
                    string strDBFile = strFileDir + @"\" + strDBName;
                    using (SQLiteConnection backupDB = new SQLiteConnection(string.Format("Data Source={0}; Version=3;", strDBFile)))
                    {
                        connection.Open();
                        backupDB.Open();
                        // Copies the source's main database into the new file's main database; -1
                        // pages copies everything in one step, with no progress callback and a
                        // zero retry delay.
                        connection.BackupDatabase(backupDB, "main", "main", -1, null, 0);
                    }

                    // The copy is reopened on a separate connection after the backup connection is
                    // disposed, and its password is set there.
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
                // A failure in folder creation, backup or password change is logged here and the
                // method returns false, even when the backup file was already written.
                Log.SaveLogByError("备份数据库出错: " + ex.Message);//"错误日志"模块
            }
            return result;
        }
    }
}
