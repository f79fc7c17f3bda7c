/*
 * Builds and runs SQLite statements for the POS_STKOutInH table of stock out/in header records.
 * Add, Aprroved, Delete and Update do not execute anything; they return a DBSQLCommand holding SQL
 * text and parameters for the caller to run. CurrentStatus, GetList, GetListByPage,
 * GetSTKOutInHTotal and GetRecordCount run at once through the SQLHelper singleton and see only
 * rows with IsDelete=0. The list and count queries append a caller-supplied SQL fragment after
 * that filter, and DataTableToList turns their result tables back into STKOutInHMaster objects.
 * Each of the four write methods sets IsUpload to 0 on the rows it touches.
 */
namespace DrasaRia.StockManage.DAL 
{
    using DrasaRia.StockManage.Entity;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;

    /// <summary>
    /// Has no fields. Each method builds its own StringBuilder and parameter array, so an instance
    /// carries no state from one call to the next.
    /// </summary>
    public class STKOutInHDAL
    {
        /// <summary>
        /// Builds an INSERT covering all 22 columns. Parameters are matched by array position, so a
        /// new column has to be added in the column list, the placeholder list, the parameter array
        /// and the index assignments together, or values go into the wrong columns.
        /// </summary>
        public DBSQLCommand Add(STKOutInHMaster model)
        {
            DBSQLCommand dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_STKOutInH(");
            strSql.Append("Id,StoreId,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,AprrovedTime,AprrovedBy,Define1,Define2,Define3,Define4,OutInCode,OutInType,OutInDate,OutInTTLAmt,handlerBy,Remark,Status,CreatedByName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@AprrovedTime,@AprrovedBy,@Define1,@Define2,@Define3,@Define4,@OutInCode,@OutInType,@OutInDate,@OutInTTLAmt,@handlerBy,@Remark,@Status,@CreatedByName");
            strSql.Append(") ");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@Id", DbType.String, 50), new SQLiteParameter("@StoreId", DbType.String, 50), new SQLiteParameter("@IsDelete", DbType.Int32, 8), new SQLiteParameter("@IsUpload", DbType.Int32, 8), new SQLiteParameter("@CreatedTime", DbType.String, 0x13), new SQLiteParameter("@CreatedBy", DbType.String, 50), new SQLiteParameter("@LastUpdateTime", DbType.String, 0x13), new SQLiteParameter("@LastUpdateBy", DbType.String, 50), new SQLiteParameter("@AprrovedTime", DbType.String, 0x13), new SQLiteParameter("@AprrovedBy", DbType.String, 50), new SQLiteParameter("@Define1", DbType.String, 50), new SQLiteParameter("@Define2", DbType.String, 50), new SQLiteParameter("@Define3", DbType.String, 50), new SQLiteParameter("@Define4", DbType.String, 50), new SQLiteParameter("@OutInCode", DbType.String, 30), new SQLiteParameter("@OutInType", DbType.String, 10), new SQLiteParameter("@OutInDate", DbType.String, 10), new SQLiteParameter("@OutInTTLAmt", DbType.Decimal, 8), new SQLiteParameter("@handlerBy", DbType.String, 50), new SQLiteParameter("@Remark", DbType.String, 250), new SQLiteParameter("@Status", DbType.Int32, 8), new SQLiteParameter("@CreatedByName", DbType.String, 50) };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            // IsDelete and IsUpload are set to 0 whatever the model holds, so every new row starts
            // undeleted and with IsUpload 0.
            parameters[2].Value = 0;
            parameters[3].Value = 0;
            parameters[4].Value = model.CreatedTime;
            parameters[5].Value = model.CreatedBy;
            parameters[6].Value = model.LastUpdateTime;
            parameters[7].Value = model.LastUpdateBy;
            parameters[8].Value = model.AprrovedTime;
            parameters[9].Value = model.AprrovedBy;
            parameters[10].Value = model.Define1;
            parameters[11].Value = model.Define2;
            parameters[12].Value = model.Define3;
            parameters[13].Value = model.Define4;
            parameters[14].Value = model.OutInCode;
            parameters[15].Value = model.OutInType;
            parameters[0x10].Value = model.OutInDate;
            parameters[0x11].Value = model.OutInTTLAmt;
            parameters[0x12].Value = model.handlerBy;
            parameters[0x13].Value = model.Remark;
            // Status is also fixed at 0 on insert; the model's Status is ignored here and is only
            // written later by Aprroved.
            parameters[20].Value = 0;
            // The CreatedByName column is filled from the model's CreatedName property.
            parameters[0x15].Value = model.CreatedName;
            dbcommand.Sql = strSql.ToString();
            dbcommand.Parameters = parameters;
            return dbcommand;
        }

        /// <summary>
        /// Writes the approval time, approver id, approver name and status to the row with the
        /// given Id, and resets IsUpload to 0. The new status comes from the model, so the caller
        /// chooses the value that approval sets.
        /// </summary>
        public DBSQLCommand Aprroved(STKOutInHMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_STKOutInH set");
            strSql.Append(" AprrovedTime = @AprrovedTime ,IsUpload=0, ");
            strSql.Append(" AprrovedBy = @AprrovedBy , AprrovedByName=@AprrovedByName, ");
            strSql.Append(" Status = @status");
            strSql.Append(" where Id=@id ");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", DbType.String, 50), new SQLiteParameter("@AprrovedTime", DbType.String, 0x13), new SQLiteParameter("@AprrovedBy", DbType.String, 50), new SQLiteParameter("@status", DbType.String, 50), new SQLiteParameter("@AprrovedByName", DbType.String, 50) };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.AprrovedTime;
            parameters[2].Value = model.AprrovedBy;
            parameters[3].Value = model.Status;
            parameters[4].Value = model.AprrovedByName;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// Looks up the Status of a non-deleted header by its OutInCode and returns -1 when there
        /// is no such row. The row is read with the key "status", which DataTable resolves to the
        /// Status column because column lookup falls back to a case-insensitive match. If several
        /// rows share the code, the first returned row is used.
        /// </summary>
        public int CurrentStatus(string OutInCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Status FROM  POS_STKOutInH WHERE IsDelete=0 AND OutInCode=@OutInCode");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@OutInCode", DbType.String, 50) };
            parameters[0].Value = OutInCode;
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            // A null DataSet, or a result with no rows, falls through to the -1 return.
            if (((ds != null) && (ds.Tables[0].Rows.Count != 0)) && ((ds != null) && (ds.Tables.Count > 0)))
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["status"].ToString());
            }
            return -1;
        }

        /// <summary>
        /// Soft delete: the rows stay in the table with IsDelete=1 and IsUpload=0. Every query in
        /// this class filters on IsDelete=0, so afterwards CurrentStatus returns -1 for the code.
        /// The match is on OutInCode, not Id, so every row that shares the code is flagged.
        /// </summary>
        public DBSQLCommand Delete(string OutInCode)
        {
            DBSQLCommand dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_STKOutInH set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where OutInCode=@OutInCode ");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@OutInCode", DbType.String, 50) };
            parameters[0].Value = OutInCode;
            dbcommand.Sql = strSql.ToString();
            dbcommand.Parameters = parameters;
            return dbcommand;
        }

        /// <summary>
        /// Builds one model per row. A null or empty table gives an empty list, never null. A
        /// DBNull column is skipped, so the model keeps its default for that property. Integer and
        /// decimal columns are converted through DataParse from their string form.
        /// </summary>
        public List<STKOutInHMaster> DataTableToList(DataTable dt)
        {
            List<STKOutInHMaster> modelList = new List<STKOutInHMaster>();
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    STKOutInHMaster model = new STKOutInHMaster();
                    DataRow dr = dt.Rows[n];
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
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
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["Define3"] != DBNull.Value)
                    {
                        model.Define3 = dr["Define3"].ToString();
                    }
                    if (dr["Define4"] != DBNull.Value)
                    {
                        model.Define4 = dr["Define4"].ToString();
                    }
                    if (dr["OutInCode"] != DBNull.Value)
                    {
                        model.OutInCode = dr["OutInCode"].ToString();
                    }
                    if (dr["OutInType"] != DBNull.Value)
                    {
                        model.OutInType = dr["OutInType"].ToString();
                    }
                    if (dr["OutInDate"] != DBNull.Value)
                    {
                        model.OutInDate = dr["OutInDate"].ToString();
                    }
                    if (dr["OutInTTLAmt"] != DBNull.Value)
                    {
                        model.OutInTTLAmt = DataParse.GetDecimal(dr["OutInTTLAmt"].ToString(), new int[0]);
                    }
                    if (dr["handlerBy"] != DBNull.Value)
                    {
                        model.handlerBy = dr["handlerBy"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["Status"] != DBNull.Value)
                    {
                        model.Status = DataParse.GetInt(dr["Status"].ToString());
                    }
                    // CreatedName and AprrovedName come only from the staff joins in
                    // GetListByPage, so their presence is checked per table. They are read without
                    // a DBNull check, and a LEFT JOIN with no matching staff row yields DBNull,
                    // which becomes an empty string through ToString.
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

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_STKOutInH ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Joins POS_Staff twice to add the creator and approver names. The result is wrapped in a
        /// subquery that reuses the alias POS_STKOutInH, so strWhere can filter on header columns
        /// as well as on CreatedName or AprrovedName. Rows come back with the newest createdTime
        /// first.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( SELECT H.*, F.StaffName AS CreatedName,S.StaffName AS AprrovedName FROM POS_STKOutInH H");
            strSql.Append(" LEFT JOIN POS_Staff F ON H.CreatedBy = F.ID");
            strSql.Append(" LEFT JOIN POS_Staff S ON H.AprrovedBy = S.ID )  POS_STKOutInH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. With pageSize 20 and pageIndex 3 the offset is (3-1)*20 =
            // 40, so rows 41 to 60 are returned. Both numbers are formatted into the SQL text
            // rather than passed as parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Uses the same joined subquery and IsDelete filter as GetListByPage but without paging,
        /// so with the same strWhere it totals OutInTTLAmt over every matching row rather than one
        /// page. It returns a one-row table, and the sum is NULL when no rows match, because SQL
        /// SUM over an empty set is NULL.
        /// </summary>
        public DataTable GetSTKOutInHTotal(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT sum(OutInTTLAmt) OutInTTLAmt FROM ( SELECT H.*, F.StaffName AS CreatedName,S.StaffName AS AprrovedName FROM POS_STKOutInH H");
            strSql.Append(" LEFT JOIN POS_Staff F ON H.CreatedBy = F.ID");
            strSql.Append(" LEFT JOIN POS_Staff S ON H.AprrovedBy = S.ID )  POS_STKOutInH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }

        /// <summary>
        /// Counts against the plain table rather than the joined subquery, so a strWhere that
        /// mentions CreatedName or AprrovedName works in GetListByPage but not here. A null scalar
        /// is mapped to 0.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_STKOutInH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (count == null)
            {
                return 0;
            }
            return Convert.ToInt32(count);
        }

        /// <summary>
        /// Changes only LastUpdateTime, LastUpdateBy, OutInType, OutInTTLAmt and Remark for the row
        /// with the given Id. Code, date, store, status and approval fields keep their stored
        /// values.
        /// </summary>
        public DBSQLCommand Update(STKOutInHMaster model)
        {
            DBSQLCommand dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_STKOutInH set ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" OutInType = @OutInType , ");
            strSql.Append(" OutInTTLAmt = @OutInTTLAmt , IsUpload=0,");
            strSql.Append(" Remark = @Remark");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@Id", DbType.String, 50), new SQLiteParameter("@IsDelete", DbType.Int32, 8), new SQLiteParameter("@IsUpload", DbType.Int32, 8), new SQLiteParameter("@LastUpdateTime", DbType.String, 0x13), new SQLiteParameter("@LastUpdateBy", DbType.String, 50), new SQLiteParameter("@OutInType", DbType.String, 10), new SQLiteParameter("@OutInTTLAmt", DbType.Decimal, 8), new SQLiteParameter("@Remark", DbType.String, 250) };
            parameters[0].Value = model.Id;
            // IsDelete and IsUpload are written as 0 whatever the model holds, so updating a row
            // that Delete flagged makes it visible again to the queries here.
            parameters[1].Value = 0;
            parameters[2].Value = 0;
            parameters[3].Value = model.LastUpdateTime;
            parameters[4].Value = model.LastUpdateBy;
            parameters[5].Value = model.OutInType;
            parameters[6].Value = model.OutInTTLAmt;
            parameters[7].Value = model.Remark;
            dbcommand.Sql = strSql.ToString();
            dbcommand.Parameters = parameters;
            return dbcommand;
        }
    }
}
