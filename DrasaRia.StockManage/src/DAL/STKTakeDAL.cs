/*
 * Builds the SQLite statements and queries for stock-take master rows in the POS_STKTake table.
 * Add, Update, Delete and Aprroved do not touch the database: each returns a DBSQLCommand holding
 * SQL text and bound parameters, which the caller must run. Each of those four write commands also
 * sets IsUpload to 0. The read methods run at once through the SQLHelper singleton and skip rows
 * whose IsDelete is not 0. DataTableToList turns the DataSets returned by GetList or GetListByPage
 * into STKTakeMaster objects.
 */
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.StockManage.DAL
{
    /// <summary>
    /// Has no fields, so every result depends only on the arguments and the current table contents;
    /// each call builds its own StringBuilder and parameter array.
    /// </summary>
    public class STKTakeDAL
    {

        #region 1.数据库操作

        /// <summary>
        /// 1.1添加
        /// </summary>
        /// <param name="model"></param>
        public DBSQLCommand Add(STKTakeMaster model)
        {
            // The command is only built here; nothing is inserted until the caller executes it.
            DBSQLCommand dc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_STKTake(");
            strSql.Append("Id,StoreId,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,AprrovedTime,AprrovedBy,Define1,Define2,STKNo,STKDate,handlerBy,STKRemark,STKStatus,STKType,IsDelete,CreatedByName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@AprrovedTime,@AprrovedBy,@Define1,@Define2,@STKNo,@STKDate,@handlerBy,@STKRemark,@STKStatus,@STKType,@IsDelete,@CreatedByName");
            strSql.Append(") ");
            // The array positions must line up with the index assignments below; the placeholder
            // names must match those in the SQL text.
            SQLiteParameter[] parameter = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
                    new SQLiteParameter("@CreatedTime", DbType.String,19),
                    new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@AprrovedTime", DbType.String,19),
                    new SQLiteParameter("@AprrovedBy", DbType.String,50),
                    new SQLiteParameter("@Define1", DbType.String,50),
                    new SQLiteParameter("@Define2", DbType.String,50),
                    new SQLiteParameter("@STKNo", DbType.String,30),
                    new SQLiteParameter("@STKDate", DbType.String,10),
                    new SQLiteParameter("@handlerBy", DbType.String,50),
                    new SQLiteParameter("@STKRemark", DbType.String,150),
                    new SQLiteParameter("@STKStatus", DbType.Int32,8),
                    new SQLiteParameter("@STKType", DbType.String,10),
                    new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@CreatedByName",DbType.String,50)};

            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            // IsUpload is written as 0 whatever the model holds.
            parameter[2].Value = 0;
            parameter[3].Value = model.CreatedTime;
            parameter[4].Value = model.CreatedBy;
            parameter[5].Value = model.LastUpdateTime;
            parameter[6].Value = model.LastUpdateBy;
            parameter[7].Value = model.AprrovedTime;
            parameter[8].Value = model.AprrovedBy;
            parameter[9].Value = model.Define1;
            parameter[10].Value = model.Define2;
            parameter[11].Value = model.STKNo;
            parameter[12].Value = model.STKDate;
            parameter[13].Value = model.handlerBy;
            parameter[14].Value = model.STKRemark;
            parameter[15].Value = model.STKStatus;
            parameter[16].Value = model.STKType;
            // IsDelete starts at 0 so the new row passes the IsDelete=0 filter used by every query
            // in this class.
            parameter[17].Value = 0;
            // The CreatedByName column is filled from model.CreatedName. AprrovedByName is not
            // part of the insert; only Aprroved writes it.
            parameter[18].Value = model.CreatedName;

            dc.Sql = strSql.ToString();
            dc.Parameters = parameter;

            return dc;
        }


        /// <summary>
        /// 1.2更新
        /// </summary>
        /// <param name="model"></param>
        public DBSQLCommand Update(STKTakeMaster model)
        {
            // Like Add, this returns an unexecuted command for the caller to run.
            DBSQLCommand dc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            // Only IsUpload, LastUpdateTime, LastUpdateBy, Define1, Define2 and STKRemark change;
            // store, number, date, status, type and approval columns keep their stored values.
            strSql.Append("update POS_STKTake set ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" STKRemark = @STKRemark");
            // Rows are matched by Id; an Id with no row makes the statement change nothing rather
            // than fail.
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameter = {
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@Define1", DbType.String,50),
                    new SQLiteParameter("@Define2", DbType.String,50),
                    new SQLiteParameter("@STKRemark", DbType.String,150),
                    new SQLiteParameter("@Id", DbType.String,50)};

            // IsUpload is reset to 0 on every update, regardless of the model's value.
            parameter[0].Value = 0;
            parameter[1].Value = model.LastUpdateTime;
            parameter[2].Value = model.LastUpdateBy;
            parameter[3].Value = model.Define1;
            parameter[4].Value = model.Define2;
            parameter[5].Value = model.STKRemark;
            parameter[6].Value = model.Id;

            dc.Sql = strSql.ToString();
            dc.Parameters = parameter;
            return dc;
        }

        /// <summary>
        /// 1.3标记删除
        /// </summary>
        /// <param name="STKNo"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string STKNo)
        {
            // A soft delete: the row stays in the table but is hidden from every query here by
            // their IsDelete=0 filters.
            DBSQLCommand dc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            // Keyed by STKNo rather than Id, so every row sharing that number is marked; IsUpload
            // goes back to 0 as with the other writes.
            strSql.Append(" update  POS_STKTake set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where STKNo=@STKNo ");
            SQLiteParameter[] parameter =
            {
                    new SQLiteParameter("@STKNo", DbType.String,50)
                    };
            parameter[0].Value = STKNo;


            dc.Sql = strSql.ToString();
            dc.Parameters = parameter;

            return dc;
        }

        /// <summary>
        /// 1.4审核
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Aprroved(STKTakeMaster model)
        {
            // Fills the approval columns and the status on an existing row and, like the other
            // writes, resets IsUpload to 0.
            DBSQLCommand dc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_STKTake set");
            strSql.Append(" AprrovedTime = @AprrovedTime , ");
            strSql.Append(" AprrovedBy = @AprrovedBy , ");
            strSql.Append(" AprrovedByName = @AprrovedByName , ");
            strSql.Append(" STKStatus = @status,");
            strSql.Append(" IsUpload = 0");
            // Matched by Id, while Delete and CurrentStatus look rows up by STKNo.
            strSql.Append(" where Id=@id ");

            // The parameters are bound by name, so their order in this array need not follow the
            // order of the SQL placeholders.
            SQLiteParameter[] parameter = {
                    new SQLiteParameter("@id", DbType.String,50),
                    new SQLiteParameter("@AprrovedTime", DbType.String,19),
                    new SQLiteParameter("@AprrovedBy", DbType.String,50),
                    new SQLiteParameter("@status", DbType.String, 50),
                    new SQLiteParameter("@AprrovedByName", DbType.String, 50)};

            parameter[0].Value = model.Id;
            parameter[1].Value = model.AprrovedTime;
            parameter[2].Value = model.AprrovedBy;
            // The status stored is whatever the caller put in model.STKStatus; this method does
            // not pick the approved value itself.
            parameter[3].Value = model.STKStatus;
            parameter[4].Value = model.AprrovedByName;

            dc.Sql = strSql.ToString();
            dc.Parameters = parameter;

            return dc;
        }

        #endregion

        #region 2.基础方法

        /// <summary>
        /// 2.2获取总数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts the non-deleted rows, optionally narrowed by the caller's filter.
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended as raw text after the IsDelete=0 condition, so it has to begin
            // with a connector such as " AND ", and every placeholder in it must be supplied in
            // parameter.
            strSql.Append("select count(1) FROM  POS_STKTake WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0; otherwise the count(1) value is converted to int.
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
        /// 2.3分页查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns one page of non-deleted rows, newest CreatedTime first, including the names
            // of the creating and approving staff.
            StringBuilder strSql = new StringBuilder();

            // The inner query joins POS_Staff twice to expose CreatedName and AprrovedName.
            // Wrapping it as K lets strWhere filter on those aliases. LEFT JOIN keeps rows with no
            // matching staff; their name columns come back null.
            strSql.Append("SELECT * FROM (SELECT PT.*,PS.StaffName AS CreatedName,PS1.StaffName AS AprrovedName FROM POS_STKTake PT LEFT JOIN POS_Staff PS ON PT.CreatedBy=PS.Id LEFT JOIN POS_Staff PS1 ON PT.AprrovedBy=PS1.Id)K WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 give limit 20 offset
            // 40, which returns rows 41 to 60. Both numbers are formatted straight into the SQL
            // text, not bound as parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 2.4DataTable转List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<STKTakeMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list, never null.
            List<STKTakeMaster> modelList = new List<STKTakeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    STKTakeMaster model = new STKTakeMaster();
                    // A DBNull column leaves the property at its default. Indexing a column absent
                    // from the table throws, so every column read without a Contains check must be
                    // present.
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
                        // The integer columns go through DataParse.GetInt on their string form
                        // instead of a direct cast.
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
                    if (dr["AprrovedTime"] != DBNull.Value)
                    {
                        model.AprrovedTime = dr["AprrovedTime"].ToString();
                    }
                    if (dr["AprrovedBy"] != DBNull.Value)
                    {
                        model.AprrovedBy = dr["AprrovedBy"].ToString();
                    }
                    // Read without a Contains check, so the table's schema must include
                    // AprrovedByName.
                    if (dr["AprrovedByName"] != DBNull.Value)
                    {
                        model.AprrovedByName = dr["AprrovedByName"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["STKNo"] != DBNull.Value)
                    {
                        model.STKNo = dr["STKNo"].ToString();
                    }
                    if (dr["STKDate"] != DBNull.Value)
                    {
                        model.STKDate = dr["STKDate"].ToString();
                    }
                    if (dr["handlerBy"] != DBNull.Value)
                    {
                        model.handlerBy = dr["handlerBy"].ToString();
                    }
                    if (dr["STKRemark"] != DBNull.Value)
                    {
                        model.STKRemark = dr["STKRemark"].ToString();
                    }
                    if (dr["STKStatus"] != DBNull.Value)
                    {
                        model.STKStatus = DataParse.GetInt(dr["STKStatus"].ToString());
                    }
                    if (dr["STKType"] != DBNull.Value)
                    {
                        model.STKType = dr["STKType"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    // CreatedName and AprrovedName exist only in GetListByPage results, hence the
                    // Contains guards; tables from GetList skip them. A present but DBNull value
                    // becomes an empty string through ToString.
                    if (dt.Columns.Contains("CreatedName"))
                    {
                        model.CreatedName = dr["CreatedName"].ToString();
                    }
                    if (dt.Columns.Contains("AprrovedName"))
                    {
                        model.AprrovedName = dr["AprrovedName"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 2.5查询Dataset
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Plain select of non-deleted rows with no ordering and no staff names; strWhere
            // follows the same leading-connector rule as GetRecordCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_STKTake ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 2.6查看单据状态
        /// </summary>
        /// <param name="STKNo"></param>
        /// <returns></returns>
        public int CurrentStatus(string STKNo)
        {
            // Returns the STKStatus of the non-deleted row with the given STKNo, or -1 when there
            // is none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select STKStatus FROM  POS_STKTake WHERE IsDelete=0 AND STKNo=@STKNo");
            SQLiteParameter[] parameter =
            {
                    new SQLiteParameter("@STKNo", DbType.String,50)
                    };
            parameter[0].Value = STKNo;
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

            // Assumes the DataSet has at least one table; a missing table would throw before the
            // row check.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // The loop returns on its first pass, so the result always comes from the first
                // row of the first table.
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    if (ds != null)
                        return Convert.ToInt32(ds.Tables[0].Rows[i]["STKStatus"].ToString());
                }
            }
            // -1 means no non-deleted row with that STKNo was found; it is not a stored status.
            return -1;
        }
        #endregion
        /// <summary>
        /// Finds a non-deleted row whose STKStatus is 0. It returns its number and Id joined by a
        /// comma, or null when none exists. For example, STKNo "ST001" and Id "a1" give "ST001,a1".
        /// </summary>
        public string GetStatus()
        {
            StringBuilder strSql = new StringBuilder();
            // The query has no ORDER BY, so if several rows qualify, which one comes first is up
            // to the database.
            strSql.Append("select STKNo,Id FROM  POS_STKTake WHERE IsDelete=0 AND STKStatus=0");
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString());

            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // As in CurrentStatus, the loop returns on its first pass, so only row 0 is ever
                // read.
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    if (ds != null)
                        return ds.Tables[0].Rows[i]["STKNo"].ToString() + "," + ds.Tables[0].Rows[i]["Id"].ToString();
                }
            }
            // null signals that no non-deleted row has status 0.
            return null;
        }

    }
}
