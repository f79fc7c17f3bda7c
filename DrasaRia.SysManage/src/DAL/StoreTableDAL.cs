/*
 * Builds parameterized SQLite statements that insert and update rows of pos_store_table, and reads
 * pages of those rows joined to pos_store_area, turning them into StoreTable entities. Add and the
 * three update methods only assemble a DBSQLCommand of SQL text plus a parameter array and run
 * nothing, so the caller decides when and how each command is executed. GetList, by contrast,
 * queries immediately through SQLHelper. Its DataSet table is the shape DataTableToList expects,
 * because that mapper reads the joined areaCode and areaName columns. No state is kept between
 * calls; each method builds its own SQL and parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Text;
using DrasaRia.TData;
using System.Linq;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 门店台位表
    /// </summary>
    public class StoreTableDAL
    {
        #region 新增
        /// <summary>
        /// 新增
        /// </summary>
        public DBSQLCommand Add(StoreTable model)
        {
            // Nothing is executed here; the returned command carries the full insert for one
            // StoreTable entity.
            var dbCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_store_table(");
            // The 28 column names, the 28 placeholders below and the parameter array must list the
            // same fields, so a new column has to be added in all three places. posId is not part
            // of the insert; it is written only by the two update methods further down.
            strSql.Append("id,StoreId,areaId,tableCode,tableName,teaAmt,personNum,preAmt,lineNo,status,isDisable,remark,isDelete,storeSysCode,createdBy,createdTime,isUpload,preAmtPayName,address,longitude,latitude,minConsumeAmt,minConsumeType,serverFeeType,serverFeeAmt,timeId,realPersonNum,preSalesId");
            strSql.Append(") values (");
            strSql.Append("@id,@StoreId,@areaId,@tableCode,@tableName,@teaAmt,@personNum,@preAmt,@lineNo,@status,@isDisable,@remark,@isDelete,@storeSysCode,@createdBy,@createdTime,@isUpload,@preAmtPayName,@address,@longitude,@latitude,@minConsumeAmt,@minConsumeType,@serverFeeType,@serverFeeAmt,@timeId,@realPersonNum,@preSalesId");
            strSql.Append(") ");

            // Sizes are the declared sizes given to each parameter. Values are filled by index
            // afterwards, so this array's order is what the index assignments below depend on.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@areaId", DbType.String,50),
                    new SQLiteParameter("@tableCode", DbType.String,50),
                    new SQLiteParameter("@tableName", DbType.String,50),
                    new SQLiteParameter("@teaAmt", DbType.Decimal,15),
                    new SQLiteParameter("@personNum", DbType.Int16),
                    new SQLiteParameter("@preAmt", DbType.Decimal,15),
                    new SQLiteParameter("@lineNo", DbType.Int16),
                    new SQLiteParameter("@status", DbType.Int16),
                    new SQLiteParameter("@isDisable", DbType.Int16),
                    new SQLiteParameter("@remark", DbType.String,50),
                    new SQLiteParameter("@isDelete", DbType.Int16),
                    new SQLiteParameter("@storeSysCode", DbType.String,50),
                    new SQLiteParameter("@createdBy", DbType.String,50),
                    new SQLiteParameter("@createdTime", DbType.String,50),
                    new SQLiteParameter("@isUpload", DbType.Int16),
                    new SQLiteParameter("@preAmtPayName", DbType.String,50),
                    new SQLiteParameter("@address", DbType.String, 200),
                    new SQLiteParameter("@longitude", DbType.Decimal, 15),
                    new SQLiteParameter("@latitude", DbType.Decimal, 15),
                    new SQLiteParameter("@minConsumeAmt", DbType.Decimal, 15),
                    new SQLiteParameter("@minConsumeType", DbType.String,50),
                    new SQLiteParameter("@serverFeeType", DbType.String,50),
                    new SQLiteParameter("@serverFeeAmt", DbType.Decimal, 15),
                    new SQLiteParameter("@timeId", DbType.String,50),
                    new SQLiteParameter("@realPersonNum", DbType.Int16),
                                new SQLiteParameter("@preSalesId", DbType.String,50),


             };

            // Each index must match the position of its parameter in the array above, e.g. index
            // 19 is @longitude and receives model.Longitude. Inserting a parameter mid-array would
            // shift every later assignment onto the wrong placeholder.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.areaId;
            parameters[3].Value = model.tableCode;
            parameters[4].Value = model.tableName;
            parameters[5].Value = model.teaAmt;
            parameters[6].Value = model.personNum;
            parameters[7].Value = model.preAmt;
            parameters[8].Value = model.lineNo;
            parameters[9].Value = model.status;
            parameters[10].Value = model.isDisable;
            parameters[11].Value = model.remark;
            parameters[12].Value = model.isDelete;
            parameters[13].Value = model.storeSysCode;
            parameters[14].Value = model.createdBy;
            parameters[15].Value = model.createdTime;
            parameters[16].Value = model.isUpload;
            parameters[17].Value = model.preAmtPayName;
            parameters[18].Value = model.address;
            parameters[19].Value = model.Longitude;
            parameters[20].Value = model.Latitude;
            parameters[21].Value = model.MinConsumeAmt;
            parameters[22].Value = model.MinConsumeType;
            parameters[23].Value = model.ServerFeeType;
            parameters[24].Value = model.ServerFeeAmt;
            parameters[25].Value = model.TimeId;
            parameters[26].Value = model.realPersonNum;
            parameters[27].Value = model.PreSalesId;


            // Sql and Parameters travel together in the command; the caller runs them as a pair.
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;

            return dbCommand;
        }
        #endregion

        /// <summary>
        /// 台位状态变换
        /// </summary>
        public DBSQLCommand UpdateTabelState(string Id, int status)
        {
            // Changes only the status of one table row, identified by Id.
            var dbCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_table set ");
            strSql.Append(" status = @status ");
            // Every status change here also resets isupload to 0 in the same statement.
            strSql.Append(", isupload = 0 ");
            // If no row has this Id, the update affects zero rows and no error is raised by SQL
            // itself.
            strSql.Append(" where Id = @Id  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@status", DbType.Int16)
			};
            // The array lists @Id before @status while the SQL uses them in the opposite order;
            // binding is by placeholder name, so the order here does not have to follow the SQL.
            parameters[0].Value = Id;
            parameters[1].Value = status;

            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;

            return dbCommand;
        }

        /// <summary>
        /// 台位预定
        /// </summary>
        public DBSQLCommand UpdateTabelStates(string Id, int status, decimal preAmt
            , string prePayInfo, int realPersonNum, string SalesId, string POSId)
        {
            // Records a reservation on one table row: status, prepaid amount, payment info, head
            // count, sales id and POS id, in one update.
            var dbCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_table set ");
            strSql.Append(" status = @status ");
            strSql.Append(", preAmt = @preAmt ");
            strSql.Append(", preAmtPayName = @preAmtPayName ");
            strSql.Append(", realPersonNum = @realPersonNum ");
            strSql.Append(", preSalesId = @preSalesId ");
            // posId is declared with size 10, smaller than the 50 used for the other string
            // parameters.
            strSql.Append(", posId = @posId ");

            // As in UpdateTabelState, isupload is reset to 0 along with the reservation fields.
            strSql.Append(", isupload = 0 ");
            strSql.Append(" where Id=@Id  ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@status", DbType.Int16),
                    new SQLiteParameter("@preAmt", DbType.Decimal,15),
                    new SQLiteParameter("@preAmtPayName", DbType.String,50),
                    new SQLiteParameter("@realPersonNum", DbType.Int16),
                    new SQLiteParameter("@preSalesId", DbType.String,50),
                    new SQLiteParameter("@posId", DbType.String,10)
			};
            parameters[0].Value = Id;
            parameters[1].Value = status;
            parameters[2].Value = preAmt;
            // The prePayInfo argument is stored in the preAmtPayName column.
            parameters[3].Value = prePayInfo;
            parameters[4].Value = realPersonNum;
            // SalesId is stored in preSalesId, the column DataTableToList maps back to PreSalesId.
            parameters[5].Value = SalesId;
            parameters[6].Value = POSId;

            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;

            return dbCommand;
        }

        /// <summary>
        /// 台位状态变更
        /// </summary>
        public DBSQLCommand UpdateTabelStatesPreSales(string Id, int status, int realPersonNum
            , string SalesId, string POSid)
        {
            // Updates status, head count, sales id and POS id for one row, but leaves preAmt and
            // preAmtPayName as they are.
            var dbCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_table set ");
            strSql.Append(" status = @status ");
            strSql.Append(", realPersonNum = @realPersonNum ");
            strSql.Append(", preSalesId = @preSalesId ");
            strSql.Append(", posId = @POSid ");
            // Unlike UpdateTabelState and UpdateTabelStates, this statement leaves isupload
            // unchanged.
            strSql.Append(" where Id=@Id  ");

            // The placeholder is spelled @POSid here and in the SQL above; both must stay
            // identical for the value to bind.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@status", DbType.Int16),
					new SQLiteParameter("@realPersonNum", DbType.Int16),
                    new SQLiteParameter("@preSalesId", DbType.String,50),
                    new SQLiteParameter("@POSid", DbType.String,10)
			};
            parameters[0].Value = Id;
            parameters[1].Value = status;
            parameters[2].Value = realPersonNum;
            parameters[3].Value = SalesId;
            parameters[4].Value = POSid;

            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;

            return dbCommand;
        }

        #region 列表带分页
        /// <summary>
        /// 列表带分页
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns only the requested page of non-deleted tables, each with the code and name
            // of its area.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT a.*,b.areaCode,b.areaName FROM pos_store_table a  ");
            // The inner join drops any table whose areaId matches no row in pos_store_area, so
            // such rows never appear in the result.
            strSql.Append("INNER JOIN pos_store_area b on a.areaId=b.id  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended verbatim, so it must start with its own "where" and name
                // columns with the a. or b. alias. Its placeholders must match the names in the
                // parameter array passed in.
                strSql.Append(strWhere);
                // The deleted-row filter is joined to the caller's condition with "and", so
                // deleted rows are excluded whether or not a filter is given.
                strSql.Append(" and a.isDelete = 0 ");
            }
            else
            {
                // With no caller filter, the method supplies the where clause itself.
                strSql.Append(" where a.isDelete = 0 ");
            }

            // pageIndex is 1-based: pageSize 20 and pageIndex 3 give "limit 20 offset 40", i.e.
            // rows 41 to 60 in descending tableCode order. pageIndex 0 gives offset -20, which
            // SQLite treats as 0.
            strSql.AppendFormat(
                " order by a.tableCode desc limit {0} offset {1} ",
                pageSize, (pageIndex - 1) * pageSize);

            // Unlike the command builders, this runs the query right away and returns its DataSet.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion


        #region 转实体
        /// <summary>
        /// 转实体
        /// </summary>
        public List<StoreTable> DataTableToList(DataTable dt)
        {
            // The list is returned empty, not null, when the table is null or has no rows.
            var modelList = new List<StoreTable>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    var model = new StoreTable();

                    // Each field is copied only when the column is not DBNull, so a null column
                    // leaves the entity's default value. Every column is read by name, and a table
                    // missing any of them (for example areaCode or areaName, which come from
                    // GetList's join) makes the indexer throw.
                    if (dr["id"] != DBNull.Value) { model.id = dr["id"].ToString(); }
                    if (dr["storeId"] != DBNull.Value) { model.storeId = dr["storeId"].ToString(); }
                    if (dr["areaId"] != DBNull.Value) { model.areaId = dr["areaId"].ToString(); }
                    if (dr["areaCode"] != DBNull.Value) { model.areaCode = dr["areaCode"].ToString(); }
                    if (dr["areaName"] != DBNull.Value) { model.areaName = dr["areaName"].ToString(); }
                    if (dr["tableCode"] != DBNull.Value) { model.tableCode = dr["tableCode"].ToString(); }
                    if (dr["tableName"] != DBNull.Value) { model.tableName = dr["tableName"].ToString(); }
                    // Numeric columns go through Convert, so a value that cannot be read as a
                    // number throws instead of being skipped.
                    if (dr["teaAmt"] != DBNull.Value) { model.teaAmt = Convert.ToDecimal(dr["teaAmt"]); }
                    if (dr["personNum"] != DBNull.Value) { model.personNum = Convert.ToDecimal(dr["personNum"]); }
                    if (dr["preAmt"] != DBNull.Value) { model.preAmt = Convert.ToDecimal(dr["preAmt"]); }
                    if (dr["lineNo"] != DBNull.Value) { model.lineNo = Convert.ToInt32(dr["lineNo"]); }
                    if (dr["status"] != DBNull.Value) { model.status = Convert.ToInt32(dr["status"]); }
                    if (dr["isDisable"] != DBNull.Value) { model.isDisable = Convert.ToInt32(dr["isDisable"]); }
                    if (dr["remark"] != DBNull.Value) { model.remark = dr["remark"].ToString(); }
                    if (dr["isDelete"] != DBNull.Value) { model.isDelete = Convert.ToInt32(dr["isDelete"]); }
                    if (dr["storeSysCode"] != DBNull.Value) { model.storeSysCode = dr["storeSysCode"].ToString(); }
                    if (dr["createdBy"] != DBNull.Value) { model.createdBy = dr["createdBy"].ToString(); }
                    if (dr["createdTime"] != DBNull.Value) { model.createdTime = dr["createdTime"].ToString(); }
                    if (dr["isUpload"] != DBNull.Value) { model.isUpload = Convert.ToInt32(dr["isUpload"]); }
                    if (dr["preAmtPayName"] != DBNull.Value) { model.preAmtPayName = dr["preAmtPayName"].ToString(); }
                    if (dr["address"] != DBNull.Value) { model.address = dr["address"].ToString(); }
                    if (dr["longitude"] != DBNull.Value) { model.Longitude = Convert.ToDecimal(dr["longitude"]); }
                    if (dr["latitude"] != DBNull.Value) { model.Latitude = Convert.ToDecimal(dr["latitude"]); }
                    if (dr["minConsumeAmt"] != DBNull.Value) { model.MinConsumeAmt = Convert.ToDecimal(dr["minConsumeAmt"]); }
                    if (dr["minConsumeType"] != DBNull.Value) { model.MinConsumeType = dr["minConsumeType"].ToString(); }
                    if (dr["serverFeeType"] != DBNull.Value) { model.ServerFeeType = dr["serverFeeType"].ToString(); }
                    if (dr["serverFeeAmt"] != DBNull.Value) { model.ServerFeeAmt = Convert.ToDecimal(dr["serverFeeAmt"]); }
                    if (dr["timeId"] != DBNull.Value) { model.TimeId = dr["timeId"].ToString(); }
                    if (dr["realPersonNum"] != DBNull.Value) { model.realPersonNum = Convert.ToInt32(dr["realPersonNum"]); }
                    if (dr["preSalesId"] != DBNull.Value) { model.PreSalesId = dr["preSalesId"].ToString(); }
                    // posId comes from a.* in GetList; Add never sets it, so a newly inserted row
                    // has no value here until one of the two update methods writes it.
                    if (dr["posId"] != DBNull.Value) { model.POSId = dr["posId"].ToString(); }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion
    }
}
