/*
 * Builds SQL for the wp_store_payconfigExtend table of payment account settings and maps query
 * results back to entities. Addwp only prepares a REPLACE INTO command with 26 bound parameters
 * and leaves execution to the caller. GetDecodePay runs a SELECT at once through SQLHelper.
 * DataTableToList turns that result into wp_store_payconfigExtendMaster objects, copying each
 * non-null column into the matching property. The column list in Addwp, its parameter array and
 * the value assignments by index must stay in the same order.
 */
using System;
using System.Text;
using System.Data;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;
using System.Data.SQLite;
using DrasaRia.Common;
using System.Collections.Generic;

namespace DrasaRia.SysManage.DAL
{
    public class wp_store_payconfigExtendDAL
    {
        #region  DBSQLCommand

        /// <summary>
        /// 增加一条支付账号配置的数据
        /// </summary>
        public DBSQLCommand Addwp(wp_store_payconfigExtendMaster model)
        {
            DBSQLCommand dbsqlcmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("REPLACE INTO wp_store_payconfigExtend(");
            strSql.Append("id,storeId,signKey,remark1,remark2,remark3,remark4,status,createdTime,createdBy,drasariaServiceNo,payType,appid,mchId,sysServiceProviderId,payStoreNo,payStoreAuthToken,signType,payUrl,payQueryUrl,returnUrl,returnQueryUrl,isUploadItem,remark5,remark6,remark7");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@signKey,@remark1,@remark2,@remark3,@remark4,@status,@createdTime,@createdBy,@drasariaServiceNo,@payType,@appid,@mchId,@sysServiceProviderId,@payStoreNo,@payStoreAuthToken,@signType,@payUrl,@payQueryUrl,@returnUrl,@returnQueryUrl,@isUploadItem,@remark5,@remark6,@remark7");
            strSql.Append(") ");
            // Array position must match the column order above, because values are assigned by
            // index below.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,8000),
					new SQLiteParameter("@storeId", DbType.String,8000),
					new SQLiteParameter("@signKey", DbType.String,8000),
					new SQLiteParameter("@remark1", DbType.String,20000),
					new SQLiteParameter("@remark2", DbType.String,20000),
					new SQLiteParameter("@remark3", DbType.String,20000),
					new SQLiteParameter("@remark4", DbType.String,20000),
					new SQLiteParameter("@status", DbType.String,900),
					new SQLiteParameter("@createdTime", DbType.String,900),
					new SQLiteParameter("@createdBy", DbType.String,900),
					new SQLiteParameter("@drasariaServiceNo", DbType.String,8000),
					new SQLiteParameter("@payType", DbType.String,1000),
					new SQLiteParameter("@appid", DbType.String,8000),
					new SQLiteParameter("@mchId", DbType.String,8000),
					new SQLiteParameter("@sysServiceProviderId", DbType.String,10000),
					new SQLiteParameter("@payStoreNo", DbType.String,10000),
					new SQLiteParameter("@payStoreAuthToken", DbType.String,8000),
					new SQLiteParameter("@signType", DbType.String,5000),
                    new SQLiteParameter("@payUrl", DbType.String,9000),
                    new SQLiteParameter("@payQueryUrl", DbType.String,9000),
                    new SQLiteParameter("@returnUrl", DbType.String,9000),
                    new SQLiteParameter("@returnQueryUrl", DbType.String,9000),
                    new SQLiteParameter("@isUploadItem", DbType.String,900),
                     new SQLiteParameter("@remark5", DbType.String,30000),
					new SQLiteParameter("@remark6", DbType.String,30000),
					new SQLiteParameter("@remark7", DbType.String,30000)
            };
            // For example, parameters[18] is @payUrl and receives model.payUrl. Inserting a new
            // column in the middle means shifting every later index.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.signKey;
            parameters[3].Value = model.remark1;
            parameters[4].Value = model.remark2;
            parameters[5].Value = model.remark3;
            parameters[6].Value = model.remark4;
            parameters[7].Value = model.status;
            parameters[8].Value = model.createdTime;
            parameters[9].Value = model.createdBy;
            parameters[10].Value = model.drasariaServiceNo;
            parameters[11].Value = model.payType;
            parameters[12].Value = model.appid;
            parameters[13].Value = model.mchId;
            parameters[14].Value = model.sysServiceProviderId;
            parameters[15].Value = model.payStoreNo;
            parameters[16].Value = model.payStoreAuthToken;
            parameters[17].Value = model.signType;
            parameters[18].Value = model.payUrl;
            parameters[19].Value = model.payQueryUrl;  
            parameters[20].Value = model.returnUrl;
            parameters[21].Value = model.returnQueryUrl;
            parameters[22].Value = model.isUploadItem;
            parameters[23].Value = model.remark5;
            parameters[24].Value = model.remark6;
            parameters[25].Value = model.remark7;
            // The command is returned unexecuted, so the caller chooses when it runs and what it
            // is batched with.
            dbsqlcmd.Sql = strSql.ToString();
            dbsqlcmd.Parameters = parameters;
            return dbsqlcmd;
        }

       

        #endregion

        public DataSet GetDecodePay(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM wp_store_payconfigExtend ");
            strSql.Append(" WHERE 1=1 ");
            // An empty or null strWhere adds nothing, so every row is selected.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is joined into the SQL as raw text; values reach the query only through
                // parameter.
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #region  ModelToList

        /// <summary>
        /// 对象实体列表
        /// </summary>
        public List<wp_store_payconfigExtendMaster> DataTableToList(DataTable dt)
        {
            // Returns an empty list for a null table or one with no rows, and one entity per row
            // otherwise.
            List<wp_store_payconfigExtendMaster> modelList = new List<wp_store_payconfigExtendMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    wp_store_payconfigExtendMaster model = new wp_store_payconfigExtendMaster();

                    // The first eighteen columns are read without a Columns.Contains check, so dt
                    // must contain all of them; the DataRow indexer throws ArgumentException for a
                    // missing name. A DBNull value leaves the property at its default.
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != DBNull.Value)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["signKey"] != DBNull.Value)
                    {
                        model.signKey = dr["signKey"].ToString();
                    }
                    if (dr["remark1"] != DBNull.Value)
                    {
                        model.remark1 = dr["remark1"].ToString();
                    }
                    if (dr["remark2"] != DBNull.Value)
                    {
                        model.remark2 = dr["remark2"].ToString();
                    }
                    if (dr["remark3"] != DBNull.Value)
                    {
                        model.remark3 = dr["remark3"].ToString();
                    }
                    if (dr["remark4"] != DBNull.Value)
                    {
                        model.remark4 = dr["remark4"].ToString();
                    }
                    if (dr["status"] != DBNull.Value)
                    {
                        model.status = dr["status"].ToString();
                    }
                    if (dr["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["drasariaServiceNo"] != DBNull.Value)
                    {
                        model.drasariaServiceNo = dr["drasariaServiceNo"].ToString();
                    }
                    if (dr["payType"] != DBNull.Value)
                    {
                        model.payType = dr["payType"].ToString();
                    }
                    if (dr["appid"] != DBNull.Value)
                    {
                        model.appid = dr["appid"].ToString();
                    }
                    if (dr["mchId"] != DBNull.Value)
                    {
                        model.mchId = dr["mchId"].ToString();
                    }
                    if (dr["sysServiceProviderId"] != DBNull.Value)
                    {
                        model.sysServiceProviderId = dr["sysServiceProviderId"].ToString();
                    }
                    if (dr["payStoreNo"] != DBNull.Value)
                    {
                        model.payStoreNo = dr["payStoreNo"].ToString();
                    }
                    if (dr["payStoreAuthToken"] != DBNull.Value)
                    {
                        model.payStoreAuthToken = dr["payStoreAuthToken"].ToString();
                    }
                    if (dr["signType"] != DBNull.Value)
                    {
                        model.signType = dr["signType"].ToString();
                    }
                    // The remaining eight columns are guarded by Columns.Contains. A table without
                    // them still maps, and those properties stay unset.
                    if (dt.Columns.Contains("payUrl") && dr["payUrl"] != DBNull.Value)
                    {
                        model.payUrl = dr["payUrl"].ToString();
                    }
                    if (dt.Columns.Contains("payQueryUrl") && dr["payQueryUrl"] != DBNull.Value)
                    {
                        model.payQueryUrl = dr["payQueryUrl"].ToString();
                    }
                    if (dt.Columns.Contains("returnQueryUrl") && dr["returnQueryUrl"] != DBNull.Value)
                    {
                        model.returnQueryUrl = dr["returnQueryUrl"].ToString();
                    }
                    if (dt.Columns.Contains("returnUrl") && dr["returnUrl"] != DBNull.Value)
                    {
                        model.returnUrl = dr["returnUrl"].ToString();
                    }
                    if (dt.Columns.Contains("isUploadItem") && dr["isUploadItem"] != DBNull.Value)
                    {
                        model.isUploadItem = dr["isUploadItem"].ToString();
                    }
                    if (dt.Columns.Contains("remark5") && dr["remark5"] != DBNull.Value)
                    {
                        model.remark5 = dr["remark5"].ToString();
                    }
                    if (dt.Columns.Contains("remark6") && dr["remark6"] != DBNull.Value)
                    {
                        model.remark6 = dr["remark6"].ToString();
                    }
                    if (dt.Columns.Contains("remark7") && dr["remark7"] != DBNull.Value)
                    {
                        model.remark7 = dr["remark7"].ToString();
                    }

                    // Every row adds an entity, even one whose columns are all DBNull.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

    }


    
}
