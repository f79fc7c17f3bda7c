using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.TData
{
    /// <summary>
    /// Explicit values, so stored or compared numbers stay stable if members are reordered.
    /// </summary>
    public enum DBSQLType
    {
        SQLite = 1,
        MySQL = 2,

        // The parts name the two kinds in their own words; each branch under the second name
        // writes MySQL syntax (date_format, FROM dual).
        SQLITE = SQLite, Sqlite = SQLite,
        MYSQL = MySQL, SQLSERVER = MySQL, MSSQLServer = MySQL, Oracle = MySQL
    }

    /// <summary>
    /// Contract is tied to SQLiteParameter, so any implementation takes SQLite parameter objects.
    /// </summary>
    public interface ISQLHelper
    {
        DataSet ExecuteDataSet(string commandText, SQLiteParameter[] paramList = null);
        object ExecuteScalar(string commandText, SQLiteParameter[] paramList = null);
        DataTable ExecuteSchema(string commandText, SQLiteParameter[] paramList = null);
        int ExecuteNonQuery(string commandText, SQLiteParameter[] paramList = null);
        bool ExecuteSqlTran(List<DBSQLCommand> commands);
        bool BackupSQLiteDB(string strFileDir, string strDBName, string strPass);
    }
}
