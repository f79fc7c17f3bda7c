/*
 * Loads every row of POS_ItemDB and converts a result table into numbered ItemDBMaster objects.
 * The price, unit and image-data columns are optional in the table, while the code, name,
 * image-name and PYCode columns must be present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据处理
    /// </summary>
    public class ItemdbDAL
    {
        #region 数据处理
        /// <summary>
        /// 获取商品库列表
        /// </summary>
        public DataSet GetItemDBList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * from POS_ItemDB");
            // There is no filter or ordering, so the whole table comes back in whatever order
            // SQLite returns it.
            DataSet reader = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString());
            return reader;
        }
        
        /// <summary>
        /// A null or empty table gives an empty list.
        /// </summary>
        public List<ItemDBMaster> DataTableToList(DataTable dt)
        {
            List<ItemDBMaster> modelList = new List<ItemDBMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    ItemDBMaster model = new ItemDBMaster();
                    // LineNo is the 1-based position in the table, so the third row gets 3.
                    model.LineNo = (n + 1);
                    // Optional columns are guarded with Columns.Contains, so tables without price
                    // or unit columns still convert.
                    if (dt.Columns.Contains("PurchasePrice") && dr["PurchasePrice"] != DBNull.Value)
                    {
                        model.PurchasePrice = DrasaRia.TData.DataParse.GetDecimal(dr["PurchasePrice"].ToString());
                    }
                    if (dt.Columns.Contains("RetailPrice") && dr["RetailPrice"] != DBNull.Value)
                    {
                        model.RetailPrice = DrasaRia.TData.DataParse.GetDecimal(dr["RetailPrice"].ToString());
                    }
                    // ItemCode, ItemName, ImageName and PYCode have no Contains guard, so a table
                    // lacking any of them throws from the DataRow indexer.
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        model.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        model.ItemName = dr["ItemName"].ToString();
                    }
                    if (dr["ImageName"] != DBNull.Value)
                    {
                        model.ImageName = dr["ImageName"].ToString();
                    }
                    if (dr["PYCode"] != DBNull.Value)
                    {
                        model.PYCode = dr["PYCode"].ToString();
                    }
                    if (dt.Columns.Contains("UnitId") && dr["UnitId"] != DBNull.Value)
                    {
                        model.UnitId = dr["UnitId"].ToString();
                    }
                    if (dt.Columns.Contains("UnitName") && dr["UnitName"] != DBNull.Value)
                    {
                        model.UnitName = dr["UnitName"].ToString();
                    }
                    if (dt.Columns.Contains("ItemImageValue") && dr["ItemImageValue"] != DBNull.Value)
                    {
                        // The direct cast needs the column to hold a blob; any other stored type
                        // throws InvalidCastException.
                        model.ItemImageValue = (byte[])dr["ItemImageValue"];
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion
    }
}
