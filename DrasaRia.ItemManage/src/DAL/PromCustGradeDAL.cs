/*
 * Builds and runs SQLite statements for the POS_PromCustGrade table, whose rows link a promotion
 * code to a customer grade. Add, Update and Delete only assemble a DBSQLCommand of SQL text plus
 * named parameters and return it, leaving execution to the caller. The count and list queries run
 * at once through the shared SQLHelper instance. Delete flags rows instead of removing them, and
 * every read filters on IsDelete=0, so flagged rows drop out of counts and lists. DataTableToList
 * turns a result table from GetList or GetListByPage into entity objects.
 */
namespace DrasaRia.ItemManage.DAL {
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.TData;
    using DrasaRia.TLog;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Holds no fields; each call creates its own builder and parameter array, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class PromCustGradeDAL
    {
        public PromCustGradeDAL()
        {
        }

        /// <summary>
        /// Inserts all twelve columns from the model in one statement; nothing touches the database
        /// here, so the returned command must be executed by the caller.
        /// </summary>
        public DBSQLCommand Add(PromCustGradeMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into POS_PromCustGrade(");
            builder.Append("Id,StoreId,PromCode,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,PromId,CustGradeId,CustGradeCode");
            builder.Append(") values (");
            builder.Append("@Id,@StoreId,@PromCode,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@PromId,@CustGradeId,@CustGradeCode");
            builder.Append(") ");
            // A parameter's position in this array is the index its value is assigned at below, so
            // adding a column means adding a parameter here and an assignment at the matching
            // index.
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { new SQLiteParameter("@Id", DbType.String, 50), new SQLiteParameter("@StoreId", DbType.String, 50), new SQLiteParameter("@PromCode", DbType.String, 50), new SQLiteParameter("@IsDelete", DbType.Int32, 8), new SQLiteParameter("@IsUpload", DbType.Int32, 8), new SQLiteParameter("@CreatedTime", DbType.String, 0x13), new SQLiteParameter("@CreatedBy", DbType.String, 50), new SQLiteParameter("@LastUpdateTime", DbType.String, 0x13), new SQLiteParameter("@LastUpdateBy", DbType.String, 50), new SQLiteParameter("@PromId", DbType.String, 30), new SQLiteParameter("@CustGradeId", DbType.String, 50), new SQLiteParameter("@CustGradeCode", DbType.String, 50) };
            parameterArray[0].Value = model.Id;
            parameterArray[1].Value = model.StoreId;
            parameterArray[2].Value = model.PromCode;
            // IsDelete and IsUpload are bound as integers; a row inserted with IsDelete 0 is the
            // kind the read queries in this class return.
            parameterArray[3].Value = model.IsDelete;
            parameterArray[4].Value = model.IsUpload;
            parameterArray[5].Value = model.CreatedTime;
            parameterArray[6].Value = model.CreatedBy;
            parameterArray[7].Value = model.LastUpdateTime;
            parameterArray[8].Value = model.LastUpdateBy;
            parameterArray[9].Value = model.PromId;
            parameterArray[10].Value = model.CustGradeId;
            parameterArray[11].Value = model.CustGradeCode;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }

        /// <summary>
        /// Soft delete covering every row that carries the given PromCode, not a single grade row:
        /// IsDelete becomes 1 and IsUpload is reset to 0 in the same statement.
        /// </summary>
        public DBSQLCommand Delete(string PromCode)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append(" update  POS_PromCustGrade set IsDelete=1,IsUpload=0 ");
            builder.Append(" where PromCode=@PromCode ");
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { new SQLiteParameter("@PromCode", DbType.String, 50) };
            parameterArray[0].Value = PromCode;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }

        /// <summary>
        /// Maps each row by column name. A null table or one with no rows yields an empty list,
        /// never null. A DBNull column leaves the entity property at its default, and a row lacking
        /// one of the named columns makes the DataRow indexer throw.
        /// </summary>
        public List<PromCustGradeMaster> DataTableToList(DataTable dt)
        {
            List<PromCustGradeMaster> list = new List<PromCustGradeMaster>();
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow row = dt.Rows[j];
                    PromCustGradeMaster item = new PromCustGradeMaster();
                    if (row["Id"] != DBNull.Value)
                    {
                        item.Id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        item.StoreId = row["StoreId"].ToString();
                    }
                    if (row["PromCode"] != DBNull.Value)
                    {
                        item.PromCode = row["PromCode"].ToString();
                    }
                    if (row["IsDelete"] != DBNull.Value)
                    {
                        // The integer flags are converted from their string form by
                        // DataParse.GetInt.
                        item.IsDelete = DataParse.GetInt(row["IsDelete"].ToString());
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        item.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        item.CreatedTime = row["CreatedTime"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        item.CreatedBy = row["CreatedBy"].ToString();
                    }
                    if (row["LastUpdateTime"] != DBNull.Value)
                    {
                        item.LastUpdateTime = row["LastUpdateTime"].ToString();
                    }
                    if (row["LastUpdateBy"] != DBNull.Value)
                    {
                        item.LastUpdateBy = row["LastUpdateBy"].ToString();
                    }
                    if (row["PromId"] != DBNull.Value)
                    {
                        item.PromId = row["PromId"].ToString();
                    }
                    if (row["CustGradeId"] != DBNull.Value)
                    {
                        item.CustGradeId = row["CustGradeId"].ToString();
                    }
                    if (row["CustGradeCode"] != DBNull.Value)
                    {
                        item.CustGradeCode = row["CustGradeCode"].ToString();
                    }
                    // Marked Unchanged because every value was just read from the table.
                    item.ObjectState = DataState.Unchanged;
                    list.Add(item);
                }
            }
            return list;
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM  POS_PromCustGrade WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), parameter);
            // A null scalar result is reported as a count of 0.
            return ((count == null) ? 0 : Convert.ToInt32(count));
        }

        /// <summary>
        /// Returns every column of rows not flagged as deleted; strWhere follows the same rule as
        /// in GetRecordCount.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" SELECT * ");
            builder.Append(" FROM POS_PromCustGrade ");
            builder.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// pageIndex counts from 1: with pageSize 20 and pageIndex 3 the offset is (3 - 1) * 20 =
        /// 40, so rows 41 to 60 are returned, newest createdTime first.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM POS_PromCustGrade WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            // The order by and limit clauses come after strWhere, so strWhere must not carry its
            // own ordering or limit.
            builder.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Changes only the grade link and the last-update columns; StoreId, PromCode, IsDelete and
        /// IsUpload keep their stored values. Like Add, it returns a command that the caller must
        /// execute.
        /// </summary>
        public DBSQLCommand Update(PromCustGradeMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append("update POS_PromCustGrade set ");
            builder.Append(" LastUpdateTime = @LastUpdateTime , ");
            builder.Append(" LastUpdateBy = @LastUpdateBy ,");
            builder.Append(" CustGradeId = @CustGradeId , ");
            builder.Append(" CustGradeCode = @CustGradeCode  ");
            // The row is matched on its own Id, bound under the name @Id;
            // parameterArray[4] carries model.Id, so only that grade row gets
            // the new grade id and code.
            builder.Append(" where Id=@Id  ");
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { new SQLiteParameter("@LastUpdateTime", DbType.String, 0x13), new SQLiteParameter("@LastUpdateBy", DbType.String, 50), new SQLiteParameter("@CustGradeId", DbType.String, 30), new SQLiteParameter("@CustGradeCode", DbType.String, 30), new SQLiteParameter("@Id", DbType.String, 50) };
            parameterArray[0].Value = model.LastUpdateTime;
            parameterArray[1].Value = model.LastUpdateBy;
            parameterArray[2].Value = model.CustGradeId;
            parameterArray[3].Value = model.CustGradeCode;
            parameterArray[4].Value = model.Id;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }
    }
}
