/*
 * Reads and writes shift-handover header rows in the SQLite table POS_HandoverH, mapping them to
 * and from HandoverHMaster objects. Add inserts a full row and Update overwrites every column of
 * the row matched by Id. Delete keeps the row and only sets IsUpload to 0. GetRecordCount,
 * GetListByPage and GetList each append a caller-built WHERE fragment to a fixed query, and
 * DataTableToList turns the returned table into entities. Every statement runs through
 * SQLHelper.GetInstance().GetSQLHelper(), and no state is held between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{   /// <summary>
   /// 数据访问类:HandoverHDAL
   /// </summary>
    public class HandoverHDAL
    {
        #region 1  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(HandoverHMaster model)
        {
            // Builds one INSERT naming all 15 columns, with a named placeholder for each, in the
            // same order as the parameter array below.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_HandoverH(");
            strSql.Append("Id,StoreId,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,StoreCode,POSId,StaffId,StaffCode,StaffName,StartTime,EndTime,PostingTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@StoreCode,@POSId,@StaffId,@StaffCode,@StaffName,@StartTime,@EndTime,@PostingTime");
            strSql.Append(") ");
            // Values are assigned by array index further down, so the order of this array and the
            // index assignments must be changed together. CreatedTime and LastUpdateTime are sent
            // as strings, while StartTime, EndTime and PostingTime are sent as DateTime values.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@IsUpload", System.Data.DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", System.Data.DbType.String,19),
					new SQLiteParameter("@CreatedBy", System.Data.DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", System.Data.DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", System.Data.DbType.String,50),					
					new SQLiteParameter("@StoreCode", System.Data.DbType.String,30),
					new SQLiteParameter("@POSId", System.Data.DbType.String,2),
					new SQLiteParameter("@StaffId", System.Data.DbType.String,50),
					new SQLiteParameter("@StaffCode", System.Data.DbType.String,30),
					new SQLiteParameter("@StaffName", System.Data.DbType.String,30),
					new SQLiteParameter("@StartTime", System.Data.DbType.DateTime),
					new SQLiteParameter("@EndTime", System.Data.DbType.DateTime),
					new SQLiteParameter("@PostingTime", System.Data.DbType.DateTime)};
            // Each index here matches the position of its parameter in the array above. A mismatch
            // would write a value into the wrong column without any error.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.IsUpload;
            parameters[3].Value = model.CreatedTime;
            parameters[4].Value = model.CreatedBy;
            parameters[5].Value = model.LastUpdateTime;
            parameters[6].Value = model.LastUpdateBy;           
            parameters[7].Value = model.StoreCode;
            parameters[8].Value = model.POSId;
            parameters[9].Value = model.StaffId;
            parameters[10].Value = model.StaffCode;
            parameters[11].Value = model.StaffName;
            parameters[12].Value = model.StartTime;
            parameters[13].Value = model.EndTime;
            parameters[14].Value = model.PostingTime;
            // Returns true when the insert touches at least one row. Exceptions raised by the
            // helper, such as a duplicate key, are not caught here and reach the caller.
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(HandoverHMaster model)
        {
            // Update rewrites every column, including Id, from the model. Fields the caller left
            // unset are therefore stored as their current model values, not kept from the existing
            // row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_HandoverH set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" StoreCode = @StoreCode , ");
            strSql.Append(" POSId = @POSId , ");
            strSql.Append(" StaffId = @StaffId , ");
            strSql.Append(" StaffCode = @StaffCode , ");
            strSql.Append(" StaffName = @StaffName , ");
            strSql.Append(" StartTime = @StartTime , ");
            strSql.Append(" EndTime = @EndTime , ");
            strSql.Append(" PostingTime = @PostingTime  ");
            // A single @Id parameter feeds both the SET list and the WHERE clause, so the key
            // stays the same. If no row has this Id, nothing is updated and the method returns
            // false.
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@IsUpload", System.Data.DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", System.Data.DbType.String,19),
					new SQLiteParameter("@CreatedBy", System.Data.DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", System.Data.DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", System.Data.DbType.String,50),					
					new SQLiteParameter("@StoreCode", System.Data.DbType.String,30),
					new SQLiteParameter("@POSId", System.Data.DbType.String,2),
					new SQLiteParameter("@StaffId", System.Data.DbType.String,50),
					new SQLiteParameter("@StaffCode", System.Data.DbType.String,30),
					new SQLiteParameter("@StaffName", System.Data.DbType.String,30),
					new SQLiteParameter("@StartTime", System.Data.DbType.DateTime),
					new SQLiteParameter("@EndTime", System.Data.DbType.DateTime),
					new SQLiteParameter("@PostingTime", System.Data.DbType.DateTime)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.IsUpload;
            parameters[3].Value = model.CreatedTime;
            parameters[4].Value = model.CreatedBy;
            parameters[5].Value = model.LastUpdateTime;
            parameters[6].Value = model.LastUpdateBy;            
            parameters[7].Value = model.StoreCode;
            parameters[8].Value = model.POSId;
            parameters[9].Value = model.StaffId;
            parameters[10].Value = model.StaffCode;
            parameters[11].Value = model.StaffName;
            parameters[12].Value = model.StartTime;
            parameters[13].Value = model.EndTime;
            parameters[14].Value = model.PostingTime;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            StringBuilder strSql = new StringBuilder();
            // Delete removes nothing: it only resets IsUpload to 0 on the matching row. The row
            // therefore still appears in GetList and GetListByPage unless the caller's filter
            // excludes it. An unknown Id returns false.
            strSql.Append(" update  POS_HandoverH set IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50)			};
            parameters[0].Value = Id;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        


        #endregion  基本方法

        #region 6-1 扩展方法
        /// <summary>
        /// 获取分页记录数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The fixed "WHERE 0 = 0" lets the caller's fragment start with " and ...". The
            // fragment is pasted into the SQL text as is, so any values it uses should be
            // placeholders that appear in the parameter array.
            strSql.Append("select count(1) FROM  POS_HandoverH WHERE 0 = 0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // count(1) always yields a row, so null is a fallback. The result is otherwise
            // converted with Convert.ToInt32.
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(recordCount);
            }
        }
        /// <summary>
        /// 获取分页数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same fragment rules as GetRecordCount. Paging stays consistent only when
            // both methods get the same strWhere and parameters.
            strSql.Append("SELECT * FROM POS_HandoverH WHERE 0=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. For example, pageSize 20 and pageIndex 3 give "limit 20
            // offset 40", which returns rows 41 to 60 of the newest-first order.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        


        /// <summary>
        /// 返回交班实体列表
        /// </summary>
        public List<HandoverHMaster> DataTableToList(DataTable dt)
        {
            // Always returns a list and never null. A null or empty table gives an empty list.
            List<HandoverHMaster> modelList = new List<HandoverHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    HandoverHMaster model = new HandoverHMaster();
                    // A DBNull column is skipped, so that property keeps the default value set by
                    // HandoverHMaster's constructor.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        // IsUpload is read through its string form and parsed by DataParse.GetInt
                        // rather than cast directly.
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
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    // StoreCode is the only column checked for existence, so a table without it
                    // still maps. Every other column must be present, because indexing a DataRow
                    // by a missing column name throws.
                    if (dt.Columns.Contains("StoreCode") && dr["StoreCode"] != DBNull.Value)
                    {
                        model.StoreCode = dr["StoreCode"].ToString();
                    }
                    if (dr["POSId"] != DBNull.Value)
                    {
                        model.POSId = dr["POSId"].ToString();
                    }
                    if (dr["StaffId"] != DBNull.Value)
                    {
                        model.StaffId = dr["StaffId"].ToString();
                    }
                    if (dr["StaffCode"] != DBNull.Value)
                    {
                        model.StaffCode = dr["StaffCode"].ToString();
                    }
                    if (dr["StaffName"] != DBNull.Value)
                    {
                        model.StaffName = dr["StaffName"].ToString();
                    }
                    if (dr["StartTime"] != DBNull.Value)
                    {
                        // The three time columns are converted to strings and parsed back by
                        // DataParse.GetDateTime. CreatedTime and LastUpdateTime stay as strings.
                        model.StartTime = DataParse.GetDateTime(dr["StartTime"].ToString());
                    }
                    if (dr["EndTime"] != DBNull.Value)
                    {
                        model.EndTime = DataParse.GetDateTime(dr["EndTime"].ToString());
                    }
                    if (dr["PostingTime"] != DBNull.Value)
                    {
                        model.PostingTime = DataParse.GetDateTime(dr["PostingTime"].ToString());
                    }
                    // Rows are added in table order, so the newest-first order from GetListByPage
                    // is kept.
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
            // Uses the same base query and fragment rules as GetListByPage, but with no ORDER BY
            // and no limit. Every matching row is returned in the order SQLite produces.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_HandoverH ");
            strSql.Append(" WHERE 0=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The result is a DataSet. Callers typically pass its first table to DataTableToList
            // to get entities.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion 6-1 扩展方法
    }
}
