/*
 * Stores and reads store payment settings kept in a SQLite database, with every statement run
 * through the object returned by SQLHelper.GetInstance().GetSQLHelper(). Add and Update run their
 * statement at once and report whether any row changed. Addwp builds the same kind of upsert plus
 * five URL and flag columns, but only returns the SQL and parameters for the caller to run. The
 * list queries return raw DataSets, which DataTableToList and DataTableToListSW turn into entity
 * objects. The class holds no fields, so its methods share no state and can be called in any
 * order.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Each method builds its SQL text from scratch on every call. Callers can therefore create and
    /// drop instances freely, since nothing is cached between calls.
    /// </summary>
    public class  wp_store_payconfigDAL
    {

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(wp_store_payconfigMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            // REPLACE INTO is SQLite's upsert. When a row with the same primary key or unique
            // value already exists, SQLite deletes that row and inserts a new one. Columns missing
            // from this list, such as payUrl or sysUpdateTime, are therefore reset to their
            // defaults rather than kept.
            strSql.Append("REPLACE INTO wp_store_payconfig(");
            // This column list, the placeholder list on the next lines and the parameter array
            // must all stay in step. A column added to one of them has to be added to the other
            // two.
            strSql.Append("id,storeId,signKey,remark1,remark2,remark3,remark4,status,createdTime,createdBy,drasariaServiceNo,payType,appid,mchId,sysServiceProviderId,payStoreNo,payStoreAuthToken,signType");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@signKey,@remark1,@remark2,@remark3,@remark4,@status,@createdTime,@createdBy,@drasariaServiceNo,@payType,@appid,@mchId,@sysServiceProviderId,@payStoreNo,@payStoreAuthToken,@signType");
            strSql.Append(") ");

            // The array order is what matters here, because values are later assigned by index,
            // not by name. Inserting an entry in the middle shifts every later index and would put
            // values into the wrong placeholders.
            SQLiteParameter[] parameters = {					
			new SQLiteParameter("@id", DbType.String,50),
            new SQLiteParameter("@storeId", DbType.String,50),
            new SQLiteParameter("@signKey", DbType.String,50),
            new SQLiteParameter("@remark1", DbType.String,2000),
            new SQLiteParameter("@remark2", DbType.String,2000),
            new SQLiteParameter("@remark3", DbType.String,2000),
            new SQLiteParameter("@remark4", DbType.String,2000),
            new SQLiteParameter("@status", DbType.String,1),
            new SQLiteParameter("@createdTime", DbType.String,19),
            new SQLiteParameter("@createdBy", DbType.String,50),

            new SQLiteParameter("@drasariaServiceNo",DbType.String,50),
            new SQLiteParameter("@payType", DbType.String,10),
            new SQLiteParameter("@appid", DbType.String,20),
            new SQLiteParameter("@mchId", DbType.String,20),
            new SQLiteParameter("@sysServiceProviderId", DbType.String,20),
            new SQLiteParameter("@payStoreNo",DbType.String,20),
            new SQLiteParameter("@payStoreAuthToken", DbType.String,2000),
            new SQLiteParameter("@signType", DbType.String,10)
            
			};
            // Index 0 through 17 follow the array above, so parameters[7] is @status and
            // parameters[17] is @signType.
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

            // ExecuteNonQuery returns the count of affected rows, and any positive count is
            // reported as success. A REPLACE that overwrites an existing row still counts at least
            // one, so both the insert case and the overwrite case return true.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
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
        public bool Update(wp_store_payconfigMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            // The column names are written out one by one instead of built by a loop. Adding a
            // column needs a new SET entry here, plus a matching parameter and value assignment
            // below.
            strSql.Append("update wp_store_payconfig set ");
            strSql.Append(" id = @id , ");
            strSql.Append(" storeId = @storeId , ");
            strSql.Append(" signKey = @signKey , ");
            strSql.Append(" remark1 = @remark1 , ");
            strSql.Append(" remark2 = @remark2 , ");
            strSql.Append(" remark3 = @remark3 , ");
            strSql.Append(" remark4 = @remark4 , ");
            strSql.Append(" status = @status , ");
            strSql.Append(" createdTime = @createdTime , ");
            strSql.Append(" createdBy = @createdBy , ");
            // The update time comes from SQLite's own clock in local time, not from the model, so
            // the caller cannot set it. createdTime, in contrast, is overwritten with whatever the
            // model carries.
            strSql.Append(" sysUpdateTime = datetime('now','localtime') , ");
            strSql.Append(" drasariaServiceNo = @drasariaServiceNo , ");
            strSql.Append(" payType = @payType , ");
            strSql.Append(" appid = @appid , ");
            strSql.Append(" mchId = @mchId , ");
            strSql.Append(" sysServiceProviderId = @sysServiceProviderId , ");
            strSql.Append(" payStoreNo = @payStoreNo , ");
            strSql.Append(" payStoreAuthToken = @payStoreAuthToken , ");
            // payUrl, payQueryUrl, returnUrl, returnQueryUrl and isUploadItem are not in this SET
            // list. Update leaves those columns as they are; only Addwp writes them.
            strSql.Append(" signType = @signType  ");
            // The row is found by id, and id is also written back with its own value, so the key
            // never changes. If no row has that id, zero rows are affected and Update returns
            // false without inserting anything.
            strSql.Append(" where id=@id ");

            SQLiteParameter[] parameters = {					
			new SQLiteParameter("@id", DbType.String,50),
            new SQLiteParameter("@storeId", DbType.String,50),
            new SQLiteParameter("@signKey", DbType.String,50),
            new SQLiteParameter("@remark1", DbType.String,2000),
            new SQLiteParameter("@remark2", DbType.String,2000),
            new SQLiteParameter("@remark3", DbType.String,2000),
            new SQLiteParameter("@remark4", DbType.String,2000),
            new SQLiteParameter("@status", DbType.String,1),
            new SQLiteParameter("@createdTime", DbType.String,19),
            new SQLiteParameter("@createdBy", DbType.String,50),

            new SQLiteParameter("@drasariaServiceNo",DbType.String,50),
            new SQLiteParameter("@payType", DbType.String,10),
            new SQLiteParameter("@appid", DbType.String,20),
            new SQLiteParameter("@mchId", DbType.String,20),
            new SQLiteParameter("@sysServiceProviderId", DbType.String,20),
            new SQLiteParameter("@payStoreNo",DbType.String,20),
            new SQLiteParameter("@payStoreAuthToken", DbType.String,2000),
            new SQLiteParameter("@signType", DbType.String,10)
            
			};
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
            // The result follows the same rule as in Add: true only when at least one row matched
            // and was changed.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows flagged IsDelete are always left out. strWhere is appended as raw text with no
            // separator, so it must begin with a space and AND. Any placeholders it uses must be
            // bound through the parameter array passed in.
            strSql.Append("SELECT * FROM wp_store_payconfig WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. For example, pageSize 20 and pageIndex 3 give limit 20
            // offset (3-1)*20 = 40, which returns rows 41 to 60 in order of newest createdTime
            // first. The two numbers are formatted straight into the SQL text rather than bound as
            // parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        #region  BasicMethod
        /// <summary>
        /// A null table or a table with no rows gives an empty list, never null. Each row becomes
        /// one new model object, in the same order as the rows.
        /// </summary>
        public List<wp_store_payconfigMaster> DataTableToList(DataTable dt)
        {
            List<wp_store_payconfigMaster> models = new List<wp_store_payconfigMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    wp_store_payconfigMaster model = new wp_store_payconfigMaster();
                    DataRow dr = dt.Rows[n];

                    // These first eighteen columns are read without checking that they exist. A
                    // table that lacks any of them makes the DataRow indexer throw. A DBNull value
                    // leaves the model property at its default, and any other value is turned into
                    // a string.
                    if (dr["id"] != DBNull.Value) { model.id = dr["id"].ToString(); }
                    if (dr["storeId"] != DBNull.Value) { model.storeId = dr["storeId"].ToString(); }
                    if (dr["signKey"] != DBNull.Value) { model.signKey = dr["signKey"].ToString(); }
                    if (dr["remark1"] != DBNull.Value) { model.remark1 = dr["remark1"].ToString(); }
                    if (dr["remark2"] != DBNull.Value) { model.remark2 = dr["remark2"].ToString(); }
                    if (dr["remark3"] != DBNull.Value) { model.remark3 = dr["remark3"].ToString(); }
                    if (dr["remark4"] != DBNull.Value) { model.remark4 = dr["remark4"].ToString(); }
                    if (dr["status"] != DBNull.Value) { model.status = dr["status"].ToString(); }
                    if (dr["createdTime"] != DBNull.Value) { model.createdTime = dr["createdTime"].ToString(); }
                    if (dr["createdBy"] != DBNull.Value) { model.createdBy = dr["createdBy"].ToString(); }


                    if (dr["drasariaServiceNo"] != DBNull.Value) { model.drasariaServiceNo = dr["drasariaServiceNo"].ToString(); }
                    if (dr["payType"] != DBNull.Value) { model.payType = dr["payType"].ToString(); }
                    if (dr["appid"] != DBNull.Value) { model.appid = dr["appid"].ToString(); }
                    if (dr["mchId"] != DBNull.Value) { model.mchId = dr["mchId"].ToString(); }
                    if (dr["sysServiceProviderId"] != DBNull.Value) { model.sysServiceProviderId = dr["sysServiceProviderId"].ToString(); }
                    if (dr["payStoreNo"] != DBNull.Value) { model.payStoreNo = dr["payStoreNo"].ToString(); }
                    if (dr["payStoreAuthToken"] != DBNull.Value) { model.payStoreAuthToken = dr["payStoreAuthToken"].ToString(); }
                    if (dr["signType"] != DBNull.Value) { model.signType = dr["signType"].ToString(); }
                    

                    // These five columns are checked with Columns.Contains before they are read.
                    // This lets tables that lack them, for example results from the Update-shaped
                    // queries, still map without an error.
                    if (dt.Columns.Contains("payUrl") && dr["payUrl"] != DBNull.Value) { model.payUrl = dr["payUrl"].ToString(); }
                    if (dt.Columns.Contains("payQueryUrl") && dr["payQueryUrl"] != DBNull.Value) { model.payQueryUrl = dr["payQueryUrl"].ToString(); }
                    if (dt.Columns.Contains("returnQueryUrl") && dr["returnQueryUrl"] != DBNull.Value) { model.returnQueryUrl = dr["returnQueryUrl"].ToString(); }
                    if (dt.Columns.Contains("returnUrl") && dr["returnUrl"] != DBNull.Value) { model.returnUrl = dr["returnUrl"].ToString(); }
                    if (dt.Columns.Contains("isUploadItem") && dr["isUploadItem"] != DBNull.Value) { model.isUploadItem = dr["isUploadItem"].ToString(); }
                    
                    models.Add(model);
                }
            }
            return models;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            //启用的支付
            StringBuilder strSql = new StringBuilder();
            // Only rows with status 1 are returned. strWhere is appended as it stands, so it needs
            // a leading space and AND.
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM wp_store_payconfig ");
            strSql.Append(" WHERE status=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListExend(string strWhere, SQLiteParameter[] parameter)
        {
            //不管是否启用
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM wp_store_payconfig ");
            // WHERE 1=1 applies no filter of its own, so rows of every status come back. It gives
            // strWhere the same leading-AND form that GetList uses, so one condition string works
            // with both methods.
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetCustFaceList(string strWhere, SQLiteParameter[] parameter)
        {
            //启用的扩展表支付
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            // This query reads the separate wp_store_payconfigExtend table but uses the same
            // status 1 filter and the same way of appending strWhere.
            strSql.Append(" FROM wp_store_payconfigExtend ");
            strSql.Append(" WHERE status=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Nothing is run here. The returned DBSQLCommand carries the SQL text and the bound
        /// parameters, and the caller decides when and where to run them. Because the five extra
        /// columns are in the list, this REPLACE keeps their values instead of resetting them the
        /// way Add does.
        /// </summary>
        public DBSQLCommand Addwp(wp_store_payconfigMaster model)
        {
            // The command object is filled only at the end, after all parameter values are set.
            // The caller therefore always gets a complete Sql and Parameters pair.
            DBSQLCommand result = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("REPLACE INTO wp_store_payconfig(");
            strSql.Append("id,storeId,signKey,remark1,remark2,remark3,remark4,status,createdTime,createdBy,drasariaServiceNo,payType,appid,mchId,sysServiceProviderId,payStoreNo,payStoreAuthToken,signType,payUrl,payQueryUrl,returnUrl,returnQueryUrl,isUploadItem");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@signKey,@remark1,@remark2,@remark3,@remark4,@status,@createdTime,@createdBy,@drasariaServiceNo,@payType,@appid,@mchId,@sysServiceProviderId,@payStoreNo,@payStoreAuthToken,@signType,@payUrl,@payQueryUrl,@returnUrl,@returnQueryUrl,@isUploadItem");
            strSql.Append(") ");

            // Entries 0 to 17 match the array in Add. The five added at the end, indexes 18 to 22,
            // must line up with the last five names in the column list above.
            SQLiteParameter[] parameters = {					
			new SQLiteParameter("@id", DbType.String,50),
            new SQLiteParameter("@storeId", DbType.String,50),
            new SQLiteParameter("@signKey", DbType.String,50),
            new SQLiteParameter("@remark1", DbType.String,2000),
            new SQLiteParameter("@remark2", DbType.String,2000),
            new SQLiteParameter("@remark3", DbType.String,2000),
            new SQLiteParameter("@remark4", DbType.String,2000),
            new SQLiteParameter("@status", DbType.String,1),
            new SQLiteParameter("@createdTime", DbType.String,19),
            new SQLiteParameter("@createdBy", DbType.String,50),

            new SQLiteParameter("@drasariaServiceNo",DbType.String,50),
            new SQLiteParameter("@payType", DbType.String,10),
            new SQLiteParameter("@appid", DbType.String,20),
            new SQLiteParameter("@mchId", DbType.String,20),
            new SQLiteParameter("@sysServiceProviderId", DbType.String,20),
            new SQLiteParameter("@payStoreNo",DbType.String,20),
            new SQLiteParameter("@payStoreAuthToken", DbType.String,2000),
            new SQLiteParameter("@signType", DbType.String,10),

            new SQLiteParameter("@payUrl", DbType.String,100), 
            new SQLiteParameter("@payQueryUrl", DbType.String,100),
            new SQLiteParameter("@returnUrl", DbType.String,100),
            new SQLiteParameter("@returnQueryUrl", DbType.String,100),
            new SQLiteParameter("@isUploadItem", DbType.String,10)
 
			};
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

            // payUrl, payQueryUrl, returnUrl and returnQueryUrl are bound in the same order as the
            // column list: pay URL, pay query URL, return URL, then return query URL.
            parameters[18].Value = model.payUrl;
            parameters[19].Value = model.payQueryUrl;
            parameters[20].Value = model.returnUrl;
            parameters[21].Value = model.returnQueryUrl;
            parameters[22].Value = model.isUploadItem;

 

            // Sql and Parameters belong together. Running this SQL with any other parameter array
            // would leave its placeholders unbound or wrongly bound.
            result.Sql = strSql.ToString();
            result.Parameters = parameters;
            return result;
        }

        /// <summary>
        /// The whole whitelist table is read with no filter, so no parameters are passed.
        /// </summary>
        public DataSet GetListSWwhiteList()
        { 
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM wp_SWwhiteList"); 
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        /// <summary>
        /// Like DataTableToList, this gives an empty list for a null or empty table. It reads only
        /// the processname column.
        /// </summary>
        public List<wp_SWwhiteListMaster> DataTableToListSW(DataTable dt)
        {
            List<wp_SWwhiteListMaster> models = new List<wp_SWwhiteListMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    wp_SWwhiteListMaster model = new wp_SWwhiteListMaster();
                    DataRow dr = dt.Rows[n];

                    // Names are stored in lower case, so any comparison against this list must
                    // lower-case the other name too. A DBNull name leaves processname at its
                    // default instead of adding an empty string.
                    if (dr["processname"] != DBNull.Value) { model.processname = dr["processname"].ToString().ToLower(); }
                    models.Add(model);
                }
            }
            return models;
        }

        #endregion  BasicMethod
    }
}
