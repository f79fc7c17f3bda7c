/*
 * Builds insert, update and soft-delete commands for pos_itemimage as DBSQLCommand objects that
 * the caller executes. It also maps result rows to ItemimageMaster, lists image rows not marked
 * deleted, and counts rows that match a caller filter. Update and Delete select rows by ItemID,
 * not by image Id, so they touch every image row belonging to that item. Delete only sets IsDelete
 * to 1, which hides rows from GetList, and a later Update sets IsDelete back to 0.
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
    /// 数据层：ItemimageMaster
    /// </summary>
    public class ItemimageDAL
    {

        #region  方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemimageMaster model)
        {
            // The caller runs the returned command. LastUpdateTime and LastUpdateBy are not part
            // of the insert.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("insert into pos_itemimage(");
            strBuilder.Append("Id,CreatedBy,StoreId,ItemId,ImageName,ImageSortNo,IsDelete,IsUpload,CreatedTime");
            strBuilder.Append(") values (");
            strBuilder.Append("@Id,@CreatedBy,@StoreId,@ItemId,@ImageName,@ImageSortNo,@IsDelete,@IsUpload,@CreatedTime");
            strBuilder.Append(") ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ImageName", DbType.String,100),
					new SQLiteParameter("@ImageSortNo", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.CreatedBy;
            parameters[2].Value = model.StoreId;
            parameters[3].Value = model.ItemId;
            parameters[4].Value = model.ImageName;
            parameters[5].Value = model.ImageSortNo;
            // IsDelete and IsUpload are always inserted as 0, whatever the model holds.
            parameters[6].Value = 0;
            parameters[7].Value = 0;
            parameters[8].Value = model.CreatedTime;

            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }
        /// <summary>
        /// 商品图片更新
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(ItemimageMaster model)
        {
            // Every pos_itemimage row for the item is overwritten with the model's store, image
            // name and update stamp. IsDelete is set to 0, so a soft-deleted row is revived, and
            // IsUpload and IsImageServer are reset to 0. CreatedBy, CreatedTime and ImageSortNo
            // are left as they are.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("update pos_itemimage set ");
            strBuilder.Append(" LastUpdateTime = @LastUpdateTime , ");
            strBuilder.Append(" LastUpdateBy = @LastUpdateBy , ");
            strBuilder.Append(" StoreId = @StoreId , ");
            strBuilder.Append(" IsUpload = @IsUpload,");
            strBuilder.Append(" ImageName = @ImageName,");
            strBuilder.Append(" IsDelete=0,");
            strBuilder.Append(" IsImageServer=@IsImageServer");
            strBuilder.Append(" where ItemID=@ItemID  ");

            // The array order differs from the order in the SQL text; SQLite binds the values by
            // parameter name.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemID", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@ImageName",DbType.String,50),
                    new SQLiteParameter("@IsImageServer",DbType.Int32,1)};
            parameters[0].Value = model.ItemId;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.StoreId;
            // The model's own IsUpload value is ignored, and the same goes for IsImageServer two
            // lines below.
            parameters[4].Value = 0;
            parameters[5].Value = model.ImageName;
            parameters[6].Value = 0;
            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }
        /// <summary>
        /// 删除商品图片
        /// </summary>
        public DBSQLCommand Delete(string ItemID)
        {
            // Rows are kept but flagged IsDelete=1 with IsUpload=0, so GetList stops returning
            // them while GetItemImag still counts them unless its filter checks IsDelete.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("Update pos_itemimage set IsDelete=1,IsUpload=0  ");
            strBuilder.Append(" where ItemID=@ItemID ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemID", DbType.String,50)};
            parameters[0].Value = ItemID;

            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }

        /// <summary>
        /// 将查询的结果数据集转换成数据实体对象集合
        /// </summary>
        /// <param name="dt">查询结果数据集</param>
        /// <returns>数据实体对象集合</returns>
        public List<ItemimageMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list. StoreId and IsImageServer are not read
            // into the model.
            List<ItemimageMaster> modelList = new List<ItemimageMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    ItemimageMaster model = new ItemimageMaster();
                    // Every column read here must exist in the table, because the DataRow indexer
                    // throws for an unknown name.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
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
                    if (dr["ImageName"] != DBNull.Value)
                    {
                        model.ImageName = dr["ImageName"].ToString();
                    }
                    if (dr["ImageSortNo"] != DBNull.Value)
                    {
                        // The integer columns go through ToString and int.Parse, so a stored 2
                        // becomes "2" and then 2. Text that is not an integer throws
                        // FormatException.
                        model.ImageSortNo = int.Parse(dr["ImageSortNo"].ToString());
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = int.Parse(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = int.Parse(dr["IsUpload"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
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
            strSql.Append("select * ");
            strSql.Append(" FROM pos_itemimage WHERE IsDelete=0");
            // strWhere must not be null, since Trim is called on it; pass "" when there is no
            // filter. A non-empty filter is appended verbatim and needs a leading space and "AND",
            // for example " AND ItemId=@ItemId".
            if (strWhere.Trim() != "")
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 根据行数查询对应商品图片
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetItemImag(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // There is no IsDelete condition here, so soft-deleted rows are counted unless
            // strWhere adds one. "1=1" lets the fragment start with " AND".
            strSql.Append("SELECT count(1) FROM pos_itemimage WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0. Otherwise Convert.ToInt32 turns the boxed numeric
            // count into an int.
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(recordCount);
            }

        }
        #endregion  方法
    }
}
