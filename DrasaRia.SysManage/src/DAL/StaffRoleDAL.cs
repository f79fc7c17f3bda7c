/*
 * Reads and writes staff-to-role assignments in the local SQLite table POS_StaffRole, plus one
 * check against POS_SysRole. Every database call goes through the shared SQLHelper instance. Add,
 * Update and Delete run their statement at once and return true when at least one row is affected.
 * AddList, UpdateSQL and DeleteSQL build the same kind of statement but only return it as a
 * DBSQLCommand for the caller to run. Removal is soft: Delete sets IsDelete=1 and IsUpload=0, and
 * every read here filters on IsDelete=0. Query results come back as DataSets, and DataTableToList
 * turns a table into StaffRoleMaster objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.ResultModel;

namespace DrasaRia.SysManage.DAL
{
	/// <summary>
	/// 数据访问类:StaffRoleDAL
	/// </summary>
	public class StaffRoleDAL
	{     
        #region 增加,修改一条数据==============================================================

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(StaffRoleMaster model)
        {
            // Inserts one row with all eleven columns, including LastUpdateBy and LastUpdateTime.
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into POS_StaffRole(");
			strSql.Append("Id,StoreId,LastUpdateBy,StaffId,StaffCode,RoleId,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime");
			strSql.Append(") values (");
			strSql.Append("@Id,@StoreId,@LastUpdateBy,@StaffId,@StaffCode,@RoleId,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime");
			strSql.Append(") ");

			// The parameter values below are set by array position, so this order must match the
			// index assignments. For example, index 4 is @StaffCode and gets model.StaffCode.
			// Reordering one list without the other writes fields into the wrong columns.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@StaffId", DbType.String,50),
					new SQLiteParameter("@StaffCode", DbType.String,30),
					new SQLiteParameter("@RoleId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.DateTime)};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.LastUpdateBy;
			parameters[3].Value = model.StaffId;
			parameters[4].Value = model.StaffCode;
			parameters[5].Value = model.RoleId;
			parameters[6].Value = model.IsDelete;
			parameters[7].Value = model.IsUpload;
			parameters[8].Value = model.CreatedTime;
			parameters[9].Value = model.CreatedBy;
			parameters[10].Value = model.LastUpdateTime;
			// The result is true only when the helper reports more than zero affected rows.
			// Otherwise it is false.
			if ( SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
			{
				return true;
			}
			return false;
        }

        /// <summary>
        ///  增加一条数据
        /// </summary>
        public DBSQLCommand AddList(StaffRoleMaster model)
        {
            // Nothing is executed here. The SQL text and its parameters are packed into a
            // DBSQLCommand so the caller decides when to run it, possibly together with other
            // commands.
            DBSQLCommand sqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_StaffRole(");
            // Unlike Add, this column list leaves out LastUpdateBy and LastUpdateTime, so this
            // insert does not write them.
            strSql.Append("Id,StoreId,StaffId,StaffCode,RoleId,IsDelete,IsUpload,CreatedTime,CreatedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@StaffId,@StaffCode,@RoleId,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy");
            strSql.Append(") ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@StaffId", DbType.String,50),
					new SQLiteParameter("@StaffCode", DbType.String,30),
					new SQLiteParameter("@RoleId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)};
            // Positions shift compared with Add because the two columns are missing, so here index
            // 2 is @StaffId rather than @LastUpdateBy.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.StaffId;
            parameters[3].Value = model.StaffCode;
            parameters[4].Value = model.RoleId;
            parameters[5].Value = model.IsDelete;
            parameters[6].Value = model.IsUpload;
            parameters[7].Value = model.CreatedTime;
            parameters[8].Value = model.CreatedBy;
            sqlCommand.Sql = strSql.ToString();
            sqlCommand.Parameters = parameters;
            return sqlCommand;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(StaffRoleMaster model)
        {
            // Rewrites every column of the row matched by Id. Id also appears in the SET list, and
            // since it is bound to the same value as the WHERE key it stays as it was.
            StringBuilder strSql=new StringBuilder();
			strSql.Append("update POS_StaffRole set ");
			strSql.Append(" Id = @Id , ");
			strSql.Append(" StoreId = @StoreId , ");
			strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
			strSql.Append(" StaffId = @StaffId , ");
			strSql.Append(" StaffCode = @StaffCode , ");
			strSql.Append(" RoleId = @RoleId , ");
			strSql.Append(" IsDelete = @IsDelete , ");
			strSql.Append(" IsUpload = @IsUpload , ");
			strSql.Append(" CreatedTime = @CreatedTime , ");
			strSql.Append(" CreatedBy = @CreatedBy , ");
			strSql.Append(" LastUpdateTime = @LastUpdateTime  ");
			strSql.Append(" where Id=@Id  ");

			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@StaffId", DbType.String,50),
					new SQLiteParameter("@StaffCode", DbType.String,30),
					new SQLiteParameter("@RoleId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.DateTime)};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.LastUpdateBy;
			parameters[3].Value = model.StaffId;
			parameters[4].Value = model.StaffCode;
			parameters[5].Value = model.RoleId;
			parameters[6].Value = model.IsDelete;
			parameters[7].Value = model.IsUpload;
			parameters[8].Value = model.CreatedTime;
			parameters[9].Value = model.CreatedBy;
			parameters[10].Value = model.LastUpdateTime;

			// Returns false when no row has this Id, because zero affected rows is not greater
			// than zero.
			if ( SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
			{
				return true;
			}
			return false;
        }

        /// <summary>
        /// 更新一条数据sql
        /// </summary>
        public DBSQLCommand UpdateSQL(StaffRoleMaster model)
        {
            // Builds a partial update that touches only LastUpdateBy, IsDelete, IsUpload and
            // LastUpdateTime. The staff, role, store and creation columns are left unchanged.
            DBSQLCommand sqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_StaffRole set ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime  ");
            strSql.Append(" where Id=@Id  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.DateTime)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateBy;
            parameters[2].Value = model.IsDelete;
            // IsUpload is always written as 0 whatever model.IsUpload holds. Every change built
            // here therefore leaves the row flagged as not uploaded.
            parameters[3].Value = 0;
            parameters[4].Value = model.LastUpdateTime;
            sqlCommand.Sql = strSql.ToString();
            sqlCommand.Parameters = parameters;
            return sqlCommand;
        }

        #region 删除

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {

			// Soft delete: the row stays in the table with IsDelete=1, and IsUpload=0 flags the
			// change as not uploaded. The IsDelete=0 filter in the queries then hides it.
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" update  POS_StaffRole set IsDelete=1,IsUpload=0 ");
			strSql.Append(" where Id=@Id ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
			parameters[0].Value = Id;

			if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
			{
				return true;
			}
			return false;
        }

        /// <summary>
        /// 删除一条数据-sql
        /// </summary>
        public DBSQLCommand DeleteSQL(string Id)
        {
            // Builds the same soft-delete statement as Delete but returns it unexecuted, for the
            // caller to run.
            DBSQLCommand sqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_StaffRole set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            sqlCommand.Sql = strSql.ToString();
            sqlCommand.Parameters = parameters;
            return sqlCommand;
        }

        /// <summary>
        /// 返回数据总条数,参数用于传递where条件（不带where关键字）
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The base query already ends with "IsDelete=0 ", so strWhere is appended directly and
            // must begin with AND. For example, " AND StoreId=@StoreId" needs a matching @StoreId
            // entry in parameter.
            strSql.Append("select count(1) FROM  POS_StaffRole WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0. Any other result is converted to int.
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
        /// 是否还有系统角色
        /// </summary>
        /// <param name="roleId">角色表ID</param>
        /// <returns>true=还存在有该角色，false：不存在</returns>
        public bool StillHaveSysRole(string roleId)
        {
            // Counts the live assignments that use roleId. For example, two staff holding the role
            // give a count of 2, so the result is true. A role whose assignments are all
            // soft-deleted gives 0 and false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_StaffRole WHERE IsDelete=0 ");
            strSql.Append("AND RoleId = @roleId");
            // Built from name and value only, so the parameter type comes from the value passed
            // in.
            SQLiteParameter[] parameters = { new SQLiteParameter("@roleId", roleId)};

            // Convert.ToInt32 turns a null object into 0, so a null scalar reads as "no rows".
            int cnt = Convert.ToInt32(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters));
            if (cnt > 0)
                return true;

            return false;
        }
        /// <summary>
        /// 是否系统角色
        /// </summary>
        /// <param name="roleId">角色Id</param>
        /// <returns>true=系统角色，false：不是</returns>
        public bool IsSysRole(string roleId)
        {
            StringBuilder strSql = new StringBuilder();
            // Checks POS_SysRole rather than the staff table, filtering on its RoleId column and
            // on IsSys = 1, with soft-deleted role rows excluded.
            strSql.Append("select count(1) FROM  POS_SysRole WHERE IsDelete=0 ");
            strSql.Append("AND RoleId = @roleId AND IsSys = 1 ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@roleId", roleId) };

            int cnt = Convert.ToInt32(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters));
            if (cnt > 0)
                return true;

            return false;
        }
        #endregion

        #region 查询==========================================

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql=new StringBuilder();
            // strWhere follows "IsDelete=0 " directly, so it must start with AND. Any parameters
            // it names must be supplied in parameter.
            strSql.Append("SELECT * FROM POS_StaffRole WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based and the offset is pageSize*(pageIndex-1). For example, pageSize
            // 20 and pageIndex 3 give limit 20 offset 40, which returns rows 41 to 60 in
            // descending createdTime order.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, pageSize * (pageIndex - 1));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }

        /// <summary>
        /// Maps each row of dt to a StaffRoleMaster. A null or empty table yields an empty list,
        /// never null. Columns holding DBNull leave the matching property at its default.
        /// </summary>
        public List<StaffRoleMaster> DataTableToList(DataTable dt) 
        {
            List<StaffRoleMaster> ModelList = new List<StaffRoleMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    StaffRoleMaster model = new StaffRoleMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["StaffId"] != DBNull.Value)
                    {
                        model.StaffId = dr["StaffId"].ToString();
                    }
                    if (dr["StaffCode"] != DBNull.Value)
                    {
                        model.StaffCode = dr["StaffCode"].ToString();
                    }
                    if (dr["RoleId"] != DBNull.Value)
                    {
                        model.RoleId = dr["RoleId"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // IsDelete and IsUpload are read through their string form and parsed by
                        // DataParse.GetInt. This works whether the provider hands back a long, an
                        // int or text.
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
                        // LastUpdateTime is kept as text here, even though Add and Update bind it
                        // as DbType.DateTime.
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    try
                    {
                        // dt must include a RoleName column, which GetList supplies through its
                        // join. Reading a missing column makes the DataRow indexer throw, and the
                        // catch passes that exception on.
                        if (dr["RoleName"] != DBNull.Value)
                        {
                            model.RoleName = dr["RoleName"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    ModelList.Add(model);
                }
            }
            return ModelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Columns are named explicitly and qualified by alias, so any strWhere condition must
            // also refer to columns through A or B.
            strSql.Append(" SELECT A.Id,A.StoreId,A.StaffId,A.StaffCode,A.RoleId,B.RoleName,A.IsDelete,A.IsUpload,A.CreatedTime,A.CreatedBy,A.LastUpdateTime,A.LastUpdateBy ");
            // The LEFT JOIN keeps assignments whose RoleId matches no POS_SysRole Id. Those rows
            // come back with RoleName as DBNull, which DataTableToList skips.
            strSql.Append(" FROM POS_StaffRole A LEFT JOIN POS_SysRole B ON A.RoleId = B.Id ");
            // strWhere is appended after this filter, so it must begin with AND, for example " AND
            // A.StaffId=@StaffId".
            strSql.Append(" WHERE A.IsDelete=0 ");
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
