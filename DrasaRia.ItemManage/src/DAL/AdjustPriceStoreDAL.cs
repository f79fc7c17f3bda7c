/*
 * Builds and runs SQL against the SQLite table POS_AdjustPriceStore, whose rows tie an AdjPId to a
 * StoreId and an ApplyStoreId. Add, Update and Delete do not touch the database: each returns a
 * DBSQLCommand holding the SQL text and its parameters, and the caller executes it. The read
 * methods run at once through the SQLHelper singleton. Each of them skips soft-deleted rows
 * (IsDelete=0) and appends a caller-supplied WHERE fragment, together with that fragment's
 * parameters. DataTableToList turns the tables those queries return into AdjustPriceStoreMaster
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Data;

namespace DrasaRia.ItemManage.DAL
{
    public class AdjustPriceStoreDAL
    {
        #region 价格调整门店
        /// <summary>
        /// 插入单条记录
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Add(AdjustPriceStoreMaster model)
        {
            // Uses REPLACE rather than a plain INSERT. When the new row clashes with an existing
            // row on a unique key, SQLite removes the old row and inserts this one, so the command
            // does not fail on a duplicate.
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("REPLACE into POS_AdjustPriceStore(");
            strSql.Append("Id,AdjPId,StoreId,ApplyStoreId,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@AdjPId,@StoreId,@ApplyStoreId,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy");
            strSql.Append(") ");
            // Values are set by array index below, so the order of this array must stay in step
            // with the column list and the assignments that follow.
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@AdjPId", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ApplyStoreId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,1),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            param[0].Value = model.Id;
            param[1].Value = model.AdjPId;
            param[2].Value = model.StoreId;
            param[3].Value = model.ApplyStoreId;
            // IsDelete and IsUpload ignore the model and are always written as 0, so every added
            // row starts out active with its upload flag cleared.
            param[4].Value = 0;
            param[5].Value = 0;
            param[6].Value = model.CreatedTime;
            param[7].Value = model.CreatedBy;
            param[8].Value = model.LastUpdateTime;
            param[9].Value = model.LastUpdateBy;

            cmd.Sql = strSql.ToString();
            cmd.Parameters = param;

            return cmd;
        }
        /// <summary>
        /// 更新单个记录
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Update(AdjustPriceStoreMaster model)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Rewrites every column of the row whose Id matches, Id included. It also writes
            // ShardingDB and SysUpdateTime, which Add leaves out. If no row has that Id, the
            // command changes nothing.
            strSql.Append("update POS_AdjustPriceStore set ");

            strSql.Append(" Id = @Id , ");
            strSql.Append(" AdjPId = @AdjPId , ");
            strSql.Append(" ShardingDB = @ShardingDB , ");
            strSql.Append(" SysUpdateTime = @SysUpdateTime , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" ApplyStoreId = @ApplyStoreId , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@AdjPId", DbType.String,50),
					new SQLiteParameter("@ShardingDB", DbType.Int32,4),
					new SQLiteParameter("@SysUpdateTime", DbType.String,19),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ApplyStoreId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            param[0].Value = model.Id;
            param[1].Value = model.AdjPId;
            param[2].Value = model.ShardingDB;
            param[3].Value = model.SysUpdateTime;
            param[4].Value = model.StoreId;
            param[5].Value = model.ApplyStoreId;
            // As in Add, both flags are forced to 0. Updating a soft-deleted row therefore makes
            // it active again, and any update clears IsUpload.
            param[6].Value = 0;
            param[7].Value = 0;
            param[8].Value = model.CreatedTime;
            param[9].Value = model.CreatedBy;
            param[10].Value = model.LastUpdateTime;
            param[11].Value = model.LastUpdateBy;

            cmd.Sql = strSql.ToString();
            cmd.Parameters = param;
            return cmd;
        }

        /// <summary>
        /// 删除单个记录
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays in the table but every read method here filters it out
            // through IsDelete=0. IsUpload is reset to 0 at the same time.
            strSql.Append(" update  POS_AdjustPriceStore set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id",DbType.String,50)};
            param[0].Value = Id;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = param;
            return cmd;
        }

        /// <summary>
        /// 根据条件获取总记录数
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended directly after "IsDelete=0", so it has to start with a
            // connector such as " and StoreId=@StoreId". Any placeholders in it must be supplied
            // in parameter.
            strSql.Append("select count(1) FROM  POS_AdjustPriceStore WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as a count of 0; any other value is converted with
            // Convert.ToInt32.
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_AdjustPriceStore WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based, and SQLite computes the offset. For example, pageSize 20 and
            // pageIndex 3 give "limit 20 offset (3-1)*20", which skips 40 rows and returns rows
            // 41–60, newest CreatedTime first.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        #endregion  ExtensionMethod

        /// <summary>
        /// Datatable转换实体对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<AdjustPriceStoreMaster> DataTableToList(DataTable dt)
        {
            List<AdjustPriceStoreMaster> modelList = new List<AdjustPriceStoreMaster>();
            // A null table is treated like an empty one: the method returns an empty list, not
            // null.
            int rowsCount = dt == null ? 0 : dt.Rows.Count;
            if (dt != null && rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    DataRow dr = dt.Rows[n];
                    AdjustPriceStoreMaster model = new AdjustPriceStoreMaster();
                    // Each column is copied only when it is not DBNull, so a NULL column leaves
                    // that property at its default value. Each column read here must exist in dt,
                    // or the indexer throws.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["AdjPId"] != DBNull.Value)
                    {
                        model.AdjPId = dr["AdjPId"].ToString();
                    }
                    if (dr["ShardingDB"] != DBNull.Value)
                    {
                        // Only ShardingDB and SysUpdateTime go through DataParse conversion. The
                        // other columns, IsDelete and IsUpload included, are stored as their text
                        // form.
                        model.ShardingDB = DataParse.GetInt(dr["ShardingDB"].ToString());
                    }
                    if (dr["SysUpdateTime"] != DBNull.Value)
                    {
                        model.SysUpdateTime = DataParse.GetDateTime(dr["SysUpdateTime"].ToString());
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["ApplyStoreId"] != DBNull.Value)
                    {
                        model.ApplyStoreId = dr["ApplyStoreId"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = dr["IsDelete"].ToString();
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = dr["IsUpload"].ToString();
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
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
            // Returns every non-deleted row with all columns. The same leading-" and" rule for
            // strWhere applies as in GetRecordCount.
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_AdjustPriceStore ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
