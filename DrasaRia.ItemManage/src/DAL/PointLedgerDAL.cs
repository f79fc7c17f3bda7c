/*
 * Builds and runs SQLite statements for the pos_CustPointLedger table, where each row records a
 * customer point movement tied to a transaction. The two Add overloads and AddReturn execute
 * nothing: they return a DBSQLCommand holding the insert text and a 20-entry parameter array, and
 * the caller decides when to run it. The read, count and delete methods execute at once through
 * the SQLHelper singleton, and some of them switch to Utils data calls when
 * CommonParam.YunVersionData is set. Every read filters on IsDelete=0, and Delete only sets that
 * flag, so no method here physically removes a row. Callers narrow queries by passing a raw SQL
 * fragment that is appended after the IsDelete condition, together with the parameters that
 * fragment names.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Holds no fields, so instances carry no state and each method builds its SQL and parameters
    /// from scratch on every call.
    /// </summary>
    public class PointLedgerDAL
    {
        /// <summary>
        /// 新增一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(PointLedgerMaster model)
        {
            // Only collects the SQL text and parameters; nothing reaches the database until the
            // caller runs the returned command.
            DBSQLCommand dbcmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_CustPointLedger(");
            // The column list, the placeholder list and the parameter array are matched by
            // position: the column at position i gets parameters[i]. A column added or moved must
            // change in all three places, or values land in the wrong columns.
            strSql.Append("Id,StoreId,PointType,IsUpload,IsDelete,CreatedTime,CreatedBy,Define1,Define2,TransId,TransCode,TransDate,PointValue,CustId,CustCode,CustName,IsSyn,PointTypeName,StoreName,beforePointValue");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PointType,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@Define1,@Define2,@TransId,@TransCode,@TransDate,@PointValue,@CustId,@CustCode,@CustName,@IsSyn,@PointTypeName,@StoreName,@beforePointValue");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PointType", DbType.String,5),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,30),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@PointValue", DbType.Decimal,8),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@IsSyn", DbType.String,30),
                    new SQLiteParameter("@PointTypeName", DbType.String,50),
                    new SQLiteParameter("@StoreName", DbType.String,100),
                     new SQLiteParameter("@beforePointValue", DbType.Decimal, 15)
                                        };
            // A fresh Id is generated for every call and is never written back to model.id. The
            // caller therefore cannot read the new row's key from the model afterwards, unlike
            // with AddReturn.
            parameters[0].Value = Utils.GuidToStringID();
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.pointType;
            // IsUpload and IsDelete are fixed at 0 whatever the model holds, so every row from
            // this overload starts as not uploaded and not deleted.
            parameters[3].Value = 0;
            parameters[4].Value = 0;
            parameters[5].Value = model.createdTime;
            parameters[6].Value = model.createdBy;
            parameters[7].Value = model.define1;
            parameters[8].Value = model.define2;
            parameters[9].Value = model.transId;
            parameters[10].Value = model.transCode;
            parameters[11].Value = model.transDate;
            parameters[12].Value = model.pointValue;
            parameters[13].Value = model.custId;
            parameters[14].Value = model.custCode;
            parameters[15].Value = model.custName;
            // IsSyn is bound as the string "0", not a number, which matches the String type
            // declared for that parameter.
            parameters[16].Value = "0";
            parameters[17].Value = model.PointTypeName;
            parameters[18].Value = model.StoreName;
            parameters[19].Value = model.beforePointValue;

            dbcmd.Sql = strSql.ToString();
            dbcmd.Parameters = parameters;
            return dbcmd;
        }
        /// <summary>
        /// Produces the same insert as the PointLedgerMaster overload. The difference is that
        /// IsUpload is taken from the model instead of being forced to 0. The generated Id is also
        /// not copied back to the model.
        /// </summary>
        public DBSQLCommand Add(PointLedgerReturnMaster model)
        {
            DBSQLCommand dbcmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_CustPointLedger(");
            strSql.Append("Id,StoreId,PointType,IsUpload,IsDelete,CreatedTime,CreatedBy,Define1,Define2,TransId,TransCode,TransDate,PointValue,CustId,CustCode,CustName,IsSyn,PointTypeName,StoreName,beforePointValue");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PointType,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@Define1,@Define2,@TransId,@TransCode,@TransDate,@PointValue,@CustId,@CustCode,@CustName,@IsSyn,@PointTypeName,@StoreName,@beforePointValue");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PointType", DbType.String,5),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,30),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@PointValue", DbType.Decimal,8),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@IsSyn", DbType.String,30),
                    new SQLiteParameter("@PointTypeName", DbType.String,50),
                    new SQLiteParameter("@StoreName", DbType.String,100),
                     new SQLiteParameter("@beforePointValue", DbType.Decimal, 15)
                                        };
            parameters[0].Value = Utils.GuidToStringID();
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.pointType;
            // Copying model.isUpload lets the caller insert a row that is already flagged as
            // uploaded. The other fields are mapped exactly as in the first overload.
            parameters[3].Value = model.isUpload;
            parameters[4].Value = 0;
            parameters[5].Value = model.createdTime;
            parameters[6].Value = model.createdBy;
            parameters[7].Value = model.define1;
            parameters[8].Value = model.define2;
            parameters[9].Value = model.transId;
            parameters[10].Value = model.transCode;
            parameters[11].Value = model.transDate;
            parameters[12].Value = model.pointValue;
            parameters[13].Value = model.custId;
            parameters[14].Value = model.custCode;
            parameters[15].Value = model.custName;
            parameters[16].Value = "0";
            parameters[17].Value = model.PointTypeName;
            parameters[18].Value = model.StoreName;
            parameters[19].Value = model.beforePointValue;

            dbcmd.Sql = strSql.ToString();
            dbcmd.Parameters = parameters;
            return dbcmd;
        }

        /// <summary>
        /// 删除一条数据 - 逻辑删除
        /// </summary>
        public bool Delete(string Id)
        {

            StringBuilder strSql = new StringBuilder();
            // A soft delete that also resets IsUpload to 0. A row that had already been uploaded
            // therefore reads as not uploaded again once it is deleted.
            strSql.Append(" update  pos_CustPointLedger set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            // Always runs on the local helper, whatever YunVersionData says. It returns true only
            // when at least one row matched the Id, so an unknown or null Id yields false rather
            // than an exception.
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
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended directly after "IsDelete=0 ", so it must begin with a
            // conjunction, e.g. "and CustId=@CustId". The parameter array must supply every name
            // the fragment uses.
            strSql.Append("select count(1) FROM  pos_CustPointLedger WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is mapped to 0. Otherwise the count is converted with Convert.ToInt32.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_CustPointLedger WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 give "limit 20 offset
            // 40", which is rows 41–60. Rows are newest first, but CreatedTime is bound as a
            // string, so ordering is textual and follows time order only while every value uses
            // the same fixed-width format.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 获取数据列表 - 对象
        /// </summary>
        public List<PointLedgerMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list, never null. Each row becomes one new
            // model, in the table's row order.
            List<PointLedgerMaster> modelList = new List<PointLedgerMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    PointLedgerMaster model = new PointLedgerMaster();
                    // Every column is guarded against DBNull, so a NULL in the database leaves the
                    // model property at its default value instead of the text "".
                    if (dr["Id"] != System.DBNull.Value)
                    {
                        model.id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != System.DBNull.Value)
                    {
                        model.storeId = dr["StoreId"].ToString();
                    }
                    if (dr["PointType"] != System.DBNull.Value)
                    {
                        model.pointType = dr["PointType"].ToString();
                    }
                    if (dr["IsUpload"] != System.DBNull.Value)
                    {
                        model.isUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["IsDelete"] != System.DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["CreatedTime"] != System.DBNull.Value)
                    {
                        model.createdTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != System.DBNull.Value)
                    {
                        model.createdBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["Define1"] != System.DBNull.Value)
                    {
                        model.define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != System.DBNull.Value)
                    {
                        model.define2 = dr["Define2"].ToString();
                    }
                    if (dr["TransId"] != System.DBNull.Value)
                    {
                        model.transId = dr["TransId"].ToString();
                    }
                    if (dr["TransCode"] != System.DBNull.Value)
                    {
                        model.transCode = dr["TransCode"].ToString();
                    }
                    if (dr["TransDate"] != System.DBNull.Value)
                    {
                        model.transDate = dr["TransDate"].ToString();
                    }
                    if (dr["PointValue"] != System.DBNull.Value)
                    {
                        model.pointValue = DataParse.GetDecimal(dr["PointValue"].ToString());
                    }
                    if (dr["CustId"] != System.DBNull.Value)
                    {
                        model.custId = dr["CustId"].ToString();
                    }
                    if (dr["CustCode"] != System.DBNull.Value)
                    {
                        model.custCode = dr["CustCode"].ToString();
                    }
                    if (dr["CustName"] != System.DBNull.Value)
                    {
                        model.custName = dr["CustName"].ToString();
                    }
                    // Only PointTypeName and StoreName are checked for the column's presence as
                    // well. All other columns are read unconditionally, and a missing one makes
                    // the DataRow indexer throw. GetList's result, for example, has no StoreId
                    // column, so it cannot be passed here. IsSyn and beforePointValue are never
                    // copied into the model.
                    if(dt.Columns.Contains("PointTypeName")&&dr["PointTypeName"]!=DBNull.Value)
                    {
                        model.PointTypeName = dr["PointTypeName"].ToString();
                    }
                    if (dt.Columns.Contains("StoreName") && dr["StoreName"] != DBNull.Value)
                    {
                        model.StoreName = dr["StoreName"].ToString();
                    }
                    // Marks each model as unchanged, matching what was just loaded.
                    model.ObjectState = DataState.UnChanged;
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The CASE replaces the stored PointType code with a display label under the same
            // column name. A NULL code is turned into '' by ifnull and falls to the ELSE label, as
            // does any unlisted code. The statement ends with "IsDelete=0" and no trailing space,
            // so strWhere must start with whitespace, e.g. " and CustId=@CustId".
            strSql.Append(@" SELECT id,transCode,transDate,PointValue,CustId,CustCode,CustName
                            ,CASE ifnull(PointType,'') WHEN 'S' THEN '销售积分' WHEN 'E' THEN '兑换积分' 
                            WHEN 'R' THEN '退货积分' WHEN 'A' THEN '调整积分' WHEN 'V' THEN '取消积分'  ELSE '未定义积分' END AS PointType 
                            FROM pos_CustPointLedger WHERE IsDelete=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // With YunVersionData false, the query runs on the local SQLHelper. Otherwise the same
            // SQL text and SQLiteParameter array go to Utils.GetDataSet. In both cases the caller
            // gets a DataSet back.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }

        /// <summary>
        /// Returns every column of the matching live rows, so unlike GetList its output can be
        /// handed to DataTableToList. It uses the same YunVersionData routing, and strWhere again
        /// needs a leading space because none follows "IsDelete=0".
        /// </summary>
        public DataSet GetReturnVoidList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" SELECT * 
                            FROM pos_CustPointLedger WHERE IsDelete=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The aggregate always yields exactly one row. When nothing matches, SQL SUM returns
            // NULL, so that row's PointValue is DBNull and the caller must handle it. This query
            // always uses the local helper and returns the first table directly.
            strSql.Append(" SELECT  sum(PointValue) PointValue FROM pos_CustPointLedger WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }

        /// <summary>
        /// 判断交易编号是否存在
        /// </summary>
        /// <param name="transCode"></param>
        /// <returns></returns>
        public bool IsExistTransCode(string transCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from pos_CustPointLedger where IsDelete = 0 ");
            List<SQLiteParameter> sqlParams = new List<SQLiteParameter>();
            // With a null or empty transCode no filter is added. The query then counts all
            // non-deleted rows, and the method returns true whenever the table holds any live row.
            if (!string.IsNullOrEmpty(transCode))
            {
                strSql.Append(" and TransCode= @TransCode ");
                sqlParams.Add(new SQLiteParameter("@TransCode", transCode));
            }
            object count = null;
            // The count comes from the local helper or from Utils.GetScalar, chosen by the same
            // YunVersionData switch as the list queries.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), sqlParams.ToArray());
            }
            else
            {
                count = Utils.GetScalar(strSql.ToString(), sqlParams.ToArray());
            }
            // A null result and a zero count both give false. Any positive count means at least
            // one live row carries this code.
            if (count != null && DataParse.GetInt(count) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断交易编号是否存在-退货
        /// </summary>
        /// <param name="transId"></param>
        /// <returns></returns>
        public bool IsExistTransId(string transId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from pos_CustPointLedger where IsDelete = 0 ");
            List<SQLiteParameter> sqlParams = new List<SQLiteParameter>();
            // With a null or empty transId the filter is skipped as well, so the result becomes
            // true whenever any non-deleted row exists.
            if (!string.IsNullOrEmpty(transId))
            {
                strSql.Append(" and TransId= @TransId ");
                sqlParams.Add(new SQLiteParameter("@TransId", transId));
            }
            object count = null;
            if (!CommonParam.GetInstance().YunVersionData)
            {
                count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), sqlParams.ToArray());
            }
            else
            {
                count = Utils.GetScalar(strSql.ToString(), sqlParams.ToArray());
            }
            // The result follows the same rule as IsExistTransCode: true only for a non-null,
            // positive count.
            if (count != null && DataParse.GetInt(count) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 退货专用
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isUpload"></param>
        /// <returns></returns>
        public DBSQLCommand AddReturn(PointLedgerMaster model,int isUpload)
        {
            DBSQLCommand dbcmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_CustPointLedger(");
            strSql.Append("Id,StoreId,PointType,IsUpload,IsDelete,CreatedTime,CreatedBy,Define1,Define2,TransId,TransCode,TransDate,PointValue,CustId,CustCode,CustName,IsSyn,PointTypeName,StoreName,beforePointValue");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PointType,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@Define1,@Define2,@TransId,@TransCode,@TransDate,@PointValue,@CustId,@CustCode,@CustName,@IsSyn,@PointTypeName,@StoreName,@beforePointValue");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PointType", DbType.String,5),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,30),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@PointValue", DbType.Decimal,8),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@IsSyn", DbType.String,30),
                    new SQLiteParameter("@PointTypeName", DbType.String,50),
                   new SQLiteParameter("@StoreName", DbType.String,100),
                    new SQLiteParameter("@beforePointValue", DbType.Decimal, 15)                  };
            // Writing the new Id into model.id lets the caller refer to the inserted row after
            // running the command, which neither Add overload allows.
            model.id = Utils.GuidToStringID();
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.pointType;
            // IsUpload comes from the argument rather than from model.isUpload, so the caller
            // picks the upload state of each inserted row.
            parameters[3].Value = isUpload;
            parameters[4].Value = 0;
            parameters[5].Value = model.createdTime;
            parameters[6].Value = model.createdBy;
            parameters[7].Value = model.define1;
            parameters[8].Value = model.define2;
            parameters[9].Value = model.transId;
            parameters[10].Value = model.transCode;
            parameters[11].Value = model.transDate;
            parameters[12].Value = model.pointValue;
            parameters[13].Value = model.custId;
            parameters[14].Value = model.custCode;
            parameters[15].Value = model.custName;
            parameters[16].Value = "0";
            parameters[17].Value = model.PointTypeName;
            parameters[18].Value = model.StoreName;
            parameters[19].Value = model.beforePointValue;
            // As with the Add overloads, the command is only returned; the row exists only after
            // the caller runs it.
            dbcmd.Sql = strSql.ToString();
            dbcmd.Parameters = parameters;
            return dbcmd;
        }
    }
}
