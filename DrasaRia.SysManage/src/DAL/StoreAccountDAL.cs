/*
 * Reads store-account rows from POS_Store_Account with a filter supplied by the caller, and maps a
 * result table into StoreAccountMaster objects. Each object holds id, storeId and isCzAmtLimit as
 * strings.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
     public class StoreAccountDAL
    {

          public List<StoreAccountMaster> DataTableToList(DataTable dt)
          {
               List<StoreAccountMaster> modelList = new List<StoreAccountMaster>();
               // A null or row-less table gives an empty list, never null. DBNull columns leave
               // the model's field unset, and a table missing any of the three columns makes the
               // DataRow indexer throw.
               if (dt != null && dt.Rows.Count > 0)
               {
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                         DataRow dr = dt.Rows[n]; 
                         StoreAccountMaster model = new StoreAccountMaster(); 
               if ( dr["id"] != DBNull.Value)
               {
                model.id= dr["id"].ToString();
               } 
               if ( dr["storeId"] != DBNull.Value)
               {
                model.storeId= dr["storeId"].ToString();
               }
               if (dr["isCzAmtLimit"] != DBNull.Value)
               {
                    model.isCzAmtLimit = dr["isCzAmtLimit"].ToString();
               }


                         modelList.Add(model);
                    }
               }
               return modelList;
          }



          /// <summary>
          /// 获取信息
          /// </summary>
          /// <param name="strWhere"></param>
          /// <returns></returns>
          public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
          {
               StringBuilder strSql=new StringBuilder();
               strSql.Append(" SELECT * ");
               strSql.Append(" FROM POS_Store_Account ");
               strSql.Append(" WHERE 1=1 ");
               // Because the query already ends with "WHERE 1=1", strWhere is appended as-is and
               // must begin with a connector, for example " AND storeId = @storeId", with the
               // values bound through parameter.
               if (!string.IsNullOrEmpty(strWhere))
               {
                    strSql.Append(strWhere);
               } 
               return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
          }

     }
}
