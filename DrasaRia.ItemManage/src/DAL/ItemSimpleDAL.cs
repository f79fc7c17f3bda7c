/*
 * Reads items that are not deleted and have Status '0' from POS_ITEM, with a fixed column set, and
 * maps the rows to ItemSimpleMaster objects. GetList selects exactly the columns that
 * DataTableToList reads, so the first table of its DataSet can be passed straight to
 * DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据层：Item
    /// </summary>
    public class ItemSimpleDAL
    {

        /// <summary>
        /// 将查询的结果数据集转换成数据实体对象集合
        /// </summary>
        /// <param name="dt">查询结果数据集</param>
        /// <returns>数据实体对象集合</returns>
        public List<ItemSimpleMaster> DataTableToList(DataTable dt)
        {
            List<ItemSimpleMaster> modelList = new List<ItemSimpleMaster>();
            // A null table makes the loop condition false at once, so an empty list comes back
            // rather than an exception.
            for (int n = 0; dt != null && n < dt.Rows.Count; n++)
            {
                ItemSimpleMaster model = new ItemSimpleMaster();
                DataRow dr = dt.Rows[n];
                // Each column must exist in the table, because the DataRow indexer throws for an
                // unknown name. A DBNull value simply leaves that model field at its default.
                if (dr["id"] != DBNull.Value)
                {
                    model.id = dr["id"].ToString();
                }
                if (dr["itemcode"] != DBNull.Value)
                {
                    model.Itemcode = dr["itemcode"].ToString();
                }
                if (dr["itemname"] != DBNull.Value)
                {
                    model.Itemname = dr["itemname"].ToString();
                }
                if (dr["SelfNum"] != DBNull.Value)
                {
                    model.SelfNum = dr["SelfNum"].ToString();
                }
                if (dr["PYCode"] != DBNull.Value)
                {
                    // PYCode is upper-cased on read, so a stored "abc" becomes "ABC".
                    model.PYCode = dr["PYCode"].ToString().ToUpper();
                }
                if (dr["SpuCode"] != DBNull.Value)
                {
                    model.SpuCode = dr["SpuCode"].ToString();
                }
                if (dr["MeasureFlag"] != DBNull.Value)
                {
                    model.MeasureFlag = dr["MeasureFlag"].ToString();
                }
                modelList.Add(model);
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT id,itemcode,itemname,SelfNum,PYCode,SpuCode,MeasureFlag
                                        FROM POS_ITEM 
                                        WHERE isDelete=0 AND Status='0'   ");
            if (!string.IsNullOrEmpty(strWhere))
            {               
                // strWhere is appended verbatim after the fixed conditions, so it needs a leading
                // space and "AND", for example " AND itemcode=@code", with @code supplied in
                // parameter.
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
