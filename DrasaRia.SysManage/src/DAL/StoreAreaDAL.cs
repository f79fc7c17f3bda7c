/*
 * Pages through store areas in pos_store_area that are not deleted, and maps the rows into
 * StoreArea objects. GetList builds the query text, always adds the isDelete = 0 filter,
 * descending areaCode order and LIMIT/OFFSET, then runs it through SQLHelper. DataTableToList
 * copies each non-null column into a new StoreArea.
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
    public class StoreAreaDAL
    {
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_store_area ");
            // strWhere goes right after the table name, so unlike StoreAccountDAL it must carry
            // its own "where", for example " where storeId = @storeId"; the isDelete filter is
            // then joined with "and".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
                strSql.Append(" and isDelete = 0 ");
            }
            else
            {
                strSql.Append(" where isDelete = 0 ");
            }
            // pageIndex counts from 1. Example: pageSize 20 and pageIndex 3 give limit 20 offset
            // 40, the 41st to 60th rows in descending areaCode order; pageIndex 1 gives offset 0.
            strSql.Append($" order by areaCode desc limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }


        /// <summary>
        /// Returns an empty list for a null or row-less table; each column named below must exist
        /// in the table or the DataRow indexer throws.
        /// </summary>
        public List<StoreArea> DataTableToList(DataTable dt)
        {
            List<StoreArea> modelList = new List<StoreArea>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    StoreArea model = new StoreArea();
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != DBNull.Value)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["areaCode"] != DBNull.Value)
                    {
                        model.areaCode = dr["areaCode"].ToString();
                    }
                    if (dr["areaName"] != DBNull.Value)
                    {
                        model.areaName = dr["areaName"].ToString();
                    }
                    if (dr["lineNo"] != DBNull.Value)
                    {
                        // Integer columns go through Convert.ToInt32, which throws on text that is
                        // not a number. A DBNull value skips the assignment and leaves the model's
                        // default.
                        model.lineNo = dr["lineNo"] == null ? 0 : Convert.ToInt32(dr["lineNo"]);
                    }
                    if (dr["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = dr["isDelete"] == null ? 0 : Convert.ToInt32(dr["isDelete"]);
                    }
                    if (dr["storeSysCode"] != DBNull.Value)
                    {
                        model.storeSysCode = dr["storeSysCode"].ToString();
                    }
                    if (dr["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                    }
                    if (dr["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = dr["lastUpdateTime"].ToString();
                    }
                    if (dr["isUpload"] != DBNull.Value)
                    {
                        model.isUpload = dr["isUpload"] == null ? 0 : Convert.ToInt32(dr["isUpload"]);
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }


    }
}
