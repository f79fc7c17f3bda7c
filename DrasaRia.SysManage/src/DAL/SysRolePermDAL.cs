/*
 * Builds SQL for the POS_SysRolePerm table, which links a role to menu codes and permission item
 * codes. Add, Update and Delete only assemble a DBSQLCommand holding SQL text and SQLite
 * parameters; they never run it, so the caller executes it. The query methods run at once through
 * the shared SQLHelper instance and return raw DataSets. DataTableToList turns those rows into
 * SysRolePermMaster objects, including the extra name columns that the joined queries produce.
 * Every strWhere argument is appended as-is after an existing WHERE condition, so it must begin
 * with a connector such as " and ".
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
	public class SysRolePermDAL
	{
		/// <summary>
		/// IsDelete and IsUpload are written as 0 whatever the model holds, so a new row starts as
		/// not deleted and not uploaded.
		/// </summary>
		public DBSQLCommand Add(SysRolePermMaster model)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("insert into POS_SysRolePerm(");
			stringBuilder.Append("Id,StoreId,RoleId,MenuCode,PermItemCode,IsDelete,IsUpload,CreatedTime,CreatedBy");
			stringBuilder.Append(") values (");
			stringBuilder.Append("@Id,@StoreId,@RoleId,@MenuCode,@PermItemCode,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy");
			stringBuilder.Append(") ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@Id", DbType.String, 50),
				new SQLiteParameter("@StoreId", DbType.String, 50),
				new SQLiteParameter("@RoleId", DbType.String, 50),
				new SQLiteParameter("@MenuCode", DbType.String, 30),
				new SQLiteParameter("@PermItemCode", DbType.String, 30),
				new SQLiteParameter("@IsDelete", DbType.Int32, 8),
				new SQLiteParameter("@IsUpload", DbType.Int32, 8),
				new SQLiteParameter("@CreatedTime", DbType.String, 19),
				new SQLiteParameter("@CreatedBy", DbType.String, 50)
			};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.RoleId;
			parameters[3].Value = model.MenuCode;
			parameters[4].Value = model.PermItemCode;
			parameters[5].Value = 0;
			parameters[6].Value = 0;
			parameters[7].Value = model.CreatedTime;
			parameters[8].Value = model.CreatedBy;
			dBSQLCommand.Sql = stringBuilder.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}
		/// <summary>
		/// Id is both set and matched, so it never changes. IsDelete and IsUpload are reset to 0 on
		/// every update, discarding the model's values.
		/// </summary>
		public DBSQLCommand Update(SysRolePermMaster model)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("update POS_SysRolePerm set ");
			stringBuilder.Append(" Id = @Id , ");
			stringBuilder.Append(" StoreId = @StoreId , ");
			stringBuilder.Append(" RoleId = @RoleId , ");
			stringBuilder.Append(" MenuCode = @MenuCode , ");
			stringBuilder.Append(" PermItemCode = @PermItemCode , ");
			stringBuilder.Append(" IsDelete = @IsDelete , ");
			stringBuilder.Append(" IsUpload = @IsUpload , ");
			stringBuilder.Append(" CreatedTime = @CreatedTime , ");
			stringBuilder.Append(" CreatedBy = @CreatedBy  ");
			stringBuilder.Append(" where Id=@Id  ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@Id", DbType.String, 50),
				new SQLiteParameter("@StoreId", DbType.String, 50),
				new SQLiteParameter("@RoleId", DbType.String, 50),
				new SQLiteParameter("@MenuCode", DbType.String, 30),
				new SQLiteParameter("@PermItemCode", DbType.String, 30),
				new SQLiteParameter("@IsDelete", DbType.Int32, 8),
				new SQLiteParameter("@IsUpload", DbType.Int32, 8),
				new SQLiteParameter("@CreatedTime", DbType.String, 19),
				new SQLiteParameter("@CreatedBy", DbType.String, 50)
			};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.RoleId;
			parameters[3].Value = model.MenuCode;
			parameters[4].Value = model.PermItemCode;
			parameters[5].Value = 0;
			parameters[6].Value = 0;
			parameters[7].Value = model.CreatedTime;
			parameters[8].Value = model.CreatedBy;
			dBSQLCommand.Sql = stringBuilder.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}
		/// <summary>
		/// The argument is compared with RoleId, not with Id, so one call removes every permission
		/// row of that role.
		/// </summary>
		public DBSQLCommand Delete(string Id)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" Delete from  POS_SysRolePerm ");
			stringBuilder.Append(" where RoleId=@Id ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@Id", DbType.String, 50)
			};
			parameters[0].Value = Id;
			dBSQLCommand.Sql = stringBuilder.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}
		/// <summary>
		/// Counts only rows with IsDelete=0. If ExecuteScalar returns null the count is 0.
		/// </summary>
		public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select count(1) FROM  POS_SysRolePerm WHERE IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				stringBuilder.Append(strWhere);
			}
			object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(stringBuilder.ToString(), parameter);
			if (count == null)
			{
				return 0;
			}
			return Convert.ToInt32(count);
		}
		/// <summary>
		/// pageIndex is 1-based: pageSize 20 and pageIndex 3 give limit 20 offset 40, while
		/// pageIndex 1 gives offset 0. The newest CreatedTime comes first.
		/// </summary>
		public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("SELECT * FROM POS_SysRolePerm WHERE IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				stringBuilder.Append(strWhere);
			}
			stringBuilder.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(stringBuilder.ToString(), parameter);
		}
		/// <summary>
		/// Each field is read only if its column exists, so the same method maps plain table rows
		/// and the joined rows that carry PermItemName, MenuName or MainMenuCode. A DBNull value
		/// becomes an empty string through ToString. A null or empty table yields an empty list.
		/// </summary>
		public List<SysRolePermMaster> DataTableToList(DataTable dt)
		{
			List<SysRolePermMaster> list = new List<SysRolePermMaster>();
			if (dt != null && dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dataRow = dt.Rows[i];
					SysRolePermMaster sysRolePermMaster = new SysRolePermMaster();
					if (dt.Columns.Contains("Id"))
					{
						sysRolePermMaster.Id = dataRow["Id"].ToString();
					}
					if (dt.Columns.Contains("StoreId"))
					{
						sysRolePermMaster.StoreId = dataRow["StoreId"].ToString();
					}
					if (dt.Columns.Contains("RoleId"))
					{
						sysRolePermMaster.RoleId = dataRow["RoleId"].ToString();
					}
					if (dt.Columns.Contains("MenuCode"))
					{
						sysRolePermMaster.MenuCode = dataRow["MenuCode"].ToString();
					}
					if (dt.Columns.Contains("PermItemCode"))
					{
						sysRolePermMaster.PermItemCode = dataRow["PermItemCode"].ToString();
					}
					if (dt.Columns.Contains("IsDelete"))
					{
						sysRolePermMaster.IsDelete = DataParse.GetInt(dataRow["IsDelete"].ToString());
					}
					if (dt.Columns.Contains("IsUpload"))
					{
						sysRolePermMaster.IsUpload = DataParse.GetInt(dataRow["IsUpload"].ToString());
					}
					if (dt.Columns.Contains("CreatedTime"))
					{
						sysRolePermMaster.CreatedTime = dataRow["CreatedTime"].ToString();
					}
					if (dt.Columns.Contains("CreatedBy"))
					{
						sysRolePermMaster.CreatedBy = dataRow["CreatedBy"].ToString();
					}
					if (dt.Columns.Contains("PermItemName"))
					{
						sysRolePermMaster.PermItemName = dataRow["PermItemName"].ToString();
					}
					if (dt.Columns.Contains("MenuName"))
					{
						sysRolePermMaster.MenuName = dataRow["MenuName"].ToString();
					}
					if (dt.Columns.Contains("MainMenuCode"))
					{
						sysRolePermMaster.MainMenuCode = dataRow["MainMenuCode"].ToString();
					}
					list.Add(sysRolePermMaster);
				}
			}
			return list;
		}
		/// <summary>
		/// Returns all rows not flagged deleted, with no paging or ordering.
		/// </summary>
		public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" SELECT * ");
			stringBuilder.Append(" FROM POS_SysRolePerm ");
			stringBuilder.Append(" WHERE IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				stringBuilder.Append(strWhere);
			}
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(stringBuilder.ToString(), parameter);
		}
		/// <summary>
		/// The UNION puts menu items and their permission items in one list. A menu row keeps its
		/// own MenuCode and MainMenuCode. A permission row gets MenuCode as menu code plus
		/// permission code, its PermItemName as the name, and the owning menu code as MainMenuCode.
		/// For example, menu M01 with item P1 gives MenuCode M01P1 under MainMenuCode M01. If a
		/// LEFT JOIN finds no menu, SQLite's || with NULL makes that MenuCode NULL.
		/// </summary>
		public DataSet GetPermListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("SELECT * FROM (SELECT pm.MenuCode, pm.MenuName,pm.MainMenuCode FROM  POS_MenuItem pm  UNION");
			// UNION also removes duplicate rows across both halves.
			stringBuilder.Append(" SELECT (pm.MenuCode||pi.PermItemCode) MenuCode,pe.PermItemName,pm.MenuCode FROM  POS_MenuPermItem pi");
			// The outer WHERE 1=1 gives strWhere a condition to attach its leading " and " to.
			stringBuilder.Append(" LEFT JOIN POS_MenuItem pm  ON pi.MenuCode=pm.MenuCode LEFT JOIN POS_PermItem pe ON pi.PermItemCode = pe.PermItemCode ) WHERE 1=1 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				stringBuilder.Append(strWhere);
			}
			stringBuilder.AppendFormat(" order by MenuCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(stringBuilder.ToString(), parameter);
		}
		/// <summary>
		/// MenuCode is rebuilt as menu code plus permission code, the same composite form
		/// GetPermListByPage gives permission rows. Unlike GetList, this query has no IsDelete
		/// condition, so rows flagged deleted are included.
		/// </summary>
		public DataSet GetRolePermListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("SELECT * FROM (SELECT RP.Id,RP.RoleId,RP.PermItemCode,pm.MenuName,(RP.MenuCode || RP.PermItemCode) AS MenuCode FROM POS_SysRolePerm RP LEFT JOIN POS_MenuItem pm  ON RP.MenuCode=pm.MenuCode  ) WHERE 1=1 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				stringBuilder.Append(strWhere);
			}
			// Paging works as in GetListByPage, with offset (pageIndex - 1) * pageSize.
			stringBuilder.AppendFormat(" order by MenuCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(stringBuilder.ToString(), parameter);
		}
	}
}
