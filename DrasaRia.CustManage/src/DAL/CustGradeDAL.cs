/*
 * Manages membership grades in the POS_CustGrade table of the local SQLite database through
 * SQLHelper.GetInstance().GetSQLHelper(). Add and Update write a grade and force IsUpload to 0, so
 * the change counts as not yet synced to the server. Delete soft-deletes a row at once by setting
 * IsDelete=1; DeleteCommand builds the same statement and returns it for the caller to run. The
 * readers, including the code and sort-number lookups, skip rows with IsDelete=1. GetMaxCode and
 * GetMaxSortNo propose the next grade code and sort number, and DataTableToList maps a queried
 * table onto CustGradeMaster objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// Holds no fields: each method builds its own SQL and parameters and fetches the helper on
    /// every call.
    /// </summary>
    public class CustGradeDAL
    {
        #region 会员等级

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(CustGradeMaster model)
        {
            // StoreId, CreatedTime and CreatedBy are written only here, because Update leaves them
            // alone. LastUpdateTime and LastUpdateBy are not part of this insert.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustGrade(");
            strSql.Append("Id,StoreId,UsableNewVIP,CreatedTime,CreatedBy,GradeCode,GradeName,DiscountType,DiscountTypeName,IsPoint,DiscountRate,IsDelete,IsUpload,WholePriceType");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@UsableNewVIP,@CreatedTime,@CreatedBy,@GradeCode,@GradeName,@DiscountType,@DiscountTypeName,@IsPoint,@DiscountRate,@IsDelete,@IsUpload,@WholePriceType");
            strSql.Append(") ");
            // UsableNewVIP is bound as a one-character ANSI string from the model's char field and
            // read back with Convert.ToChar in DataTableToList.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@UsableNewVIP", DbType.AnsiString,1),
					new SQLiteParameter("@CreatedTime", DbType.String,20),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@GradeCode", DbType.String,30),
					new SQLiteParameter("@GradeName", DbType.String,30),
					new SQLiteParameter("@DiscountType", DbType.String,10),
					new SQLiteParameter("@DiscountTypeName", DbType.String,30),
					new SQLiteParameter("@IsPoint", DbType.Int32,8),
					new SQLiteParameter("@DiscountRate", DbType.Int32,4),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@WholePriceType",DbType.String,10)
                                        };
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.usableNewVIP;
            parameters[3].Value = model.createdTime;
            parameters[4].Value = model.createdBy;
            parameters[5].Value = model.gradeCode;
            parameters[6].Value = model.gradeName;
            parameters[7].Value = model.discountType;
            parameters[8].Value = model.discountTypeName;
            parameters[9].Value = model.isPoint;
            parameters[10].Value = model.discountRate;
            // IsDelete is forced to 0 whatever the model holds, so a newly added grade is always
            // live.
            parameters[11].Value = 0;
            parameters[12].Value = 0;//未同步更新到服务器
            parameters[13].Value = model.wholePriceType;

            // Returns true only when the insert affected at least one row.
            int recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (recordCount > 0)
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
        public bool Update(CustGradeMaster model)
        {
            // Update never touches StoreId, CreatedTime, CreatedBy, IsDelete or SortNo. It matches
            // by Id even when the row has IsDelete=1, but it cannot undelete that row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_CustGrade set ");
            strSql.Append(" UsableNewVIP = @UsableNewVIP , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" GradeCode = @GradeCode , ");
            strSql.Append(" GradeName = @GradeName , ");
            strSql.Append(" DiscountType = @DiscountType , ");
            strSql.Append(" DiscountTypeName = @DiscountTypeName , ");
            strSql.Append(" IsPoint = @IsPoint , ");
            strSql.Append(" DiscountRate = @DiscountRate , ");
            // IsUpload is reset to 0 on every update, so an edited grade is marked as not yet
            // synced again.
            strSql.Append(" IsUpload = @IsUpload,  ");
            strSql.Append(" WholePriceType = @WholePriceType  ");
            strSql.Append(" where Id=@Id  ");
            // This array's order differs from the one in Add, so the index assignments below must
            // follow this array. SQLite still binds the values to the SQL by parameter name.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@UsableNewVIP", DbType.AnsiString,1),
					new SQLiteParameter("@LastUpdateTime", DbType.String,20),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@GradeCode", DbType.String,30),
					new SQLiteParameter("@GradeName", DbType.String,30),
					new SQLiteParameter("@DiscountType", DbType.String,10),
					new SQLiteParameter("@DiscountTypeName", DbType.String,30),
					new SQLiteParameter("@IsPoint", DbType.Int32,8),
					new SQLiteParameter("@DiscountRate", DbType.Int32,4),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@WholePriceType",DbType.String,10)
                                        };
            parameters[0].Value = model.id;
            parameters[1].Value = model.usableNewVIP;
            parameters[2].Value = model.lastUpdateTime;
            parameters[3].Value = model.lastUpdateBy;
            parameters[4].Value = model.gradeCode;
            parameters[5].Value = model.gradeName;
            parameters[6].Value = model.discountType;
            parameters[7].Value = model.discountTypeName;
            parameters[8].Value = model.isPoint;
            parameters[9].Value = model.discountRate;
            parameters[10].Value = 0;
            parameters[11].Value = model.wholePriceType;

            // Returns false when no row has this Id.
            int recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (recordCount > 0)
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
            // Soft delete: the row stays in the table, every reader here skips it, and IsUpload=0
            // marks the deletion as not yet synced.
            strSql.Append(" update  POS_CustGrade set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            int recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (recordCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据Id判断记录是否存在
        /// </summary>
        public bool GetRecordCountById(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select count(1) FROM  POS_CustGrade WHERE IsDelete=0 AND Id=@Id", id);
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = id;
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            // Returns false for a null or DBNull scalar or a count of 0, and true for any positive
            // count. A soft-deleted row with this Id counts as absent.
            if (countValue == null || countValue == DBNull.Value || Convert.ToInt32(countValue) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 根据条件获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended after IsDelete=0 with no connector, so it must begin with one
            // such as " AND GradeCode=@GradeCode". Its placeholders must be in the parameter
            // array.
            strSql.Append("select count(1) FROM  POS_CustGrade WHERE IsDelete=0 ");
            if (!String.IsNullOrEmpty(strWhere))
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
        /// <summary>
        /// 获取会员等级列表 - 分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_CustGrade WHERE IsDelete=0 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Here the offset is computed in C# rather than by SQLite, and pageIndex is 1-based.
            // For example, pageSize 10 and pageIndex 2 give limit 10 offset 10, the second page in
            // newest-first CreatedTime order.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        ///  删除语句
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand DeleteCommand(string Id)
        {
            // Builds the same soft-delete statement as Delete but does not execute it; running the
            // returned DBSQLCommand is left to the caller.
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_CustGrade set IsDelete=1,IsUpload=0 where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = Id;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }
        /// <summary>
        /// 获得下一个等级编号(最大四位编号加1)
        /// </summary>
        /// <returns></returns>
        public int GetMaxCode()
        {
            StringBuilder strSql = new StringBuilder();
            // Only live grade codes that are exactly four characters long and that SQLite's Round
            // reads as greater than 0 are considered. Codes of any other length or non-positive
            // value do not affect the next number.
            strSql.Append("select MAX( GradeCode ) FROM POS_CustGrade WHERE IsDelete=0 AND Round(GradeCode,0)>0 AND length(GradeCode)=4 ");
            object maxCodeValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            // With no qualifying rows, MAX yields NULL. If the helper returns that as DBNull, its
            // ToString is empty, TryParse fails and the method returns 1, the same as for a null
            // scalar.
            if (maxCodeValue == null)
            {
                return 1;
            }
            else
            {
                int code;
                // A maximum that reads back as "0012" parses to 12, so the method returns 13. The
                // result is an int, so leading zeros are not kept.
                return int.TryParse(maxCodeValue.ToString(),out code)? code + 1:1;
            }
        }
        /// <summary>
        /// 获得下一个排序号(最大排序号加1)
        /// </summary>
        /// <returns></returns>
        public int GetMaxSortNo()
        {
            StringBuilder strSql = new StringBuilder();
            // Neither Add nor Update in this class writes SortNo; this only reads the largest live
            // value.
            strSql.Append(" select MAX( SortNo ) FROM POS_CustGrade WHERE IsDelete=0 ");
            object maxSortValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            if (maxSortValue == null)
            {
                return 1;
            }
            else
            {
                int code;
                // A non-numeric or missing maximum falls back to 1, just as in GetMaxCode.
                return int.TryParse(maxSortValue.ToString(), out code) ? code + 1 : 1;
            }
        }
        /// <summary>
        /// 获取会员等级列表
        /// </summary>
        /// DataTable 转 List
        public List<CustGradeMaster> DataTableToList(DataTable dt)
        {
            // The result is an empty list, not null, when the table is null or has no rows.
            List<CustGradeMaster> aList = new List<CustGradeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    CustGradeMaster t = new CustGradeMaster();
                    // A NULL column leaves the field at its default. Each column read here, except
                    // WholePriceType, must exist in the table, because indexing a DataRow by an
                    // absent column name throws.
                    if (row["Id"] != DBNull.Value)
                    {
                        t.id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        t.storeId = row["StoreId"].ToString();
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        t.createdTime = row["CreatedTime"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        t.createdBy = row["CreatedBy"].ToString();
                    }
                    if (row["LastUpdateTime"] != DBNull.Value)
                    {
                        t.lastUpdateTime = row["LastUpdateTime"].ToString();
                    }
                    if (row["LastUpdateBy"] != DBNull.Value)
                    {
                        t.lastUpdateBy = row["LastUpdateBy"].ToString();
                    }
                    if (row["GradeCode"] != DBNull.Value)
                    {
                        t.gradeCode = row["GradeCode"].ToString();
                    }
                    if (row["GradeName"] != DBNull.Value)
                    {
                        t.gradeName = row["GradeName"].ToString();
                    }
                    if (row["DiscountType"] != DBNull.Value)
                    {
                        t.discountType = row["DiscountType"].ToString();
                    }
                    if (row["DiscountTypeName"] != DBNull.Value)
                    {
                        t.discountTypeName = row["DiscountTypeName"].ToString();
                    }
                    if (row["IsPoint"] != DBNull.Value)
                    {
                        t.isPoint = DataParse.GetInt(row["IsPoint"].ToString());
                    }
                    if (row["DiscountRate"] != DBNull.Value)
                    {
                        t.discountRate = DataParse.GetInt(row["DiscountRate"].ToString());
                    }
                    if (row["IsDelete"] != DBNull.Value)
                    {
                        t.isDelete = DataParse.GetInt(row["IsDelete"].ToString());
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        t.isUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }
                    if (row["UsableNewVIP"] != DBNull.Value)
                    {
                        // Convert.ToChar needs a single-character value here, matching the
                        // one-character UsableNewVIP parameter that Add and Update write.
                        t.usableNewVIP = Convert.ToChar(row["UsableNewVIP"]);
                    }
                    // WholePriceType is checked with Columns.Contains first, so a table without
                    // that column still converts and leaves wholePriceType at its default.
                    if (dt.Columns.Contains("WholePriceType") && row["WholePriceType"] != DBNull.Value)
                    {
                        t.wholePriceType = row["WholePriceType"].ToString();
                    }
                    aList.Add(t);
                }
            }
            return aList;
        }
        /// <summary>
        /// 获取会员等级列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_CustGrade ");
            // Unpaged and unordered: returns every live grade that passes strWhere, which follows
            // the same leading-connector rule as GetRecordCount.
            strSql.Append(" WHERE IsDelete=0 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
    }
}
