/*
 * Reads and writes rows of the SQLite table pos_pre_table and maps them to and from TableExt
 * objects. One group of methods runs its statement at once through the SQLHelper instance and
 * returns true only when at least one row was affected. Another group (BatchAdd,
 * BatchAddUpdateProTabel, BatchUpdateProTabelSalesIds and DeleteTableExtCommand) only builds a
 * DBSQLCommand holding SQL text and bound parameters, and nothing reaches the database until a
 * caller executes it. The read methods return DataSets limited to rows with isDelete=0, and
 * DataTableToList turns such a table into a list of entities. The class keeps no state between
 * calls, and each method builds its own SQL string and parameter array from scratch.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 数据访问类：TableExt
    /// </summary>
    public class TableExtDAL
    {        

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddTableExt(TableExt model)
        {
            var cmdQueryList = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The column list and the placeholder list below must have the same 21 entries in the
            // same order, because SQLite pairs them by position.
            strSql.Append("insert into pos_pre_table(");
            strSql.Append("id,storeId,storeSysCode,printNum,printTime,tableCode,tableName,areaId,areaCode,areaName,personNum,teaAmt,isUpload,businessContent,tableStatus,isDelete,createdBy,createdTime,lastUpdateBy,lastUpdateTime,sysUpdateTime");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@storeSysCode,@printNum,@printTime,@tableCode,@tableName,@areaId,@areaCode,@areaName,@personNum,@teaAmt,@isUpload,@businessContent,@tableStatus,@isDelete,@createdBy,@createdTime,@lastUpdateBy,@lastUpdateTime,@sysUpdateTime");
            strSql.Append(") ");
            // Each entry's position in this array is the index that the assignments below use, so
            // the array order matters as much as the parameter names.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),	
					new SQLiteParameter("@storeSysCode", DbType.String,50),	
                    new SQLiteParameter("@printNum", DbType.Int32,8),	
                    new SQLiteParameter("@printTime", DbType.String,19),
					new SQLiteParameter("@tableCode", DbType.String,10),
					new SQLiteParameter("@tableName", DbType.String,50),
					new SQLiteParameter("@areaId", DbType.String,50),
                    new SQLiteParameter("@areaCode", DbType.String,10),
					new SQLiteParameter("@areaName", DbType.String,50),
					new SQLiteParameter("@personNum", DbType.Int32,8),
					new SQLiteParameter("@teaAmt", DbType.Decimal,8),
					new SQLiteParameter("@isUpload", DbType.Int32,8),
					new SQLiteParameter("@businessContent", DbType.String),
					new SQLiteParameter("@tableStatus", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
                    new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@createdTime", DbType.String,19),
					new SQLiteParameter("@lastUpdateBy", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@sysUpdateTime",DbType.DateTime)
            };
            // Values are assigned by index, not by name. For example, index 11 is @teaAmt, so
            // inserting a new parameter in the middle of the array shifts every later index by
            // one.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.storeSysCode;
            parameters[3].Value = model.printNum;
            parameters[4].Value = model.printTime;
            parameters[5].Value = model.tableCode;
            parameters[6].Value = model.tableName;
            parameters[7].Value = model.areaId;
            parameters[8].Value = model.areaCode;
            parameters[9].Value = model.areaName;
            parameters[10].Value = model.personNum;
            parameters[11].Value = model.teaAmt;
            parameters[12].Value = model.isUpload;
            parameters[13].Value = model.businessContent;
            parameters[14].Value = model.tableStatus;
            parameters[15].Value = model.isDelete;
            parameters[16].Value = model.createdBy;
            parameters[17].Value = model.createdTime;
            parameters[18].Value = model.lastUpdateBy;
            parameters[19].Value = model.lastUpdateTime;
            // sysUpdateTime is bound as a DateTime, while printTime, createdTime and
            // lastUpdateTime are bound as plain strings.
            parameters[20].Value = model.sysUpdateTime;
            // ExecuteNonQuery returns the number of rows affected. A successful single-row insert
            // gives 1, so the method returns true, and a result of 0 returns false.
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
        /// Builds the same insert as AddTableExt with the same parameter order, but returns it as a
        /// DBSQLCommand instead of executing it, so the caller decides when it runs.
        /// </summary>
        public DBSQLCommand BatchAdd(TableExt model)
        {
            var queryList = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_pre_table(");
            strSql.Append("id,storeId,storeSysCode,printNum,printTime,tableCode,tableName,areaId,areaCode,areaName,personNum,teaAmt,isUpload,businessContent,tableStatus,isDelete,createdBy,createdTime,lastUpdateBy,lastUpdateTime,sysUpdateTime");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@storeSysCode,@printNum,@printTime,@tableCode,@tableName,@areaId,@areaCode,@areaName,@personNum,@teaAmt,@isUpload,@businessContent,@tableStatus,@isDelete,@createdBy,@createdTime,@lastUpdateBy,@lastUpdateTime,@sysUpdateTime");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),	
					new SQLiteParameter("@storeSysCode", DbType.String,50),	
                    new SQLiteParameter("@printNum", DbType.Int32,8),	
                    new SQLiteParameter("@printTime", DbType.String,19),
					new SQLiteParameter("@tableCode", DbType.String,10),
					new SQLiteParameter("@tableName", DbType.String,50),
					new SQLiteParameter("@areaId", DbType.String,50),
                    new SQLiteParameter("@areaCode", DbType.String,10),
					new SQLiteParameter("@areaName", DbType.String,50),
					new SQLiteParameter("@personNum", DbType.Int32,8),
					new SQLiteParameter("@teaAmt", DbType.Decimal,8),
					new SQLiteParameter("@isUpload", DbType.Int32,8),
					new SQLiteParameter("@businessContent", DbType.String),
					new SQLiteParameter("@tableStatus", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
                    new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@createdTime", DbType.String,19),
					new SQLiteParameter("@lastUpdateBy", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@sysUpdateTime",DbType.DateTime)
            };
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.storeSysCode;
            parameters[3].Value = model.printNum;
            parameters[4].Value = model.printTime;
            parameters[5].Value = model.tableCode;
            parameters[6].Value = model.tableName;
            parameters[7].Value = model.areaId;
            parameters[8].Value = model.areaCode;
            parameters[9].Value = model.areaName;
            parameters[10].Value = model.personNum;
            parameters[11].Value = model.teaAmt;
            parameters[12].Value = model.isUpload;
            parameters[13].Value = model.businessContent;
            parameters[14].Value = model.tableStatus;
            parameters[15].Value = model.isDelete;
            parameters[16].Value = model.createdBy;
            parameters[17].Value = model.createdTime;
            parameters[18].Value = model.lastUpdateBy;
            parameters[19].Value = model.lastUpdateTime;
            parameters[20].Value = model.sysUpdateTime;
            // The command carries the SQL text together with the parameter array whose values are
            // already set. Changing the model after this call does not change the bound values.
            queryList.Sql = strSql.ToString();
            queryList.Parameters = parameters;
            return queryList;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateTableExt(TableExt model)
        {
            // Rewrites every column except id, createdBy and createdTime, so the creation stamps
            // of an existing row are kept.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_table set ");
            strSql.Append("storeId=@storeId, ");
            strSql.Append("storeSysCode=@storeSysCode, ");
            strSql.Append("printNum=@printNum, ");
            strSql.Append("printTime=@printTime, ");
            strSql.Append("tableCode=@tableCode, ");
            strSql.Append("tableName=@tableName, ");
            strSql.Append("areaId=@areaId, ");
            strSql.Append("areaCode=@areaCode, ");
            strSql.Append("areaName=@areaName, ");
            strSql.Append("personNum=@personNum, ");
            strSql.Append("teaAmt=@teaAmt, ");
            strSql.Append("isUpload=@isUpload, ");
            strSql.Append("businessContent=@businessContent, ");
            strSql.Append("tableStatus=@tableStatus, ");
            strSql.Append("isDelete=@isDelete, ");
            strSql.Append("lastUpdateBy=@lastUpdateBy, ");
            strSql.Append("lastUpdateTime=@lastUpdateTime, ");
            strSql.Append("sysUpdateTime=@sysUpdateTime ");
            // The row is chosen only by its id. Every other column is overwritten with the model's
            // current values, so a partially filled model also overwrites the columns it leaves
            // unset.
            strSql.Append(" where Id=@Id ");
            // This array has 19 entries and omits createdBy and createdTime, so its indexes differ
            // from the insert arrays. For example, lastUpdateBy is index 16 here but index 18 in
            // AddTableExt.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),	
					new SQLiteParameter("@storeSysCode", DbType.String,50),	
                    new SQLiteParameter("@printNum", DbType.Int32,8),	
                    new SQLiteParameter("@printTime", DbType.String,19),
					new SQLiteParameter("@tableCode", DbType.String,10),
					new SQLiteParameter("@tableName", DbType.String,50),
					new SQLiteParameter("@areaId", DbType.String,50),
                    new SQLiteParameter("@areaCode", DbType.String,10),
					new SQLiteParameter("@areaName", DbType.String,50),
					new SQLiteParameter("@personNum", DbType.Int32,8),
					new SQLiteParameter("@teaAmt", DbType.Decimal,8),
					new SQLiteParameter("@isUpload", DbType.Int32,8),
					new SQLiteParameter("@businessContent", DbType.String),
					new SQLiteParameter("@tableStatus", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
					new SQLiteParameter("@lastUpdateBy", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@sysUpdateTime",DbType.DateTime)
            };
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.storeSysCode;
            parameters[3].Value = model.printNum;
            parameters[4].Value = model.printTime;
            parameters[5].Value = model.tableCode;
            parameters[6].Value = model.tableName;
            parameters[7].Value = model.areaId;
            parameters[8].Value = model.areaCode;
            parameters[9].Value = model.areaName;
            parameters[10].Value = model.personNum;
            parameters[11].Value = model.teaAmt;
            parameters[12].Value = model.isUpload;
            parameters[13].Value = model.businessContent;
            parameters[14].Value = model.tableStatus;
            parameters[15].Value = model.isDelete;
            parameters[16].Value = model.lastUpdateBy;
            parameters[17].Value = model.lastUpdateTime;
            parameters[18].Value = model.sysUpdateTime;
            // If no row has the given id, zero rows are affected and the method returns false
            // without raising an error.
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
        /// 更新桌台使用状态
        /// </summary>
        public bool UpdateTableExtStatus(string id, int tableStatus, string businessContent)
        {
            // Changes only the usage status and the content text of one row, leaving the table,
            // area, person and timestamp columns as they are.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_table set ");
            strSql.Append("tableStatus=@tableStatus, ");
            strSql.Append("businessContent=@businessContent ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@tableStatus", DbType.Int32,8),
					new SQLiteParameter("@businessContent", DbType.String)
            };
            parameters[0].Value = id;
            parameters[1].Value = tableStatus;
            parameters[2].Value = businessContent;
            // Returns false when the id matches no row, because zero rows are affected.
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
        /// 更新桌台备注
        /// </summary>
        public bool UpdateTableExtContent(string id, string businessContent)
        {
            // Replaces only the content text of one row, with the same true or false result rule
            // as the other direct updates.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_table set ");
            strSql.Append("businessContent=@businessContent ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@businessContent", DbType.String)
            };
            parameters[0].Value = id;
            parameters[1].Value = businessContent;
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
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand DeleteTableExtCommand(string Id)
        {
            // Despite the delete wording, this builds an update, not a removal. The row and its id
            // stay in place, and the table is only cleared for reuse.
            var queryList = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Sets tableStatus and personNum to 0 and blanks the content, table and area text
            // fields. It leaves isDelete, the store fields and the timestamps unchanged, so the
            // row still appears in reads filtered on isDelete=0.
            strSql.Append(" update pos_pre_table set tableStatus=0,personNum=0,businessContent='',tableCode='',tableName='',areaId='',areaCode='',areaName='' where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = Id;
            queryList.Sql = strSql.ToString();
            queryList.Parameters = parameters;
            return queryList;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsTableExist(string id)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts only rows with isDelete=0, so a row flagged as deleted reports as not
            // existing.
            strSql.Append("select count(id) from pos_pre_table where isDelete=0 ");
            List<SQLiteParameter> parasList = new List<SQLiteParameter>();
            // With a null or empty id, no id filter is added. The query then counts every row with
            // isDelete=0, and the method returns true whenever the table holds any such row.
            if (!string.IsNullOrEmpty(id))
            {
                strSql.Append(" and id=@id ");
                parasList.Add(new SQLiteParameter("@id", id));
            }
            // Convert.ToInt32 turns the scalar count returned by the provider into an int. Any
            // nonzero count means the record exists.
            int cmdresult = Convert.ToInt32(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parasList.ToArray()));
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetTableExtList()
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column of every row with isDelete=0.
            strSql.Append("SELECT * from pos_pre_table where isDelete=0 ");
            // createdTime is stored as text, so the ordering is by string comparison, not by date
            // value.
            strSql.AppendFormat(" order by createdTime ");
            // No parameters are needed, so null is passed for the parameter array.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        /// <summary>
        /// Runs a caller-supplied filter on top of the fixed isDelete=0 condition and returns the
        /// raw DataSet.
        /// </summary>
        public DataSet GetTableListById(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The trailing space lets the caller's fragment be appended directly. The fragment
            // must therefore begin with a connector such as "and", and every placeholder it uses
            // must appear in the parameter array passed in.
            strSql.Append("SELECT * FROM pos_pre_table  WHERE isDelete=0 ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                // A null or empty fragment leaves only the isDelete=0 filter, so every non-deleted
                // row is returned.
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }
        /// <summary>
        /// 批量修改-更新桌台为有在线销售单使用
        /// </summary>
        public DBSQLCommand BatchAddUpdateProTabel(string id, int tableStatus)
        {
            // Builds an update of tableStatus alone for one id and returns it unexecuted, so it
            // can be run together with other commands.
            var queryList = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_table set ");
            strSql.Append("tableStatus=@tableStatus ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@tableStatus", DbType.Int32,8)
            };
            // The parameter is declared as @Id, matching the where clause, and its value is the id
            // argument.
            parameters[0].Value = id;
            parameters[1].Value = tableStatus;
            queryList.Sql = strSql.ToString();
            queryList.Parameters = parameters;
            return queryList;
        }
        /// <summary>
        /// 批量修改-绑定点餐单销售单号
        /// </summary>
        public DBSQLCommand BatchUpdateProTabelSalesIds(string id, int tableStatus, string storeSysCode, int personNum)
        {
            var queryList = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Sets status, storeSysCode and person count together in one statement, so the three
            // columns change as a unit when the command runs.
            strSql.Append("update pos_pre_table set ");
            strSql.Append("tableStatus=@tableStatus ,");
            strSql.Append("storeSysCode=@storeSysCode ,");
            strSql.Append("personNum=@personNum ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@tableStatus", DbType.Int32,8),
                    new SQLiteParameter("@storeSysCode", DbType.String,50),
                    new SQLiteParameter("@personNum", DbType.Int32,8)
            };
            // The four values are bound by position in the same order as the array: Id,
            // tableStatus, storeSysCode, personNum.
            parameters[0].Value = id;
            parameters[1].Value = tableStatus;
            parameters[2].Value = storeSysCode;
            parameters[3].Value = personNum;
            queryList.Sql = strSql.ToString();
            queryList.Parameters = parameters;
            return queryList;
        }

        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<TableExt> DataTableToList(DataTable dt)
        {
            // The list is created before the check, so a null or empty table gives an empty list
            // rather than null.
            List<TableExt> modelList = new List<TableExt>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows are mapped in the DataTable's order, so a table produced by GetTableExtList
                // keeps its createdTime ordering.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    TableExt model = new TableExt();
                    // Each column is checked for DBNull before reading. A null column leaves that
                    // property at whatever value a new TableExt holds. The row must contain every
                    // column named here, because the DataRow indexer throws on an unknown column
                    // name.
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != DBNull.Value)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["storeSysCode"] != DBNull.Value)
                    {
                        model.storeSysCode = dr["storeSysCode"].ToString();
                    }
                    if (dr["printNum"] != DBNull.Value)
                    {
                        // Numeric columns are read through their text form and parsed with
                        // DataParse.GetInt, so the stored value does not need to already be an
                        // int.
                        model.printNum = DataParse.GetInt(dr["printNum"].ToString());
                    }
                    if (dr["printTime"] != DBNull.Value)
                    {
                        model.printTime = dr["printTime"].ToString();
                    }
                    if (dr["tableCode"] != DBNull.Value)
                    {
                        model.tableCode = dr["tableCode"].ToString();
                    }
                    if (dr["tableName"] != DBNull.Value)
                    {
                        model.tableName = dr["tableName"].ToString();
                    }
                    if (dr["areaId"] != DBNull.Value)
                    {
                        model.areaId = dr["areaId"].ToString();
                    }
                    if (dr["areaCode"] != DBNull.Value)
                    {
                        model.areaCode = dr["areaCode"].ToString();
                    }
                    if (dr["areaName"] != DBNull.Value)
                    {
                        model.areaName = dr["areaName"].ToString();
                    }
                    if (dr["personNum"] != DBNull.Value)
                    {
                        model.personNum = DataParse.GetInt(dr["personNum"].ToString());
                    }
                    if (dr["teaAmt"] != DBNull.Value)
                    {
                        // teaAmt is parsed from its text form with DataParse.GetDecimal, matching
                        // the Decimal parameter used when writing it.
                        model.teaAmt = DataParse.GetDecimal(dr["teaAmt"].ToString());
                    }
                    if (dr["isUpload"] != DBNull.Value)
                    {
                        model.isUpload = DataParse.GetInt(dr["isUpload"].ToString());
                    }
                    if (dr["businessContent"] != DBNull.Value)
                    {
                        model.businessContent = dr["businessContent"].ToString();
                    }
                    if (dr["tableStatus"] != DBNull.Value)
                    {
                        model.tableStatus = DataParse.GetInt(dr["tableStatus"].ToString());
                    }
                    if (dr["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(dr["isDelete"].ToString());
                    }
                    if (dr["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["createdTime"] != DBNull.Value)
                    {
                        // createdTime and lastUpdateTime are kept as strings here, just as they
                        // are written as strings by the insert and update methods.
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                    }
                    if (dr["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = dr["lastUpdateTime"].ToString();
                    }
                    if (dr["sysUpdateTime"] != DBNull.Value)
                    {
                        // sysUpdateTime is the only column turned back into a DateTime, through
                        // DataParse.GetDateTime on its text form.
                        model.sysUpdateTime = DataParse.GetDateTime(dr["sysUpdateTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            // Returns one entity per input row, in row order.
            return modelList;
        }

        #endregion  BasicMethod
    }
}
