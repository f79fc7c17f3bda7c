/*
 * Reads undeleted rows from pos_itemgroup, optionally narrowed by a caller-supplied filter, and
 * maps them to ItemGroup objects. GetItemGroupList runs the query through the SQLHelper singleton
 * and hands the first result table to DataTableToList. DataTableToList can also be called on its
 * own with any table that has the same columns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 分组信息
    /// </summary>
    public class ItemGroupDAL
    {
        /// <summary>
        /// 根据传入参数获取货品分组信息
        /// </summary>
        /// <param name="strWhere"></param>       
        /// <returns></returns>
        public List<ItemGroup> GetItemGroupList(string strWhere,SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT *");
            strSql.Append(" FROM pos_itemgroup ");
            // IsDelete=0 is fixed in the text, so strWhere must continue the condition, for
            // example ' AND storeId=@storeId', with matching entries in the parameter array.
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Groups are ordered by sortNo, and rows with equal sortNo are ordered by CreatedTime.
            strSql.Append(" order by sortNo,CreatedTime ");
            return this.DataTableToList(SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0]);
            
        }
        /// <summary>
        /// Unlike the extension mapper, this reads every column without checking that it exists.
        /// The table must carry all thirteen columns named here, or the DataRow indexer throws. A
        /// NULL value leaves the model's default. A null or empty table returns an empty list.
        /// </summary>
        public List<ItemGroup> DataTableToList(DataTable dt)
        {
            List<ItemGroup> modelList = new List<ItemGroup>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    ItemGroup model = new ItemGroup();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["storeId"] != DBNull.Value)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["groupCode"] != DBNull.Value)
                    {
                        model.groupCode = dr["groupCode"].ToString();
                    }
                    if (dr["groupName"] != DBNull.Value)
                    {
                        model.groupName = dr["groupName"].ToString();
                    }
                    if (dr["code"] != DBNull.Value)
                    {
                        model.code = dr["code"].ToString();
                    }
                    if (dr["name"] != DBNull.Value)
                    {
                        model.name = dr["name"].ToString();
                    }
                    if (dr["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(dr["isDelete"].ToString());
                    }
                    if (dr["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = dr["lastUpdateTime"].ToString();
                    }
                    if (dr["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                    }
                    if (dr["SysUpdateTime"] != DBNull.Value)
                    {
                        model.SysUpdateTime = dr["SysUpdateTime"].ToString();
                    }
                    if (dr["sortNo"] != DBNull.Value)
                    {
                        model.sortNo = DataParse.GetInt(dr["sortNo"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
