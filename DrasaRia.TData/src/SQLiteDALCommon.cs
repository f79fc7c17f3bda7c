/*
 * Gives SQLite access through a public static connection string shared by all instances, with each
 * call opening and disposing its own connection. ExecuteNonQuery is serialized by its own static
 * lock, while the read methods and ExecuteSqlTran are not locked. ExecuteSqlTran reuses one
 * command object for every statement, re-preparing it through PrepareCommand and clearing its
 * parameters after each run. BackupSQLiteDB copies the main database to a file and sets a password
 * on the copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TLog;

namespace DrasaRia.TData
{
    public class SQLiteDALCommon
    {
        /// <summary>
        /// Public and static; the parameterless constructor leaves it as it is, so such an instance
        /// uses whatever string was set last, or null if none was.
        /// </summary>
        public static string G_connectionString = null;
        /// <summary>
        /// Static, so it serializes ExecuteNonQuery across all instances; it is separate from the
        /// locks in SQLiteDAL.
        /// </summary>
        private static readonly object lockWriteBakObj = new object();  // 写锁

        public SQLiteDALCommon()
        { }
        public SQLiteDALCommon(String connectionString)
        {
            // A leading ';' is added, so "Data Source=a.db" becomes "Data Source=a.db;Allow User
            // Variables=True;".
            G_connectionString = connectionString + ";Allow User Variables=True;";
        }

        public int ExecuteNonQuery(string commandText, SQLiteParameter[] paramList)
        {
            int rs = 0;
            lock (lockWriteBakObj)  // 写操作锁
            {
                using (SQLiteConnection connect = new SQLiteConnection(G_connectionString))
                {
                    using (SQLiteCommand cmd = connect.CreateCommand())
                    {
                        cmd.CommandText = commandText;
                        if (paramList != null)
                        {
                            cmd.Parameters.AddRange(paramList);
                            cmd.Prepare();
                        }

                        if (connect.State == ConnectionState.Closed)
                        {
                            connect.Open();
                        }
                        rs = cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        connect.Close();
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// Fills a fresh DataSet with one table per result set; the adapter and connection are
        /// closed explicitly before the DataSet is returned.
        /// </summary>
        public DataSet ExecuteDataSet(string commandText, SQLiteParameter[] paramList)
        {
            using (SQLiteConnection connect = new SQLiteConnection(G_connectionString))
            {
                using (SQLiteCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = commandText;
                    if (paramList != null)
                    {
                        cmd.Parameters.AddRange(paramList);
                        cmd.Prepare();
                    }

                    DataSet result = new DataSet();

                    if (connect.State == ConnectionState.Closed) connect.Open();

                    SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                    da.Fill(result);
                    da.Dispose();

                    connect.Close();
                    return result;
                }
            }
        }

        /// <summary>
        /// Prepares the command when parameters are given and returns the first column of the first
        /// row, or null when no row comes back.
        /// </summary>
        public object ExecuteScalar(string commandText, SQLiteParameter[] paramList)
        {
            using (SQLiteConnection connect = new SQLiteConnection(G_connectionString))
            {
                using (SQLiteCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = commandText;
                    if (paramList != null)
                    {
                        cmd.Parameters.AddRange(paramList);
                        cmd.Prepare();
                    }

                    if (connect.State == ConnectionState.Closed)
                    {
                        connect.Open();
                    }

                    object result = cmd.ExecuteScalar();
                    connect.Close();
                    return result;
                }
            }
        }

        /// <summary>
        /// Every statement runs on one connection and transaction; true is returned only after
        /// Commit, and any exception, including one from a null list, is logged and rolled back and
        /// yields false.
        /// </summary>
        public bool ExecuteSqlTran(List<DBSQLCommand> commands)
        {
            bool result = false;
            using (SQLiteConnection conn = new SQLiteConnection(G_connectionString))
            {
                conn.Open();
                using (SQLiteTransaction trans = conn.BeginTransaction())
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    try
                    {
                        foreach (DBSQLCommand dbs in commands)
                        {
                            String cmdText = dbs.Sql;
                            PrepareCommand(cmd, conn, trans, cmdText, dbs.Parameters);
                            cmd.ExecuteNonQuery();
                            // Clearing is needed because the same cmd is reused: without it the
                            // next statement would keep this one's parameters as well as its own.
                            cmd.Parameters.Clear();
                        }

                        trans.Commit();
                        result = true;
                    }
                    catch (Exception e)
                    {
                        Log.SaveLogByError("ExecuteSqlTran " + e.Message);
                        Console.WriteLine(e.Message);
                        trans.Rollback();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the SQLiteDAL version, Prepare runs after each parameter is added, and not at all
        /// when cmdParms is null; e.g. two parameters prepare the command twice.
        /// </summary>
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
                foreach (SQLiteParameter parm in cmdParms)
                {
                    try
                    {
                        // A null Value on an Input or InputOutput parameter becomes DBNull.Value
                        // so it is sent as SQL NULL; a parameter whose Add or Prepare throws is
                        // logged and the loop continues with the next one.
                        if ((parm.Direction == ParameterDirection.InputOutput || parm.Direction == ParameterDirection.Input) && (parm.Value == null))
                        {
                            parm.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parm);
                        cmd.Prepare();
                    }
                    catch (Exception e)
                    {
                        Log.SaveLogByError("SQLite PrepareCommand: " + e.Message);
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="strFileDir">备份目录</param>
        /// <param name="strDBName">数据库名称</param>
        /// <returns></returns>
        public bool BackupSQLiteDB(string strFileDir, string strDBName, string strPass)
        {
            bool result = false;
            try
            {
                using (SQLiteConnection connDB = new SQLiteConnection(G_connectionString))
                {
                    if (!System.IO.File.Exists(strFileDir))
                    {
                        System.IO.Directory.CreateDirectory(strFileDir);
                    }
                    // Follows the same backup steps as SQLiteDAL: the directory is created, the
                    // main database is copied whole into dir\name, and the copy is reopened to
                    // have its password changed.
                    string toDir = strFileDir + "\\" + strDBName;
                    String dbname = string.Format("Data Source={0}; Version=3;", toDir);
                    using (SQLiteConnection connBack = new SQLiteConnection(dbname))
                    {
                        connDB.Open();
                        connBack.Open();
                        // -1 copies all pages in one step; no progress callback is used.
                        connDB.BackupDatabase(connBack, "main", "main", -1, null, 0);
                    }
                    string db = string.Format("Data Source={0};Pooling=true;", toDir);
                    SQLiteConnection conn = new SQLiteConnection(db);
                    conn.Open();
                    conn.ChangePassword("YOUR_BACKUP_PASSWORD");
                    conn.Close();

                    // Reached only when both the copy and the password change succeeded; otherwise
                    // the catch logs the message and false is returned.
                    result = true;
                    Log.SaveLogByBusiness(String.Format("备份数据库成功,备份文件:{0}", toDir));
                }
            }
            catch (Exception e)
            {
                Log.SaveLogByError("备份数据库出错: " + e.Message);
            }
            return result;
        }
    }
}
