/*
 * Reads and updates rows of the POS_User table through the shared SQLHelper instance. GetList
 * returns raw rows, which DataTableToList maps to UserMaster objects. The two update methods match
 * on UserName and report whether any row changed.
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
	public class UserDAL
	{
		/// <summary>
		/// UserName, Password and StoreId are read without a column check, so the table must
		/// contain them or the DataRow indexer throws. The two image URL columns are optional, and
		/// DBNull values leave the property unset.
		/// </summary>
		public List<UserMaster> DataTableToList(DataTable dt)
		{
			List<UserMaster> list = new List<UserMaster>();
			if (dt != null && dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					DataRow dataRow = dt.Rows[i];
					UserMaster userMaster = new UserMaster();
					if (dataRow["UserName"] != DBNull.Value)
					{
						userMaster.UserName = dataRow["UserName"].ToString();
					}
					if (dataRow["Password"] != DBNull.Value)
					{
						userMaster.Password = dataRow["Password"].ToString();
					}
					if (dataRow["StoreId"] != DBNull.Value)
					{
						userMaster.StoreId = dataRow["StoreId"].ToString();
					}
					if (dt.Columns.Contains("loginImgUrl") && dataRow["loginImgUrl"] != DBNull.Value)
					{
						userMaster.loginImgUrl = dataRow["loginImgUrl"].ToString();
					}
					if (dt.Columns.Contains("logoImgUrl") && dataRow["logoImgUrl"] != DBNull.Value)
					{
						userMaster.logoImgUrl = dataRow["logoImgUrl"].ToString();
					}
					list.Add(userMaster);
				}
			}
			return list;
		}
		/// <summary>
		/// WHERE 1=1 lets strWhere start with " and ". Without a filter, every user row is
		/// returned.
		/// </summary>
		public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" SELECT * ");
			stringBuilder.Append(" FROM POS_User ");
			stringBuilder.Append(" WHERE 1=1 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				stringBuilder.Append(strWhere);
			}
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(stringBuilder.ToString(), parameter);
		}
		/// <summary>
		/// Returns true when at least one row matched strUserName. SQLite binds these parameters by
		/// name, so their array order does not need to match the SQL.
		/// </summary>
		public bool UpdatePass(string strUserName, string strPassword)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("update POS_User set ");
			stringBuilder.Append(" Password = @Password  ");
			stringBuilder.Append(" where UserName=@UserName  ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@UserName", DbType.String, 50),
				new SQLiteParameter("@Password", DbType.String, 50)
			};
			parameters[0].Value = strUserName;
			parameters[1].Value = strPassword;
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(stringBuilder.ToString(), parameters) > 0;
		}
		/// <summary>
		/// Both image columns are overwritten together, so passing null for one clears it. Returns
		/// false when no user has that UserName.
		/// </summary>
		public bool UpdateStoreImg(string LoginImg, string LogoImg, string UserName)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(" update POS_User set ");
			stringBuilder.Append(" loginImgUrl = @loginImgUrl , ");
			stringBuilder.Append(" logoImgUrl = @logoImgUrl ");
			stringBuilder.Append(" where UserName=@UserName  ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@loginImgUrl", DbType.String, 100),
				new SQLiteParameter("@logoImgUrl", DbType.String, 100),
				new SQLiteParameter("@UserName", DbType.String, 50)
			};
			parameters[0].Value = LoginImg;
			parameters[1].Value = LogoImg;
			parameters[2].Value = UserName;
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(stringBuilder.ToString(), parameters) > 0;
		}
	}
}
