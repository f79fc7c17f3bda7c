/*
 * Stores and reads role rows in the SQLite table POS_SysRole through the shared SQLHelper
 * instance. Rows are never removed; deleting sets IsDelete=1, and every read except IsExist
 * filters on IsDelete=0. Every write here sets IsUpload to 0, so a changed row always ends up with
 * that flag cleared. GetMaxCode supplies the next numeric RoleCode and IsExist checks a name
 * within a store, both usable before building an Add command. GetRecordCount and GetListByPage
 * take the same strWhere and parameters so a count and its pages agree, and DataTableToList maps a
 * returned table to models.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Data access for POS_SysRole. Add, Update and DeleteCommand only build commands for the
    /// caller to run, often inside a transaction; the other methods run at once.
    /// </summary>
    public class SysRoleDAL
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(SysRoleMaster model)
        {
            // Nothing is run here; the caller executes the returned command, and no duplicate
            // check happens at this point.
            DBSQLCommand sqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SysRole(");
            strSql.Append("Id,StoreId,StoreCode,RoleCode,RoleName,RoleType,CreatedBy,CreatedTime,IsSys,IsDelete,IsUpload");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@StoreCode,@RoleCode,@RoleName,@RoleType,@CreatedBy,@CreatedTime,@IsSys,@IsDelete,@IsUpload");
            strSql.Append(") ");
            // Parameters are filled by index below, so the order of this array and of the
            // assignments must stay in step.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@StoreCode", DbType.String,30),
					new SQLiteParameter("@RoleCode", DbType.String,20),
					new SQLiteParameter("@RoleName", DbType.String,30),
					new SQLiteParameter("@RoleType", DbType.String,2),
					new SQLiteParameter("@CreatedBy", DbType.String,30),
					new SQLiteParameter("@CreatedTime", DbType.DateTime),
                    new SQLiteParameter("@IsSys", DbType.UInt16),
					new SQLiteParameter("@IsDelete", DbType.UInt16),
                    new SQLiteParameter("@IsUpload", DbType.UInt16)};
            // Id is taken from the model as is; no key is generated here, so the caller must
            // supply a unique one.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.StoreCode;
            parameters[3].Value = model.RoleCode;
            parameters[4].Value = model.RoleName;
            parameters[5].Value = model.RoleType;
            parameters[6].Value = model.CreatedBy;
            parameters[7].Value = model.CreatedTime;
            // A new role always starts as non-system, not deleted and with IsUpload 0, whatever
            // IsSys or IsDelete the model holds.
            parameters[8].Value = 0;
            parameters[9].Value = 0;
            parameters[10].Value = 0;
            sqlCmd.Sql = strSql.ToString();
            sqlCmd.Parameters = parameters;
            return sqlCmd;
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="id"></param>
        public bool IsExist(string id, string roleName, string storeCode)
        {
            // Counts roles in the same store with the same name but a different Id. Passing a
            // role's own Id when editing excludes that row, while a new, unsaved Id excludes
            // nothing. There is no IsDelete filter, so the name of a soft-deleted role still
            // counts as taken.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from POS_SysRole ");
            strSql.Append("    where StoreCode = @StoreCode ");
            strSql.Append("    and RoleName = @RoleName  ");
            strSql.Append("    and Id <> @Id  ");
            SQLiteParameter[] parms = new SQLiteParameter[]
            {
                new SQLiteParameter("@StoreCode",DbType.String,30),
                new SQLiteParameter("@RoleName",DbType.String,30),
                new SQLiteParameter("@Id",DbType.String,50)
            };
            parms[0].Value = storeCode;
            parms[1].Value = roleName;
            parms[2].Value = id;
            // The count comes back as an object and is compared as text, so any count other than
            // "0", such as "2", gives true.
            string strR = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parms).ToString();
            if (strR != "0")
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
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(SysRoleMaster model)
        {
            DBSQLCommand sqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Only StoreCode, RoleName and RoleType change; StoreId, RoleCode, CreatedBy,
            // CreatedTime and IsSys keep their stored values.
            strSql.Append("update POS_SysRole set ");
            strSql.Append(" StoreCode = @StoreCode , ");
            strSql.Append(" RoleName = @RoleName , ");
            strSql.Append(" RoleType = @RoleType , ");
            strSql.Append(" IsUpload = 0  ");
            strSql.Append(" where Id=@Id  ");

            // Parameters bind by name, so their order here need not follow the order of the SET
            // clause.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreCode", DbType.String,30),
					new SQLiteParameter("@RoleName", DbType.String,30),
                    new SQLiteParameter("@RoleType", DbType.String,2)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreCode;
            parameters[2].Value = model.RoleName;
            parameters[3].Value = model.RoleType;
          
            sqlCmd.Sql = strSql.ToString();
            sqlCmd.Parameters = parameters;
            return sqlCmd;
        }
        /// <summary>
        /// 验证是否是系统角色，如果是系统角色，则不能删除
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public bool IsSysRole(string roleId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_SysRole ");
            // A role counts as system when IsSys is 1 or RoleType is 'S'; null values are read as
            // 0 and '' and so never match. An unknown or soft-deleted id gives a count of 0 and
            // therefore false.
            strSql.Append("WHERE IsDelete=0 AND id = @roleId AND (ifnull(IsSys,0) = 1 OR ifnull(RoleType,'')='S')");
            SQLiteParameter[] parms = new SQLiteParameter[]{
                new SQLiteParameter("@roleId",roleId)
            };
            int res = Convert.ToInt32(DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parms));
            if (res > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Next numeric role code, taking only four-character codes whose numeric value is above 0.
        /// Example: codes 0001 and 0007 give 8. With no match MAX returns null, which may reach
        /// here as DBNull; it fails to parse and gives 1. Formatting back to four digits is left to
        /// the caller.
        /// </summary>
        public int GetMaxCode()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MAX( RoleCode ) ");
            strSql.Append("FROM POS_SysRole ");
            strSql.Append(" WHERE IsDelete=0 ");
            // MAX compares RoleCode as text, which matches numeric order only because the length
            // is fixed at 4.
            strSql.Append(" AND Round(RoleCode,0)>0 AND Length(RoleCode) = 4 ");

            // A text code such as "ABCD" converts to 0 in SQLite's Round and is dropped, so
            // letters cannot win the MAX comparison.
            object _MaxCode = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            if (_MaxCode == null)
            {
                return 1;
            }
            else
            {
                int _intVar;
                // TryParse accepts leading zeros, so a maximum of "0042" parses to 42 and the
                // method returns 43.
                if (int.TryParse(_MaxCode.ToString(), out _intVar))
                {
                    return _intVar + 1;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {

            StringBuilder strSql = new StringBuilder();
            // This soft delete runs at once and matches on Id alone, so unlike DeleteCommand it
            // also marks system roles; IsSysRole is the separate check.
            strSql.Append(" update  POS_SysRole set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)            };
            parameters[0].Value = Id;
            // An Id that is already deleted still matches the WHERE and returns true; only an
            // unknown Id gives false.
            if (DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Command form of the soft delete, which also skips system roles through IsSys=0; a row
        /// with null IsSys is not matched either.
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand sqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_SysRole set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id and IsSys=0 ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)            };
            parameters[0].Value = Id;
            sqlCmd.Sql = strSql.ToString();
            sqlCmd.Parameters = parameters;
            return sqlCmd;
        }
        /// <summary>
        /// strWhere is appended after "IsDelete=0", so it must start with AND and use parameters
        /// from the given array.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_SysRole ");
            strSql.Append("WHERE IsDelete=0 ");
            // A null or empty strWhere counts every undeleted role.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object recordCount = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 turns the SQLite count, which normally arrives as a long, into
                // an int.
                return Convert.ToInt32(recordCount);
            }
        }
        /// <summary>
        /// pageIndex starts at 1. Example: pageSize 20, pageIndex 3 gives limit 20 offset 40.
        /// strWhere follows the same rule as GetRecordCount.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_SysRole ");
            strSql.Append("WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Rows come newest first by createdTime. pageSize and the offset are formatted
            // straight into the SQL text rather than bound, so for example pageIndex 1 gives
            // offset 0.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ",pageSize,(pageIndex-1)*pageSize);
            return DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }
        /// <summary>
        /// Maps only Id, StoreId, RoleCode, RoleName and RoleType; other columns keep the model
        /// defaults. Null or empty tables give an empty list.
        /// </summary>
        public List<SysRoleMaster> DataTableToList(DataTable dt)
        {
            List<SysRoleMaster> modelList = new List<SysRoleMaster>();
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                        DataRow dr = dt.Rows[n];
                        SysRoleMaster model = new SysRoleMaster();
                        // Each of these five columns must exist in dt, because the string indexer
                        // throws for an unknown column; tables from GetList or GetListByPage
                        // contain them through SELECT *.
                        if (dr["Id"] != DBNull.Value)
                            model.Id = dr["Id"].ToString();
                        if (dr["StoreId"] != DBNull.Value)
                            model.StoreId = dr["StoreId"].ToString();
                        if (dr["RoleCode"] != DBNull.Value)
                            model.RoleCode = dr["RoleCode"].ToString();
                        if (dr["RoleName"] != DBNull.Value)
                            model.RoleName = dr["RoleName"].ToString();
                        if (dr["RoleType"] != DBNull.Value)
                            model.RoleType = dr["RoleType"].ToString();
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // This uses the same undeleted filter and strWhere rule as GetListByPage, but with no
            // ORDER BY or LIMIT, so all matching rows come back in whatever order SQLite returns
            // them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_SysRole ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
