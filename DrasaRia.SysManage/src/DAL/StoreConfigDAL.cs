/*
 * Updates and reads store configuration rows in the SQLite table POS_StoreConfig through the
 * shared SQLHelper instance. Update rewrites a full record matched by Id, and UpdateStroeConfig
 * changes only PayServiceProxyID for every row with a given StoreId. Both writes set IsUpload to 0
 * so the change reads as not yet uploaded. GetList returns the raw rows as a DataSet, and
 * DataTableToList converts a table into StoreConfigMaster objects marked DataState.UnChanged.
 * Unlike the staff-role access, no IsDelete filter is applied when reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.DAL
{
    public class StoreConfigDAL
    {
        #region 修改update一条数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(StoreConfigMaster model)
        {
            // Rewrites the configuration fields of the row matched by Id. IsUpload=0 is written as
            // a literal in the SQL text, so it needs no parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_StoreConfig set ");
            strSql.Append(" StoreId = @StoreId ,IsUpload=0, ");
            strSql.Append(" Define4 = @Define4 , ");
            strSql.Append(" PayStoreName = @PayStoreName , ");
            strSql.Append(" PayMobile = @PayMobile , ");
            strSql.Append(" PayPassword = @PayPassword , ");
            strSql.Append(" PayServiceProxyID = @PayServiceProxyID , ");
            strSql.Append(" PaySoftwareServiceID = @PaySoftwareServiceID , ");
            strSql.Append(" PayServiceNo = @PayServiceNo , ");
            strSql.Append(" PayserviceToken = @PayserviceToken , ");
            strSql.Append(" CommServerURL = @CommServerURL , ");
            strSql.Append(" CommServerAccocunt1 = @CommServerAccocunt1 , ");
            strSql.Append(" CurrentVersion = @CurrentVersion , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" Define3 = @Define3  ");
            strSql.Append(" where Id=@Id  ");

            // Values are assigned by array position below, so this order must stay aligned with
            // those assignments. For example, index 12 is @CurrentVersion and gets
            // model.CurrentVersion.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@Define4", DbType.String,50),
					new SQLiteParameter("@PayStoreName", DbType.String,30),
					new SQLiteParameter("@PayMobile", DbType.String,15),
					new SQLiteParameter("@PayPassword", DbType.String,100),
					new SQLiteParameter("@PayServiceProxyID", DbType.String,50),
					new SQLiteParameter("@PaySoftwareServiceID", DbType.String,50),
					new SQLiteParameter("@PayServiceNo", DbType.String,30),
					new SQLiteParameter("@PayserviceToken", DbType.String,100),
					new SQLiteParameter("@CommServerURL", DbType.String,100),
					new SQLiteParameter("@CommServerAccocunt1", DbType.String,50),
					new SQLiteParameter("@CurrentVersion", DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@Define3", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.Define4;
            parameters[3].Value = model.PayStoreName;
            parameters[4].Value = model.PayMobile;
            parameters[5].Value = model.PayPassword;
            parameters[6].Value = model.PayServiceProxyID;
            parameters[7].Value = model.PaySoftwareServiceID;
            parameters[8].Value = model.PayServiceNo;
            parameters[9].Value = model.PayserviceToken;
            parameters[10].Value = model.CommServerURL;
            parameters[11].Value = model.CommServerAccocunt1;
            parameters[12].Value = model.CurrentVersion;
            parameters[13].Value = model.CreatedTime;
            parameters[14].Value = model.Define1;
            parameters[15].Value = model.Define2;
            parameters[16].Value = model.Define3;
            // True only when the helper reports at least one affected row. An Id that matches
            // nothing returns false.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
        #region 根据DataTable获取集合

        /// <summary>
        /// Converts each row of dt into a StoreConfigMaster. A null or empty table yields an empty
        /// list. Every column read here must exist in dt, which the SELECT * in GetList provides,
        /// and DBNull values leave the property at its default.
        /// </summary>
        public List<StoreConfigMaster> DataTableToList(DataTable dt)
        {
            List<StoreConfigMaster> ModelList = new List<StoreConfigMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    StoreConfigMaster model = new StoreConfigMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["Define4"] != DBNull.Value)
                    {
                        model.Define4 = dr["Define4"].ToString();
                    }
                    if (dr["PayStoreName"] != DBNull.Value)
                    {
                        model.PayStoreName = dr["PayStoreName"].ToString();
                    }
                    if (dr["PayMobile"] != DBNull.Value)
                    {
                        model.PayMobile = dr["PayMobile"].ToString();
                    }
                    if (dr["PayPassword"] != DBNull.Value)
                    {
                        model.PayPassword = dr["PayPassword"].ToString();
                    }
                    if (dr["PayServiceProxyID"] != DBNull.Value)
                    {
                        model.PayServiceProxyID = dr["PayServiceProxyID"].ToString();
                    }
                    if (dr["PaySoftwareServiceID"] != DBNull.Value)
                    {
                        model.PaySoftwareServiceID = dr["PaySoftwareServiceID"].ToString();
                    }
                    if (dr["PayServiceNo"] != DBNull.Value)
                    {
                        model.PayServiceNo = dr["PayServiceNo"].ToString();
                    }
                    if (dr["PayserviceToken"] != DBNull.Value)
                    {
                        model.PayserviceToken = dr["PayserviceToken"].ToString();
                    }
                    if (dr["CommServerURL"] != DBNull.Value)
                    {
                        model.CommServerURL = dr["CommServerURL"].ToString();
                    }
                    if (dr["CommServerAccocunt1"] != DBNull.Value)
                    {
                        model.CommServerAccocunt1 = dr["CommServerAccocunt1"].ToString();
                    }
                    if (dr["CurrentVersion"] != DBNull.Value)
                    {
                        model.CurrentVersion = dr["CurrentVersion"].ToString();
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["Define3"] != DBNull.Value)
                    {
                        model.Define3 = dr["Define3"].ToString();
                    }

                    // Set after all fields are copied, so each loaded model carries the UnChanged
                    // state.
                    model.ObjectState = DataState.UnChanged;
                    ModelList.Add(model);
                }
            }
            return ModelList;
        }

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            // WHERE 1=1 lets the caller's condition always be appended starting with AND, for
            // example " AND StoreId=@StoreId". An empty strWhere returns every row in the table.
            strSql.Append(" FROM POS_StoreConfig WHERE 1=1  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
        #region 更新一条数据中的支付ID

        /// <summary>
        /// 更新支付ID
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateStroeConfig(StoreConfigMaster model)
        {
            // Matches on StoreId rather than Id, so every configuration row of that store gets the
            // new PayServiceProxyID. The result is true if at least one row changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_StoreConfig set ");
            strSql.Append(" PayServiceProxyID = @PayServiceProxyID,");
            strSql.Append(" IsUpload = @IsUpload");
            strSql.Append(" where StoreId=@StoreId  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PayServiceProxyID", DbType.String,50),
                    new SQLiteParameter("@IsUpload", DbType.String,50)
            };

            parameters[0].Value = model.StoreId;
            parameters[1].Value = model.PayServiceProxyID;
            parameters[2].Value = "0";//每次更新支付ID时，必须修改为未上传

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
