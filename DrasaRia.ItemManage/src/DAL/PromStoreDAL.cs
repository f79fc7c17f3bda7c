/*
 * Builds SQLite commands for the POS_PromStore table and runs reads against it; each row ties a
 * promotion, by PromId and PromCode, to a store. Add, Update and Delete never touch the database.
 * Each returns a DBSQLCommand holding SQL text and a parameter array, and the caller must execute
 * it. GetRecordCount, GetListByPage and GetList run at once through the SQLHelper singleton and
 * always exclude rows with IsDelete=1, so rows soft-deleted by Delete disappear from every read.
 * DataTableToList turns the rows those reads return into PromStoreMaster objects.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Holds no state: every method builds its own SQL and parameters, so one instance can serve
    /// any number of calls.
    /// </summary>
    public class PromStoreDAL
    {
        #region Add
        /// <summary>
        /// Produces an insert of all ten columns. The column list, the placeholder list and the
        /// parameter array must stay in the same order, because values are assigned below by array
        /// index; adding a column means changing all three and the assignments.
        /// </summary>
        public DBSQLCommand Add(PromStoreMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_PromStore(");
            strSql.Append("Id,PromId,LastUpdateBy,PromCode,StoreId,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@PromId,@LastUpdateBy,@PromCode,@StoreId,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime");
            strSql.Append(") ");

            // Sizes set the declared lengths: the two time columns get 19 characters, the length
            // of text such as yyyy-MM-dd HH:mm:ss, and IsDelete and IsUpload are sent as integers.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",  DbType.String,50),
                    new SQLiteParameter("@PromId",  DbType.String,50),
                    new SQLiteParameter("@LastUpdateBy",  DbType.String,50),
                    new SQLiteParameter("@PromCode",  DbType.String,30),
                    new SQLiteParameter("@StoreId",  DbType.String,50),
                    new SQLiteParameter("@IsDelete",  DbType.Int32,8),
                    new SQLiteParameter("@IsUpload",  DbType.Int32,8),
                    new SQLiteParameter("@CreatedTime",  DbType.String,19),
                    new SQLiteParameter("@CreatedBy",  DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime",  DbType.String,19)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.PromId;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.PromCode;
            parameters[4].Value = model.StoreId;
            parameters[5].Value = model.IsDelete;
            parameters[6].Value = model.IsUpload;
            parameters[7].Value = model.CreatedTime;
            parameters[8].Value = model.CreatedBy;
            parameters[9].Value = model.LastUpdateTime;

            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
        #endregion

        #region Update
        /// <summary>
        /// Returns an update keyed on Id that changes only LastUpdateBy, StoreCode and
        /// LastUpdateTime; PromId, StoreId and both flags keep their stored values. An Id that
        /// matches no row updates nothing and raises no error here.
        /// </summary>
        public DBSQLCommand Update(PromStoreMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_PromStore set ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" StoreCode = @StoreCode , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime  ");
            strSql.Append(" where Id=@Id  ");

            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",  DbType.String,50),
                   
                    new SQLiteParameter("@LastUpdateBy",  DbType.String,50),
                    new SQLiteParameter("@StoreCode",  DbType.String,30),
                    new SQLiteParameter("@LastUpdateTime",  DbType.String,19)};

            // Index 0 is @Id even though Id comes last in the SQL. SQLite binds by name, so the
            // array order only has to agree with these index assignments.
            parameters[0].Value = model.Id;

            parameters[1].Value = model.LastUpdateBy;
            parameters[2].Value = model.StoreCode;
            parameters[3].Value = model.LastUpdateTime;

            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除
        /// </summary>
        public DBSQLCommand Delete(string PromCode)
        {
            // Soft-deletes by promotion code rather than by Id, so every store row sharing
            // PromCode gets IsDelete=1. The same statement also sets IsUpload=0.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_PromStore set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where PromCode=@PromCode");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PromCode",  DbType.String,50)
			};
            parameters[0].Value = PromCode;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
        #endregion

        #region GetRecordCount 获取记录总数
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_PromStore WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }
        #endregion

        #region GetListByPage 分页获取数据列表
        /// <summary>
        /// pageIndex is 1-based: pageSize 20 with pageIndex 3 gives 'limit 20 offset 40', which is
        /// rows 41 to 60 in newest-first createdTime order. Pass the same strWhere here as to
        /// GetRecordCount so the count matches the pages.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_PromStore WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }
        #endregion

        #region DataTableToList 将DataTable转换为List<model>
        /// <summary>
        /// 将DataTable转换为List<PromStoreMaster>
        /// </summary>
        /// <param name="dt">要转换的DataTable</param>
        /// <returns></returns>
        public List<PromStoreMaster> DataTableToList(DataTable dt)
        {
            // Returns an empty list, never null, when dt is null or has no rows. All ten columns
            // must exist in dt, or the DataRow indexer throws; a DBNull value leaves that property
            // at its default.
            List<PromStoreMaster> modelList = new List<PromStoreMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    PromStoreMaster model = new PromStoreMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["PromId"] != DBNull.Value)
                    {
                        model.PromId = dr["PromId"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["PromCode"] != DBNull.Value)
                    {
                        model.PromCode = dr["PromCode"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // IsDelete is wrapped in int?, while IsUpload below is assigned directly;
                        // both are parsed from the column's text by DataParse.GetInt.
                        model.IsDelete = new int?(DataParse.GetInt(dr["IsDelete"].ToString()));
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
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

                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        #region 获得数据列表
        /// <summary>
        /// Has the same strWhere contract as GetListByPage, but returns every matching live row in
        /// one table, with no ordering or paging.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_PromStore ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
    }
}
