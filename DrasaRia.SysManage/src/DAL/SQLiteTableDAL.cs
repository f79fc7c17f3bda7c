using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DrasaRia.TData;

namespace DrasaRia.SysManage.DAL
{
     public class SQLiteTableDAL
    {

          public List<SQLiteTableMaster> DataTableToList(DataTable dt)
          {
               List<SQLiteTableMaster> modelList = new List<SQLiteTableMaster>();
               // A null table or one with no rows gives an empty list, not null.
               if (dt != null && dt.Rows.Count > 0)
               {
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                         DataRow dr = dt.Rows[n]; 
                         SQLiteTableMaster model = new SQLiteTableMaster(); 
               // The cid, name and type columns must exist, or the indexer throws.
               if ( dr["cid"] != DBNull.Value)
               {
                model.cid=DataParse.GetInt(dr["cid"].ToString());
               } 
               if ( dr["name"] != DBNull.Value)
               {
                model.name= dr["name"].ToString();
               } 
               if ( dr["type"] != DBNull.Value)
               {
                // The SQLite declared type goes into colType. It can be an empty string for
                // columns declared without a type.
                model.colType= dr["type"].ToString();
               }

                         modelList.Add(model);
                    }
               }
               return modelList;
          } 




          /// <summary>
          /// 获取信息
          /// </summary>
          /// <param name="strTabName"></param>
          /// <returns></returns>
          public DataSet GetList(string strTabName)
          {
               StringBuilder strSql=new StringBuilder();
               // Doubling single quotes keeps a name such as O'Brien inside the quoted literal,
               // and a null name becomes an empty string.
               strSql.AppendFormat("PRAGMA TABLE_INFO('{0}');",(strTabName ?? string.Empty).Replace("'", "''"));
               return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString());
          }

     }
}
