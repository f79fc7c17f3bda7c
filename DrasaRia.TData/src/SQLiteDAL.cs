/*
 * Implements ISQLHelper over System.Data.SQLite, with each call opening its own connection from
 * one static connection string and disposing it before returning. ExecuteNonQuery and
 * ExecuteSqlTran are serialized by one static lock each, so callers from every instance in the
 * process queue on them, while the read methods take no lock. ExecuteSqlTran runs a list of
 * statements in one transaction and reuses a prepared command for repeated SQL text.
 * BackupSQLiteDB copies the main database to a file and then sets a password on the copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TLog;

namespace DrasaRia.TData
{
    public class SQLiteDAL : ISQLHelper
    {
        /// <summary>
        /// Static, so every SQLiteDAL shares it, and each constructor call replaces the string used
        /// by all existing instances.
        /// </summary>
        private static String G_connectionString = null;

        public SQLiteDAL(String connectionString)
        {
            // The suffix is appended directly, so the caller's string needs to end with ';' for it
            // to parse as a separate key; e.g. "Data Source=a.db;" becomes "Data Source=a.db;Allow
            // User Variables=True;".
            G_connectionString = connectionString + "Allow User Variables=True;";
        }

        private static readonly object lockWriteObj = new object();  // 写锁
        /// <summary>
        /// Distinct from lockWriteObj, so a transaction and an ExecuteNonQuery call do not wait on
        /// each other.
        /// </summary>
        private static readonly object lockWriteTransObj = new object();  // 写锁
        public int ExecuteNonQuery(string commandText, SQLiteParameter[] paramList)
        {
            int rs = 0;
            lock (lockWriteObj)  // 写操作锁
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
        /// Fills one DataTable per result set the query returns; a query with no rows still yields
        /// a table with its columns and zero rows.
        /// </summary>
        public DataSet ExecuteDataSet(string commandText, SQLiteParameter[] paramList)
        {
            DataSet result = new DataSet();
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

                    if (connect.State == ConnectionState.Closed) connect.Open();
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                    {
                        da.Fill(result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back; unlike the
        /// other readers it never calls Prepare.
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
                    }

                    if (connect.State == ConnectionState.Closed)
                    {
                        connect.Open();
                    }

                    return cmd.ExecuteScalar();
                }
            }
        }
        /// <summary>
        /// Returns column metadata for the query rather than its data.
        /// </summary>
        public DataTable ExecuteSchema(string commandText, SQLiteParameter[] paramList)
        {
            DataTable schemaTable = null;

            using (SQLiteConnection connect = new SQLiteConnection(G_connectionString))
            {
                using (SQLiteCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = commandText;
                    if (paramList != null)
                    {
                        cmd.Parameters.AddRange(paramList);
                    }
                    if (connect.State == ConnectionState.Closed)
                    {
                        connect.Open();
                    }

                    // SchemaOnly plus KeyInfo makes the reader describe the result columns,
                    // including key information, without reading rows; GetSchemaTable returns one
                    // row per column.
                    using (IDataReader dataReader = cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                    {
                        schemaTable = dataReader.GetSchemaTable();
                    }
                }
            }
            return schemaTable;
        }

        /// <summary>
        /// Returns true only after Commit; any exception, including one from a null list, is
        /// logged, the transaction is rolled back and false is returned. An empty list commits an
        /// empty transaction and returns true.
        /// </summary>
        public bool ExecuteSqlTran(List<DBSQLCommand> commands)
        {
            bool result = false;
            lock (lockWriteTransObj)
            {
                using (SQLiteConnection conn = new SQLiteConnection(G_connectionString))
                {
                    conn.Open();
                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                        try
                        {
                            // 使用字典缓存预处理好的命令
                            var commandCache = new Dictionary<string, SQLiteCommand>();

                            foreach (DBSQLCommand dbs in commands)
                            {
                                SQLiteCommand cmd;
                                // Commands are cached by exact SQL text: the first occurrence
                                // builds and prepares a command holding that item's parameter
                                // objects, and later items with the same text only copy their
                                // values into it. E.g. three inserts sharing one statement prepare
                                // once and rebind twice; a later item with more parameters than
                                // the first throws and rolls the whole batch back.
                                if (!commandCache.TryGetValue(dbs.Sql, out cmd))
                                {
                                    cmd = new SQLiteCommand(dbs.Sql, conn, trans);
                                    if (dbs.Parameters != null)
                                    {
                                        cmd.Parameters.AddRange(dbs.Parameters);
                                    }
                                    cmd.Prepare(); // 预处理命令
                                    commandCache[dbs.Sql] = cmd;
                                }
                                else if (dbs.Parameters != null)
                                {
                                    // 更新参数值
                                    for (int i = 0; i < dbs.Parameters.Length; i++)
                                    {
                                        // Matching is by index, not name, so repeated statements
                                        // must list their parameters in the same order as the
                                        // first.
                                        cmd.Parameters[i].Value = dbs.Parameters[i].Value;
                                    }
                                }

                                cmd.ExecuteNonQuery();
                            }

                            trans.Commit();
                            result = true;

                            // 释放缓存的命令
                            foreach (var cachedCmd in commandCache.Values)
                            {
                                cachedCmd.Dispose();
                            }
                        }
                        catch (Exception e)
                        {
                            Log.SaveLogByError("ExecuteSqlTran " + e.Message);
                            trans.Rollback();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Binds cmd to the connection and optional transaction, opening the connection if needed.
        /// A null Value on an Input or InputOutput parameter becomes DBNull.Value so it is sent as
        /// SQL NULL. A parameter whose check or Add throws is logged and skipped, and Prepare runs
        /// once after all are added.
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
                        if ((parm.Direction == ParameterDirection.InputOutput || parm.Direction == ParameterDirection.Input) && (parm.Value == null))
                        {
                            parm.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parm);
                    }
                    catch (Exception e)
                    {
                        Log.SaveLogByError("SQLite PrepareCommand: " + e.Message);
                        Console.WriteLine(e.Message);
                    }
                }
            }
            cmd.Prepare();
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
                    // The path is joined with a backslash, e.g. directory "D:\bak" and name
                    // "main.db" give "D:\bak\main.db"; the source is the shared connection string.
                    string toDir = strFileDir + "\\" + strDBName;
                    String dbname = string.Format("Data Source={0}; Version=3;", toDir);
                    using (SQLiteConnection connBack = new SQLiteConnection(dbname))
                    {
                        connDB.Open();
                        connBack.Open();
                        // Copies the whole main database into the target's main database in one
                        // step (-1 pages, no progress callback), so the target file ends up
                        // holding the copy.
                        connDB.BackupDatabase(connBack, "main", "main", -1, null, 0);
                    }
                    // The copy is reopened on a fresh connection and its password changed before
                    // success is logged; any failure along the way is logged and leaves result
                    // false.
                    string db = string.Format("Data Source={0};Pooling=true;", toDir);
                    SQLiteConnection conn = new SQLiteConnection(db);
                    conn.Open();
                    conn.ChangePassword("YOUR_BACKUP_PASSWORD");
                    conn.Close();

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
