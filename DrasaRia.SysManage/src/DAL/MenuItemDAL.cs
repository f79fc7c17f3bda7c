/*
 * Handles the POS_MenuItem table in SQLite through the shared SQLHelper instance: inserts, updates
 * by id, flag-based deletes, counts, and paged or unpaged reads. Every read starts with "WHERE
 * Disabled=0" and appends the caller's strWhere text unchanged. That fragment must therefore begin
 * with AND or OR, and its @placeholders must match the parameter array passed with it. DataSets
 * from GetList and GetListByPage can be turned into MenuItemMaster objects through
 * DataTableToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.DAL
{
    public class MenuItemDAL
    {

        /// <summary>
        /// Inserts all eight columns, with the id supplied by the caller. The method returns true
        /// when ExecuteNonQuery reports at least one affected row.
        /// </summary>
        public bool Add(MenuItemMaster model)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_MenuItem(");
            strSql.Append("id,MenuCode,MenuName,MainMenuCode,SortNo,MenuClass,MenuAssembly,Disabled");
            strSql.Append(") values (");
            strSql.Append("@id,@MenuCode,@MenuName,@MainMenuCode,@SortNo,@MenuClass,@MenuAssembly,@Disabled");
            strSql.Append(") ");
            // The Value assignments below fill this array by position. A column added here needs a
            // matching index assignment, or its parameter stays unset.
            SQLiteParameter[] paramters = { 
					new SQLiteParameter("@id",DbType.String,50),
					new SQLiteParameter("@MenuCode",DbType.String,50),
					new SQLiteParameter("@MenuName",DbType.String,50),
					new SQLiteParameter("@MainMenuCode",DbType.String,50),
					new SQLiteParameter("@SortNo",DbType.Int32,8),
					new SQLiteParameter("@MenuClass",DbType.String,50),
					new SQLiteParameter("@MenuAssembly",DbType.String,50),
					new SQLiteParameter("@Disabled",DbType.Int32,8)};
            paramters[0].Value = model.id;
            paramters[1].Value = model.MenuCode;
            paramters[2].Value = model.MenuName;
            paramters[3].Value = model.MainMenuCode;
            paramters[4].Value = model.SortNo;
            paramters[5].Value = model.MenuClass;
            paramters[6].Value = model.MenuAssembly;
            paramters[7].Value = model.Disabled;
            int rowsAffected = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), paramters);
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Overwrites every column of the row matched by id, including setting id to its own value.
        /// It returns false when no row has that id.
        /// </summary>
        public bool Update(MenuItemMaster model)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_MenuItem set ");
            strSql.Append(" id = @id , ");
            strSql.Append(" MenuCode = @MenuCode , ");
            strSql.Append(" MenuName = @MenuName , ");
            strSql.Append(" MainMenuCode = @MainMenuCode , ");
            strSql.Append(" SortNo = @SortNo , ");
            strSql.Append(" MenuClass = @MenuClass , ");
            strSql.Append(" MenuAssembly = @MenuAssembly , ");
            strSql.Append(" Disabled = @Disabled  ");
            strSql.Append(" where id=@id  ");
            SQLiteParameter[] paramters = { 
					new SQLiteParameter("@id",DbType.String,50),
					new SQLiteParameter("@MenuCode",DbType.String,50),
					new SQLiteParameter("@MenuName",DbType.String,50),
					new SQLiteParameter("@MainMenuCode",DbType.String,50),
					new SQLiteParameter("@SortNo",DbType.Int32,8),
					new SQLiteParameter("@MenuClass",DbType.String,50),
					new SQLiteParameter("@MenuAssembly",DbType.String,50),
					new SQLiteParameter("@Disabled",DbType.Int32,8)};
            paramters[0].Value = model.id;
            paramters[1].Value = model.MenuCode;
            paramters[2].Value = model.MenuName;
            paramters[3].Value = model.MainMenuCode;
            paramters[4].Value = model.SortNo;
            paramters[5].Value = model.MenuClass;
            paramters[6].Value = model.MenuAssembly;
            paramters[7].Value = model.Disabled;
            int rowsAffected = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), paramters);
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The row is not removed. Its IsDelete is set to 1 and its IsUpload to 0, and the method
        /// returns true when a row with that id was updated.
        /// </summary>
        public bool Delete(string id)
        {


            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_MenuItem set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where id=@id ");
            SQLiteParameter[] paramters = { 
					new SQLiteParameter("@id",DbType.String,50)
                    
            };
            paramters[0].Value = id;
            int rowsAffected = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), paramters);
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Counts rows that have Disabled=0 and match the optional filter. When the scalar comes
        /// back null, the count is 0.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_MenuItem WHERE Disabled=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Passing null for parameter works only if strWhere has no placeholders.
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
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_MenuItem WHERE Disabled=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based and rows come newest createdTime first. For example, pageSize
            // 20 with pageIndex 3 gives "limit 20 offset 40", which is rows 41 to 60.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// A null or empty table gives an empty list, not null. Each row becomes one
        /// MenuItemMaster, in table order. Columns holding DBNull leave the entity's default value,
        /// and a column missing from the table makes the DataRow indexer throw.
        /// </summary>
        public List<MenuItemMaster> DataTableToList(DataTable dt)
        {
            List<MenuItemMaster> modelList = new List<MenuItemMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    MenuItemMaster model = new MenuItemMaster();
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["MenuCode"] != DBNull.Value)
                    {
                        model.MenuCode = dr["MenuCode"].ToString();
                    }
                    if (dr["MenuName"] != DBNull.Value)
                    {
                        model.MenuName = dr["MenuName"].ToString();
                    }
                    if (dr["MainMenuCode"] != DBNull.Value)
                    {
                        model.MainMenuCode = dr["MainMenuCode"].ToString();
                    }
                    if (dr["SortNo"] != DBNull.Value)
                    {
                        // SortNo is converted to a string and parsed by DataParse.GetInt, so the
                        // column may hold text or numbers. Disabled below is handled the same way.
                        model.SortNo = DataParse.GetInt(dr["SortNo"].ToString());
                    }
                    if (dr["MenuClass"] != DBNull.Value)
                    {
                        model.MenuClass = dr["MenuClass"].ToString();
                    }
                    if (dr["MenuAssembly"] != DBNull.Value)
                    {
                        model.MenuAssembly = dr["MenuAssembly"].ToString();
                    }
                    if (dr["Disabled"] != DBNull.Value)
                    {
                        model.Disabled = DataParse.GetInt(dr["Disabled"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// The same Disabled=0 filter as the paged read, but with no ordering or limit, so all
        /// matching rows come back.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_MenuItem ");
            strSql.Append(" WHERE Disabled=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
