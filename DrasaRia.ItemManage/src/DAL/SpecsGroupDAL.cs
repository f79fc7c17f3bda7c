/*
 * Builds SQL for the POS_SpecsGroup table and runs its queries through the shared SQLHelper
 * instance. Add, Update and Delete only assemble a DBSQLCommand holding the SQL text and its
 * positional SQLite parameters, and the caller decides when to execute it. GetRecordCount,
 * GetListByPage and GetList run at once and return only rows with IsDelete=0. Each of these
 * appends a caller-supplied condition fragment after that filter. DataTableToList turns the
 * DataTable from a returned DataSet into SpecsGroupMaster objects.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Has no fields, so calls do not depend on each other or on the order they are made in.
    /// </summary>
    public class SpecsGroupDAL
    {
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(SpecsGroupMaster model)
        {            
            // Nothing reaches the database here; the statement exists only in the returned command
            // until the caller executes its Sql with its Parameters.
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SpecsGroup(");
            strSql.Append("Id,StoreId,LastUpdateBy,SpecsType,GroupName,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@LastUpdateBy,@SpecsType,@GroupName,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime");
            strSql.Append(") ");
            // Values are assigned by array index below, so this order must match the assignments.
            // A new column needs its name in both column lists, a parameter here and a value at
            // the same index.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@SpecsType", DbType.String,10),
					new SQLiteParameter("@GroupName", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.SpecsType;
            parameters[4].Value = model.GroupName;
            parameters[5].Value = model.Remark;
            parameters[6].Value = model.IsDelete;
            parameters[7].Value = model.IsUpload;
            parameters[8].Value = model.CreatedTime;
            parameters[9].Value = model.CreatedBy;
            parameters[10].Value = model.LastUpdateTime;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(SpecsGroupMaster model)
        {            
            // Only six columns are rewritten. StoreId, SpecsType, CreatedTime and CreatedBy keep
            // the values written by Add. IsUpload is taken from the model, so the caller chooses
            // its new value.
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_SpecsGroup set ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" GroupName = @GroupName , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime  ");
            // If no row has this Id, the statement changes nothing and raises no error.
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@GroupName", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateBy;
            parameters[2].Value = model.GroupName;
            parameters[3].Value = model.Remark;
            parameters[4].Value = model.IsDelete;
            parameters[5].Value = model.IsUpload;
            parameters[6].Value = model.LastUpdateTime;

            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 删除一条数据,逻辑删除
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The row stays in the table. IsDelete=1 hides it from every read in this class, since
            // each one filters on IsDelete=0. IsUpload is reset to 0 in the same statement.
            strSql.Append(" update  POS_SpecsGroup set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)        };
            parameters[0].Value = Id;


            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount( string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended right after "IsDelete=0 " with nothing in between, so it must
            // start with a connective such as "and GroupName=@GroupName". Every @ name it uses
            // must be supplied in parameter.
            strSql.Append("select count(1) FROM  POS_SpecsGroup WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar becomes 0; any other value goes through Convert.ToInt32.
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_SpecsGroup WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. With pageSize 20 and pageIndex 3, this emits "limit 20
            // offset (3-1)*20", which skips 40 rows and returns rows 41 to 60, newest CreatedTime
            // first. CreatedTime is a string column, so the ordering compares its text.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ",pageSize,pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 实体转化
        /// </summary>
        public List<SpecsGroupMaster> DataTableToList(DataTable dt)
        {
            List<SpecsGroupMaster> modelList = new List<SpecsGroupMaster>();
            // A null or empty table gives an empty list, never null, so callers can iterate
            // without a check.
            if (dt == null|| dt.Rows.Count <= 0)
            {
                return modelList;
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SpecsGroupMaster model = new SpecsGroupMaster();
                    DataRow row = dt.Rows[i];
                    // A DBNull column is skipped and that property keeps the default of a new
                    // SpecsGroupMaster. All eleven column names must exist in dt, or the DataRow
                    // indexer throws ArgumentException.
                    if (row["Id"] != DBNull.Value) { model.Id = row["Id"].ToString(); }
                    if (row["StoreId"] != DBNull.Value) { model.StoreId =row["StoreId"].ToString(); }
                    if (row["LastUpdateBy"] != DBNull.Value) { model.LastUpdateBy = row["LastUpdateBy"].ToString(); }
                    if (row["SpecsType"] != DBNull.Value) { model.SpecsType = row["SpecsType"].ToString(); }
                    if (row["GroupName"] != DBNull.Value) { model.GroupName = row["GroupName"].ToString(); }
                    if (row["Remark"] != DBNull.Value) { model.Remark = row["Remark"].ToString(); }
                    // The flags are read as text and parsed by DataParse.GetInt rather than cast,
                    // whatever type the column arrives in.
                    if (row["IsDelete"] != DBNull.Value) { model.IsDelete = DataParse.GetInt(row["IsDelete"].ToString()); }
                    if (row["IsUpload"] != DBNull.Value) { model.IsUpload = DataParse.GetInt(row["IsUpload"].ToString()); }
                    if (row["CreatedTime"] != DBNull.Value) { model.CreatedTime = row["CreatedTime"].ToString(); }
                    if (row["CreatedBy"] != DBNull.Value) { model.CreatedBy = row["CreatedBy"].ToString(); }
                    if (row["LastUpdateTime"] != DBNull.Value) { model.LastUpdateTime = row["LastUpdateTime"].ToString(); }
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
            // There is no ORDER BY, so rows come back in whatever order SQLite produces.
            // GetListByPage is the method with a fixed order.
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_SpecsGroup ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
          
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        #endregion

        #endregion

    }
}
