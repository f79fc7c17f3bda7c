/*
 * Builds and runs SQLite statements for stock adjustment headers in table POS_StockAdjH. Add,
 * Update, Delete and Aprroved only assemble a DBSQLCommand of SQL text and parameters for the
 * caller to execute, and each of them sets IsUpload to 0. Delete is a soft delete that sets
 * IsDelete=1. The read methods run their queries directly through
 * SQLHelper.GetInstance().GetSQLHelper(), filter on IsDelete=0 and append a caller-supplied
 * strWhere fragment bound by the caller's parameter array. GetListByPage joins in adjustment type
 * and staff names, DataTableToList turns such a table into StockAdjHMaster objects, and GetStatus
 * looks a document up by DocNo.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.StockManage.DAL
{
	/// <summary>
	/// 库存调整单
	/// </summary>
	public class StockAdjHDAL
	{
		#region add update delete

		/// <summary>
		/// 得到一个添加sql
		/// </summary>
		/// <param name="model">对象</param>
		/// <returns>数组：sql语句和参数</returns>
		public DBSQLCommand Add(StockAdjHMaster model)
		{
			// Every header column is taken from the model except IsUpload and IsDelete, which
			// start at 0 whatever the model holds. LastUpdateTime and LastUpdateBy are not in the
			// column list, so an insert leaves them to the table.
			DBSQLCommand dbCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into POS_StockAdjH(");
			strSql.Append("id,StoreId,IsUpload,CreatedTime,CreatedBy,AprrovedTime,AprrovedBy,StockDate,DocNo,Status,StockAdjTypeId,StockAdjTypeCode,Remark,IsDelete,CreatedByName,TTLLossAmt");
			strSql.Append(") values (");
			strSql.Append("@id,@StoreId,@IsUpload,@CreatedTime,@CreatedBy,@AprrovedTime,@AprrovedBy,@StockDate,@DocNo,@Status,@StockAdjTypeId,@StockAdjTypeCode,@Remark,@IsDelete,@CreatedByName,@TTLLossAmt");
			strSql.Append(") ");

			// Values below are assigned by array index, so this order must match those
			// assignments, and inserting a parameter in the middle shifts every later index. The
			// 19-character time fields fit the yyyy-MM-dd HH:mm:ss text that Aprroved writes.
			SQLiteParameter[] parameters = new SQLiteParameter[]{					
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@AprrovedTime", DbType.String,19),
					new SQLiteParameter("@AprrovedBy", DbType.String,50),
					new SQLiteParameter("@StockDate", DbType.String,10),
					new SQLiteParameter("@DocNo", DbType.String,30),
					new SQLiteParameter("@Status", DbType.Int32,8),
					new SQLiteParameter("@StockAdjTypeId", DbType.String,50),
					new SQLiteParameter("@StockAdjTypeCode", DbType.String,30),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@CreatedByName", DbType.String,50),
                    new SQLiteParameter("@TTLLossAmt", System.Data.DbType.Decimal,50)};

			parameters[0].Value = model.id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = 0;
			parameters[3].Value = model.CreatedTime;
			parameters[4].Value = model.CreatedBy;
			parameters[5].Value = model.AprrovedTime;
			parameters[6].Value = model.AprrovedBy;
			parameters[7].Value = model.StockDate;
			parameters[8].Value = model.DocNo;
			parameters[9].Value = model.Status;
			parameters[10].Value = model.StockAdjTypeId;
			parameters[11].Value = model.StockAdjTypeCode;
			parameters[12].Value = model.Remark;
			parameters[13].Value = 0;
            parameters[14].Value = model.CreatedByName;
            parameters[15].Value = model.TTLLossAmt;

			// The command is returned unexecuted, and the caller runs it.
			dbCommand.Sql = strSql.ToString();
			dbCommand.Parameters = parameters;

			return dbCommand;
		}
		/// <summary>
		/// 得到一个修改sql
		/// </summary>
		/// <param name="model">对象</param>
		/// <returns>数组：sql语句和参数</returns>
		public DBSQLCommand Update(StockAdjHMaster model)
		{
			// Matches the row by id and overwrites the editable header fields. StoreId,
			// CreatedTime, CreatedBy, DocNo and CreatedByName are not in the SET list, so they
			// keep the values Add wrote. Assigning id = @id changes nothing, because the WHERE
			// clause already requires that value.
			DBSQLCommand dbCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update POS_StockAdjH set ");
			strSql.Append(" id = @id , ");
			strSql.Append(" IsUpload = @IsUpload , ");
			strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
			strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
			strSql.Append(" AprrovedTime = @AprrovedTime , ");
			strSql.Append(" AprrovedBy = @AprrovedBy , ");
			strSql.Append(" StockDate = @StockDate , ");
			strSql.Append(" Status = @Status , ");
			strSql.Append(" StockAdjTypeId = @StockAdjTypeId , ");
			strSql.Append(" StockAdjTypeCode = @StockAdjTypeCode , ");
			strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete, ");
            strSql.Append(" TTLLossAmt = @TTLLossAmt ");
			strSql.Append(" where id=@id  ");

			SQLiteParameter[] parameters = new SQLiteParameter[]{					
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@AprrovedTime", DbType.String,19),
					new SQLiteParameter("@AprrovedBy", DbType.String,50),
					new SQLiteParameter("@StockDate", DbType.String,10),
					new SQLiteParameter("@Status", DbType.Int32,8),
					new SQLiteParameter("@StockAdjTypeId", DbType.String,50),
					new SQLiteParameter("@StockAdjTypeCode", DbType.String,30),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@TTLLossAmt", System.Data.DbType.Decimal,50)};

			parameters[0].Value = model.id;
			// IsUpload is reset to 0 on every edit, and IsDelete is also written as 0, so updating
			// a soft-deleted row makes it visible to the reads again.
			parameters[1].Value = 0;
			parameters[2].Value = model.LastUpdateTime;
			parameters[3].Value = model.LastUpdateBy;
			parameters[4].Value = model.AprrovedTime;
			parameters[5].Value = model.AprrovedBy;
			parameters[6].Value = model.StockDate;
			parameters[7].Value = model.Status;
			parameters[8].Value = model.StockAdjTypeId;
			parameters[9].Value = model.StockAdjTypeCode;
			parameters[10].Value = model.Remark;
			parameters[11].Value = 0;
            parameters[12].Value = model.TTLLossAmt;

			dbCommand.Sql = strSql.ToString();
			dbCommand.Parameters = parameters;

			return dbCommand;
		}

		/// <summary>
		/// 得到一个删除sql
		/// </summary>
		/// <param name="DocNo">DocNo</param>
        public DBSQLCommand Delete(string DocNo)
		{
			// Rows are kept and flagged with IsDelete=1, which every read here filters out.
			// Matching is by DocNo, so all rows sharing that DocNo are flagged, and IsUpload goes
			// back to 0 as in the other write commands.
			DBSQLCommand dbCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_StockAdjH set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where DocNo=@DocNo ");
			SQLiteParameter[] parameters = new SQLiteParameter[]{new SQLiteParameter("@DocNo", DbType.String,50)};
            parameters[0].Value = DocNo;
			dbCommand.Sql = strSql.ToString();
			dbCommand.Parameters = parameters;
			return dbCommand;
		}

		#endregion

		#region read
        /// <summary>
        /// strWhere is appended right after 'IsDelete=0 ', so it must begin with a connector such
        /// as 'AND ...'. It may reference only POS_StockAdjH columns because no joins are made
        /// here, and its placeholders must be supplied in parameter.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_StockAdjH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // count(1) returns a row even when nothing matches. This branch covers only the helper
            // returning null, which is mapped to 0.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        /// <summary>
        /// 返回实体集合(分页)
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // The joins sit inside subquery K, so strWhere can filter on AdjTypeName, StaffName
            // and AprrovedName as well as header columns. POS_Staff is joined twice, once for the
            // creator and once as Fa for the approver. LEFT JOIN keeps headers whose type or staff
            // row is missing, with those names null.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM (SELECT S.*,T.Id as Tid,T.AdjTypeName,F.StaffName,Fa.StaffName as AprrovedName FROM POS_StockAdjH S");
            sb.Append(" LEFT JOIN POS_StockAdjType T ON S.StockAdjTypeId = T.Id");
            sb.Append(" LEFT JOIN POS_Staff F ON S.CreatedBy = F.ID LEFT JOIN POS_Staff Fa ON S.AprrovedBy = Fa.ID) K WHERE IsDelete=0");

            // The fragment follows 'WHERE IsDelete=0' with no trailing space, so it must start
            // with a space as well as its AND.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // pageIndex is 1-based, so pageSize 20 with pageIndex 3 gives limit 20 offset 40,
            // which is rows 41 to 60 in newest-first CreatedTime order. pageIndex 1 gives offset
            // 0.
            sb.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }

        /// <summary>
        /// 库存调整单
        /// </summary>
        public DataTable GetAdjHTotal(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same joined subquery as GetListByPage, so the same strWhere and parameters
            // total TTLLossAmt over every matching row rather than one page. With no matches, SUM
            // yields NULL, so the single row holds DBNull.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT sum(TTLLossAmt) TTLLossAmt FROM (SELECT S.*,T.Id as Tid,T.AdjTypeName,F.StaffName,Fa.StaffName as AprrovedName FROM POS_StockAdjH S");
            sb.Append(" LEFT JOIN POS_StockAdjType T ON S.StockAdjTypeId = T.Id");
            sb.Append(" LEFT JOIN POS_Staff F ON S.CreatedBy = F.ID LEFT JOIN POS_Staff Fa ON S.AprrovedBy = Fa.ID) K WHERE IsDelete=0");

            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // Only the first table of the result set is returned.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 把table分装进list
        /// </summary>
        public List<StockAdjHMaster> DataTableToList(DataTable dt)
		{
			// A null or empty table yields an empty list rather than null. Each column is copied
			// only when it is not DBNull, so a null field leaves the model's default in place.
			List<StockAdjHMaster> modelList = new List<StockAdjHMaster>();
			if (dt != null && dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					StockAdjHMaster model = new StockAdjHMaster();
					DataRow dr = dt.Rows[i];
					if (dr["id"] != DBNull.Value)
					{
						model.id = dr["id"].ToString();
					}
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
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
                    if (dr["StockDate"] != DBNull.Value)
                    {
                        model.StockDate = dr["StockDate"].ToString();
                    }
                    if (dr["DocNo"] != DBNull.Value)
                    {
                        model.DocNo = dr["DocNo"].ToString();
                    }
                    if (dr["Status"] != DBNull.Value)
                    {
                        model.Status = DataParse.GetInt(dr["Status"].ToString());
                    }
                    if (dr["StockAdjTypeId"] != DBNull.Value)
                    {
                        model.StockAdjTypeId = dr["StockAdjTypeId"].ToString();
                    }
                    if (dr["StockAdjTypeCode"] != DBNull.Value)
                    {
                        model.StockAdjTypeCode = dr["StockAdjTypeCode"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    // Indexing a column the table lacks throws, so the input must carry
                    // AdjTypeName, StaffName and AprrovedName as GetListByPage's rows do, and a
                    // plain POS_StockAdjH select has no such columns.
                    if (dr["AdjTypeName"] != DBNull.Value)
                    {
                        model.AdjTypeName = dr["AdjTypeName"].ToString();
                    }
                    if (dr["StaffName"] != DBNull.Value)
                    {
                        model.StaffName = dr["StaffName"].ToString();
                    }
                    if (dr["AprrovedName"] != DBNull.Value)
                    {
                        model.AprrovedName = dr["AprrovedName"].ToString();
                    }
                    // TTLLossAmt is the only column checked for presence before it is read, so
                    // tables without it still convert.
                    if(dt.Columns.Contains("TTLLossAmt") && dr["TTLLossAmt"] != DBNull.Value)
                    {
                        model.TTLLossAmt = DataParse.GetDecimal(dr["TTLLossAmt"].ToString());
                    }                    
                    
					modelList.Add(model);
				}
			}
			return modelList;
		}
        /// <summary>
        /// 库存调整单
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns raw POS_StockAdjH columns with no joins and no ordering. strWhere follows
            // 'IsDelete=0 ' and needs its own leading AND.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_StockAdjH ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
		#endregion  Method


        /// <summary>
        /// 得到一个修改sql
        /// 审核
        /// </summary>
        public DBSQLCommand Aprroved(string id, DateTime AprrovedTime, string AprrovedBy, string status, string AprrovedByName)
        {
            // Changes only the approval fields, Status and IsUpload. The row is matched by id,
            // unlike Delete and GetStatus, which match on DocNo.
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_StockAdjH set");
            strSql.Append(" AprrovedTime = @AprrovedTime , ");
            strSql.Append(" AprrovedBy = @AprrovedBy , ");
            strSql.Append(" AprrovedByName = @AprrovedByName , ");
            strSql.Append(" Status = @status,");
            strSql.Append(" IsUpload = 0");
            strSql.Append(" where id=@id ");

            SQLiteParameter[] parameters = new SQLiteParameter[]{					
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@AprrovedTime", DbType.String,19),
					new SQLiteParameter("@AprrovedBy", DbType.String,50),
					new SQLiteParameter("@status", DbType.String,50),
                    new SQLiteParameter("@AprrovedByName",DbType.String, 50)
					};

            parameters[0].Value = id;
            // Written as zero-padded 24-hour text in yyyy-MM-dd HH:mm:ss form, 19 characters,
            // which matches the parameter size.
            parameters[1].Value = AprrovedTime.ToString("yyyy-MM-dd HH:mm:ss");
            parameters[2].Value = AprrovedBy;
            // status arrives as a string and is bound as text. GetStatus reads it back with
            // Convert.ToInt32, so a non-numeric value makes GetStatus return -1.
            parameters[3].Value = status;
            parameters[4].Value = AprrovedByName;

            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;

            return dbCommand;
        }

        /// <summary>
        /// 得到一个库存调整单状态
        /// </summary>
        /// <param name="id">id</param>
        public int GetStatus(string id)
        {
            // Although the parameter is named id, it is compared against DocNo. The result is the
            // Status of the first matching live row, or -1 when none is found.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" SELECT * ");
                strSql.Append(" FROM POS_StockAdjH ");
                strSql.Append(" WHERE IsDelete=0  AND DocNo=@id");

                SQLiteParameter[] parameter ={new SQLiteParameter("@id",DbType.String,50)};
                parameter[0].Value = id;
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
                if(ds != null && ds.Tables[0].Rows.Count != 0)
                {
                    for (int i = 0; i < ds.Tables.Count;)
                    {
                        if (ds != null)
                        {
                            // Returns on the first pass with row 0. A DBNull status turns into an
                            // empty string, which Convert.ToInt32 rejects, and the catch maps that
                            // to -1.
                            return Convert.ToInt32(ds.Tables[0].Rows[i]["status"].ToString());
                        }
                    }
                }
                return -1;
            }
            catch(Exception)
            {
                // Any failure, including a query error, is reported as -1, the same value as no
                // match, so callers cannot tell the two apart.
                return -1;
            }
        }
	}
}
