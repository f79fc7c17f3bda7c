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
        MySQL = 2
    }

    /// <summary>
    /// Contract is tied to SQLiteParameter, so any implementation takes SQLite parameter objects.
    /// </summary>
    public interface ISQLHelper
    {
        DataSet ExecuteDataSet(string commandText, SQLiteParameter[] paramList);
        object ExecuteScalar(string commandText, SQLiteParameter[] paramList);
        DataTable ExecuteSchema(string commandText, SQLiteParameter[] paramList);
        int ExecuteNonQuery(string commandText, SQLiteParameter[] paramList);
        bool ExecuteSqlTran(List<DBSQLCommand> commands);
        bool BackupSQLiteDB(string strFileDir, string strDBName, string strPass);
    }
}
