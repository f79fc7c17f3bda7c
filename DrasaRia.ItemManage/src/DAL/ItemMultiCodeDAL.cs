/*
 * Builds parameterized SQLite commands for the POS_ItemMultiCode table, which holds extra codes
 * tied to a product, and maps query results back to ItemMultiCodeMaster entities. Add, Update,
 * Delete and DeleteS only fill a DBSQLCommand with SQL text and parameters, leaving execution to
 * the caller, so several commands can be run together. Within this class only GetList runs a
 * query, through SQLHelper. DataTableToList turns its table into entities. Deletes are soft: rows
 * stay in the table with IsDelete=1 and IsUpload=0, and GetList hides them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.Entity;

using DrasaRia.TData;
using DrasaRia.Common;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据层：ItemMultiCodeMaster
    /// </summary>
    public class ItemMultiCodeDAL
    {

        #region  方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemMultiCodeMaster model)
        {
            // Builds the insert command without running it; the caller executes it.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("insert into POS_ItemMultiCode(");
            // Parameters are bound by name, so the column order here need not match the array
            // below. The index-based value assignments further down must still follow the array's
            // own order.
            strBuilder.Append("Id,ItemId,LastUpdateBy,StoreId,DeleteTime,OtherCode,Define1,Define2,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime");
            strBuilder.Append(") values (");
            strBuilder.Append("@Id,@ItemId,@LastUpdateBy,@StoreId,@DeleteTime,@OtherCode,@Define1,@Define2,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime");
            strBuilder.Append(") ");

            // Each parameters[n].Value line below depends on this order; for example, index 5 is
            // @OtherCode. Inserting a new entry in the middle shifts every later index, so add new
            // columns at the end of the SQL lists, the array and the assignments together.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@DeleteTime", DbType.String,50),
					new SQLiteParameter("@OtherCode", DbType.String,30),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.ItemId;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.StoreId;
            // DeleteTime is stored as 0 on insert, not as a time string; IsDelete and IsUpload are
            // forced to 0.
            parameters[4].Value =0;
            parameters[5].Value = model.OtherCode;
            parameters[6].Value = model.Define1;
            parameters[7].Value = model.Define2;
            parameters[8].Value = 0;
            parameters[9].Value =0;
            // CreatedTime and LastUpdateTime are passed through as the model's strings. The String
            // type with size 19 shows that they are stored as text, not as SQLite date values.
            parameters[10].Value = model.CreatedTime;
            parameters[11].Value =model.CreatedBy;
            parameters[12].Value = model.LastUpdateTime;

            // The command is returned unexecuted. Calling Add twice with the same Id yields two
            // identical inserts, and what happens then depends on the table's constraints when
            // they run.
            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(ItemMultiCodeMaster model)
        {
            // Rewrites every column from the model, keyed by Id. Unset model fields overwrite the
            // stored values, including CreatedTime and CreatedBy.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("update POS_ItemMultiCode set ");
            // Setting Id to @Id is a no-op because the WHERE clause matches the same value, so
            // Update cannot change a row's key.
            strBuilder.Append(" Id = @Id , ");
            strBuilder.Append(" ItemId = @ItemId , ");
            strBuilder.Append(" LastUpdateBy = @LastUpdateBy , ");
            strBuilder.Append(" StoreId = @StoreId , ");
            strBuilder.Append(" DeleteTime = @DeleteTime , ");
            strBuilder.Append(" OtherCode = @OtherCode , ");
            strBuilder.Append(" Define1 = @Define1 , ");
            strBuilder.Append(" Define2 = @Define2 , ");
            strBuilder.Append(" IsDelete = @IsDelete , ");
            strBuilder.Append(" IsUpload = @IsUpload , ");
            strBuilder.Append(" CreatedTime = @CreatedTime , ");
            strBuilder.Append(" CreatedBy = @CreatedBy , ");
            strBuilder.Append(" LastUpdateTime = @LastUpdateTime  ");
            // An Id that matches no row makes the update affect nothing. It does not insert a new
            // row.
            strBuilder.Append(" where Id=@Id  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@DeleteTime", DbType.String,50),
					new SQLiteParameter("@OtherCode", DbType.String,30),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.ItemId;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.StoreId;
            // The model's Deletetime is written back unchanged. A model from DataTableToList
            // carries it only when the source table had a DeleteTime column; otherwise the stored
            // value becomes whatever the entity defaults to.
            parameters[4].Value = model.Deletetime;
            parameters[5].Value = model.OtherCode;
            parameters[6].Value = model.Define1;
            parameters[7].Value = model.Define2;
            // IsDelete and IsUpload come straight from the model, unlike Add and Delete. Update
            // can therefore restore a soft-deleted row, and it does not mark the row for upload
            // unless the model's IsUpload is already 0.
            parameters[8].Value = model.IsDelete;
            parameters[9].Value = model.IsUpload;
            parameters[10].Value = model.CreatedTime;
            parameters[11].Value = model.CreatedBy;
            parameters[12].Value = model.LastUpdateTime;

            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            // A soft delete of one extra barcode: it keeps the row, stamps the current time and
            // clears IsUpload so the change is uploaded.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            // Running this on a row that is already deleted rewrites DeleteTime and sets IsUpload
            // to 0 again.
            strBuilder.Append(" update  POS_ItemMultiCode set IsDelete=1,IsUpload=0,DeleteTime = @DeleteTime");
            strBuilder.Append(" where Id=@Id ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@DeleteTime", DbType.String,20)};
            parameters[0].Value = Id;
            // The delete time is taken when the command is built, not when it runs, so a command
            // executed later still carries the earlier time.
            parameters[1].Value = Utils.CurrentDateTimeToString;

            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The LEFT JOIN acts as an inner join, because the IT filters drop codes whose product
            // is missing, deleted, or not in status 0.
            strSql.Append(" SELECT * FROM ( SELECT IC.* FROM POS_ItemMultiCode IC LEFT JOIN POS_Item IT ON IC.ItemId=IT.Id ");
            // The outer query sees only IC.*, so the result has exactly the POS_ItemMultiCode
            // columns and no product fields. This is why DataTableToList reads nothing from
            // POS_Item.
            strSql.Append("WHERE IC.IsDelete=0 AND IT.IsDelete=0 AND IT.Status=0) AS d WHERE 1=1 ");
            // strWhere is appended raw after "1=1"; filters must start with " and " and refer to
            // columns of the inner select through its alias d.
            if (!string.IsNullOrEmpty(strWhere))
            {               
                strSql.Append(strWhere);
            }
            // The parameter array is passed unchanged and must hold every name used in strWhere.
            // For example, strWhere " and d.ItemId=@ItemId" with one @ItemId parameter gives "...
            // AS d WHERE 1=1  and d.ItemId=@ItemId".
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 将查询的结果数据集转换成数据实体对象集合
        /// </summary>
        /// <param name="dt">查询结果数据集</param>
        /// <returns>数据实体对象集合</returns>
        public List<ItemMultiCodeMaster> DataTableToList(DataTable dt)
        {
            // The result is never null. A null table or a table with no rows gives an empty list.
            List<ItemMultiCodeMaster> modelList = new List<ItemMultiCodeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Entities are produced one per row, in the table's row order.
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    ItemMultiCodeMaster model = new ItemMultiCodeMaster();
                    // A DBNull value leaves the entity property at its default, so null columns
                    // and absent values look the same to callers.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["ItemId"] != DBNull.Value)
                    {
                        model.ItemId = dr["ItemId"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // DataParse.GetInt is used here, not int.Parse as in the image mapper.
                        model.IsDelete = DrasaRia.TData.DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        // GetInt takes the value's text form, so a stored "1" and a numeric 1 both
                        // map to the same result.
                        model.IsUpload = DrasaRia.TData.DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    // OtherCode is read only when the column exists. Id, StoreId and the columns
                    // above are read without that check and throw if absent.
                    if (dt.Columns.Contains("OtherCode") && dr["OtherCode"] !=DBNull.Value)
                    {
                        model.OtherCode = dr["OtherCode"].ToString();
                    }
                    if (dt.Columns.Contains("Define1") && dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dt.Columns.Contains("Define2") && dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dt.Columns.Contains("DeleteTime") && dr["DeleteTime"] != DBNull.Value)
                    {
                        model.Deletetime = dr["DeleteTime"].ToString();
                    }
                    // Every row is added, even when all of its checked columns were DBNull.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 按商品删除条形码
        /// </summary>
        public DBSQLCommand DeleteS(string ItemId)
        {
            // Same as Delete but covers every extra barcode of one product, for example when the
            // product itself is removed.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(" update  POS_ItemMultiCode set IsDelete=1,IsUpload=0,DeleteTime = @DeleteTime");
            // The filter matches on ItemId, not Id, so one command soft-deletes any number of
            // rows, from none to all codes of the product. Rows that are already deleted are
            // stamped again.
            strBuilder.Append(" where ItemId=@ItemId ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemId", DbType.String,50),
                    new SQLiteParameter("@DeleteTime", DbType.String,20)};
            parameters[0].Value = ItemId;
            // All matched rows receive the same DeleteTime, fixed when the command is built.
            parameters[1].Value = Utils.CurrentDateTimeToString;

            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            // As with Delete, the returned command only takes effect once the caller executes it.
            // Until then, GetList still returns the product's codes.
            return m_SQLResult;
        }
        #endregion  方法

    }
}
