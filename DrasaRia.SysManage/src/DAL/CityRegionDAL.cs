/*
 * Reads rows of the sys_city_region table and turns them into CityRegionMaster entities. GetList
 * runs a SELECT over the whole table through the shared SQLHelper instance, with an optional
 * filter from the caller. DataTableToList then maps a table from that result into entity objects,
 * one per row. The class holds no state, and each call builds its own SQL text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 数据访问类:CityRegionDAL
    /// </summary>
    public class CityRegionDAL
    {
        public CityRegionDAL()
        { }
        #region ExtensionMethod

        #region 获取数据列表
        /// <summary>
        /// datatable转换成List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<DrasaRia.SysManage.Entity.CityRegionMaster> DataTableToList(DataTable dt)
        {
            System.Collections.Generic.List<DrasaRia.SysManage.Entity.CityRegionMaster> modelList = new System.Collections.Generic.List<DrasaRia.SysManage.Entity.CityRegionMaster>();
            // A null table or one with no rows gives an empty list, not null. A column holding
            // NULL leaves the matching model property at its default.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    DrasaRia.SysManage.Entity.CityRegionMaster model = new DrasaRia.SysManage.Entity.CityRegionMaster();
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["city_no"] != DBNull.Value)
                    {
                        model.city_no = dr["city_no"].ToString();
                    }
                    if (dr["name"] != DBNull.Value)
                    {
                        model.name = dr["name"].ToString();
                    }
                    if (dr["parent_id"] != DBNull.Value)
                    {
                        model.parent_id = dr["parent_id"].ToString();
                    }
                    // Every mapped entity is marked Added, whatever its stored state, so any code
                    // that reads ObjectState treats it as new.
                    model.ObjectState = DataState.Added;
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM sys_city_region ");
            // The constant condition lets strWhere be appended as it is. It must therefore begin
            // with a connective such as " and city_no=@city_no", and any placeholders in it must
            // match the parameter array passed with it.
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
        #endregion
    }
}
