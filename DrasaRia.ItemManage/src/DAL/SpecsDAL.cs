/*
 * Builds and runs SQLite statements for the POS_Specs table and maps its rows back to SpecsMaster
 * objects. Add, Update and Delete only assemble a DBSQLCommand and leave running it to the caller,
 * while the count, list, maximum-code and join queries run at once through the SQLHelper
 * singleton. Reads return a DataSet, whose table DataTableToList can turn into SpecsMaster objects
 * column by column. Every query appends the caller's strWhere after its own WHERE condition, so
 * strWhere must begin with a connective such as " and ..." and its placeholders must be in the
 * accompanying parameter array.
 */
using System; 
using System.Data.SQLite;
using System.Data.Common;  
using System.Data; 
using System.Text; 
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity; 
using System.Collections.Generic;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据访问类:款型属性信息表
    /// </summary>
    public class SpecsDAL
    {
        #region Add

        /// <summary>
        ///  增加一条数据
        /// </summary>
        public DBSQLCommand Add(SpecsMaster model)
        {
            // Returned without being run; twelve columns, and the Value assignments below index
            // the parameters array in the column-list order, 0 for Id through 11 for CreatedTime.
            DBSQLCommand dbm = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Specs(");
            strSql.Append("Id,StoreId,CreatedBy,LastUpdateTime,LastUpdateBy,SpecsType,SpecsCode,SpecsName,Remark,IsDelete,IsUpload,CreatedTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@SpecsType,@SpecsCode,@SpecsName,@Remark,@IsDelete,@IsUpload,@CreatedTime");
            strSql.Append(") ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@SpecsType", DbType.String,10),
					new SQLiteParameter("@SpecsCode", DbType.String,10),
					new SQLiteParameter("@SpecsName", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19)};

            // IsDelete and IsUpload come from the model here, so the caller chooses the initial
            // flag values.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CreatedBy;
            parameters[3].Value = model.LastUpdateTime;
            parameters[4].Value = model.LastUpdateBy;
            parameters[5].Value = model.SpecsType;
            parameters[6].Value = model.SpecsCode;
            parameters[7].Value = model.SpecsName;
            parameters[8].Value = model.Remark;
            parameters[9].Value = model.IsDelete;
            parameters[10].Value = model.IsUpload;
            parameters[11].Value = model.CreatedTime;

            dbm.Sql = strSql.ToString();
            dbm.Parameters = parameters;
            return dbm;

        }
        #endregion

        #region Update  

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(SpecsMaster model)
        {
            // Every column is overwritten from the model, including CreatedTime, IsDelete and
            // IsUpload, so whatever the model holds, unset properties included, replaces the
            // stored values; load the full record first, for example through DataTableToList.
            DBSQLCommand dbm = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Specs set ");
            // Id is both assigned from @Id and matched by @Id, so the key itself never changes;
            // the row to update is chosen only by the model's Id.
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" SpecsType = @SpecsType , ");
            strSql.Append(" SpecsCode = @SpecsCode , ");
            strSql.Append(" SpecsName = @SpecsName , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@SpecsType", DbType.String,10),
					new SQLiteParameter("@SpecsCode", DbType.String,10),
					new SQLiteParameter("@SpecsName", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CreatedBy;
            parameters[3].Value = model.LastUpdateTime;
            parameters[4].Value = model.LastUpdateBy;
            parameters[5].Value = model.SpecsType;
            parameters[6].Value = model.SpecsCode;
            parameters[7].Value = model.SpecsName;
            parameters[8].Value = model.Remark;
            parameters[9].Value = model.IsDelete;
            parameters[10].Value = model.IsUpload;
            parameters[11].Value = model.CreatedTime;
            dbm.Sql = strSql.ToString();
            dbm.Parameters = parameters;
            return dbm;
        }

        #endregion

        #region  Delete

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            // Soft delete: the row stays in POS_Specs with IsDelete=1, which hides it from
            // GetRecordCount, GetListByPage and GetList, and IsUpload is reset to 0. Like Add and
            // Update, it only builds the command, so nothing changes until the caller executes it.
            DBSQLCommand dbm = new DBSQLCommand();

            StringBuilder sql = new StringBuilder();
            sql.Append(" update  POS_Specs set IsDelete=1,IsUpload=0 ");
            sql.Append(" where ID=@Id");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;

            dbm.Sql = sql.ToString();
            dbm.Parameters = parameters;
            return dbm;

        }
        /// <summary>
        /// Counts non-deleted rows under the same strWhere as GetListByPage; a null result from
        /// ExecuteScalar becomes 0.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Specs WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(recordCount);
            }
        }

        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_Specs WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // SQLite does the offset arithmetic: pageSize 20 and pageIndex 3 give "limit 20 offset
            // (3-1)*20", which is rows 41 to 60, ordered by descending specsCode.
            strSql.AppendFormat(" order by specsCode desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }



        #endregion

        #region 得到对象实体列表



        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<SpecsMaster> DataTableToList(DataTable dt)
        {
            // Always returns a list, empty when dt is null or has no rows, so callers need no null
            // check.
            List<SpecsMaster> modelList = new List<SpecsMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dataRow = dt.Rows[i];
                    SpecsMaster model = new SpecsMaster();

                    // Each field is copied only when its column exists and is not DBNull, so a
                    // table with fewer columns, such as the one from GetListS, still maps and the
                    // missing properties keep their SpecsMaster defaults.
                    if (dt.Columns.Contains("Id") && dataRow["Id"] != DBNull.Value)
                    {
                        model.Id = dataRow["Id"].ToString();
                    }
                    if (dt.Columns.Contains("StoreId") && dataRow["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dataRow["StoreId"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedBy") && dataRow["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dataRow["CreatedBy"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateTime") && dataRow["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dataRow["LastUpdateTime"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateBy") && dataRow["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dataRow["LastUpdateBy"].ToString();
                    }
                    if (dt.Columns.Contains("SpecsType") && dataRow["SpecsType"] != DBNull.Value)
                    {
                        model.SpecsType = dataRow["SpecsType"].ToString();
                    }
                    if (dt.Columns.Contains("SpecsCode") && dataRow["SpecsCode"] != DBNull.Value)
                    {
                        model.SpecsCode = dataRow["SpecsCode"].ToString();
                    }
                    if (dt.Columns.Contains("SpecsName") && dataRow["SpecsName"] != DBNull.Value)
                    {
                        model.SpecsName = dataRow["SpecsName"].ToString();
                    }
                    if (dt.Columns.Contains("Remark") && dataRow["Remark"] != DBNull.Value)
                    {
                        model.Remark = dataRow["Remark"].ToString();
                    }
                    // The two flag columns are read as text and turned into integers by
                    // DataParse.GetInt; every other field stays a string.
                    if (dt.Columns.Contains("IsDelete") && dataRow["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dataRow["IsDelete"].ToString());
                    }
                    if (dt.Columns.Contains("IsUpload") && dataRow["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dataRow["IsUpload"].ToString());
                    }
                    if (dt.Columns.Contains("CreatedTime") && dataRow["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dataRow["CreatedTime"].ToString();
                    }

                    modelList.Add(model);

                }
            }
            return modelList;

        }
        #endregion

        #region  GetList
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns every non-deleted row matching strWhere, with no ordering or paging.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Specs ");
            strSql.Append(" WHERE IsDelete=0 ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 获得最大款型编码
        /// </summary>
        public int GetMaxSpecsCode(string strWhere, SQLiteParameter[] parameter)
        {
            // Any exception from building, running or converting the query is caught and reported
            // as 0, the same value as an empty result, so a caller cannot tell a failure from a
            // table with no codes.
            try
            {
                StringBuilder strSql = new StringBuilder();
                // round() makes SQLite compare the codes as numbers, so codes "9" and "10" yield
                // 10, and a non-numeric code rounds to 0. The filter is "1=1" rather than
                // IsDelete=0, so soft-deleted rows still count toward the maximum, while strWhere
                // can still start with " and".
                strSql.Append("SELECT max(round(SpecsCode)) FROM  POS_Specs Where 1=1 ");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(strWhere);
                }

                object maxSpecsCode = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
                // A null scalar is answered with 0; a real maximum such as 10.0 becomes 10 through
                // Convert.ToInt32.
                if (maxSpecsCode == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(maxSpecsCode);
                }
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 请款中主子款型信息
        /// </summary>
        /// <param name="strWhere">sql形式的查询条件</param>
        public DataSet GetListS(string strWhere, SQLiteParameter[] parameter)
        {
            // Lists rows from POS_SpecsGroupRef with name and type looked up in POS_Specs by
            // SpecsCode. The LEFT JOIN keeps reference rows with no matching spec, leaving
            // SpecsName and SpecsType as DBNull, and repeats a reference row once per matching
            // POS_Specs row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT*");
            strSql.Append(" FROM (SELECT rf.Id, rf.SpecsCode,cs.SpecsName,rf.SpecsGroupId,rf.IsDelete,cs.SpecsType,rf.SpecsId");
            strSql.Append(" FROM POS_SpecsGroupRef rf LEFT JOIN POS_Specs cs ON rf.SpecsCode = cs.SpecsCode) ");

            // Wrapping the join in subquery K lets strWhere name its columns without table
            // prefixes. IsDelete here is rf.IsDelete, the only one selected, so a soft-deleted
            // POS_Specs row does not by itself hide the reference row.
            strSql.Append("AS K WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
    }
}
