/*
 * Runs a query text against SQLHelper.ConnectionString and returns all rows in a new DataTable,
 * while the adapter opens and closes the connection itself.
 */
using System.Data;
using System.Data.SqlClient;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    // SQL Server 读取(导出旧库资料用)，连接串取调用方设好的 SQLHelper.ConnectionString
    public class SQLDAL
    {
        public static DataTable ExecuteDataTable(string commandText)
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(SQLHelper.ConnectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(commandText, conn))
            {
                da.Fill(dt);
            }
            return dt;
        }
    }
}
