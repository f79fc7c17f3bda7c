/*
 * Builds SQL and runs queries for POS_ItemCommeal rows, each linking a parent item (PItemId) to a
 * component item (ItemId) with a quantity. The write methods (Add, Update, Delete, DeletePage,
 * DeletePag) do not touch the database. They return a DBSQLCommand holding SQL text and
 * parameters, and the caller executes it. The read methods call the SQLHelper instance directly
 * and return a count or a DataSet, and DataTableToList turns a result table into ItemCommealMaster
 * objects. Deletes are soft: rows get IsDelete=1, and the reads here filter on IsDelete=0. Every
 * write also sets IsUpload=0 on the rows it touches.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public class ItemCommealDAL
    {
        #region 新增商品
        /// <summary>
        ///  新增商品
        /// </summary>
        /// <param name="model"></param>
        public DBSQLCommand Add(ItemCommealMaster model)
        {
            // Only the statement and its parameters are prepared here; nothing reaches the
            // database until the caller runs the returned command.
            DBSQLCommand dbC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // With REPLACE, an insert that would break a primary-key or unique constraint makes
            // SQLite delete the conflicting row first. Columns missing from this list, such as
            // LastUpdateTime and LastUpdateBy, are then not carried over from the old row.
            strSql.Append("REPLACE into POS_ItemCommeal(");
            strSql.Append("Id,StoreId,PItemId,ItemId,ItemCode,ItemQty,IsDelete,IsUpload,CreatedTime,CreatedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PItemId,@ItemId,@ItemCode,@ItemQty,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy");
            strSql.Append(") ");

            // The array positions are relied on by the index-based assignments below, so adding or
            // reordering a parameter means shifting every index that follows it.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PItemId", DbType.String,50),
                    new SQLiteParameter("@ItemId", DbType.String,50),
                    new SQLiteParameter("@ItemCode", DbType.String,30),
                    new SQLiteParameter("@ItemQty", DbType.Decimal,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.PItemId;
            parameters[3].Value = model.ItemId;
            parameters[4].Value = model.ItemCode;
            parameters[5].Value = model.ItemQty;
            // IsDelete and IsUpload are fixed at 0 whatever the model holds, so a newly written
            // row is always live and marked as not yet uploaded.
            parameters[6].Value = 0;
            parameters[7].Value = 0;
            // CreatedTime is stored as text, and GetListByPage sorts on it as text. The strings
            // therefore sort in time order only if every row uses the same fixed-width format.
            parameters[8].Value = model.CreatedTime;
            parameters[9].Value = model.CreatedBy;
            dbC.Sql = strSql.ToString();
            dbC.Parameters = parameters;
            return dbC;
        }
        #endregion
        #region
        /// <summary>
        /// 更新商品
        /// </summary>
        /// <param name="model"></param>
        public DBSQLCommand Update(ItemCommealMaster model)
        {
            DBSQLCommand dbC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Only the listed columns change. StoreId, CreatedTime, CreatedBy and IsDelete keep
            // their stored values, so updating a soft-deleted row does not bring it back.
            strSql.Append("update POS_ItemCommeal set ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime, ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            // IsUpload is reset as a literal rather than a parameter, so any edit marks the row as
            // not yet uploaded again.
            strSql.Append(" IsUpload = 0,");
            strSql.Append(" ItemQty = @ItemQty, ");
            strSql.Append(" PItemId = @PItemId");

            // If no row has this Id, the statement changes nothing and raises no error.
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),                    
                    new SQLiteParameter("@ItemId", DbType.String,50),
                    new SQLiteParameter("@ItemCode", DbType.String,30),
                    new SQLiteParameter("@ItemQty", DbType.Decimal,8),
                    new SQLiteParameter("@PItemId", DbType.String,50)
            };
            // The parameters bind by name, so their order in the array need not follow the SQL.
            // The indices used here must still follow the array.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.ItemId;
            parameters[4].Value = model.ItemCode;
            parameters[5].Value = model.ItemQty;
            parameters[6].Value = model.PItemId;
            dbC.Sql = strSql.ToString();
            dbC.Parameters = parameters;
            return dbC;
        }
        #endregion

        #region
        /// <summary>
        /// 删除商品明细
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            DBSQLCommand dbC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The row is kept and only flagged, so the count and list queries in this class stop
            // returning it. Resetting IsUpload marks the deletion itself as a change.
            strSql.Append(" update   POS_ItemCommeal set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;
            dbC.Sql = strSql.ToString();
            dbC.Parameters = parameters;
            return dbC;
        }
        #endregion
        #region
        /// <summary>
        /// 得到记录总条数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            //构建查询语句
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended straight after "IsDelete=0 ". It must therefore start with a
            // connector such as " AND ", and its placeholders must match names in the parameter
            // array.
            strSql.Append("select count(1) FROM  POS_ItemCommeal WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // A null result is mapped to 0, so callers get a plain number.
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                // SQLite returns count(1) as a 64-bit integer, and Convert.ToInt32 narrows it for
                // the caller.
                return Convert.ToInt32(rowCount);
            }
        }
        #endregion

        #region

        /// <summary>
        /// 得到分页数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            //分页计算方式
            StringBuilder sbSql = new StringBuilder();
            // The same IsDelete=0 filter and strWhere rules as GetRecordCount apply, so the two
            // can share one condition to give a total and its pages.
            sbSql.Append("SELECT * FROM POS_ItemCommeal WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sbSql.Append(strWhere);
            }
            // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 give "limit 20 offset
            // 40", which is rows 41 to 60, and pageIndex 1 gives offset 0. strWhere comes before
            // this clause, so it must not contain its own ORDER BY or LIMIT.
            sbSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql.ToString(), parameter);
        }
        #endregion
        #region

        /// <summary>
        /// 将DataTable转化成List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ItemCommealMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table yields an empty list, never null.
            List<ItemCommealMaster> modelList = new List<ItemCommealMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dataRow = dt.Rows[n];
                    ItemCommealMaster commealMaster = new ItemCommealMaster();

                    // Each column is checked for both presence and DBNull. The same mapper
                    // therefore serves the plain table query and the joined query in GetList,
                    // which adds ItemName, prices and the lookup names. Absent or NULL columns
                    // leave the property at its default.
                    if (dt.Columns.Contains("Id") && dataRow["Id"] != DBNull.Value)
                    {
                        commealMaster.Id = dataRow["Id"].ToString();
                    }
                    if (dt.Columns.Contains("StoreId") && dataRow["StoreId"] != DBNull.Value)
                    {
                        commealMaster.StoreId = dataRow["StoreId"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateTime") && dataRow["LastUpdateTime"] != DBNull.Value)
                    {
                        commealMaster.LastUpdateTime = dataRow["LastUpdateTime"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateBy") && dataRow["LastUpdateBy"] != DBNull.Value)
                    {
                        commealMaster.LastUpdateBy = dataRow["LastUpdateBy"].ToString();
                    }
                    if (dt.Columns.Contains("PItemId") && dataRow["PItemId"] != DBNull.Value)
                    {
                        commealMaster.PItemId = dataRow["PItemId"].ToString();
                    }
                    if (dt.Columns.Contains("ItemId") && dataRow["ItemId"] != DBNull.Value)
                    {
                        commealMaster.ItemId = dataRow["ItemId"].ToString();
                    }
                    if (dt.Columns.Contains("ItemCode") && dataRow["ItemCode"] != DBNull.Value)
                    {
                        commealMaster.ItemCode = dataRow["ItemCode"].ToString();
                    }
                    if (dt.Columns.Contains("ItemName") && dataRow["ItemName"] != DBNull.Value)
                    {
                        commealMaster.ItemName = dataRow["ItemName"].ToString();
                    }
                    if (dt.Columns.Contains("IsStock") && dataRow["IsStock"] != DBNull.Value)
                    {
                        commealMaster.IsStock = DataParse.GetInt(dataRow["IsStock"].ToString());
                    }

                    if (dt.Columns.Contains("ItemQty") && dataRow["ItemQty"] != DBNull.Value)
                    {
                        // ItemQty is parsed from its string form through DataParse rather than
                        // cast from the stored value.
                        commealMaster.ItemQty = DataParse.GetDecimal(dataRow["ItemQty"].ToString(), 3);

                        // OlditemQty is set here to the quantity as loaded, so it holds the loaded
                        // value even if ItemQty is changed on the object later. When ItemQty is
                        // NULL, both stay at their defaults.
                        commealMaster.OlditemQty = commealMaster.ItemQty;
                    }
                    if (dt.Columns.Contains("IsDelete") && dataRow["IsDelete"] != DBNull.Value)
                    {
                        commealMaster.IsDelete = DataParse.GetInt(dataRow["IsDelete"].ToString());
                    }
                    if (dt.Columns.Contains("IsUpload") && dataRow["IsUpload"] != DBNull.Value)
                    {
                        commealMaster.IsUpload = DataParse.GetInt(dataRow["IsUpload"].ToString());
                    }
                    if (dt.Columns.Contains("CreatedTime") && dataRow["CreatedTime"] != DBNull.Value)
                    {
                        commealMaster.CreatedTime = dataRow["CreatedTime"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedBy") && dataRow["CreatedBy"] != DBNull.Value)
                    {
                        commealMaster.CreatedBy = dataRow["CreatedBy"].ToString();
                    }
                    if (dt.Columns.Contains("RetailPrice") && dataRow["RetailPrice"] != DBNull.Value)
                    {
                        commealMaster.RetailPrice = DataParse.GetDecimal(dataRow["RetailPrice"].ToString());
                    }
                    if (dt.Columns.Contains("PurchasePrice") && dataRow["PurchasePrice"] != DBNull.Value)
                    {
                        commealMaster.PurchasePrice = DataParse.GetDecimal(dataRow["PurchasePrice"].ToString());
                    }
                    if (dt.Columns.Contains("ItemType") && dataRow["ItemType"] != DBNull.Value)
                    {
                        commealMaster.ItemType = dataRow["ItemType"].ToString();
                    }
                    if (dt.Columns.Contains("UnitName") && dataRow["UnitName"] != DBNull.Value)
                    {
                        commealMaster.UnitName = dataRow["UnitName"].ToString();
                    }
                    if (dt.Columns.Contains("CateName") && dataRow["CateName"] != DBNull.Value)
                    {
                        commealMaster.CateName = dataRow["CateName"].ToString();
                    }
                    if (dt.Columns.Contains("BrandName") && dataRow["BrandName"] != DBNull.Value)
                    {
                        commealMaster.BrandName = dataRow["BrandName"].ToString();
                    }
                    if (dt.Columns.Contains("VendorName") && dataRow["VendorName"] != DBNull.Value)
                    {
                        commealMaster.VendorName = dataRow["VendorName"].ToString();
                    }
                    if (dt.Columns.Contains("SelfNum") && dataRow["SelfNum"] != DBNull.Value)
                    {
                        commealMaster.SelfNum = dataRow["SelfNum"].ToString();
                    }
                    modelList.Add(commealMaster);
                }
            }
            return modelList;
        }
        #endregion

        #region
        /// <summary>
        /// 获取List集合 --组合商品编辑页面使用
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // A is the detail row, B is the parent item and C is the component item. The unit,
            // category, brand and vendor names come from C.
            strSql.Append(" SELECT * FROM ( SELECT A.*,C.ItemName,C.ItemType,C.IsStock,C.RetailPrice,C.PurchasePrice,u.UnitName,C.IsMultiPackage,D.CateName,E.BrandName,V.VendorName,C.SelfNum ");
            // The INNER JOIN on B drops detail rows whose PItemId has no matching POS_Item row.
            strSql.Append(" FROM POS_ItemCommeal A INNER JOIN  POS_Item B ON A.PItemId=B.ID  ");
            // C is a LEFT JOIN, but the outer filter C.IsDelete=0 is false when C is NULL. Detail
            // rows whose component item is missing or soft-deleted are therefore excluded too.
            strSql.Append(" LEFT JOIN POS_Item C  ON  A.ItemId=C.Id LEFT JOIN POS_Unit u ON C.Unitid=u.Id ");
            strSql.Append(" LEFT JOIN POS_Category D  ON  C.CategoryId=D.Id  ");
            strSql.Append(" LEFT JOIN POS_Brand E  ON  C.BrandId=E.Id  ");
            strSql.Append(" LEFT JOIN POS_Vendor V  ON  C.VendorId=V.Id  ");
            // The join is wrapped in a subquery aliased d with "WHERE 1=1". strWhere can then
            // begin with " AND " and refer to joined columns such as ItemName or CateName by their
            // plain names.
            strSql.Append(" WHERE A.IsDelete=0  AND C.IsDelete=0 ) AS d WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
        #region
        /// <summary>
        /// 彻底删除组合商品
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand DeletePage(string Id)
        {
            DBSQLCommand dbC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // This matches on PItemId, so it soft-deletes every component row of one parent item
            // in a single statement.
            strSql.Append(" update   POS_ItemCommeal  set IsDelete=1,IsUpload=0");
            strSql.Append(" where PItemId=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;
            dbC.Sql = strSql.ToString();
            dbC.Parameters = parameters;
            return dbC;
        }
        #endregion
        #region
        /// <summary>
        /// 组合商品及商品中间表
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand DeletePag(string Id)
        {
            DBSQLCommand dbC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // This matches on ItemId, so it soft-deletes every row where the given item is used as
            // a component, across all parents.
            strSql.Append(" update POS_ItemCommeal set IsDelete=1,IsUpload=0");
            strSql.Append(" where ItemId=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;
            dbC.Sql = strSql.ToString();
            dbC.Parameters = parameters;
            return dbC;
        }
        #endregion

        #region
        /// <summary>
        /// 获取组合商品及其明细
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetListItem(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The query starts from POS_Item rows with IsMultiPackage=1 and LEFT JOINs live detail
            // rows where that item is the component. An item that is not a component anywhere
            // still appears once, with NULL ItemId, ItemQty and PItemId. An item used under
            // several parents appears once per parent. ItemCode and PurchasePrice come from
            // POS_Item, not from the detail table.
            strSql.Append("SELECT * FROM (SELECT It.Id,A.ItemId,A.ItemQty,It.ItemCode,A.PItemId,It.PurchasePrice  FROM POS_Item It LEFT JOIN (SELECT ItemId,ItemQty,PItemId FROM POS_ItemCommeal WHERE IsDelete = 0)A ON It.Id=A.ItemId WHERE It.IsMultiPackage=1) Where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere filters the outer result, so it can only use the six selected columns
                // and must begin with a connector such as " AND ".
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
    }
}
